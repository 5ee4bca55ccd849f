/*
 * Checks that authenticate turns away a wrong password and an unknown user with an empty one,
 * giving the same JSON on page and service, and that it rebuilds a company's validation text with
 * all four tags even when some were not stored. Also checks that load answers expected waybills
 * only when its second argument is true. Each test builds a fresh Driver, passing partial
 * validation XML to its constructor where the rule needs it.
 */
using System.Linq;
using Xunit;

namespace LanvoVo.Tests
{
    // The rules that authenticate and load rest on.
    public class SessionRuleTests
    {
        [Fact]
        public void AWrongPasswordFailsOnThePageAndTheService()
        {
            Driver driver = new Driver();
            // Both page and service must answer exactly this string, so any extra field or change
            // of spacing fails the test.
            string failed = "{\"Authentication\":[{\"Status\":\"Authentication failed\"}]}";
            Assert.Equal(failed, Server.Page("method=authenticate&username=" + driver.UserName + "&password=wrong"));
            Assert.Equal(failed, Server.Service().Authenticate(new TestService.AutheticationRequest { UserName = driver.UserName, Password = "wrong" }));
            // An unknown user has no stored password: an empty one must not let them in.
            Assert.Equal(failed, Server.Page("method=authenticate&username=nobody" + driver.Id + "&password="));
            // "nobody" plus the driver's id is a user name no Driver creates, since Driver names
            // are "driver" plus an id.
            Assert.Equal(failed, Server.Service().Authenticate(new TestService.AutheticationRequest { UserName = "nobody" + driver.Id, Password = "" }));
        }

        [Fact]
        public void SessionDataRebuildsTheCompanysValidationText()
        {
            // The waybill rules lack Startswith and MaxLength; the parcel rules lack Case and
            // MinLength.
            Driver driver = new Driver("<Case>Upper</Case><MinLength>5</MinLength>", "<Startswith>P</Startswith><MaxLength>12</MaxLength>");
            string json = Server.Page("method=authenticate&username=" + driver.UserName + "&password=" + driver.Password);
            var company = Server.Rows(json, "Company").Single();
            // Missing tags come back empty and present ones keep their values, in the order
            // Startswith, Case, MaxLength, MinLength.
            Assert.Equal("<Startswith></Startswith><Case>Upper</Case><MaxLength></MaxLength><MinLength>5</MinLength>", company["Waybill_Validation"]);
            Assert.Equal("<Startswith>P</Startswith><Case></Case><MaxLength>12</MaxLength><MinLength></MinLength>", company["Parcel_Validation"]);
        }

        [Fact]
        public void ExpectedWaybillsComeOnlyWithDeliveryOnFly()
        {
            Driver driver = new Driver();
            string waybill = "EW-" + driver.Id, unit = "EU-" + driver.Id;
            // A waybill of the driver's company with one unit and one attribute of type 1, under
            // ids built from driver.Id so no other test shares them.
            Server.Sql("INSERT INTO Waybill (Waybill_Id, Company_Id) VALUES (@p0, @p1)", waybill, driver.CompanyId);
            Server.Sql("INSERT INTO Waybill_Unit (Waybill_Unit_Id, Waybill_Id) VALUES (@p0, @p1)", unit, waybill);
            Server.Sql("INSERT INTO Waybill_Unit_Attribute (Waybill_Unit_Id, Waybill_Unit_Attribute_Type_Id) VALUES (@p0, 1)", unit);
            string[] expected = { "Expected_Waybill", "Expected_Waybill_Unit", "Expected_Waybill_Unit_Attribute" };

            // With false all three Expected tables must still be in the answer, since Rows throws
            // on a missing one, but each must be empty.
            string off = Server.Service().Load(driver.SessionId, false);
            Assert.All(expected, table => Assert.Empty(Server.Rows(off, table)));

            // With true each table must hold just the one row inserted above, as Single requires.
            string on = Server.Service().Load(driver.SessionId, true);
            Assert.Equal(waybill, Server.Rows(on, "Expected_Waybill").Single()["Waybill_Id"]);
            Assert.Equal(unit, Server.Rows(on, "Expected_Waybill_Unit").Single()["Waybill_Unit_Id"]);
            Assert.Equal(unit, Server.Rows(on, "Expected_Waybill_Unit_Attribute").Single()["Waybill_Unit_Id"]);
        }
    }
}
