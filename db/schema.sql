-- The tables the program's jobs read and write, created when missing.

-- The devices the program knows (card readers, terminals, counters, ticket printers), each on the
-- computer it is attached to. A job that needs more of a device adds its columns here with
-- ALTER TABLE Devices ADD COLUMN IF NOT EXISTS.
CREATE TABLE IF NOT EXISTS Devices (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Type VARCHAR(50) NOT NULL DEFAULT '',
  Computer VARCHAR(100) NOT NULL DEFAULT '',
  Address VARCHAR(200) NOT NULL DEFAULT '',
  Enabled TINYINT(1) NOT NULL DEFAULT 1
);

-- The articles (tickets) sold to clients; ArtType is one of the ticket types of the devices.
CREATE TABLE IF NOT EXISTS ClientArticles (
  ArtId VARCHAR(36) PRIMARY KEY,
  ArtName VARCHAR(100) NOT NULL,
  ArtNumber VARCHAR(50) NOT NULL DEFAULT '',
  ArtPrice DECIMAL(10,2) NOT NULL DEFAULT 0,
  ArtType VARCHAR(50) NOT NULL DEFAULT '',
  ArtEntryNumber INT NOT NULL DEFAULT 1,
  Imagem LONGBLOB NULL
);

-- A ticket device: the ticket types it accepts (comma-separated), the printers of its four buttons.
ALTER TABLE Devices ADD COLUMN IF NOT EXISTS SPEAccessor VARCHAR(200) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS PrinterNameButton1 VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS PrinterNameButton2 VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS PrinterNameButton3 VARCHAR(100) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS PrinterNameButton4 VARCHAR(100) NOT NULL DEFAULT '';

-- The holidays (Id given by the program).
CREATE TABLE IF NOT EXISTS ACT_SpecialDays (
  Id INT PRIMARY KEY,
  DAY INT NOT NULL,
  MONTH INT NOT NULL,
  YEAR INT NOT NULL,
  Fixed TINYINT(1) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Description VARCHAR(500) NOT NULL
);

-- Employees, their departments (a tree through ParentId), their groups and their cards (hexadecimal
-- card numbers, each card of one employee).
CREATE TABLE IF NOT EXISTS Departments (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ParentId INT NULL,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS Groups (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS Employees (
  Id VARCHAR(36) PRIMARY KEY,
  Number INT NOT NULL UNIQUE,
  Name VARCHAR(100) NOT NULL,
  InternalNumber VARCHAR(50) NOT NULL DEFAULT '',
  City VARCHAR(100) NOT NULL DEFAULT '',
  DepartmentId INT NULL,
  GroupId INT NULL,
  Phone VARCHAR(50) NOT NULL DEFAULT '',
  Email VARCHAR(100) NOT NULL DEFAULT '',
  Photo LONGBLOB NULL,
  Enabled TINYINT(1) NOT NULL DEFAULT 1,
  PaymentDate DATETIME NULL
);
CREATE TABLE IF NOT EXISTS Cards (
  CardNumber VARCHAR(20) PRIMARY KEY,
  EmployeeId VARCHAR(36) NOT NULL
);

-- Locations and their sub-locations (ParentId), and the visitors of each (the sport classes' clients
-- are visitors too). A job that needs more of a visitor adds its columns with
-- ALTER TABLE Visitors ADD COLUMN IF NOT EXISTS.
CREATE TABLE IF NOT EXISTS Locations (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  ParentId INT NULL,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS Visitors (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Number INT NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Company VARCHAR(100) NOT NULL DEFAULT '',
  CardNumber VARCHAR(20) NOT NULL DEFAULT '',
  LocationId INT NULL,
  Enabled TINYINT(1) NOT NULL DEFAULT 1
);

-- Visitors' balance: the entries a visitor bought (Entries) on RequisitionDate, valid until
-- ExpiringDate, and Master for the holder of an account. Their movements at the devices (manual ones
-- with a justification in Info), of a type of MovementTypes; the balance is the entries bought less
-- the entry movements (type 1) from RequisitionDate to ExpiringDate. The reports the designer edits.
ALTER TABLE Visitors ADD COLUMN IF NOT EXISTS RequisitionDate DATETIME NULL,
  ADD COLUMN IF NOT EXISTS ExpiringDate DATETIME NULL,
  ADD COLUMN IF NOT EXISTS Entries INT NOT NULL DEFAULT 0,
  ADD COLUMN IF NOT EXISTS Master TINYINT(1) NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS MovementTypes (
  Id INT PRIMARY KEY,
  Name VARCHAR(50) NOT NULL
);
INSERT IGNORE INTO MovementTypes (Id, Name) VALUES (1, 'Entrada'), (2, 'Saída');
CREATE TABLE IF NOT EXISTS VisitorMovements (
  Id VARCHAR(36) PRIMARY KEY,
  VisitorId INT NOT NULL,
  DeviceId INT NOT NULL,
  MovementDate DATETIME NOT NULL,
  MovementType INT NOT NULL,
  Info VARCHAR(200) NOT NULL DEFAULT ''
);
CREATE TABLE IF NOT EXISTS Reports (
  Name VARCHAR(100) PRIMARY KEY,
  Layout LONGBLOB NOT NULL
);
INSERT IGNORE INTO Reports (Name, Layout) VALUES ('Saldo dos visitantes',
  'Saldo dos visitantes\nCardNumber Number Name Company RequisitionDate Balance ExpiringDate');
