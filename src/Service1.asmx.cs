/*
 * ASMX web service behind a booking app that lists vehicles, addresses and client contact details,
 * quotes journey fares, saves and cancels bookings, verifies accounts and sends notification
 * emails. Many entry points first compare a caller-supplied key with a string rebuilt from request
 * values plus a fixed suffix, and reply with text instead of throwing when the two differ. Fare
 * quotes reduce pickup and drop-off texts to UK postcodes through GetHalfPostCodeMatch or
 * GetPostCodeMatch and ask spGetFare_LocationVise1 first. When that yields no usable row, they sum
 * road distances from CalculateDistance over the via legs and price the total with
 * spGetFare_Milevise. The class has no fields, and each call that touches the database opens its
 * own OnlineDataClasses2DataContext, so calls share no state. Results go back as
 * JavaScriptSerializer strings or delimited text, and booking saves and cancellations chain into
 * the email helpers, which catch their own failures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Script.Services;
using System.Web.Script.Serialization;
using System.Web.Services.Protocols;
using System.Xml;
using Utils;

namespace CustomerService
{
    /// <summary>
    /// Summary description for Service1
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Service1 : System.Web.Services.WebService
    {
        /// <summary>
        /// Returns the server's local clock as text in the current culture's default date format;
        /// no key check and no database.
        /// </summary>
        [WebMethod]
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        public string GetServerDateTime()
        {
            return DateTime.Now.ToString();
        }


        /// <summary>
        /// Reads the same clock value as GetServerDateTime, but passes it through
        /// JavaScriptSerializer first, so the returned string itself already carries JSON quotes
        /// around the date text.
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetJSONServerDateTime()
        {
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(DateTime.Now.ToString());
        }

        /// <summary>
        /// Lists one client's vehicles as a JSON array of {Id, Name, TotalPassengers,
        /// TotalHandLuggages, TotalLuggages, SortOrderNo}. The key must be the client id's digits
        /// followed by the fixed suffix, so client 12 needs "12" plus that suffix. A mismatch
        /// returns a plain sentence rather than JSON, so callers have to tell the two replies apart
        /// by their content.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetVehicles(long defaultclientId, string hashKey)
        {
            if (hashKey != (defaultclientId.ToString() + "YOUR_HASH_SALT"))
            {
                return "Cannot sync data from server";
            }
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            // ToList runs the deferred LINQ query now; it has to happen before Dispose below, or
            // the query would try to execute on a closed context during serialisation.
            var vehicles = db.Vehicles.Where(c => c.ClientID == defaultclientId).Select(a =>
                        new
                        {
                            Id = a.ID,
                            Name = a.Name,
                            TotalPassengers = a.NoOfPassengers,
                            TotalHandLuggages = a.HandLuggages,
                            TotalLuggages = a.NoOfLuggages,
                            SortOrderNo = a.SortOrder
                        }).ToList();
            // Disposing here is fine only because the rows were already copied into anonymous
            // objects by ToList.
            db.Dispose();
            JavaScriptSerializer jss = new JavaScriptSerializer();
            return jss.Serialize(vehicles);
        }

        /// <summary>
        /// Same query, projection and JSON shape as GetVehicles, but the result depends only on
        /// defaultclientId and no key comparison is made.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetServerVehicles( long defaultclientId, string hashKey)
        {
            
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            var vehicles = db.Vehicles.Where(c => c.ClientID == defaultclientId).Select(a =>
                        new
                        {
                            Id = a.ID,
                            Name = a.Name,
                            TotalPassengers = a.NoOfPassengers,
                            TotalHandLuggages = a.HandLuggages,
                            TotalLuggages = a.NoOfLuggages,
                            SortOrderNo = a.SortOrder
                        }).ToList();
            db.Dispose();
            JavaScriptSerializer jss = new JavaScriptSerializer();
            return jss.Serialize(vehicles);
        }

        /// <summary>
        /// Looks up address suggestions for a search keyword through spGetPostCodeAddressCustApp
        /// and returns them as a JSON array of strings. The expected key is the fixed suffix alone,
        /// with no request value mixed in. A keyword with no hits serialises as an empty array.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAddress(string keyword,string hashKey)
        {
            if (hashKey != ("YOUR_HASH_SALT"))
            {
                return "Cannot sync data from server";
            }
            String[] arrList = null;
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            var query = db.spGetPostCodeAddressCustApp(keyword);
            // Only the Address column of each procedure row is kept; every other column the
            // procedure returns is dropped.
            arrList = query.Select(a => a.Address).ToArray();
            JavaScriptSerializer jss = new JavaScriptSerializer();
            return jss.Serialize(arrList);
        }

        /// <summary>
        /// Returns the client's contact details as one "&gt;&gt;"-separated line: phone, receiving
        /// email, website and a fixed site address, each of the first three trimmed. A client with
        /// no EmailSettings row gets an empty string. A wrong key or a database error returns the
        /// exception message instead.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetInfo(int defaultClientId, string encKey)
        {
            string result = string.Empty;
            try
            {
                // A wrong key is raised as an exception so that the shared catch below turns its
                // message into the reply.
                if (encKey != (defaultClientId.ToStr() + "YOUR_HASH_SALT"))
                {
                    throw new Exception("Cannot sync data from server");
                }

                var db = new OnlineDataClasses2DataContext();
                var obj = db.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                if (obj != null)
                {
                    // Callers split on ">>", so a ">>" stored inside any of these values would
                    // shift the later fields.
                    result = obj.PhoneNo.ToStr().Trim() + ">>" + obj.ReceivingEmail.ToStr().Trim() + ">>" + obj.WebsiteAddress.ToStr().Trim() +
                        ">>http://www.taxi-booking.example";
                }
                return result;
            }
            catch (Exception ex)
            {
                result = ex.Message.ToStr();
                return result;
            }
        }

        /// <summary>
        /// Creates a booking through spSaveBookingInfoFromApp and returns the new job id as text.
        /// The key is client id, pickup date and time, from and to address, customer name, phone,
        /// mobile and email, vehicle name, payment type and special instruction, followed by the
        /// fixed suffix. Return date and time, fares, door numbers, via, account fields and journey
        /// type play no part in it. Errors come back as text starting "cannot save your booking".
        /// </summary>
        [WebMethod]

        public string SaveBookingInfo(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, string toAddress,
            string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, string specialInstruction, int journeyType,
            decimal fareRate, decimal returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, string accountType, int accountId, string hashKey)
        {
            string result = "";
            try
            {
                // The int client id becomes text through string concatenation, so id 7 followed by
                // pickup date "P" starts the expected key as "7P". A null string argument adds
                // nothing to the concatenation.
                if (hashKey != (defaultClientId + pickupDate + pickupTime + fromAddress + toAddress + customerName + customerPhoneNo + customerMobileNo + customerEmail
                    + vehicleName + PaymentType + specialInstruction + "YOUR_HASH_SALT"))
                {
                    result = "cannot save your booking";
                    return result;
                }
                var db = new OnlineDataClasses2DataContext();
                // Only the first row of the procedure result is read. If it returns none,
                // FirstOrDefault yields null, reading JobId throws, and the catch returns the
                // failure text instead of an id.
                var id = db.spSaveBookingInfoFromApp(defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                     customerEmail, PaymentType, fareRate, returnFareRate, journeyType, specialInstruction, fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), viaAddress)
                    .FirstOrDefault();
                result = id.JobId.ToStr();
                return result;
            }
            catch (Exception ex)
            {
                result = "cannot save your booking :" + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Same contract and key rule as SaveBookingInfo, but saves through
        /// sp_ConfirmBookingFromApp and also passes the pickup and drop-off location types. The
        /// error text adds the client id after "clientid:".
        /// </summary>
        [WebMethod]

        public string SaveBookingInformation(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, string toAddress,
            string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, string specialInstruction, int journeyType,
            decimal fareRate, decimal returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, string accountType, int accountId, string fromLocType
            , string toLocType, string hashKey)
        {
            string result = "";
            try
            {
                if (hashKey != (defaultClientId + pickupDate + pickupTime + fromAddress + toAddress + customerName + customerPhoneNo + customerMobileNo + customerEmail
                    + vehicleName + PaymentType + specialInstruction + "YOUR_HASH_SALT"))
                {
                    result = "cannot save your booking";
                    return result;
                }
                var db = new OnlineDataClasses2DataContext();

                // Argument order follows the procedure wrapper, not the method signature:
                // viaAddress goes last, after the two location types.
                var id = db.sp_ConfirmBookingFromApp(defaultClientId.ToInt(), fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                   customerEmail, PaymentType, fareRate, returnFareRate, journeyType, specialInstruction, fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), fromLocType, toLocType, viaAddress)
                    .FirstOrDefault();
                result = id.JobId.ToStr();
                return result;
            }
            catch (Exception ex)
            {
                result = "cannot save your booking : clientid:" + defaultClientId.ToStr() + " " + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Android variant of SaveBookingInformation. fareRate and returnFareRate arrive as strings
        /// and are converted with ToDecimal just before the same sp_ConfirmBookingFromApp call. The
        /// key rule is unchanged, and the fare strings are not part of it.
        /// </summary>
        [WebMethod]

        public string SaveBookingInformationAndroid(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, string toAddress,
           string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, string specialInstruction, int journeyType,
           string fareRate, string returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, string accountType, int accountId, string fromLocType
           , string toLocType, string hashKey)
        {
            string result = "";
            try
            {
                if (hashKey != (defaultClientId + pickupDate + pickupTime + fromAddress + toAddress + customerName + customerPhoneNo + customerMobileNo + customerEmail
                    + vehicleName + PaymentType + specialInstruction + "YOUR_HASH_SALT"))
                {
                    result = "cannot save your booking";
                    return result;
                }
                var db = new OnlineDataClasses2DataContext();
                // The fare strings are converted only here, inside the try, so a conversion
                // failure also ends in the "cannot save your booking" reply.
                var id = db.sp_ConfirmBookingFromApp(defaultClientId, fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                    customerEmail, PaymentType, fareRate.ToDecimal(), returnFareRate.ToDecimal(), journeyType, specialInstruction, fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), fromLocType, toLocType, viaAddress)
                    .FirstOrDefault();
                result = id.JobId.ToStr();
                return result;
            }
            catch (Exception ex)
            {
                result = "cannot save your booking :" + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Cuts the trailing letter from certain central outward codes: a four-character code
        /// starting EC, WC, SE1 or SW1, or a three-character code starting W1, loses its last
        /// character when that character is a letter. Traces: "EC1A" gives "EC1", "SW1P" gives
        /// "SW1" and "W1K" gives "W1", while "EC12", "W10" and "N1C" stay as they are. Any
        /// exception, for example from a null postcode, is swallowed and the input comes back
        /// unchanged.
        /// </summary>
        public static string CheckIfSpecialPostCode(string postcode)
        {
            try
            {
                if (((postcode.StartsWith("EC") || postcode.StartsWith("WC") || postcode.StartsWith("SE1") || postcode.StartsWith("SW1")) && postcode.Length == 4
                    ) || (postcode.StartsWith("W1") && postcode.Length == 3))
                {
                    // Only a letter is cut; a trailing digit means the code is already in its
                    // short form.
                    if (Char.IsLetter(postcode[postcode.Length - 1]))
                    {
                        postcode = postcode.Remove(postcode.Length - 1);
                    }
                }
            }
            catch
            {
            }
            return postcode;

        }

        /// <summary>
        /// Quotes the fare of one named vehicle as a JSON array of {Name, StartRate,
        /// StartRateValidMiles, Fare, ReturnFare}, with amounts rounded to two places. The key is
        /// client id, vehicle name, from, to, fromType and toType followed by the fixed suffix; the
        /// via points are not part of it. Only when the location lookup returns no row for the
        /// vehicle is a road distance summed over the via legs and priced by spGetFare_Milevise.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetFares(long defaultclientId, string vehicleName, string fromAddresss, string toAddress, string fromType, string toType, string[] via, string hashKey)
        {
            if (hashKey.ToStr() != (defaultclientId + vehicleName + fromAddresss + toAddress + fromType + toType + "YOUR_HASH_SALT"))
            {
                return "Problem on getting fares";
            }
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                // The upper-cased raw texts are kept for the distance calculation further down.
                // Both postcode patterns list capitals only, so upper-casing is needed before
                // matching.
                String str1 = fromAddresss.ToStr().ToUpper();
                String str2 = toAddress.ToStr().ToUpper();

                // A fromType of "address" in any case reduces the text to its outward half, e.g.
                // "12 HIGH ST, EC1A 1XY" gives "EC1". Any other type keeps the full postcode match
                // "EC1A 1XY".
                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);

                if (toType.ToLower() == "address")
                    toAddress = GetHalfPostCodeMatch(str2);
                else
                    toAddress = GetPostCodeMatch(str2);

                // The procedure returns rows for all vehicles, and this where clause then keeps
                // only those whose Name equals vehicleName exactly, case included.
                var query = from a in db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddress, fromType, toType)
                            where a.Name == vehicleName
                            select new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = a.StartRateValidMiles, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.ReturnFare.ToDecimal(), 2) };
                var results = query.ToList();

                // Only an empty result after the name filter sends the quote down the mileage
                // path.
                if (results.Count == 0)
                {
                    decimal localDistance = 0.00M;
                    // Via legs are summed in order: pickup to via[0], via[0] to via[1] and so on,
                    // then the last via point to the drop-off. At most ten via points are walked;
                    // with twelve, via[10] and via[11] are skipped and the closing leg starts from
                    // via[9].
                    if (via != null && via.Count() > 0)
                    {
                        int count = via.Count();
                        if (count > 10)
                        {
                            count = 10;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            // i == 0 is tested first, so with a single via point the closing leg
                            // is not added inside the loop; the via.Count() == 1 branch below adds
                            // it instead.
                            if (i == 0)
                            {
                                localDistance += CalculateDistance(str1, via[i].ToStr().ToUpper());
                            }
                            else if (i == count - 1)
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                                localDistance += CalculateDistance(via[i].ToStr().ToUpper(), str2);
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                            }
                        }
                        // A zero total, where every leg reported zero, is replaced by the direct
                        // pickup-to-drop-off distance, which drops the via legs altogether.
                        if (localDistance == 0)
                        {
                            localDistance += CalculateDistance(str1, str2);
                        }
                        else
                        {
                            if (via.Count() == 1)
                            {
                                localDistance += CalculateDistance(via[0].ToStr().ToUpper(), str2); ;
                            }
                        }
                    }
                    else
                    {
                        localDistance = CalculateDistance(str1, str2);
                    }
                    // Mileage rows have no StartRateValidMiles, so null is sent to keep the same
                    // JSON shape as the location result. The last procedure argument is passed as
                    // a fixed 0.00.
                    var query1 = from a in db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M)
                                 where a.Name == vehicleName
                                 select new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.ReturnFare.ToDecimal(), 2) };
                    results = query1.ToList();
                }
                // Dispose comes after both ToList calls, so both result lists are already in
                // memory.
                db.Dispose();
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                // Any failure, including the "No distance found" exception thrown by
                // CalculateDistance, ends as a reply starting "Problem on getting fares".
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }
        }

        /// <summary>
        /// Like GetFares, but for every vehicle of the client: there is no name filter, the rows
        /// are ordered by SortOrder, and they also carry luggage, passenger and sort fields.
        /// ReturnFare is always twice the rounded single Fare, e.g. 12.35 gives 24.70, and the
        /// procedures' own ReturnFare column is not read. The key leaves out the vehicle name.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAllFares(long defaultclientId, string fromAddresss, string toAddress, string fromType, string toType, string[] via, string hashKey)
        {
            if (hashKey.ToStr() != (defaultclientId + fromAddresss + toAddress + fromType + toType + "YOUR_HASH_SALT"))
            {
                return "Problem on getting fares";
            }
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                String str1 = fromAddresss.ToStr().ToUpper();
                String str2 = toAddress.ToStr().ToUpper();

                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);

                if (toType.ToLower() == "address")
                    toAddress = GetHalfPostCodeMatch(str2);
                else
                    toAddress = GetPostCodeMatch(str2);

                var query = db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddress, fromType, toType).Select(a => new
                { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.Fare.ToDecimal(), 2) * 2 }).OrderBy(a => a.SortOrder);

                var results = query.ToList();

                // Besides an empty list, a first row whose Name is null also counts as having no
                // location fare and leads to the mileage path.
                if (results.Count == 0 || results[0].Name == null)
                {
                    decimal localDistance = 0.00M;
                    // Same via walk, ten-point cap and zero-total fallback as GetFares.
                    if (via != null && via.Count() > 0)
                    {
                        int count = via.Count();
                        if (count > 10)
                        {
                            count = 10;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            if (i == 0)
                            {
                                localDistance += CalculateDistance(str1, via[i].ToStr().ToUpper());
                            }
                            else if (i == count - 1)
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                                localDistance += CalculateDistance(via[i].ToStr().ToUpper(), str2);
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                            }
                        }
                        if (localDistance == 0)
                        {
                            localDistance += CalculateDistance(str1, str2);
                        }
                        else
                        {
                            if (via.Count() == 1)
                            {
                                localDistance += CalculateDistance(via[0].ToStr().ToUpper(), str2); ;
                            }
                        }
                    }
                    else
                    {
                        localDistance = CalculateDistance(str1, str2);
                    }
                    // Reassigning query only compiles because both projections create the same
                    // anonymous type, which needs identical field names, types and order.
                    query = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0).Select(a => new
                    { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.Fare.ToDecimal(), 2) * 2 }).OrderBy(a => a.SortOrder);
                    results = query.ToList();
                }

                db.Dispose();
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }

        }

        /// <summary>
        /// Single-vehicle quote with no key comparison and no via points. Blank types default to
        /// "Address". The location rows are filtered by exact name, while the mileage fallback
        /// compares names ignoring case. Fares are rounded to two places, and ReturnFare comes from
        /// each procedure's own ReturnFare column.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetVehicleFares(long defaultclientId, string vehicleName, string fromAddresss, string toAddresss, string fromType, string toType, string hashKey)
        {
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                // A blank type would fail the "address" test and take the full-postcode branch;
                // defaulting it makes the text use its outward half instead.
                if (fromType.ToStr().Trim() == string.Empty)
                    fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty)
                    toType = "Address";

                String str1 = fromAddresss.ToStr().ToUpper();
                String str2 = toAddresss.ToStr().ToUpper();

                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);

                if (toType.ToLower() == "address")
                    toAddresss = GetHalfPostCodeMatch(str2);
                else
                    toAddresss = GetPostCodeMatch(str2);

                var query = from a in db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddresss, fromType, toType)
                            where a.Name == vehicleName
                            select new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = a.StartRateValidMiles, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.ReturnFare.ToDecimal(), 2) };
                var results = query.ToList();

                if (results.Count == 0 || results[0].Name == null)
                {
                    decimal localDistance = 0.00M;
                    // The distance is measured on the raw upper-cased texts, because
                    // CalculateDistance applies its own postcode match.
                    localDistance = CalculateDistance(str1, str2);
                    var query1 = from a in db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M)
                                 where a.Name.ToUpper() == vehicleName.ToUpper()
                                 select new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.ReturnFare.ToDecimal(), 2) };
                    results = query1.ToList();
                }
                db.Dispose();
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }
        }

        /// <summary>
        /// All-vehicle quote with no key comparison or via points, ordered by SortOrder, with
        /// ReturnFare twice the rounded Fare. On failure the reply appends the stage marker and the
        /// inputs, e.g. "Problem on getting fares &lt;message&gt;&gt;&gt;after
        /// postcode&gt;&gt;12,EC1,N1,Address,Address" when the fare query fails after
        /// normalisation.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAllVehiclesFares(long defaultclientId, string fromAddresss, string toAddresss, string fromType, string toType, string hashKey)
        {
            // Stage marker read only by the catch block. Its value names the last step completed
            // before an exception.
            string temp = "initial";
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                temp = "db";
                if (fromType.ToStr().Trim() == string.Empty)
                    fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty)
                    toType = "Address";
                String str1 = fromAddresss.ToStr().ToUpper();
                temp = "first postcode";
                String str2 = toAddresss.ToStr().ToUpper();
                temp = "second postcode";
                // The three markers are set back to back. A failure while upper-casing the
                // drop-off text shows "first postcode", and one during normalisation shows
                // "start".
                temp = "start";
                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);

                if (toType.ToLower() == "address")
                    toAddresss = GetHalfPostCodeMatch(str2);
                else
                    toAddresss = GetPostCodeMatch(str2);
                temp = "after postcode";
                var query = db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddresss, fromType, toType)
                            .Select(a => new { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.Fare.ToDecimal(), 2) * 2 })
                            .OrderBy(a => a.SortOrder);
                var results = query.ToList();

                // Same fallback trigger as GetAllFares: no rows, or a first row with a null Name.
                if (results.Count == 0 || results[0].Name == null)
                {
                    decimal localDistance = 0.00M;
                    localDistance = CalculateDistance(str1, str2);
                    var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Select(a => new { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.Fare.ToDecimal(), 2) * 2 })
                                 .OrderBy(a => a.SortOrder);
                    results = query1.ToList();
                    temp = "def";
                }

                db.Dispose();
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                db.Dispose();
                // By this point fromAddresss and toAddresss may already hold the normalised codes
                // rather than the caller's texts.
                return "Problem on getting fares " + ex.Message + ">>" + temp + ">>" + defaultclientId.ToStr() + "," + fromAddresss.ToStr() + "," + toAddresss.ToStr() + "," + fromType.ToStr() + "," + toType.ToStr();
            }

        }

        /// <summary>
        /// Single-vehicle quote that takes its via points as one string split on "&gt;&gt;&gt;".
        /// Any non-empty via text forces mileage pricing over the legs, even when a location fare
        /// exists. Names are compared ignoring case, and rows with a null Name are skipped. Client
        /// 46 gets whole-unit rounding and a 5.00 airport charge, while other clients get the
        /// two-place fare rounded up with no charge.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetSystemVehicleFares(long defaultclientId, string vehicleName, string fromAddresss, string toAddresss, string fromType, string toType, string viaPoints, string hashKey)
        {
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                decimal airportExtraCharges = 0.00M;
                // Checked on the raw fromType before blanks are defaulted. Only id 46 together
                // with a type of "airport" in any case sets the 5.00 charge, and the location-fare
                // path never adds it.
                if (defaultclientId == 46 && fromType.ToStr().ToLower() == "airport")
                {
                    airportExtraCharges = 5.0M;
                }
                if (fromType.ToStr().Trim() == string.Empty)
                    fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty)
                    toType = "Address";
                String str1 = fromAddresss.ToStr().ToUpper();
                String str2 = toAddresss.ToStr().ToUpper();

                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);
                if (toType.ToLower() == "address")
                    toAddresss = GetHalfPostCodeMatch(str2);
                else
                    toAddresss = GetPostCodeMatch(str2);

                var query = from a in db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddresss, fromType, toType)
                            where a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()
                            select new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = a.StartRateValidMiles, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.Fare.ToDecimal(), 2) * 2 };
                var results = query.ToList();

                // Either condition leads to mileage pricing: a non-empty viaPoints, or no usable
                // location row.
                if (!string.IsNullOrEmpty(viaPoints) || (results.Count == 0 || results[0].Name == null))
                {
                    decimal localDistance = 0.00M;
                    // Entries are separated by ">>>" and empty entries are dropped, so "N1
                    // 9XY>>>E1 6XY>>>" gives two points and a bare ">>>" gives none.
                    var via = viaPoints.ToStr().Split(new string[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);
                    if (!string.IsNullOrEmpty(viaPoints) && via != null && via.Count() > 0)
                    {
                        int count = via.Count();
                        if (count > 10)
                        {
                            count = 10;
                        }
                        // Legs run from the pickup to via[0], then from via[i-1] to via[i]. The
                        // drop-off leg is added after the loop, so two points give pickup to v0,
                        // plus v0 to v1, plus v1 to the drop-off.
                        for (int i = 0; i < count; i++)
                        {
                            if (i == 0)
                            {
                                localDistance += CalculateDistance(str1, via[i].ToStr().ToUpper());
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                            }
                        }
                        // As in GetFares, an all-zero via total falls back to the direct
                        // pickup-to-drop-off distance.
                        if (localDistance == 0)
                        {
                            localDistance += CalculateDistance(str1, str2);
                        }
                        else
                        {
                            if (via.Count() == 1)
                            {
                                localDistance += CalculateDistance(via[0].ToStr().ToUpper(), str2);
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[(via.Count() - 1)].ToStr().ToUpper(), str2);
                            }
                        }
                    }
                    else
                    {
                        localDistance = CalculateDistance(str1, str2);
                    }
                    // Client 46 rounds with Math.Round to 0 places, which for decimals is banker's
                    // rounding: 20.50 gives 20 and 21.50 gives 22. With the airport charge, a
                    // 20.30 fare gives Fare 25 and ReturnFare 20 × 2 + 5 = 45, so the charge is
                    // added once to the return, not doubled.
                    if (defaultclientId == 46)
                    {
                        var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Where(a => a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()).Select(a => new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 0) + airportExtraCharges, ReturnFare = Math.Round(a.Fare.ToDecimal(), 0) * 2 + airportExtraCharges });
                        results = query1.ToList();
                    }
                    else
                    {
                        // Other clients: the fare is rounded to two places and then raised to the
                        // next whole number, so 14.20 gives Fare 15 and ReturnFare 30, while 14.00
                        // stays 14. airportExtraCharges is always 0 on this branch, because only
                        // client 46 sets it.
                        var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Where(a => a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()).Select(a => new { Name = a.Name, StartRate = a.StartRate, StartRateValidMiles = (decimal?)null, Fare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) + airportExtraCharges, ReturnFare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) * 2 + airportExtraCharges });
                        results = query1.ToList();
                    }
                }
                // Dispose runs after the last ToList, so disposing does not affect the serialised
                // results.
                db.Dispose();
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }
        }

        /// <summary>
        /// All-vehicle version of GetSystemVehicleFares. It applies the same via, client-46 and
        /// rounding rules, orders rows by SortOrder, and on failure echoes the stage marker and
        /// inputs in the reply as GetAllVehiclesFares does.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAllSystemVehiclesFares(long defaultclientId, string fromAddresss, string toAddresss, string fromType, string toType, string viaPoints, string hashKey)
        {
            decimal airportExtraCharges = 0.00M;
            // The charge is worked out before the try block, from the raw fromType, so it is
            // already set when blank types are defaulted below.
            if (defaultclientId == 46 && fromType.ToStr().ToLower() == "airport")
            {
                airportExtraCharges = 5.0M;
            }
            string temp = "initial";
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                temp = "db";
                if (fromType.ToStr().Trim() == string.Empty)
                    fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty)
                    toType = "Address";
                String str1 = fromAddresss.ToStr().ToUpper();
                temp = "first postcode";
                String str2 = toAddresss.ToStr().ToUpper();
                temp = "second postcode";
                temp = "start";
                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);

                if (toType.ToLower() == "address")
                    toAddresss = GetHalfPostCodeMatch(str2);
                else
                    toAddresss = GetPostCodeMatch(str2);
                temp = "after postcode";

                var query = db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddresss, fromType, toType)
                            .Select(a => new { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.Fare.ToDecimal(), 2) * 2 })
                            .OrderBy(a => a.SortOrder);

                var results = query.ToList();

                if (!string.IsNullOrEmpty(viaPoints) || (results.Count == 0 || results[0].Name == null))
                {
                    decimal localDistance = 0.00M;

                    var via = viaPoints.ToStr().Split(new string[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);

                    // This test does not check viaPoints again, but an empty viaPoints splits into
                    // no entries and still reaches the direct-distance branch below.
                    if (via != null && via.Count() > 0)
                    {
                        int count = via.Count();
                        if (count > 10)
                        {
                            count = 10;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            if (i == 0)
                            {
                                localDistance += CalculateDistance(str1, via[i].ToStr().ToUpper());
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                            }
                        }
                        if (localDistance == 0)
                        {
                            localDistance += CalculateDistance(str1, str2);
                        }
                        else
                        {
                            if (via.Count() == 1)
                            {
                                localDistance += CalculateDistance(via[0].ToStr().ToUpper(), str2);
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[(via.Count() - 1)].ToStr().ToUpper(), str2);
                            }
                        }
                    }
                    else
                    {
                        localDistance = CalculateDistance(str1, str2);
                    }
                    if (defaultclientId == 46)
                    {
                        var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Select(a => new { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 0) + airportExtraCharges, ReturnFare = Math.Round(a.Fare.ToDecimal(), 0) * 2 + airportExtraCharges })
                                 .OrderBy(a => a.SortOrder);
                        results = query1.ToList();
                    }
                    else
                    {
                        var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Select(a => new { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) + airportExtraCharges, ReturnFare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) * 2 + airportExtraCharges })
                                .OrderBy(a => a.SortOrder);
                        results = query1.ToList();
                    }
                }
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message + ">>" + temp + ">>" + defaultclientId.ToStr() + "," + fromAddresss.ToStr() + "," + toAddresss.ToStr() + "," + fromType.ToStr() + "," + toType.ToStr();
            }

        }

        /// <summary>
        /// All-vehicle quote whose via points arrive as an array. The key covers client id, from,
        /// to and both types. Rounding is to two places, ReturnFare comes from the procedures' own
        /// ReturnFare column, and the via walk with its ten-point cap matches GetFares.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAllSystemFares(long defaultclientId, string fromAddresss, string toAddress, string fromType, string toType, string[] via, string hashKey)
        {
            if (hashKey.ToStr() != (defaultclientId + fromAddresss + toAddress + fromType + toType + "YOUR_HASH_SALT"))
            {
                // On a key mismatch, the supplied hashKey itself is returned as the reply.
                return hashKey;
            }
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            try
            {
                String str1 = fromAddresss.ToStr().ToUpper();
                String str2 = toAddress.ToStr().ToUpper();

                if (fromType.ToLower() == "address")
                    fromAddresss = GetHalfPostCodeMatch(str1);
                else
                    fromAddresss = GetPostCodeMatch(str1);

                if (toType.ToLower() == "address")
                    toAddress = GetHalfPostCodeMatch(str2);
                else
                    toAddress = GetPostCodeMatch(str2);

                var query = db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddress, fromType, toType).Select(a => new
                { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.ReturnFare.ToDecimal(), 2) }).OrderBy(a => a.SortOrder);

                var results = query.ToList();

                // As in GetAllFares, a first row with a null Name also counts as having no
                // location fare.
                if (results.Count == 0 || results[0].Name == null)
                {
                    decimal localDistance = 0.00M;
                    if (via != null && via.Count() > 0)
                    {
                        int count = via.Count();
                        if (count > 10)
                        {
                            count = 10;
                        }
                        for (int i = 0; i < count; i++)
                        {
                            if (i == 0)
                            {
                                localDistance += CalculateDistance(str1, via[i].ToStr().ToUpper());
                            }
                            else if (i == count - 1)
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                                localDistance += CalculateDistance(via[i].ToStr().ToUpper(), str2);
                            }
                            else
                            {
                                localDistance += CalculateDistance(via[i - 1].ToStr().ToUpper(), via[i].ToStr().ToUpper());
                            }
                        }
                        if (localDistance == 0)
                        {
                            localDistance += CalculateDistance(str1, str2);
                        }
                        else
                        {
                            if (via.Count() == 1)
                            {
                                localDistance += CalculateDistance(via[0].ToStr().ToUpper(), str2); ;
                            }
                        }
                    }
                    else
                    {
                        localDistance = CalculateDistance(str1, str2);
                    }
                    var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Select(a => new
                    { Name = a.Name, StartRate = a.StartRate, HandLuggages = a.HandLuggages, NoOfLuggages = a.NoOfLuggages, NoOfPassengers = a.NoOfPassengers, SortOrder = a.SortOrder, StartRateValidMiles = (decimal?)null, Fare = Math.Round(a.Fare.ToDecimal(), 2), ReturnFare = Math.Round(a.ReturnFare.ToDecimal(), 2) }).OrderBy(a => a.SortOrder);
                    results = query1.ToList();
                }

                db.Dispose();
                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }

        }

        #region

        /// <summary>
        /// Returns the Status text of the booking whose ID equals refNo converted with ToLong. The
        /// booking is looked up by ID alone, and an unknown ID gives an empty string.
        /// </summary>
        [WebMethod]
        public string GetStatus(int defaultClientId, string refNo, string hashKey)
        {
            string result = "";
            try
            {
                var refId = refNo.ToLong();
                // using disposes the context even when the lookup throws; the catch then turns the
                // error into the reply.
                using (var db = new OnlineDataClasses2DataContext())
                {
                    var bookObj = db.Bookings.FirstOrDefault(c => c.ID == refId);
                    if (bookObj != null)
                    {
                        result = bookObj.Status.ToStr();
                    }
                }
            }
            catch (Exception ex)
            {
                result = "Problem on getting status from server :" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns "status,staticIP,fares,updateMessage" for a booking found by ID alone; an
        /// unknown booking gives an empty string. The static IP comes from the client's first
        /// Client_AppAccounts row that has one. The parts are comma-joined, so a comma inside
        /// UpdateMessage adds extra fields for a caller that splits on commas.
        /// </summary>
        [WebMethod]
        public string GetCompleteStatus(int defaultClientId, string refNo, string hashKey)
        {
            string result = "";
            try
            {
                var refId = refNo.ToLong();
                using (var db = new OnlineDataClasses2DataContext())
                {
                    var bookObj = db.Bookings.FirstOrDefault(c => c.ID == refId);
                    if (bookObj != null)
                    {
                        // Any exception in this lookup chain ends up in the catch below and is
                        // reported as text.
                        String staticIP = db.Client_AppAccounts.FirstOrDefault(c => c.ClientID == defaultClientId && c.StaticIP != null).DefaultIfEmpty().StaticIP.ToStr().Trim();
                        result = bookObj.Status.ToStr() + "," + staticIP + "," + bookObj.Fares + "," + bookObj.UpdateMessage.ToStr().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                result = "Problem on getting status from server :" + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Cancels a booking. The key is client id, refNo and the fixed suffix. The booking is then
        /// set to "Cancelled" through spUpdateBookingFromApp, and BookingCancelEmail notifies the
        /// client's mailbox. The reply is "Success" unless the key check or the update fails; the
        /// email result is ignored, so a failed email still reports success.
        /// </summary>
        [WebMethod]
        public string CancelBooking(int defaultClientId, string refNo, string hashKey)
        {
            string strresult = "Success";
            try
            {
                if (hashKey.ToStr() != (defaultClientId + refNo + "YOUR_HASH_SALT"))
                {
                    return "Problem on cancelling job";
                }
                long refId = refNo.ToLong();
                using (var db = new OnlineDataClasses2DataContext())
                {
                    // The update runs before the email, so the email is sent only after the status
                    // change succeeded. BookingCancelEmail then reads the booking again through
                    // its own context.
                    db.spUpdateBookingFromApp(defaultClientId, refId, "Cancelled");
                    BookingCancelEmail(defaultClientId, refId);
                }
            }
            catch (Exception ex)
            {
                strresult = "Problem on cancelling job :" + ex.Message;
            }
            return strresult;
        }

        /// <summary>
        /// Same extraction as GetPostCodeMatch. It returns a full postcode when the text ends with
        /// one; otherwise it returns every outward-code-like run that is not letters only, joined
        /// by spaces.
        /// </summary>
        private string GetFullPostCodeMatch(string value)
        {
            string s = "";
            // The anchors bind to separate alternatives: ^ applies only to "GIR 0AA" and $ only to
            // the general form. So a full postcode at the end of a longer text still matches, e.g.
            // "12 HIGH ST, EC1A 1XY" gives "EC1A 1XY", while a postcode followed by more text does
            // not.
            string Pattern = "^(GIR 0AA)|((([A-PR-UWYZ][0-9][0-9]?)|(([A-PR-UWYZ][A-HK-Y][0-9][0-9]?)|(([A-PR-UWYZ][0-9][A-HJKSTUW])|([A-PR-UWYZ][A-HK-Y][0-9][ABEHMNPRVWXY])))) [0-9][A-BD-HJLNP-UW-Z]{2})$";

            Regex reg = new Regex(Pattern);
            Match m = reg.Match(value);

            // Regex.Match never returns null. A failed match has an empty Value, and that empty
            // Value is what triggers the fallback below.
            if (m != null)
                s = m.Value;

            if (m.Value == "")
            {
                // The fallback finds runs of one or two letters, then a digit or R, then an
                // optional letter or digit, e.g. "TERMINAL N1" gives "N1". Because R is allowed in
                // the digit slot, letter-only runs such as "BRO" inside "BROAD" also match; runs
                // for which IsAlpha is true are skipped.
                Pattern = @"[A-Z]{1,2}[0-9R][0-9A-Z]?"; //first 2-3 chars
                reg = new Regex(Pattern);
                MatchCollection matches = reg.Matches(value);
                foreach (Match m0 in matches)
                {
                    if (!m0.Value.IsAlpha())
                        s = s + m0.Value + " ";
                }
            }
            return s.Trim();
        }

        /// <summary>
        /// Reduces a text to its outward code. It uses the same extraction as GetPostCodeMatch,
        /// keeps only the first word when WordCount reports two words, and then passes the result
        /// through CheckIfSpecialPostCode. Trace: "12 HIGH ST, EC1A 1XY" gives "EC1A 1XY", then
        /// "EC1A", then "EC1".
        /// </summary>
        private string GetHalfPostCodeMatch(string value)
        {
            string s = "";
            string Pattern = "^(GIR 0AA)|((([A-PR-UWYZ][0-9][0-9]?)|(([A-PR-UWYZ][A-HK-Y][0-9][0-9]?)|(([A-PR-UWYZ][0-9][A-HJKSTUW])|([A-PR-UWYZ][A-HK-Y][0-9][ABEHMNPRVWXY])))) [0-9][A-BD-HJLNP-UW-Z]{2})$";

            Regex reg = new Regex(Pattern);
            Match m = reg.Match(value);

            if (m != null)
                s = m.Value;

            if (m.Value == "")
            {
                Pattern = @"[A-Z]{1,2}[0-9R][0-9A-Z]?"; //first 2-3 chars
                reg = new Regex(Pattern);
                MatchCollection matches = reg.Matches(value);
                foreach (Match m0 in matches)
                {
                    if (!m0.Value.IsAlpha())
                        s = s + m0.Value + " ";
                }
            }
            // The cut applies both to a full postcode and to two fallback runs such as "N1 E1",
            // which gives "N1". Results of three or more runs are left whole.
            if (s.WordCount() == 2 && s.Contains(" "))
                s = s.Split(' ')[0];
            // An empty result skips the special-code step and comes back as an empty string.
            if (!string.IsNullOrEmpty(s.Trim()))
            {
                s = CheckIfSpecialPostCode(s.Trim());
            }
            return s.Trim();
        }

        /// <summary>
        /// Returns the road distance in miles between two texts. Each side is reduced with
        /// GetPostCodeMatch, given a ", UK" suffix and sent to the Google Directions XML service,
        /// and the returned distances are converted from km and m to miles. A missing distance
        /// table throws "No distance found from … to …", and every failure reaches the caller.
        /// </summary>
        public decimal CalculateDistance(string origin, string destination)
        {
            decimal Distance = 0.00M;
            try
            {
                origin = GetPostCodeMatch(origin);
                destination = GetPostCodeMatch(destination);
                origin = origin + ", UK";
                destination = destination + ", UK";
                string url = @"http://maps.googleapis.com/maps/api/directions/xml?origin=" + origin + "&destination=" + destination + "&sensor=false";
                XmlTextReader reader = new XmlTextReader(url);
                // DTD processing is refused. ReadXml turns each repeated XML element into a table,
                // so the response's <distance> elements end up in the "distance" table read below.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.WhitespaceHandling = WhitespaceHandling.Significant;
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                reader.Close();
                DataTable dt = ds.Tables["distance"];

                if (dt != null)
                {
                    // Rows whose second column contains "km" are summed as kilometres. The
                    // response gives a distance for every step and again for the whole leg, so
                    // each stretch is counted twice and the sum is halved: steps of 4.0 and 6.0 km
                    // plus a 10.0 km leg sum to 20, which halves to 10 km.
                    decimal totalKM = ((from DataRow a in dt.Rows.OfType<DataRow>()
                                        where a[1].ToStr().Contains("km")
                                        select a[1].ToStr().Strip("km").Trim().ToDecimal()).Sum()) / 2;

                    // The leading space in " m" keeps rows like "12.3 km" out of the metre sum,
                    // because there the m follows a k. The metre total is halved for the same
                    // reason as the kilometres.
                    decimal totalMeter = ((from DataRow a in dt.Rows.OfType<DataRow>()
                                           where a[1].ToStr().Contains(" m")
                                           select a[1].ToStr().Strip("m").Trim().ToDecimal()).Sum()) / 2;

                    decimal rateMile = 0.621M;

                    decimal rateMeterMile = 0.00062137119M;

                    // Miles = 0.621 × km + 0.00062137119 × metres, so 10 km and 800 m give 6.21 +
                    // 0.497, about 6.707 miles.
                    Distance = rateMile * totalKM + rateMeterMile * totalMeter;
                }
                else
                {
                    throw new Exception("No distance found from " + origin + " to " + destination);
                }
                // A result over 500 miles is replaced by GetDistance.BetweenTwoPostCodes on the
                // same ", UK"-suffixed texts, with country "GB" and miles as the unit.
                if (Distance > 500)
                {
                    Distance = GetDistance.BetweenTwoPostCodes(origin, destination, "GB", GetDistance.Units.Miles).ToDecimal();
                }
            }
            catch
            {
                // A bare throw rethrows with the original stack trace. The fare methods catch it
                // and turn it into their error reply.
                throw;
            }
            return Distance;
        }

        /// <summary>
        /// Same calculation as CalculateDistance, but it also hands back the request URL through
        /// refUrl, set before the request so the caller has it even when the call fails. It never
        /// throws: a missing distance table leaves the result at 0, and any exception is swallowed.
        /// The value returned is then whatever distance was reached, which is 0 unless the failure
        /// came from the over-500 fallback.
        /// </summary>
        public decimal CalculateDistanceWithRef(string origin, string destination, ref string refUrl)
        {
            decimal Distance = 0.00M;
            try
            {
                origin = GetPostCodeMatch(origin);
                destination = GetPostCodeMatch(destination);
                origin = origin + ", UK";
                destination = destination + ", UK";
                string url = @"http://maps.googleapis.com/maps/api/directions/xml?origin=" + origin + "&destination=" + destination + "&sensor=false";
                refUrl = url;
                XmlTextReader reader = new XmlTextReader(url);
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.WhitespaceHandling = WhitespaceHandling.Significant;
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                DataTable dt = ds.Tables["distance"];

                if (dt != null)
                {
                    decimal totalKM = ((from DataRow a in dt.Rows.OfType<DataRow>()
                                        where a[1].ToStr().Contains("km")
                                        select a[1].ToStr().Strip("km").Trim().ToDecimal()).Sum()) / 2;

                    decimal totalMeter = ((from DataRow a in dt.Rows.OfType<DataRow>()
                                           where a[1].ToStr().Contains(" m")
                                           select a[1].ToStr().Strip("m").Trim().ToDecimal()).Sum()) / 2;

                    decimal rateMile = 0.621M;

                    decimal rateMeterMile = 0.00062137119M;

                    Distance = rateMile * totalKM + rateMeterMile * totalMeter;
                }
                if (Distance > 500)
                {
                    Distance = GetDistance.BetweenTwoPostCodes(origin, destination, "GB", GetDistance.Units.Miles).ToDecimal();
                }
            }
            catch
            {
            }
            return Distance;
        }

        /// <summary>
        /// Returns the full postcode when the text ends with one, for example "12 HIGH ST, EC1A
        /// 1XY" gives "EC1A 1XY". Otherwise it returns the space-joined runs that are not letters
        /// only, for example "TERMINAL N1" gives "N1". Input must be upper case, since both
        /// patterns list capitals only, and a null value makes Regex.Match throw.
        /// </summary>
        private string GetPostCodeMatch(string value)
        {
            string s = "";
            string Pattern = "^(GIR 0AA)|((([A-PR-UWYZ][0-9][0-9]?)|(([A-PR-UWYZ][A-HK-Y][0-9][0-9]?)|(([A-PR-UWYZ][0-9][A-HJKSTUW])|([A-PR-UWYZ][A-HK-Y][0-9][ABEHMNPRVWXY])))) [0-9][A-BD-HJLNP-UW-Z]{2})$";

            Regex reg = new Regex(Pattern);
            Match m = reg.Match(value);

            if (m != null)
                s = m.Value;

            if (m.Value == "")
            {
                Pattern = @"[A-Z]{1,2}[0-9R][0-9A-Z]?"; //first 2-3 chars
                reg = new Regex(Pattern);
                MatchCollection matches = reg.Matches(value);
                foreach (Match m0 in matches)
                {
                    if (!m0.Value.IsAlpha())
                        s = s + m0.Value + " ";
                }
            }
            return s.Trim();
        }

        #endregion

        /// <summary>
        /// Checks login details and replies "Account,&lt;AccountId&gt;" for a matching active
        /// account, otherwise "Member,&lt;id&gt;" for a matching member, otherwise "Invalid Account
        /// Details". The account row must match account number, login, password and a ClientId
        /// equal to the client's Name text, not its numeric ID. The member path runs only if
        /// NewMember_Details lists the account number under that client name, and it then finds the
        /// member by email and password alone.
        /// </summary>
        [WebMethod]
        public string VerifyAccount(int defaultClientId, string accountNumber, string loginId, string password, string hashKey)
        {
            String result = "";
            try
            {
                using (OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext())
                {
                    // An unknown client ID gives "Invalid Account Details" straight away, without
                    // trying either lookup.
                    var obj = db.CLients.FirstOrDefault(c => c.ID == defaultClientId);
                    if (obj != null)
                    {
                        var accountObj = db.Accounts.FirstOrDefault(c => c.AccountNumber == accountNumber && c.ClientId == obj.Name && c.LoginId == loginId && c.Password == password && c.IsActive == true);
                        if (accountObj != null)
                        {
                            result = "Account," + accountObj.AccountId;
                        }
                        // Reached only when no account matched, so an account match always wins
                        // over a member match.
                        if (string.IsNullOrEmpty(result))
                        {
                            var memberCount = db.NewMember_Details.Count(c => c.AccountNumber == accountNumber && c.ClientId == obj.Name);
                            if (memberCount > 0)
                            {
                                var memberObj = db.NewMembers.FirstOrDefault(c => c.email == loginId && c.pass == password);
                                if (memberObj != null)
                                {
                                    result = "Member," + memberObj.id;
                                }
                            }
                        }
                    }
                    else
                    {
                        result = "Invalid Account Details";
                    }
                }
                // Covers a client that exists but where neither lookup matched.
                if (string.IsNullOrEmpty(result))
                {
                    result = "Invalid Account Details";
                }

                return result;
            }
            catch (Exception ex)
            {
                result = "Problem on getting status from server :" + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Returns the trimmed StaticIP of the client's first Client_AppAccounts row, or an empty
        /// string when the client has none. The reply depends only on defaultClientId.
        /// </summary>
        [WebMethod]
        public string GetRegistrationInfo(int defaultClientId, string key)
        {
            string result = "";
            try
            {
                using (OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext())
                {
                    var obj = db.Client_AppAccounts.FirstOrDefault(c => c.ClientID == defaultClientId);
                    if (obj != null)
                    {
                        result = obj.StaticIP.ToStr().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                result = "Problem on getting registration info from server :" + ex.Message;
            }
            return result;
        }


        /// <summary>
        /// Verifies an app account code for a device. The key must be accountCode + deviceInfo +
        /// deviceId followed by the fixed suffix; then stp_VerifyClientAppAccount is called and its
        /// first row's VerifyingColumn is returned as text. A mismatch returns an error sentence
        /// that ends with the key received.
        /// </summary>
        [WebMethod]
        public string VerifyClientAppAccount(string accountCode, string deviceInfo, string deviceId, string hashKey)
        {
            string result = "";
            try
            {
                if (hashKey.ToStr() != (accountCode.ToStr() + deviceInfo.ToStr() + deviceId.ToStr() + "YOUR_HASH_SALT"))
                {
                    result = "Problem on verifying account code : "+hashKey;
                }
                else
                {
                    using (var db = new OnlineDataClasses2DataContext())
                    {
                        var id = db.stp_VerifyClientAppAccount(deviceInfo, accountCode, deviceId, null);
                        if (id != null)
                        {
                            // An empty procedure result makes FirstOrDefault null, so reading
                            // VerifyingColumn throws and the catch text is returned instead.
                            result = id.FirstOrDefault().VerifyingColumn.ToStr();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = "Problem on verifying account code :" + ex.Message;
            }
            return result;
        }


        /// <summary>
        /// Saves a booking through sp_ConfirmBookingFromApp without any key comparison and returns
        /// the new job id. It then emails the booking details to the client's own ReceivingEmail,
        /// not to customerEmail. The email outcome is discarded, so only a failed save returns the
        /// "cannot save your booking" text.
        /// </summary>
        [WebMethod]
        public string SaveBookingAndEmailVerification(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, string toAddress,
            string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, string specialInstruction, int journeyType,
            decimal fareRate, decimal returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, string accountType, int accountId, string fromLocType
            , string toLocType, string key)
        {
            string result = "";
            try
            {
                var db = new OnlineDataClasses2DataContext();

                var id = db.sp_ConfirmBookingFromApp(defaultClientId.ToInt(), fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                     customerEmail, PaymentType, fareRate, returnFareRate, journeyType, specialInstruction, fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), fromLocType, toLocType, viaAddress)
                    .FirstOrDefault();
                result = id.JobId.ToStr();
                // An empty transaction id is passed, so this email has no transaction line.
                SendVerificationEmail(defaultClientId, result, customerName, customerPhoneNo, customerMobileNo, fromAddress, viaAddress, toAddress, pickupDate, pickupTime, fareRate
                    , "", key);
                return result;
            }
            catch (Exception ex)
            {
                result = "cannot save your booking : clientid:" + defaultClientId.ToStr() + " " + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Like SaveBookingAndEmailVerification, but saves through
        /// sp_ConfirmBookingAndPaymentFromApp, which also receives transactionId. The transaction
        /// id is also printed in the email.
        /// </summary>
        [WebMethod]
        public string SaveBookingAndPaymentVerification(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, string toAddress,
            string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, string specialInstruction, int journeyType,
            decimal fareRate, decimal returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, string accountType, int accountId, string fromLocType
            , string toLocType, string transactionId, string key)
        {
            string result = "";
            try
            {
                var db = new OnlineDataClasses2DataContext();

                var id = db.sp_ConfirmBookingAndPaymentFromApp(defaultClientId.ToInt(), fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                     customerEmail, PaymentType, fareRate, returnFareRate, journeyType, specialInstruction, fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), fromLocType, toLocType, viaAddress, transactionId)
                    .FirstOrDefault();
                result = id.JobId.ToStr();               
                SendVerificationEmail(defaultClientId, result, customerName, customerPhoneNo, customerMobileNo, fromAddress, viaAddress, toAddress, pickupDate, pickupTime, fareRate
                   , transactionId, key);
                return result;
            }
            catch (Exception ex)
            {
                result = "cannot save your booking : clientid:" + defaultClientId.ToStr() + " " + ex.Message;
                return result;
            }
        }

        /// <summary>
        /// Same save as SaveBookingAndPaymentVerification, but the reply also reports the email
        /// step. It returns "jobId,true" when the email was sent, "jobId,&lt;error message&gt;"
        /// when sending failed, and "jobId," when the client has no email settings or SMTP host.
        /// </summary>
        [WebMethod]
        public string SaveBookingAndPaymentVerificationTest(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, 
            string toAddress,string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, 
            string specialInstruction, int journeyType,decimal fareRate, decimal returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, 
            string accountType, int accountId, string fromLocType , string toLocType, string transactionId, string key)
        {
            string result = "";
            try
            {
                var db = new OnlineDataClasses2DataContext();

                var id = db.sp_ConfirmBookingAndPaymentFromApp(defaultClientId.ToInt(), fromAddress, toAddress, vehicleName, pickupDate, pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                     customerEmail, PaymentType, fareRate, returnFareRate, journeyType, specialInstruction, fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), fromLocType, toLocType, viaAddress, transactionId)
                    .FirstOrDefault();
                result = id.JobId.ToStr();
                var refCheck = SendVerificationEmailTest(defaultClientId, result, customerName, customerPhoneNo, customerMobileNo, fromAddress, viaAddress, toAddress, pickupDate, pickupTime, fareRate
                   , transactionId, key);
                // The job id always comes first, so a caller can split on the first comma even
                // when the error message contains commas.
                result = result + "," + refCheck;
                return result;
            }
            catch (Exception ex)
            {
                result = "cannot save your booking : clientid:" + defaultClientId.ToStr() + " " + ex.Message;
                return result;
            }
        }
        /// <summary>
        /// Builds the same message as SendVerificationEmail and sends it with SendEmailTest. It
        /// returns "true", the failure's message, or an empty string when no EmailSettings row with
        /// an SMTP host exists.
        /// </summary>
        private string SendVerificationEmailTest(int defaultClientId, string refNo, string customerName, string phoneNo, string mobilNo, string PickupPoint, string via, string destination,
            string pickupDate, string pickupTime, decimal fareRate, string transactionId, string key)
        {
            String result = string.Empty;
            try
            {
                using (OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext())
                {
                    var emailSetting = db.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                    if (emailSetting != null && !string.IsNullOrEmpty(emailSetting.SMTPHost))
                    {
                        string strBody = string.Empty;
                        strBody = "Please see below the booking details:-" + Environment.NewLine + Environment.NewLine;
                        strBody = strBody + "<b>Booking Reference No. </b>" + refNo + Environment.NewLine;
                        strBody = strBody + "<b>Passenger Name : </b>" + customerName + Environment.NewLine;
                        strBody = strBody + "<b>Passenger PhoneNo : </b>" + phoneNo + Environment.NewLine;
                        strBody = strBody + "<b>Passenger MobileNo : </b>" + mobilNo + Environment.NewLine;
                        strBody = strBody + "<b>Pick Up Point: </b>" + PickupPoint + Environment.NewLine;
                        if (!string.IsNullOrEmpty(via))
                        {
                            strBody = strBody + "<b>Via : </b>" + via + Environment.NewLine;
                        }
                        strBody = strBody + "<b>Drop Off Point: </b>" + destination + Environment.NewLine;
                        strBody = strBody + "<b>Collection Date & Time: </b>" + pickupDate + " @ " + pickupTime + Environment.NewLine;
                        strBody = strBody + "<b>Fares: </b>" + fareRate + Environment.NewLine + Environment.NewLine;
                        if (!string.IsNullOrEmpty(transactionId.ToStr().Trim()))
                        {
                            strBody = strBody + "<b>Credit Card Payment Paypal TransactionID : </b>" + transactionId + Environment.NewLine + Environment.NewLine;
                        }
                        strBody = strBody + "If you have any queries then please contact us on (" + emailSetting.PhoneNo + ")." + Environment.NewLine;
                        strBody = strBody + "Thank you for booking with " + emailSetting.AutoGeneratedRef.ToStr();
                        strBody = strBody.Replace("\r\n", "<br/>").Trim();
                        result = SendEmailTest(emailSetting.ReceivingEmail.ToStr().Trim(), emailSetting.SMTPHost, emailSetting.UserName, emailSetting.Password, emailSetting.AutoGeneratedRef.ToStr(), emailSetting.Port, emailSetting.EnableSsl, "Mobile Booking Verification Email", strBody);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                result = ex.Message;
                return result;
            }
        }
        /// <summary>
        /// Builds an HTML booking summary and sends it to the client's ReceivingEmail using that
        /// client's SMTP settings. It returns false when there is no settings row or SMTP host,
        /// when sending fails, or on any other exception; the reason is not passed back.
        /// </summary>
        private bool SendVerificationEmail(int defaultClientId, string refNo, string customerName, string phoneNo, string mobilNo, string PickupPoint, string via, string destination,
            string pickupDate, string pickupTime, decimal fareRate, string transactionId, string key)
        {
            bool bol = false;
            try
            {
                using (OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext())
                {
                    var emailSetting = db.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                    if (emailSetting != null && !string.IsNullOrEmpty(emailSetting.SMTPHost))
                    {
                        string strBody = string.Empty;
                        // Lines are joined with Environment.NewLine and turned into <br/> at the
                        // end. The Replace looks only for "\r\n", which is the NewLine value on
                        // Windows, where this ASMX service runs.
                        strBody = "Please see below the booking details:-" + Environment.NewLine + Environment.NewLine;
                        strBody = strBody + "<b>Booking Reference No. </b>" + refNo + Environment.NewLine;
                        strBody = strBody + "<b>Passenger Name : </b>" + customerName + Environment.NewLine;
                        strBody = strBody + "<b>Passenger PhoneNo : </b>" + phoneNo + Environment.NewLine;
                        strBody = strBody + "<b>Passenger MobileNo : </b>" + mobilNo + Environment.NewLine;
                        strBody = strBody + "<b>Pick Up Point: </b>" + PickupPoint + Environment.NewLine;
                        // The via line is left out entirely when no via address was given.
                        if (!string.IsNullOrEmpty(via))
                        {
                            strBody = strBody + "<b>Via : </b>" + via + Environment.NewLine;
                        }
                        strBody = strBody + "<b>Drop Off Point: </b>" + destination + Environment.NewLine;
                        strBody = strBody + "<b>Collection Date & Time: </b>" + pickupDate + " @ " + pickupTime + Environment.NewLine;
                        // The decimal fare is formatted with the server's current culture, and its
                        // stored scale is kept, so 25.50 prints as 25.50.
                        strBody = strBody + "<b>Fares: </b>" + fareRate + Environment.NewLine + Environment.NewLine;
                        // The transaction line appears only when the id is non-blank after
                        // trimming.
                        if (!string.IsNullOrEmpty(transactionId.ToStr().Trim()))
                        {
                            strBody = strBody + "<b>Credit Card Payment Paypal TransactionID : </b>" + transactionId + Environment.NewLine + Environment.NewLine;
                        }
                        strBody = strBody + "If you have any queries then please contact us on (" + emailSetting.PhoneNo + ")." + Environment.NewLine;
                        strBody = strBody + "Thank you for booking with " + emailSetting.AutoGeneratedRef.ToStr();
                        strBody = strBody.Replace("\r\n", "<br/>").Trim();
                        bol = SendEmail(emailSetting.ReceivingEmail.ToStr().Trim(), emailSetting.SMTPHost, emailSetting.UserName, emailSetting.Password, emailSetting.AutoGeneratedRef.ToStr(), emailSetting.Port, emailSetting.EnableSsl, "Mobile Booking Verification Email", strBody);
                    }
                }
                return bol;
            }
            catch (Exception)
            {
                bol = false;
                return bol;
            }
        }

        /// <summary>
        /// Emails a cancellation notice to the client's ReceivingEmail, with the booking details
        /// read again from the Bookings table. It returns false when the settings, the SMTP host or
        /// the booking is missing, and on any exception.
        /// </summary>
        private bool BookingCancelEmail(int defaultClientId, long bookingId)
        {
            bool bol = false;
            try
            {
                using (OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext())
                {
                    var emailSetting = db.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                    if (emailSetting != null && !string.IsNullOrEmpty(emailSetting.SMTPHost))
                    {
                        Booking obj = db.Bookings.FirstOrDefault(c => c.ID == bookingId);
                        if (obj != null)
                        {
                            string strBody = string.Empty;
                            strBody = "<b>Booking Cancelled by Customer</b>" + Environment.NewLine + Environment.NewLine;
                            strBody = strBody + " booking details:-" + Environment.NewLine + Environment.NewLine;
                            strBody = strBody + "<b>Booking Reference No. </b>" + bookingId + Environment.NewLine;
                            strBody = strBody + "<b>Passenger Name : </b>" + obj.Name.ToStr() + Environment.NewLine;
                            strBody = strBody + "<b>Passenger PhoneNo : </b>" + obj.PassengerPhone.ToStr() + Environment.NewLine;
                            strBody = strBody + "<b>Passenger MobileNo : </b>" + obj.PassengerMobile.ToStr() + Environment.NewLine;
                            strBody = strBody + "<b>Pick Up Point: </b>" + obj.From.ToStr() + Environment.NewLine;
                            strBody = strBody + "<b>Drop Off Point: </b>" + obj.To.ToStr() + Environment.NewLine;
                            strBody = strBody + "<b>Collection Date & Time: </b>" + obj.PickupDate + " @ " + obj.PickupTime + Environment.NewLine;
                            // Fares goes through ToDecimal here, unlike the raw fareRate argument
                            // in the verification email.
                            strBody = strBody + "<b>Fares: </b>" + obj.Fares.ToDecimal() + Environment.NewLine + Environment.NewLine;
                            strBody = strBody.Replace("\r\n", "<br/>").Trim();
                            bol = SendEmail(emailSetting.ReceivingEmail.ToStr().Trim(), emailSetting.SMTPHost, emailSetting.UserName, emailSetting.Password, emailSetting.AutoGeneratedRef.ToStr(), emailSetting.Port, emailSetting.EnableSsl, "Booking Cancelled by Customer", strBody);
                        }
                    }
                }
                return bol;
            }
            catch (Exception)
            {
                bol = false;
                return bol;
            }
        }

        /// <summary>
        /// Sends one UTF-8, HTML, high-priority message with the given SMTP host, port, SSL flag
        /// and credentials. userName serves as both the login and the sender address, and
        /// companyName as the sender's display name. ToAddress may list several recipients
        /// separated by commas. It returns true only when Send completes; any exception gives
        /// false.
        /// </summary>
        private bool SendEmail(string ToAddress, string smtp, string userName, string password, string companyName, int? port, bool? enableSSL
            , string subject, string strBody)
        {
            bool bol = false;
            try
            {
                string[] toAddressList = ToAddress.Split(',');
                MailMessage message = new MailMessage();
                foreach (string address in toAddressList)
                {
                    // Each comma-separated part goes straight to MailAddressCollection.Add, which
                    // throws on an empty part, such as one left by a trailing comma; the whole
                    // send then returns false.
                    message.To.Add(address);
                }
                message.From = new MailAddress(userName, companyName);
                message.Subject = subject;
                message.Body = strBody;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;
                message.Priority = MailPriority.High;
                SmtpClient emailClient = new SmtpClient();
                emailClient.Credentials = new System.Net.NetworkCredential(userName, password);
                emailClient.Port = port.ToInt();
                emailClient.Host = smtp;
                emailClient.EnableSsl = enableSSL.ToBool();
                // Reads SmtpClient's non-public "transport" field and that object's
                // "authenticationModules" array, then copies the element at index 3 over index 1
                // before sending. If "transport" is not found, the step is skipped. If the inner
                // field is not found, the resulting exception makes the send return false.
                FieldInfo transport = emailClient.GetType().GetField("transport", BindingFlags.Instance | BindingFlags.NonPublic);
                if (transport != null)
                {
                    FieldInfo field = transport.GetValue(emailClient).GetType().GetField("authenticationModules", BindingFlags.Instance | BindingFlags.NonPublic);
                    Array authenticationModules = field.GetValue(transport.GetValue(emailClient)) as Array;
                    authenticationModules.SetValue(authenticationModules.GetValue(3), 1);
                }
                emailClient.Send(message);
                bol = true;
            }
            catch (Exception)
            {
            }
            return bol;
        }

        /// <summary>
        /// Same sending steps as SendEmail, but the outcome is returned as text: "true" after a
        /// successful send, otherwise the exception message.
        /// </summary>
        private string SendEmailTest(string ToAddress, string smtp, string userName, string password, string companyName, int? port, bool? enableSSL
            , string subject, string strBody)
        {
            string result = string.Empty;
            try
            {
                string[] toAddressList = ToAddress.Split(',');
                MailMessage message = new MailMessage();
                foreach (string address in toAddressList)
                {
                    message.To.Add(address);
                }
                message.From = new MailAddress(userName, companyName);
                message.Subject = subject;
                message.Body = strBody;
                message.BodyEncoding = System.Text.Encoding.UTF8;
                message.IsBodyHtml = true;
                message.Priority = MailPriority.High;
                SmtpClient emailClient = new SmtpClient();
                emailClient.Credentials = new System.Net.NetworkCredential(userName, password);
                emailClient.Port = port.ToInt();
                emailClient.Host = smtp;
                emailClient.EnableSsl = enableSSL.ToBool();
                FieldInfo transport = emailClient.GetType().GetField("transport", BindingFlags.Instance | BindingFlags.NonPublic);
                if (transport != null)
                {
                    FieldInfo field = transport.GetValue(emailClient).GetType().GetField("authenticationModules", BindingFlags.Instance | BindingFlags.NonPublic);
                    Array authenticationModules = field.GetValue(transport.GetValue(emailClient)) as Array;
                    authenticationModules.SetValue(authenticationModules.GetValue(3), 1);
                }
                emailClient.Send(message);
                result = "true";
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Records a payment for a booking through spBookingPaymentFromApp, passing refNo, client
        /// ID, transaction ID and the amount converted with ToDecimal. It returns "Success" once
        /// the call completes. Errors return "Problem on Updating Payment Details" followed
        /// directly by the client ID and the message, e.g. "…Details12 &lt;message&gt;".
        /// </summary>
        [WebMethod]
        public string UpdateBookingPayment(int defaultClientId, long refNo, string transId, string amount)
        {
            string result = "";
            try
            {
                var db = new OnlineDataClasses2DataContext();
                db.spBookingPaymentFromApp(refNo, defaultClientId, transId, amount.ToDecimal());
                result = "Success";
            }
            catch (Exception ex)
            {
                result = "Problem on Updating Payment Details" + defaultClientId.ToStr() + " " + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Quotes every vehicle for a journey split into legs. With via points, each leg (pickup to
        /// first via, via to via, last via to drop-off) is priced separately, location fare first
        /// and mileage as the fallback; the legs are then summed per vehicle and the client's
        /// Fare_Percentages uplift is added. Without via points, it prices the single journey and
        /// returns the rows unchanged, with no uplift. There is no key comparison.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAllVehicleFaresApp(long defaultclientId, string fromAddresss, string toAddresss, string fromType, string toType, string viaPoints, string hashKey)
        {
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            List<spGetFare_LocationVise1Result> results = new List<spGetFare_LocationVise1Result>();
            try
            {
                decimal airportExtraCharges = 0.00M;
                if (fromType.ToStr().Trim() == string.Empty)
                    fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty)
                    toType = "Address";
                var fromTypeL = fromType.ToStr().ToLower();
                var fromAddress = fromAddresss.ToStr().ToUpper();
                var toAddress = toAddresss.ToStr().ToUpper();
                // Incoming via entries put "<<<" between address and type and ">>>" after each
                // entry, e.g. "N1 9XY<<<Address>>>". "<<<" is swapped for "***" and the drop-off
                // is appended as a final entry, giving "N1 9XY***Address>>>EC1A 1XY***Airport>>>".
                // This relies on viaPoints ending with ">>>"; otherwise the drop-off text is glued
                // onto the last via entry.
                var splitChar = "***";
                if (!string.IsNullOrEmpty(viaPoints))
                {
                    viaPoints = viaPoints.Replace("<<<", splitChar);
                    viaPoints = viaPoints + toAddresss + splitChar + toType + ">>>";

                }
                else
                {
                    // Only the no-via path normalises here, overwriting fromAddresss and
                    // toAddresss with postcodes. The raw upper-cased texts stay in fromAddress and
                    // toAddress for the distance fallback.
                    if (fromType.ToLower() == "address")
                        fromAddresss = GetHalfPostCodeMatch(fromAddress);
                    else
                        fromAddresss = GetPostCodeMatch(fromAddress);

                    if (toType.ToLower() == "address")
                        toAddresss = GetHalfPostCodeMatch(toAddress);
                    else
                        toAddresss = GetPostCodeMatch(toAddress);


                }
                var via = viaPoints.ToStr().Split(new string[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);

                // Loaded once per call, and applied only after the legs have been summed.
                var percentageFares = db.Fare_Percentages.Where(c => c.ClientID == defaultclientId).ToList();

                if (via != null && via.Count() > 0)
                {
                    int count = via.Count();
                    string[] viaPoint = null;
                    string[] previousViaPoint = null;
                    
                    for (int i = 0; i < count; i++)
                    {
                        // Each entry splits into [address, type]. An entry without "***" leaves a
                        // single element, so reading viaPoint[1] throws and the call ends in the
                        // error reply.
                        viaPoint = via[i].Split(new string[] { splitChar }, StringSplitOptions.RemoveEmptyEntries);

                        // The first leg starts from the caller's raw pickup text and type. Only
                        // this leg receives the airport charge read from
                        // EmailSettings.ExtraFixFare, and later legs reset the charge to 0.
                        if (i == 0)
                        {
                            toAddresss = viaPoint[0].ToStr();
                            toType = viaPoint[1].ToStr();
                            if (fromTypeL == "airport")
                            {
                                var obj = db.EmailSettings.Where(c => c.ClientID == defaultclientId).FirstOrDefault();
                                if (obj != null)
                                {
                                    airportExtraCharges = obj.ExtraFixFare.ToDecimal();
                                }
                            }
                        }
                        else
                        {
                            // Later legs start from the previous entry's address and type, so each
                            // leg links onto the one before it.
                            airportExtraCharges = 0.00M;
                            previousViaPoint = via[i - 1].Split(new string[] { splitChar }, StringSplitOptions.RemoveEmptyEntries);
                            fromAddresss = previousViaPoint[0].ToStr();
                            fromType = previousViaPoint[1].ToStr();
                            toAddresss = viaPoint[0].ToStr();
                            toType = viaPoint[1].ToStr();
                            if (fromType.ToLower() == "address")
                                fromAddress = GetHalfPostCodeMatch(fromAddresss);
                            else
                                fromAddress = GetPostCodeMatch(fromAddresss);
                        }
                        // The normalised codes go into fromAddress and toAddress for the location
                        // lookup. The raw leg texts stay in fromAddresss and toAddresss for
                        // CalculateDistance.
                        if (fromType.ToLower() == "address")
                            fromAddress = GetHalfPostCodeMatch(fromAddresss);
                        else
                            fromAddress = GetPostCodeMatch(fromAddresss);

                        if (toType.ToLower() == "address")
                            toAddress = GetHalfPostCodeMatch(toAddresss);
                        else
                            toAddress = GetPostCodeMatch(toAddresss);

                        // On a location-fare leg, the charge is added before rounding and
                        // ReturnFare is twice that, so the charge is doubled on the return: 20.00
                        // + 5.00 gives Fare 25.00 and ReturnFare 50.00.
                        var query = db.spGetFare_LocationVise1(defaultclientId, fromAddress, toAddress, fromType, toType)
                            .Select(a => new spGetFare_LocationVise1Result()
                            {
                                ID = a.ID,
                                Name = a.Name,
                                StartRate = a.StartRate,
                                HandLuggages = a.HandLuggages,
                                NoOfLuggages = a.NoOfLuggages,
                                NoOfPassengers = a.NoOfPassengers,
                                SortOrder = a.SortOrder,
                                StartRateValidMiles = null,
                                Fare = Math.Round(a.Fare.ToDecimal() + airportExtraCharges, 2),
                                ReturnFare = Math.Round(a.Fare.ToDecimal() + airportExtraCharges, 2) * 2
                            }).OrderBy(a => a.SortOrder);

                        var tempList = query.ToList();

                        if (tempList.Count == 0 || tempList[0].Name == null)
                        {
                            // On a mileage leg, the fare is rounded up to a whole number and the
                            // charge is added once to each of Fare and ReturnFare: 14.20 with a
                            // 5.00 charge gives Fare 20 and ReturnFare 15 × 2 + 5 = 35.
                            var localDistance = CalculateDistance(fromAddresss, toAddresss);
                            var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).
                                Select(a => new spGetFare_LocationVise1Result()
                                {
                                    ID = a.ID,
                                    Name = a.Name,
                                    StartRate = a.StartRate,
                                    HandLuggages = a.HandLuggages,
                                    NoOfLuggages = a.NoOfLuggages,
                                    NoOfPassengers = a.NoOfPassengers,
                                    SortOrder = a.SortOrder,
                                    StartRateValidMiles = null,
                                    Fare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) + airportExtraCharges,
                                    ReturnFare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) * 2 + airportExtraCharges
                                })
                                .OrderBy(a => a.SortOrder);
                            tempList = query1.ToList();
                            results.AddRange(tempList);
                        }
                        else
                        {
                            results.AddRange(tempList);
                        }
                        

                        // The leg's destination becomes the next leg's start; the else branch
                        // above sets the same values again from the previous entry.
                        fromAddresss = toAddresss;
                        fromType = toType;
                    }
                }
                else
                {
                    // With no via points, the charge is read the same way. It is doubled on the
                    // return for a location fare, as (fare + charge) × 2, but added only once to
                    // the return on a mileage fare.
                    if (fromTypeL == "airport")
                    {
                        var obj = db.EmailSettings.Where(c => c.ClientID == defaultclientId).FirstOrDefault();
                        if (obj != null)
                        {
                            airportExtraCharges = obj.ExtraFixFare.ToDecimal();
                        }
                    }

                    var query = db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddresss, fromType, toType)
                        .Select(a => new spGetFare_LocationVise1Result()
                        {
                            ID = a.ID,
                            Name = a.Name,
                            StartRate = a.StartRate,
                            HandLuggages = a.HandLuggages,
                            NoOfLuggages = a.NoOfLuggages,
                            NoOfPassengers = a.NoOfPassengers,
                            SortOrder = a.SortOrder,
                            StartRateValidMiles = null,
                            Fare = Math.Round(a.Fare.ToDecimal(), 2) + airportExtraCharges,
                            ReturnFare = (Math.Round(a.Fare.ToDecimal(), 2) + airportExtraCharges) * 2
                        }).OrderBy(a => a.SortOrder);

                    var tempList = query.ToList();

                    if (tempList.Count == 0 || tempList[0].Name == null)
                    {
                        // Measures the distance between the raw upper-cased pickup and drop-off
                        // texts, not between the normalised codes.
                        var localDistance = CalculateDistance(fromAddress, toAddress);
                        var query1 = db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M).Select(a =>
                             new spGetFare_LocationVise1Result()
                             {
                                 ID = a.ID,
                                 Name = a.Name,
                                 StartRate = a.StartRate,
                                 HandLuggages = a.HandLuggages,
                                 NoOfLuggages = a.NoOfLuggages,
                                 NoOfPassengers = a.NoOfPassengers,
                                 SortOrder = a.SortOrder,
                                 StartRateValidMiles = null,
                                 Fare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) + airportExtraCharges,
                                 ReturnFare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) * 2 + airportExtraCharges
                             })
                                 .OrderBy(a => a.SortOrder);
                        tempList = query1.ToList();

                    }
                    results.AddRange(tempList);
                }
                var results1 = results;

                // Per-vehicle summing runs only for via journeys. Rows are grouped by vehicle ID
                // and all copied fields, so a vehicle whose StartRate or another field differs
                // between legs forms separate groups, and a vehicle missing from a leg simply sums
                // fewer legs. Example: legs of 25.00/50.00 and 20/35 sum to 45/85, and a 10
                // percent uplift gives 49.5/93.5.
                if (via.Count() > 0)
                {
                    var grp = from args in results
                              group args by new
                              {
                                  args.ID,
                                  args.Name,
                                  args.NoOfLuggages,
                                  args.NoOfPassengers,
                                  args.SortOrder,
                                  args.StartRate,
                                  args.HandLuggages,
                                  args.StartRateValidMiles
                              };
                    // ID is not copied into the summed rows, so via replies do not carry the
                    // vehicle ID that single-journey replies do.
                    results1 = grp.Select(a => new spGetFare_LocationVise1Result()
                    {
                        Name = a.Key.Name,
                        StartRate = a.Key.StartRate,
                        HandLuggages = a.Key.HandLuggages,
                        NoOfLuggages = a.Key.NoOfLuggages,
                        NoOfPassengers = a.Key.NoOfPassengers,
                        SortOrder = a.Key.SortOrder,
                        StartRateValidMiles = a.Key.StartRateValidMiles,
                        Fare = AddFareRatePercentageWise(a.Key.ID, a.Sum(c => c.Fare), percentageFares),
                        ReturnFare = AddFareRatePercentageWise(a.Key.ID, a.Sum(c => c.ReturnFare), percentageFares)
                    }).OrderBy(a => a.SortOrder).ToList();
                }

                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results1);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }
        }

        /// <summary>
        /// Single-vehicle counterpart of GetAllVehicleFaresApp, with the same leg, airport-charge,
        /// summing and uplift rules. Here via entries keep "&lt;&lt;&lt;" as the address/type
        /// separator and are not rewritten. Every query keeps only rows whose non-null Name equals
        /// vehicleName, ignoring case.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetVehicleFaresApp(long defaultclientId, string vehicleName, string fromAddresss, string toAddresss, string fromType, string toType, string viaPoints, string hashKey)
        {
            OnlineDataClasses2DataContext db = new OnlineDataClasses2DataContext();
            List<spGetFare_LocationVise1Result> results = new List<spGetFare_LocationVise1Result>();
            try
            {
                decimal airportExtraCharges = 0.00M;
                if (fromType.ToStr().Trim() == string.Empty)
                    fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty)
                    toType = "Address";
                var fromTypeL = fromType.ToStr().ToLower();
                var fromAddress = fromAddresss.ToStr().ToUpper();
                var toAddress = toAddresss.ToStr().ToUpper();
                if (!string.IsNullOrEmpty(viaPoints))
                {
                    // The drop-off is appended as "address<<<type>>>", so viaPoints must already
                    // end with ">>>", just as in the all-vehicle variant.
                    viaPoints = viaPoints + toAddresss + "<<<" + toType + ">>>";
                }
                else
                {
                    if (fromType.ToLower() == "address")
                        fromAddresss = GetHalfPostCodeMatch(fromAddress);
                    else
                        fromAddresss = GetPostCodeMatch(fromAddress);

                    if (toType.ToLower() == "address")
                        toAddresss = GetHalfPostCodeMatch(toAddress);
                    else
                        toAddresss = GetPostCodeMatch(toAddress);


                }
                var via = viaPoints.ToStr().Split(new string[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);

                var percentageFares = db.Fare_Percentages.Where(c => c.ClientID == defaultclientId).ToList();

                if (via != null && via.Count() > 0)
                {
                    int count = via.Count();
                    string[] viaPoint = null;
                    string[] previousViaPoint = null;

                    for (int i = 0; i < count; i++)
                    {
                        // An entry without "<<<" has no type element, so reading viaPoint[1]
                        // throws and the call ends in the error reply.
                        viaPoint = via[i].Split(new string[] { "<<<" }, StringSplitOptions.RemoveEmptyEntries);

                        if (i == 0)
                        {
                            toAddresss = viaPoint[0].ToStr();
                            toType = viaPoint[1].ToStr();
                            if (fromTypeL == "airport")
                            {
                                var obj = db.EmailSettings.Where(c => c.ClientID == defaultclientId).FirstOrDefault();
                                if (obj != null)
                                {
                                    airportExtraCharges = obj.ExtraFixFare.ToDecimal();
                                }
                            }
                        }
                        else
                        {
                            airportExtraCharges = 0.00M;
                            previousViaPoint = via[i - 1].Split(new string[] { "<<<" }, StringSplitOptions.RemoveEmptyEntries);
                            fromAddresss = previousViaPoint[0].ToStr();
                            fromType = previousViaPoint[1].ToStr();
                            toAddresss = viaPoint[0].ToStr();
                            toType = viaPoint[1].ToStr();
                            if (fromType.ToLower() == "address")
                                fromAddress = GetHalfPostCodeMatch(fromAddresss);
                            else
                                fromAddress = GetPostCodeMatch(fromAddresss);
                        }
                        if (fromType.ToLower() == "address")
                            fromAddress = GetHalfPostCodeMatch(fromAddresss);
                        else
                            fromAddress = GetPostCodeMatch(fromAddresss);

                        if (toType.ToLower() == "address")
                            toAddress = GetHalfPostCodeMatch(toAddresss);
                        else
                            toAddress = GetPostCodeMatch(toAddresss);

                        var query = from a in db.spGetFare_LocationVise1(defaultclientId, fromAddress, toAddress, fromType, toType)
                                    where a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()
                                    select new spGetFare_LocationVise1Result()
                                    {
                                        ID = a.ID,
                                        Name = a.Name,
                                        StartRate = a.StartRate,
                                        HandLuggages = a.HandLuggages,
                                        NoOfLuggages = a.NoOfLuggages,
                                        NoOfPassengers = a.NoOfPassengers,
                                        SortOrder = a.SortOrder,
                                        StartRateValidMiles = null,
                                        Fare = Math.Round(a.Fare.ToDecimal() + airportExtraCharges, 2),
                                        ReturnFare = Math.Round(a.Fare.ToDecimal() + airportExtraCharges, 2) * 2
                                    };
                        var tempList = query.OrderBy(a => a.SortOrder).ToList();

                        if (tempList.Count == 0 || tempList[0].Name == null)
                        {
                            // Distance is measured between the raw leg texts, because
                            // CalculateDistance does its own postcode match.
                            decimal local = CalculateDistance(fromAddresss, toAddresss);
                            var query1 = from a in db.spGetFare_Milevise(local, defaultclientId, fromType, 0.00M)
                                         where a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()
                                         select new spGetFare_LocationVise1Result()
                                         {
                                             ID = a.ID,
                                             Name = a.Name,
                                             StartRate = a.StartRate,
                                             HandLuggages = a.HandLuggages,
                                             NoOfLuggages = a.NoOfLuggages,
                                             NoOfPassengers = a.NoOfPassengers,
                                             SortOrder = a.SortOrder,
                                             StartRateValidMiles = null,
                                             Fare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) + airportExtraCharges,
                                             ReturnFare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) * 2 + airportExtraCharges
                                         };
                            tempList = query1.OrderBy(a => a.SortOrder).ToList();
                            results.AddRange(tempList);
                        }
                        else
                        {
                            results.AddRange(tempList);
                        }

                        fromAddresss = toAddresss;
                        fromType = toType;
                    }
                }
                else
                {
                    if (fromTypeL == "airport")
                    {
                        var obj = db.EmailSettings.Where(c => c.ClientID == defaultclientId).FirstOrDefault();
                        if (obj != null)
                        {
                            airportExtraCharges = obj.ExtraFixFare.ToDecimal();
                        }
                    }

                    var query = from a in db.spGetFare_LocationVise1(defaultclientId, fromAddresss, toAddresss, fromType, toType)
                                where a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()
                                select new spGetFare_LocationVise1Result()
                                {
                                    ID = a.ID,
                                    Name = a.Name,
                                    StartRate = a.StartRate,
                                    HandLuggages = a.HandLuggages,
                                    NoOfLuggages = a.NoOfLuggages,
                                    NoOfPassengers = a.NoOfPassengers,
                                    SortOrder = a.SortOrder,
                                    StartRateValidMiles = null,
                                    Fare = Math.Round(a.Fare.ToDecimal(), 2) + airportExtraCharges,
                                    ReturnFare = (Math.Round(a.Fare.ToDecimal(), 2) + airportExtraCharges) * 2
                                };
                    var tempList = query.OrderBy(a => a.SortOrder).ToList();
                    if (tempList.Count == 0 || tempList[0].Name == null)
                    {
                        var localDistance = CalculateDistance(fromAddress, toAddress);
                        var query1 = from a in db.spGetFare_Milevise(localDistance, defaultclientId, fromType, 0.00M)
                                     where a.Name != null && a.Name.ToUpper() == vehicleName.ToUpper()
                                     select new spGetFare_LocationVise1Result()
                                     {
                                         ID = a.ID,
                                         Name = a.Name,
                                         StartRate = a.StartRate,
                                         HandLuggages = a.HandLuggages,
                                         NoOfLuggages = a.NoOfLuggages,
                                         NoOfPassengers = a.NoOfPassengers,
                                         SortOrder = a.SortOrder,
                                         StartRateValidMiles = null,
                                         Fare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) + airportExtraCharges,
                                         ReturnFare = Math.Ceiling(Math.Round(a.Fare.ToDecimal(), 2)) * 2 + airportExtraCharges
                                     };
                        tempList = query1.OrderBy(a => a.SortOrder).ToList();
                    }
                    results.AddRange(tempList);
                }
                var results1 = results;

                // As in GetAllVehicleFaresApp, this vehicle's per-leg rows are summed and the
                // uplift is applied only when via points were given.
                if (via.Count() > 0)
                {
                    var grp = from args in results
                              group args by new
                              {
                                  args.ID,
                                  args.Name,
                                  args.NoOfLuggages,
                                  args.NoOfPassengers,
                                  args.SortOrder,
                                  args.StartRate,
                                  args.HandLuggages,
                                  args.StartRateValidMiles
                              };
                    results1 = grp.Select(a => new spGetFare_LocationVise1Result()
                    {
                        Name = a.Key.Name,
                        StartRate = a.Key.StartRate,
                        HandLuggages = a.Key.HandLuggages,
                        NoOfLuggages = a.Key.NoOfLuggages,
                        NoOfPassengers = a.Key.NoOfPassengers,
                        SortOrder = a.Key.SortOrder,
                        StartRateValidMiles = a.Key.StartRateValidMiles,
                        Fare = AddFareRatePercentageWise(a.Key.ID, a.Sum(c => c.Fare), percentageFares),
                        ReturnFare = AddFareRatePercentageWise(a.Key.ID, a.Sum(c => c.ReturnFare), percentageFares)
                    }).OrderBy(a => a.SortOrder).ToList();
                }

                JavaScriptSerializer jss = new JavaScriptSerializer();

                return jss.Serialize(results1);
            }
            catch (Exception ex)
            {
                db.Dispose();
                return "Problem on getting fares " + ex.Message;
            }
        }

        /// <summary>
        /// Lowers a fare by the vehicle's Fare_Percentages entry. It subtracts the fixed Amount
        /// when IsAmountWise is true, otherwise Percentage percent of the fare: 50.00 with 10
        /// percent gives 45.00, and with Amount 5 also gives 45.00. A vehicle with no entry keeps
        /// its fare.
        /// </summary>
        private decimal GetFareRate(long vehicleId, decimal fares, List<Fare_Percentage> list)
        {
            decimal fare = fares;
            if (list.Count(c => c.VehicleID == vehicleId) > 0)
            {
                // Only the first entry for the vehicle is used; any further entries are ignored.
                var obj = list.FirstOrDefault(c => c.VehicleID == vehicleId);
                if (obj != null)
                {
                    if (obj.IsAmountWise.ToBool())
                    {
                        fare = fare - obj.Amount.ToDecimal();
                    }
                    else
                    {
                        fare = fare - (fare * obj.Percentage.ToInt()) / 100;
                    }
                }
            }
            return fare;
        }

        /// <summary>
        /// Raises a fare using the same entry rules that GetFareRate uses to lower one: 35.00 with
        /// 10 percent gives 38.50, and with Amount 5 gives 40.00. A null fare stays null, because
        /// the decimal? arithmetic is lifted.
        /// </summary>
        private decimal? AddFareRatePercentageWise(long vehicleId, decimal? fares, List<Fare_Percentage> list)
        {
            decimal? fare = fares;
            if (list.Count(c => c.VehicleID == vehicleId) > 0)
            {
                var obj = list.FirstOrDefault(c => c.VehicleID == vehicleId);
                if (obj != null)
                {
                    if (obj.IsAmountWise.ToBool())
                    {
                        fare = fare + obj.Amount.ToDecimal();
                    }
                    else
                    {
                        // The percentage passes through ToInt, but the division is done in
                        // decimal, so 35 × 10 / 100 = 3.5 keeps its fraction.
                        fare = fare + ((fare * obj.Percentage.ToInt()) / 100);
                    }
                }
            }
            return fare;
        }
    }
}
