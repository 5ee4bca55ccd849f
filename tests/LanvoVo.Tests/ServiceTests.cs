/*
 * Calls each EventService operation through a BasicHttpBinding channel from Server.Service and
 * checks the JSON string it answers against the page's answer or against rows in the database.
 * Tests that need a user build a fresh Driver so their rows are not shared.
 */
using System.Linq;
using Xunit;

namespace LanvoVo.Tests
{
    // One test for each operation of EventService, called through the TestService contract.
    public class ServiceTests
    {
        [Fact]
        public void UploadEventsStoresEachEventAndAnswersItsStatus()
        {
            Driver driver = new Driver();
            // Event types 5 and 6, each under a new GUID-based id and tied to the driver's second
            // task.
            TestService.Event first = Server.Event(driver, "5"), second = Server.Event(driver, "6");
            string json = Server.Upload(new TestService.EventRequest { Events = new TestService.Events { Event = new[] { first, second } } });
            // The answer gives one status per event, in the order sent, and both must be "01".
            Assert.Equal("{\"eventResponseList\":[{\"Event_Id\":\"" + first.Event_Id + "\",\"Status_Code\":\"01\"},"
                + "{\"Event_Id\":\"" + second.Event_Id + "\",\"Status_Code\":\"01\"}]}", json);
            // MySQL answers COUNT(*) as a 64-bit integer, so the expected value is 2L; an int 2
            // would not equal the boxed long.
            Assert.Equal(2L, Server.Sql("SELECT COUNT(*) FROM Event WHERE Event_Id IN (@p0, @p1)", first.Event_Id, second.Event_Id));
        }

        [Fact]
        public void AuthenticateAnswersWhatThePageAnswers()
        {
            Driver driver = new Driver();
            string json = Server.Service().Authenticate(new TestService.AutheticationRequest { UserName = driver.UserName, Password = driver.Password });
            // For the same user and password the service must answer the page's JSON character for
            // character.
            Assert.Equal(Server.Page("method=authenticate&username=" + driver.UserName + "&password=" + driver.Password), json);
            Assert.Equal(driver.Id, Server.Rows(json, "Authentication").Single()["LANRITOR_User_Id"]);
        }

        [Fact]
        public void BaseDataAnswersTheReferenceTables()
        {
            int id = Server.NextId("Waybill_Status", "Waybill_Status_Id");
            Server.Sql("INSERT INTO Waybill_Status VALUES (@p0, 'Delivered')", id);
            string json = Server.Service().BaseData();
            // Checks only that the new status is present, since Waybill_Status may already hold
            // other rows.
            Assert.Contains(Server.Rows(json, "Waybill_Status"), row => (int)row["Waybill_Status_Id"] == id);
        }

        [Fact]
        public void LoadAnswersTheManifestsOfTheSessionsDriver()
        {
            Driver driver = new Driver();
            // Passing true is what adds the Expected_Waybill tables to the answer, as
            // SessionRuleTests shows.
            string json = Server.Service().Load(driver.SessionId, true);
            Assert.Equal(driver.ManifestId, Server.Rows(json, "Manifest").Single()["Manifest_Id"]);
            Assert.Contains(Server.Rows(json, "Task"), row => (string)row["Task_Id"] == driver.TaskId);
        }

        [Fact]
        public void GetDataEchoesTheValue()
        {
            // GetData answers the value after the text "You entered: ".
            Assert.Equal("You entered: 5", Server.Service().GetData(5));
        }
    }
}
