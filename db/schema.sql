-- Tables and columns the program reads and writes (T-SQL; sqlite3 loads it as well).

create table ss_setting (
    SS_Live varchar(1),
    Production_PostDirectoryMsg_URL varchar(500),
    Production_Directory_UserName varchar(100),
    Production_Directory_Password varchar(100),
    Production_FileDownload_URL varchar(500),
    Production_Incoming_UserName varchar(100),
    Production_Incoming_Password varchar(100),
    Stagging_PostDirectoryMsg_URL varchar(500),
    Stagging_Directory_UserName varchar(100),
    Stagging_Directory_Password varchar(100),
    Stagging_FileDownload_URL varchar(500),
    SS_NightlyUpdate datetime,
    SS_FullyPrescriberUpdate datetime
);

create table rx_pharmacy (
    Name varchar(100)
);

create table rx_prescriber (
    RecordID int identity(1,1) primary key,
    Sure_Scripts_SPI varchar(35),
    SS_ServiceLevel varchar(10),
    SS_ActiveStartTime varchar(10),
    SS_ActiveEndTime varchar(10),
    IsSureScript varchar(1)
);

create table SS_DownloadFullPrescriberDirectory (
    SPI varchar(35),
    LastName varchar(35),
    FirstName varchar(35),
    MiddleName varchar(35),
    AddressLine1 varchar(35),
    AddressLine2 varchar(35),
    ServiceLevel varchar(10),
    ActiveStartTime varchar(22),
    ActiveEndTime varchar(22),
    CreatedDate datetime
);

-- The directory file's fixed-width layout: Start is 1-based.
create table SS_Dir_PrescriberFormat (
    Field varchar(50),
    Start int,
    Width int
);

create table Rx_DailyActivityLog (
    LogType varchar(100),
    Description varchar(500)
);

create table SS_Dir_ErrorCode (
    MsgType varchar(50),
    Code varchar(10),
    Header varchar(500)
);

create table rx_master (
    RecordID int identity(1,1) primary key,
    Type varchar(50),
    TransmitCode varchar(50)
);

create table ss_prescriberMaster (
    RecordID int identity(1,1) primary key,
    SPI varchar(35),
    LastName varchar(35),
    FirstName varchar(35),
    MiddleName varchar(35),
    AddressLine1 varchar(35),
    AddressLine2 varchar(35),
    ServiceLevel int,
    ActiveStartTime varchar(22),
    ActiveEndTime varchar(22)
);

create table mModuleConfig (
    ModuleName varchar(100)
);

insert into SS_Dir_PrescriberFormat (Field, Start, Width) values
    ('SPI', 1, 13),
    ('LastName', 14, 35),
    ('FirstName', 49, 35),
    ('MiddleName', 84, 35),
    ('AddressLine1', 119, 35),
    ('AddressLine2', 154, 35),
    ('ServiceLevel', 189, 5),
    ('ActiveStartTime', 194, 22),
    ('ActiveEndTime', 216, 22);
