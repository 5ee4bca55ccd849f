/*
 * Data shapes for an event upload and its replies, built only from get/set properties over private
 * fields, with no validation. An EventRequests body wraps one EventRequest, which groups Events,
 * Tasks, Waybills, Parcels, Endorsements and MiscellaneousDatas. Each group is a wrapper whose
 * single list property carries the element type's name. EventService.UploadEvents walks these
 * groups in turn and answers with an EventResponseList serialized by JavaScriptSerializer.
 * Authentication, AuthenticationList and AutheticationRequest serve the login call. Most upload
 * values, including dates, coordinates and counts, travel as strings and are not parsed here.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Web;
using System.Web.Script.Serialization;

namespace LanvoVo
{
    #region EventData

    /// <summary>
    /// One event sent by a client. UploadEvents calls InsertEvent for each one and echoes its
    /// Event_Id in the reply. It also scans the batch's Event_Type_Id values to decide whether
    /// waybills and parcels are inserted or updated.
    /// </summary>
    public class Event
    {
        /// <summary>
        /// Echoed unchanged in EventResponse.Event_Id so a client can match each status code to the
        /// event it sent. No uniqueness is checked here; a duplicate is reported only when the
        /// insert returns "duplicate".
        /// </summary>
        private string _event_Id;
        /// <summary>
        /// Compared as an exact string. The value "12" anywhere in a batch makes every waybill in
        /// that batch an insert, and "13" does the same for parcels. Values such as " 12" or "012"
        /// do not match.
        /// </summary>
        private string _event_Type_Id;
        /// <summary>
        /// Kept as text; nothing in these classes parses it, so its format is whatever the client
        /// sends.
        /// </summary>
        private string _event_Datetime;
        /// <summary>
        /// Whatever the client sends here is replaced with "1" by UploadEvents before the event is
        /// inserted.
        /// </summary>
        private string _event_Status_Id;
        /// <summary>
        /// After each insert, UploadEvents copies this and Application_User_Id into
        /// clsCommon.Instance, so in a batch the last event's values are the ones left there.
        /// </summary>
        private string _task_Id;
        private string _waybill_Id;
        private string _parcel_Id;
        private string _download_Datetime;
        private string _endorsement_Id;
        private string _application_User_Id;
        /// <summary>
        /// Longitude and Latitude are strings, so any text is accepted; no range check happens in
        /// this class.
        /// </summary>
        private string _longitude;
        private string _latitude;
        private string _event_Source;
        private string _event_Destination;
        private string _company_Id;
        private string _route_Code;

        public string Event_Id
        {
            get { return _event_Id; }
            set { _event_Id = value; }
        }

        public string Event_Type_Id
        {
            get { return _event_Type_Id; }
            set { _event_Type_Id = value; }
        }

        public string Event_Datetime
        {
            get { return _event_Datetime; }
            set { _event_Datetime = value; }
        }

        public string Event_Status_Id
        {
            get { return _event_Status_Id; }
            set { _event_Status_Id = value; }
        }

        public string Task_Id
        {
            get { return _task_Id; }
            set { _task_Id = value; }
        }

        public string Waybill_Id
        {
            get { return _waybill_Id; }
            set { _waybill_Id = value; }
        }

        public string Parcel_Id
        {
            get { return _parcel_Id; }
            set { _parcel_Id = value; }
        }

        public string Download_Datetime
        {
            get { return _download_Datetime; }
            set { _download_Datetime = value; }
        }

        public string Endorsement_Id
        {
            get { return _endorsement_Id; }
            set { _endorsement_Id = value; }
        }

        public string Application_User_Id
        {
            get { return _application_User_Id; }
            set { _application_User_Id = value; }
        }

        public string Longitude
        {
            get { return _longitude; }
            set { _longitude = value; }
        }

        public string Latitude
        {
            get { return _latitude; }
            set { _latitude = value; }
        }

        public string Event_Source
        {
            get { return _event_Source; }
            set { _event_Source = value; }
        }

        public string Event_Destination
        {
            get { return _event_Destination; }
            set { _event_Destination = value; }
        }

        public string Company_Id
        {
            get { return _company_Id; }
            set { _company_Id = value; }
        }

        public string Route_Code
        {
            get { return _route_Code; }
            set { _route_Code = value; }
        }
    }

    /// <summary>
    /// Wrapper for the event list, the one group UploadEvents requires. When EventRequest.Events is
    /// null, the reply is a single "02" entry with an empty Event_Id. When Event itself is null,
    /// the loop throws and the error path answers the same way.
    /// </summary>
    public class Events
    {
        private List<Event> _event;

        public List<Event> Event
        {
            get { return _event; }
            set { _event = value; }
        }
    }

    #endregion

    #region TaskData

    /// <summary>
    /// A task whose status the upload updates. Entries with a null or empty Task_Id are skipped; no
    /// other field of the task is checked during the upload.
    /// </summary>
    public class Task
    {
        private string _task_Id;
        private string _task_Status_Id;
        private string _task_Type_Id;
        private string _identity_Number;
        private string _shipper_Reference;
        /// <summary>
        /// A double, so an unset amount reads as 0 and cannot be told apart from a real zero.
        /// </summary>
        private double _cash_Amount;
        private string _cost_Centre;
        private string _service_Type_Code;
        private string _manifest_Id;
        private string _name;
        private string _postal_Code;
        private string _suburb;
        private string _company_Id;

        public string Task_Id
        {
            get { return _task_Id; }
            set { _task_Id = value; }
        }

        public string Task_Status_Id
        {
            get { return _task_Status_Id; }
            set { _task_Status_Id = value; }
        }

        public string Task_Type_Id
        {
            get { return _task_Type_Id; }
            set { _task_Type_Id = value; }
        }

        public string Identity_Number
        {
            get { return _identity_Number; }
            set { _identity_Number = value; }
        }

        public string Shipper_Reference
        {
            get { return _shipper_Reference; }
            set { _shipper_Reference = value; }
        }

        public double Cash_Amount
        {
            get { return _cash_Amount; }
            set { _cash_Amount = value; }
        }

        public string Cost_Centre
        {
            get { return _cost_Centre; }
            set { _cost_Centre = value; }
        }

        public string Service_Type_Code
        {
            get { return _service_Type_Code; }
            set { _service_Type_Code = value; }
        }

        public string Manifest_Id
        {
            get { return _manifest_Id; }
            set { _manifest_Id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Postal_Code
        {
            get { return _postal_Code; }
            set { _postal_Code = value; }
        }

        public string Suburb
        {
            get { return _suburb; }
            set { _suburb = value; }
        }

        public string Company_Id
        {
            get { return _company_Id; }
            set { _company_Id = value; }
        }
    }

    /// <summary>
    /// When the request has no Tasks, UploadEvents substitutes a new Tasks. That wrapper's Task
    /// list is null, so the task loop is skipped.
    /// </summary>
    public class Tasks
    {
        private List<Task> _task;

        public List<Task> Task
        {
            get { return _task; }
            set { _task = value; }
        }
    }

    #endregion


    #region WaybillData

    /// <summary>
    /// Waybill header with sender and recipient details. UploadEvents skips entries with an empty
    /// Waybill_Id. For the rest, it inserts when any event in the same batch has Event_Type_Id
    /// "12", and otherwise updates the status. Example: events of types "12" and "5" with two
    /// waybills give two inserts and no updates.
    /// </summary>
    public class Waybill
    {
        private string _waybill_Id;
        private string _waybill_Status_Id;
        private string _barcode;
        private string _waybill_Date;
        private string _collection_Id;
        private string _recipient_Postal_Code;
        private string _company_Id;
        private string _service_Type_Id;
        /// <summary>
        /// Held as a string, unlike Weight, so the count is not checked as a number here.
        /// </summary>
        private string _number_Of_Parcels;
        private string _service_Type_Code;
        private string _delivery_Id;
        private string _sender_Name;
        private string _sender_Contact;
        private string _sender_Address;
        private string _sender_Tel;
        private string _sender_Postal_Code;
        private string _recipient_Name;
        private string _recipient_Address;
        private string _recipient_Contact;
        private string _recipient_Tel;
        /// <summary>
        /// A double, so an unset weight reads as 0.
        /// </summary>
        private double _weight;
        private string _special_Instruction;

        public string Waybill_Id
        {
            get { return _waybill_Id; }
            set { _waybill_Id = value; }
        }

        public string Waybill_Status_Id
        {
            get { return _waybill_Status_Id; }
            set { _waybill_Status_Id = value; }
        }

        public string Barcode
        {
            get { return _barcode; }
            set { _barcode = value; }
        }

        public string Waybill_Date
        {
            get { return _waybill_Date; }
            set { _waybill_Date = value; }
        }

        public string Collection_Id
        {
            get { return _collection_Id; }
            set { _collection_Id = value; }
        }

        public string Recipient_Postal_Code
        {
            get { return _recipient_Postal_Code; }
            set { _recipient_Postal_Code = value; }
        }

        public string Company_Id
        {
            get { return _company_Id; }
            set { _company_Id = value; }
        }

        public string Service_Type_Id
        {
            get { return _service_Type_Id; }
            set { _service_Type_Id = value; }
        }

        public string Number_Of_Parcels
        {
            get { return _number_Of_Parcels; }
            set { _number_Of_Parcels = value; }
        }

        public string Service_Type_Code
        {
            get { return _service_Type_Code; }
            set { _service_Type_Code = value; }
        }

        public string Delivery_Id
        {
            get { return _delivery_Id; }
            set { _delivery_Id = value; }
        }

        public string Sender_Name
        {
            get { return _sender_Name; }
            set { _sender_Name = value; }
        }

        public string Sender_Contact
        {
            get { return _sender_Contact; }
            set { _sender_Contact = value; }
        }

        public string Sender_Address
        {
            get { return _sender_Address; }
            set { _sender_Address = value; }
        }

        public string Sender_Tel
        {
            get { return _sender_Tel; }
            set { _sender_Tel = value; }
        }


        public string Sender_Postal_Code
        {
            get { return _sender_Postal_Code; }
            set { _sender_Postal_Code = value; }
        }

        public string Recipient_Name
        {
            get { return _recipient_Name; }
            set { _recipient_Name = value; }
        }

        public string Recipient_Address
        {
            get { return _recipient_Address; }
            set { _recipient_Address = value; }
        }

        public string Recipient_Contact
        {
            get { return _recipient_Contact; }
            set { _recipient_Contact = value; }
        }

        public string Recipient_Tel
        {
            get { return _recipient_Tel; }
            set { _recipient_Tel = value; }
        }

        public double Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        public string Special_Instruction
        {
            get { return _special_Instruction; }
            set { _special_Instruction = value; }
        }
    }

    public class Waybills
    {
        private List<Waybill> _waybill;

        public List<Waybill> Waybill
        {
            get { return _waybill; }
            set { _waybill = value; }
        }
    }
    #endregion

    #region ParcelData

    /// <summary>
    /// One attribute row of a waybill unit. The upload keys it on Waybill_Id alone, so a row with
    /// an empty Waybill_Id is skipped even if Waybill_Unit_Id is set. The row is inserted when any
    /// event in the batch has Event_Type_Id "13"; otherwise it goes to
    /// UpdateWaybill_Unit_Attribute.
    /// </summary>
    public class Parcel
    {
        private string _waybill_Id;
        private string _waybill_Unit_Id;
        private string _waybill_Unit_Attribute_Id;
        private string _waybill_Unit_Attribute_Status_Id;
        private string _waybill_Unit_Attribute_Value;
        public string Waybill_Id
        {
            get { return _waybill_Id; }
            set { _waybill_Id = value; }
        }

        public string Waybill_Unit_Id
        {
            get { return _waybill_Unit_Id; }
            set { _waybill_Unit_Id = value; }
        }

        public string Waybill_Unit_Attribute_Id
        {
            get { return _waybill_Unit_Attribute_Id; }
            set { _waybill_Unit_Attribute_Id = value; }
        }
        public string Waybill_Unit_Attribute_Status_Id
        {
            get { return _waybill_Unit_Attribute_Status_Id; }
            set { _waybill_Unit_Attribute_Status_Id = value; }
        }

        public string Waybill_Unit_Attribute_Value
        {
            get { return _waybill_Unit_Attribute_Value; }
            set { _waybill_Unit_Attribute_Value = value; }
        }
    }

    public class Parcels
    {
        private List<Parcel> _parcel;

        public List<Parcel> Parcel
        {
            get { return _parcel; }
            set { _parcel = value; }
        }
    }


    #endregion

    #region EndorsementData

    /// <summary>
    /// Endorsement record. The upload inserts one for each entry with a non-empty Endorsement_Id,
    /// after normalising Endorser_Name and Exception_Type_Id.
    /// </summary>
    public class Endorsement
    {
        private string _endorsement_Id;
        /// <summary>
        /// A value of exactly "0" is turned into null by UploadEvents before insertion; any other
        /// value, including empty, is passed on as sent.
        /// </summary>
        private string _exception_Type_Id;
        /// <summary>
        /// Null is replaced by an empty string before insertion, so the upload never hands a null
        /// name to the insert.
        /// </summary>
        private string _endorser_Name;
        private string _signature;
        private string _signature_Download_Date;
        private string _region_Code;
        private string _route_Code;
        private string _exception_Type_Code;
        private string _comments;

        public string Endorsement_Id
        {
            get { return _endorsement_Id; }
            set { _endorsement_Id = value; }
        }

        public string Exception_Type_Id
        {
            get { return _exception_Type_Id; }
            set { _exception_Type_Id = value; }
        }

        public string Endorser_Name
        {
            get { return _endorser_Name; }
            set { _endorser_Name = value; }
        }
        public string Signature
        {
            get { return _signature; }
            set { _signature = value; }
        }

        public string Signature_Download_Date
        {
            get { return _signature_Download_Date; }
            set { _signature_Download_Date = value; }
        }

        public string Region_Code
        {
            get { return _region_Code; }
            set { _region_Code = value; }
        }


        public string Route_Code
        {
            get { return _route_Code; }
            set { _route_Code = value; }
        }

        public string Exception_Type_Code
        {
            get { return _exception_Type_Code; }
            set { _exception_Type_Code = value; }
        }

        public string Comments
        {
            get { return _comments; }
            set { _comments = value; }
        }

    }

    public class Endorsements
    {
        private List<Endorsement> _endorsement;

        public List<Endorsement> Endorsement
        {
            get { return _endorsement; }
            set { _endorsement = value; }
        }
    }

    #endregion

    /// <summary>
    /// One upload batch in which only Events must be present. UploadEvents replaces each other null
    /// group with an empty wrapper whose list is null, so that group is simply skipped. Groups are
    /// processed in this order: events, waybills, parcels, miscellaneous data, tasks, endorsements.
    /// </summary>
    public class EventRequest
    {
        private Events _events;
        private Tasks _tasks;
        private Waybills _waybills;
        private Parcels _parcels;
        private Endorsements _endorsements;
        private MiscellaneousDatas _MiscellaneousDatas;

        public Events Events
        {
            get { return _events; }
            set { _events = value; }
        }

        public Tasks Tasks
        {
            get { return _tasks; }
            set { _tasks = value; }
        }

        public Waybills Waybills
        {
            get { return _waybills; }
            set { _waybills = value; }
        }
        public Parcels Parcels
        {
            get { return _parcels; }
            set { _parcels = value; }
        }

        public Endorsements Endorsements
        {
            get { return _endorsements; }
            set { _endorsements = value; }
        }
        public MiscellaneousDatas MiscellaneousDatas
        {
            get { return _MiscellaneousDatas; }
            set { _MiscellaneousDatas = value; }
        }
    }

    /// <summary>
    /// Outer envelope holding one EventRequest. UploadEvents reads it without a null check, so a
    /// missing EventRequest throws inside the try block and produces the single "02" reply with an
    /// empty Event_Id.
    /// </summary>
    public class EventRequests
    {
        private EventRequest _EventRequest;

        public EventRequest EventRequest
        {
            get { return _EventRequest; }
            set { _EventRequest = value; }
        }
    }

    /// <summary>
    /// Per-event result. Status_Code is "01" when the insert reports "true" and "03" for
    /// "duplicate". It is "02" for "false", for any other status text, or on an error. The status
    /// is lowercased first, so "True" also maps to "01".
    /// </summary>
    public class EventResponse
    {
        private string _event_Id;
        private string _status_Code;

        public string Event_Id
        {
            get { return _event_Id; }
            set { _event_Id = value; }
        }

        public string Status_Code
        {
            get { return _status_Code; }
            set { _status_Code = value; }
        }
    }

    public class EventResponseList
    {
        private List<EventResponse> _eventResponseList;

        /// <summary>
        /// JavaScriptSerializer uses property names as JSON keys, so a reply looks like
        /// {"eventResponseList":[{"Event_Id":"E1","Status_Code":"01"}]}. Renaming this or the
        /// EventResponse properties changes what clients receive.
        /// </summary>
        public List<EventResponse> eventResponseList
        {
            get { return _eventResponseList; }
            set { _eventResponseList = value; }
        }
    }

    /// <summary>
    /// Status text wrapped in an AuthenticationList; Authenticate sets it to "Authentication
    /// failed" when the password does not match.
    /// </summary>
    public class Authentication
    {
        private String _Status;

        public String Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
    }
    public class AuthenticationList
    {
        private List<Authentication> _authentication;

        public List<Authentication> Authentication
        {
            get { return _authentication; }
            set { _authentication = value; }
        }
    }

    /// <summary>
    /// Extra data attached to an upload, carrying photo strings. Entries with an empty
    /// Miscellaneous_ID are skipped. For the rest, InsertMiscellaneousData is called once per
    /// Photo_Image string with the whole entry each time, so three images give three calls carrying
    /// the same references and comments.
    /// </summary>
    public class MiscellaneousData
    {
        private String miscellaneous_ID;

        public String Miscellaneous_ID
        {
            get { return miscellaneous_ID; }
            set { miscellaneous_ID = value; }
        }
        private String photo_Type;

        public String Photo_Type
        {
            get { return photo_Type; }
            set { photo_Type = value; }
        }
        private String reference_No;

        public String Reference_No
        {
            get { return reference_No; }
            set { reference_No = value; }
        }
        private String additional_Reference_No;

        public String Additional_Reference_No
        {
            get { return additional_Reference_No; }
            set { additional_Reference_No = value; }
        }
        private String comments;

        public String Comments
        {
            get { return comments; }
            set { comments = value; }
        }
        /// <summary>
        /// Enumerated directly for any entry with a Miscellaneous_ID. An empty list produces no
        /// insert, while a null list throws and turns the whole reply into the single "02" error
        /// response.
        /// </summary>
        private List<String> photo_Image;

        public List<String> Photo_Image
        {
            get { return photo_Image; }
            set { photo_Image = value; }
        }
        private String event_Id;

        public String Event_Id
        {
            get { return event_Id; }
            set { event_Id = value; }
        }
    }

    public class MiscellaneousDatas
    {
        private List<MiscellaneousData> _MiscellaneousData;
        public List<MiscellaneousData> MiscellaneousData
        {
            get { return _MiscellaneousData; }
            set { _MiscellaneousData = value; }
        }
    }

    /// <summary>
    /// Login body read by Authenticate. UserName is used to look up the stored password and the
    /// mapped LANRITOR user. Password must equal the stored value under ordinal, case-sensitive
    /// string equality.
    /// </summary>
    public class AutheticationRequest
    {
        private string _userName;
        private string _password;

        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }
    }

    /// <summary>
    /// Manifest summary with typed fields, unlike the string-based upload classes. Company_Id,
    /// No_Of_Tasks and LANRITOR_User_Id are plain ints that read as 0 when unset. Trip_ID, Route_Id
    /// and Depot_Id are nullable, so absence stays distinguishable.
    /// </summary>
    public class ManifestResponse
    {
        private string _manifest_Id;
        private string _name;
        private int _company_Id;
        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _manifest_Date;
        private int _no_Of_Tasks;
        private string _debriefBranchCode;
        private int? _trip_ID;
        private int _lanritor_User_Id;
        private int? _route_Id;
        private int? _depot_Id;

        public string Manifest_Id
        {
            get { return _manifest_Id; }
            set { _manifest_Id = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public int Company_Id
        {
            get { return _company_Id; }
            set { _company_Id = value; }
        }

        public DateTime Manifest_Date
        {
            get { return _manifest_Date; }
            set { _manifest_Date = value; }
        }

        public int No_Of_Tasks
        {
            get { return _no_Of_Tasks; }
            set { _no_Of_Tasks = value; }
        }

        public string DebriefBranchCode
        {
            get { return _debriefBranchCode; }
            set { _debriefBranchCode = value; }
        }

        public int? Trip_ID
        {
            get { return _trip_ID; }
            set { _trip_ID = value; }
        }

        public int LANRITOR_User_Id
        {
            get { return _lanritor_User_Id; }
            set { _lanritor_User_Id = value; }
        }

        public int? Route_Id
        {
            get { return _route_Id; }
            set { _route_Id = value; }
        }

        public int? Depot_Id
        {
            get { return _depot_Id; }
            set { _depot_Id = value; }
        }
    }
}
