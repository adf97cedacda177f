-- Schema and seed of the local database ldsout26.sdf (SQLite file read through the SQL Server
-- Compact replacement in stubs/SqlServerCe). The start script creates the file from this one
-- when it is missing.
CREATE TABLE AppSettings (
    ClientImported BIT NOT NULL DEFAULT 0,
    UploadID NVARCHAR(200),
    DataFieldsMapped BIT NOT NULL DEFAULT 0,
    Registered BIT NOT NULL DEFAULT 0,
    ApplicationLocked BIT NOT NULL DEFAULT 0,
    ClientUploaded BIT NOT NULL DEFAULT 0,
    ClientDownloaded BIT NOT NULL DEFAULT 0,
    ClientTableName NVARCHAR(500),
    ClientConnectionString NVARCHAR(200),
    Email NVARCHAR(200),
    Password NVARCHAR(200),
    WebServiceFolder NVARCHAR(200),
    PZCWebsiteFolder NVARCHAR(200),
    PZCURL NVARCHAR(200));
INSERT INTO AppSettings VALUES (0, '0', 0, 0, 0, 0, 0, '', '', '', '', '', '', 'https://localhost:8443/');

CREATE TABLE ODBCDrivers (ListName NVARCHAR(100) COLLATE NOCASE, ActiveStatus BIT NOT NULL DEFAULT 1);
INSERT INTO ODBCDrivers VALUES ('Access', 1), ('Excel', 1), ('CSV', 1), ('SQLServer', 1),
    ('Oracle', 1), ('Visual FoxPro (DBFile)', 1), ('DSN Connection', 1);

CREATE TABLE States (State NVARCHAR(2) COLLATE NOCASE, Statenum INTEGER, fullname NVARCHAR(50) COLLATE NOCASE);
INSERT INTO States VALUES ('AZ', 4, 'Arizona'), ('ID', 16, 'Idaho'), ('NV', 32, 'Nevada'), ('UT', 49, 'Utah');

CREATE TABLE Type (Levelid INTEGER, Leveltext NVARCHAR(50));
INSERT INTO Type VALUES (0, 'U.S. Senate'), (1, 'U.S. House'), (2, 'State Senate'), (3, 'State House');

-- TYPE is the level's position in FrmDistrictReport's lstLevels (the Levelid of Type).
CREATE TABLE LDCODE (STATE INTEGER, TYPE INTEGER, DISTRICTCODE NVARCHAR(20) COLLATE NOCASE, NAME NVARCHAR(100));
INSERT INTO LDCODE VALUES
    (49, 0, 'UT-USS', 'U.S. Senate'),
    (49, 1, 'UT-USH-01', 'Congressional District 1'),
    (49, 1, 'UT-USH-02', 'Congressional District 2'),
    (49, 2, 'UT-SS-01', 'State Senate District 1'),
    (49, 2, 'UT-SS-02', 'State Senate District 2'),
    (49, 3, 'UT-SH-01', 'State House District 1'),
    (49, 3, 'UT-SH-02', 'State House District 2'),
    (16, 0, 'ID-USS', 'U.S. Senate'),
    (16, 1, 'ID-USH-01', 'Congressional District 1'),
    (16, 1, 'ID-USH-02', 'Congressional District 2'),
    (16, 2, 'ID-SS-01', 'Legislative District 1 Senate'),
    (16, 2, 'ID-SS-02', 'Legislative District 2 Senate'),
    (16, 3, 'ID-SH-01', 'Legislative District 1 House'),
    (16, 3, 'ID-SH-02', 'Legislative District 2 House'),
    (32, 0, 'NV-USS', 'U.S. Senate'),
    (32, 1, 'NV-USH-01', 'Congressional District 1'),
    (32, 1, 'NV-USH-02', 'Congressional District 2'),
    (32, 2, 'NV-SS-01', 'State Senate District 1'),
    (32, 2, 'NV-SS-02', 'State Senate District 2'),
    (32, 3, 'NV-SH-01', 'Assembly District 1'),
    (32, 3, 'NV-SH-02', 'Assembly District 2');

CREATE TABLE leg (STATE INTEGER, TYPE INTEGER, FULLNAME NVARCHAR(100), MEMCOUNT INTEGER);
INSERT INTO leg VALUES
    (49, 0, 'Utah U.S. Senators', 2), (49, 1, 'Utah U.S. Representatives', 4),
    (49, 2, 'Utah State Senate', 29), (49, 3, 'Utah House of Representatives', 75),
    (16, 0, 'Idaho U.S. Senators', 2), (16, 1, 'Idaho U.S. Representatives', 2),
    (16, 2, 'Idaho State Senate', 35), (16, 3, 'Idaho House of Representatives', 70),
    (32, 0, 'Nevada U.S. Senators', 2), (32, 1, 'Nevada U.S. Representatives', 4),
    (32, 2, 'Nevada State Senate', 21), (32, 3, 'Nevada Assembly', 42);

-- The first column is shown in XMLFrmAddOrg's league list, the second kept as its value.
CREATE TABLE Leagues (Name NVARCHAR(100), id INTEGER);
INSERT INTO Leagues VALUES ('Mountain West Credit Union Association', 1),
    ('Idaho Credit Union League', 2), ('Nevada Credit Union League', 3), ('Utah Credit Union Association', 4);

CREATE TABLE querys (queryname NVARCHAR(100), query NVARCHAR(4000));
INSERT INTO querys VALUES
    ('All Members', 'SELECT ID, FNAME, MNAME, LNAME, ADDR1, ADDR2, CITY, STATE, ZIP5, ZIP4, COUNTYNAME FROM ldsout1 ORDER BY LNAME'),
    ('Member Counts By County', 'SELECT STATE, COUNTYNAME, COUNT(*) AS TOTALS FROM ldsout1 GROUP BY STATE, COUNTYNAME ORDER BY STATE, COUNTYNAME'),
    ('Member Counts By U.S. House District', 'SELECT LDCODE.NAME, ldsout1.FedHoucode, COUNT(*) AS TOTALS FROM ldsout1 INNER JOIN LDCODE ON LDCODE.DISTRICTCODE = ldsout1.FedHoucode GROUP BY LDCODE.NAME, ldsout1.FedHoucode ORDER BY ldsout1.FedHoucode');

-- The working dataset: the imported members, and after the download their matched codes.
CREATE TABLE ldsout1 (
    ID NVARCHAR(50) COLLATE NOCASE, FNAME NVARCHAR(50) COLLATE NOCASE, MNAME NVARCHAR(50) COLLATE NOCASE,
    LNAME NVARCHAR(50) COLLATE NOCASE, PHONE NVARCHAR(30) COLLATE NOCASE, ADDR1 NVARCHAR(100) COLLATE NOCASE,
    ADDR2 NVARCHAR(100) COLLATE NOCASE, CITY NVARCHAR(50) COLLATE NOCASE, STATE NVARCHAR(2) COLLATE NOCASE,
    ZIP5 NVARCHAR(5) COLLATE NOCASE, ZIP4 NVARCHAR(4) COLLATE NOCASE, COUNTYNAME NVARCHAR(50) COLLATE NOCASE,
    censuscode NVARCHAR(10) COLLATE NOCASE, FedSenCode NVARCHAR(20) COLLATE NOCASE, FedHoucode NVARCHAR(20) COLLATE NOCASE,
    StaSenCode NVARCHAR(20) COLLATE NOCASE, StaHouCode NVARCHAR(20) COLLATE NOCASE);
