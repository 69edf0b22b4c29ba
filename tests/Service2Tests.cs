/*
 * Runs the same kinds of checks against Service2, whose bookings live in the OnlineVehicle Booking
 * table with a numeric BookingStatus. Hashes end with this file's own Salt, and a hash without it
 * is refused. Bookings are saved through SaveBookingAndPaymentVerification, whose returned id
 * later calls use, and the last test checks fixed fares through the App fare methods.
 */
using System;
using Xunit;

namespace CustomerService.Tests
{
    /// <summary>Service2's data jobs against the OnlineVehicle sample rows (bookings 1 to 6: waiting,
    /// confirmed with a driver status, confirmed, declined, paid, cancelled).</summary>
    public class Service2Tests
    {
        /// <summary>
        /// This differs from Service1's salt, so a hash built for one service fails on the other,
        /// as the device test shows.
        /// </summary>
        private const string Salt = "HASH_KEY_SALT_PLACEHOLDER";

        private static string Call(string method, object arguments)
        {
            return Host.Call("Service2", method, arguments);
        }

        [Fact]
        public void VehiclesAreTheClients()
        {
            var expected = "[{\"Id\":4,\"Name\":\"Saloon\",\"TotalPassengers\":4,\"TotalHandLuggages\":2,\"TotalLuggages\":2,\"SortOrderNo\":1}]";
            Assert.Equal(expected, Call("GetVehicles", new { defaultclientId = 2, hashKey = "2" + Salt }));
            // The same client id without Salt gets the refusal text.
            Assert.Equal("Cannot sync data from server", Call("GetVehicles", new { defaultclientId = 2, hashKey = "2" }));
            // GetServerVehicles needs no hash; client 1's JSON answer is parsed and holds three
            // vehicles.
            Assert.Equal(3, Host.Rows(Call("GetServerVehicles", new { defaultclientId = 1, hashKey = "" })).Count);
        }

        [Fact]
        public void AddressLookUpFindsTheAddressesStartingWithTheKeyword()
        {
            Assert.Equal("[\"W1A 1AA, Broadcasting House, London\"]", Call("GetAddress", new { keyword = "W1A", hashKey = Salt }));
            // Unlike GetServerVehicles, address look-up refuses an empty hash.
            Assert.Equal("Cannot sync data from server", Call("GetAddress", new { keyword = "W1A", hashKey = "" }));
        }

        [Fact]
        public void InfoGivesTheClientsContactDetails()
        {
            Assert.Equal("020 7946 0046>>office@airportexpress.example>>www.airportexpress.example>>http://www.taxibooking.example",
                Call("GetInfo", new { defaultClientId = 46, encKey = "46" + Salt }));
            Assert.Equal("Cannot sync data from server", Call("GetInfo", new { defaultClientId = 46, encKey = "46" }));
        }

        [Fact]
        public void SaveBookingWithPaymentStoresTheBookingWaiting()
        {
            var id = long.Parse(Call("SaveBookingAndPaymentVerification", Host.Booking(2, "Val Vehicle", "transactionId", "PAY-S2-7")));
            var row = Host.Row("OnlineVehicle", "Booking", id);
            // GetStatus reports BookingStatus 1 as Waiting. PickupDate is a DateTime here, not
            // text as in Service1.
            Assert.Equal(1L, row["BookingStatus"]);
            Assert.Equal("Val Vehicle", row["PassangerFirstName"]);
            Assert.Equal("PAY-S2-7", row["TransactionId"]);
            Assert.Equal(new DateTime(2026, 12, 24), row["PickupDate"]);
            Assert.Equal(45.5m, row["Fares"]);
            Assert.Equal("Waiting", Call("GetStatus", new { defaultClientId = 2, refNo = id.ToString(), hashKey = "" }));
        }

        /// <summary>
        /// Booking 2 has a driver status, which GetStatus gives instead of Confirmed, followed by
        /// client 1's server address.
        /// </summary>
        [Theory]
        [InlineData("1", "Waiting")]
        [InlineData("2", "Driver arrived,127.0.0.1")]
        [InlineData("3", "Confirmed")]
        [InlineData("4", "Declined")]
        [InlineData("5", "Paid")]
        [InlineData("6", "Cancelled")]
        [InlineData("999999", "")]
        public void StatusNamesTheBookingsState(string refNo, string status)
        {
            Assert.Equal(status, Call("GetStatus", new { defaultClientId = 1, refNo, hashKey = "" }));
        }

        [Fact]
        public void CompleteStatusAddsServerAddressFareAndMessage()
        {
            // GetCompleteStatus keeps the booking status Confirmed and not the driver status. The
            // message has a comma of its own, so this answer has five comma-separated parts.
            Assert.Equal("Confirmed,127.0.0.1,52.00,Blue Estate, driver Sam", Call("GetCompleteStatus", new { defaultClientId = 1, refNo = "2", hashKey = "" }));
            // Client 9 has no server address, which leaves that part empty.
            Assert.Equal("Declined,,45.00,No vehicle free", Call("GetCompleteStatus", new { defaultClientId = 9, refNo = "4", hashKey = "" }));
            // An unknown reference gives No Booking Found here, while GetStatus gives an empty
            // string.
            Assert.Equal("No Booking Found", Call("GetCompleteStatus", new { defaultClientId = 1, refNo = "999999", hashKey = "" }));
        }

        [Fact]
        public void CancelBookingLeavesTheBookingCancelled()
        {
            var id = Call("SaveBookingAndPaymentVerification", Host.Booking(2, "Cy Cancel"));
            Assert.Equal("Problem on cancelling job", Call("CancelBooking", new { defaultClientId = 2, refNo = id, hashKey = "" }));
            Assert.Equal("Waiting", Call("GetStatus", new { defaultClientId = 2, refNo = id, hashKey = "" }));
            // As in Service1, the refused call comes first, and the accepted hash is the client
            // id, the booking id and then Salt.
            Assert.Equal("Success", Call("CancelBooking", new { defaultClientId = 2, refNo = id, hashKey = "2" + id + Salt }));
            Assert.Equal("Cancelled", Call("GetStatus", new { defaultClientId = 2, refNo = id, hashKey = "" }));
        }

        [Theory]
        [InlineData("office@acme.example", "acme-pass", "Account,300")]
        [InlineData("jane@example.com", "jane-pass", "Member,2")]
        [InlineData("jane@example.com", "wrong", "Invalid Account Details")]
        public void AccountLogin(string loginId, string password, string answer)
        {
            // All cases use one account number; the login id decides between the Account answer
            // and the Member answer.
            Assert.Equal(answer, Call("VerifyAccount", new { defaultClientId = 1, accountNumber = "ACC300", loginId, password, hashKey = "" }));
        }

        [Fact]
        public void RegistrationInfoIsTheClientsServerAddress()
        {
            // Client 1 gets the same address that the status calls add; unknown client 9 gets an
            // empty string.
            Assert.Equal("127.0.0.1", Call("GetRegistrationInfo", new { defaultClientId = 1, key = "" }));
            Assert.Equal("", Call("GetRegistrationInfo", new { defaultClientId = 9, key = "" }));
        }

        [Fact]
        public void DeviceVerificationChecksTheHashThenRegisters()
        {
            Func<string, string, string, string> verify = (accountCode, deviceId, salt) => Call("VerifyClientAppAccount",
                new { accountCode, deviceInfo = "Test phone", deviceId, hashKey = accountCode + "Test phone" + deviceId + salt });
            // A hash built with Service1's salt is refused, and the refusal repeats the hash it
            // was given.
            Assert.Equal("Problem on verifying account code : CITY01Test phonedevice-1-s2YOUR_HASH_SALT", verify("CITY01", "device-1-s2", "YOUR_HASH_SALT"));
            Assert.Equal("1", verify("CITY01", "device-1-s2", Salt));
            Assert.Equal("1", verify("CITY01", "device-1-s2", Salt));
            // FULL46 refuses this device even though the test registers nothing on that account
            // first.
            Assert.Equal("No more devices can be registered on this account", verify("FULL46", "device-46-c", Salt));
        }

        [Fact]
        public void PaymentIsRecordedOnTheBooking()
        {
            var id = long.Parse(Call("SaveBookingAndPaymentVerification", Host.Booking(2, "Pat Pay")));
            // The amount goes in as text and is stored as the decimal 45.5.
            Assert.Equal("Success", Call("UpdateBookingPayment", new { defaultClientId = 2, refNo = id, transId = "PAY-S2-42", amount = "45.50" }));
            var row = Host.Row("OnlineVehicle", "Booking", id);
            Assert.Equal("PAY-S2-42", row["TransactionId"]);
            Assert.Equal(45.5m, row["PaidAmount"]);
        }

        [Theory]
        [InlineData("GetVehicleFaresApp")]
        [InlineData("GetAllVehicleFaresApp")]
        public void FixedFareBetweenTwoPostcodes(string method)
        {
            // The vehicle is named in lower case and the Estate row is still answered. AddCalcFare
            // holds 52, and the return fare doubles it to 104.
            var fares = Call(method, Host.FareArguments("estate", 1, "W1A 1AA, Broadcasting House, London", "Address", "TW6 1QG, Heathrow Airport Terminal 5, Hounslow", "Airport"));
            Assert.Equal(52m, Host.Fare(fares, "Estate", "AddCalcFare"));
            Assert.Equal(104m, Host.Fare(fares, "Estate", "ReturnFare"));

            // With a via point the fixed fare of the last leg, TW6 to W1, is taken.
            fares = Call(method, Host.FareArguments("estate", 1, "SW1A 2AA", "Address", "W1A 1AA", "Address", "TW6 1QG<<<Airport>>>"));
            // Only the last leg counts here, while Service1's App methods add the legs together.
            Assert.Equal(52m, Host.Fare(fares, "Estate", "AddCalcFare"));
        }
    }
}
