/*
 * Lenient converters and string helpers, plus a great-circle distance between two places. Each
 * place is first looked up through the geocoding web service.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml;

namespace Utils
{
    /// <summary>
    /// Lenient conversions used by the services: a null or unreadable value gives the type's default.
    /// </summary>
    public static class Extensions
    {
        public static string ToStr(this object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// An integral string parses directly. "12.9" fails int parsing, so ToDecimal gives 12.9
        /// and the cast truncates it to 12. Unreadable text and null give 0. A value beyond int's
        /// range, such as "99999999999", throws OverflowException from the cast.
        /// </summary>
        public static int ToInt(this object value)
        {
            int result;
            return int.TryParse(value.ToStr(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : (int)value.ToDecimal();
        }

        public static long ToLong(this object value)
        {
            long result;
            return long.TryParse(value.ToStr(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : (long)value.ToDecimal();
        }

        /// <summary>
        /// Non-string convertibles go through Convert, so true becomes 1 and 3.7 (double) becomes
        /// 3.7m. Strings are trimmed and parsed with any number style; on failure they give 0.
        /// </summary>
        public static decimal ToDecimal(this object value)
        {
            if (value is IConvertible && !(value is string))
            {
                return Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            }
            decimal result;
            return decimal.TryParse(value.ToStr().Trim(), NumberStyles.Any, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>
        /// "true" and "False" parse in any case. Otherwise only the exact text "1" is true, so an
        /// int 1 is true and 2 is false.
        /// </summary>
        public static bool ToBool(this object value)
        {
            bool result;
            return value != null && (bool.TryParse(value.ToStr(), out result) ? result : value.ToStr() == "1");
        }

        /// <summary>
        /// Null and the empty string give true, because All over no characters holds.
        /// </summary>
        public static bool IsAlpha(this string value)
        {
            return value.ToStr().All(char.IsLetter);
        }

        public static int WordCount(this string value)
        {
            return value.ToStr().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
        }

        /// <summary>
        /// Every occurrence of text is removed. string.Replace throws if text is empty.
        /// </summary>
        public static string Strip(this string value, string text)
        {
            return value.ToStr().Replace(text, string.Empty);
        }

        public static T DefaultIfEmpty<T>(this T value) where T : class, new()
        {
            return value ?? new T();
        }
    }

    /// <summary>
    /// Great-circle distance between two places, each looked up with the maps service's geocoding call.
    /// </summary>
    public static class GetDistance
    {
        public enum Units
        {
            Miles
        }

        /// <summary>
        /// Haversine formula: coordinates are turned into radians, and the central angle is scaled
        /// by the Earth's mean radius in miles. Two points on the equator one degree of longitude
        /// apart give a ≈ 7.6e-5 and about 69.1 miles.
        /// </summary>
        public static double BetweenTwoPostCodes(string origin, string destination, string country, Units units)
        {
            double[] from = Locate(origin, country);
            double[] to = Locate(destination, country);
            double lat1 = from[0] * Math.PI / 180, lat2 = to[0] * Math.PI / 180;
            double dLat = lat2 - lat1, dLng = (to[1] - from[1]) * Math.PI / 180;
            double a = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLng / 2), 2);
            double radius = 3958.8;
            return radius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>
        /// Makes one web request per call, so each distance costs two lookups. The first result's
        /// location is taken, and a place with no result throws ArgumentException.
        /// </summary>
        private static double[] Locate(string place, string country)
        {
            var doc = new XmlDocument();
            doc.Load("http://maps.googleapis.com/maps/api/geocode/xml?address=" + Uri.EscapeDataString(place) + "&region=" + country + "&sensor=false");
            XmlNode location = doc.SelectSingleNode("/GeocodeResponse/result/geometry/location");
            if (location == null)
            {
                throw new ArgumentException("No location found for " + place);
            }
            return new[] { double.Parse(location["lat"].InnerText, CultureInfo.InvariantCulture), double.Parse(location["lng"].InnerText, CultureInfo.InvariantCulture) };
        }
    }
}
