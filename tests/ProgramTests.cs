using System;
using System.Data;
using Xunit;
using static Workplace;

/// <summary>
/// The program as it is started: the nightly and the full update, on both paths, against the
/// web-services stand-in.
/// </summary>
public class ProgramTests
{
    /// <summary>
    /// Fixed-width line: SPI 13, names 35 and 140, service level 5, then start and end times of 22
    /// each, 237 characters in all; month 13 makes the start time unreadable.
    /// </summary>
    static readonly string BadStartLine = "5555555550001" + "GREEN".PadRight(35) + "ROSE".PadRight(140) + "1".PadRight(5) + "2020-13-45".PadRight(22) + "2099-12-31T00:00:00.0Z";
    static readonly string BlankSpiLine = "".PadRight(13) + "GRAY".PadRight(175) + "1".PadRight(5) + "2020-01-15T00:00:00.0Z" + "2099-12-31T00:00:00.0Z";

    static string Prescriber(string spi)
    {
        // Rows[0] throws when the SPI has no row, so this only suits prescribers already in the
        // sample.
        DataRow row = DB.GetData("select * from rx_prescriber where Sure_Scripts_SPI = '" + spi + "'").Rows[0];
        return row["SS_ServiceLevel"] + "|" + row["SS_ActiveStartTime"] + "|" + row["SS_ActiveEndTime"] + "|" + row["IsSureScript"];
    }

    static void AssertUpdated()
    {
        // Times come back as MM/dd/yyyy text, and the last field of 1 marks a Surescripts
        // prescriber.
        Assert.Equal("1|01/15/2020|12/31/2099|1", Prescriber("1234567890001"));
        Assert.Equal("11|03/10/2019|01/01/2030|1", Prescriber("1234567890003"));
        Assert.Equal("Total : 3 Prescriber Updated From Surescript.", DB.GetData("select Description from Rx_DailyActivityLog").Rows[0][0]);
        Assert.Equal(0, DB.GetData("select * from SS_DownloadFullPrescriberDirectory").Rows.Count);
    }

    static void Prepare(string live, string fullyUpdate = "'2999-01-01'")
    {
        Create(withSample: true);
        DB.GetData("update ss_setting set SS_Live = '" + live + "', SS_FullyPrescriberUpdate = " + fullyUpdate);
    }

    [Fact]
    public void NightlyUpdateOnProductionUpdatesPrescribersOnFileAndSkipsBadRows()
    {
        Serve(BadStartLine, BlankSpiLine);
        Prepare("1");
        RunProgram();

        AssertUpdated();
        // The row with the bad start time is left as it was and the failure is logged, while the
        // other rows still update.
        Assert.Equal("|||0", Prescriber("5555555550001"));
        Assert.Contains("Function Name : UpdateDirectoryPrescriberToLocalDB", ErrorLog());
        Assert.Equal(0, DB.GetData("select * from rx_prescriber where Sure_Scripts_SPI = '9999999990001'").Rows.Count);
        Assert.Equal(DateTime.Today.AddDays(1), DateOf("SS_NightlyUpdate"));
        Assert.Equal(new DateTime(2999, 1, 1), DateOf("SS_FullyPrescriberUpdate"));
    }

    [Fact]
    public void NightlyUpdateOnStagingUpdatesPrescribersOnFile()
    {
        Serve();
        Prepare("0");
        RunProgram();

        AssertUpdated();
        Assert.Equal(DateTime.Today.AddDays(1), DateOf("SS_NightlyUpdate"));
    }

    [Fact]
    public void FullDownloadRunsWhenDueAndMovesItsDateSevenDaysOn()
    {
        Serve();
        Prepare("0", "null");
        // A far-off nightly date keeps the nightly request from running, so only the full download
        // updates prescribers.
        DB.GetData("update ss_setting set SS_NightlyUpdate = '2999-01-01'");
        RunProgram();

        AssertUpdated();
        Assert.Equal(DateTime.Today.AddDays(7), DateOf("SS_FullyPrescriberUpdate"));
        Assert.Equal(new DateTime(2999, 1, 1), DateOf("SS_NightlyUpdate"));
    }

    [Fact]
    public void NothingIsUpdatedFromAShortLineWithoutAUserNameOrWithAnUnknownDirectoryAddress()
    {
        // A line of 18 characters stops the whole run: no prescriber updates and no nightly date
        // is stored.
        Serve("1234567890002JONES");
        Prepare("0");
        RunProgram();
        Assert.Equal("|||0", Prescriber("1234567890001"));
        Assert.Equal(0, DB.GetData("select * from ss_setting where SS_NightlyUpdate is not null").Rows.Count);

        DB.GetData("update ss_setting set Stagging_Directory_UserName = ''");
        RunProgram();
        Assert.Equal("|||0", Prescriber("1234567890001"));
        Assert.Equal(0, DB.GetData("select * from Rx_DailyActivityLog").Rows.Count);
        Assert.Equal(0, DB.GetData("select * from ss_setting where SS_NightlyUpdate is not null").Rows.Count);

        DB.GetData("update ss_setting set Stagging_Directory_UserName = 'diruser', Stagging_PostDirectoryMsg_URL = 'http://localhost:8731/nodirectory'");
        RunProgram();
        Assert.Equal("|||0", Prescriber("1234567890001"));
        Assert.Contains("Directory address not known", ErrorLog());
        Assert.Equal(0, DB.GetData("select * from ss_setting where SS_NightlyUpdate is not null").Rows.Count);
    }

    [Fact]
    public void StartWithoutConfigFileLogsIt()
    {
        Create(withConfig: false);
        RunProgram();
        Assert.Contains("LogWrite : Missing config file : c:\\belmerix\\dbconfig.txt", ErrorLog());
    }
}
