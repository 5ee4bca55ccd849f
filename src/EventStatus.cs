/*
 * Holds a status, an event ID and an event time as strings. All three are set together through the
 * only constructor, so every instance is built with all three values, though any of them may be
 * null.
 */
using System.Web;

namespace LanvoVo
{
    public class EventStatus
    {
        private string _status;
        private string _event_Id;
        private string _event_time;

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public string Event_Id
        {
            get { return _event_Id; }
            set { _event_Id = value; }
        }

        public string Event_time
        {
            get { return _event_time; }
            set { _event_time = value; }
        }

        public EventStatus(string status, string event_Id,string event_time){
            Event_Id = event_Id;
            Event_time = event_time;
            Status = status;
        }
    }
}
