/*
 * Prices journeys through both services' fare web methods over HTTP and reads one vehicle's field
 * from the answered JSON rows. Every expected value follows from the mileages and rates given in
 * the class summary.
 */
using System.Collections.Generic;
using Xunit;

namespace CustomerService.Tests
{
    /// <summary>Fares priced by miles, from the distances of the maps stand-in (road distance 1.2 times the
    /// great-circle distance between district centres). SW1A 2AA to E1 6AN: steps of 6.4 km and 400 m, leg of
    /// 6.8 km, so 0.621 * 6.6 + 0.00062137119 * 200 = 4.22 miles; client 1's Saloon costs 5.00 for 2 miles,
    /// then 2.00 a mile.</summary>
    public class DistanceFareTests
    {
        /// <summary>
        /// Fixes the vehicle to Saloon for the single-vehicle methods. The methods that price all
        /// vehicles are called with an empty name through FareArguments directly.
        /// </summary>
        private static Dictionary<string, object> Arguments(long clientId, string from, string fromType, string to, string toType, string viaPoints = "", params string[] via)
        {
            return Host.FareArguments("Saloon", clientId, from, fromType, to, toType, viaPoints, via);
        }

        [Theory]
        [InlineData("Service1", "GetFares", "Fare")]
        [InlineData("Service1", "GetVehicleFares", "Fare")]
        [InlineData("Service1", "GetAllFares", "Fare")]
        [InlineData("Service1", "GetAllSystemFares", "Fare")]
        [InlineData("Service2", "GetVehicleFaresApp", "AddCalcFare")]
        [InlineData("Service2", "GetAllVehicleFaresApp", "AddCalcFare")]
        public void FareFollowsTheDistanceAndTheVehiclesRates(string service, string method, string field)
        {
            // The "All" methods get an empty vehicle name and answer a row per vehicle. 9.44 =
            // 5.00 + (4.22 - 2) × 2.00, and the return fare is twice that.
            var arguments = Host.FareArguments(method.Contains("All") ? "" : "Saloon", 1, "SW1A 2AA", "Address", "E1 6AN", "Address");
            var fares = Host.Call(service, method, arguments);
            Assert.Equal(9.44m, Host.Fare(fares, "Saloon", field));
            Assert.Equal(18.88m, Host.Fare(fares, "Saloon", "ReturnFare"));
            // With the viaPoints argument left out entirely, the same 9.44 must still come back.
            arguments.Remove("viaPoints");
            Assert.Equal(9.44m, Host.Fare(Host.Call(service, method, arguments), "Saloon", field));
            if (method.Contains("All"))
            {
                // Estate and MPV are priced by their own rates over the same 4.22 miles.
                Assert.Equal(11.55m, Host.Fare(fares, "Estate", field));
                Assert.Equal(14.66m, Host.Fare(fares, "MPV", field));
            }
        }

        [Fact]
        public void EachLegOfAViaJourneyIsAdded()
        {
            // SW1 to E1 (4.22 miles) and E1 to N1 (2.80 miles): 5.00 + (7.02 - 2) * 2.00.
            var viaFare = Host.Fare(Host.Call("Service1", "GetFares", Arguments(1, "SW1A 2AA", "Address", "N1 9GU", "Address", "", "E1 6AN")), "Saloon");
            Assert.Equal(15.04m, viaFare);
            // Without the via point the direct journey is 3.91 miles: 5.00 + 1.91 × 2.00 = 8.82,
            // below the 15.04 of the via journey.
            Assert.Equal(8.82m, Host.Fare(Host.Call("Service1", "GetFares", Arguments(1, "SW1A 2AA", "Address", "N1 9GU", "Address")), "Saloon"));
            foreach (var method in new[] { "GetFares", "GetAllFares", "GetAllSystemFares" })
            {
                // Two via points: SW1 to E1, E1 to N1 and N1 to W1, 10.12 miles: 5.00 + (10.12 - 2) * 2.00.
                var arguments = Host.FareArguments(method == "GetFares" ? "Saloon" : "", 1, "SW1A 2AA", "Address", "W1A 1AA", "Address", "", "E1 6AN", "N1 9GU");
                Assert.Equal(21.24m, Host.Fare(Host.Call("Service1", method, arguments), "Saloon"));
            }
            // Service2's app method takes the via point in the viaPoints string, the address
            // followed by its type in <<< >>> markers. It must answer the same unrounded 15.04.
            Assert.Equal(viaFare, Host.Fare(Host.Call("Service2", "GetVehicleFaresApp", Arguments(1, "SW1A 2AA", "Address", "N1 9GU", "Address", "E1 6AN<<<Address>>>")), "Saloon", "AddCalcFare"));
            // The system method rounds the via fare up, so 15.04 becomes 16.
            Assert.Equal(16m, Host.Fare(Host.Call("Service1", "GetSystemVehicleFares", Arguments(1, "SW1A 2AA", "Address", "N1 9GU", "Address", "E1 6AN")), "Saloon"));
        }

        [Fact]
        public void SystemAndAppFaresAreRoundedUpWithTheAirportCharges()
        {
            var fares = Host.Call("Service1", "GetSystemVehicleFares", Arguments(1, "SW1A 2AA", "Address", "E1 6AN", "Address"));
            // 9.44 is rounded up to 10, and the return fare is 2 × 10.
            Assert.Equal(10m, Host.Fare(fares, "Saloon"));
            Assert.Equal(20m, Host.Fare(fares, "Saloon", "ReturnFare"));

            // App methods: each leg rounded up, then EmailSettings.ExtraFixFare (7.50) from an airport.
            fares = Host.Call("Service1", "GetVehicleFaresApp", Arguments(1, "SW1A 2AA", "Airport", "E1 6AN", "Address"));
            Assert.Equal(17.5m, Host.Fare(fares, "Saloon"));
            // 10 + 7.50 one way. The return is 2 × 10 + 7.50, so the airport charge is added once.
            Assert.Equal(27.5m, Host.Fare(fares, "Saloon", "ReturnFare"));
            fares = Host.Call("Service1", "GetVehicleFaresApp", Arguments(1, "SW1A 2AA", "Address", "N1 9GU", "Address", "E1 6AN<<<Address>>>"));
            // 17 rather than 16 (15.04 rounded up once), as the two legs are rounded up
            // separately.
            Assert.Equal(17m, Host.Fare(fares, "Saloon"));

            // Client 46 from an airport: rounded to the pound, plus 5.00 (16.58 miles: 5.00 + 13.58 * 2.20 = 34.88).
            fares = Host.Call("Service1", "GetAllSystemVehiclesFares", Arguments(46, "TW6 1QG", "Airport", "SW1A 2AA", "Address"));
            Assert.Equal(40m, Host.Fare(fares, "Saloon"));
            // 34.88 rounds to 35. 2 × 35 + 5.00 = 75, so the extra charge is also added only once
            // here.
            Assert.Equal(75m, Host.Fare(fares, "Saloon", "ReturnFare"));
        }

        [Theory]
        [InlineData("Service1", "GetVehicleFares", "Fare")]
        [InlineData("Service2", "GetVehicleFaresApp", "AddCalcFare")]
        public void AJourneyOver500MilesTakesTheGreatCircleDistance(string service, string method, string field)
        {
            // Wick to Penzance: 699 road miles, so GetDistance's 583.18 miles are taken.
            var fares = Host.Call(service, method, Arguments(1, "KW1 4AA", "Address", "TR18 2AA", "Address"));
            // 5.00 + (583.18 - 2) × 2.00 = 1167.36.
            Assert.Equal(1167.36m, Host.Fare(fares, "Saloon", field));
        }

        [Theory]
        [InlineData("Service1", "GetVehicleFares")]
        [InlineData("Service2", "GetVehicleFaresApp")]
        public void AnUnknownPostcodeIsNotPriced(string service, string method)
        {
            // ZZ9 9ZZ has no geocoded location. The method answers an error text in its "d" string
            // instead of failing the HTTP call.
            var answer = Host.Call(service, method, Arguments(1, "ZZ9 9ZZ", "Address", "TR18 2AA", "Address"));
            Assert.StartsWith("Problem on getting fares No distance found from ", answer);
        }
    }
}
