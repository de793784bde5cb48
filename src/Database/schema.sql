-- Database schema of the program (SQL Server, T-SQL), with the rows it cannot run without.
-- Run it in an empty database with a case-insensitive collation (e.g. Danish_Norwegian_CI_AS).
-- The code writes dates as 'yyyy-MM-dd HH:mm:ss' text: use a login whose language is us_english.

CREATE TABLE Procestrin (
  Procestrin  INT NOT NULL PRIMARY KEY,        -- 1 input, 2 idea, 3 concept, 4 design (no identity)
  Navn        NVARCHAR(50) NOT NULL,
  Beskrivelse NVARCHAR(MAX) NULL);

CREATE TABLE Projekt (
  RowGUID INT IDENTITY(1,1) PRIMARY KEY,
  Navn    NVARCHAR(255) NULL,
  Kunde   NVARCHAR(255) NULL);

CREATE TABLE Kontakt (                          -- contacts; users are the contacts with a Pwd
  RowGUID   INT IDENTITY(1,1) PRIMARY KEY,
  Navn      NVARCHAR(255) NULL,
  Tittel    NVARCHAR(255) NULL,
  Firma     NVARCHAR(255) NULL,
  Afdeling  NVARCHAR(255) NULL,
  Adresse   NVARCHAR(255) NULL,
  PostNr    NVARCHAR(50) NULL,
  ByNavn    NVARCHAR(255) NULL,
  Land      NVARCHAR(255) NULL,
  Web       NVARCHAR(255) NULL,
  Email     NVARCHAR(255) NULL,
  Telefon1  NVARCHAR(50) NULL,
  Telefon2  NVARCHAR(50) NULL,
  Mobil     NVARCHAR(50) NULL,
  Pwd       NVARCHAR(255) NULL,
  UserNote  NVARCHAR(MAX) NULL,
  IndexInformation INT NOT NULL DEFAULT 0);

CREATE TABLE ProjektTilknytning (               -- contact <-> project
  RowGUID    INT IDENTITY(1,1) PRIMARY KEY,
  KontaktId  INT NOT NULL,
  ProjektId  INT NOT NULL,
  Oprettet   DATETIME NULL,
  OprettetAf INT NULL);

CREATE TABLE Information (                      -- inputs, ideas, concepts and designs
  RowGUID     INT IDENTITY(1,1) PRIMARY KEY,
  ProjectID   INT NULL,
  Procestrin  INT NOT NULL,
  IndexNo     INT NULL,
  Overskrift  NVARCHAR(255) NULL,
  Beskrivelse NVARCHAR(MAX) NULL,
  Billedfil   NVARCHAR(255) NULL,
  Attribut1   NVARCHAR(255) NULL,               -- work name
  Attribut2   NVARCHAR(255) NULL,               -- responsible (Kontakt.Navn)
  Attribut3   NVARCHAR(MAX) NULL,               -- powers
  Attribut4   NVARCHAR(MAX) NULL,               -- problems
  Attribut5   NVARCHAR(MAX) NULL,               -- seen before
  Attribut6   NVARCHAR(MAX) NULL,
  Attribut7   NVARCHAR(10) NULL,                -- SIP letter A..I
  Attribut8   INT NULL,                         -- SIP button X
  Attribut9   INT NULL,                         -- SIP button Y
  Attribut10  INT NULL,                         -- SIP number
  GreenIdea   BIT NOT NULL DEFAULT 0,
  BlueIdea    BIT NOT NULL DEFAULT 0,
  RedIdea     BIT NOT NULL DEFAULT 0,
  Oprettet    DATETIME NULL,
  OprettetAf  INT NULL,
  SidstRedigeret   DATETIME NULL,
  SidstRedigeretAf INT NULL,
  Attribut11  NVARCHAR(MAX) NULL,               -- plan
  Attribut12  NVARCHAR(MAX) NULL,               -- ploy
  Attribut13  NVARCHAR(MAX) NULL,               -- pattern
  Attribut14  NVARCHAR(MAX) NULL,               -- position
  Attribut15  NVARCHAR(MAX) NULL,               -- perspective
  Attribut16  NVARCHAR(255) NULL,               -- design responsible
  Attribut17  NVARCHAR(MAX) NULL,
  Attribut18  NVARCHAR(MAX) NULL,
  Attribut19  NVARCHAR(MAX) NULL,
  Attribut20  NVARCHAR(255) NULL);

CREATE TABLE InformationTilknytning (           -- ParentID = later step, ChildID = earlier step
  RowGUID    INT IDENTITY(1,1) PRIMARY KEY,
  ParentID   INT NOT NULL,
  ChildID    INT NOT NULL,
  Oprettet   DATETIME NULL,
  OprettetAf INT NULL);

CREATE TABLE Klasse (
  RowGUID     INT IDENTITY(1,1) PRIMARY KEY,
  ProjectID   INT NULL,
  ParentID    INT NOT NULL DEFAULT 0,           -- 0 = top level
  Navn        NVARCHAR(255) NULL,
  Beskrivelse NVARCHAR(MAX) NULL,
  Oprettet    DATETIME NULL,
  OprettetAf  INT NULL);

CREATE TABLE KlasseTilknytning (
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  KlasseID      INT NOT NULL,
  InformationID INT NOT NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE KontaktTilknytning (
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  KontaktID     INT NOT NULL,
  InformationID INT NOT NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE CreativityTechnique (
  Id            INT IDENTITY(1,1) PRIMARY KEY,
  GroupName     NVARCHAR(255) NULL,
  TechniqueName NVARCHAR(255) NULL);

CREATE TABLE TechniqueTilknytning (
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  TechniqueID   INT NOT NULL,
  InformationID INT NOT NULL,
  ProjectID     INT NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE Score (
  RowGUID     INT IDENTITY(1,1) PRIMARY KEY,
  ParentID    INT NOT NULL DEFAULT 0,           -- 0 = top level
  Navn        NVARCHAR(255) NULL,
  Beskrivelse NVARCHAR(MAX) NULL,
  Weight      FLOAT NULL);

CREATE TABLE ScoreTilknytning (
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  ScoreID       INT NOT NULL,
  InformationID INT NOT NULL,
  ScoreValue    NVARCHAR(255) NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE ScoreSetup (
  RowGUID    INT IDENTITY(1,1) PRIMARY KEY,
  Procestrin INT NULL);

CREATE TABLE InformationScore (
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  InformationID INT NULL);

CREATE TABLE Kompetence (
  RowGUID     INT IDENTITY(1,1) PRIMARY KEY,
  Navn        NVARCHAR(255) NULL,
  Beskrivelse NVARCHAR(MAX) NULL);

CREATE TABLE Hyperlinks (
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  Overskrift    NVARCHAR(255) NULL,
  Link          NVARCHAR(2000) NULL,
  InformationID INT NOT NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE Billeder (                         -- pictures; Overskrift = blob or file name
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  Overskrift    NVARCHAR(255) NULL,
  InformationID INT NOT NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE Dokumenter (                       -- documents; Overskrift = blob or file name
  RowGUID       INT IDENTITY(1,1) PRIMARY KEY,
  Overskrift    NVARCHAR(255) NULL,
  filnavn       NVARCHAR(255) NULL,
  InformationID INT NOT NULL,
  Oprettet      DATETIME NULL,
  OprettetAf    INT NULL);

CREATE TABLE Changes (                          -- change history
  RowGUID     INT IDENTITY(1,1) PRIMARY KEY,
  ItemType    INT NOT NULL,
  ItemRowGUID INT NOT NULL,
  Beskrivelse NVARCHAR(255) NULL,
  Oprettet    DATETIME NULL,
  OprettetAf  INT NULL);

CREATE TABLE SystemSetup (                      -- a non-empty Show* value shows that step normally
  RowGUID     INT IDENTITY(1,1) PRIMARY KEY,
  ShowInput   NVARCHAR(10) NULL,
  ShowIdea    NVARCHAR(10) NULL,
  ShowConcept NVARCHAR(10) NULL,
  ShowDesign  NVARCHAR(10) NULL);

CREATE TABLE Runtime (
  RowGUID    INT IDENTITY(1,1) PRIMARY KEY,
  IndexStep1 INT NOT NULL DEFAULT 0,
  IndexStep2 INT NOT NULL DEFAULT 0,
  IndexStep3 INT NOT NULL DEFAULT 0);

CREATE TABLE Rapporter (
  RowGUID      INT IDENTITY(1,1) PRIMARY KEY,
  ExcelRapport NVARCHAR(255) NULL);

CREATE INDEX IX_Information_Project_Step ON Information (ProjectID, Procestrin);
CREATE INDEX IX_InformationTilknytning_Parent ON InformationTilknytning (ParentID);
CREATE INDEX IX_InformationTilknytning_Child ON InformationTilknytning (ChildID);

-- Rows the program needs
INSERT INTO Procestrin (Procestrin, Navn, Beskrivelse) VALUES
  (1, N'Input', N'Inspiration, observations and knowledge collected for the project.'),
  (2, N'Idea', N'Ideas formed from one or more inputs.'),
  (3, N'Concept', N'Ideas worked out with a responsible, powers, problems and a SIP position.'),
  (4, N'Design', N'Concepts made concrete: plan, ploy, pattern, position and perspective.');

INSERT INTO SystemSetup (ShowInput, ShowIdea, ShowConcept, ShowDesign) VALUES (N'1', N'1', N'1', N'1');

INSERT INTO Runtime (IndexStep1, IndexStep2, IndexStep3) VALUES (0, 0, 0);

INSERT INTO CreativityTechnique (GroupName, TechniqueName) VALUES
  (N'Idea generation', N'Brainstorming'),
  (N'Idea generation', N'Brainwriting 6-3-5'),
  (N'Idea generation', N'Mind mapping'),
  (N'Idea generation', N'SCAMPER'),
  (N'Perspective', N'Six Thinking Hats'),
  (N'Perspective', N'Reverse brainstorming'),
  (N'Association', N'Random word'),
  (N'Association', N'Analogies'),
  (N'Analysis', N'Morphological analysis'),
  (N'Analysis', N'Five Whys');

INSERT INTO Projekt (Navn, Kunde) VALUES (N'Demo project', N'Demo customer');

INSERT INTO Kontakt (Navn, Pwd) VALUES (N'Admin', N'admin');

INSERT INTO ProjektTilknytning (KontaktId, ProjektId, Oprettet, OprettetAf)
  SELECT Kontakt.RowGUID, Projekt.RowGUID, GETDATE(), Kontakt.RowGUID
  FROM Kontakt, Projekt WHERE Kontakt.Navn = N'Admin' AND Projekt.Navn = N'Demo project';
