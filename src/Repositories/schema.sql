CREATE TABLE Users (Id TEXT, LogonName TEXT, PersonId TEXT);
CREATE TABLE UserSpecialFunctions (UserId TEXT, ItemId TEXT, SpecialFunction TEXT);
CREATE TABLE Divisions (Id TEXT, Name TEXT);
CREATE TABLE UserDivisions (UserId TEXT, DivisionId TEXT);
CREATE TABLE Workstations (Id TEXT, Name TEXT);
CREATE TABLE WorkstationAppItems (WsId TEXT, ItemId TEXT);
CREATE TABLE Licenses (Name TEXT);
