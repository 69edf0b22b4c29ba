/*
 * Drives Service1's booking, status and account methods through Host.Call and checks their string
 * answers, and after a write, the row Host.Row reads back from the OnlineTaxiQuickBooking Booking
 * table. Hashed calls take the request's own values run together and then Salt, and each test
 * builds that string in the order the method checks it. Several tests save a booking first and
 * pass the returned id to later calls, so the order of calls inside a test matters.
 */
using System;
using Xunit;

namespace CustomerService.Tests
{
    /// <summary>Service1's data jobs against the OnlineTaxiQuickBooking sample rows.</summary>
    public class Service1Tests
    {
        /// <summary>
        /// Ends every hash the tests build for Service1; Service2 uses a different salt.
        /// </summary>
        private const string Salt = "YOUR_HASH_SALT";

        private static string Call(string method, object arguments)
        {
            return Host.Call("Service1", method, arguments);
        }

        [Fact]
        public void VehiclesAreTheClients()
        {
            var expected = "[{\"Id\":1,\"Name\":\"Saloon\",\"TotalPassengers\":4,\"TotalHandLuggages\":2,\"TotalLuggages\":2,\"SortOrderNo\":1},"
                + "{\"Id\":2,\"Name\":\"Estate\",\"TotalPassengers\":4,\"TotalHandLuggages\":2,\"TotalLuggages\":4,\"SortOrderNo\":2},"
                + "{\"Id\":3,\"Name\":\"MPV\",\"TotalPassengers\":6,\"TotalHandLuggages\":4,\"TotalLuggages\":6,\"SortOrderNo\":3}]";
            // The GetVehicles hash is the client id followed by Salt, and the answer is client 1's
            // three vehicles as JSON.
            Assert.Equal(expected, Call("GetVehicles", new { defaultclientId = 1, hashKey = "1" + Salt }));
            // GetServerVehicles answers even with an empty hashKey, and client 2 sees only its own
            // Saloon, Id 4.
            Assert.Equal("[{\"Id\":4,\"Name\":\"Saloon\",\"TotalPassengers\":4,\"TotalHandLuggages\":2,\"TotalLuggages\":2,\"SortOrderNo\":1}]",
                Call("GetServerVehicles", new { defaultclientId = 2, hashKey = "" }));
        }

        [Fact]
        public void AddressLookUpFindsTheAddressesStartingWithTheKeyword()
        {
            // The hash here is Salt alone. Matches come back as a JSON array of strings, and no
            // match gives [] rather than an error.
            Assert.Equal("[\"SW1A 1AA, Buckingham Palace, London\",\"SW1A 2AA, 10 Downing Street, London\"]",
                Call("GetAddress", new { keyword = "SW1A", hashKey = Salt }));
            Assert.Equal("[]", Call("GetAddress", new { keyword = "ZZ9", hashKey = Salt }));
        }

        [Fact]
        public void InfoGivesTheClientsContactDetails()
        {
            // The answer is four contact fields joined by >>, and an unknown client gets an empty
            // string instead of the refusal text.
            Assert.Equal("020 7946 0001>>bookings@citycars.example>>www.citycars.example>>http://www.taxi-booking.example",
                Call("GetInfo", new { defaultClientId = 1, encKey = "1" + Salt }));
            Assert.Equal("", Call("GetInfo", new { defaultClientId = 9, encKey = "9" + Salt }));
        }

        [Theory]
        [InlineData("GetVehicles", "Cannot sync data from server")]
        [InlineData("GetAddress", "Cannot sync data from server")]
        [InlineData("GetInfo", "Cannot sync data from server")]
        [InlineData("SaveBookingInfo", "cannot save your booking")]
        [InlineData("SaveBookingInformation", "cannot save your booking")]
        [InlineData("GetFares", "Problem on getting fares")]
        [InlineData("GetAllFares", "Problem on getting fares")]
        [InlineData("GetAllSystemFares", "wrong")]
        [InlineData("VerifyClientAppAccount", "Problem on verifying account code : wrong")]
        public void AWrongHashKeyIsRefused(string method, string answer)
        {
            // One argument set carries every value any of these methods reads, so each method gets
            // its normal inputs and fails only on the hash. The refusal text differs from method
            // to method.
            var arguments = Host.Booking(1, "Hash Test", "defaultclientId", 1, "keyword", "SW1A", "encKey", "wrong", "hashKey", "wrong",
                "fromAddresss", "W1A 1AA", "toAddress", "TW6 1QG", "fromType", "Address", "toType", "Airport", "via", new string[0],
                "accountCode", "CITY01", "deviceInfo", "phone", "deviceId", "hash-test");
            Assert.Equal(answer, Call(method, arguments));
        }

        [Fact]
        public void SaveBookingInfoStoresTheBookingWaiting()
        {
            var booking = Host.Booking(1, "Sam Save");
            // The hash is the booking's field values run together in order with no separators,
            // then Salt. Changing any value that Host.Booking supplies means rebuilding this
            // string.
            booking["hashKey"] = "12026-12-2410:30W1A 1AA, Broadcasting House, LondonTW6 1QG, Heathrow Airport Terminal 5, HounslowSam Save"
                + "020 7946 099907700 900999rider@example.comSaloonCashChild seat" + Salt;
            // The answer is the new booking's id, which is used to read the stored row.
            var row = Host.Row("OnlineTaxiQuickBooking", "Booking", long.Parse(Call("SaveBookingInfo", booking)));

            Assert.Equal("Waiting", row["Status"]);
            Assert.Equal("Sam Save", row["Name"]);
            Assert.Equal("W1A 1AA, Broadcasting House, London", row["From"]);
            Assert.Equal("TW6 1QG, Heathrow Airport Terminal 5, Hounslow", row["To"]);
            // PickupDate is stored as text in this table.
            Assert.Equal("2026-12-24", row["PickupDate"]);
            Assert.Equal("07700 900999", row["PassengerMobile"]);
            Assert.Equal(45.5m, row["Fares"]);
        }

        [Theory]
        [InlineData("SaveBookingInformation")]
        [InlineData("SaveBookingInformationAndroid")]
        public void SaveBookingInformationStoresTheLocationTypes(string method)
        {
            // The Android variant gets the fare as a string and the other as a decimal, and both
            // store 38.25. The method name goes into the passenger name so the two cases write
            // different rows.
            var booking = Host.Booking(1, "Lee " + method, "fareRate", method.EndsWith("Android") ? (object)"38.25" : 38.25m, "viaAddress", "SW1A 2AA");
            var row = Host.Row("OnlineTaxiQuickBooking", "Booking", long.Parse(Call(method, booking)));

            Assert.Equal("Lee " + method, row["Name"]);
            Assert.Equal(38.25m, row["Fares"]);
            Assert.Equal("Airport", row["ToLocType"]);
            Assert.Equal("SW1A 2AA", row["ViaPoints"]);
            Assert.Equal("Waiting", row["Status"]);
        }

        [Fact]
        public void StatusOfABooking()
        {
            Assert.Equal("Confirmed", Call("GetStatus", new { defaultClientId = 1, refNo = "1", hashKey = "" }));
            // GetCompleteStatus joins the status, a server address, the fare to two decimals and a
            // message with commas. The address depends on the client, so client 2 gets an empty
            // one for the same booking.
            Assert.Equal("Confirmed,localhost,40.00,Driver on the way", Call("GetCompleteStatus", new { defaultClientId = 1, refNo = "1", hashKey = "" }));
            Assert.Equal("Confirmed,,40.00,Driver on the way", Call("GetCompleteStatus", new { defaultClientId = 2, refNo = "1", hashKey = "" }));
            // An unknown reference gives an empty string.
            Assert.Equal("", Call("GetStatus", new { defaultClientId = 1, refNo = "999999", hashKey = "" }));
        }

        [Fact]
        public void CancelBookingLeavesTheBookingCancelled()
        {
            var id = Call("SaveBookingInformation", Host.Booking(2, "Cy Cancel", "defaultClientId", 2));
            // The call without a hash is refused and leaves the booking Waiting. It has to come
            // before the good call, which would otherwise already have cancelled the booking. The
            // accepted hash is the client id, the booking id and then Salt.
            Assert.Equal("Problem on cancelling job", Call("CancelBooking", new { defaultClientId = 2, refNo = id, hashKey = "" }));
            Assert.Equal("Waiting", Call("GetStatus", new { defaultClientId = 2, refNo = id, hashKey = "" }));
            Assert.Equal("Success", Call("CancelBooking", new { defaultClientId = 2, refNo = id, hashKey = "2" + id + Salt }));
            Assert.Equal("Cancelled", Call("GetStatus", new { defaultClientId = 2, refNo = id, hashKey = "" }));
        }

        [Theory]
        [InlineData("ACC100", "office@acme.example", "acme-pass", "Account,100")]
        [InlineData("ACC200", "jane@example.com", "jane-pass", "Member,7")]
        [InlineData("ACC100", "office@acme.example", "wrong", "Invalid Account Details")]
        public void AccountLogin(string accountNumber, string loginId, string password, string answer)
        {
            // A good login answers Account or Member followed by a comma and a number; a wrong
            // password gives Invalid Account Details.
            Assert.Equal(answer, Call("VerifyAccount", new { defaultClientId = 1, accountNumber, loginId, password, hashKey = "" }));
        }

        [Fact]
        public void RegistrationInfoIsTheAppAccountsAddress()
        {
            // Client 1 gets localhost, and client 2 gets an empty string.
            Assert.Equal("localhost", Call("GetRegistrationInfo", new { defaultClientId = 1, key = "" }));
            Assert.Equal("", Call("GetRegistrationInfo", new { defaultClientId = 2, key = "" }));
        }

        [Fact]
        public void DeviceVerificationRegistersWhileTheAccountHasRoom()
        {
            // The hash is the account code, the device info and the device id run together, then
            // Salt.
            Func<string, string, string> verify = (accountCode, deviceId) => Call("VerifyClientAppAccount",
                new { accountCode, deviceInfo = "Test phone", deviceId, hashKey = accountCode + "Test phone" + deviceId + Salt });
            Assert.Equal("1", verify("CITY01", "device-1-s1"));
            // Verifying a device that is already registered gives the same answer again instead of
            // a refusal.
            Assert.Equal("1", verify("CITY01", "device-1-s1"));
            Assert.Equal("46", verify("FULL46", "device-46-a"));
            // FULL46 accepts one new device and then refuses the next; an unknown code gets its
            // own message.
            Assert.Equal("No more devices can be registered on this account", verify("FULL46", "device-46-b"));
            Assert.Equal("Invalid account code", verify("NONE99", "device-1-s1"));
        }

        [Fact]
        public void PaymentIsRecordedOnTheBooking()
        {
            var id = long.Parse(Call("SaveBookingInformation", Host.Booking(1, "Pat Pay")));
            // The amount goes in as text and is stored as the decimal 45.5.
            Assert.Equal("Success", Call("UpdateBookingPayment", new { defaultClientId = 1, refNo = id, transId = "PAY-S1-42", amount = "45.50" }));
            var row = Host.Row("OnlineTaxiQuickBooking", "Booking", id);
            Assert.Equal("PAY-S1-42", row["TransactionId"]);
            Assert.Equal(45.5m, row["PaidAmount"]);
        }
    }
}
