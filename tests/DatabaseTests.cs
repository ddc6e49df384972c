/*
 * Tests that run the program's database methods and raw statements against a fresh SQLite database
 * from Workplace.Create. They check that rows are replaced and lookups answered, and that the
 * T-SQL forms the program sends come out as SQL Server would give them.
 */
using System;
using System.Data;
using Xunit;
using static Workplace;

/// <summary>
/// What only needs the database, and the T-SQL forms the program sends.
/// </summary>
public class DatabaseTests
{
    [Fact]
    public void PrescriberMasterDataReplacesRowsBySpi()
    {
        Create();
        DB.GetData("insert into ss_prescriberMaster (SPI, LastName, ServiceLevel) values ('100', 'OLD', 1)");
        DataTable master = new DataTable();
        master.Columns.Add("RecordID", typeof(int));
        master.Columns.Add("SPI", typeof(string));
        master.Columns.Add("LastName", typeof(string));
        master.Columns.Add("ServiceLevel", typeof(int));
        master.Rows.Add(7, "100", "O'NEIL", 3);
        master.Rows.Add(8, "200", "SMITH", 5);

        // SPI 100 already exists as OLD, so the call must replace that row rather than add one,
        // and O'NEIL's apostrophe must reach the table intact.
        new PrescriberDirectoryDownload().SSPrescriberMasterData(master);

        DataTable rows = DB.GetData("select SPI, LastName, typeof(ServiceLevel), ServiceLevel, RecordID from ss_prescriberMaster order by SPI");
        Assert.Equal(2, rows.Rows.Count);
        // typeof gives SQLite's storage class, so 'integer' shows ServiceLevel went in as a
        // number; the empty last field is a null RecordID, so the input's 7 and 8 are not stored.
        Assert.Equal("100|O'NEIL|integer|3|", string.Join("|", rows.Rows[0].ItemArray));
        Assert.Equal("200|SMITH|integer|5|", string.Join("|", rows.Rows[1].ItemArray));
    }

    [Fact]
    public void LookUpsFindMatchesAndAnswerBlankOnMisses()
    {
        Create();
        DB.GetData("insert into rx_master (RecordID, Type, TransmitCode) values (11, 'state', 'NY'), (12, 'AMA_Speciality_Code', 'FM')");
        DB.GetData("insert into SS_Dir_ErrorCode (MsgType, Code, Header) values ('Error', '1000', 'First'), ('Error', '1000', 'Second')");
        PrescriberDirectoryDownload download = new PrescriberDirectoryDownload();

        Assert.Equal("11", download.GetStateMaster("NY"));
        // FM exists only with the specialty type, so the state lookup misses and answers a blank.
        Assert.Equal("", download.GetStateMaster("FM"));
        Assert.Equal("12", download.GetSpecialityMaster("FM"));
        Assert.Equal("", download.GetSpecialityMaster("NY"));
        // Both matching Headers come back in insertion order, each followed by CRLF.
        Assert.Equal("First\r\nSecond\r\n", download.getErrorDescription("Error", "1000"));
        Assert.Equal("", download.getErrorDescription("Error", "2000"));
    }

    [Fact]
    public void TSqlFormsGiveWhatSqlServerWould()
    {
        Create();
        DB.GetData("insert into ss_setting (SS_Live) values ('1'), ('0')");

        Assert.Equal(DateTime.Today, Convert.ToDateTime(DB.GetData("select isnull(SS_NightlyUpdate,getdate()) as 'SS_NightlyUpdate' from ss_setting").Rows[0]["SS_NightlyUpdate"].ToString()).Date);
        DataTable top = DB.GetData("select top 1 * from ss_setting");
        Assert.Equal(1, top.Rows.Count);
        // With no order by, the limit keeps SQLite's first row, here the first one inserted.
        Assert.Equal("1", top.Rows[0]["SS_Live"]);
        DB.GetData("update ss_setting set SS_NightlyUpdate=DateAdd(day, 1, getdate())");
        Assert.Equal(DateTime.Today.AddDays(1), DateOf("SS_NightlyUpdate"));
    }
}
