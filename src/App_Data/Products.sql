-- Schema and seed data of the site's database; the start script loads it into Products.db when that is missing.
CREATE TABLE Users (ID INTEGER PRIMARY KEY, UserName TEXT NOT NULL UNIQUE);
CREATE TABLE Hierarchy (ID INTEGER PRIMARY KEY, ParentId INTEGER NOT NULL, Name TEXT NOT NULL, Code TEXT NOT NULL,
  Description TEXT NOT NULL, Level TEXT NOT NULL, DateCreated DATETIME NOT NULL, UserName TEXT NOT NULL);
CREATE TABLE Company (ID INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE Lab (ID INTEGER PRIMARY KEY, Name TEXT NOT NULL);
CREATE TABLE UserCompany (UserId INTEGER NOT NULL REFERENCES Users(ID), CompanyId INTEGER NOT NULL REFERENCES Company(ID));
CREATE TABLE UserLab (UserId INTEGER NOT NULL REFERENCES Users(ID), LabId INTEGER NOT NULL REFERENCES Lab(ID));
CREATE TABLE Request (ID INTEGER PRIMARY KEY, LabNo TEXT NOT NULL, Requestor TEXT NOT NULL, Description TEXT NOT NULL,
  OrderNumber TEXT NOT NULL, Other TEXT NOT NULL, CompanyId INTEGER NOT NULL REFERENCES Company(ID),
  LabId INTEGER NOT NULL REFERENCES Lab(ID), RequestDate TEXT NOT NULL);

INSERT INTO Users VALUES (1, 'admin'), (2, 'jsmith');
INSERT INTO Hierarchy VALUES (1, -1, 'Food', 'F', 'All food products', 'Division', '2026-11-01 09:00:00', 'admin'),
  (2, 1, 'Dairy', 'F-D', 'Milk and milk products', 'Department', '2026-11-01 09:05:00', 'admin'),
  (3, 2, 'Cheese', 'F-D-C', 'Hard and soft cheese', 'Class', '2026-11-01 09:10:00', 'admin');
INSERT INTO Company VALUES (1, 'Acme Foods'), (2, 'Blue River Dairy'), (3, 'Cedar Mills');
INSERT INTO Lab VALUES (1, 'Chemistry'), (2, 'Microbiology');
INSERT INTO UserCompany VALUES (1, 1), (1, 2), (1, 3), (2, 2);
INSERT INTO UserLab VALUES (1, 1), (1, 2), (2, 2);
INSERT INTO Request VALUES
  (1, 'L-1001', 'Anna Berg', 'Moisture in flour', 'PO-501', '', 1, 1, '2026-11-02'),
  (2, 'L-1002', 'Anna Berg', 'Salt content', 'PO-502', 'urgent', 1, 1, '2026-11-20'),
  (3, 'L-1003', 'Tom Hale', 'Fat in cheese', 'PO-503', '', 1, 1, '2026-12-01'),
  (4, 'L-1004', 'Mia Ross', 'Listeria swab', 'PO-601', '', 2, 2, '2026-11-15'),
  (5, 'L-1005', 'Mia Ross', 'Coliforms in milk', 'PO-602', '', 2, 2, '2026-12-03'),
  (6, 'L-1006', 'Ben Cole', 'Yeast and mould', 'PO-701', '', 3, 2, '2026-11-25');
