namespace CustomerService
{
    /// <summary>
    /// Numbers of the booking states as the stored procedures write them into Booking.BookingStatus.
    /// </summary>
    public class Enumerations
    {
        public enum BookingStatus
        {
            Waiting = 1,
            Confirmed = 2,
            Declined = 3,
            Paid = 4,
            Cancelled = 5
        }
    }
}
