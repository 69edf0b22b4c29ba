/*
 * Saves or cancels bookings through the web methods, then reads the mails that reached the SMTP
 * sink through Mailbox. Each case's passenger name is unique, so its mails can be picked out among
 * those of other tests.
 */
using System.Linq;
using Xunit;

namespace CustomerService.Tests
{
    /// <summary>The e-mails of the booking and cancellation jobs, sent through the clients' SMTP settings (the
    /// sample rows point clients 1 and 46 at the SMTP sink; client 2 has no SMTP host).</summary>
    public class EmailTests
    {
        [Theory]
        [InlineData("Service1", "SaveBookingAndEmailVerification", "")]
        [InlineData("Service1", "SaveBookingAndPaymentVerification", "PAY-1-55")]
        [InlineData("Service2", "SaveBookingAndPaymentVerification", "PAY-2-55")]
        public void SavingABookingMailsTheVerification(string service, string method, string transactionId)
        {
            // Single() fails on zero or on duplicate mails, so the name carries the service and
            // method to keep the cases apart.
            var passenger = "Vera " + service + method;
            // The save methods answer the new booking's reference, which the mail body must quote.
            var id = Host.Call(service, method, Host.Booking(1, passenger, "transactionId", transactionId));

            var mail = Mailbox.For(passenger).Single();
            Assert.Equal("bookings@citycars.example", mail.To);
            Assert.Equal("Mobile Booking Verification Email", mail.Subject);
            Assert.Contains("<b>Booking Reference No. </b>" + id + "\n", mail.Body);
            Assert.Contains("<b>Fares: </b>45.5\n", mail.Body);
            Assert.Contains("<b>Pick Up Point: </b>W1A 1AA, Broadcasting House, London\n", mail.Body);
            // The transaction line must appear exactly when a transaction id was passed, and be
            // missing for the empty one.
            Assert.Equal(transactionId != "", mail.Body.Contains("Paypal TransactionID : </b>" + transactionId + "\n"));
            Assert.Contains("Thank you for booking with City Cars", mail.Body);
        }

        [Fact]
        public void TheTestSaveAnswersWhetherTheMailWasSent()
        {
            var answer = Host.Call("Service1", "SaveBookingAndPaymentVerificationTest", Host.Booking(1, "Tess Test", "transactionId", "PAY-T"));
            // The test save answers the booking reference and whether the mail went out, joined by
            // a comma.
            Assert.Matches("^[0-9]+,true$", answer);
            Assert.Single(Mailbox.For("Tess Test"));
        }

        [Theory]
        [InlineData("Service1", "SaveBookingInformation")]
        [InlineData("Service2", "SaveBookingAndPaymentVerification")]
        public void CancellingMailsTheBookingFromTheDatabase(string service, string saveMethod)
        {
            var passenger = "Cara " + service;
            var id = Host.Call(service, saveMethod, Host.Booking(1, passenger));
            // Each service checks the cancellation hash with its own salt over client id and
            // reference. A wrong salt would not give "Success".
            var salt = service == "Service1" ? "YOUR_HASH_SALT" : "HASH_KEY_SALT_PLACEHOLDER";
            Assert.Equal("Success", Host.Call(service, "CancelBooking", new { defaultClientId = 1, refNo = id, hashKey = "1" + id + salt }));

            var mail = Mailbox.For(passenger).Single(m => m.Subject == "Booking Cancelled by Customer");
            Assert.Equal("bookings@citycars.example", mail.To);
            Assert.StartsWith("<b>Booking Cancelled by Customer</b>", mail.Body);
            Assert.Contains("<b>Booking Reference No. </b>" + id + "\n", mail.Body);
            Assert.Contains("<b>Passenger MobileNo : </b>07700 900999\n", mail.Body);
            Assert.Contains("<b>Drop Off Point: </b>TW6 1QG, Heathrow Airport Terminal 5, Hounslow\n", mail.Body);
            // The cancellation body ends with the fare in two decimals (45.50), unlike the 45.5 of
            // the verification mail.
            Assert.EndsWith("<b>Fares: </b>45.50", mail.Body);
        }

        [Fact]
        public void AClientWithoutSmtpHostSavesWithoutMail()
        {
            var id = Host.Call("Service1", "SaveBookingAndEmailVerification", Host.Booking(2, "Nora Nomail"));
            // Reading the row straight from MariaDB shows the booking was stored even though no
            // mail could be sent.
            Assert.Equal("Nora Nomail", Host.Row("OnlineTaxiQuickBooking", "Booking", long.Parse(id))["Name"]);
            Assert.Empty(Mailbox.For("Nora Nomail"));
        }
    }
}
