/*
 * Each test calls the page through Server, parses the JSON it answers and checks it against rows
 * that a Driver or the test itself put in the database. Tests that need a user build a fresh
 * Driver, whose new ids keep its rows apart from other tests and earlier runs. Answers are read as
 * named tables of rows with Server.Rows, except test, whose answer is a bare array of manifests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Script.Serialization;
using Xunit;

namespace LanvoVo.Tests
{
    // One test for each job of LANRITORCall.aspx.
    public class PageTests
    {
        [Fact]
        public void AuthenticateAnswersTheSessionData()
        {
            Driver driver = new Driver();
            string json = Server.Page("method=authenticate&username=" + driver.UserName + "&password=" + driver.Password);
            Assert.Equal(driver.UserName, Server.Rows(json, "Authentication").Single()["Application_User_Id"]);
            Assert.Equal(driver.SessionId, Server.Rows(json, "Session").Single()["Session_Id"]);
            Assert.Equal(driver.CompanyId, Server.Rows(json, "Company").Single()["Company_Id"]);
        }

        [Fact]
        public void BaseDataAnswersTheReferenceTables()
        {
            // The next id past the current maximum avoids clashing with rows left by earlier runs,
            // since the test never deletes what it inserts.
            int id = Server.NextId("Service_Type", "Service_Type_Id");
            Server.Sql("INSERT INTO Service_Type VALUES (@p0, 'Overnight')", id);
            string json = Server.Page("method=basedata");
            // The answer must hold exactly 14 top-level keys, so adding or dropping a table in the
            // basedata answer changes this count.
            Assert.Equal(14, Server.Json(json).Count);
            // JavaScriptSerializer gives a whole number that fits in an int as int, so the cast
            // holds for this id.
            Assert.Contains(Server.Rows(json, "Service_Type"), row => (int)row["Service_Type_Id"] == id);
        }

        [Fact]
        public void LoadAnswersTheManifestsOfTheSessionsDriver()
        {
            Driver driver = new Driver();
            string json = Server.Page("method=load&sessionID=" + driver.SessionId);
            Assert.Equal(driver.ManifestId, Server.Rows(json, "Manifest").Single()["Manifest_Id"]);
            // Two Task rows, because the Driver constructor inserts tasks ManifestId_0 and
            // ManifestId_1 under its one manifest.
            Assert.Equal(2, Server.Rows(json, "Task").Length);
        }

        [Fact]
        public void TestAnswersTheDriversManifestList()
        {
            Driver driver = new Driver();
            string json = Server.Page("method=test&id=" + driver.Id + "&isDeliveryOnFly=false");
            // This answer is a JSON array rather than an object, so it is parsed directly instead
            // of through Server.Json.
            object[] manifests = (object[])new JavaScriptSerializer().DeserializeObject(json);
            Dictionary<string, object> manifest = (Dictionary<string, object>)manifests.Single();
            Assert.Equal(driver.ManifestId, manifest["Manifest_Id"]);
            Assert.Equal(driver.Id, manifest["LANRITOR_User_Id"]);
        }

        [Fact]
        public void UpdateEventsStoresItsSampleEventAndWaybill()
        {
            // The event and waybill ids are fixed, so removing them first means the checks below
            // see only what this call stored, not rows from a previous run.
            Server.Sql("DELETE FROM Event WHERE Event_Id = '0.822044t3Vlbtzx'");
            Server.Sql("DELETE FROM Waybill WHERE Waybill_Id = 'CJNB.DD-160310-001'");
            Server.Page("method=updateevents");
            // ExecuteScalar gives the value in whatever type the column has, so it is compared as
            // text.
            Assert.Equal("12", Server.Sql("SELECT Event_Type_Id FROM Event WHERE Event_Id = '0.822044t3Vlbtzx'").ToString());
            Assert.Equal("est mc and v7", Server.Sql("SELECT Special_Instruction FROM Waybill WHERE Waybill_Id = 'CJNB.DD-160310-001'"));
        }

        [Fact]
        public void GetCurrentTimeGreetsByName()
        {
            // A page method's answer comes wrapped as {"d": ...}; here d is the greeting text.
            string d = (string)Server.Json(Server.PageMethod("GetCurrentTime", "{\"name\":\"Ann\"}"))["d"];
            Assert.StartsWith("Hello Ann", d);
            Assert.Contains("The Current Time is: ", d);
        }

        [Fact]
        public void GetEventRequestAnswersAnEmptyEventResponse()
        {
            string body = "{\"eventRequest\":{\"Events\":{\"Event\":[{\"Event_Id\":\"e1\"}]}}}";
            string d = (string)Server.Json(Server.PageMethod("GetEventRequest", body))["d"];
            // The event id sent in the body does not come back: the answer has an empty Event_Id
            // and a null Status_Code.
            Assert.Equal("{\"Event_Id\":\"\",\"Status_Code\":null}", d);
        }
    }
}
