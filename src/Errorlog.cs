/*
 * Writes diagnostic text to a per-day file and wraps an exception as a DataSet. CreateDS builds a
 * one-table, one-row DataSet holding a fixed code and the exception message. The WriteError
 * overloads and TextLog each format an entry, make sure an Error folder exists under the
 * application base directory, and add the entry to a file named for the current day, so all
 * entries of one day share one file. WriteError swallows any failure, while TextLog passes it on
 * to the caller.
 */
using System;
using System.Data;
using System.IO;

public static class Errorlog
{
    public static DataSet CreateDS(Exception ex)
    {
        DataSet dsMsg = new DataSet();

        DataTable dt = new DataTable();

        // Column names come from the ErrorCode member names, so a reader looks the values up by
        // those same names.
        DataColumn errorCode = new DataColumn(ErrorCode.Code.ToString(), typeof(string));
        dt.Columns.Add(errorCode);

        DataColumn msg = new DataColumn(ErrorCode.Message.ToString(), typeof(string));
        dt.Columns.Add(msg);

        DataRow dr = dt.NewRow();
        // The code is always the string "-1", whatever the exception.
        dr[ErrorCode.Code.ToString()] = "-1";
        dr[ErrorCode.Message.ToString()] = ex.Message;

        dt.Rows.Add(dr);

        dsMsg.Tables.Add(dt);
        // Marks the new row as Unchanged, so the DataSet reports no pending changes to whoever
        // receives it.
        dsMsg.AcceptChanges();

        return dsMsg;
    }

    public static void WriteError(string ClassFile, string FunctionName, string ErrorMessage, string StackTrace, DataTable dtmail)
    {
        string textwritetofile = "";

        try
        {

            string Errorlogpath = AppDomain.CurrentDomain.BaseDirectory + @"Error";
            // There is one file per calendar day, named dd-MM-yyyy.txt, while the timestamp inside
            // each entry uses a 12-hour clock with AM/PM.
            string ErrorFilefullpath = Errorlogpath + "\\" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt";

            // Trim is called on every argument, so a null argument throws here and the empty catch
            // drops the whole entry.
            textwritetofile = "Class Name : " + ClassFile.Trim() + "\r\nFunction Name : " + FunctionName.Trim() + "\r\nError Message : " + ErrorMessage.Trim() + "\r\nStack Trace : " + StackTrace.Trim() + "\r\nDate : " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "\r\n=========================================================\r\n\r\n";

            // The folder is created before the write because writing into a missing directory
            // fails.
            if (!Directory.Exists(Errorlogpath))
                Directory.CreateDirectory(Errorlogpath);

            // The first entry of the day creates the file, and later entries append to it.
            if (!File.Exists(ErrorFilefullpath))
                File.WriteAllText(ErrorFilefullpath, textwritetofile);
            else
                File.AppendAllText(ErrorFilefullpath, textwritetofile);
        }
        catch
        {

        }

    }

    public static void WriteError(string ClassFile, string FunctionName, string ErrorMessage, string StackTrace)
    {
        string textwritetofile = "";

        try
        {

            string Errorlogpath = AppDomain.CurrentDomain.BaseDirectory + @"Error";
            string ErrorFilefullpath = Errorlogpath + "\\" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt";

            textwritetofile = "Class Name : " + ClassFile.Trim() + "\r\nFunction Name : " + FunctionName.Trim() + "\r\nError Message : " + ErrorMessage.Trim() + "\r\nDate : " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "\r\n=========================================================\r\n\r\n";

            if (!Directory.Exists(Errorlogpath))
                Directory.CreateDirectory(Errorlogpath);

            if (!File.Exists(ErrorFilefullpath))
                File.WriteAllText(ErrorFilefullpath, textwritetofile);
            else
                File.AppendAllText(ErrorFilefullpath, textwritetofile);
        }
        catch
        {

        }

    }

    public static void TextLog(string TexttoWrite)
    {
        string textwritetofile = "";
        try
        {

            string Errorlogpath = AppDomain.CurrentDomain.BaseDirectory + @"Error";
            string ErrorFilefullpath = Errorlogpath + "\\" + DateTime.Now.ToString("dd-MM-yyyy") + ".txt";

            textwritetofile = "LogWrite : " + TexttoWrite.Trim() + "\r\n" + "Date : " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + "\r\n";
            textwritetofile += "\r\n=========================================================\r\n\r\n";

            if (!Directory.Exists(Errorlogpath))
                Directory.CreateDirectory(Errorlogpath);

            if (!File.Exists(ErrorFilefullpath))
                File.WriteAllText(ErrorFilefullpath, textwritetofile);
            else
                File.AppendAllText(ErrorFilefullpath, textwritetofile);
        }
        catch (Exception ex)
        {
            // Rethrows, so unlike WriteError the caller sees a failed log write.
            throw ex;
        }
    }

}
