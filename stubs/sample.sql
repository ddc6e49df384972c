-- Sample rows for the start command: settings pointing at the web-services stand-in on this machine.
insert into ss_setting (SS_Live,
    Production_PostDirectoryMsg_URL, Production_Directory_UserName, Production_Directory_Password, Production_FileDownload_URL,
    Production_Incoming_UserName, Production_Incoming_Password,
    Stagging_PostDirectoryMsg_URL, Stagging_Directory_UserName, Stagging_Directory_Password, Stagging_FileDownload_URL,
    SS_NightlyUpdate, SS_FullyPrescriberUpdate)
values ('1',
    'http://localhost:8731/directory', 'diruser', 'dirpass', 'http://localhost:8731/files/',
    'incominguser', 'incomingpass',
    'http://localhost:8731/directory', 'diruser', 'dirpass', 'http://localhost:8731/files/',
    null, null);

insert into rx_pharmacy (Name) values ('Main Street Pharmacy');

insert into mModuleConfig (ModuleName) values ('HLSWebService');

insert into rx_prescriber (RecordID, Sure_Scripts_SPI, IsSureScript) values
    (1, '1234567890001', '0'),
    (2, '1234567890002', '0'),
    (3, '1234567890003', '0'),
    (4, '5555555550001', '0');

insert into SS_Dir_ErrorCode (MsgType, Code, Header) values
    ('Error', '1000', 'Directory address not known'),
    ('Error', '1010', 'Not a directory download request');
