-- Sample rows of OnlineVehicle's own tables, for trying and testing: one booking in each status,
-- booking 2 confirmed with a driver status.

INSERT INTO AccountUsers (ID, AccountID, AccountNumber, ClientID, LoginID, Password, IsActive, UserTypeId) VALUES
    (1, 300, 'ACC300', 1, 'office@acme.example', 'acme-pass', 1, 3),
    (2, 300, 'ACC300', 1, 'jane@example.com', 'jane-pass', 1, 2),
    (3, 300, 'ACC300', 1, 'old@acme.example', 'old-pass', 0, 3);

INSERT INTO Booking (ID, ClientID, BookingStatus, DriverStatus, `From`, `To`, Vehiclename, PickupDate, PickupTime, PassangerFirstName, Passengerphone, PassengerMobile, Fares, UpdateMessage) VALUES
    (1, 1, 1, NULL, 'SW1A 2AA, 10 Downing Street, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Saloon', '2026-12-20', '09:30', 'Ann Smith', '020 7946 0100', '07700 900100', 40.00, NULL),
    (2, 1, 2, 'Driver arrived', 'W1A 1AA, Broadcasting House, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Estate', '2026-12-21', '11:00', 'Ben Jones', '020 7946 0101', '07700 900101', 52.00, 'Blue Estate, driver Sam'),
    (3, 1, 2, NULL, 'W1A 1AA, Broadcasting House, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Saloon', '2026-12-22', '08:00', 'Cat Brown', NULL, NULL, 45.00, NULL),
    (4, 1, 3, NULL, 'W1A 1AA, Broadcasting House, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Saloon', '2026-12-22', '09:00', 'Dan Green', NULL, NULL, 45.00, 'No vehicle free'),
    (5, 1, 4, NULL, 'W1A 1AA, Broadcasting House, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Saloon', '2026-12-22', '10:00', 'Eve White', NULL, NULL, 45.00, NULL),
    (6, 1, 5, NULL, 'W1A 1AA, Broadcasting House, London', 'TW6 1QG, Heathrow Airport Terminal 5, Hounslow', 'Saloon', '2026-12-22', '11:00', 'Fay Black', NULL, NULL, 45.00, NULL);
