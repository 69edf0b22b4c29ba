using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using MySqlConnector;

namespace CustomerService.Tests
{
    /// <summary>
    /// Calls the application that run.sh serves at http://127.0.0.1:8085/.
    /// </summary>
    public static class Host
    {
        public const string Url = "http://127.0.0.1:8085/";
        public static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();

        public static string Get(string path)
        {
            return Client.GetStringAsync(Url + path).Result;
        }

        /// <summary>Calls an ASMX web method by HTTP POST of form fields (its plain protocol).</summary>
        public static string CallPlain(string service, string method, params string[] nameValues)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>(nameValues[i], nameValues[i + 1]));
            }
            return XDocument.Parse(Answer(method, Client.PostAsync(Url + service + ".asmx/" + method, new FormUrlEncodedContent(form)).Result)).Root.Value;
        }

        /// <summary>Calls an ASMX web method with its arguments as JSON and answers the string it returned.</summary>
        public static string Call(string service, string method, object arguments)
        {
            var content = new StringContent(Serializer.Serialize(arguments), Encoding.UTF8, "application/json");
            var answer = Answer(method, Client.PostAsync(Url + service + ".asmx/" + method, content).Result);
            return (string)Serializer.Deserialize<Dictionary<string, object>>(answer)["d"];
        }

        private static string Answer(string method, HttpResponseMessage response)
        {
            var body = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(method + " answered " + (int)response.StatusCode + ": " + body);
            }
            return body;
        }

        /// <summary>The rows of a JSON array that a web method answered.</summary>
        public static List<Dictionary<string, object>> Rows(string json)
        {
            return Serializer.Deserialize<List<Dictionary<string, object>>>(json);
        }

        /// <summary>A field of the row of the named vehicle in a fares answer.</summary>
        public static decimal Fare(string json, string vehicle, string field = "Fare")
        {
            return Convert.ToDecimal(Rows(json).Single(r => (string)r["Name"] == vehicle)[field]);
        }

        /// <summary>The arguments of the fare web methods, for the named vehicle ("" for the methods of all
        /// vehicles), with Service1's hashKey over them.</summary>
        public static Dictionary<string, object> FareArguments(string vehicle, long clientId, string from, string fromType, string to, string toType, string viaPoints = "", params string[] via)
        {
            return new Dictionary<string, object>
            {
                { "defaultclientId", clientId }, { "vehicleName", vehicle }, { "fromAddresss", from }, { "toAddress", to }, { "toAddresss", to },
                { "fromType", fromType }, { "toType", toType }, { "via", via }, { "viaPoints", viaPoints },
                { "hashKey", clientId + vehicle + from + to + fromType + toType + "YOUR_HASH_SALT" }
            };
        }

        /// <summary>The arguments of the booking web methods, with the given ones replaced or added, and Service1's
        /// hashKey over them unless one is given.</summary>
        public static Dictionary<string, object> Booking(int clientId, string customerName, params object[] nameValues)
        {
            var arguments = new Dictionary<string, object>
            {
                { "defaultClientId", clientId }, { "pickupDate", "2026-12-24" }, { "pickupTime", "10:30" },
                { "returnDate", "" }, { "returnTime", "" },
                { "fromAddress", "W1A 1AA, Broadcasting House, London" }, { "toAddress", "TW6 1QG, Heathrow Airport Terminal 5, Hounslow" },
                { "customerName", customerName }, { "customerPhoneNo", "020 7946 0999" }, { "customerMobileNo", "07700 900999" },
                { "customerEmail", "rider@example.com" }, { "vehicleName", "Saloon" }, { "PaymentType", "Cash" },
                { "specialInstruction", "Child seat" }, { "journeyType", 1 }, { "fareRate", 45.5m }, { "returnFareRate", 0m },
                { "fromDoorNo", "1" }, { "fromComing", "" }, { "toDoorNo", "T5" }, { "viaAddress", "" }, { "accountType", "" },
                { "accountId", 0 }, { "fromLocType", "Address" }, { "toLocType", "Airport" }, { "transactionId", "" }, { "key", "" }
            };
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                arguments[(string)nameValues[i]] = nameValues[i + 1];
            }
            if (!arguments.ContainsKey("hashKey"))
            {
                arguments["hashKey"] = string.Concat(new[] { "defaultClientId", "pickupDate", "pickupTime", "fromAddress", "toAddress", "customerName", "customerPhoneNo",
                    "customerMobileNo", "customerEmail", "vehicleName", "PaymentType", "specialInstruction" }.Select(name => arguments[name])) + "YOUR_HASH_SALT";
            }
            return arguments;
        }

        /// <summary>One row of one of the application's databases, read straight from MariaDB.</summary>
        public static Dictionary<string, object> Row(string database, string table, long id)
        {
            using (var connection = new MySqlConnection("Server=127.0.0.1;Port=3307;User ID=customerservice;Password=customerservice;Database=" + database))
            using (var command = new MySqlCommand("SELECT * FROM " + table + " WHERE ID = @id", connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@id", id);
                using (var reader = command.ExecuteReader())
                {
                    Xunit.Assert.True(reader.Read(), table + " " + id + " is not in " + database);
                    return Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i));
                }
            }
        }
    }
}
