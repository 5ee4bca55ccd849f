/*
 * Test helpers that reach the page and the service over HTTP at Url, and the database directly
 * through the first connection string in src/web.config, found by climbing from the test binaries
 * to the folder holding start.sh. Sql opens a connection of its own for every statement, and
 * NextId, Encrypt and Driver build on it and on Setting. A Driver inserts a company, login,
 * session, manifest and two tasks, so each test that makes one gets rows no other test shares. The
 * assembly attribute turns off parallel tests, so two tests cannot read the same next id at once.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Web.Script.Serialization;
using System.Xml.Linq;
using MySqlConnector;
using WW_Encryption;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LanvoVo.Tests
{
    // Reaches the program that start.sh serves, as its users do, and its database, as the back office does.
    public static class Server
    {
        public const string Url = "http://127.0.0.1:8080/";
        /// <summary>
        /// Root and Config are static, so they are found and loaded once, on first use of Server;
        /// if web.config cannot be loaded, every test that touches Server fails.
        /// </summary>
        public static readonly string Root = FindRoot();
        private static readonly XDocument Config = XDocument.Load(Path.Combine(Root, "src", "web.config"));

        private static string FindRoot()
        {
            // TrimEnd matters because BaseDirectory ends in a slash: "/repo/tests/bin/" trims to
            // "/repo/tests/bin", and GetDirectoryName then climbs to "/repo/tests". If no ancestor
            // holds start.sh, the loop ends in an exception, not a result.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "start.sh"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public static string Setting(string key)
        {
            // Looks for an <add> element anywhere in web.config whose key matches; First throws if
            // none does.
            return Config.Descendants("add").First(e => (string)e.Attribute("key") == key).Attribute("value").Value;
        }

        public static string Page(string query)
        {
            // The query is appended as given, so callers must pass values that are already safe in
            // a URL.
            using (WebClient web = new WebClient()) return web.DownloadString(Url + "LANRITORCall.aspx?" + query);
        }

        public static string PageMethod(string method, string json)
        {
            using (WebClient web = new WebClient())
            {
                // The JSON content type is what lets the page take the POST as a page method call
                // and answer with a JSON body.
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                return web.UploadString(Url + "LANRITORCall.aspx/" + method, json);
            }
        }

        public static TestService.IEventService Service()
        {
            // 1 << 22 is 4,194,304 bytes, well above the binding's default limit of 65,536, so
            // large answers are still accepted.
            BasicHttpBinding binding = new BasicHttpBinding { MaxReceivedMessageSize = 1 << 22 };
            return new ChannelFactory<TestService.IEventService>(binding, new EndpointAddress(Url + "EventService.svc")).CreateChannel();
        }

        public static Dictionary<string, object> Json(string text)
        {
            return (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(text);
        }

        public static Dictionary<string, object>[] Rows(string json, string table)
        {
            // Expects an object whose value under table is an array of objects; a missing table
            // throws KeyNotFoundException.
            return ((object[])Json(json)[table]).Cast<Dictionary<string, object>>().ToArray();
        }

        // Runs SQL with the values as @p0, @p1, ...; answers the first column of the first row.
        public static object Sql(string sql, params object[] values)
        {
            // The first <add> under connectionStrings is used, whatever its name.
            string connection = Config.Descendants("connectionStrings").Elements("add").First().Attribute("connectionString").Value;
            using (MySqlConnection db = new MySqlConnection(connection))
            using (MySqlCommand command = new MySqlCommand(sql, db))
            {
                // Values bind to @p0, @p1 in order: "VALUES (@p0, @p1)" with ("a", 5) binds "a"
                // and 5; one value can serve two places, as @p1 does in Driver's task insert.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                db.Open();
                // When no row comes back, as for INSERT or DELETE, ExecuteScalar answers null and
                // callers ignore it.
                return command.ExecuteScalar();
            }
        }

        public static int NextId(string table, string column)
        {
            // On an empty table MAX is NULL, so COALESCE gives 0 and the first id is 1; with ids 3
            // and 7 the next is 8. Table and column are spliced into the SQL text, since names
            // cannot be parameters.
            return Convert.ToInt32(Sql("SELECT COALESCE(MAX(" + column + "), 0) + 1 FROM " + table));
        }

        public static string Encrypt(string text)
        {
            // The action is a local because EncryptDecrypt takes it by ref.
            clsWWEncryption.EncryptionAction action = clsWWEncryption.EncryptionAction.Encrypt;
            return (string)new clsWWEncryption().EncryptDecrypt(ref action, text, 0, Setting("LicenceKey"));
        }

        public static string JpegBase64()
        {
            // A blank 8 by 8 bitmap gives a small but valid JPEG, answered as Base64 text.
            using (Bitmap bitmap = new Bitmap(8, 8))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static TestService.Event Event(Driver driver, string type)
        {
            // The id is the first 20 hex digits of a new GUID, so each call gives a fresh event;
            // the datetimes are fixed, and the task, user and company come from the driver.
            return new TestService.Event
            {
                Event_Id = Guid.NewGuid().ToString("N").Substring(0, 20), Event_Type_Id = type,
                Event_Datetime = "2016-03-22 13:39:27", Download_Datetime = "2016-03-22 13:40:00",
                Task_Id = driver.TaskId, Application_User_Id = driver.UserName, Company_Id = driver.CompanyId.ToString()
            };
        }

        public static string Upload(TestService.EventRequest request)
        {
            // Wraps the request in the EventRequests envelope that UploadEvents takes and answers
            // its JSON string.
            return Service().UploadEvents(new TestService.EventRequests { EventRequest = request });
        }
    }

    // A driver of a company of its own, with a login, a session and a manifest of two tasks, all under new ids.
    public class Driver
    {
        /// <summary>
        /// Field initializers run before the constructor body, so Id and CompanyId are read from
        /// the current maxima before any row is inserted; they come from different tables and need
        /// not be equal.
        /// </summary>
        public readonly int Id = Server.NextId("LANRITOR_User", "LANRITOR_User_Id");
        public readonly int CompanyId = Server.NextId("Company", "Company_Id");
        public readonly string Password = "secret";
        /// <summary>
        /// Every name derives from Id: a driver with Id 42 has user driver42, session session42,
        /// manifest M-42 and task M-42_1.
        /// </summary>
        public string UserName { get { return "driver" + Id; } }
        public string SessionId { get { return "session" + Id; } }
        public string ManifestId { get { return "M-" + Id; } }
        public string TaskId { get { return ManifestId + "_1"; } }

        /// <summary>
        /// The defaults give full waybill and parcel validation rules as XML fragments;
        /// SessionRuleTests passes partial ones to see how authenticate rebuilds them.
        /// </summary>
        public Driver(string waybillValidation = "<Startswith>CJNB</Startswith><Case>Upper</Case><MaxLength>20</MaxLength><MinLength>5</MinLength>",
            string parcelValidation = "<Startswith>P</Startswith><Case>Upper</Case><MaxLength>12</MaxLength><MinLength>4</MinLength>")
        {
            Server.Sql("INSERT INTO Company (Company_Id, Name, Waybill_Validation, Parcel_Validation) VALUES (@p0, @p1, @p2, @p3)",
                CompanyId, "Company " + CompanyId, waybillValidation, parcelValidation);
            // The login row holds the password encrypted by Server.Encrypt, not the plain text.
            Server.Sql("INSERT INTO Application_User VALUES (@p0, @p1)", UserName, Server.Encrypt(Password));
            Server.Sql("INSERT INTO LANRITOR_User VALUES (@p0, @p1, @p2)", Id, UserName, CompanyId);
            Server.Sql("INSERT INTO Session VALUES (@p0, @p1)", SessionId, Id);
            Server.Sql("INSERT INTO Manifest VALUES (@p0, 'Morning', @p1, '2016-03-22 08:00:00', 2, 'JNB', @p2)", ManifestId, CompanyId, Id);
            // Two tasks under the manifest: ManifestId_0 of type 1 and TaskId (ManifestId_1) of
            // type 2, both with status 1.
            Server.Sql("INSERT INTO Task (Task_Id, Manifest_Id, Task_Type_Id, Task_Status_Id) VALUES (@p0, @p1, 1, 1), (@p2, @p1, 2, 1)",
                ManifestId + "_0", ManifestId, TaskId);
        }
    }
}
