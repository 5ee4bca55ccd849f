/*
 * Holds the current application user id and task id in one shared instance, so any code reaching
 * them through Instance reads whatever value was last set.
 */
namespace LanvoVo
{
    public class clsCommon
    {
        private static readonly clsCommon _instance = new clsCommon();
        private string _application_User_ID;
        private string _task_Id;

        public static clsCommon Instance
        {
            get { return _instance; }
        }

        public string Application_User_ID
        {
            get { return _application_User_ID; }
            set { _application_User_ID = value; }
        }

        public string Task_Id
        {
            get { return _task_Id; }
            set { _task_Id = value; }
        }
    }
}
