/*
 * Runs HTTP checks against the running host: the ASMX time methods in form and JSON form, the WCF
 * customer lookups by GET and POST, recovery after a call that ends the host, and the image
 * upload. Tests run one at a time, so the restart cannot break a neighbour.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using Xunit;

// The host restart test takes the host down for a moment: no other test may run beside it.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CustomerService.Tests
{
    public class HostingTests
    {
        [Theory]
        [InlineData("Service1")]
        [InlineData("Service2")]
        public void ServerTimeIsAnsweredPlainAndAsJson(string service)
        {
            var plain = Host.CallPlain(service, "GetServerDateTime");
            // Only checks that the time is recent, allowing five minutes, not an exact value.
            Assert.True(DateTime.Parse(plain) > DateTime.Now.AddMinutes(-5));

            var request = new HttpRequestMessage(HttpMethod.Get, Host.Url + service + ".asmx/GetServerDateTime");
            // A JSON content type on the GET makes ASMX answer JSON wrapped in a "d" property
            // instead of XML.
            request.Content = new StringContent("", Encoding.UTF8, "application/json");
            var json = Host.Client.SendAsync(request).Result.Content.ReadAsStringAsync().Result;
            Assert.StartsWith("{\"d\":\"", json);

            // Through the form protocol the JSON method's text is itself a quoted JSON string
            // inside the XML answer.
            Assert.Matches("^\"[^\"]+\"$", Host.CallPlain(service, "GetJSONServerDateTime"));
        }

        [Fact]
        public void CustomerLookupFiltersOnId()
        {
            Assert.Equal("[{\"Address\":\"Tehran\",\"CustomerID\":1,\"FirstName\":\"Reza\",\"LastName\":\"Veldelia\"}]", Host.Get("CustomerService.svc/GetCustomerList?id=1"));
            // An id with no customer gives an empty array, not an error.
            Assert.Equal("[]", Host.Get("CustomerService.svc/GetCustomerList?id=3"));
        }

        [Fact]
        public void HostIsStartedAgainAfterACallThatEndsIt()
        {
            // A non-numeric id ends the host. The response is ignored, and the loop then polls
            // every 500 ms for up to 30 seconds. Refused requests surface from .Result as
            // AggregateException.
            Host.Client.GetAsync(Host.Url + "CustomerService.svc/GetCustomerList?id=abc").Wait();
            var deadline = DateTime.Now.AddSeconds(30);
            string answer = null;
            while (answer == null && DateTime.Now < deadline)
            {
                try
                {
                    answer = Host.Get("CustomerService.svc/GetCustomerList?id=1");
                }
                catch (AggregateException)
                {
                    Thread.Sleep(500);
                }
            }
            Assert.Equal("[{\"Address\":\"Tehran\",\"CustomerID\":1,\"FirstName\":\"Reza\",\"LastName\":\"Veldelia\"}]", answer);
        }

        [Fact]
        public void CustomerLookupByPostReadsTheJsonBody()
        {
            // The extra Name field is ignored. Only id chooses the customer.
            var body = new StringContent("{\"id\":2,\"Name\":\"ignored\"}", Encoding.UTF8, "application/json");
            var answer = Host.Client.PostAsync(Host.Url + "CustomerService.svc/GetCustomerListPOST", body).Result.Content.ReadAsStringAsync().Result;
            Assert.Equal("[{\"Address\":\"Tehran\",\"CustomerID\":2,\"FirstName\":\"Sara\",\"LastName\":\"Veldelia\"}]", answer);
        }

        [Fact]
        public void PostImageSavesTheUploadAsBitmap()
        {
            var saved = Path.Combine(Environment.GetEnvironmentVariable("CUSTOMERSERVICE_HOST_DIR"), "file.bmp");
            // Removing any earlier file keeps a stale bitmap from passing. File.Delete does
            // nothing when the file is missing.
            File.Delete(saved);
            var png = new MemoryStream();
            // A 5×3 PNG is sent as a raw octet stream. The checks below require a BMP of the same
            // size, so the host must decode and re-encode it.
            using (var image = new Bitmap(5, 3))
            {
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            }
            var content = new ByteArrayContent(png.ToArray());
            content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            var answer = Host.Client.PostAsync(Host.Url + "CustomerService.svc/PostImage", content).Result.Content.ReadAsStringAsync().Result;

            Assert.Contains(">success<", answer);
            using (var bitmap = new Bitmap(saved))
            {
                Assert.Equal(new Size(5, 3), bitmap.Size);
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp.Guid, bitmap.RawFormat.Guid);
            }
        }
    }
}
