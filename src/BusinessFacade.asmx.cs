/*
 * Carries data between web-service callers and SQL Server stored procedures. Each public method
 * either packs a model object or an id into a SqlParameter array for a named procedure run through
 * Db, or reads result sets back and flattens them to JSON with JavaScriptSerializer. Every public
 * method catches its own exceptions, logs them through Logs.Log with an "Error" tag and returns
 * false, an empty string or null instead of throwing. Two insert methods first decode a Base64
 * image and save it under a folder taken from AppSettings, using IsInsideFolder to refuse names
 * that resolve outside that folder. The class has no fields, so calls share no in-memory state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Data.SqlClient;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.IO;
using System.Drawing;
using System.Configuration;
using System.Security;
using System.Web.Services;
using System.Data.SqlTypes;
using WW_Globals;
using WW_Encryption;
using LanvoVo.FNFQAWebService;
using System.Web.Script.Serialization;

namespace LanvoVo
{
    /// <summary>
    /// Instance methods read no instance data, so every instance behaves the same. The helpers
    /// GetBytes, GetString and IsInsideFolder are static.
    /// </summary>
    public class BusinessFacade
    {
        /// <summary>
        /// Passes an Event to the InsertEvent procedure and reports success as the bool. retValue
        /// carries whatever Db.Insert writes to its out argument and is set to an empty string when
        /// anything throws, so callers must check the bool before using it.
        /// </summary>
        public bool InsertEvent(Event _event, out string retValue)
        {
            try
            {
                // Optional members become DBNull.Value when null, because ADO.NET does not send a
                // parameter whose Value is null and the procedure would report it as not supplied.
                // Both datetime fields go through Convert.ToDateTime, so a string that doesn't
                // parse throws FormatException and ends in the catch below.
                SqlParameter[] InsertEventParam = new SqlParameter[]
                    {
                        new SqlParameter("@Event_Id", _event.Event_Id),
                        new SqlParameter("@Event_Type_Id", _event.Event_Type_Id),
                        new SqlParameter("@Event_Datetime", Convert.ToDateTime(_event.Event_Datetime)),
                        new SqlParameter("@Event_Status_Id", _event.Event_Status_Id),
                        new SqlParameter("@Task_Id", _event.Task_Id == null ? DBNull.Value : (object)_event.Task_Id),
                        new SqlParameter("@Waybill_Id", _event.Waybill_Id == null ? DBNull.Value : (object)_event.Waybill_Id),
                        new SqlParameter("@Parcel_Id", _event.Parcel_Id == null ? DBNull.Value : (object)_event.Parcel_Id),
                        new SqlParameter("@Download_Datetime", Convert.ToDateTime(_event.Download_Datetime)),
                        new SqlParameter("@Endorsement_Id", _event.Endorsement_Id == null ? DBNull.Value : (object)_event.Endorsement_Id),
                        new SqlParameter("@Application_User_Id", _event.Application_User_Id),
                        new SqlParameter("@Longitude", _event.Longitude == null ? DBNull.Value : (object)_event.Longitude),
                        new SqlParameter("@Latitude", _event.Latitude == null ? DBNull.Value : (object)_event.Latitude),
                        new SqlParameter("@Event_Source", _event.Event_Source == null ? DBNull.Value : (object)_event.Event_Source),
                        new SqlParameter("@Event_Destination", _event.Event_Destination == null ? DBNull.Value : (object)_event.Event_Destination),
                        new SqlParameter("@Company_Id", _event.Company_Id)
                    };
                return Db.Insert("InsertEvent", InsertEventParam, out retValue);

            }
            catch (Exception ex)
            {
                // Exceptions from building parameters, converting dates or calling the database
                // are all logged here with message and stack trace.
                Logs.Log("Insert Event" + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                // An out parameter must be assigned on every path, so the failure path sets it
                // empty.
                retValue = string.Empty;
                return false;
            }
        }

        /// <summary>     
        /// String to Bytes     
        /// </summary>     
        private static byte[] GetBytes(string str)
        {
            // The array holds two bytes per char: "ab" gives a 4-byte array.
            byte[] bytes = new byte[str.Length * sizeof(char)];
            // BlockCopy copies the raw UTF-16 code units with no encoding step, so any text,
            // including surrogate pairs, comes back unchanged through GetString.
            System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>     
        /// Whether a file path resolves to a location within the given folder     
        /// </summary>     
        private static bool IsInsideFolder(string folder, string filePath)
        {
            // The trailing backslash makes the prefix test stop at a folder boundary. With folder
            // C:\Img, the file C:\Img2\x.jpeg does not start with C:\Img\ and is rejected.
            string baseFull = Path.GetFullPath(folder + "\\");
            // GetFullPath collapses ".." segments before the comparison, so an id such as ..\..\x
            // gives a full path that leaves the folder and fails the test. Case is ignored.
            // Invalid path characters make GetFullPath throw, and the callers' catch blocks handle
            // that.
            return Path.GetFullPath(filePath).StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>     
        /// Bytes to String     
        /// </summary>     
        private static string GetString(byte[] bytes)
        {
            // Integer division sets the char count. 4 bytes give 2 chars, and 5 bytes also give 2
            // chars. With 5 bytes, BlockCopy is then asked to copy 5 bytes into a 4-byte buffer
            // and throws, so input must have an even length.
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Saves an optional Base64 signature as Endorsement_&lt;id&gt;.jpeg under the ImagePath
        /// setting and then writes the endorsement row. Any failure before the insert, including a
        /// rejected id, means no row is written and false is returned.
        /// </summary>
        public bool InsertEndorsement(Endorsement endorsement, string endorsement_Id)
        {
            try
            {
                byte[] bytes = null;
                // A null Signature leaves bytes null. That skips the file write and sends DBNull
                // for @Signature. Text that is not valid Base64 throws FormatException.
                if (endorsement.Signature != null)
                    bytes = Convert.FromBase64String(endorsement.Signature);

                string imageEndorsementPath = ConfigurationManager.AppSettings["ImagePath"];
                // The id is concatenated into the file name as given. The IsInsideFolder test
                // below is what rejects ids whose path segments lead out of the folder.
                string imageEndorsementName = imageEndorsementPath + "\\" + "Endorsement_" + endorsement_Id + ".jpeg";

                if (bytes != null)
                {
                    // The check runs before any file is created, so a rejected id leaves the disk
                    // untouched. The ArgumentException goes to the catch and is logged.
                    if (!IsInsideFolder(imageEndorsementPath, imageEndorsementName))
                        throw new ArgumentException("Invalid endorsement id.", "endorsement_Id");
                    // The MemoryStream stays open for the Image's whole lifetime because GDI+ may
                    // keep reading from the source stream. Disposing the stream first can make
                    // Save fail.
                    using (var ms = new MemoryStream(bytes))
                    {
                        // Save with only a file name writes in the decoded image's own format, or
                        // PNG when no encoder fits, so the .jpeg extension alone does not convert
                        // the data. An existing file for the same id is overwritten.
                        using (Image image = System.Drawing.Image.FromStream(ms))
                            image.Save(imageEndorsementName);
                    }
                }

                // The stored location is a fixed relative path built from the id and does not
                // depend on the ImagePath setting used for the real file. Region_Id and Route_Id
                // are fixed values, the full-path column is sent empty, and a null Comments
                // becomes an empty string rather than NULL.
                SqlParameter[] InsertEndorsementParam = new SqlParameter[]
                    {
                        new SqlParameter("@Endorsement_Id", endorsement_Id),
                        new SqlParameter("@Exception_Type_Id", endorsement.Exception_Type_Id == null ? DBNull.Value : (object)endorsement.Exception_Type_Id),
                        new SqlParameter("@Endorser_Name", endorsement.Endorser_Name == null ? DBNull.Value : (object)endorsement.Endorser_Name),
                        new SqlParameter("@Signature", bytes == null ? DBNull.Value : (object)bytes),
                        new SqlParameter("@Signature_Image_Location", ".\\Uploads\\Signature\\Endorsement_" + endorsement_Id + ".jpeg"),
                        new SqlParameter("@Signature_Download_Date", endorsement.Signature_Download_Date  == null ? DBNull.Value : (object)Convert.ToDateTime(endorsement.Signature_Download_Date)),
                        new SqlParameter("@Comments", endorsement.Comments == null ? string.Empty : (object)endorsement.Comments),
                        new SqlParameter("@Region_Id", 26),
                        new SqlParameter("@Route_Id ", 19),
                        new SqlParameter("@Signature_Image_FullPath", "")
                    };

                // This Db.Insert overload has no out value, so nothing produced by the procedure
                // reaches the caller beyond the bool.
                return Db.Insert("InsertEndorsement", InsertEndorsementParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Insert Endorsement" + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return false;
            }
        }

        /// <summary>
        /// Sends a task's status change. Optional text fields are sent as empty strings, not NULL,
        /// and Consignee_Comments is always empty regardless of the task.
        /// </summary>
        public bool UpdateTaskStatus(Task task)
        {
            try
            {
                // Cost_Centre is passed under the name @Cost_Centre_Code. The procedure's
                // parameter names, not the property names, are what the database matches.
                SqlParameter[] UpdateTaskStatusParam = new SqlParameter[]
                    {
                        new SqlParameter("@Task_Id", task.Task_Id),
                        new SqlParameter("@Task_Status_Id", task.Task_Status_Id),
                        new SqlParameter("@Identity_Number", task.Identity_Number == null ? string.Empty : (object)task.Identity_Number),
                        new SqlParameter("@Consignee_Comments", string.Empty),
                        new SqlParameter("@Shipper_Reference", task.Shipper_Reference == null ? string.Empty : (object)task.Shipper_Reference),
                        new SqlParameter("@Cash_Amount", task.Cash_Amount),
                        new SqlParameter("@Cost_Centre_Code", task.Cost_Centre == null ? string.Empty : (object)task.Cost_Centre),
		                
                    };
                return Db.Insert("UpdateTaskStatus", UpdateTaskStatusParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Update Task Status" + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return false;
            }
        }

        /// <summary>
        /// Passes only the waybill id and its new status. Every other Waybill member is ignored.
        /// </summary>
        public bool UpdateWaybillStatus(Waybill waybill)
        {
            try
            {
                SqlParameter[] UpdateWaybillStatusParam = new SqlParameter[]
                    {
                        new SqlParameter("@Waybill_Id", waybill.Waybill_Id),
                        new SqlParameter("@Waybill_Status_Id", waybill.Waybill_Status_Id)
                    };
                return Db.Insert("UpdateWaybillStatus", UpdateWaybillStatusParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Update waybill Status" + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return false;
            }
        }

        /// <summary>
        /// Only Waybill_Date and Special_Instruction are null-guarded. Every other member is passed
        /// straight through, so those members must be non-null for their parameters to reach the
        /// procedure.
        /// </summary>
        public bool InsertWaybill(Waybill waybill)
        {
            try
            {
                SqlParameter[] InsertWaybillParam = new SqlParameter[]
                    {
                        new SqlParameter("@waybillId", waybill.Waybill_Id),
                        new SqlParameter("@waybillStatusId", waybill.Waybill_Status_Id),
                        new SqlParameter("@barcode", waybill.Barcode),
                        new SqlParameter("@waybillDate", waybill.Waybill_Date == null ? DBNull.Value : (object)Convert.ToDateTime(waybill.Waybill_Date)),
                        new SqlParameter("@collectionId", waybill.Collection_Id),
                        new SqlParameter("@deliveryId", waybill.Delivery_Id),
                        new SqlParameter("@senderName", waybill.Sender_Name),
                        new SqlParameter("@senderContact", waybill.Sender_Contact),
                        new SqlParameter("@senderAddress", waybill.Sender_Address),
                        new SqlParameter("@senderTel", waybill.Sender_Tel),
                        new SqlParameter("@senderPostalCode", waybill.Sender_Postal_Code),
                        new SqlParameter("@recipientName", waybill.Recipient_Name),
                        new SqlParameter("@recipientContact", waybill.Recipient_Contact),
                        new SqlParameter("@recipientAddress", waybill.Recipient_Address),
                        new SqlParameter("@recipientTel", waybill.Recipient_Tel),
                        new SqlParameter("@recipientPostalCode", waybill.Recipient_Postal_Code),
                        new SqlParameter("@companyId", waybill.Company_Id),
                        new SqlParameter("@serviceTypeId", waybill.Service_Type_Id),
                        new SqlParameter("@numberOfParcels", waybill.Number_Of_Parcels),
                        new SqlParameter("@Weight", waybill.Weight),
                        new SqlParameter("@Spl_Instruction", waybill.Special_Instruction == null ? string.Empty : (object)waybill.Special_Instruction)
                    };
                return Db.Insert("insertWaybill", InsertWaybillParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Insert Way bill: " + ex.Message + "\r\n" + ex.StackTrace, "Error");
                return false;
            }
        }

        public bool InsertParcel(Parcel parcel)
        {
            try
            {
                SqlParameter[] InsertParcelParam = new SqlParameter[]
                    {
                        new SqlParameter("@parcelId", parcel.Waybill_Unit_Attribute_Id),
                        new SqlParameter("@barcode", parcel.Waybill_Unit_Attribute_Value),
                        new SqlParameter("@description", ""),
                        new SqlParameter("@parcelStatusId", parcel.Waybill_Unit_Attribute_Status_Id),
                        new SqlParameter("@waybillId", parcel.Waybill_Id),
                        new SqlParameter("@companyId", "1"),
                        new SqlParameter("@noOfParcels", "1")
                    };
                return Db.Insert("insertParcel", InsertParcelParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Insert Parcel: " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return false;
            }
        }

        public bool UpdateWaybill_Unit_Attribute(Parcel parcel)
        {
            try
            {
                SqlParameter[] UpdateWaybill_Unit_AttributeParam = new SqlParameter[]
                    {
                         new SqlParameter("@Waybill_Unit_Id", parcel.Waybill_Id),
                        new SqlParameter("@Waybill_Unit_Attribute_Type_Id", parcel.Waybill_Unit_Attribute_Id),
                        new SqlParameter("@Waybill_Unit_Attribute_Value", parcel.Waybill_Unit_Attribute_Value),
	                    new SqlParameter("@Waybill_Unit_Attribute_Status_Id", parcel.Waybill_Unit_Attribute_Status_Id)
                    };
                return Db.Insert("UpdateWaybill_Unit_Attribute", UpdateWaybill_Unit_AttributeParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Update Way bill Unit Attribute: " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return false;
            }
        }

        public bool InsertMiscellaneousData(MiscellaneousData md, string photo_Image)
        {
            try
            {

                byte[] bytes = null;
                // Whether decoding happens depends on md.Photo_Image, but the bytes are decoded
                // from the photo_Image argument. To get an image stored, callers supply a non-null
                // Photo_Image and the Base64 text in the argument.
                if (md.Photo_Image != null)
                    bytes = Convert.FromBase64String(photo_Image);

                string imagePhototPath = ConfigurationManager.AppSettings["PhotoPath"];
                // The folder is created on demand so the first save does not fail on a missing
                // directory. CreateDirectory also creates any missing parent folders.
                bool exists = System.IO.Directory.Exists(imagePhototPath);
                if (!exists)
                    System.IO.Directory.CreateDirectory(imagePhototPath);

                string imagePhotoName = imagePhototPath + "\\" + "Miscellaneous_" + md.Miscellaneous_ID + ".jpeg";
                if (bytes != null)
                {
                    // This is the same containment check as in InsertEndorsement, made before the
                    // file is written. The exception names md as the offending argument.
                    if (!IsInsideFolder(imagePhototPath, imagePhotoName))
                        throw new ArgumentException("Invalid miscellaneous id.", "md");
                    using (var ms = new MemoryStream(bytes))
                    {
                        // The format is given explicitly here, so the file is re-encoded as JPEG
                        // whatever format the source bytes had.
                        using (Image image = System.Drawing.Image.FromStream(ms))
                            image.Save(imagePhotoName,System.Drawing.Imaging.ImageFormat.Jpeg);
                    }
                }

                // Reference_No is sent as @WaybillId. No member here has a null guard.
                SqlParameter[] InsertMiscellaneousDataParam = new SqlParameter[]
                    {
                        new SqlParameter("@DocId", md.Miscellaneous_ID),
                        new SqlParameter("@DocType", md.Photo_Type),
                        new SqlParameter("@WaybillId", md.Reference_No),
                        new SqlParameter("@AdditionalRefNo", md.Additional_Reference_No),
                        new SqlParameter("@Comments", md.Comments),
                        new SqlParameter("@PhotoImage", bytes),
                        new SqlParameter("@EventId", md.Event_Id)
                    };
                return Db.Insert("InsertMiscellaneous_Data", InsertMiscellaneousDataParam);
            }
            catch (Exception ex)
            {
                Logs.Log("Insert Miscellaneous Data: " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return false;
            }
        }

        /// <summary>
        /// Looks up the user by driver code and returns the decrypted System_Password of the first
        /// matching row. An unknown code and any failure both yield an empty string, so the result
        /// alone cannot tell them apart.
        /// </summary>
        public string GetPassword(string driverCode)
        {
            string decyDataFromGen = "";
            string passwordString = "";
            try
            {
                clsWWEncryption objclsWWEncryption = new clsWWEncryption();
                WW_Encryption.clsWWEncryption.EncryptionAction actWWAction = new clsWWEncryption.EncryptionAction();
                // The value from new EncryptionAction() is replaced at once. Only Decrypt reaches
                // EncryptDecrypt, which takes the action by reference.
                actWWAction = WW_Encryption.clsWWEncryption.EncryptionAction.Decrypt;


                // WebnotizeUserRetrieveByAppId returns null when its own query fails.
                // dssUsers.Tables then throws NullReferenceException, which the catch below turns
                // into an empty string.
                DataSet dssUsers = WebnotizeUserRetrieveByAppId(driverCode);
                if (dssUsers.Tables[0].Rows.Count > 0)
                {
                    // If the code matches several users, only the first row is used.
                    passwordString = dssUsers.Tables[0].Rows[0]["System_Password"].ToString();
                    // The stored text is decrypted with the licence key from clsGlobals. The
                    // result is cast to string, so a non-string return would throw
                    // InvalidCastException and also end in the catch.
                    decyDataFromGen = (string)objclsWWEncryption.EncryptDecrypt(ref actWWAction, passwordString, 0, WW_Globals.clsGlobals.vLicenceKey());

                    return decyDataFromGen;
                }

                return decyDataFromGen;

            }
            catch (Exception ex)
            {
                Logs.Log("Get Password :" + ex.Message + "\r\n" + ex.StackTrace, "Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the procedure's DataSet as given, or null on failure, so callers must check for
        /// null before touching Tables.
        /// </summary>
        public DataSet WebnotizeUserRetrieveByAppId(string webnotizeUserId)
        {
            try
            {
                SqlParameter[] WebnotizeUserRetrieveByAppIdParam = new SqlParameter[]
                    {
                        new SqlParameter("@webnotizeUserId ", webnotizeUserId)
                    };
                return Db.GetDataSet("WebnotizeUserRetrieveByAppId", WebnotizeUserRetrieveByAppIdParam);
            }

            catch (Exception ex)
            {
                Logs.Log("Retrieve Web notize User By App Id: " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return null;
            }
        }

        /// <summary>
        /// Returns the first column of the first row found for the session. The result is an empty
        /// string when no row comes back or the query throws.
        /// </summary>
        public string GetLANRITORUserBySession(string sessionid)
        {
            string user = "";
            try
            {
                SqlParameter[] GetLANRITORUserBySessionParam = new SqlParameter[]
                    {
                        new SqlParameter("@sessionid", sessionid)
                    };
                // Only the single parameter element is passed, through the GetDataRow overload
                // that takes one SqlParameter rather than an array.
                DataRow dr = Db.GetDataRow("GetLANRITORUserBySession", GetLANRITORUserBySessionParam[0]);
                if (dr != null)
                {
                    user = dr[0].ToString();
                }
                return user;
            }
            catch (Exception ex)
            {
                Logs.Log("Get LANRITOR User By Session: " + ex.Message + "\r\n" + ex.StackTrace, "Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Same lookup shape as GetLANRITORUserBySession, keyed by application user instead of
        /// session id.
        /// </summary>
        public string GetLANRITORUserByApplicationUser(string ApplicationUser)
        {
            string user = "";
            try
            {
                SqlParameter[] GetLANRITORUserByApplicationUserParam = new SqlParameter[]
                    {
                        new SqlParameter("@ApplicationUser", ApplicationUser)
                    };
                DataRow dr = Db.GetDataRow("GetLANRITORUserByApplicationUser", GetLANRITORUserByApplicationUserParam[0]);
                if (dr != null)
                {
                    user = dr[0].ToString();
                }
                return user;
            }
            catch (Exception ex)
            {
                Logs.Log("Get LANRITOR User By Application User: " + ex.Message + "\r\n" + ex.StackTrace, "Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds one XML request that logs the user on and then calls the driver-allocation upload
        /// function. It sends the request through wwService and returns the service's reply
        /// unchanged, or an empty string if building or sending throws.
        /// </summary>
        public string CreateSession(string userID, string password, string lanritorEnvironment)
        {
            try
            {
                // SecurityElement.Escape turns <, >, ", ' and & into XML entities, so a password
                // a"b is sent as a&quot;b and cannot end the value attribute early. A null input
                // returns null, which concatenates as an empty value.
                string safeUserID = SecurityElement.Escape(userID);
                string safePassword = SecurityElement.Escape(password);
                string safeEnvironment = SecurityElement.Escape(lanritorEnvironment);
                // The session id is sent as 0 and the Logon command comes first. The upload
                // command repeats the same escaped credentials, and its Version value is a fixed
                // literal.
                string externalString = "<External>"
                                        + "<Session user=\"" + safeUserID + "\" sessionid=\"0\" environment=\"" + safeEnvironment + "\">"
                                        + "<Instructions>"
                                        + "<Command>"
                                        + "<Function name=\"Logon\">"
                                        + "<Parameters>"
                                        + "<Parameter name=\"UserId\" value=\"" + safeUserID + "\"/>"
                                        + "<Parameter name=\"Password\" value=\"" + safePassword + "\"/>"
                                        + "<Parameter name=\"NewPassword\" value=\"\"/>"
                                        + "</Parameters>"
                                        + "</Function>"
                                        + "</Command>"
                                        + "<Command>"
                                        + "<Function name=\"LANRITOR_Upload_Driver_Allocations\">"
                                        + "<Parameters>"
                                        + "<Parameter name=\"UserId\" value=\"" + safeUserID + "\"/>"
                                        + "<Parameter name=\"Password\" value=\"" + safePassword + "\"/>"
                                        + "<Parameter name=\"Version\" value=\"4.7.9.7\"/>"
                                        + "</Parameters>"
                                        + "</Function>"
                                        + "</Command>"
                                        + "</Instructions>"
                                        + "</Session>"
                                        + "</External>";
                // A new service proxy is created on every call.
                wwService srv = new wwService();
                return srv.CallwwService(externalString);
            }
            catch (Exception ex)
            {
                Logs.Log("Create Session: " + ex.Message + "\r\n" + ex.StackTrace, "Error");
                return string.Empty;
            }

        }

        /// <summary>
        /// Runs the driver manifest procedure and returns all of its result sets as one JSON object
        /// keyed by table name.
        /// </summary>
        public string GetManifest(string lanritorUserID, bool isDeliveryOnFly)
        {
            try
            {
                SqlParameter[] GetManifestDataByDriverParams = new SqlParameter[]
                {
                    new SqlParameter("@LANRITOR_User_Id", lanritorUserID),
                    new SqlParameter("@DeliveryOnFly", isDeliveryOnFly)
                };
                DataSet dsData = Db.GetDataSetByParams("GetManifestDataByDriver", GetManifestDataByDriverParams);
                // Names are assigned by position, so the procedure must return at least ten result
                // sets in this order. Fewer make Tables[n] throw and the method return an empty
                // string, while any extra sets are serialized under the names they already have.
                dsData.Tables[0].TableName = "Manifest";
                dsData.Tables[1].TableName = "Task";
                dsData.Tables[2].TableName = "Waybill";
                dsData.Tables[3].TableName = "Waybill_Unit";
                dsData.Tables[4].TableName = "Waybill_Unit_Attribute";
                dsData.Tables[5].TableName = "Link_Group";
                dsData.Tables[6].TableName = "Link_Item";
                dsData.Tables[7].TableName = "Expected_Waybill";
                dsData.Tables[8].TableName = "Expected_Waybill_Unit";
                dsData.Tables[9].TableName = "Expected_Waybill_Unit_Attribute";
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                List<Dictionary<string, object>> tableRows = new List<Dictionary<string, object>>();
                Dictionary<string, object> ListTables = new Dictionary<string, object>();
                // Each table becomes a list of rows and each row a dictionary from column name to
                // value, giving JSON shaped like {"Manifest":[{"col":value}],"Task":[...]}.
                foreach (DataTable dtData in dsData.Tables)
                {
                    tableRows = new List<Dictionary<string, object>>();
                    foreach (DataRow dr in dtData.Rows)
                    {
                        Dictionary<string, object> tableRow = new Dictionary<string, object>();
                        foreach (DataColumn col in dtData.Columns)
                        {
                            // Column names are unique within a DataTable, so Add cannot hit a
                            // duplicate key here.
                            tableRow.Add(col.ColumnName, dr[col]);
                        }
                        tableRows.Add(tableRow);
                    }
                    ListTables.Add(dtData.TableName, tableRows);
                }
                // JavaScriptSerializer writes DateTime values as "\/Date(ms)\/" strings. It throws
                // once the output passes its default MaxJsonLength of 2,097,152 characters, and
                // that failure also ends as an empty string.
                return javaScriptSerializer.Serialize(ListTables);
            }
            catch (Exception ex)
            {
                Logs.Log("Get Manifest : " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns a user's session data as JSON in the same layout as GetManifest. Before that, it
        /// rewrites two validation columns of the Company table into a fixed four-tag form.
        /// </summary>
        public string GetSessionData(string userID)
        {
            try
            {
                SqlParameter[] GetSessionDataParams = new SqlParameter[]
                {
                    new SqlParameter("@UserID", userID)
                };

                DataSet dsData = Db.GetDataSetByParams("GetSessionData", GetSessionDataParams);
                dsData.Tables[0].TableName = "Authentication";
                dsData.Tables[1].TableName = "Session";
                dsData.Tables[2].TableName = "Driver_Allocation";
                dsData.Tables[3].TableName = "Supervisior";
                dsData.Tables[4].TableName = "Company";
                dsData.Tables[5].TableName = "Questionnaire_Type";
                dsData.Tables[6].TableName = "Response_Type";
                dsData.Tables[7].TableName = "Question";
                dsData.Tables[8].TableName = "Configuration";
                #region Set Validation Attributes
                string startswithTag = "<Startswith>";
                string startswithCloseTag = "</Startswith>";
                string caseTag = "<Case>";
                string caseCloseTag = "</Case>";
                string maxlengthTag = "<MaxLength>";
                string maxlengthCloseTag = "</MaxLength>";
                string minlengthTag = "<MinLength>";
                string minlengthCloseTag = "</MinLength>";
                string startswith = "";
                string casewiptek = "";
                string maxlength = "";
                string minlength = "";
                // Reads column 11 of the first Company row. With no company row, Rows[0] throws
                // and the method returns an empty string.
                string wbStartswithString = dsData.Tables[4].Rows[0][11].ToString();
                // This template holds one placeholder per tag. Each block below swaps one
                // placeholder for the text found between that tag pair in the stored value, or for
                // nothing when the opening tag is absent.
                string wbValidationString = "<Startswith>WBStart</Startswith><Case>WBCase</Case>" +
                    "<MaxLength>WBMax</MaxLength><MinLength>WBMin</MinLength>";
                if (wbStartswithString.IndexOf(startswithTag) > -1)
                {
                    // The start index skips past the opening tag, and the next line cuts at the
                    // first closing tag. An opening tag without its closing tag makes IndexOf
                    // return -1 and Substring throw, which ends in the catch.
                    startswith = wbStartswithString.Substring(wbStartswithString.IndexOf(startswithTag) + startswithTag.Length);
                    startswith = startswith.Substring(0, startswith.IndexOf(startswithCloseTag));
                    // For the stored value "<MaxLength>10</MaxLength><Startswith>AB</Startswith>",
                    // the four blocks give
                    // "<Startswith>AB</Startswith><Case></Case><MaxLength>10</MaxLength><MinLength></MinLength>".
                    // Tag order is normalized, missing tags become empty pairs, and text outside
                    // the tags is dropped.
                    wbValidationString = wbValidationString.Replace("WBStart", startswith);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBStart", "");
                if (wbStartswithString.IndexOf(caseTag) > -1)
                {
                    casewiptek = wbStartswithString.Substring(wbStartswithString.IndexOf(caseTag) + caseTag.Length);
                    casewiptek = casewiptek.Substring(0, casewiptek.IndexOf(caseCloseTag));
                    wbValidationString = wbValidationString.Replace("WBCase", casewiptek);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBCase", "");
                if (wbStartswithString.IndexOf(maxlengthTag) > -1)
                {
                    maxlength = wbStartswithString.Substring(wbStartswithString.IndexOf(maxlengthTag) + maxlengthTag.Length);
                    maxlength = maxlength.Substring(0, maxlength.IndexOf(maxlengthCloseTag));
                    wbValidationString = wbValidationString.Replace("WBMax", maxlength);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBMax", "");
                if (wbStartswithString.IndexOf(minlengthTag) > -1)
                {
                    minlength = wbStartswithString.Substring(wbStartswithString.IndexOf(minlengthTag) + minlengthTag.Length);
                    minlength = minlength.Substring(0, minlength.IndexOf(minlengthCloseTag));
                    wbValidationString = wbValidationString.Replace("WBMin", minlength);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBMin", "");
                // Writing into the DataRow changes only the in-memory table serialized below, not
                // the database.
                dsData.Tables[4].Rows[0][11] = wbValidationString;
                // Column 12 gets the same treatment with a fresh template. The extraction
                // variables are reused, but each one is reassigned inside its own branch before
                // use, so no value carries over from column 11.
                wbStartswithString = dsData.Tables[4].Rows[0][12].ToString();
                wbValidationString = "<Startswith>WBStart</Startswith><Case>WBCase</Case>" +
                   "<MaxLength>WBMax</MaxLength><MinLength>WBMin</MinLength>";
                if (wbStartswithString.IndexOf(startswithTag) > -1)
                {
                    startswith = wbStartswithString.Substring(wbStartswithString.IndexOf(startswithTag) + startswithTag.Length);
                    startswith = startswith.Substring(0, startswith.IndexOf(startswithCloseTag));
                    wbValidationString = wbValidationString.Replace("WBStart", startswith);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBStart", "");
                if (wbStartswithString.IndexOf(caseTag) > -1)
                {
                    casewiptek = wbStartswithString.Substring(wbStartswithString.IndexOf(caseTag) + caseTag.Length);
                    casewiptek = casewiptek.Substring(0, casewiptek.IndexOf(caseCloseTag));
                    wbValidationString = wbValidationString.Replace("WBCase", casewiptek);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBCase", "");
                if (wbStartswithString.IndexOf(maxlengthTag) > -1)
                {
                    maxlength = wbStartswithString.Substring(wbStartswithString.IndexOf(maxlengthTag) + maxlengthTag.Length);
                    maxlength = maxlength.Substring(0, maxlength.IndexOf(maxlengthCloseTag));
                    wbValidationString = wbValidationString.Replace("WBMax", maxlength);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBMax", "");
                if (wbStartswithString.IndexOf(minlengthTag) > -1)
                {
                    minlength = wbStartswithString.Substring(wbStartswithString.IndexOf(minlengthTag) + minlengthTag.Length);
                    minlength = minlength.Substring(0, minlength.IndexOf(minlengthCloseTag));
                    wbValidationString = wbValidationString.Replace("WBMin", minlength);
                }
                else
                    wbValidationString = wbValidationString.Replace("WBMin", "");
                // The normalized value replaces the original in column 12 before the tables are
                // flattened.
                dsData.Tables[4].Rows[0][12] = wbValidationString;
                #endregion
                // This is the same table-to-dictionary flattening as in GetManifest, so both
                // outputs share one JSON layout.
                List<Dictionary<string, object>> tableRows = new List<Dictionary<string, object>>();
                Dictionary<string, object> ListTables = new Dictionary<string, object>();
                foreach (DataTable dtData in dsData.Tables)
                {
                    tableRows = new List<Dictionary<string, object>>();
                    foreach (DataRow dr in dtData.Rows)
                    {
                        Dictionary<string, object> tableRow = new Dictionary<string, object>();
                        foreach (DataColumn col in dtData.Columns)
                        {
                            tableRow.Add(col.ColumnName, dr[col]);
                        }
                        tableRows.Add(tableRow);
                    }
                    ListTables.Add(dtData.TableName, tableRows);
                }
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                return javaScriptSerializer.Serialize(ListTables);
            }
            catch (Exception ex)
            {
                Logs.Log("Get Session Data: " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return string.Empty;
            }
        }

        /// <summary>
        /// Returns the fourteen lookup tables of the GetBaseData procedure as JSON keyed by table
        /// name, in the same layout as GetManifest. It takes no parameters.
        /// </summary>
        public string GetBaseData()
        {
            try
            {
                // Names are assigned by position. Fewer than fourteen result sets make the
                // indexing throw and the method return an empty string.
                DataSet dsData = Db.GetDataSet("GetBaseData");
                dsData.Tables[0].TableName = "Service_Type";
                dsData.Tables[1].TableName = "Exception_Type";
                dsData.Tables[2].TableName = "Process_Type";
                dsData.Tables[3].TableName = "Process_Type_Exception_Type";
                dsData.Tables[4].TableName = "Event_Type";
                dsData.Tables[5].TableName = "Process_Type_Event_Type";
                dsData.Tables[6].TableName = "Task_Status";
                dsData.Tables[7].TableName = "Task_Type";
                dsData.Tables[8].TableName = "Waybill_Unit_Attribute_Type";
                dsData.Tables[9].TableName = "Waybill_Unit_Type";
                dsData.Tables[10].TableName = "Contact_Location";
                dsData.Tables[11].TableName = "Waybill_Status";
                dsData.Tables[12].TableName = "Photo_Type";
                dsData.Tables[13].TableName = "Process_Type_Photo_Type";
                JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
                List<Dictionary<string, object>> tableRows = new List<Dictionary<string, object>>();
                Dictionary<string, object> ListTables = new Dictionary<string, object>();
                foreach (DataTable dtData in dsData.Tables)
                {
                    tableRows = new List<Dictionary<string, object>>();
                    foreach (DataRow dr in dtData.Rows)
                    {
                        Dictionary<string, object> tableRow = new Dictionary<string, object>();
                        foreach (DataColumn col in dtData.Columns)
                        {
                            tableRow.Add(col.ColumnName, dr[col]);
                        }
                        tableRows.Add(tableRow);
                    }
                    ListTables.Add(dtData.TableName, tableRows);
                }
                return javaScriptSerializer.Serialize(ListTables);
            }
            catch (Exception ex)
            {
                Logs.Log("Get Base Data : " + ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                return string.Empty;
            }
        }
    }
}
