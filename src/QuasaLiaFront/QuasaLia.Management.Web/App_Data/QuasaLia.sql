CREATE TABLE Administrators (ID INTEGER PRIMARY KEY, UserName TEXT);
CREATE TABLE Users (ID INTEGER PRIMARY KEY, NickName TEXT);
CREATE TABLE Message (ID INTEGER PRIMARY KEY, [From] INT, [To] INT, Content TEXT, CreatedTime DATETIME, MsgCategory TEXT, ProjectId INT, ProposalId INT, Status TEXT, CreatedBy TEXT);
