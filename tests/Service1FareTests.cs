/*
 * Prices trips through Service1's fare methods and checks the decimals Host.Fare reads back for a
 * vehicle row and field. The tests cover fixed fares between postcode districts, how addresses are
 * cut down to a district, a per-client airport charge, the App methods' extra fare from an airport
 * and via points.
 */
using System.Collections.Generic;
using Xunit;

namespace CustomerService.Tests
{
    /// <summary>Service1's fixed location fares and the rules they rest on (sample rows: W1 to TW6 costs 45
    /// by Saloon, SW1 to TW6 40, TW6 to W1 45).</summary>
    public class Service1FareTests
    {
        private static Dictionary<string, object> Arguments(string method, long clientId, string from, string fromType, string to, string toType, string viaPoints = "")
        {
            // Methods with All in the name get an empty vehicle and answer every vehicle row;
            // GetSystemVehicleFares has no All and asks for the Saloon only.
            return Host.FareArguments(method.Contains("All") ? "" : "Saloon", clientId, from, fromType, to, toType, viaPoints);
        }

        /// <summary>
        /// The single fare is 45 for every method. The return fare is 2 × 45 = 90 for most, but 85,
        /// five less, for GetFares, GetVehicleFares and GetAllSystemFares.
        /// </summary>
        [Theory]
        [InlineData("GetFares", 85)]
        [InlineData("GetAllFares", 90)]
        [InlineData("GetVehicleFares", 85)]
        [InlineData("GetAllVehiclesFares", 90)]
        [InlineData("GetSystemVehicleFares", 90)]
        [InlineData("GetAllSystemVehiclesFares", 90)]
        [InlineData("GetAllSystemFares", 85)]
        [InlineData("GetVehicleFaresApp", 90)]
        [InlineData("GetAllVehicleFaresApp", 90)]
        public void FixedFareBetweenTwoPostcodes(string method, int returnFare)
        {
            var fares = Host.Call("Service1", method, Arguments(method, 1, "W1A 1AA", "Address", "TW6 1QG", "Airport"));
            Assert.Equal(45m, Host.Fare(fares, "Saloon"));
            Assert.Equal(returnFare, Host.Fare(fares, "Saloon", "ReturnFare"));
            // The All methods also fill the MPV row, and its hand luggage count of 4 matches the
            // MPV's TotalHandLuggages in Service1Tests.
            if (method.Contains("All"))
            {
                Assert.Equal(60m, Host.Fare(fares, "MPV"));
                Assert.Equal(4m, Host.Fare(fares, "MPV", "HandLuggages"));
            }
        }

        /// <summary>
        /// A full address, a full postcode and a bare district all give the same fare, and an empty
        /// location type behaves like Address.
        /// </summary>
        [Theory]
        [InlineData("W1A 1AA", "Address", 45)]
        [InlineData("Broadcasting House, Portland Place, London W1A 1AA", "Address", 45)]
        [InlineData("W1A", "Address", 45)]
        [InlineData("10 Downing Street, London SW1A 2AA", "Address", 40)]
        [InlineData("Westminster SW1A", "Address", 40)]
        [InlineData("SW1A 2AA", "", 40)]
        public void AddressesAreReducedToTheirPostcodeDistrict(string from, string fromType, int fare)
        {
            var fares = Host.Call("Service1", "GetVehicleFares", Arguments("GetVehicleFares", 1, from, fromType, "TW6 1QG", ""));
            Assert.Equal(fare, Host.Fare(fares, "Saloon"));
        }

        [Fact]
        public void AnAirportPostcodeIsMatchedWhole()
        {
            var fares = Host.Call("Service1", "GetVehicleFares", Arguments("GetVehicleFares", 1, "TW6 1QG", "Airport", "W1A 1AA", "Address"));
            Assert.Equal(45m, Host.Fare(fares, "Saloon"));
        }

        [Fact]
        public void Client46PaysTheAirportChargeFromAnAirport()
        {
            // Heathrow to Luton, 34.22 miles: 5.00 + 31.22 * 2.20 = 73.68, rounded, plus 5.00 for client 46 only.
            var fares = Host.Call("Service1", "GetSystemVehicleFares", Arguments("GetSystemVehicleFares", 46, "TW6 1QG", "Airport", "LU2 9LY", "Airport"));
            // The rounded 74 plus 5 makes 79. The return fare of 153 is 2 × 74 + 5, so the charge
            // is added once and not doubled to 158.
            Assert.Equal(79m, Host.Fare(fares, "Saloon"));
            Assert.Equal(153m, Host.Fare(fares, "Saloon", "ReturnFare"));
            fares = Host.Call("Service1", "GetSystemVehicleFares", Arguments("GetSystemVehicleFares", 1, "TW6 1QG", "Airport", "LU2 9LY", "Airport"));
            // Client 1 gets 70 for the same trip, with no airport charge added.
            Assert.Equal(70m, Host.Fare(fares, "Saloon"));
        }

        [Theory]
        [InlineData("GetVehicleFaresApp")]
        [InlineData("GetAllVehicleFaresApp")]
        public void AppFaresFromAnAirportAddTheExtraFixFare(string method)
        {
            var fares = Host.Call("Service1", method, Arguments(method, 1, "TW6 1QG", "Airport", "W1A 1AA", "Address"));
            // The TW6 to W1 fare of 45 plus 7.50 for a pickup at an airport gives 52.50, and the
            // return fare of 105 doubles that whole amount.
            Assert.Equal(52.5m, Host.Fare(fares, "Saloon"));
            Assert.Equal(105m, Host.Fare(fares, "Saloon", "ReturnFare"));
        }

        [Fact]
        public void FarePercentagesAreAddedAfterTheViaPoints()
        {
            // W1 -> TW6 (45, 52, 60) and TW6 -> W1 (the same) summed, then the Estate's 5.00 and the MPV's 10 percent.
            var fares = Host.Call("Service1", "GetAllVehicleFaresApp", Arguments("GetAllVehicleFaresApp", 1, "W1A 1AA", "Address", "W1A 1AA", "Address", "TW6 1QG<<<Airport>>>"));
            // A via point is a postcode followed by its location type between <<< and >>>. Saloon:
            // 45 + 45 = 90. Estate: 52 + 52 + 5 = 109. MPV: (60 + 60) × 1.10 = 132, doubled to 264
            // for the return.
            Assert.Equal(90m, Host.Fare(fares, "Saloon"));
            Assert.Equal(109m, Host.Fare(fares, "Estate"));
            Assert.Equal(132m, Host.Fare(fares, "MPV"));
            Assert.Equal(264m, Host.Fare(fares, "MPV", "ReturnFare"));

            fares = Host.Call("Service1", "GetVehicleFaresApp", Arguments("GetVehicleFaresApp", 1, "W1A 1AA", "Address", "W1A 1AA", "Address", "TW6 1QG<<<Airport>>>"));
            Assert.Equal(90m, Host.Fare(fares, "Saloon"));

            // A leg priced by miles (TW6 -> E1, 53) is added to the same row as a fixed one (W1 -> TW6, 52).
            fares = Host.Call("Service1", "GetAllVehicleFaresApp", Arguments("GetAllVehicleFaresApp", 1, "W1A 1AA", "Address", "E1 6AN", "Address", "TW6 1QG<<<Airport>>>"));
            // 52 + 53 = 105, and the Estate's 5.00 brings it to 110.
            Assert.Equal(110m, Host.Fare(fares, "Estate"));
        }
    }
}
