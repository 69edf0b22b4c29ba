-- OnlineVehicle (Service2's DataClassesOnlineVehicleDataContext) for MariaDB: the tables and stored
-- procedures of its own, loaded after common.sql. Booking.BookingStatus holds the numbers of
-- Enumerations.BookingStatus: 1 Waiting, 2 Confirmed, 3 Declined, 4 Paid, 5 Cancelled.

CREATE TABLE Booking (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY, `From` VARCHAR(500), FromType VARCHAR(50), `To` VARCHAR(500), ToType VARCHAR(50),
    FromFlightNumber VARCHAR(50), ToFlightNumber VARCHAR(50), FromDoorNumber VARCHAR(50), ToDoorNumber VARCHAR(50), ComingFrom VARCHAR(250),
    Vehiclename VARCHAR(250), PickupDate DATETIME, PickupTime VARCHAR(50), NoOfPassangers SMALLINT, NoOfLuggages SMALLINT,
    Passengerphone VARCHAR(250), PassangerFirstName VARCHAR(250), PassangerLastName VARCHAR(250), NoOfHandLuggages SMALLINT,
    Email VARCHAR(250), SpecialRequirement VARCHAR(500), ViaPoints VARCHAR(350), PassengerMobile VARCHAR(100), FromStreet VARCHAR(100),
    IsUpdated BOOLEAN, JourneyTypeid INT, Fares DECIMAL(18,2), ReturnFares DECIMAL(18,2), ToStreet VARCHAR(100),
    Row_UpdateDate DATETIME, Row_UpdatedBy VARCHAR(250), Row_InsertedDate DATETIME, Row_InsertedBy VARCHAR(250), UpdateMessage TEXT,
    BookingDate DATETIME, ReturnDate DATETIME, ReturnTime VARCHAR(100), PaymentType VARCHAR(50), ClientID BIGINT, BookingStatus BIGINT,
    BookerFullName VARCHAR(250), BookerEmail VARCHAR(250), BookerMobileNumber VARCHAR(250), BookerHomeNumber VARCHAR(250),
    EmailData TEXT, Email_Status BOOLEAN, TransactionId VARCHAR(50), AccountID INT, SystemJobID BIGINT, AccountUserID INT,
    WebMemberID INT, CardTypeID BIGINT, OrderNumber VARCHAR(100), BabySeat1 VARCHAR(150), BabySeat2 VARCHAR(150),
    PostedFrom VARCHAR(50), DriverStatus VARCHAR(200),
    PaidAmount DECIMAL(18,2)
);

-- UserTypeId 3: an account's user, 2: a member.
CREATE TABLE AccountUsers (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountID INT,
    AccountNumber VARCHAR(50),
    ClientID BIGINT,
    LoginID VARCHAR(100),
    Password VARCHAR(100),
    IsActive BOOLEAN,
    UserTypeId BIGINT
);

DELIMITER //

-- Each of the client's vehicles with its one-way fare: the fixed fare between the two postcode
-- districts where one exists, else priced from the distance (StartRate covers StartRateValidMiles,
-- then RatePerMile).
CREATE PROCEDURE SP_GetVechileDetail(IN p_ClientID BIGINT, IN p_FromPostCode VARCHAR(250), IN p_ToPostCode VARCHAR(250),
    IN p_FromLocID INT, IN p_ToLocID INT, IN p_Distance DECIMAL(18,2))
BEGIN
    SELECT v.ID AS vehicleID, v.Name, v.HandLuggages, v.NoOfLuggages, v.NoOfPassengers,
           CAST(IFNULL(f.Fare, v.StartRate + GREATEST(p_Distance - v.StartRateValidMiles, 0) * v.RatePerMile) AS DECIMAL(18,2)) AS oneWayFare
    FROM Vehicles v
    LEFT JOIN LocationFares f ON f.VehicleID = v.ID AND f.ClientID = v.ClientID
        AND f.FromPostCode = SUBSTRING_INDEX(p_FromPostCode, ' ', 1) AND f.ToPostCode = SUBSTRING_INDEX(p_ToPostCode, ' ', 1)
    WHERE v.ClientID = p_ClientID
    ORDER BY v.SortOrder;
END //

-- Stores the booking from its parameters with the transaction id, waiting, and returns its JobId.
CREATE PROCEDURE sp_ConfirmBookingAndPaymentFromApp(IN p_DefaultClientId INT, IN p_FromAddress TEXT, IN p_ToAddress TEXT,
    IN p_VehicleName VARCHAR(50), IN p_PickupDate VARCHAR(50), IN p_PickupTime VARCHAR(50), IN p_ReturnPickupDate VARCHAR(50),
    IN p_ReturnPickupTime VARCHAR(50), IN p_CustomerName VARCHAR(100), IN p_CustomerPhoneNo VARCHAR(100), IN p_CustomerMobileNo VARCHAR(100),
    IN p_CustomerEmail VARCHAR(100), IN p_PaymentType VARCHAR(50), IN p_FareRate DECIMAL(18,2), IN p_ReturnFareRate DECIMAL(18,2),
    IN p_JourneyTypeId INT, IN p_SpecialRequirement TEXT, IN p_FromDoor VARCHAR(50), IN p_ToDoorNo VARCHAR(50), IN p_ComingFrom VARCHAR(100),
    IN p_AccType VARCHAR(50), IN p_AccId INT, IN p_FromLocType VARCHAR(20), IN p_ToLocType VARCHAR(20), IN p_ViaPoints VARCHAR(1000),
    IN p_TransactionID TEXT)
BEGIN
    INSERT INTO Booking (ClientID, BookingStatus, BookingDate, `From`, `To`, Vehiclename, PickupDate, PickupTime, ReturnDate, ReturnTime,
        PassangerFirstName, Passengerphone, PassengerMobile, Email, PaymentType, Fares, ReturnFares, JourneyTypeid, SpecialRequirement,
        FromDoorNumber, ToDoorNumber, ComingFrom, AccountID, FromType, ToType, ViaPoints, TransactionId)
    VALUES (p_DefaultClientId, 1, NOW(), p_FromAddress, p_ToAddress, p_VehicleName, CAST(NULLIF(p_PickupDate, '') AS DATETIME), p_PickupTime,
        CAST(NULLIF(p_ReturnPickupDate, '') AS DATETIME), p_ReturnPickupTime, p_CustomerName, p_CustomerPhoneNo, p_CustomerMobileNo, p_CustomerEmail,
        p_PaymentType, p_FareRate, p_ReturnFareRate, p_JourneyTypeId, p_SpecialRequirement, p_FromDoor, p_ToDoorNo, p_ComingFrom, p_AccId,
        p_FromLocType, p_ToLocType, p_ViaPoints, p_TransactionID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS JobId;
END //

-- Sets the booking's status from its word.
CREATE PROCEDURE spUpdateBookingFromApp(IN p_DefaultClientId INT, IN p_BookingNo BIGINT, IN p_Status VARCHAR(50))
BEGIN
    UPDATE Booking SET BookingStatus = FIELD(p_Status, 'Waiting', 'Confirmed', 'Declined', 'Paid', 'Cancelled')
    WHERE ID = p_BookingNo AND ClientID = p_DefaultClientId AND FIELD(p_Status, 'Waiting', 'Confirmed', 'Declined', 'Paid', 'Cancelled') > 0;
END //

DELIMITER ;
