/*
 * Tests of the error log writer, CreateDS, getenumstring, the UTC date helpers and the config
 * reader, mostly needing no database; the log checks read the day's file under the binary's Error
 * folder.
 */
using System;
using System.Data;
using System.IO;
using WebServicesStub;
using Xunit;
using static Workplace;

/// <summary>
/// Logging, the enum names, the date helpers and the config file.
/// </summary>
public class HelperTests
{
    [Fact]
    public void WriteErrorLogsBothOverloadsAndDropsANullStackTraceInTheLongOne()
    {
        Create(withConfig: false);
        Errorlog.WriteError("ClassA", "FunctionA", "MessageA", null);
        Errorlog.WriteError("ClassB", "FunctionB", "MessageB", "TraceB", null);
        Errorlog.WriteError("ClassC", "FunctionC", "MessageC", null, null);
        Errorlog.TextLog("Text D");

        string log = ErrorLog();
        Assert.Contains("Class Name : ClassA\r\nFunction Name : FunctionA\r\nError Message : MessageA\r\nDate : ", log);
        Assert.Contains("Error Message : MessageB\r\nStack Trace : TraceB\r\n", log);
        // The five-argument overload with a null stack trace writes nothing at all, unlike the
        // four-argument one.
        Assert.DoesNotContain("ClassC", log);
        Assert.Contains("LogWrite : Text D\r\nDate : ", log);
    }

    [Fact]
    public void CreateDSWrapsTheException()
    {
        DataSet ds = Errorlog.CreateDS(new Exception("failed"));
        DataRow row = ds.Tables[0].Rows[0];
        Assert.Equal("-1", row["Code"]);
        Assert.Equal("failed", row["Message"]);
        // The row has been accepted, so it reads as Unchanged rather than Added.
        Assert.Equal(DataRowState.Unchanged, row.RowState);
    }

    [Fact]
    public void EnumStringsNameMembersNumbersAndBlanks()
    {
        Assert.Equal("Message", getenum.getenumstring("Error", 1));
        // MARStatus has no members, so the number itself comes back as text; an unknown enum name
        // gives a blank.
        Assert.Equal("7", getenum.getenumstring("MARStatus", 7));
        Assert.Equal("", getenum.getenumstring("Unknown", 1));
    }

    [Fact]
    public void DateHelpersConvertBetweenUtcTextAndDates()
    {
        // The expected text keeps 14:07:09 as given, with .0Z appended, so no shift to UTC is
        // expected.
        Assert.Equal("2026-03-05T14:07:09.0Z", PrescriberDirectoryDownload.FormatDateTimeToUTC(new DateTime(2026, 3, 5, 14, 7, 9)));
        Assert.Equal("03/05/2026", PrescriberDirectoryDownload.FormatUTCToDateTime("2026-03-05T23:59:59.0Z"));
        Assert.Equal("", PrescriberDirectoryDownload.FormatUTCToDateTime(""));
        // A date without a time part is refused with an exception; only an empty string gives a
        // blank.
        Assert.Throws<FormatException>(() => PrescriberDirectoryDownload.FormatUTCToDateTime("2026-03-05"));
    }

    [Fact]
    public void ConfigFileGivesTheDecodedConnectionString()
    {
        Create(withConfig: false);
        string connection = "Data Source=server;Initial Catalog=rx;Password=p=w'd";
        File.WriteAllText("c:/belmerix/dbconfig.txt", "OTHER=1\nDBCONFIG=" + StubServer.Encode(connection) + "\n");

        Assert.True(ClsConfig.ConfigReadFile());
        Assert.Equal("1", ClsConfig.ConfigList["OTHER"]);
        // The decoded value must match exactly, its '=' signs and quote included.
        Assert.Equal(connection, ClsGeneral.DecodePassword(ClsConfig.ConfigList["DBCONFIG"].ToString()));
    }
}
