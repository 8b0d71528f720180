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

-- The scheduled services and their types.
CREATE TABLE IF NOT EXISTS ServiceTypes (
  Type_Id INT PRIMARY KEY,
  Description VARCHAR(100),
  Visible INT
);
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
