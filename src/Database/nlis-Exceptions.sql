-- nlis-Exceptions: exception descriptions, device and PIC exceptions, and when each was
-- last retrieved. All text compares case-insensitively, as in Jet.

CREATE TABLE TestDetails (
	ExceptionCode TEXT COLLATE NOCASE,
	ProgramCode TEXT COLLATE NOCASE,
	StateCode TEXT COLLATE NOCASE,
	ProcType TEXT COLLATE NOCASE,
	ShortDescription TEXT COLLATE NOCASE,
	Instructions TEXT COLLATE NOCASE,
	Critical TEXT COLLATE NOCASE,
	Reportable TEXT COLLATE NOCASE,
	Residual TEXT COLLATE NOCASE,
	RequiredTests TEXT COLLATE NOCASE,
	ActualTests TEXT COLLATE NOCASE,
	SampleType TEXT COLLATE NOCASE
);

CREATE TABLE DeviceExceptions (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	RFIdentity TEXT COLLATE NOCASE,
	NLISIdentity TEXT COLLATE NOCASE,
	ExceptionStatus TEXT COLLATE NOCASE,
	ProgramCode TEXT COLLATE NOCASE,
	Setting TEXT COLLATE NOCASE
);

CREATE TABLE PICExceptions (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	PIC TEXT COLLATE NOCASE,
	ExceptionStatus TEXT COLLATE NOCASE,
	ProgramCode TEXT COLLATE NOCASE,
	Setting TEXT COLLATE NOCASE
);

-- one row; dd/MM/yyyy dates, 01/01/0001 = never retrieved
CREATE TABLE Activity (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	LastDevicesUpdate TEXT COLLATE NOCASE,
	LastPICsUpdate TEXT COLLATE NOCASE,
	LastDetailsUpdate TEXT COLLATE NOCASE
);
INSERT INTO Activity (LastDevicesUpdate, LastPICsUpdate, LastDetailsUpdate) VALUES ('01/01/0001', '01/01/0001', '01/01/0001');
