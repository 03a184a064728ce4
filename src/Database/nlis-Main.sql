-- nlis-Main: current holdings, downloaded tags, the kill-upload XML map and the EU list.
-- All text compares case-insensitively, as in Jet.

CREATE TABLE CurrentHoldings (
	RFIdentity TEXT COLLATE NOCASE NOT NULL PRIMARY KEY,
	NLISIdentity TEXT COLLATE NOCASE,
	PIC TEXT COLLATE NOCASE,
	NLIS_LT_Status TEXT COLLATE NOCASE,
	TransferDate TEXT COLLATE NOCASE,
	TransferredBy TEXT COLLATE NOCASE,
	NVDSerial TEXT COLLATE NOCASE,
	FreeText TEXT COLLATE NOCASE,
	PeriodOnConsigningPIC TEXT COLLATE NOCASE,
	ExtendedStatus TEXT COLLATE NOCASE
);

CREATE TABLE Downloads (
	IndexKey INTEGER PRIMARY KEY AUTOINCREMENT,
	ValClient TEXT COLLATE NOCASE,
	Validated TEXT COLLATE NOCASE,
	BodyNumber TEXT COLLATE NOCASE,
	KillDate TEXT COLLATE NOCASE,
	NLISIdentity TEXT COLLATE NOCASE,
	RFIdentity TEXT COLLATE NOCASE,
	PIC TEXT COLLATE NOCASE,
	NVD TEXT COLLATE NOCASE,
	MgmntTag TEXT COLLATE NOCASE,
	Exceptions TEXT COLLATE NOCASE,
	CarcHSCWLeft TEXT COLLATE NOCASE,
	CarcHSCWRight TEXT COLLATE NOCASE,
	ProcChain TEXT COLLATE NOCASE,
	DownloadDate TEXT COLLATE NOCASE
);

-- How KillManager.UploadKillXML turns an Upload row into the kill-upload XML
CREATE TABLE XMLTableTranslate (
	ID INTEGER PRIMARY KEY AUTOINCREMENT,
	TagGroup TEXT COLLATE NOCASE,
	Sequence INTEGER,
	XMLName TEXT COLLATE NOCASE,
	ColumnName TEXT COLLATE NOCASE,
	Side TEXT COLLATE NOCASE
);
INSERT INTO XMLTableTranslate (TagGroup, Sequence, XMLName, ColumnName, Side) VALUES
	('bodyno-tag-grp', 1, 'nlis:body-number', 'BodyNumber', ''),
	('bodyno-tag-grp', 2, 'nlis:kill-date', 'KillDate', ''),
	('bodyno-tag-grp', 3, 'nlis:kill-time', 'KillTime', ''),
	('bodyno-tag-grp', 4, 'nlis:rfid', 'RFIdentity', ''),
	('bodyno-tag-grp', 5, 'nlis:nlisid', 'NLISIdentity', ''),
	('bodyno-tag-grp', 6, 'nlis:pic', 'PIC', ''),
	('bodyno-tag-grp', 7, 'nlis:nvd', 'NVD', ''),
	('carcase-info-grp', 1, 'nlis:sex', 'CarcSex', ''),
	('carcase-info-grp', 2, 'nlis:dentition', 'CarcDent', ''),
	('carcase-info-grp', 3, 'nlis:fat-depth', 'FatMM', ''),
	('carcase-side-info-grp', 1, 'nlis:hscw', 'CarcHSCWLeft', 'L'),
	('carcase-side-info-grp', 2, 'nlis:hscw', 'CarcHSCWRight', 'R');

-- The EU list loaded by EUManager.ProcessEUFile
CREATE TABLE EUList (
	RFIdentity TEXT COLLATE NOCASE,
	NLISIdentity TEXT COLLATE NOCASE,
	PIC TEXT COLLATE NOCASE,
	EUStatus TEXT COLLATE NOCASE
);
CREATE INDEX EUListRFID ON EUList (RFIdentity);
CREATE INDEX EUListNLISID ON EUList (NLISIdentity);
