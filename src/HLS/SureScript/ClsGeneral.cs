/*
 * Builds the directory download request as XML text: a Message whose Header holds the From user, a
 * random MessageID and the current UTC SentTime, and whose Body holds DirectoryDownload. The
 * nightly request puts a DirectoryDate of the previous day in it, and the full request leaves it
 * empty. Both read the From user from the first row of the settings table.
 */
using System;
using System.Data;
using System.Xml.Linq;
using HLS.SureScript.Classes;

namespace HLS.SureScript
{
    /// <summary>
    /// Builds the directory messages sent to Surescripts.
    /// </summary>
    public class ClsGeneral
    {
        private readonly string ConnectionString;

        public ClsGeneral(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// The nightly request: the directory changes since the day before.
        /// </summary>
        public string DirectoryDownloadRequest(DataTable dtSetting)
        {
            // Local midnight of the day before, so a run at any hour on the 5th asks for changes
            // since the 4th at 00:00.
            return DownloadRequest(dtSetting, new XElement(XName.Get("DirectoryDate", Message.Namespace), PrescriberDirectoryDownload.FormatDateTimeToUTC(DateTime.Now.Date.AddDays(-1))));
        }

        /// <summary>
        /// The request for the whole directory.
        /// </summary>
        public string FullyDirectoryDownloadRequest(DataTable dtSetting)
        {
            return DownloadRequest(dtSetting);
        }

        private string DownloadRequest(DataTable dtSetting, params object[] download)
        {
            // An SS_Live of '1' after trimming picks the production user and anything else picks
            // staging; an empty table throws at Rows[0].
            string from = dtSetting.Rows[0][dtSetting.Rows[0]["SS_Live"].ToString().Trim() == "1" ? "Production_Directory_UserName" : "Stagging_Directory_UserName"].ToString().Trim();
            XNamespace ns = Message.Namespace;
            XElement message = new XElement(ns + "Message",
                new XElement(ns + "Header",
                    new XElement(ns + "From", from),
                    new XElement(ns + "MessageID", GenerateUniqueIntegerID()),
                    new XElement(ns + "SentTime", PrescriberDirectoryDownload.FormatDateTimeToUTC(DateTime.UtcNow))),
                new XElement(ns + "Body", new XElement(ns + "DirectoryDownload", download)));
            return message.ToString();
        }

        /// <summary>
        /// A random ID of 8 to 10 digits.
        /// </summary>
        public static int GenerateUniqueIntegerID()
        {
            // Next excludes its upper bound, so IDs run from 10000000 to 2147483646; repeats are
            // possible.
            return new Random(Guid.NewGuid().GetHashCode()).Next(10000000, int.MaxValue);
        }
    }
}
