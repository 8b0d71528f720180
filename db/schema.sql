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

-- The scheduled services and their types.
CREATE TABLE IF NOT EXISTS ServiceTypes (
  Type_Id INT PRIMARY KEY,
  Description VARCHAR(100),
  Visible INT
);
INSERT IGNORE INTO ServiceTypes (Type_Id, Description, Visible) VALUES (1, 'Importar colaboradores do Excel', 1), (2, 'Base de dados de outro software', 1);
-- Days: the weekdays, bit 0 Monday ... bit 6 Sunday.
CREATE TABLE IF NOT EXISTS Services (
  id INT PRIMARY KEY,
  Name VARCHAR(100),
  Type INT,
  Days INT,
  Enabled TINYINT(1),
  ExecDate DATE,
  ExecTime TIME,
  Repeats TINYINT(1),
  ProccessEmployeeData TINYINT(1),
  RepeatTime TINYINT(1),
  TimeToRepeat TIME,
  RepeatDuration TIME,
  NumberDaysBack INT
);

-- The alerts: when each fires (date, time, weekdays to repeat on, or a day once a month) and who
-- receives it. Employees, Visitors and Devices list the recipients' ids, comma-separated; the
-- employees and their superiors each have their subject and body. The templates an alert may name.
CREATE TABLE IF NOT EXISTS Alerts (
  Id VARCHAR(36) PRIMARY KEY,
  Name VARCHAR(100) NOT NULL,
  Type VARCHAR(50) NOT NULL,
  AlertDate DATE NULL,
  AlertTime TIME NULL,
  RepeatAlert TINYINT(1) NOT NULL DEFAULT 0,
  DaysToRepeat VARCHAR(200) NOT NULL DEFAULT '',
  OneTimeMonth TINYINT(1) NOT NULL DEFAULT 0,
  MonthDay INT NOT NULL DEFAULT 0,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  Employees TEXT NULL,
  SendEmployees TINYINT(1) NOT NULL DEFAULT 0,
  SendEmployeesSMS TINYINT(1) NOT NULL DEFAULT 0,
  SubjectEmployee VARCHAR(200) NOT NULL DEFAULT '',
  BodyEmployee TEXT NULL,
  SendToSuperior TINYINT(1) NOT NULL DEFAULT 0,
  SendSuperiorSMS TINYINT(1) NOT NULL DEFAULT 0,
  SubjectSuperior VARCHAR(200) NOT NULL DEFAULT '',
  BodySuperior TEXT NULL,
  SpecificEmail VARCHAR(100) NOT NULL DEFAULT '',
  SpecificSMS VARCHAR(50) NOT NULL DEFAULT '',
  Visitors TEXT NULL,
  Devices TEXT NULL,
  TemplateId INT NULL,
  Resend INT NOT NULL DEFAULT 0,
  GroupAlert TINYINT(1) NOT NULL DEFAULT 0,
  Properties VARCHAR(200) NOT NULL DEFAULT '',
  PropertyValue INT NOT NULL DEFAULT 0
);
CREATE TABLE IF NOT EXISTS AlertTemplates (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);

-- The program's users: the permission each has, the employee it may be linked to, the departments it
-- may see and the devices it may use. Password holds a salted hash (salt:hash, in base 64).
CREATE TABLE IF NOT EXISTS Permissions (
  Id INT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);
INSERT IGNORE INTO Permissions (Id, Name) VALUES (1, 'Administrador'), (2, 'Gestor'), (3, 'Consulta');
CREATE TABLE IF NOT EXISTS Users (
  Id VARCHAR(36) PRIMARY KEY,
  Username VARCHAR(50) NOT NULL,
  Name VARCHAR(100) NOT NULL,
  Email VARCHAR(100) NOT NULL DEFAULT '',
  Phone VARCHAR(50) NOT NULL DEFAULT '',
  Password VARCHAR(100) NOT NULL,
  Active TINYINT(1) NOT NULL DEFAULT 1,
  PermissionId INT NOT NULL,
  EmployeeId VARCHAR(36) NULL
);
CREATE TABLE IF NOT EXISTS UserDepartments (
  UserId VARCHAR(36) NOT NULL,
  DepartmentId INT NOT NULL,
  PRIMARY KEY (UserId, DepartmentId)
);
CREATE TABLE IF NOT EXISTS UserDevices (
  UserId VARCHAR(36) NOT NULL,
  DeviceId INT NOT NULL,
  PRIMARY KEY (UserId, DeviceId)
);

-- The authentication paths, by name, and the schedules of the employees (IdUser) or of the groups
-- (IdGroup) on a device, from StartDate to EndDate.
CREATE TABLE IF NOT EXISTS AuthenticationPaths (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  Name VARCHAR(100) NOT NULL
);
CREATE TABLE IF NOT EXISTS TimeZonesGroupsSchedules (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  IdUser VARCHAR(36) NULL,
  IdGroup INT NULL,
  IdDevice INT NOT NULL,
  Schedule VARCHAR(100) NOT NULL,
  StartDate DATETIME NOT NULL,
  EndDate DATETIME NOT NULL
);

-- The temperature readings of the employees (Temperature in thousandths of a degree: 36500 is 36.5),
-- each taken by a device, with the photo of the reading; the people counters (devices whose counters
-- are independent) and the entries and exits added to them by hand, for a group or an employee.
CREATE TABLE IF NOT EXISTS TemperatureRecords (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId VARCHAR(36) NULL,
  DeviceId INT NULL,
  Date DATETIME NOT NULL,
  Temperature INT NOT NULL,
  Image LONGBLOB NULL
);
ALTER TABLE Devices ADD COLUMN IF NOT EXISTS IndependentCounters TINYINT(1) NOT NULL DEFAULT 0;
CREATE TABLE IF NOT EXISTS PeopleCounterValues (
  Id INT AUTO_INCREMENT PRIMARY KEY,
  DeviceId INT NOT NULL,
  GroupId INT NULL,
  EmployeeId VARCHAR(36) NULL,
  Entries INT NOT NULL,
  Exits INT NOT NULL,
  Date DATETIME NOT NULL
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

-- Sport: clients (visitors), classes, time lines, a class's time lines per weekday and its clients.
ALTER TABLE Visitors ADD COLUMN IF NOT EXISTS Observations VARCHAR(200) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS Document VARCHAR(30) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS BirthDate DATETIME NULL,
  ADD COLUMN IF NOT EXISTS Profession VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS Address VARCHAR(200) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS TaxNumber VARCHAR(20) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS Cellphone VARCHAR(20) NOT NULL DEFAULT '',
  ADD COLUMN IF NOT EXISTS Email VARCHAR(100) NOT NULL DEFAULT '', ADD COLUMN IF NOT EXISTS Photo LONGBLOB NULL;
CREATE TABLE IF NOT EXISTS SportClasses (BD_ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100) NOT NULL, Active TINYINT(1) NOT NULL DEFAULT 1, MaxUsers INT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS SportTimeLines (BD_ID INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(100) NOT NULL, BeginTime TIME NOT NULL, EndTime TIME NOT NULL, TolerancePeriod INT NOT NULL DEFAULT 0);
CREATE TABLE IF NOT EXISTS SportClassSchedules (ClassId INT NOT NULL, Day VARCHAR(10) NOT NULL, TimeLineId INT NOT NULL, PRIMARY KEY (ClassId, Day, TimeLineId));
CREATE TABLE IF NOT EXISTS SportClassClients (ClassId INT NOT NULL, VisitorId INT NOT NULL, EndDate DATETIME NULL, PRIMARY KEY (ClassId, VisitorId));
