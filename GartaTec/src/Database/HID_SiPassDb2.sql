-- Schema of the service's database HID_SiPassDb2: the tables TelmeVan.DataLayer and the Invitation table
-- adapter use. Employee.Id, Invitation.Id and MobileId.Id are the mobile-access cloud's user, invitation
-- and credential ids; Employee.EmpId is the cardholder's id on the access-control server.
-- Invitation.CredId is cleared when its credential is deleted.
CREATE TABLE dbo.Employee (
    Id INT NOT NULL PRIMARY KEY,
    EmpId INT NOT NULL,
    Status NVARCHAR(50) NULL
);

CREATE TABLE dbo.MobileId (
    Id INT NOT NULL PRIMARY KEY,
    UserId INT NOT NULL,
    InviId INT NULL,
    Status NVARCHAR(50) NULL,
    CardNumber INT NULL
);

CREATE TABLE dbo.Invitation (
    Id INT NOT NULL PRIMARY KEY,
    UserId INT NOT NULL,
    Status NVARCHAR(50) NULL,
    CredId INT NULL
);
