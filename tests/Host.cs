using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Xml.Linq;

namespace CustomerService.Tests
{
    /// <summary>
    /// Calls the application that run.sh serves at http://127.0.0.1:8085/.
    /// </summary>
    public static class Host
    {
        public const string Url = "http://127.0.0.1:8085/";
        public static readonly HttpClient Client = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };

        public static string Get(string path)
        {
            return Client.GetStringAsync(Url + path).Result;
        }

        /// <summary>Calls an ASMX web method by HTTP POST and answers the string it returned.</summary>
        public static string Call(string service, string method, params object[] nameValues)
        {
            var form = new List<KeyValuePair<string, string>>();
            for (int i = 0; i < nameValues.Length; i += 2)
            {
                form.Add(new KeyValuePair<string, string>((string)nameValues[i], Convert.ToString(nameValues[i + 1], System.Globalization.CultureInfo.InvariantCulture)));
            }
            var response = Client.PostAsync(Url + service + ".asmx/" + method, new FormUrlEncodedContent(form)).Result;
            var body = response.Content.ReadAsStringAsync().Result;
            if (!response.IsSuccessStatusCode)
            {
                throw new Exception(method + " answered " + (int)response.StatusCode + ": " + body);
            }
            return XDocument.Parse(body).Root.Value;
        }
    }
}
