-- OnlineTaxiQuickBooking (Service1's OnlineDataClasses2DataContext) for MariaDB: the tables and stored
-- procedures of its own, loaded after common.sql.

CREATE TABLE Booking (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ClientID BIGINT,
    Status VARCHAR(50),
    `From` VARCHAR(500),
    `To` VARCHAR(500),
    ViaPoints VARCHAR(1000),
    FromLocType VARCHAR(20),
    ToLocType VARCHAR(20),
    FromDoorNo VARCHAR(50),
    ToDoorNo VARCHAR(50),
    ComingFrom VARCHAR(100),
    VehicleName VARCHAR(50),
    PickupDate VARCHAR(50),
    PickupTime VARCHAR(50),
    ReturnPickupDate VARCHAR(50),
    ReturnPickupTime VARCHAR(50),
    Name VARCHAR(250),
    PassengerPhone VARCHAR(100),
    PassengerMobile VARCHAR(100),
    Email VARCHAR(100),
    PaymentType VARCHAR(50),
    Fares DECIMAL(18,2),
    ReturnFares DECIMAL(18,2),
    JourneyTypeId INT,
    SpecialRequirement TEXT,
    AccType VARCHAR(50),
    AccId INT,
    TransactionId TEXT,
    PaidAmount DECIMAL(18,2),
    UpdateMessage TEXT
);

CREATE TABLE Accounts (
    AccountId INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountNumber VARCHAR(50),
    ClientId VARCHAR(250),
    LoginId VARCHAR(100),
    Password VARCHAR(100),
    IsActive BOOLEAN
);

CREATE TABLE NewMembers (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    email VARCHAR(250),
    pass VARCHAR(100)
);

CREATE TABLE NewMember_Details (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    AccountNumber VARCHAR(50),
    ClientId VARCHAR(250)
);

-- Added to a vehicle's fare after via points: an amount, or a percentage.
CREATE TABLE Fare_Percentages (
    ID BIGINT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    ClientID BIGINT,
    VehicleID BIGINT,
    IsAmountWise BOOLEAN,
    Amount DECIMAL(18,2),
    Percentage INT
);

DELIMITER //

CREATE PROCEDURE spGetPostCodeAddress(IN p_Prefix VARCHAR(50))
BEGIN
    CALL spGetPostCodeAddressCustApp(p_Prefix);
END //

-- A full postcode ("TW6 2GA") matches the fare of its district ("TW6").
CREATE PROCEDURE spGetFare_LocationVise1(IN p_ClientID BIGINT, IN p_FromPostCode VARCHAR(10), IN p_ToPostCode VARCHAR(10),
    IN p_FromType VARCHAR(50), IN p_ToType VARCHAR(50))
BEGIN
    SELECT v.ID, v.Name, v.StartRate, v.StartRateValidMiles, f.Fare, f.ReturnFare,
           v.HandLuggages, v.NoOfLuggages, v.NoOfPassengers, v.SortOrder
    FROM LocationFares f JOIN Vehicles v ON v.ID = f.VehicleID
    WHERE f.ClientID = p_ClientID
      AND f.FromPostCode = SUBSTRING_INDEX(p_FromPostCode, ' ', 1)
      AND f.ToPostCode = SUBSTRING_INDEX(p_ToPostCode, ' ', 1)
    ORDER BY v.SortOrder;
END //

CREATE PROCEDURE spGetFare_Milevise(IN p_Miles DECIMAL(18,2), IN p_ClientID BIGINT, IN p_FromType VARCHAR(50), IN p_IncVal DECIMAL(18,2))
BEGIN
    SELECT ID, Name, StartRate, StartRateValidMiles,
           StartRate + GREATEST(p_Miles - StartRateValidMiles, 0) * RatePerMile + IFNULL(p_IncVal, 0) AS Fare,
           (StartRate + GREATEST(p_Miles - StartRateValidMiles, 0) * RatePerMile + IFNULL(p_IncVal, 0)) * 2 AS ReturnFare,
           HandLuggages, NoOfLuggages, NoOfPassengers, SortOrder
    FROM Vehicles WHERE ClientID = p_ClientID ORDER BY SortOrder;
END //


-- The three booking procedures store the booking from their parameters, waiting, and return its JobId.
CREATE PROCEDURE spSaveBookingInfoFromApp(IN p_DefaultClientId INT, IN p_FromAddress TEXT, IN p_ToAddress TEXT, IN p_VehicleName VARCHAR(50),
    IN p_PickupDate VARCHAR(50), IN p_PickupTime VARCHAR(50), IN p_ReturnPickupDate VARCHAR(50), IN p_ReturnPickupTime VARCHAR(50),
    IN p_CustomerName VARCHAR(100), IN p_CustomerPhoneNo VARCHAR(100), IN p_CustomerMobileNo VARCHAR(100), IN p_CustomerEmail VARCHAR(100),
    IN p_PaymentType VARCHAR(50), IN p_FareRate DECIMAL(18,2), IN p_ReturnFareRate DECIMAL(18,2), IN p_JourneyTypeId INT,
    IN p_SpecialRequirement TEXT, IN p_FromDoor VARCHAR(50), IN p_ToDoorNo VARCHAR(50), IN p_ComingFrom VARCHAR(100),
    IN p_AccType VARCHAR(50), IN p_AccId INT, IN p_ViaPoints VARCHAR(1000))
BEGIN
    INSERT INTO Booking (Status, ClientID, `From`, `To`, VehicleName, PickupDate, PickupTime, ReturnPickupDate, ReturnPickupTime, Name, PassengerPhone, PassengerMobile, Email, PaymentType, Fares, ReturnFares, JourneyTypeId, SpecialRequirement, FromDoorNo, ToDoorNo, ComingFrom, AccType, AccId, ViaPoints)
        VALUES ('Waiting', p_DefaultClientId, p_FromAddress, p_ToAddress, p_VehicleName, p_PickupDate, p_PickupTime, p_ReturnPickupDate, p_ReturnPickupTime, p_CustomerName, p_CustomerPhoneNo, p_CustomerMobileNo, p_CustomerEmail, p_PaymentType, p_FareRate, p_ReturnFareRate, p_JourneyTypeId, p_SpecialRequirement, p_FromDoor, p_ToDoorNo, p_ComingFrom, p_AccType, p_AccId, p_ViaPoints);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS JobId;
END //

CREATE PROCEDURE sp_ConfirmBookingFromApp(IN p_DefaultClientId INT, IN p_FromAddress TEXT, IN p_ToAddress TEXT, IN p_VehicleName VARCHAR(50),
    IN p_PickupDate VARCHAR(50), IN p_PickupTime VARCHAR(50), IN p_ReturnPickupDate VARCHAR(50), IN p_ReturnPickupTime VARCHAR(50),
    IN p_CustomerName VARCHAR(100), IN p_CustomerPhoneNo VARCHAR(100), IN p_CustomerMobileNo VARCHAR(100), IN p_CustomerEmail VARCHAR(100),
    IN p_PaymentType VARCHAR(50), IN p_FareRate DECIMAL(18,2), IN p_ReturnFareRate DECIMAL(18,2), IN p_JourneyTypeId INT,
    IN p_SpecialRequirement TEXT, IN p_FromDoor VARCHAR(50), IN p_ToDoorNo VARCHAR(50), IN p_ComingFrom VARCHAR(100),
    IN p_AccType VARCHAR(50), IN p_AccId INT,
    IN p_FromLocType VARCHAR(20), IN p_ToLocType VARCHAR(20), IN p_ViaPoints VARCHAR(1000))
BEGIN
    INSERT INTO Booking (Status, ClientID, `From`, `To`, VehicleName, PickupDate, PickupTime, ReturnPickupDate, ReturnPickupTime, Name, PassengerPhone, PassengerMobile, Email, PaymentType, Fares, ReturnFares, JourneyTypeId, SpecialRequirement, FromDoorNo, ToDoorNo, ComingFrom, AccType, AccId, FromLocType, ToLocType, ViaPoints)
        VALUES ('Waiting', p_DefaultClientId, p_FromAddress, p_ToAddress, p_VehicleName, p_PickupDate, p_PickupTime, p_ReturnPickupDate, p_ReturnPickupTime, p_CustomerName, p_CustomerPhoneNo, p_CustomerMobileNo, p_CustomerEmail, p_PaymentType, p_FareRate, p_ReturnFareRate, p_JourneyTypeId, p_SpecialRequirement, p_FromDoor, p_ToDoorNo, p_ComingFrom, p_AccType, p_AccId, p_FromLocType, p_ToLocType, p_ViaPoints);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS JobId;
END //

CREATE PROCEDURE sp_ConfirmBookingAndPaymentFromApp(IN p_DefaultClientId INT, IN p_FromAddress TEXT, IN p_ToAddress TEXT, IN p_VehicleName VARCHAR(50),
    IN p_PickupDate VARCHAR(50), IN p_PickupTime VARCHAR(50), IN p_ReturnPickupDate VARCHAR(50), IN p_ReturnPickupTime VARCHAR(50),
    IN p_CustomerName VARCHAR(100), IN p_CustomerPhoneNo VARCHAR(100), IN p_CustomerMobileNo VARCHAR(100), IN p_CustomerEmail VARCHAR(100),
    IN p_PaymentType VARCHAR(50), IN p_FareRate DECIMAL(18,2), IN p_ReturnFareRate DECIMAL(18,2), IN p_JourneyTypeId INT,
    IN p_SpecialRequirement TEXT, IN p_FromDoor VARCHAR(50), IN p_ToDoorNo VARCHAR(50), IN p_ComingFrom VARCHAR(100),
    IN p_AccType VARCHAR(50), IN p_AccId INT,
    IN p_FromLocType VARCHAR(20), IN p_ToLocType VARCHAR(20), IN p_ViaPoints VARCHAR(1000), IN p_TransactionID TEXT)
BEGIN
    INSERT INTO Booking (Status, ClientID, `From`, `To`, VehicleName, PickupDate, PickupTime, ReturnPickupDate, ReturnPickupTime, Name, PassengerPhone, PassengerMobile, Email, PaymentType, Fares, ReturnFares, JourneyTypeId, SpecialRequirement, FromDoorNo, ToDoorNo, ComingFrom, AccType, AccId, FromLocType, ToLocType, ViaPoints, TransactionId)
        VALUES ('Waiting', p_DefaultClientId, p_FromAddress, p_ToAddress, p_VehicleName, p_PickupDate, p_PickupTime, p_ReturnPickupDate, p_ReturnPickupTime, p_CustomerName, p_CustomerPhoneNo, p_CustomerMobileNo, p_CustomerEmail, p_PaymentType, p_FareRate, p_ReturnFareRate, p_JourneyTypeId, p_SpecialRequirement, p_FromDoor, p_ToDoorNo, p_ComingFrom, p_AccType, p_AccId, p_FromLocType, p_ToLocType, p_ViaPoints, p_TransactionID);
    SELECT CAST(LAST_INSERT_ID() AS SIGNED) AS JobId;
END //

CREATE PROCEDURE spUpdateBookingFromApp(IN p_DefaultClientId INT, IN p_BookingNo BIGINT, IN p_Status VARCHAR(50))
BEGIN
    UPDATE Booking SET Status = p_Status WHERE ID = p_BookingNo AND ClientID = p_DefaultClientId;
END //

DELIMITER ;
