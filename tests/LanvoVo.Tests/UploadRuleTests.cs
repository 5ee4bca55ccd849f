/*
 * Runs UploadEvents end to end through the Server helpers and checks its JSON answers, the
 * database rows it writes and the files it saves. Each test makes a new Driver and builds waybill,
 * unit, endorsement and photo ids from that driver's Id. It sends EventRequests through
 * Server.Upload and reads the results back with Server.Sql or Server.Rows. The event type given to
 * Server.Event picks the path: 12 inserts waybills, 13 inserts parcels, and the other types tested
 * update waybill status or unit attributes. A type 5 request also carries endorsement and photo
 * payloads, which are saved as JPEG files and as database rows.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace LanvoVo.Tests
{
    // The rules that UploadEvents rests on.
    public class UploadRuleTests
    {
        [Fact]
        public void AStoredEventAnswers03AndARequestWithoutEvents02()
        {
            Driver driver = new Driver();
            TestService.Event stored = Server.Event(driver, "5");
            TestService.EventRequest request = new TestService.EventRequest { Events = new TestService.Events { Event = new[] { stored } } };
            // The first upload stores the event, and its answer is not checked, so the assert
            // tests only what a repeat returns.
            Server.Upload(request);
            // When the same event is sent again, the answer echoes its Event_Id with status 03.
            Assert.Equal("{\"eventResponseList\":[{\"Event_Id\":\"" + stored.Event_Id + "\",\"Status_Code\":\"03\"}]}", Server.Upload(request));
            // A request with no Events, an Events with no Event array and a null request all get
            // one entry with an empty Event_Id and status 02.
            string noEvents = "{\"eventResponseList\":[{\"Event_Id\":\"\",\"Status_Code\":\"02\"}]}";
            Assert.Equal(noEvents, Server.Upload(new TestService.EventRequest()));
            Assert.Equal(noEvents, Server.Upload(new TestService.EventRequest { Events = new TestService.Events() }));
            // This calls the service directly so that a null request reaches UploadEvents itself.
            Assert.Equal(noEvents, Server.Service().UploadEvents(null));
        }

        [Fact]
        public void Type12InsertsWaybillsAndOtherTypesUpdateTheirStatus()
        {
            Driver driver = new Driver();
            TestService.Waybill waybill = new TestService.Waybill
            {
                Waybill_Id = "W-" + driver.Id, Waybill_Status_Id = "3", Barcode = "B" + driver.Id, Waybill_Date = "2016-03-22 13:38:08",
                Collection_Id = driver.TaskId, Company_Id = driver.CompanyId.ToString(), Service_Type_Id = "255", Number_Of_Parcels = "1",
                Sender_Contact = "Sam", Sender_Tel = "0222", Recipient_Contact = "Rita", Recipient_Tel = "0111"
            };
            // Both uploads use this same Waybills object, so the edits made below go out with the
            // second request.
            TestService.Waybills waybills = new TestService.Waybills { Waybill = new[] { waybill } };
            Server.Upload(new TestService.EventRequest { Events = new TestService.Events { Event = new[] { Server.Event(driver, "12") } }, Waybills = waybills });
            // A type 12 event inserts the waybill with the status 3 and the contact fields that
            // were sent.
            Assert.Equal(3, Server.Sql("SELECT Waybill_Status_Id FROM Waybill WHERE Waybill_Id = @p0", waybill.Waybill_Id));
            Assert.Equal("Rita 0111", Server.Sql("SELECT CONCAT(Recipient_Contact, ' ', Recipient_Tel) FROM Waybill WHERE Waybill_Id = @p0", waybill.Waybill_Id));
            // Loading with the driver's session must return exactly this one waybill, because
            // Single throws if there are none or several.
            Assert.Equal(waybill.Waybill_Id, Server.Rows(Server.Service().Load(driver.SessionId, false), "Waybill").Single()["Waybill_Id"]);

            // Status and barcode both change, but only the status should reach the table.
            waybill.Waybill_Status_Id = "4";
            waybill.Barcode = "changed";
            Server.Upload(new TestService.EventRequest { Events = new TestService.Events { Event = new[] { Server.Event(driver, "7") } }, Waybills = waybills });
            Assert.Equal(4, Server.Sql("SELECT Waybill_Status_Id FROM Waybill WHERE Waybill_Id = @p0", waybill.Waybill_Id));
            // The barcode keeps its inserted value, which shows that the type 7 event updated only
            // Waybill_Status_Id.
            Assert.Equal("B" + driver.Id, Server.Sql("SELECT Barcode FROM Waybill WHERE Waybill_Id = @p0", waybill.Waybill_Id));
        }

        [Fact]
        public void Type13InsertsParcelsAndOtherTypesUpdateUnitAttributes()
        {
            Driver driver = new Driver();
            string waybill = "W-" + driver.Id, unit = "U-" + driver.Id;
            TestService.Parcel parcel = new TestService.Parcel
            {
                Waybill_Id = waybill, Waybill_Unit_Attribute_Id = unit, Waybill_Unit_Attribute_Value = "P123", Waybill_Unit_Attribute_Status_Id = "1"
            };
            TestService.Parcels parcels = new TestService.Parcels { Parcel = new[] { parcel } };
            // A type 13 event inserts a Waybill_Unit keyed by the parcel's
            // Waybill_Unit_Attribute_Id and Waybill_Id, with the attribute value stored as its
            // Barcode.
            Server.Upload(new TestService.EventRequest { Events = new TestService.Events { Event = new[] { Server.Event(driver, "13") } }, Parcels = parcels });
            Assert.Equal("P123", Server.Sql("SELECT Barcode FROM Waybill_Unit WHERE Waybill_Unit_Id = @p0 AND Waybill_Id = @p1", unit, waybill));

            // This seeds an attribute row whose Waybill_Unit_Id holds the waybill id and whose
            // type is 2, because the update below matches on the parcel's Waybill_Id and attribute
            // id.
            Server.Sql("INSERT INTO Waybill_Unit_Attribute (Waybill_Unit_Id, Waybill_Unit_Attribute_Type_Id, Waybill_Unit_Attribute_Value, "
                + "Waybill_Unit_Attribute_Status_Id) VALUES (@p0, 2, 'old', 1)", waybill);
            // Attribute id 2 now matches the seeded row's type, so the type 14 upload rewrites
            // that row's value and status.
            parcel.Waybill_Unit_Attribute_Id = "2";
            parcel.Waybill_Unit_Attribute_Value = "new";
            parcel.Waybill_Unit_Attribute_Status_Id = "3";
            Server.Upload(new TestService.EventRequest { Events = new TestService.Events { Event = new[] { Server.Event(driver, "14") } }, Parcels = parcels });
            Assert.Equal("new", Server.Sql("SELECT Waybill_Unit_Attribute_Value FROM Waybill_Unit_Attribute WHERE Waybill_Unit_Id = @p0 "
                + "AND Waybill_Unit_Attribute_Status_Id = 3", waybill));
            // The type 14 upload added no unit, so the unit from the type 13 upload is still the
            // only one.
            Assert.Equal(1L, Server.Sql("SELECT COUNT(*) FROM Waybill_Unit WHERE Waybill_Unit_Id = @p0", unit));

            // A request with a type 13 event among others inserts each parcel once and updates none.
            parcel.Waybill_Unit_Attribute_Value = "once";
            Server.Upload(new TestService.EventRequest { Events = new TestService.Events { Event = new[] { Server.Event(driver, "13"), Server.Event(driver, "14") } }, Parcels = parcels });
            // The attribute id 2 becomes the new unit's id, and its value becomes the unit's
            // Barcode.
            Assert.Equal("once", Server.Sql("SELECT Barcode FROM Waybill_Unit WHERE Waybill_Unit_Id = '2' AND Waybill_Id = @p0", waybill));
            Assert.Equal("new", Server.Sql("SELECT Waybill_Unit_Attribute_Value FROM Waybill_Unit_Attribute WHERE Waybill_Unit_Id = @p0", waybill));
        }

        [Fact]
        public void EndorsementSignaturesAndPhotosAreWrittenAsJpegFilesAndStored()
        {
            Driver driver = new Driver();
            // The endorsement and photo payloads go with a type 5 event, and the photo's Event_Id
            // points back to that event.
            TestService.Event uploaded = Server.Event(driver, "5");
            string endorsement = "E" + driver.Id, photo = "MD" + driver.Id;
            Server.Upload(new TestService.EventRequest
            {
                Events = new TestService.Events { Event = new[] { uploaded } },
                Endorsements = new TestService.Endorsements { Endorsement = new[] { new TestService.Endorsement
                    { Endorsement_Id = endorsement, Endorser_Name = "Ann", Signature = Server.JpegBase64(), Signature_Download_Date = "2016-03-22 13:45:00" } } },
                MiscellaneousDatas = new TestService.MiscellaneousDatas { MiscellaneousData = new[] { new TestService.MiscellaneousData
                    { Miscellaneous_ID = photo, Photo_Type = "1", Reference_No = "W1", Photo_Image = new[] { Server.JpegBase64() }, Event_Id = uploaded.Event_Id } } }
            });
            // Files are saved under Root/src/Uploads in Signature and Photo subfolders and named
            // after the endorsement and miscellaneous ids.
            string uploads = Path.Combine(Server.Root, "src", "Uploads");
            foreach (string file in new[] { "Signature\\Endorsement_" + endorsement + ".jpeg", "Photo\\Miscellaneous_" + photo + ".jpeg" })
            {
                byte[] bytes = File.ReadAllBytes(Path.Combine(uploads, file));
                // FF D8 is the JPEG start-of-image marker, so the base64 text was decoded into
                // image bytes rather than written out as text.
                Assert.Equal(new byte[] { 0xFF, 0xD8 }, bytes.Take(2));
            }
            // The database also keeps a non-empty copy of the signature next to the file.
            Assert.Equal("Ann", Server.Sql("SELECT Endorser_Name FROM Endorsement WHERE Endorsement_Id = @p0 AND LENGTH(Signature) > 0", endorsement));
            // The photo row stores non-empty image data and is linked to the uploaded event
            // through Event_Id.
            Assert.Equal(uploaded.Event_Id, Server.Sql("SELECT Event_Id FROM Miscellaneous_Data WHERE Miscellaneous_Id = @p0 AND LENGTH(Photo_Image) > 0", photo));
        }
    }
}
