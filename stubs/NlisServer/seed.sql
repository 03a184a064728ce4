-- Data of the NLIS server stand-in. Dates are yyyyMMdd text, relative to the day the data
-- is made, so that "since" queries find recent changes.

CREATE TABLE Users (UserName TEXT PRIMARY KEY, Password TEXT, PIC TEXT, EstabNo TEXT);
INSERT INTO Users VALUES ('processor1', 'secret1', 'QZ000001', '1234');

-- A device's current PIC; ArrivalDate: when it came onto that PIC; DeceasedDate, PriorPIC
-- and KilledBy (an establishment) once it is killed.
CREATE TABLE Devices (
	RFID TEXT, NLISID TEXT, PIC TEXT, TransferDate TEXT, TransferredBy TEXT, NVD TEXT,
	LTStatus TEXT, EUStatus TEXT, ExtendedStatus TEXT, FreeText TEXT, ArrivalDate TEXT,
	DeceasedDate TEXT, PriorPIC TEXT, KilledBy TEXT);
INSERT INTO Devices (RFID, NLISID, PIC, TransferDate, TransferredBy, NVD, LTStatus, EUStatus, ExtendedStatus, FreeText, ArrivalDate) VALUES
	('982 000000000101', 'QZ000002XBA00101', 'QZ000001', strftime('%d/%m/%Y', 'now', '-40 days'), 'QZ000002', '1000101', 'Y', 'EU', '', '', strftime('%Y%m%d', 'now', '-40 days')),
	('982 000000000102', 'QZ000002XBA00102', 'QZ000001', strftime('%d/%m/%Y', 'now', '-40 days'), 'QZ000002', '1000101', 'Y', 'EU', '', '', strftime('%Y%m%d', 'now', '-40 days')),
	('982 000000000103', 'QZ000003XBA00103', 'QZ000001', strftime('%d/%m/%Y', 'now', '-20 days'), 'QZ000003', '1000103', 'Y', 'NE', '[EC-PC]', '', strftime('%Y%m%d', 'now', '-20 days')),
	('982 000000000104', 'QZ000003XBA00104', 'QZ000001', strftime('%d/%m/%Y', 'now', '-3 days'), 'QZ000003', '1000104', 'N', 'NE', '', 'Bought at sale', strftime('%Y%m%d', 'now', '-3 days')),
	('982 000000000105', 'QZ000004XBA00105', 'QZ000001', strftime('%d/%m/%Y', 'now', '-1 days'), 'QZ000004', '1000105', 'Y', 'EU', '', '', strftime('%Y%m%d', 'now', '-1 days')),
	('982 000000000201', 'QZ000002XBA00201', 'QZ000002', strftime('%d/%m/%Y', 'now', '-60 days'), 'QZ000005', '1000201', 'Y', 'EU', '', '', strftime('%Y%m%d', 'now', '-60 days')),
	('982 000000000202', 'QZ000002XBA00202', 'QZ000002', strftime('%d/%m/%Y', 'now', '-60 days'), 'QZ000005', '1000201', 'Y', 'NE', '', '', strftime('%Y%m%d', 'now', '-60 days'));
INSERT INTO Devices (RFID, NLISID, PIC, TransferDate, TransferredBy, NVD, LTStatus, EUStatus, ExtendedStatus, FreeText, ArrivalDate, DeceasedDate, PriorPIC, KilledBy) VALUES
	('982 000000000301', 'QZ000006XBA00301', 'QZ000001', strftime('%d/%m/%Y', 'now', '-30 days'), 'QZ000006', '1000301', 'Y', 'EU', '', '', strftime('%Y%m%d', 'now', '-30 days'), strftime('%Y%m%d', 'now', '-5 days'), 'QZ000006', '1234');

CREATE TABLE TestDetails (ProgramCode TEXT, StatusCode TEXT, ShortDescription TEXT, Critical TEXT, Reportable TEXT, SampleType TEXT, SampleSize TEXT, Instructions TEXT);
INSERT INTO TestDetails VALUES
	('EC', 'PC', 'Property contaminated', 'Y', 'Y', 'I', '1', 'Hold the carcase and sample it'),
	('EU', 'NE', 'Not EU eligible', 'N', 'N', 'I', '0', 'Do not send to an EU market'),
	('NV', 'FS', 'Feed source unknown', 'N', 'Y', 'I', '0', 'not applicable'),
	('TTF', 'NON', 'Non-identified body', 'N', 'Y', 'I', '0', 'Record the PIC of origin');

-- Setting ON or OFF; ChangeDate: the last change
CREATE TABLE DeviceExceptions (NLISID TEXT, RFID TEXT, StatusCode TEXT, ProgramCode TEXT, Setting TEXT, ChangeDate TEXT);
INSERT INTO DeviceExceptions VALUES
	('QZ000003XBA00103', '982 000000000103', 'PC', 'EC', 'ON', strftime('%Y%m%d', 'now', '-20 days')),
	('QZ000003XBA00104', '982 000000000104', 'NE', 'EU', 'ON', strftime('%Y%m%d', 'now', '-3 days'));

CREATE TABLE PICExceptions (PIC TEXT, StatusCode TEXT, ProgramCode TEXT, Setting TEXT, ChangeDate TEXT);
INSERT INTO PICExceptions VALUES
	('QZ000003', 'PC', 'EC', 'ON', strftime('%Y%m%d', 'now', '-20 days')),
	('QZ000005', 'FS', 'NV', 'ON', strftime('%Y%m%d', 'now', '-60 days'));

CREATE TABLE Kills (EstabNo TEXT, Chain TEXT, KillDate TEXT, BodyNumber TEXT, Tag TEXT, TransactionId INTEGER, PRIMARY KEY (EstabNo, Chain, KillDate, BodyNumber));
CREATE TABLE ExpUploads (UploadId INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, FileName TEXT, Content TEXT);
INSERT INTO sqlite_sequence (name, seq) VALUES ('ExpUploads', 500000);
CREATE TABLE Transactions (Id INTEGER PRIMARY KEY AUTOINCREMENT, UserName TEXT, Made TEXT);
INSERT INTO sqlite_sequence (name, seq) VALUES ('Transactions', 10000000);
