/*
 * Downloads a prescriber directory file from a remote directory service, loads its fixed-width
 * records into a staging table, and copies service level and active dates onto matching local
 * prescribers. A nightly run and a full run share one pipeline. Settings come from ss_setting, and
 * SS_Live picks the production or staging endpoint. A request XML is posted, the returned link is
 * downloaded as a zip, and the zip's last entry is extracted. That entry is parsed with the column
 * layout in SS_Dir_PrescriberFormat and applied by SPI. PrescriberZipFile must run before
 * UnzipPrescriberDir on the same instance, because it sets the folder they share; errors are
 * mostly logged through Errorlog and end the run quietly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using SureScriptPresDirUpdate.HLSWebRef;
using SureScriptPresDirUpdate.SureScriptWebRef;
using System.Net;
using HLS.SureScript;
using HLS.SureScript.Classes;

/// <summary>
/// Holds the web service proxies and the zip folder between calls, so one instance carries state
/// from the download step into the unzip step.
/// </summary>
class PrescriberDirectoryDownload
{
    /// <summary>
    /// Staging-side proxy, created on first use and then reused; it posts the directory request and
    /// fetches the zip address when SS_Live is not "1".
    /// </summary>
    HLSWebService HLSServiceRef;

    /// <summary>
    /// Production-side proxy, created on first use and then reused for later calls on this
    /// instance.
    /// </summary>
    SurescriptsWebService SureScriptWebRef;

    /// <summary>
    /// Replaced by a new MyWebClient on every download and disposed when that download ends, so it
    /// is not reused between calls.
    /// </summary>
    WebClient client;

    /// <summary>
    /// Rebuilt from the decoded DBCONFIG entry each time a request XML is needed.
    /// </summary>
    HLS.SureScript.ClsGeneral objGeneral;

    /// <summary>
    /// Folder the zip is saved to; PrescriberZipFile sets it and UnzipPrescriberDir reads it,
    /// returning "" while it is still empty.
    /// </summary>
    private string ZipDirPath = "";

    /// <summary>
    /// Nightly incremental update. A missing settings row, file URL, user name, password, pharmacy
    /// row or request XML ends the method without a log entry. After the file has been parsed,
    /// SS_NightlyUpdate is set to one day after the current time.
    /// </summary>
    public void UpdatePrescriberByDownloadDirectory()
    {
        try
        {
            string result = "";
            string PostDirectoryMsgURL = "";
            string UserName = "";
            string Password = "";
            string FileDownLoadURL = "";

            // Only the first settings row is used; with no rows nothing runs.
            DataTable dtSetting = DB.GetData("select top 1 * from ss_setting");
            if (!(dtSetting.Rows.Count > 0)) return;
            // "1" selects the Production_ columns; any other value, including blank, selects the
            // Stagging_ columns.
            if (dtSetting.Rows[0]["SS_Live"].ToString().Trim() == "1") // Production server
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Production_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Production_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Production_Directory_Password"].ToString().Trim();
                FileDownLoadURL = dtSetting.Rows[0]["Production_FileDownload_URL"].ToString().Trim();
                if (FileDownLoadURL == "") return;
                if (UserName == "") return;
                if (Password == "") return;
                if (SureScriptWebRef == null) SureScriptWebRef = new SurescriptsWebService();
                string XMLReq = "";
                DataTable dtPharmacy = DB.GetData("select top 1 * from rx_pharmacy");
                if (!(dtPharmacy.Rows.Count > 0)) return;
                // Decodes the DBCONFIG configuration entry and builds the helper that writes the
                // request XML from the settings row.
                this.objGeneral = new HLS.SureScript.ClsGeneral(ClsGeneral.DecodePassword(ClsConfig.ConfigList["DBCONFIG"].ToString()));
                XMLReq = objGeneral.DirectoryDownloadRequest(dtSetting);
                if (XMLReq == "") return;
                // The web service call never times out, because a directory request can
                // run for a long time.
                SureScriptWebRef.Timeout = System.Threading.Timeout.Infinite;
                // Production makes one call that posts the request and fetches the file. The name
                // passed is "N_" followed by today's month, day and year, and the returned value
                // is used directly as the address for PrescriberZipFile.
                result = SureScriptWebRef.SSDirectoryDownloadRequest(PostDirectoryMsgURL, FileDownLoadURL, "N_" + DateTime.Now.Date.ToString("MMddyyy"), dtPharmacy.Rows[0]["Name"].ToString().Trim(), UserName, Password, XMLReq);
                // Written to the error log as a trace of each nightly download address, not
                // because anything went wrong.
                Errorlog.WriteError("PrescriberDirectoryDownload", "Nightly Download file - N_" + DateTime.Now.Date.ToString("MMddyyy"), "Download url - " + result, null);
            }
            else
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Stagging_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Stagging_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Stagging_Directory_Password"].ToString().Trim();
                FileDownLoadURL = dtSetting.Rows[0]["Stagging_FileDownload_URL"].ToString().Trim();
                if (FileDownLoadURL == "") return;
                if (UserName == "") return;
                if (Password == "") return;
                try
                {
                    // DirectoryDownloadRequest logs its own errors and returns "", so a failed
                    // request normally reaches the empty check below rather than this catch.
                    result = DirectoryDownloadRequest();
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("PrescriberDirectoryDownload", "UpdatePrescriberByDownloadDirectory", ex.Message, null);
                    return;
                }                
                                
                if (result == "")
                {
                    Errorlog.WriteError("PrescriberDirectoryDownload", "btnFullyPrescriberData_Click", "No Update found in Surescript Directory.", null);
                    return;
                }
                if (HLSServiceRef == null) HLSServiceRef = new HLSWebService();
                HLSServiceRef.Timeout = System.Threading.Timeout.Infinite;
                // The link from the reply is appended to the configured file download URL; the
                // service's answer replaces result and becomes the address downloaded next.
                result = HLSServiceRef.SSPrescriberZipDownload(FileDownLoadURL + result, result, UserName, Password);
            }
            // This check also covers the production branch, whose call result has not been tested
            // yet.
            if (result == "")
            {
                Errorlog.WriteError("PrescriberDirectoryDownload", "btnFullyPrescriberData_Click", "No Update found in Surescript Directory.", null);
                return;
            }

            // An empty path means the download did not complete; PrescriberZipFile has already
            // logged why.
            string filePath = PrescriberZipFile(result);
            if (filePath == "") return;

            // Only the last entry of the archive is extracted; an empty path means there was no
            // entry or the unzip hit an error, which is already logged.
            string path = UnzipPrescriberDir(filePath);

            if (path == "")
            {
                return;
            }

            // Both the nightly and the full paths load into the same staging table, so the two
            // must not run at the same time. A failed load throws, which ends the run here.
            ExtractPrescriberDirFile(path, "SS_DownloadFullPrescriberDirectory");

            // Applies the staged rows to rx_prescriber and then empties the staging table.
            UpdateDownloadPrescriber(PostDirectoryMsgURL, "SS_DownloadFullPrescriberDirectory");

            // Reached only if nothing above returned early or threw, so a run that stopped earlier
            // leaves SS_NightlyUpdate unchanged.
            DB.GetData("update ss_setting set SS_NightlyUpdate=DateAdd(day, 1, getdate())");
        }
        catch (Exception ex)
        {
            Errorlog.WriteError("PrescriberDirectoryDownload", "UpdatePrescriberByDownloadDirectory", ex.Message, null);
        }
    }

    /// <summary>
    /// Applies every row of TableName to the local prescribers. The table is cleared only when it
    /// had rows, after they were applied.
    /// </summary>
    public void UpdateDownloadPrescriber(string uri, string TableName)
    {
        try
        {
            DataTable dtDownloadPrescriber = DB.GetData("select * from " + TableName);
            string result = "";
            if ((dtDownloadPrescriber.Rows.Count > 0 && dtDownloadPrescriber != null))
            {
                result = UpdateDirectoryPrescriberToLocalDB(dtDownloadPrescriber);
                if (result != "")
                    Errorlog.WriteError("PrescriberDirectoryDownload", "UpdateDownloadPrescriber", result, null);
                DB.GetData("delete from " + TableName);
            }
            
            // Logs the summary text on every call, including an empty text when nothing was
            // staged.
            Errorlog.WriteError("PrescriberDirectoryDownload", "UpdatePrescriberByDownloadDirectory", result, null);
        }
        catch (Exception ex)
        {
            Errorlog.WriteError("PrescriberDirectoryDownload", "UpdateDownloadPrescriber", ex.Message, null);
        }
    }

    /// <summary>
    /// Matches each staged row to a local prescriber by SPI and updates its service level, active
    /// window and IsSureScript flag; rows with no local match are left alone and not inserted. It
    /// returns summary lines: three matches give "3 Prescriber Updated From Surescript." followed
    /// by CRLF. A row in Rx_DailyActivityLog records the total, even when it is 0.
    /// </summary>
    public string UpdateDirectoryPrescriberToLocalDB(DataTable dtPrescriber)
    {
        int DirCount = 0, UpdateCount = 0;
        string Process = "";
        string query = ""; string Name = ""; string Address1 = ""; string Address2 = "";
        string docType = "1";
        string spi = "";
        for (int i = 0; i < dtPrescriber.Rows.Count; i++)
        {
            // Each row has its own try, so a bad row is logged and the loop moves on. An
            // ActiveStartTime not in the exact UTC pattern is one such bad row.
            try
            {
                query = "";
                spi = dtPrescriber.Rows[i]["SPI"].ToString().Trim();
                // A row with a blank SPI is skipped, and the rows after it are still processed.
                if (spi == "") continue;
                // When several local records share the SPI, only the first one returned is
                // updated.
                DataTable dt = DB.GetData("select recordid from rx_prescriber where Sure_Scripts_SPI='" + SqlEscape(spi) + "'");
                
                Name = dtPrescriber.Rows[i]["LastName"].ToString().Trim() + "," + dtPrescriber.Rows[i]["FirstName"].ToString().Trim();
                if (dtPrescriber.Rows[i]["MiddleName"].ToString().Trim() != "")
                    Name += "," + dtPrescriber.Rows[i]["MiddleName"].ToString().Trim();
                Address1 = dtPrescriber.Rows[i]["AddressLine1"].ToString().Trim();
                Address2 = dtPrescriber.Rows[i]["AddressLine2"].ToString().Trim();
                docType = "1";

                if (dt.Rows.Count > 0)
                {
                    // Start and end times are stored as MM/dd/yyyy text; an empty time is written
                    // as an empty string.
                    query = "update rx_prescriber set SS_ServiceLevel = '" + SqlEscape(dtPrescriber.Rows[i]["ServiceLevel"].ToString().Trim()) + "', SS_ActiveStartTime = '" + FormatUTCToDateTime(dtPrescriber.Rows[i]["ActiveStartTime"].ToString().Trim()) + "', SS_ActiveEndTime = '" + FormatUTCToDateTime(dtPrescriber.Rows[i]["ActiveEndTime"].ToString().Trim()) + "'";
                    query += ", IsSureScript = '1' where Recordid='" + SqlEscape(dt.Rows[0]["Recordid"].ToString().Trim()) + "'";
                    DB.GetData(query);
                    UpdateCount++;
                }
            }
            catch (Exception ex)
            {
                Errorlog.WriteError("PrescriberDirectoryDownload", "UpdateDirectoryPrescriberToLocalDB", ex.Message, null);
            }
        }
        if (DirCount != 0)
        {
            Process += DirCount + " Prescriber Added From Surescript.\r\n";
        }

        if (UpdateCount != 0)
        {
            Process += UpdateCount + " Prescriber Updated From Surescript.\r\n";
            // The count is written into the description as a number, and the log type comes from
            // ClsGeneral.SureScriptPrescriberUpdateLog.
            DB.GetData("insert into Rx_DailyActivityLog(LogType,Description) values('" + ClsGeneral.SureScriptPrescriberUpdateLog + "','Total : " + UpdateCount + " Prescriber Updated From Surescript.')");
        }
        else
        {
            DB.GetData("insert into Rx_DailyActivityLog(LogType,Description) values('" + ClsGeneral.SureScriptPrescriberUpdateLog + "','Total : 0 Prescriber Updated From Surescript.')");
        }
        return Process;
    }

    /*Directory download request from surecript*/
    private string DirectoryDownloadRequest()
    {
        try
        {
            string PrescriberDXML = "";
            string resServices = "";
            string className = "";
            string downloadLink = "";
            objGeneral = new HLS.SureScript.ClsGeneral(ClsGeneral.DecodePassword(ClsConfig.ConfigList["DBCONFIG"].ToString()));
            DeserialiseXMLtoObject deserialiseXML = new DeserialiseXMLtoObject();
            string PostDirectoryMsgURL = "";
            string UserName = "";
            string Password = "";

            DataTable dtSetting = DB.GetData("select top 1 * from ss_setting");
            if (!(dtSetting.Rows.Count > 0)) return "";
            PrescriberDXML = objGeneral.DirectoryDownloadRequest(dtSetting);
            if (PrescriberDXML == "") return "";

            // Only the post URL is required here; the caller has already checked the user name and
            // password.
            if (dtSetting.Rows[0]["SS_Live"].ToString().Trim() == "1") // Production server
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Production_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Production_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Production_Directory_Password"].ToString().Trim();
                if (PostDirectoryMsgURL == "") return "";
                if (SureScriptWebRef == null) SureScriptWebRef = new SurescriptsWebService();
                resServices = SureScriptWebRef.SSDirectoryRequest(PostDirectoryMsgURL, PrescriberDXML);
            }
            else
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Stagging_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Stagging_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Stagging_Directory_Password"].ToString().Trim();
                if (PostDirectoryMsgURL == "") return "";
                if (HLSServiceRef == null) HLSServiceRef = new HLSWebService();
                resServices = HLSServiceRef.SSDirectoryRequest(PostDirectoryMsgURL, PrescriberDXML);
            }

            if (resServices != "")
            {
                // A reply without the text "Message" counts as no update, before any deserialising
                // is tried.
                if (!resServices.Contains("Message"))
                    return "";
                Message objMessage = (Message)deserialiseXML.ReadXMLHeaderString(resServices);
                //Check response type of surescript
                if (className == "") className = this.GetClassName(objMessage.Body.Error);
                if (className == "") className = this.GetClassName(objMessage.Body.Status);
                if (className == "") className = this.GetClassName(objMessage.Body.Verify);
                if (className == "") className = this.GetClassName(objMessage.Body.DirectoryDownloadResponse);

                if (className.ToLower().Trim() == "error")
                {
                    string codeDesc = GetNodeValue(objMessage.Body.Error.DescriptionCode);
                    string code = GetNodeValue(objMessage.Body.Error.Code);
                    string desc = GetNodeValue(objMessage.Body.Error.Description);
                    // Thrown only to reach the catch below. That catch logs the reply's
                    // description with the matching SS_Dir_ErrorCode headers and returns "".
                    throw new Exception("Error - \r\n\r\n" + desc + "\r\n" + this.getErrorDescription(className, codeDesc));
                }

                if (className.ToLower().Trim() == "DirectoryDownloadResponse".ToLower())
                {
                    // The URL node's trimmed text becomes the link; if the node is null the link
                    // stays "".
                    downloadLink = GetNodeValue(objMessage.Body.DirectoryDownloadResponse.URL);
                }
            }

            return downloadLink;
        }
        catch (Exception ex)
        {
            Errorlog.WriteError("PrescriberDirectoryDownload", "DirectoryDownloadRequest", ex.Message, null);
            return "";
        }
            
    }

    /*Download Full Prescriber Directory*/
    private string FullyPrescriberDirectoryDownloadRequest()
    {
        try
        {
            string PrescriberDXML = "";
            string resServices = "";
            string className = "";
            string downloadLink = "";
            objGeneral = new HLS.SureScript.ClsGeneral(ClsGeneral.DecodePassword(ClsConfig.ConfigList["DBCONFIG"].ToString()));
            DeserialiseXMLtoObject deserialiseXML = new DeserialiseXMLtoObject();
            string PostDirectoryMsgURL = "";
            string UserName = "";
            string Password = "";

            DataTable dtSetting = DB.GetData("select top 1 * from ss_setting");
            if (!(dtSetting.Rows.Count > 0)) return "";
            PrescriberDXML = objGeneral.FullyDirectoryDownloadRequest(dtSetting);
            if (PrescriberDXML == "") return "";

            if (dtSetting.Rows[0]["SS_Live"].ToString().Trim() == "1") // Production server
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Production_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Production_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Production_Directory_Password"].ToString().Trim();
                if (PostDirectoryMsgURL == "") return "";
                if (SureScriptWebRef == null) SureScriptWebRef = new SurescriptsWebService();
                resServices = SureScriptWebRef.SSDirectoryRequest(PostDirectoryMsgURL, PrescriberDXML);
            }
            else
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Stagging_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Stagging_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Stagging_Directory_Password"].ToString().Trim();
                if (PostDirectoryMsgURL == "") return "";
                if (HLSServiceRef == null) HLSServiceRef = new HLSWebService();
                resServices = HLSServiceRef.SSDirectoryRequest(PostDirectoryMsgURL, PrescriberDXML);
            }

            if (resServices == "") return "";
            if (resServices != "")
            {
                if (!resServices.Contains("Message"))
                    return "";
                Message objMessage = (Message)deserialiseXML.ReadXMLHeaderString(resServices);
                //Check response type of surescript
                if (className == "") className = this.GetClassName(objMessage.Body.Error);
                if (className == "") className = this.GetClassName(objMessage.Body.Status);
                if (className == "") className = this.GetClassName(objMessage.Body.Verify);
                if (className == "") className = this.GetClassName(objMessage.Body.DirectoryDownloadResponse);

                if (className.ToLower().Trim() == "error")
                {
                    string codeDesc = GetNodeValue(objMessage.Body.Error.DescriptionCode);
                    string code = GetNodeValue(objMessage.Body.Error.Code);
                    string desc = GetNodeValue(objMessage.Body.Error.Description);
                    throw new Exception("Error - \r\n\r\n" + desc + "\r\n" + this.getErrorDescription(className, codeDesc));
                }

                if (className.ToLower().Trim() == "DirectoryDownloadResponse".ToLower())
                {
                    downloadLink = GetNodeValue(objMessage.Body.DirectoryDownloadResponse.URL);
                }
            }

            return downloadLink;
        }
        catch (Exception e)
        {
            Errorlog.WriteError("PrescriberDirectoryDownload", "FullyPrescriberDirectoryDownloadRequest", e.Message, null);
            return "";
        }
    }

    /*Download Full Prescriber Directory*/
    public void FullyDownloadPrescriberUpdate()
    {
        try
        {
            string result = "";
            string PostDirectoryMsgURL = "";
            string UserName = "";
            string Password = "";
            string FileDownLoadURL = "";

            DataTable dtSetting = DB.GetData("select top 1 * from ss_setting");
            if (!(dtSetting.Rows.Count > 0)) return;
            if (dtSetting.Rows[0]["SS_Live"].ToString().Trim() == "1") // Production server
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Production_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Production_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Production_Directory_Password"].ToString().Trim();
                FileDownLoadURL = dtSetting.Rows[0]["Production_FileDownload_URL"].ToString().Trim();
                if (FileDownLoadURL == "") return;
                if (UserName == "") return;
                if (Password == "") return;
                if (SureScriptWebRef == null) SureScriptWebRef = new SurescriptsWebService();
                string XMLReq = "";
                DataTable dtPharmacy = DB.GetData("select top 1 * from rx_pharmacy");
                if (!(dtPharmacy.Rows.Count > 0)) return;
                this.objGeneral = new HLS.SureScript.ClsGeneral(ClsGeneral.DecodePassword(ClsConfig.ConfigList["DBCONFIG"].ToString()));
                XMLReq = objGeneral.FullyDirectoryDownloadRequest(dtSetting);
                if (XMLReq == "") return;
                SureScriptWebRef.Timeout = System.Threading.Timeout.Infinite;
                // As in the nightly run, the returned value is used directly as the zip address,
                // and the file name differs only by its "F_" prefix.
                result = SureScriptWebRef.SSDirectoryDownloadRequest(PostDirectoryMsgURL, FileDownLoadURL, "F_" + DateTime.Now.Date.ToString("MMddyyy"), dtPharmacy.Rows[0]["Name"].ToString().Trim(), UserName, Password, XMLReq);
                Errorlog.WriteError("PrescriberDirectoryDownload", "Nightly Download file - F_" + DateTime.Now.Date.ToString("MMddyyy"), "Download url - " + result, null);
            }
            else
            {
                PostDirectoryMsgURL = dtSetting.Rows[0]["Stagging_PostDirectoryMsg_URL"].ToString().Trim();
                UserName = dtSetting.Rows[0]["Stagging_Directory_UserName"].ToString().Trim();
                Password = dtSetting.Rows[0]["Stagging_Directory_Password"].ToString().Trim();
                FileDownLoadURL = dtSetting.Rows[0]["Stagging_FileDownload_URL"].ToString().Trim();
                if (FileDownLoadURL == "") return;
                if (UserName == "") return;
                if (Password == "") return;
                try
                {
                    result = FullyPrescriberDirectoryDownloadRequest();
                }
                catch (Exception ex)
                {
                    Errorlog.WriteError("PrescriberDirectoryDownload", "UpdatePrescriberByDownloadDirectory", ex.Message, null);
                    return;
                }

                if (result == "")
                {
                    Errorlog.WriteError("PrescriberDirectoryDownload", "FullyDownloadPrescriberUpdate", "No Update found in Surescript Directory.", null);
                    return;
                }
                if (HLSServiceRef == null) HLSServiceRef = new HLSWebService();
                HLSServiceRef.Timeout = System.Threading.Timeout.Infinite;
                // The link from the reply is appended to the staging file URL, and the service's
                // answer becomes the zip address.
                result = HLSServiceRef.SSPrescriberZipDownload(FileDownLoadURL + result, result, UserName, Password);
            }
            if (result == "") 
            {
                Errorlog.WriteError("PrescriberDirectoryDownload", "FullyDownloadPrescriberUpdate", "No Update found in Surescript Directory.", null);
                return;
            }

            string filePath = PrescriberZipFile(result);
            if (filePath == "") return;

            string path = UnzipPrescriberDir(filePath);

            if (path == "")
            {
                return;
            }

            ExtractPrescriberDirFile(path, "SS_DownloadFullPrescriberDirectory");

            UpdateDownloadPrescriber(PostDirectoryMsgURL, "SS_DownloadFullPrescriberDirectory");

            // Reached only when download, unzip and parsing finished without returning early or
            // throwing; it moves SS_FullyPrescriberUpdate to seven days after the current time.
            DB.GetData("update ss_setting set SS_FullyPrescriberUpdate=DateAdd(day, 7, getdate())");
        }
        catch (Exception ex)
        {
            Errorlog.WriteError("PrescriberDirectoryDownload", "FullyDownloadPrescriberUpdate", ex.Message, null);
        }
    }
    
    /// <summary>
    /// Replaces each row's record in ss_prescriberMaster. Any record with the same SPI is deleted,
    /// then a new one is inserted from every column of dt except RecordID.
    /// </summary>
    public void SSPrescriberMasterData(DataTable dt)
    {
        try
        {
            string dlName = "";
            string dlvalue = "";
            DataTable dtResult;
            foreach (DataRow dr in dt.Rows)
            {
                dtResult = DB.GetData("select SPI from ss_prescriberMaster where SPI='"+ SqlEscape(dr["SPI"].ToString().Trim()) +"'");
                if (dtResult.Rows.Count > 0 && dtResult != null)
                {
                    DB.GetData("delete from ss_prescriberMaster where SPI='" + SqlEscape(dr["SPI"].ToString().Trim()) + "'");
                }

                dlName = "";
                dlvalue = "";
                 foreach (DataColumn dc in dt.Columns)
                {
                    if (dc.ColumnName.ToLower() == "RecordID".ToLower())
                    {

                    }
                    else
                    {
                        dlName += dc.ColumnName + ",";

                        // The type check is a substring test on the lower-cased .NET type name, so
                        // Int32 and Int64 columns are written unquoted and other types, Int16 and
                        // Decimal among them, are quoted. A 5 in an Int32 column gives 5; the
                        // string it's gives 'it''s'.
                        if ("bigint,int32,int,int64".Contains(dc.DataType.Name.ToLower().Trim()))
                        {
                            dlvalue += dr[dc.ColumnName].ToString().Replace("'","''") + ",";
                        }
                        else
                        {
                            dlvalue += "'" + dr[dc.ColumnName].ToString().Replace("'","''") + "',";
                        }
                    }
                }

                if (dlName.Length > 0)
                {
                    // Drops the trailing comma, so "SPI,LastName," becomes "SPI,LastName"; the
                    // value list is trimmed the same way below.
                    dlName = dlName.Remove((dlName.Length - 1), 1);
                }

                if (dlvalue.Length > 0)
                {
                    dlvalue = dlvalue.Remove((dlvalue.Length - 1), 1);
                }

                // One insert per row. An exception on any row reaches the single outer catch, so
                // the rows after it are not processed.
                DB.GetData(" Insert into ss_prescriberMaster( " + dlName + ") Values ( " + dlvalue + " )");        

            }
        }
        catch (Exception ex)
        {
            Errorlog.WriteError("PrescriberDirectoryDownload", "SSPrescriberMasterData", ex.Message, null);
        }        
    }

    /*Download the directory zip file into the local PrescriberDirectory folder*/
    private string PrescriberZipFile(string DownloadUrl)
    {
        try
        {
            string PrescriberDirectory = "", fileName = "";
            string constPrescriberList = "PrescriberList_";
            // 1800000 ms is 30 minutes; MyWebClient applies this to each request it creates.
            client = new MyWebClient(1800000); // for 30 minutes

            // With no settings row, Rows[0] throws and the catch returns "".
            DataTable dtSetting = DB.GetData("select SS_Live,Production_Incoming_UserName,Production_Incoming_Password from ss_setting");
            if (dtSetting.Rows[0]["SS_Live"].ToString().Trim() == "1") // Production server
            {
                client.Credentials = new NetworkCredential(dtSetting.Rows[0]["Production_Incoming_UserName"].ToString().Trim(), dtSetting.Rows[0]["Production_Incoming_Password"].ToString().Trim());
            }
            else
            {
                DataTable dtWebServiceSetting = DB.GetData("select * from mModuleConfig where ModuleName = 'HLSWebService'");
                // Without an HLSWebService row in mModuleConfig, the staging download does not
                // start.
                if (!(dtWebServiceSetting.Rows.Count > 0)) return "";
                client.Credentials = new NetworkCredential("<staging-username>", "<staging-password>");
            }

            // The folder follows the process's current directory, which can differ from the folder
            // of the executable.
            PrescriberDirectory = System.IO.Directory.GetCurrentDirectory();
            PrescriberDirectory += "\\PrescriberDirectory";

            ZipDirPath = PrescriberDirectory;

            if (!System.IO.Directory.Exists(PrescriberDirectory)) System.IO.Directory.CreateDirectory(PrescriberDirectory);

            DirectoryInfo d = new DirectoryInfo(PrescriberDirectory);//Suppositions only .zip file is in directory
            // Every file already in the folder is deleted first so earlier downloads do not pile
            // up; a file that cannot be deleted is left in place without a log entry.
            foreach (FileInfo file in d.GetFiles())
            {
                try
                {
                    file.Delete();
                }
                catch { }
            }

            // The name is PrescriberList_, today's date as MM-dd-yyyy, an underscore and the first
            // eight characters of a generated ID. An ID shorter than eight characters makes
            // Substring throw, and the catch returns "".
            fileName = constPrescriberList + DateTime.Now.Date.ToString("MM-dd-yyyy") + "_" + HLS.SureScript.ClsGeneral.GenerateUniqueIntegerID().ToString().Substring(0, 8) + ".zip";
            PrescriberDirectory = PrescriberDirectory + "\\" + fileName;
            // DownloadFile blocks until the transfer ends or the 30-minute request timeout is
            // reached.
            client.DownloadFile(DownloadUrl, PrescriberDirectory);
            client.Dispose();
            return PrescriberDirectory;
        }
        catch (Exception ex)
        {
            client.Dispose();
            Errorlog.WriteError("PrescriberDirectoryDownload", "PrescriberZipFile", ex.Message, null);
            return "";
        }
    }

    /// <summary>
    /// Extracts only the last central-directory entry of the zip into ZipDirPath and returns the
    /// extracted file's path. It returns "" when ZipDirPath or ZipPath is empty, the archive has no
    /// entries, or an exception occurs.
    /// </summary>
    private string UnzipPrescriberDir(string ZipPath)
    {
        ZipStorer zip = null;
        try
        {
            string path = "";
            if (ZipDirPath == "" || ZipPath == "") return "";
            zip = ZipStorer.Open(ZipPath, System.IO.FileAccess.Read);

            // Read the central directory collection
            List<ZipStorer.ZipFileEntry> dir = zip.ReadCentralDir();
            // Extract the last entry only
            int i = 1;
            // i counts entries from 1, so the entry written is the one where i equals dir.Count;
            // with three entries only the third is extracted.
            foreach (ZipStorer.ZipFileEntry entry in dir)
            {
                if (i == dir.Count)
                {
                    // Path.GetFileName drops any folders stored inside the zip, so the file lands
                    // directly in ZipDirPath.
                    path = ZipDirPath + "\\" + Path.GetFileName(entry.FilenameInZip);
                    zip.ExtractFile(entry, path);
                }
                i++;
            }

            zip.Close();
            return path;
        }
        catch (Exception ex)
        {
            // The archive is closed on the error path too, and only when Open had returned it.
            if (zip != null) zip.Close();
            Errorlog.WriteError("AddPrescriber", "UnzipPrescriberDir", ex.Message, null);
            return "";
        }
    }

    /// <summary>
    /// Parses the fixed-width file into TableName, one insert per line, with the field layout read
    /// from SS_Dir_PrescriberFormat. Errors are logged and rethrown, so both callers stop before
    /// applying rows from a partial load.
    /// </summary>
    private void ExtractPrescriberDirFile(string FilePath, string TableName)
    {
        try
        {
            string[] lines;
            Hashtable lineFields;
            int start, width;
            lines = System.IO.File.ReadAllLines(FilePath);
            if (lines.Length == 0)
            {
                Errorlog.WriteError("PrescriberDirectoryDownload", "UpdatePrescriberByDownloadDirectory", "No Update found in Surescript Directory.", null);
                return;
            }
            // The table is emptied before loading, so it holds only this file's lines; an empty
            // file returned above without clearing it.
            DB.GetData("Delete from " + TableName);

            string query = "", value = "", fieldName = "";
            DataTable dt = DB.GetData("select * from SS_Dir_PrescriberFormat");
            if (dt.Rows.Count > 0)
            {
                if (lines.Length > 0)
                {
                    string colValue;
                    foreach (string line in lines)
                    {
                        // A new Hashtable for each line; a Field name listed twice in the format
                        // table makes Add throw, which ends the load.
                        lineFields = new Hashtable();
                        for (int colCount = 0; colCount < dt.Rows.Count; colCount++)
                        {
                            fieldName = dt.Rows[colCount]["Field"].ToString();
                            start = Convert.ToInt32(dt.Rows[colCount]["Start"].ToString());
                            width = Convert.ToInt32(dt.Rows[colCount]["Width"].ToString());
                            // Columns come from SS_Dir_PrescriberFormat, where Start is 1-based,
                            // hence start - 1. Example: Start 11, Width 10 reads characters 11 to
                            // 20 of the line. A line shorter than start + width - 1 throws, and
                            // the outer catch then ends the whole load and the caller's run.
                            colValue = line.Substring(start - 1, width);
                            lineFields.Add(fieldName, colValue);
                        }

                        // Hashtable order need not match the format table's order, but key and
                        // value come from the same entry, so each column still gets its own value.
                        foreach (DictionaryEntry row in lineFields)
                        {
                            query += row.Key + ",";
                            // Apostrophes are removed rather than doubled, and padding spaces from
                            // the fixed width are trimmed.
                            value += "'" + row.Value.ToString().Replace("'", "").Trim() + "',";
                        }
                        // CreatedDate gets the database's current time on every row; query and
                        // value are reset after each line so lines do not mix.
                        DB.GetData("insert into " + TableName + " (" + query + "CreatedDate) values(" + value + "getdate())");
                        value = ""; query = "";
                    }
                }
            }
        }
        catch (Exception ex)
        {
            Errorlog.WriteError("AddPrescriber", "ExtractPrescriberDirFile", ex.Message, null);
            throw;
        }
    }

    /// <summary>
    /// Null becomes ""; any other node gives its ToString text, trimmed.
    /// </summary>
    public string GetNodeValue(object obj)
    {
        if (obj == null) return "";
        else
        {
            return obj.ToString().Trim();
        }
    }

    /// <summary>
    /// Returns the runtime type's short name without namespace, which the callers compare with
    /// "error" and "DirectoryDownloadResponse" ignoring case.
    /// </summary>
    public string GetClassName(object obj)
    {
        if (obj == null) return "";
        else
        {
            return obj.GetType().Name;
        }
    }

    /// <summary>
    /// Joins the Header of every SS_Dir_ErrorCode row that matches the message type and code, each
    /// followed by CRLF; no match gives "".
    /// </summary>
    public string getErrorDescription(string MsgType, string code)
    {
        string returnValue = "";
        DataTable dtCommand;
        dtCommand = DB.GetData("select * from SS_Dir_ErrorCode where MsgType='" + SqlEscape(MsgType) + "' and code='" + SqlEscape(code) + "'");
        if (dtCommand.Rows.Count > 0)
        {
            foreach (DataRow dr in dtCommand.Rows)
            {
                returnValue += dr["Header"].ToString().Trim() + "\r\n";
            }
        }
        return returnValue;
    }

    /// <summary>
    /// Maps a state transmit code to the Recordid of its rx_master row. Empty input or no match
    /// gives "", and with several matches the first row returned wins.
    /// </summary>
    public string GetStateMaster(string str)
    {
        if (str == "") return "";
        DataTable dt = DB.GetData("select * from rx_master where type = 'state' and TransmitCode='" + SqlEscape(str) + "'");
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["Recordid"].ToString().Trim();
        }
        else
            return "";
    }

    /// <summary>
    /// Same lookup as GetStateMaster, but over rows of type AMA_Speciality_Code.
    /// </summary>
    public string GetSpecialityMaster(string str)
    {
        if (str == "") return "";
        DataTable dt = DB.GetData("select * from rx_master where type = 'AMA_Speciality_Code' and TransmitCode='" + SqlEscape(str) + "'");
        if (dt.Rows.Count > 0)
        {
            return dt.Rows[0]["Recordid"].ToString().Trim();
        }
        else
            return "";
    }

    /// <summary>
    /// Formats the value as given, with no conversion to UTC. T and Z are literal characters, and
    /// only one fractional-second digit is written.
    /// </summary>
    public static string FormatDateTimeToUTC(DateTime Date)
    {
        if (Date.ToString() == "") return "";
        else
            return Date.ToString("yyyy-MM-ddTHH:mm:ss.fZ");
    }

    /// <summary>
    /// Parses only text in the pattern FormatDateTimeToUTC writes, with exactly one fractional
    /// digit and a trailing Z, and treats it as UTC; other text throws FormatException. The result
    /// keeps only the date, as MM/dd/yyyy.
    /// </summary>
    public static string FormatUTCToDateTime(string Date)
    {
        if (Date == "") return "";
        else
            return DateTime.ParseExact(Date, "yyyy-MM-ddTHH:mm:ss.fZ", System.Globalization.CultureInfo.InvariantCulture,
       System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal).ToString("MM/dd/yyyy");
    }

    /// <summary>
    /// Doubles each single quote so a value can sit inside a quoted SQL literal; null is returned
    /// as null.
    /// </summary>
    private static string SqlEscape(string value)
    {
        return value == null ? value : value.Replace("'", "''");
    }

}

#region MY WEBCLIENT
/// <summary>
/// WebClient whose requests carry a timeout in milliseconds set on the client.
/// </summary>
public class MyWebClient : WebClient
{
    public int Timeout { get; set; }

    public MyWebClient()
    {
        // One minute when no timeout is given.
        this.Timeout = 60000;
    }

    public MyWebClient(int timeout)
    {
        this.Timeout = timeout;
    }

    protected override WebRequest GetWebRequest(Uri address)
    {
        // base.GetWebRequest builds the request as WebClient would, and only its Timeout is
        // changed before it is returned.
        var result = base.GetWebRequest(address);
        result.Timeout = this.Timeout;
        return result;
    }
}
#endregion


#region ClsGeneral
/// <summary>
/// General Class
/// </summary>
public class ClsGeneral
{
    /// <summary>
    /// To Decode the password
    /// </summary>
    /// <param name="TextToBeDecrypted"></param>
    /// <returns></returns>
    public static String DecodePassword(String TextToBeDecrypted)
    {
        // Blank or whitespace-only input comes back unchanged and untrimmed. Any other input must
        // be valid Base64, or FromBase64String throws.
        if (TextToBeDecrypted.Trim() == "") return TextToBeDecrypted;
        else
        {
            System.Security.Cryptography.RijndaelManaged RijndaelCipher = new System.Security.Cryptography.RijndaelManaged();
            string Password = "CSC";
            // First we need to turn the input string into a byte array. 
            byte[] EncryptedData = Convert.FromBase64String(TextToBeDecrypted);


            // Because we're going to be using the Rijndael algorithm we must use the same Salt as was used to encrypt the information. 
            // Salt must be bytes, so we need to convert
            byte[] Salt = System.Text.Encoding.ASCII.GetBytes(Password.Length.ToString());


            // The Key will be generated from the specified passphrase and salt value. The passphrase is typically your user's password. Salt is a random series of bytes used to thwart dictionary and brute-force attacks. 
            System.Security.Cryptography.PasswordDeriveBytes SecretKey = new System.Security.Cryptography.PasswordDeriveBytes(Password, Salt);

            //Create a decryptor from the existing SecretKey bytes.
            System.Security.Cryptography.ICryptoTransform Decryptor = RijndaelCipher.CreateDecryptor(SecretKey.GetBytes(32), SecretKey.GetBytes(16));

            //Create the streams used for decryption.                
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(EncryptedData);

            //Create crypto stream
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream(memoryStream, Decryptor, System.Security.Cryptography.CryptoStreamMode.Read);

            //Read crypto stream
            byte[] PlainText = new byte[EncryptedData.Length];
            // The buffer is sized to the ciphertext, which is never shorter than the plaintext;
            // DecryptedCount gives the length actually filled.
            int DecryptedCount = cryptoStream.Read(PlainText, 0, PlainText.Length);

            memoryStream.Close();
            cryptoStream.Close();

            //Convert to string and return    
            string DecryptedData = System.Text.Encoding.Unicode.GetString(PlainText, 0, DecryptedCount);
            // Encoding.Unicode reads the bytes as UTF-16 little-endian, so the encrypted text must
            // have been UTF-16 as well.
            return DecryptedData;
        }
    }

    public ClsGeneral()
    { }
    #region Surescript Prescriber Directory Update

    /// <summary>
    /// Used as the LogType of the Rx_DailyActivityLog rows written after each prescriber update.
    /// </summary>
    public static String SureScriptPrescriberUpdateLog = "SureScriptDirectoryUpdateService";

    #endregion

}
#endregion
