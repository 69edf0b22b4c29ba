-- Sample rows of OnlineTaxiQuickBooking's own tables, for trying and testing.

INSERT INTO Accounts (AccountId, AccountNumber, ClientId, LoginId, Password, IsActive) VALUES
    (100, 'ACC100', 'City Cars', 'office@acme.example', 'acme-pass', 1),
    (101, 'ACC101', 'City Cars', 'old@acme.example', 'old-pass', 0);

INSERT INTO NewMember_Details (AccountNumber, ClientId) VALUES ('ACC200', 'City Cars');

INSERT INTO NewMembers (id, email, pass) VALUES (7, 'jane@example.com', 'jane-pass');

-- Client 1: the Estate costs 5.00 more, the MPV 10 percent more.
INSERT INTO Fare_Percentages (ClientID, VehicleID, IsAmountWise, Amount, Percentage) VALUES
    (1, 2, 1, 5.00, NULL),
    (1, 3, 0, NULL, 10);

INSERT INTO Booking (ID, ClientID, Status, `From`, `To`, VehicleName, PickupDate, PickupTime, Name, PassengerPhone, PassengerMobile, Fares, UpdateMessage) VALUES
    (1, 1, 'Confirmed', 'SW1A 2AA, 10 Downing Street, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Saloon', '2026-12-20', '09:30', 'Ann Smith', '020 7946 0100', '07700 900100', 40.00, 'Driver on the way');
