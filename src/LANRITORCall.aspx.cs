/*
 * Serves an ASP.NET page whose Page_Load works as a small JSON endpoint: a "method" request value
 * selects a branch that authenticates a user, returns base data, returns a driver's manifest, or
 * runs an event upload. Data access goes through BusinessFacade, except TestData, which reads a
 * DataSet through Db directly. Uploads flow from UpdateEvents, which assembles an EventRequests
 * graph from literal values, into UploadEventsTest, which inserts each event first and then writes
 * waybills, parcels, miscellaneous data, task statuses and endorsements in that order. Most
 * branches clear the response, write JSON and call Response.End, whose ThreadAbortException the
 * handlers rethrow rather than log.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Web.Script.Serialization;



namespace LanvoVo
{
    /// <summary>
    /// Page code-behind; the two static WebMethods can be called as page methods, while the
    /// instance methods below are reached here through Page_Load.
    /// </summary>
    public class LANRITORCall : System.Web.UI.Page
    {
        protected HtmlForm form1;

        /// <summary>
        /// The method value is lowercased before each test, so "Load" and "LOAD" pick the same
        /// branch as "load"; with no method value nothing is written and the page renders its
        /// markup as usual.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            BusinessFacade objBusinessFacade = null;
            
            string strEnvironment = "";
            string strMethod = "";


            try
            {
                objBusinessFacade = new BusinessFacade();
                // Read on every request but passed only to CreateSession in the authenticate
                // branch.
                strEnvironment = ConfigurationManager.AppSettings["LANRITOREnvironment"];

                if (Request["method"] != null)
                {
                    strMethod = Request["method"].ToString();

                    // UpdateEvents reads nothing from the request, and this branch neither clears
                    // nor ends the response, so its JSON is followed by the page's normal output.
                    if (strMethod.ToLower() == "updateevents")
                    {
                        try
                        {
                            Response.Write(UpdateEvents());
                        }
                        catch (Exception exp)
                        {
                            Logs.Log("UpdateEvents:" + exp.Message + "\r\n" + exp.StackTrace, "Error");
                        }
                    }

                    if (strMethod.ToLower() == "authenticate")
                    {
                        // A missing username or password makes ToString throw a
                        // NullReferenceException, which the outer catch logs; nothing is written
                        // before that point.
                        string strUserName = Request["username"].ToString();
                        string strPassword = Request["password"].ToString();
                        string strGetPassword = "";
                        Response.Clear();
                        string strLanritorUserID = "";

                        // An empty stored password is treated as an unknown user: with a stored ""
                        // and a submitted "", the first test fails and the failure reply is sent.
                        strGetPassword = objBusinessFacade.GetPassword(strUserName);
                        bool isValidUser = false;

                        // Plain string equality, so it is case-sensitive: "Secret" against a
                        // stored "secret" fails.
                        if (strGetPassword != "" && strPassword == strGetPassword)
                        {
                            strLanritorUserID = objBusinessFacade.GetLANRITORUserByApplicationUser(strUserName);
                            isValidUser = true;
                        }

                        if (isValidUser == true)
                        {
                            try
                            {
                                // The session is created from the user name, password and
                                // configured environment, while the session data is looked up by
                                // the LANRITOR user id found above.
                                objBusinessFacade.CreateSession(strUserName, strPassword, strEnvironment);
                                Response.Write(objBusinessFacade.GetSessionData(strLanritorUserID));
                                // Response.End raises ThreadAbortException; the empty catch cannot
                                // stop it, because the runtime raises it again at the end of the
                                // catch, and the outer handler rethrows it. Any other exception
                                // from CreateSession or GetSessionData ends here with nothing
                                // written or logged.
                                Response.End();
                            }
                            catch
                            { 
                            }

                        }
                        else
                        {
                            try
                            {
                                // The failure reply is an AuthenticationList holding one
                                // Authentication whose Status is "Authentication failed";
                                // JavaScriptSerializer uses the property names as JSON keys.
                                AuthenticationList authList = new AuthenticationList();
                                Authentication auth = new Authentication();
                                auth.Status = "Authentication failed";

                                authList.Authentication = new List<Authentication>();
                                authList.Authentication.Add(auth);
                                JavaScriptSerializer js = new JavaScriptSerializer();

                                Response.Write(js.Serialize(authList));
                                Response.End();
                            }
                            catch
                            {
                            }
                        }


                    }


                    if (strMethod.ToLower() == "basedata")
                    {
                        try
                        {
                            // Clear drops anything already buffered, so only the GetBaseData
                            // string is sent.
                            Response.Clear();
                            Response.Write(objBusinessFacade.GetBaseData());
                            Response.End();
                        }
                        catch
                        {
                        }
                    }


                    if (strMethod.ToLower() == "test")
                    {
                        string strLANRITORUser_ID = Request["id"].ToString();
                        // Convert.ToBoolean on a string accepts "true" or "false" in any case,
                        // ignoring surrounding whitespace; any other value throws FormatException
                        // into the outer catch. This value is required here and is read under the
                        // name isDeliveryOnFly, unlike the optional DeliveryOnFly of the load
                        // branch.
                        bool isDeleiveryOnFly = Convert.ToBoolean(Request["isDeliveryOnFly"].ToString());

                        Response.Clear();

                        // Response.End is outside any inner try, so its abort goes straight to the
                        // outer handler, which rethrows it.
                        Response.Write(TestData(strLANRITORUser_ID, isDeleiveryOnFly));
                        Response.End();

                    }

                    if (strMethod.ToLower() == "load")
                    {
                        try
                        {
                            string strLANRITORUserID = "";
                            string sessionID = Request["sessionID"].ToString();
                            // Defaults to true, so a request carrying only method=load and a
                            // sessionID asks GetManifest for the delivery-on-fly case.
                            bool isDeleiveryOnFly = true;
                            if (Request["DeliveryOnFly"] != null)
                            {
                                isDeleiveryOnFly = Convert.ToBoolean(Request["DeliveryOnFly"].ToString());
                            }
                            
                            Response.Clear();
                            // The session id is first resolved to a LANRITOR user id, which
                            // GetManifest then uses together with the flag; its string is written
                            // unchanged.
                            strLANRITORUserID = objBusinessFacade.GetLANRITORUserBySession(sessionID);

                            Response.Write(objBusinessFacade.GetManifest(strLANRITORUserID, isDeleiveryOnFly));

                            Response.End();

                        }
                        catch (System.Threading.ThreadAbortException)
                        {
                            // Rethrowing lets the abort from Response.End finish the request
                            // instead of being logged as an error by the next catch.
                            throw;
                        }
                        catch (Exception exp)
                        {
                            Logs.Log("GetManifest:"+exp.Message+"\r\n"+exp.StackTrace, "Error");
                        }
                    }
                }
            }catch(System.Threading.ThreadAbortException){
                // The same holds at page level: aborts pass through, and every other exception is
                // logged with its stack trace under "Error", after which the page renders
                // normally.
                throw;
            }catch(Exception exp){
                Logs.Log(exp.Message+"\r\n"+exp.StackTrace,"Error");
            }

        }



        /// <summary>
        /// Returns a greeting plus the server's local time, formatted in the current culture.
        /// </summary>
        [WebMethod]
        public static string GetCurrentTime(string name)
        {
            return "Hello " + name + Environment.NewLine + "The Current Time is: "
                + DateTime.Now.ToString();
        }

        /// <summary>
        /// Returns the JSON of an EventResponse with an empty Event_Id, other fields keeping
        /// EventResponse's defaults; a page-method caller receives this JSON as a string value
        /// inside the page-method reply.
        /// </summary>
        [WebMethod]
        public static string GetEventRequest(EventRequest eventRequest)
        {

            EventResponse eventResponse = new EventResponse();

            eventResponse.Event_Id = "";

            JavaScriptSerializer js = new JavaScriptSerializer();

            return js.Serialize(eventResponse);
        }

        /// <summary>
        /// Builds a complete EventRequests from literal values (one event, task, waybill, parcel,
        /// endorsement and miscellaneous entry) and runs it through UploadEventsTest. The reply
        /// does not carry UploadEventsTest's JSON; it is an EventStatus of "success", "1" and
        /// today's date as an eight-digit yyyyMMdd string.
        /// </summary>
        public string UpdateEvents()
        {
           

            EventRequests events = new EventRequests();

            List<Event> ev = new List<Event>();
            Event eve = new Event();
            eve.Event_Id = "0.822044t3Vlbtzx";
            // Type "12" is what makes UploadEventsTest insert the waybill below instead of
            // updating its status.
            eve.Event_Type_Id = "12";
            eve.Event_Datetime = "2016-03-22 13:39:27";
            // UploadEventsTest replaces this with "1" before inserting the event.
            eve.Event_Status_Id = "0";
            eve.Task_Id = "CJNB-00010866_1";
            eve.Waybill_Id = "CJNB.EXP-160315-001";
            eve.Parcel_Id = null;
            eve.Download_Datetime = "2016-03-22 13:39:27";
            eve.Application_User_Id = "DBSFNF";
            eve.Longitude = "77.6181423";
            eve.Latitude = "12.9339399";
            eve.Event_Source = null;
            eve.Event_Destination = null;
            eve.Company_Id = "1";
            eve.Route_Code = null;
            eve.Endorsement_Id = null;

            ev.Add(eve);

            EventRequest request = new EventRequest();
            Events evs = new Events();
            evs.Event = ev;

            request.Events = evs;

            Tasks _tks = new Tasks();
            List<Task> _tk = new List<Task>();

            Task _task = new Task();
            _task.Task_Id = "CJNB-00010866_0";
            _task.Service_Type_Code = "261";
            _task.Task_Status_Id = "2";
            _task.Manifest_Id = "CJNB-00010866";
            _task.Name = "Sample Consignee";
            _task.Postal_Code = "4001";
            _task.Suburb = "POMONA";
            _task.Company_Id = "1";

            _task.Identity_Number = "";
            _task.Shipper_Reference = "";
            _task.Cash_Amount = 0;
            _task.Cost_Centre = "False";

            _tk.Add(_task);

            _tks.Task = _tk;
            request.Tasks = _tks;

            Waybills _ways = new Waybills();
            List<Waybill> _wayss = new List<Waybill>();

            Waybill _way = new Waybill();
            _way.Waybill_Id = "CJNB.DD-160310-001";
            _way.Waybill_Status_Id = "3";
            _way.Barcode = "EXP-160310-001";
            _way.Waybill_Date = "2016-03-22 13:38:08";
            _way.Collection_Id = "CJNB-00010866_1";
            _way.Service_Type_Id = "255";
            _way.Number_Of_Parcels = "1";
            _way.Service_Type_Code = "";
            _way.Sender_Contact = "";
            _way.Sender_Address = "";
            _way.Sender_Postal_Code = "4001";
            _way.Recipient_Name = "";
            _way.Recipient_Address = "";
            _way.Recipient_Postal_Code = "1400";
            _way.Weight = 0;
            _way.Company_Id = "1";
            _way.Special_Instruction = "est mc and v7";

            _wayss.Add(_way);

            _ways.Waybill = _wayss;
            request.Waybills = _ways;


            Parcels _ps = new Parcels();
            List<Parcel> _p = new List<Parcel>();

            Parcel _t = new Parcel();
            // An empty Waybill_Id makes UploadEventsTest skip this parcel, so the list is
            // non-empty but causes no write.
            _t.Waybill_Id = "";

            _p.Add(_t);
            _ps.Parcel = _p;
            request.Parcels = _ps;

            Endorsements _ends = new Endorsements();
            List<Endorsement> _er = new List<Endorsement>();

            Endorsement _e = new Endorsement();
            // Likewise, an empty Endorsement_Id makes this endorsement skipped.
            _e.Endorsement_Id = "";

            _er.Add(_e);
            _ends.Endorsement = _er;
            request.Endorsements = _ends;

            MiscellaneousDatas _mds = new MiscellaneousDatas();
            List<MiscellaneousData> _md = new List<MiscellaneousData>();

            // Left at its defaults; it is written only if MiscellaneousData's own defaults give it
            // a non-empty Miscellaneous_ID.
            MiscellaneousData _m = new MiscellaneousData();

            _md.Add(_m);
            _mds.MiscellaneousData = _md;
            request.MiscellaneousDatas = _mds;

            events.EventRequest = request;

            // For this graph UploadEventsTest inserts the single event, inserts the waybill
            // because the event's type is "12", skips the parcel and endorsement for their empty
            // ids, and updates the task's status.
            UploadEventsTest(events);

            EventStatus eventStatus = new EventStatus("success", "1", DateTime.Now.ToString("yyyyMMdd"));
            JavaScriptSerializer js = new JavaScriptSerializer();
            return js.Serialize(eventStatus);
        }

        /// <summary>
        /// Response entries are produced only for events; the other sections are written without
        /// entries of their own. The result is the trimmed JSON of an EventResponseList.
        /// </summary>
        public string UploadEventsTest(EventRequests eventRequests)
        {
            EventRequest eventRequest = null;
            EventResponse eventResponse = null;
            List<EventResponse> lstEventResponses = null;
            EventResponseList eventResponseLists = null;

            JavaScriptSerializer js = new JavaScriptSerializer();
            try
            {

                // A null EventRequest makes the Events check below throw after the lists exist,
                // and the catch then reports one entry with an empty Event_Id.
                eventRequest = eventRequests.EventRequest;
                lstEventResponses = new List<EventResponse>();
                eventResponseLists = new EventResponseList();

                string status = string.Empty;

                BusinessFacade objBusinessFacade = new BusinessFacade();

                if (eventRequest.Events != null)
                {
                    Events events = eventRequest.Events;

                    // The whole Events object is logged as JSON, with an empty category, before
                    // anything is written.
                    Logs.Log(new JavaScriptSerializer().Serialize(events), string.Empty);
                    // Absent sections are replaced by empty containers, so the checks further down
                    // only matter for their inner lists.
                    Tasks tasks = new Tasks();
                    if (eventRequest.Tasks != null)
                        tasks = eventRequest.Tasks;

                    Waybills waybills = new Waybills();
                    if (eventRequest.Waybills != null)
                        waybills = eventRequest.Waybills;

                    Parcels parcels = new Parcels();
                    if (eventRequest.Parcels != null)
                        parcels = eventRequest.Parcels;


                    Endorsements endorsements = new Endorsements();
                    if (eventRequest.Endorsements != null)
                        endorsements = eventRequest.Endorsements;

                    MiscellaneousDatas miscds = new MiscellaneousDatas();
                    if (eventRequest.MiscellaneousDatas != null)
                        miscds = eventRequest.MiscellaneousDatas;


                    foreach (var eventItem in events.Event)
                    {
                        // Every incoming event is stored with Event_Status_Id "1", whatever the
                        // client sent.
                        eventItem.Event_Status_Id = "1";

                        objBusinessFacade.InsertEvent(eventItem, out status);
                        // Overwritten for each event, so after the loop clsCommon.Instance holds
                        // the last event's Application_User_Id and Task_Id while the sections
                        // below are written.
                        clsCommon.Instance.Application_User_ID = eventItem.Application_User_Id;
                        clsCommon.Instance.Task_Id = eventItem.Task_Id;


                        // The status from InsertEvent is compared lowercased: "true", "duplicate"
                        // and "error" map to "01", "03" and "02". A null status would throw on
                        // ToLower and fall into the catch.
                        switch (status.ToLower())
                        {
                            case "true":
                                eventResponse = new EventResponse();
                                eventResponse.Status_Code = "01";
                                eventResponse.Event_Id = eventItem.Event_Id;
                                lstEventResponses.Add(eventResponse);
                                break;

                            case "false":
                                eventResponse = new EventResponse();
                                eventResponse.Status_Code = "02";
                                eventResponse.Event_Id = eventItem.Event_Id;
                                lstEventResponses.Add(eventResponse);
                                break;

                            case "duplicate":
                                eventResponse = new EventResponse();
                                eventResponse.Status_Code = "03";
                                eventResponse.Event_Id = eventItem.Event_Id;
                                lstEventResponses.Add(eventResponse);
                                break;

                            default:
                                eventResponse = new EventResponse();
                                eventResponse.Event_Id = eventItem.Event_Id;
                                eventResponse.Status_Code = "02";
                                lstEventResponses.Add(eventResponse);
                                break;
                        }
                    }
                    //Waybills
                    if (waybills != null)
                    {
                        if (waybills.Waybill != null)
                        {
                            foreach (Waybill waybillItem in waybills.Waybill)
                            {
                                if (!string.IsNullOrEmpty(waybillItem.Waybill_Id))
                                {
                                    // Decided once per batch, not per waybill: if any event has
                                    // type "12", every waybill is inserted, otherwise each gets
                                    // UpdateWaybillStatus. With events typed "5" and "12", both
                                    // waybills are inserted.
                                    if (events.Event.Exists(item => item.Event_Type_Id == "12"))
                                    {
                                        objBusinessFacade.InsertWaybill(waybillItem);
                                    }
                                    else
                                    {
                                        objBusinessFacade.UpdateWaybillStatus(waybillItem);
                                    }
                                }
                            }
                        }
                    }
                    //Parcels
                    if (parcels != null)
                    {
                        if (parcels.Parcel != null)
                        {
                            foreach (Parcel parcelItem in parcels.Parcel)
                            {
                                if (!string.IsNullOrEmpty(parcelItem.Waybill_Id))
                                {
                                    // Same rule for parcels, keyed on type "13": InsertParcel if
                                    // any event has it, otherwise UpdateWaybill_Unit_Attribute.
                                    if (events.Event.Exists(item => item.Event_Type_Id == "13"))
                                    {
                                        objBusinessFacade.InsertParcel(parcelItem);
                                    }
                                    else
                                    {
                                        objBusinessFacade.UpdateWaybill_Unit_Attribute(parcelItem);
                                    }
                                }
                            }
                        }
                    }

                    //MiscellaneousDatas
                    if (miscds != null)
                    {
                        if (miscds.MiscellaneousData != null)
                        {
                            foreach (MiscellaneousData miscdata in miscds.MiscellaneousData)
                            {
                                if (!string.IsNullOrEmpty(miscdata.Miscellaneous_ID))
                                {
                                    // One insert per photo string, each passing the same miscdata;
                                    // an empty Photo_Image writes nothing, and a null one throws
                                    // into the catch.
                                    foreach (string phot in miscdata.Photo_Image)
                                    {
                                        objBusinessFacade.InsertMiscellaneousData(miscdata, phot);
                                    }
                                }
                            }
                        }
                    }

                    //Update Task Status
                    if (tasks != null)
                    {
                        if (tasks.Task != null)
                        {
                            foreach (Task taskItem in tasks.Task)
                            {
                                if (!string.IsNullOrEmpty(taskItem.Task_Id))
                                {
                                    // Only tasks with a non-empty Task_Id are updated.
                                    objBusinessFacade.UpdateTaskStatus(taskItem);

                                }
                            }
                        }
                    }

                    //Endorsements
                    if (endorsements != null)
                    {
                        if (endorsements.Endorsement != null)
                        {
                            foreach (Endorsement endorsement in endorsements.Endorsement)
                            {
                                if (!string.IsNullOrEmpty(endorsement.Endorsement_Id))
                                {
                                    // Values are normalised before insert: a null Endorser_Name
                                    // becomes empty, and an Exception_Type_Id of "0" becomes null.
                                    if (endorsement.Endorser_Name == null)
                                        endorsement.Endorser_Name = string.Empty;

                                    if (endorsement.Exception_Type_Id == "0")
                                        endorsement.Exception_Type_Id = null;

                                    objBusinessFacade.InsertEndorsement(endorsement, endorsement.Endorsement_Id);
                                }
                            }
                        }
                    }

                    // Waybill, parcel, miscellaneous, task and endorsement writes add no entries,
                    // so their success is visible only in that they did not throw.
                    eventResponseLists.eventResponseList = lstEventResponses;
                    
                }
                else
                {
                    // With no Events the reply is a single "02" entry with an empty id, and no
                    // other section is processed even if present.
                    eventResponse = new EventResponse();
                    eventResponse.Event_Id = string.Empty;
                    eventResponse.Status_Code = "02";
                    lstEventResponses.Add(eventResponse);
                    eventResponseLists.eventResponseList = lstEventResponses;

                }
                status = js.Serialize(eventResponseLists);
                return status.Trim();
            }
            catch (Exception ex)
            {
                Logs.Log(ex.Message + Environment.NewLine + ex.StackTrace, "Error");
                eventResponse = new EventResponse();
                // The added entry always carries the first event's id, whichever step failed, and
                // follows any entries already collected. If the first two of three events return
                // "true" and the third insert throws, the reply is "01", "01", then "02" with the
                // first event's id.
                if (eventRequest != null)
                    eventResponse.Event_Id = eventRequests.EventRequest.Events.Event[0].Event_Id;
                else
                    eventResponse.Event_Id = string.Empty;

                eventResponse.Status_Code = "02";
                lstEventResponses.Add(eventResponse);

                eventResponseLists.eventResponseList = lstEventResponses;
                string s = js.Serialize(eventResponseLists);
                return s.Trim();
            }
        }

        /// <summary>
        /// Queries Db with GetManifestDataByDriver and maps each row of the first table to a
        /// ManifestResponse; an empty table yields "[]".
        /// </summary>
        public string TestData(string lanritorUserID, bool isDeleiveryOnFly)
        {
            SqlParameter[] parameters = 
            { 
                new SqlParameter ("@LANRITOR_User_Id", lanritorUserID),
                new SqlParameter("@DeliveryOnFly",isDeleiveryOnFly)
            };

            DataSet ds = Db.GetDataSetByParams("GetManifestDataByDriver", parameters);
            // The rename affects only the DataSet; the JSON keys come from ManifestResponse's
            // properties.
            ds.Tables[0].TableName = "Manifest";

            IList<ManifestResponse> manifestResponses = new List<ManifestResponse>();

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                ManifestResponse manifest = new ManifestResponse();
                manifest.Manifest_Id = dr["Manifest_Id"].ToString();
                manifest.Name = dr["Name"].ToString();
                // Numeric and date columns are converted through their string form, so a DBNull
                // becomes "" and Convert throws FormatException, which leaves this method and is
                // logged by Page_Load's outer catch.
                manifest.Company_Id = Convert.ToInt32(dr["Company_Id"].ToString());
                // The string is parsed in the current culture, and JavaScriptSerializer writes the
                // DateTime as "\/Date(milliseconds)\/".
                manifest.Manifest_Date = Convert.ToDateTime(dr["Manifest_Date"].ToString());
                manifest.No_Of_Tasks = Convert.ToInt32(dr["No_Of_Tasks"].ToString());
                manifest.DebriefBranchCode = dr["DebriefBranchCode"].ToString();
                // Trip_ID, Route_Id and Depot_Id are null in every entry of this output.
                manifest.Trip_ID = null;
                manifest.LANRITOR_User_Id = Convert.ToInt32(dr["LANRITOR_User_Id"].ToString());
                manifest.Route_Id = null;

                manifest.Depot_Id = null;

                manifestResponses.Add(manifest);
            }

            JavaScriptSerializer js = new JavaScriptSerializer();
            string jsonResult = js.Serialize(manifestResponses);

            return jsonResult;

        }

    }
}
