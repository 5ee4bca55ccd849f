/*
 * Implements the service calls for uploading events, logging in, and fetching base data and
 * manifests; every call except GetData creates a new BusinessFacade and delegates lookups and
 * writes to it. UploadEvents first inserts every event and records a status code for each. It then
 * applies the batch's waybills, parcels, miscellaneous data, tasks and endorsements, and returns
 * the codes as a JSON string. Authenticate, BaseData and Load return the facade's string result;
 * on an exception they log it and return an empty string.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web.Script.Serialization;
using System.Configuration;

namespace LanvoVo
{
    #region EventService

    public class EventService : IEventService
    {
        /// <summary>
        /// The reply is a serialized EventResponseList whose codes come only from the event
        /// inserts. The later groups are written without affecting the reply, unless one throws; an
        /// exception is logged and replaces the whole reply with one "02" entry.
        /// </summary>
        public string UploadEvents(EventRequests eventRequests)
        {
            // First receives each event's insert outcome through the out parameter, and is later
            // reused to hold the serialized JSON.
            string status = string.Empty;
            EventRequest request = null;
            EventResponse eventResponse = null;
            List<EventResponse> eventResponseList = new List<EventResponse>();
            EventResponseList response = new EventResponseList();
            JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
            try
            {
                request = eventRequests.EventRequest;
                BusinessFacade businessFacade = new BusinessFacade();
                if (request.Events != null)
                {
                    Events events = request.Events;
                    Tasks tasks = new Tasks();
                    Waybills waybills = new Waybills();
                    Parcels parcels = new Parcels();
                    Endorsements endorsements = new Endorsements();
                    MiscellaneousDatas miscellaneousDatas = new MiscellaneousDatas();
                    // Absent groups become fresh wrappers whose lists are null, so the per-group
                    // loops below skip them without extra cases.
                    if (request.Tasks != null) tasks = request.Tasks;
                    if (request.Waybills != null) waybills = request.Waybills;
                    if (request.Parcels != null) parcels = request.Parcels;
                    if (request.Endorsements != null) endorsements = request.Endorsements;
                    if (request.MiscellaneousDatas != null) miscellaneousDatas = request.MiscellaneousDatas;
                    // All events are inserted before any other group is written.
                    foreach (Event _event in events.Event)
                    {
                        Logs.Log(_event.Event_Type_Id, "Event_Type_Id");
                        _event.Event_Status_Id = "1";
                        businessFacade.InsertEvent(_event, out status);
                        // Overwritten on every iteration, so after the loop clsCommon.Instance
                        // holds the last event's user and task.
                        clsCommon.Instance.Application_User_ID = _event.Application_User_Id;
                        clsCommon.Instance.Task_Id = _event.Task_Id;
                        // ToLower makes the match case-insensitive, so "Duplicate" maps to "03". A
                        // null status would throw here and send the batch to the error path.
                        switch (status.ToLower())
                        {
                            case "true":
                                eventResponse = new EventResponse();
                                eventResponse.Status_Code = "01";
                                eventResponse.Event_Id = _event.Event_Id;
                                eventResponseList.Add(eventResponse);
                                break;
                            case "false":
                                eventResponse = new EventResponse();
                                eventResponse.Status_Code = "02";
                                eventResponse.Event_Id = _event.Event_Id;
                                eventResponseList.Add(eventResponse);
                                break;
                            case "duplicate":
                                eventResponse = new EventResponse();
                                eventResponse.Status_Code = "03";
                                eventResponse.Event_Id = _event.Event_Id;
                                eventResponseList.Add(eventResponse);
                                break;
                            // Any unrecognised status text is reported as a failure, the same as
                            // "false".
                            default:
                                eventResponse = new EventResponse();
                                eventResponse.Event_Id = _event.Event_Id;
                                eventResponse.Status_Code = "02";
                                eventResponseList.Add(eventResponse);
                                break;
                        }
                    }

                    // These outer null checks cannot fail after the defaults above; the inner list
                    // check is what skips groups the request omitted.
                    if (waybills != null)
                    {
                        if (waybills.Waybill != null)
                        {
                            foreach (Waybill _waybill in waybills.Waybill)
                            {
                                if (!string.IsNullOrEmpty(_waybill.Waybill_Id))
                                {
                                    // Exists scans the whole batch, so one event of type "12"
                                    // makes every waybill an insert; without one, each waybill
                                    // gets only a status update. The scan repeats for each
                                    // waybill.
                                    if (events.Event.Exists(item => item.Event_Type_Id == "12")) businessFacade.InsertWaybill(_waybill);
                                    else businessFacade.UpdateWaybillStatus(_waybill);
                                }
                            }
                        }
                    }
                    if (parcels != null)
                    {
                        if (parcels.Parcel != null)
                        {
                            foreach (Parcel _parcel in parcels.Parcel)
                            {
                                if (!string.IsNullOrEmpty(_parcel.Waybill_Id))
                                {
                                    // Same batch-wide rule for parcels, keyed on Event_Type_Id
                                    // "13": insert if present, attribute update otherwise.
                                    if (events.Event.Exists(item => item.Event_Type_Id == "13")) businessFacade.InsertParcel(_parcel);
                                    else businessFacade.UpdateWaybill_Unit_Attribute(_parcel);
                                }
                            }
                        }
                    }
                    if (miscellaneousDatas != null)
                    {
                        if (miscellaneousDatas.MiscellaneousData != null)
                        {
                            foreach (MiscellaneousData _miscellaneousData in miscellaneousDatas.MiscellaneousData)
                            {
                                if (!string.IsNullOrEmpty(_miscellaneousData.Miscellaneous_ID))
                                {
                                    // One insert per image string, so an entry with two images
                                    // causes two InsertMiscellaneousData calls with the same
                                    // entry.
                                    foreach (string item in _miscellaneousData.Photo_Image)
                                    {
                                        businessFacade.InsertMiscellaneousData(_miscellaneousData, item);
                                    }
                                }
                            }
                        }
                    }

                    if (tasks != null)
                    {
                        if (tasks.Task != null)
                        {
                            foreach (Task _task in tasks.Task)
                            {
                                if (!string.IsNullOrEmpty(_task.Task_Id))
                                {
                                    // Tasks are only status-updated here; entries with an empty
                                    // Task_Id are skipped.
                                    businessFacade.UpdateTaskStatus(_task);
                                }
                            }
                        }
                    }

                    if (endorsements != null)
                    {
                        if (endorsements.Endorsement != null)
                        {
                            foreach (Endorsement _endorsement in endorsements.Endorsement)
                            {
                                if (!string.IsNullOrEmpty(_endorsement.Endorsement_Id))
                                {
                                    // A null endorser name becomes empty and an exception type of
                                    // "0" becomes null before inserting. The Endorsement_Id is
                                    // passed both inside the object and as a separate argument.
                                    if (_endorsement.Endorser_Name == null) _endorsement.Endorser_Name = string.Empty;
                                    if (_endorsement.Exception_Type_Id == "0") _endorsement.Exception_Type_Id = null;
                                    businessFacade.InsertEndorsement(_endorsement, _endorsement.Endorsement_Id);
                                }
                            }
                        }
                    }
                    
                    response.eventResponseList = eventResponseList;

                }
                else
                {
                    // A request without Events gets a single failure entry whose Event_Id is
                    // empty.
                    eventResponse = new EventResponse();
                    eventResponse.Event_Id = string.Empty;
                    eventResponse.Status_Code = "02";
                    eventResponseList.Add(eventResponse);
                    response.eventResponseList = eventResponseList;
                }

                status = javaScriptSerializer.Serialize(response);
               
                status = status.Trim();
                return status;
            }
            catch (Exception ex)
            {
                Logs.Log(ex.Message + System.Environment.NewLine + ex.StackTrace, "Error");
                eventResponse = new EventResponse();
                // The error reply carries only the first event's ID, so codes already collected
                // for other events are dropped. If the request or its event list is null, the ID
                // is empty.
                if (request != null && request.Events.Event != null && request.Events.Event.Count > 0) eventResponse.Event_Id = request.Events.Event[0].Event_Id;
                else eventResponse.Event_Id = string.Empty;
                eventResponse.Status_Code = "02";
                eventResponseList.Add(eventResponse);
                response.eventResponseList = eventResponseList;
                status = javaScriptSerializer.Serialize(response);
                status = status.Trim();
                return status;
            }
        }

        /// <summary>
        /// Echoes the number in a sentence and touches no other state; for example, 7 gives "You
        /// entered: 7".
        /// </summary>
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }

        /// <summary>
        /// On a password match, creates a session using the LANRITOREnvironment app setting and
        /// returns the facade's session data for the mapped LANRITOR user. On a mismatch, returns a
        /// JSON AuthenticationList whose one entry has status "Authentication failed".
        /// </summary>
        public string Authenticate(AutheticationRequest autheticationRequest)
        {
            try
            {
                string environment = ConfigurationManager.AppSettings["LANRITOREnvironment"];

                string userName = autheticationRequest.UserName;
                string password = autheticationRequest.Password;
                string AppPassword = string.Empty;
                string LANRITORUser = string.Empty;

                BusinessFacade businessFacade = new BusinessFacade();
                AppPassword = businessFacade.GetPassword(userName);
                bool CreateSession = false;

                // An empty stored password is rejected even when the sent one is also empty; the
                // user mapping is fetched only after a match.
                if (AppPassword != string.Empty && password == AppPassword)
                {
                    LANRITORUser = businessFacade.GetLANRITORUserByApplicationUser(userName);
                    CreateSession = true;
                }

                if (CreateSession == true)
                {
                    try
                    {
                        // The session is created before the session data is read, and that data is
                        // looked up by the LANRITOR user rather than the login name.
                        businessFacade.CreateSession(userName, password, environment);
                        return businessFacade.GetSessionData(LANRITORUser);
                    }
                    catch (Exception ex)
                    {
                        // A failure here is logged, and the method falls through to return an
                        // empty string rather than the failure list.
                        Logs.Log("Authentication successed" + ex.Message + System.Environment.NewLine + ex.StackTrace, "Error");
                    }
                }
                else
                {
                    try
                    {
                        AuthenticationList list = new AuthenticationList();
                        Authentication authentication = new Authentication();
                        authentication.Status = "Authentication failed";
                        list.Authentication = new List<Authentication>();
                        list.Authentication.Add(authentication);
                        JavaScriptSerializer ser = new JavaScriptSerializer();
                        return ser.Serialize(list);
                    }
                    catch (Exception ex)
                    {
                        Logs.Log("Authentication failed" + ex.Message + System.Environment.NewLine + ex.StackTrace, "Error");
                    }
                }
            }
            catch (Exception ex)
            {
                Logs.Log("Authenticate: " + ex.Message + System.Environment.NewLine + ex.StackTrace, "Error");
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the facade's base data string, or an empty string after logging if it throws, so
        /// callers cannot tell an error from an empty result.
        /// </summary>
        public string BaseData()
        {
            try
            {
                BusinessFacade businessFacade = new BusinessFacade();
                return businessFacade.GetBaseData();
            }
            catch (Exception ex)
            {
                Logs.Log("Base Data: " + ex.Message + System.Environment.NewLine + ex.StackTrace, "Error");
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves the session ID to its LANRITOR user and returns that user's manifest string,
        /// passing DeliveryOnFly through unchanged. Any exception is logged and yields an empty
        /// string.
        /// </summary>
        public string Load(string sessionID, bool DeliveryOnFly)
        {
            try
            {
                BusinessFacade businessFacade = new BusinessFacade();
                string LANRITORUser = string.Empty;

                LANRITORUser = businessFacade.GetLANRITORUserBySession(sessionID);

                return businessFacade.GetManifest(LANRITORUser, DeliveryOnFly);
            }
            catch (Exception ex)
            {
                Logs.Log("Load: " + ex.Message + System.Environment.NewLine + ex.StackTrace, "Error");
            }

            return string.Empty;
        }
    }
    #endregion
}
