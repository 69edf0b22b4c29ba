/*
 * Serves a vehicle-booking mobile app over ASMX, answering with JSON or plain strings. Fare
 * requests reduce each address to a UK postcode with regular expressions, sum the route distance
 * leg by leg through the Google Maps Directions XML service, and pass the postcodes, location
 * types and miles to the SP_GetVechileDetail stored procedure. Other endpoints save bookings and
 * payments, verify accounts, report booking status and cancel bookings. After a save or a cancel,
 * a notification email is built from the client's EmailSettings row. Each call opens its own data
 * context, and errors come back as readable message strings rather than faults, so callers must
 * check the text they receive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Services;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Utils;
using System.Xml;
using System.Text.RegularExpressions;
using System.Net;
using System.Net.Mail;
using System.Reflection;

namespace CustomerService
{
    /// <summary>
    /// Summary description for Service2
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class Service2 : System.Web.Services.WebService
    {

        /// <summary>
        /// Quotes every vehicle for a journey and returns a JSON array of vehicles with one-way and
        /// return fares. On any exception it returns a plain-text message starting "Problem on
        /// getting fares" instead of JSON.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetAllVehicleFaresApp(long defaultclientId, string fromAddresss, string toAddresss, string fromType, string toType, string viaPoints, string hashKey)
        {
            // The context is disposed explicitly on both the success and the catch path rather
            // than through a using block.
            DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext();
            try 
            {
                // A blank type is treated as "Address", so that end goes through
                // GetHalfPostCodeMatch rather than the full-postcode match.
                if (fromType.ToStr().Trim() == string.Empty) fromType = "Address";
                if (toType.ToStr().Trim() == string.Empty) toType = "Address";

                string fromAddresss2 = fromAddresss.ToStr().ToUpper();
                string toAddresss2 = toAddresss.ToStr().ToUpper();
                decimal distance = 0.00M;


                // Via points arrive as "address<<<type>>>" items. "<<<" is swapped for this marker
                // before splitting, so each item splits on a marker that differs from the item
                // terminator ">>>".
                string splitChar = "***";

                if (!string.IsNullOrEmpty(viaPoints))
                {
                    // The destination is appended as the final item, so the loop below treats it
                    // as the last leg. For example, vias "A1 1AA<<<Address>>>" plus destination
                    // "B2 2BB" of type Airport become "A1 1AA***Address>>>B2 2BB***Airport>>>",
                    // which is two legs.
                    viaPoints = viaPoints.Replace("<<<", splitChar);
                    viaPoints = viaPoints + toAddresss + splitChar + toType + ">>>";

                }
                else
                {
                    // With no vias, the two ends are reduced to postcodes here. The upper-cased
                    // originals stay in the "2" variables for the direct distance call further
                    // down.
                    if (fromType.ToLower() == "address")
                        fromAddresss = GetHalfPostCodeMatch(fromAddresss2);
                    else
                        fromAddresss = GetPostCodeMatch(fromAddresss2);

                    if (toType.ToLower() == "address")
                        toAddresss = GetHalfPostCodeMatch(toAddresss2);
                    else
                        toAddresss = GetPostCodeMatch(toAddresss2);
                }
                // With no vias, ToStr yields an empty array here, so the single-leg branch runs
                // instead of the loop.
                string[] via = viaPoints.ToStr().Split(new[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);

                if (via != null && via.Count() > 0)
                {
                    int count = via.Count();
                    string[] viaPoint = null;
                    string[] previousViaPoint = null;

                    // Each item is one leg ending at that item's address. Leg 0 starts at the
                    // caller's from address, and later legs start at the previous item.
                    for (int i = 0; i < count; i++)
                    {
                        viaPoint = via[i].Split(new[] { splitChar }, StringSplitOptions.RemoveEmptyEntries);
                        if (i == 0)
                        {
                            toAddresss = viaPoint[0].ToStr();
                            toType = viaPoint[1].ToStr();

                        }
                        else
                        {
                            // The start of a later leg is re-read from the previous item. It
                            // equals what the chaining at the bottom of the loop already set.
                            previousViaPoint = via[i - 1].Split(new[] { splitChar }, StringSplitOptions.RemoveEmptyEntries);
                            fromAddresss = previousViaPoint[0].ToStr();
                            fromType = previousViaPoint[1].ToStr();
                            toAddresss = viaPoint[0].ToStr();
                            toType = viaPoint[1].ToStr();

                            if (fromType.ToLower() == "address")
                                fromAddresss2 = GetHalfPostCodeMatch(fromAddresss);
                            else
                                fromAddresss2 = GetPostCodeMatch(fromAddresss);
                        }


                        // The postcode forms are recomputed on every pass. After the last leg
                        // these variables hold that leg's start and destination, and those are
                        // what the stored procedure receives.
                        if (fromType.ToLower() == "address")
                            fromAddresss2 = GetHalfPostCodeMatch(fromAddresss);
                        else
                            fromAddresss2 = GetPostCodeMatch(fromAddresss);

                        if (toType.ToLower() == "address")
                            toAddresss2 = GetHalfPostCodeMatch(toAddresss);
                        else
                            toAddresss2 = GetPostCodeMatch(toAddresss);

                        // CalculateDistance normalises the raw addresses itself. It throws when no
                        // route is found, which ends the whole quote in the catch block.
                        distance += CalculateDistance(fromAddresss, toAddresss);
                        // The destination of this leg becomes the start of the next one.
                        fromAddresss = toAddresss;
                        fromType = toType;


                    }
                }
                else
                {
                    // Single-leg case: the distance is taken from the upper-cased inputs, then the
                    // "2" variables take the postcode forms computed above for the stored
                    // procedure.
                    distance = CalculateDistance(fromAddresss2, toAddresss2);
                    fromAddresss2 = fromAddresss;
                    toAddresss2 = toAddresss;
                }


                // Airport maps to 1, station to 2, and anything else to 3. The initial 4 is always
                // overwritten.
                int fromLocID = 4;
                int toLocID = 4;

                if (fromType.ToLower().Trim() == "airport") fromLocID = 1;
                else if (fromType.ToLower().Trim() == "station") fromLocID = 2;
                else fromLocID = 3;

                if (toType.ToLower().Trim() == "airport") toLocID = 1;
                else if (toType.ToLower().Trim() == "station") toLocID = 2;
                else toLocID = 3;


                // Stored-procedure rows are projected into the app's vehicle shape. The return
                // fare is double the one-way fare, and ViewFare is always null.
                var list = objDataContext.SP_GetVechileDetail(defaultclientId, fromAddresss2, toAddresss2, fromLocID, toLocID, distance)
           

                    .Select(a => new
                    {
                        Id = a.vehicleID,
                        Name = a.Name,
                        TotalPassengers = 0,
                        TotalHandLuggages = a.HandLuggages,
                        TotalLuggages = a.NoOfLuggages,
                        TotalPassenger = a.NoOfPassengers,
                        SortOrder = 0,
                        ViewFare = (decimal?)null,
                        AddCalcFare = a.oneWayFare,
                        ReturnFare = a.oneWayFare * 2,
                    }).OrderBy(a=>a.SortOrder);

                // The list is materialised before disposal because the stored-procedure result is
                // read lazily.
                string json = new JavaScriptSerializer().Serialize(list.ToList());
                objDataContext.Dispose();
                return json;

            }
            catch (Exception ex)
            {
                objDataContext.Dispose();
                return "Problem on getting fares " + ex.Message;
            }
            
        }

        /// <summary>
        /// Same route and distance calculation as GetAllVehicleFaresApp, but only vehicles whose
        /// name equals vehicleName, ignoring case, are returned.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetVehicleFaresApp(long defaultclientId, string vehicleName, string fromAddresss, string toAddresss, string fromType, string toType, string viaPoints, string hashKey)
        {
            DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext();
            try
            {
                 if (fromType.ToStr().Trim() == string.Empty) fromType = "Address";
                 if (toType.ToStr().Trim() == string.Empty) toType = "Address";

                string fromAddresss2 = fromAddresss.ToStr().ToUpper();
                string toAddresss2 = toAddresss.ToStr().ToUpper();
                decimal distance = 0.00M;
 

                if (!string.IsNullOrEmpty(viaPoints))
                {
                    // Unlike GetAllVehicleFaresApp, the "<<<" separator is kept here and used
                    // directly when splitting each item.
                    viaPoints = viaPoints + toAddresss + "<<<" + toType + ">>>";

                }
                else
                {
                    if (fromType.ToLower() == "address")
                        fromAddresss = GetHalfPostCodeMatch(fromAddresss2);
                    else
                        fromAddresss = GetPostCodeMatch(fromAddresss2);

                    if (toType.ToLower() == "address")
                        toAddresss = GetHalfPostCodeMatch(toAddresss2);
                    else
                        toAddresss = GetPostCodeMatch(toAddresss2);
                }
                string[] via = viaPoints.ToStr().Split(new[] { ">>>" }, StringSplitOptions.RemoveEmptyEntries);

                if (via != null && via.Count() > 0)
                {
                    int count = via.Count();
                    string[]viaPoint=null;
                    string[]previousViaPoint=null;

                    for (int i = 0; i < count; i++)
                    {
                         viaPoint = via[i].Split(new[] { "<<<" }, StringSplitOptions.RemoveEmptyEntries);
                         if (i == 0)
                         {
                             toAddresss = viaPoint[0].ToStr();
                             toType = viaPoint[1].ToStr();

                         }
                         else
                         {
                             previousViaPoint = via[i - 1].Split(new[] { "<<<" }, StringSplitOptions.RemoveEmptyEntries);
                             fromAddresss = previousViaPoint[0].ToStr();
                             fromType = previousViaPoint[1].ToStr();
                             toAddresss = viaPoint[0].ToStr();
                             toType = viaPoint[1].ToStr();

                             if (fromType.ToLower() == "address")
                                 fromAddresss2 = GetHalfPostCodeMatch(fromAddresss);
                             else
                                 fromAddresss2 = GetPostCodeMatch(fromAddresss);
                         }
                         

                         if (fromType.ToLower() == "address")
                             fromAddresss2 = GetHalfPostCodeMatch(fromAddresss);
                         else
                             fromAddresss2 = GetPostCodeMatch(fromAddresss);

                         if (toType.ToLower() == "address")
                         toAddresss2 = GetHalfPostCodeMatch(toAddresss);
                         else
                             toAddresss2 = GetPostCodeMatch(toAddresss);

                        distance += CalculateDistance(fromAddresss, toAddresss);
                        fromAddresss = toAddresss;
                        fromType = toType;


                    }
                }
                else
                {
                    // distance is still zero at this point, so += gives the same result as a plain
                    // assignment.
                    distance += CalculateDistance(fromAddresss2, toAddresss2);
                    fromAddresss2 = fromAddresss;
                    toAddresss2 = toAddresss;
                }


                int fromLocID = 4;
                int toLocID = 4;

                if (fromType.ToLower().Trim() == "airport") fromLocID = 1;
                else if (fromType.ToLower().Trim() == "station") fromLocID = 2;
                else fromLocID = 3;

                if (toType.ToLower().Trim() == "airport") toLocID = 1;
                else if (toType.ToLower().Trim() == "station") toLocID = 2;
                else toLocID = 3;


           // The name filter runs in memory after AsEnumerable. Rows with a null Name are excluded
           // before ToUpper is called.
           var list = objDataContext.SP_GetVechileDetail(defaultclientId , fromAddresss2, toAddresss2, fromLocID, toLocID, distance)
           .AsEnumerable().Where(c => c.Name != null && c.Name.ToUpper() == vehicleName.ToUpper()).Select(a => new
                    {
                        Id = a.vehicleID,
                        Name = a.Name,
                        TotalPassengers = 0,
                        TotalHandLuggages = a.HandLuggages,
                        TotalLuggages = a.NoOfLuggages,
                        TotalPassenger = a.NoOfPassengers,
                        SortOrder = 0,
                        ViewFare = (decimal?)null,
                        AddCalcFare = a.oneWayFare,
                        ReturnFare = a.oneWayFare * 2,
                    }).OrderBy(a => a.SortOrder);

                return new JavaScriptSerializer().Serialize(list.ToList());
            }
            catch (Exception ex)
            {
                objDataContext.Dispose();
                return "Problem on getting fares " + ex.Message;
            }

        }

        #region Save booking And Payment Verification

        /// <summary>
        /// Saves a booking through sp_ConfirmBookingAndPaymentFromApp and returns the new job id as
        /// a string. On failure it returns a message starting "cannot save your booking".
        /// </summary>
        [WebMethod]
        public string SaveBookingAndPaymentVerification(int defaultClientId, string pickupDate, string pickupTime, string returnDate, string returnTime, string fromAddress, string toAddress, string customerName, string customerPhoneNo, string customerMobileNo, string customerEmail, string vehicleName, string PaymentType, string specialInstruction, int journeyType, decimal fareRate, decimal returnFareRate, string fromDoorNo, string fromComing, string toDoorNo, string viaAddress, string accountType, int accountId, string fromLocType, string toLocType, string transactionId, string key)
        {
            string refId = "";
            try
            {
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                 // If the procedure returns no row, FirstOrDefault gives null and reading JobId
                 // throws, so the catch block reports the failure.
                 refId = objDataContext.sp_ConfirmBookingAndPaymentFromApp
                   (defaultClientId.ToInt(), fromAddress, toAddress, vehicleName, pickupDate,
                      pickupTime, returnDate, returnTime, customerName, customerPhoneNo, customerMobileNo,
                      customerEmail, PaymentType, fareRate, returnFareRate, journeyType, specialInstruction
                      , fromDoorNo, toDoorNo, fromComing, accountType, accountId.ToInt(), fromLocType, toLocType, viaAddress, transactionId
                          ).FirstOrDefault().JobId.ToStr();
                }
                 // The email is sent only after a successful save, once the context is closed. Its
                 // result is ignored, so a failed email still returns the job id.
                 SendVerificationEmail(defaultClientId, refId, customerName, customerPhoneNo,
                    customerMobileNo, fromAddress, viaAddress, toAddress, pickupDate, pickupTime, fareRate, transactionId, key);
            }
            catch (Exception ex)
            {
                refId = "cannot save your booking : clientid:" + defaultClientId.ToStr() + " " + ex.Message;
            }
            return refId;
        }
        #endregion
        #region Account API
        /// <summary>
        /// Checks app login details. It returns "Account,&lt;AccountID&gt;" or "Member,&lt;ID&gt;"
        /// on success, and "Invalid Account Details" otherwise.
        /// </summary>
        [WebMethod]
        public string VerifyAccount(int defaultClientId, string accountNumber, string loginId, string password, string hashKey)
        {

            string status = "";
            try
            {
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    // An active user must match all of account number, client, login id and
                    // password.
                    var obj = objDataContext.AccountUsers.FirstOrDefault(c => c.AccountNumber == accountNumber && c.ClientID == defaultClientId && c.LoginID == loginId && c.Password == password && c.IsActive == true);
                    if (obj != null)
                    {
                        // User type 3 is reported with the account id, and type 2 with the user
                        // row id.
                        if (obj.UserTypeId.ToLong() == 3)
                        {
                            status = "Account," + obj.AccountID;
                        }

                        else if (obj.UserTypeId.ToLong() == 2)
                        {
                            status = "Member," + obj.ID;
                        }
                    }
                    else
                    {
                        status = "Invalid Account Details";
                    }

                    // A matched user of any other type leaves status empty and is reported as
                    // invalid.
                    if (string.IsNullOrEmpty(status))
                    {
                        status = "Invalid Account Details";
                    }
                }
            }
            catch (Exception ex)
            {
                status = "Problem on getting status from server :" + ex.Message;
            }
            return status;
        }

        /// <summary>
        /// Returns the client's ServerIp, trimmed, or an empty string when no OnlineClients row has
        /// that id.
        /// </summary>
        [WebMethod]
        public string GetRegistrationInfo(int defaultClientId, string key)
        {
            string status = "";
            try
            {
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    var client = objDataContext.OnlineClients.FirstOrDefault(c => c.ID == defaultClientId);
                    if (client != null)
                    {
                        status = client.ServerIp.ToStr().Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                status = "Problem on getting registration info from server :" + ex.Message;
            }
            return status;
        }
        #endregion
        #region verification                
        /// <summary>
        /// Registers or checks an app device through stp_VerifyClientAppAccount and returns that
        /// procedure's VerifyingColumn text.
        /// </summary>
        [WebMethod]
        public string VerifyClientAppAccount(string accountCode, string deviceInfo, string deviceId, string hashKey)
        {

            string status = "";
            try
            {
                // hashKey must equal accountCode, deviceInfo and deviceId concatenated with a
                // fixed suffix. For example, "AC1", "PHONE" and "9" must arrive as "AC1PHONE9"
                // followed by the suffix. On a mismatch the received key is echoed in the message.
                if (hashKey.ToStr() != accountCode.ToStr() + deviceInfo.ToStr() + deviceId.ToStr() + "HASH_KEY_SALT_PLACEHOLDER")
                {
                    status = "Problem on verifying account code : " + hashKey;
                }
                else
                {
                    using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                    {
                        // The fourth argument is passed as null. The call returns a sequence of
                        // rows.
                        var verification = objDataContext.stp_VerifyClientAppAccount(deviceInfo, accountCode, deviceId, null);
                        if (verification != null)
                        {
                            // An empty result makes FirstOrDefault null, and the resulting
                            // exception is reported by the catch block.
                            status = verification.FirstOrDefault().VerifyingColumn.ToStr();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                status = "Problem on verifying account code :" + ex.Message;
            }
            return status;
        }
        /// <summary>
        /// Looks up address suggestions for a keyword and returns them as a JSON array of strings.
        /// The key must equal the fixed suffix on its own.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetAddress(string keyword, string hashKey)
        {
            if (hashKey != "HASH_KEY_SALT_PLACEHOLDER")
            {
                return "Cannot sync data from server";
            }
            string[] addressArray = null;
            var objDataContext = new DataClassesOnlineVehicleDataContext();
            // Each row of spGetPostCodeAddressCustApp contributes only its Address column.
            var list = objDataContext.spGetPostCodeAddressCustApp(keyword);
            addressArray = list.Select(a => a.Address).ToArray(); 
            objDataContext.Dispose();
            return new JavaScriptSerializer().Serialize(addressArray);
        }

        /// <summary>
        /// Reports a booking as "&lt;status name&gt;,&lt;server ip&gt;,&lt;fares&gt;,&lt;update
        /// message&gt;", or "No Booking Found".
        /// </summary>
        [WebMethod]
        public string GetCompleteStatus(int defaultClientId, string refNo, string hashKey)
        {
            string status = "";
            try
            {
                // refNo is the booking id as text, converted to long before the lookup.
                long refId = refNo.ToLong();
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    var booking = objDataContext.OnlineBookings.FirstOrDefault(c => c.ID == refId);
                    if (booking != null)
                    {
                        // The server ip comes from the OnlineClients row of the given client id.
                        string serverIp = objDataContext.OnlineClients.FirstOrDefault(c => c.ID == defaultClientId).DefaultIfEmpty().ServerIp.ToStr().Trim();
                        // The stored numeric status is cast to Enumerations.BookingStatus, so the
                        // first field is the enum member's name.
                        status = ((Enumerations.BookingStatus)booking.BookingStatus.ToInt()).ToString() + "," + serverIp + "," + booking.Fares + "," + booking.UpdateMessage.ToStr().Trim();
                    }
                    else
                    {
                        status = "No Booking Found";
                    }
                }
            }
            catch (Exception ex)
            {
                status = "Problem on getting status from server :" + ex.Message;
            }
            return status;
        }
        /// <summary>
        /// Marks a booking cancelled and emails the client's receiving address. It returns
        /// "Success" unless the key check or the update fails.
        /// </summary>
        [WebMethod]
        public string CancelBooking(int defaultClientId, string refNo, string hashKey)
        {
            string status = "Success";
            try
            {
                // The expected key is the client id followed by refNo and the fixed suffix. For
                // example, client 12 and refNo "345" give "12345" plus the suffix.
                if (hashKey.ToStr() != defaultClientId + refNo.ToStr() + "HASH_KEY_SALT_PLACEHOLDER")
                {
                    return "Problem on cancelling job";
                }
                long refId = refNo.ToLong();
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    // The status change is made by spUpdateBookingFromApp with the literal
                    // "Cancelled".
                    objDataContext.spUpdateBookingFromApp(defaultClientId, refId, "Cancelled");
                    
                 // The cancellation email reads the booking through its own context. Its boolean
                 // result does not affect the returned status.
                 BookingCancelEmail(defaultClientId, refId);
                }
            }
            catch (Exception ex)
            {
                status = "Problem on cancelling job :" + ex.Message;
            }
            return status;
        }
        /// <summary>
        /// Records a payment through spBookingPaymentFromApp. The amount arrives as text and is
        /// converted with ToDecimal.
        /// </summary>
        [WebMethod]
        public string UpdateBookingPayment(int defaultClientId, long refNo, string transId, string amount)
        {
            string status = "";
            try
            {
                new DataClassesOnlineVehicleDataContext().spBookingPaymentFromApp(refNo, defaultClientId, transId, amount.ToDecimal());
                status = "Success";
            }
            catch (Exception ex)
            {
                status = "Problem on Updating Payment Details" + defaultClientId.ToStr() + " " + ex.Message;
            }
            return status;
        }

        /// <summary>
        /// Emails the booking details to the client's own receiving address. It returns false when
        /// the client has no settings or no SMTP host, or when sending throws.
        /// </summary>
        private bool SendVerificationEmail(int defaultClientId, string refNo, string customerName,
            string phoneNo, string mobilNo, string PickupPoint, string via, string destination,
            string pickupDate, string pickupTime,decimal fareRate,string transactionId,string key) 
        {
            bool isSent = false;
            try
            {
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    // All SMTP details and the recipient list come from this client's
                    // EmailSettings row.
                    EmailSetting emailSetting = objDataContext.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                    //Send Email to client-Start
                    if (emailSetting != null && !string.IsNullOrEmpty(emailSetting.SMTPHost))
                    {
                        string emailText = string.Empty;
                        // Lines are separated with Environment.NewLine and converted to HTML
                        // breaks before sending.
                        emailText = "Please see below the booking details:-" + Environment.NewLine + Environment.NewLine;
                        emailText = emailText + "<b>Booking Reference No. </b>" + refNo + Environment.NewLine;
                        emailText = emailText + "<b>Passenger Name : </b>" + customerName + Environment.NewLine;
                        emailText = emailText + "<b>Passenger PhoneNo : </b>" + phoneNo + Environment.NewLine;
                        emailText = emailText + "<b>Passenger MobileNo : </b>" + mobilNo + Environment.NewLine;
                        emailText = emailText + "<b>Pick Up Point: </b>" + PickupPoint + Environment.NewLine;
                        if (!string.IsNullOrEmpty(via))
                        {
                           emailText = emailText +"<b>Via : </b>" + via + Environment.NewLine;
                        }
                        emailText = emailText + "<b>Drop Off Point: </b>" + destination + Environment.NewLine;
                        emailText = emailText + "<b>Collection Date & Time: </b>" + pickupDate + " @ " + pickupTime + Environment.NewLine;
                        emailText = emailText + "<b>Fares: </b>" + fareRate + Environment.NewLine + Environment.NewLine;
                        // The payment line appears only when a non-blank transaction id was
                        // supplied.
                        if (!string.IsNullOrEmpty(transactionId.ToStr().Trim()))
                        {
                            emailText = emailText + "<b>Credit Card Payment Paypal TransactionID : </b>" + transactionId + Environment.NewLine + Environment.NewLine;
                        }
                        emailText = emailText + "If you have any queries then please contact us on (" + emailSetting.PhoneNo + ")." + Environment.NewLine;
                        emailText = emailText + "Thank you for booking with " + emailSetting.AutoGeneratedRef.ToStr();

                        // On Windows, where Environment.NewLine is "\r\n", every line break
                        // becomes "<br/>" for the HTML body.
                        emailText = emailText.Replace("\r\n", "<br/>").Trim();
                        isSent = SendEmail(emailSetting.ReceivingEmail.ToStr().Trim(), emailSetting.SMTPHost, emailSetting.UserName, emailSetting.Password, emailSetting.AutoGeneratedRef.ToStr(), emailSetting.Port, emailSetting.EnableSsl, "Mobile Booking Verification Email", emailText);
                    }
                    //Send Email to client-End
                }
            }
            catch (Exception )
            {
                isSent = false;
            }
            return isSent;
        }

        /// <summary>
        /// Emails the client that a customer cancelled a booking, using the stored booking rather
        /// than request data. It returns false when settings or the booking are missing, or when
        /// sending fails.
        /// </summary>
        private bool BookingCancelEmail(int defaultClientId, long bookingId)
        {
            bool isSent = false;
            try
            {
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    EmailSetting emailSetting = objDataContext.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                    //Send Email to client-Start
                    if (emailSetting != null && !string.IsNullOrEmpty(emailSetting.SMTPHost))
                    {
                        // The booking is read after the status update, so this email reflects the
                        // stored row.
                        OnlineBooking booking = objDataContext.OnlineBookings.FirstOrDefault(c => c.ID == bookingId);
                        if (booking != null)
                        {
                            string emailText = string.Empty;
                            emailText = "<b>Booking Cancelled by Customer</b>" + Environment.NewLine + Environment.NewLine;
                            emailText = emailText + " booking details:-" + Environment.NewLine + Environment.NewLine;
                            emailText = emailText + "<b>Booking Reference No. </b>" + bookingId + Environment.NewLine;
                            emailText = emailText + "<b>Passenger Name : </b>" + booking.PassangerFirstName.ToStr() + Environment.NewLine;
                            emailText = emailText + "<b>Passenger PhoneNo : </b>" + booking.Passengerphone.ToStr() + Environment.NewLine;
                            emailText = emailText + "<b>Passenger MobileNo : </b>" + booking.PassengerMobile.ToStr() + Environment.NewLine;
                            emailText = emailText + "<b>Pick Up Point: </b>" + booking.From.ToStr() + Environment.NewLine;
                            emailText = emailText + "<b>Drop Off Point: </b>" + booking.To.ToStr() + Environment.NewLine;
                            emailText = emailText + "<b>Collection Date & Time: </b>" + booking.PickupDate + " @ " + booking.PickupTime + Environment.NewLine;
                            emailText = emailText + "<b>Fares: </b>" + booking.Fares.ToDecimal() + Environment.NewLine + Environment.NewLine;
                            
                            emailText = emailText.Replace("\r\n", "<br/>").Trim();
                            isSent = SendEmail(emailSetting.ReceivingEmail.ToStr().Trim(), emailSetting.SMTPHost, emailSetting.UserName, emailSetting.Password, emailSetting.AutoGeneratedRef.ToStr(), emailSetting.Port, emailSetting.EnableSsl, "Booking Cancelled by Customer", emailText);
                        }
                    }
                }
            }
            catch (Exception)
            {
                isSent = false;
            }
            return isSent;
        }

        /// <summary>
        /// Sends an HTML, high-priority, UTF-8 email through the given SMTP server. It returns true
        /// only when every step completes, and any exception yields false.
        /// </summary>
        private bool SendEmail(string ToAddress, string smtp, string userName, string password, string companyName, int? port, bool? enableSSL, string subject, string strBody)
        {
            bool isSent = false;
            try
            {

                // ToAddress may hold several comma-separated recipients. A malformed entry throws
                // on Add, and the send is then reported as false.
                string[] toAddressList = ToAddress.Split(',');
                var mail = new MailMessage();
                foreach (string emailAddress in toAddressList)
                {
                    mail.To.Add(emailAddress);
                }

                // The SMTP user name doubles as the From address.
                mail.From = new MailAddress(userName, companyName);
                mail.Subject = subject;
                mail.Body = strBody;
                mail.BodyEncoding = System.Text.Encoding.UTF8;
                mail.IsBodyHtml = true;
                mail.Priority = MailPriority.High;
                var emailClient = new SmtpClient
                {
                    Credentials = new NetworkCredential(userName, password),
                    Port = port.ToInt(),
                    Host = smtp,
                    EnableSsl = enableSSL.ToBool()
                };
                // This reads SmtpClient's private transport field by reflection. When the field
                // exists, its authenticationModules array is altered before sending.
                FieldInfo transport = emailClient.GetType().GetField("transport", BindingFlags.Instance |
                                BindingFlags.NonPublic);
                if (transport != null)
                {
                    FieldInfo fieldInfo = transport.GetValue(emailClient).GetType().GetField("authenticationModules"
                       , BindingFlags.Instance | BindingFlags.NonPublic);
                    Array authenticationModules = fieldInfo.GetValue(transport.GetValue(emailClient)) as Array;
                    // The module at index 3 is copied into index 1 of that array. This changes
                    // which authentication module sits at position 1 when the client
                    // authenticates.
                    authenticationModules.SetValue(authenticationModules.GetValue(3), 1);
                }
                // The client and message are disposed only after a successful send.
                emailClient.Send(mail);
                emailClient.Dispose();
                mail.Dispose();
                isSent = true;
            }
            catch (Exception)
            {
            }
            return isSent;
        }
        #endregion
        #region Test
        /// <summary>
        /// Returns the server's local time, formatted with the current culture.
        /// </summary>
        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetServerDateTime()
        {
            return DateTime.Now.ToString();
        }


        [ScriptMethod(ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetJSONServerDateTime()
        {
            // The same value serialised as a JSON string literal, including the quotes.
            return new JavaScriptSerializer().Serialize(DateTime.Now.ToString());
        }



        /// <summary>
        /// Lists a client's vehicles with capacity and sort order as JSON. The key must equal the
        /// client id followed by the fixed suffix.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetVehicles(long defaultclientId, string hashKey)
        {
            string json_string = string.Empty;
            if (hashKey != defaultclientId.ToString() + "HASH_KEY_SALT_PLACEHOLDER")
            {
                return "Cannot sync data from server";
            }
            try
            {
                
                var objDataContext = new DataClassesOnlineVehicleDataContext();
                // The query is materialised with ToList before the context is disposed, and typed
                // as dynamic so the anonymous objects can be serialised.
                var vehicles = objDataContext.OnlineVehicles.Where(c => c.ClientID == defaultclientId).Select(a => new
                {
                    Id = a.ID,
                    Name = a.Name,
                    TotalPassengers = a.NoOfPassengers,
                    TotalHandLuggages = a.HandLuggages,
                    TotalLuggages = a.NoOfLuggages,
                    SortOrderNo = a.SortOrder
                }).ToList<dynamic>();
                objDataContext.Dispose();
                //Data from Server-End
                json_string = new JavaScriptSerializer().Serialize(vehicles);

            }
            catch (Exception ex)
            {
                json_string = ex.Message;
            }
            return json_string;
        }

        /// <summary>
        /// Builds the same vehicle projection as GetVehicles. On error, the exception message is
        /// returned instead of JSON.
        /// </summary>
        [WebMethod]
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        public string GetServerVehicles(long defaultclientId, string hashKey)
        {
            string json_string = string.Empty;
            try
            {
                        //Data from Server-Start

                        var objDataContext = new DataClassesOnlineVehicleDataContext();
                        var vehicles = objDataContext.OnlineVehicles.Where(c => c.ClientID == defaultclientId).Select(a => new
                        {
                            Id = a.ID,
                            Name = a.Name,
                            TotalPassengers = a.NoOfPassengers,
                            TotalHandLuggages = a.HandLuggages,
                            TotalLuggages = a.NoOfLuggages,
                            SortOrderNo = a.SortOrder
                        }).ToList<dynamic>();
                        objDataContext.Dispose();
                        //Data from Server-End
                        json_string = new JavaScriptSerializer().Serialize(vehicles);

            }
            catch (Exception ex)
            {
                json_string = ex.Message;
            }
            return json_string;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Discounts a fare using the first Fare_Percentage row for the vehicle, either by a fixed
        /// amount or by a whole-number percentage. With no row, the fare is returned unchanged.
        /// </summary>
        private decimal GetFareRate(long vehicleId, decimal fares, List<Fare_Percentage> list)
        {
            decimal rate = fares;
            if (list.Count(c => c.VehicleID == vehicleId) > 0)
            {
                var PercentageRate = list.FirstOrDefault(c => c.VehicleID == vehicleId);
                if (PercentageRate != null)
                {
                    if (PercentageRate.IsAmountWise.ToBool())
                    {
                        rate = rate - PercentageRate.Amount.ToDecimal();
                    }
                    else
                    {
                        // For example, a fare of 50 with Percentage 10 gives 50 - (500 / 100) =
                        // 45.
                        rate = rate - ((rate * PercentageRate.Percentage.ToInt()) / 100);
                    }
                }
            }
            return rate;
        }

        /// <summary>
        /// Raises a nullable fare using the first Fare_Percentage row for the vehicle, by a fixed
        /// amount or a percentage. A null fare stays null through lifted decimal arithmetic.
        /// </summary>
        private decimal? AddFareRatePercentageWise(long vehicleId, decimal? fares, List<Fare_Percentage> list)
        {
            decimal? rate = fares;
            if (list.Count(c => c.VehicleID == vehicleId) > 0)
            {
                var PercentageRate = list.FirstOrDefault(c => c.VehicleID == vehicleId);
                if (PercentageRate != null)
                {
                    if (PercentageRate.IsAmountWise.ToBool())
                    {
                        rate = rate + PercentageRate.Amount.ToDecimal();
                    }
                    else
                    {
                        // For example, a fare of 40 with Percentage 25 gives 40 + (1000 / 100) =
                        // 50.
                        rate = rate + ((rate * PercentageRate.Percentage.ToInt()) / 100);
                    }
                }
            }
            return rate;
        }
        /// <summary>
        /// Maps a booking's status to a short word for the app. A confirmed booking with a driver
        /// status instead returns "&lt;driver status&gt;,&lt;server ip&gt;".
        /// </summary>
        [WebMethod]
        public string GetStatus(int defaultClientId, string refNo, string hashKey)
        {
            string status = "";
            try
            {
                var bookingId = refNo.ToLong();
                using (DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext())
                {
                    var booking = objDataContext.OnlineBookings.FirstOrDefault(c => c.ID == bookingId);
                    if (booking != null)
                    {
                        // Any status not tested below, a missing booking or a missing client row
                        // leaves the result as an empty string.
                        if (booking.BookingStatus.ToInt() == (int)Enumerations.BookingStatus.Waiting)
                        {
                            status = "Waiting";
                        }
                        else if (booking.BookingStatus.ToInt() == (int)Enumerations.BookingStatus.Confirmed)
                        {
                            // A confirmed booking reports "Confirmed" only until a driver status
                            // is recorded.
                            if (booking.DriverStatus.ToStr().Trim() != string.Empty)
                            {
                                var client = objDataContext.OnlineClients.FirstOrDefault(c => c.ID == defaultClientId);
                                if (client != null)
                                {
                                    status = status + booking.DriverStatus.ToStr().Trim() + "," + client.ServerIp.ToStr().Trim();
                                }
                            }
                            else
                            {
                                status = "Confirmed";
                            }
                        }
                        else if (booking.BookingStatus.ToInt() == (int)Enumerations.BookingStatus.Declined)
                        {
                            status = "Declined";
                        }
                        else if (booking.BookingStatus.ToInt() == (int)Enumerations.BookingStatus.Paid)
                        {
                            status = "Paid";
                        }
                        else if (booking.BookingStatus.ToInt() == (int)Enumerations.BookingStatus.Cancelled)
                        {
                            status = "Cancelled";
                        }
                        
                    }
                }
            }
            catch (Exception ex)
            {
                status = "Problem on getting status from server :" + ex.Message;
            }
            return status;
        }

        /// <summary>
        /// Extracts a full UK postcode from upper-case text. When there is none, it returns every
        /// outward-code-like token found, separated by spaces.
        /// </summary>
        private string GetFullPostCodeMatch(string value)
        {
            string pc = "";
            // Because of where the anchors fall in the alternation, "GIR 0AA" must start the text
            // and any other full postcode must end it. For example, "10 HIGH ST, LONDON SW1A 2AA"
            // yields "SW1A 2AA".
            string pattern = @"^(GIR 0AA)|((([A-PR-UWYZ][0-9][0-9]?)|(([A-PR-UWYZ][A-HK-Y][0-9][0-9]?)|(([A-PR-UWYZ][0-9][A-HJKSTUW])|([A-PR-UWYZ][A-HK-Y][0-9][ABEHMNPRVWXY])))) [0-9][A-BD-HJLNP-UW-Z]{2})$";

            Regex reg = new Regex(pattern);
            Match m = reg.Match(value);
            if (m != null)
                pc = m.Value;
            if (m.Value == "")
            {
                // The fallback looks for outward-code shapes anywhere in the text. In "HEATHROW
                // TW6" this pattern finds "THRO" and "TW6".
                pattern = @"[A-Z]{1,2}[0-9R][0-9A-Z]?";

                reg = new Regex(pattern);
                MatchCollection matches = reg.Matches(value);


                foreach (Match m0 in matches)
                {
                    // Tokens for which IsAlpha is true, such as "THRO", are left out, so "HEATHROW
                    // TW6" yields "TW6".
                    if (!m0.Value.IsAlpha())
                        pc = pc + m0.Value + " ";
                }
            }
            return pc.Trim();
        }

        /// <summary>
        /// Reduces an address to the outward part of its postcode, then applies the
        /// CheckIfSpecialPostCode trimming. For example, "LONDON SW1A 2AA" becomes "SW1A 2AA", then
        /// "SW1A", then "SW1".
        /// </summary>
        private string GetHalfPostCodeMatch(string value)
        {
            string pc = "";
            string pattern = @"^(GIR 0AA)|((([A-PR-UWYZ][0-9][0-9]?)|(([A-PR-UWYZ][A-HK-Y][0-9][0-9]?)|(([A-PR-UWYZ][0-9][A-HJKSTUW])|([A-PR-UWYZ][A-HK-Y][0-9][ABEHMNPRVWXY])))) [0-9][A-BD-HJLNP-UW-Z]{2})$";

            Regex reg = new Regex(pattern);
            Match m = reg.Match(value);
            if (m != null)
                pc = m.Value;
            if (m.Value == "")
            {
                pattern = @"[A-Z]{1,2}[0-9R][0-9A-Z]?";

                reg = new Regex(pattern);
                MatchCollection matches = reg.Matches(value);


                foreach (Match m0 in matches)
                {
                    if (!m0.Value.IsAlpha())
                        pc = pc + m0.Value + " ";
                }
            }
            // When two words are found, only the text before the first space is kept. This is the
            // outward code of a full postcode, or the first fallback token.
            if (pc.WordCount() == 2 && pc.Contains(" "))
                pc = pc.Split(' ')[0];
            if (!string.IsNullOrEmpty(pc.Trim()))
            {
                // Blank results skip the special-district trimming.
                pc = CheckIfSpecialPostCode(pc.Trim());
            
            }
            return pc.Trim();
        }

        /// <summary>
        /// Returns road distance in miles between two addresses using the Google Maps Directions
        /// XML service. It throws when the response has no distance data, and the fare methods rely
        /// on that.
        /// </summary>
        public decimal CalculateDistance(string origin, string destination)
        {
            decimal distance = 0.00M;

            try
            {
                // Both ends are reduced to postcode text before the request, so the fare methods
                // may pass either raw addresses or postcodes.
                origin = GetPostCodeMatch(origin);
                destination = GetPostCodeMatch(destination);

                // The ", UK" suffix keeps the lookup within the UK. The values are concatenated
                // into the query string without URL encoding.
                origin = origin  + ", UK";
                destination = destination  + ", UK";
                string url = "http://maps.googleapis.com/maps/api/directions/xml?origin=" + origin + "&destination=" + destination + "&sensor=false";

                // The reader fetches the URL directly. DTD processing is prohibited for the
                // downloaded document.
                XmlTextReader reader = new XmlTextReader(url);
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.WhitespaceHandling = WhitespaceHandling.Significant;
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                reader.Close();
                // DataSet.ReadXml turns every <distance> element into a row of a "distance" table.
                // Column 1 is read as the text form, such as "5.8 km" or "850 m".
                DataTable distanceTable = ds.Tables["distance"];
                if (distanceTable != null)
                {

                    // The XML carries a distance for each step and one for the whole leg, so
                    // summing every row counts the route about twice, and halving corrects that.
                    // For example, steps of "5.0 km" and "0.8 km" plus a leg of "5.8 km" sum to
                    // 11.6, giving 5.8 km.
                    decimal totalKM = (distanceTable.Rows.OfType<DataRow>().Where(c => c[1].ToStr().Contains("km")).Sum(c => c[1].ToStr().Strip("km").Trim().ToDecimal())) / 2;
                    // The " m" test, with its leading space, excludes "km" texts such as "5.0 km",
                    // because there the "m" follows "k".
                    decimal totalMeter = distanceTable.Rows.OfType<DataRow>().Where(c => c[1].ToStr().Contains(" m")).Sum(c => c[1].ToStr().Strip("m").Trim().ToDecimal()) / 2;
                    decimal rateMile = 0.621M;
                    decimal rateMeterMile=0.00062137119M;
                    // Kilometres and metres are converted to miles separately. For example, 5.8 km
                    // and 300 m give 5.8 × 0.621 + 300 × 0.00062137119 ≈ 3.60 + 0.19 = 3.79 miles.
                    distance = (rateMile * totalKM) + (rateMeterMile * totalMeter);
                }
                else
                {
                    // With no distance table the exception propagates to the caller, whose catch
                    // block turns it into an error string.
                    throw new Exception("No distance found from " + origin + " to " + destination);
                }
                // Results over 500 miles are replaced by GetDistance.BetweenTwoPostCodes for the
                // same two strings, in miles.
                if (distance > 500)
                {
                    distance = (GetDistance.BetweenTwoPostCodes(origin, destination, "GB", GetDistance.Units.Miles)).ToDecimal();
                }
            }
            catch
            {
                // The exception is rethrown unchanged, preserving its stack trace for the caller.
                throw;
            }
            return distance;
        }
    

        /// <summary>
        /// Same calculation as CalculateDistance, but it also hands back the request URL. It never
        /// throws and returns 0 when no distance table is found.
        /// </summary>
        public decimal CalculateDistanceWithRef(string origin, string destination,ref string refUrl)
        {
            decimal distance = 0.00M;

            try
            {
                origin = GetPostCodeMatch(origin);
                destination = GetPostCodeMatch(destination);

                origin = origin + ", UK";
                destination = destination + ", UK";
                string url = "http://maps.googleapis.com/maps/api/directions/xml?origin=" + origin + "&destination=" + destination + "&sensor=false";
                // The URL is assigned before the request, so the caller receives it even if the
                // fetch then fails.
                refUrl = url;

                XmlTextReader reader = new XmlTextReader(url);
                reader.DtdProcessing = DtdProcessing.Prohibit;
                reader.WhitespaceHandling = WhitespaceHandling.Significant;
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                DataTable distanceTable = ds.Tables["distance"];
                if (distanceTable != null)
                {

                    decimal totalKM = (distanceTable.Rows.OfType<DataRow>().Where(c => c[1].ToStr().Contains("km")).Sum(c => c[1].ToStr().Strip("km").Trim().ToDecimal())) / 2;
                    decimal totalMeter = distanceTable.Rows.OfType<DataRow>().Where(c => c[1].ToStr().Contains(" m")).Sum(c => c[1].ToStr().Strip("m").Trim().ToDecimal()) / 2;
                    decimal rateMile = 0.621M;
                    decimal rateMeterMile = 0.00062137119M;
                    distance = (rateMile * totalKM) + (rateMeterMile * totalMeter);
                }
                // The over-500-mile replacement works as in CalculateDistance.
                if (distance > 500)
                {
                    distance = (GetDistance.BetweenTwoPostCodes(origin, destination, "GB", GetDistance.Units.Miles)).ToDecimal();
                }
            }
            catch
            {

            }
            // Exceptions are swallowed. The caller gets whatever distance was reached, which is 0
            // when the failure happened before the sum.
            return distance;
        }

        /// <summary>
        /// Same extraction as GetFullPostCodeMatch: a full postcode, or else the outward-code-like
        /// tokens joined by spaces, without the half-postcode trimming.
        /// </summary>
        private string GetPostCodeMatch(string value)
        {
            string pc = "";
            string pattern = @"^(GIR 0AA)|((([A-PR-UWYZ][0-9][0-9]?)|(([A-PR-UWYZ][A-HK-Y][0-9][0-9]?)|(([A-PR-UWYZ][0-9][A-HJKSTUW])|([A-PR-UWYZ][A-HK-Y][0-9][ABEHMNPRVWXY])))) [0-9][A-BD-HJLNP-UW-Z]{2})$";

            Regex reg = new Regex(pattern);
            Match m = reg.Match(value);
            if (m != null)
                pc = m.Value;
            if (m.Value == "")
            {
                pattern = @"[A-Z]{1,2}[0-9R][0-9A-Z]?";

                reg = new Regex(pattern);
                MatchCollection matches = reg.Matches(value);


                foreach (Match m0 in matches)
                {
                    if (!m0.Value.IsAlpha())
                        pc = pc + m0.Value + " ";
                }
            }
            return pc.Trim();
        }
        /// <summary>
        /// Shortens outward codes that end in a letter within the EC, WC, SE1, SW1 and W1
        /// districts. Null input hits the empty catch and is returned unchanged.
        /// </summary>
        public static string CheckIfSpecialPostCode(string postcode)
        { 
            try{
                // A four-character code starting EC, WC, SE1 or SW1, or a three-character code
                // starting W1, is eligible. For example, "EC1A" becomes "EC1" and "W1K" becomes
                // "W1", while "SE15" stays because its last character is a digit.
                if (((postcode.StartsWith("EC") || postcode.StartsWith("WC") || postcode.StartsWith("SE1") || postcode.StartsWith("SW1")) && postcode.Length == 4)
                    || ((postcode.StartsWith("W1")) && postcode.Length == 3))
                {
                    if (char.IsLetter(postcode[postcode.Length - 1]))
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

        #endregion

        /// <summary>
        /// Returns the client's contact details as one "&gt;&gt;"-separated string: phone,
        /// receiving email, website, then a fixed site address. It returns an empty string when the
        /// client has no EmailSettings row.
        /// </summary>
        [ScriptMethod(UseHttpGet = true, ResponseFormat = ResponseFormat.Json)]
        [WebMethod]
        public string GetInfo(int defaultClientId, string encKey)
        {
            string value = string.Empty;
            try
            {
                // The key must equal the client id followed by the fixed suffix. On a mismatch,
                // the thrown message is what the caller receives.
                if (encKey != defaultClientId.ToStr() + "HASH_KEY_SALT_PLACEHOLDER")
                {
                    throw new Exception("Cannot sync data from server");
                }
                DataClassesOnlineVehicleDataContext objDataContext = new DataClassesOnlineVehicleDataContext();
                var emailSetting = objDataContext.EmailSettings.FirstOrDefault(c => c.ClientID == defaultClientId);
                if (emailSetting != null)
                {
                    // Each part is trimmed, and null values become empty through ToStr, so the
                    // string always has four fields.
                    value = emailSetting.PhoneNo.ToStr().Trim() + ">>" + emailSetting.ReceivingEmail.ToStr().Trim() + ">>" + emailSetting.WebsiteAddress.ToStr().Trim() + ">>http://www.taxibooking.example";
                }

                return value;
            }
            catch (Exception ex)
            {
                 // Every failure, including the key check, is returned as the exception's message
                 // text.
                 value =ex.Message.ToStr();
            }
             return value;
        }
    }
}
