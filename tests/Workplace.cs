using System;
using System.IO;
using WebServicesStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A working folder as the program runs in: the config file, a SQLite database from db/schema.sql,
/// an empty Error log, and the web-services stand-in serving the directory file.
/// </summary>
static class Workplace
{
    static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
    static readonly string Root = Path.Combine(Path.GetTempPath(), "SureScriptPresDirUpdate.Tests");
    public static readonly string DirectoryFile = Path.Combine(Root, "directory.txt");
    static StubServer server;

    public static void Create(bool withConfig = true, bool withSample = false)
    {
        string work = Path.Combine(Root, "work");
        if (Directory.Exists(work)) Directory.Delete(work, true);
        Directory.CreateDirectory(Path.Combine(work, "c:/belmerix"));
        Directory.SetCurrentDirectory(work);
        // The program's Error log lives under the binary folder, outside work, so it is cleared
        // separately.
        if (Directory.Exists(Bin + "Error")) Directory.Delete(Bin + "Error", true);
        if (!withConfig) return;
        File.WriteAllText("c:/belmerix/dbconfig.txt", "DBCONFIG=" + StubServer.Encode("Data Source=" + Path.Combine(work, "test.db")) + "\n");
        ClsConfig.ConfigReadFile();
        DB.GetData(File.ReadAllText(Path.Combine(Bin, "schema.sql")));
        if (withSample) DB.GetData(File.ReadAllText(Path.Combine(Bin, "sample.sql")));
    }

    /// <summary>Starts the stand-in once; each test writes the directory file it serves.</summary>
    public static void Serve(params string[] extraLines)
    {
        Directory.CreateDirectory(Root);
        File.WriteAllText(DirectoryFile, File.ReadAllText(Path.Combine(Bin, "directory.txt")) + string.Join("", Array.ConvertAll(extraLines, l => l + "\n")));
        // The server is static and started once; later calls only rewrite the file, which it zips
        // anew for each request.
        if (server != null) return;
        server = new StubServer(DirectoryFile);
        server.Start();
    }

    public static void RunProgram()
    {
        // Main runs in this process with no arguments, so it sees the work folder that Create made
        // current.
        typeof(ClsConfig).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
    }

    public static DateTime DateOf(string column)
    {
        // Reads the first settings row; a null column throws in Convert.ToDateTime.
        return Convert.ToDateTime(DB.GetData("select " + column + " from ss_setting").Rows[0][0]).Date;
    }

    public static string ErrorLog()
    {
        string file = Bin + "Error/" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt";
        return File.Exists(file) ? File.ReadAllText(file) : "";
    }
}
