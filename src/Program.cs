/*
 * Runs the prescriber directory jobs once. It loads configuration, names the log, then reads two
 * due dates from ss_setting and starts the nightly update and the full directory download when
 * each is due. Both jobs share one downloader and one try block, so an exception in the nightly
 * update skips the full download and is written to the error log.
 */
using System;
using System.Linq;
using System.Data;

class Program
{
    static void Main(string[] args)
    {
        //Read config file.
        if (!ClsConfig.ConfigReadFile())
        {
            Errorlog.TextLog("Missing config file : c:\\belmerix\\dbconfig.txt");
            // Without configuration, no database work is attempted.
            return;
        }
        ClsGeneral.SureScriptPrescriberUpdateLog = "SureScriptDirectoryUpdateService";

        try
        {

            PrescriberDirectoryDownload presDirDown = new PrescriberDirectoryDownload();
            // isnull with getdate() turns a missing date into today, so an unset setting counts as
            // due.
            DataTable dt = DB.GetData("select isnull(SS_NightlyUpdate,getdate()) as 'SS_NightlyUpdate' from ss_setting");
            if (dt.Rows.Count > 0)
            {
                // Only the date parts are compared. A stored date of today or earlier runs the
                // update, and one set for tomorrow skips it.
                if (System.DateTime.Now.Date >= Convert.ToDateTime(dt.Rows[0]["SS_NightlyUpdate"].ToString()).Date)
                {
                    Console.WriteLine("------- Prescriber Nightly Update Start on " + System.DateTime.Now + " ....Please Do not Close Window --------------------------");
                    presDirDown.UpdatePrescriberByDownloadDirectory();
                    Console.WriteLine("------- Prescriber Nightly Update Complete on " + System.DateTime.Now + " ....Please Do not Close Window -----------------------");
                }
            }
            // The full directory download is due the same way as the nightly update.
            dt = DB.GetData("select isnull(SS_FullyPrescriberUpdate,getdate()) as 'SS_FullyPrescriberUpdate' from ss_setting");
            if (dt.Rows.Count > 0 && System.DateTime.Now.Date >= Convert.ToDateTime(dt.Rows[0]["SS_FullyPrescriberUpdate"].ToString()).Date)
            {
                Console.WriteLine("------- Prescriber Full Directory Update Start on " + System.DateTime.Now + " ....Please Do not Close Window --------------------------");
                presDirDown.FullyDownloadPrescriberUpdate();
                Console.WriteLine("------- Prescriber Full Directory Update Complete on " + System.DateTime.Now + " ....Please Do not Close Window -----------------------");
            }
        }
        catch (Exception ex)
        {
            // This is the four-argument overload, so no stack trace is written to the log.
            Errorlog.WriteError("SureScriptPresDirUpdate", "Execute Prescriber Nightly Directory Update", ex.Message, null);
        }
    }
}
