-- LanvoVo database for MariaDB (standing in for SQL Server): the tables and the stored
-- procedures that BusinessFacade and LANRITORCall call. Loading it again keeps the rows.

-- Reference tables
CREATE TABLE IF NOT EXISTS Service_Type (Service_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Exception_Type (Exception_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Process_Type (Process_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Process_Type_Exception_Type (Process_Type_Id INT, Exception_Type_Id INT, PRIMARY KEY (Process_Type_Id, Exception_Type_Id));
CREATE TABLE IF NOT EXISTS Event_Type (Event_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Process_Type_Event_Type (Process_Type_Id INT, Event_Type_Id INT, PRIMARY KEY (Process_Type_Id, Event_Type_Id));
CREATE TABLE IF NOT EXISTS Task_Status (Task_Status_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Task_Type (Task_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Waybill_Unit_Attribute_Type (Waybill_Unit_Attribute_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Waybill_Unit_Type (Waybill_Unit_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Contact_Location (Contact_Location_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Waybill_Status (Waybill_Status_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Photo_Type (Photo_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Process_Type_Photo_Type (Process_Type_Id INT, Photo_Type_Id INT, PRIMARY KEY (Process_Type_Id, Photo_Type_Id));
CREATE TABLE IF NOT EXISTS Questionnaire_Type (Questionnaire_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Response_Type (Response_Type_Id INT PRIMARY KEY, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Question (Question_Id INT PRIMARY KEY, Questionnaire_Type_Id INT, Response_Type_Id INT, Name VARCHAR(255));
CREATE TABLE IF NOT EXISTS Configuration (Configuration_Id INT PRIMARY KEY, Name VARCHAR(100));

-- Users, sessions and companies. Columns 11 and 12 of Company hold the waybill and parcel validation
-- text: <Startswith>..</Startswith><Case>..</Case><MaxLength>..</MaxLength><MinLength>..</MinLength>
CREATE TABLE IF NOT EXISTS Company (Company_Id INT PRIMARY KEY, Name VARCHAR(100), Code VARCHAR(20), Address VARCHAR(255),
  Suburb VARCHAR(100), Postal_Code VARCHAR(10), Telephone VARCHAR(30), Fax VARCHAR(30), Email VARCHAR(100),
  Contact_Name VARCHAR(100), Registration_Number VARCHAR(50), Waybill_Validation VARCHAR(255), Parcel_Validation VARCHAR(255));
CREATE TABLE IF NOT EXISTS Application_User (Application_User_Id VARCHAR(50) PRIMARY KEY, System_Password VARCHAR(255));
CREATE TABLE IF NOT EXISTS LANRITOR_User (LANRITOR_User_Id INT PRIMARY KEY, Application_User_Id VARCHAR(50), Company_Id INT);
CREATE TABLE IF NOT EXISTS Session (Session_Id VARCHAR(50) PRIMARY KEY, LANRITOR_User_Id INT);
CREATE TABLE IF NOT EXISTS Driver_Allocation (Driver_Allocation_Id INT PRIMARY KEY, LANRITOR_User_Id INT, Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Supervisior (Supervisior_Id INT PRIMARY KEY, LANRITOR_User_Id INT, Name VARCHAR(100));

-- A driver's manifests and their tasks, waybills and units
CREATE TABLE IF NOT EXISTS Manifest (Manifest_Id VARCHAR(50) PRIMARY KEY, Name VARCHAR(100), Company_Id INT, Manifest_Date DATETIME,
  No_Of_Tasks INT, DebriefBranchCode VARCHAR(20), LANRITOR_User_Id INT);
CREATE TABLE IF NOT EXISTS Task (Task_Id VARCHAR(50) PRIMARY KEY, Manifest_Id VARCHAR(50), Task_Type_Id INT, Task_Status_Id INT,
  Identity_Number VARCHAR(50), Consignee_Comments VARCHAR(255), Shipper_Reference VARCHAR(100), Cash_Amount DECIMAL(12,2),
  Cost_Centre_Code VARCHAR(50));
CREATE TABLE IF NOT EXISTS Link_Group (Link_Group_Id INT PRIMARY KEY, Manifest_Id VARCHAR(50), Name VARCHAR(100));
CREATE TABLE IF NOT EXISTS Link_Item (Link_Item_Id INT PRIMARY KEY, Link_Group_Id INT, Task_Id VARCHAR(50));
CREATE TABLE IF NOT EXISTS Waybill (Waybill_Id VARCHAR(50) PRIMARY KEY, Waybill_Status_Id INT, Barcode VARCHAR(50), Waybill_Date DATETIME,
  Collection_Id VARCHAR(50), Delivery_Id VARCHAR(50), Sender_Name VARCHAR(100), Sender_Contact VARCHAR(100),
  Sender_Address VARCHAR(255), Sender_Tel VARCHAR(30), Sender_Postal_Code VARCHAR(10), Recipient_Name VARCHAR(100),
  Recipient_Contact VARCHAR(100), Recipient_Address VARCHAR(255), Recipient_Tel VARCHAR(30), Recipient_Postal_Code VARCHAR(10),
  Company_Id INT, Service_Type_Id INT, Number_Of_Parcels INT, Weight DOUBLE, Special_Instruction VARCHAR(255));
CREATE TABLE IF NOT EXISTS Waybill_Unit (Waybill_Unit_Id VARCHAR(50) PRIMARY KEY, Waybill_Id VARCHAR(50), Barcode VARCHAR(50),
  Description VARCHAR(255), Waybill_Unit_Status_Id INT, Company_Id INT, Number_Of_Parcels INT);
CREATE TABLE IF NOT EXISTS Waybill_Unit_Attribute (Waybill_Unit_Attribute_Id INT AUTO_INCREMENT PRIMARY KEY, Waybill_Unit_Id VARCHAR(50),
  Waybill_Unit_Attribute_Type_Id INT, Waybill_Unit_Attribute_Value VARCHAR(255), Waybill_Unit_Attribute_Status_Id INT);

-- What the drivers upload
CREATE TABLE IF NOT EXISTS Event (Event_Id VARCHAR(50) PRIMARY KEY, Event_Type_Id INT, Event_Datetime DATETIME, Event_Status_Id INT,
  Task_Id VARCHAR(50), Waybill_Id VARCHAR(50), Parcel_Id VARCHAR(50), Download_Datetime DATETIME, Endorsement_Id VARCHAR(50),
  Application_User_Id VARCHAR(50), Longitude VARCHAR(30), Latitude VARCHAR(30), Event_Source VARCHAR(100),
  Event_Destination VARCHAR(100), Company_Id INT);
CREATE TABLE IF NOT EXISTS Endorsement (Endorsement_Id VARCHAR(50) PRIMARY KEY, Exception_Type_Id INT, Endorser_Name VARCHAR(100),
  Signature LONGBLOB, Signature_Image_Location VARCHAR(255), Signature_Download_Date DATETIME, Comments VARCHAR(255),
  Region_Id INT, Route_Id INT, Signature_Image_FullPath VARCHAR(255));
CREATE TABLE IF NOT EXISTS Miscellaneous_Data (Miscellaneous_Data_Id INT AUTO_INCREMENT PRIMARY KEY, Miscellaneous_Id VARCHAR(50),
  Photo_Type VARCHAR(50), Waybill_Id VARCHAR(50), Additional_Reference_No VARCHAR(100), Comments VARCHAR(255),
  Photo_Image LONGBLOB, Event_Id VARCHAR(50));

-- The waybills on a driver's tasks, as collection or delivery
CREATE OR REPLACE VIEW Driver_Waybill AS
  SELECT DISTINCT m.LANRITOR_User_Id, w.Waybill_Id FROM Waybill w
  JOIN Task t ON t.Task_Id IN (w.Collection_Id, w.Delivery_Id) JOIN Manifest m ON m.Manifest_Id = t.Manifest_Id;

DELIMITER //

CREATE OR REPLACE PROCEDURE InsertEvent(IN Event_Id VARCHAR(50), IN Event_Type_Id INT, IN Event_Datetime DATETIME,
  IN Event_Status_Id INT, IN Task_Id VARCHAR(50), IN Waybill_Id VARCHAR(50), IN Parcel_Id VARCHAR(50),
  IN Download_Datetime DATETIME, IN Endorsement_Id VARCHAR(50), IN Application_User_Id VARCHAR(50), IN Longitude VARCHAR(30),
  IN Latitude VARCHAR(30), IN Event_Source VARCHAR(100), IN Event_Destination VARCHAR(100), IN Company_Id INT)
BEGIN
  IF EXISTS (SELECT 1 FROM Event e WHERE e.Event_Id = Event_Id) THEN
    SELECT 'duplicate' AS Status;
  ELSE
    INSERT INTO Event (Event_Id, Event_Type_Id, Event_Datetime, Event_Status_Id, Task_Id, Waybill_Id, Parcel_Id,
      Download_Datetime, Endorsement_Id, Application_User_Id, Longitude, Latitude, Event_Source, Event_Destination, Company_Id)
    VALUES (Event_Id, Event_Type_Id, Event_Datetime, Event_Status_Id, Task_Id, Waybill_Id, Parcel_Id,
      Download_Datetime, Endorsement_Id, Application_User_Id, Longitude, Latitude, Event_Source, Event_Destination, Company_Id);
    SELECT 'true' AS Status;
  END IF;
END //

CREATE OR REPLACE PROCEDURE InsertEndorsement(IN Endorsement_Id VARCHAR(50), IN Exception_Type_Id INT, IN Endorser_Name VARCHAR(100),
  IN Signature LONGBLOB, IN Signature_Image_Location VARCHAR(255), IN Signature_Download_Date DATETIME, IN Comments VARCHAR(255),
  IN Region_Id INT, IN Route_Id INT, IN Signature_Image_FullPath VARCHAR(255))
BEGIN
  INSERT INTO Endorsement (Endorsement_Id, Exception_Type_Id, Endorser_Name, Signature, Signature_Image_Location,
    Signature_Download_Date, Comments, Region_Id, Route_Id, Signature_Image_FullPath)
  VALUES (Endorsement_Id, Exception_Type_Id, Endorser_Name, Signature, Signature_Image_Location,
    Signature_Download_Date, Comments, Region_Id, Route_Id, Signature_Image_FullPath);
END //

CREATE OR REPLACE PROCEDURE InsertMiscellaneous_Data(IN DocId VARCHAR(50), IN DocType VARCHAR(50), IN WaybillId VARCHAR(50),
  IN AdditionalRefNo VARCHAR(100), IN Comments VARCHAR(255), IN PhotoImage LONGBLOB, IN EventId VARCHAR(50))
BEGIN
  INSERT INTO Miscellaneous_Data (Miscellaneous_Id, Photo_Type, Waybill_Id, Additional_Reference_No, Comments, Photo_Image, Event_Id)
  VALUES (DocId, DocType, WaybillId, AdditionalRefNo, Comments, PhotoImage, EventId);
END //

CREATE OR REPLACE PROCEDURE insertWaybill(IN waybillId VARCHAR(50), IN waybillStatusId INT, IN barcode VARCHAR(50),
  IN waybillDate DATETIME, IN collectionId VARCHAR(50), IN deliveryId VARCHAR(50), IN senderName VARCHAR(100),
  IN senderContact VARCHAR(100), IN senderAddress VARCHAR(255), IN senderTel VARCHAR(30), IN senderPostalCode VARCHAR(10),
  IN recipientName VARCHAR(100), IN recipientContact VARCHAR(100), IN recipientAddress VARCHAR(255), IN recipientTel VARCHAR(30),
  IN recipientPostalCode VARCHAR(10), IN companyId INT, IN serviceTypeId INT, IN numberOfParcels INT, IN Weight DOUBLE,
  IN Spl_Instruction VARCHAR(255))
BEGIN
  REPLACE INTO Waybill (Waybill_Id, Waybill_Status_Id, Barcode, Waybill_Date, Collection_Id, Delivery_Id, Sender_Name,
    Sender_Contact, Sender_Address, Sender_Tel, Sender_Postal_Code, Recipient_Name, Recipient_Contact, Recipient_Address,
    Recipient_Tel, Recipient_Postal_Code, Company_Id, Service_Type_Id, Number_Of_Parcels, Weight, Special_Instruction)
  VALUES (waybillId, waybillStatusId, barcode, waybillDate, collectionId, deliveryId, senderName,
    senderContact, senderAddress, senderTel, senderPostalCode, recipientName, recipientContact, recipientAddress,
    recipientTel, recipientPostalCode, companyId, serviceTypeId, numberOfParcels, Weight, Spl_Instruction);
END //

CREATE OR REPLACE PROCEDURE insertParcel(IN parcelId VARCHAR(50), IN barcode VARCHAR(50), IN description VARCHAR(255),
  IN parcelStatusId INT, IN waybillId VARCHAR(50), IN companyId INT, IN noOfParcels INT)
BEGIN
  REPLACE INTO Waybill_Unit (Waybill_Unit_Id, Waybill_Id, Barcode, Description, Waybill_Unit_Status_Id, Company_Id, Number_Of_Parcels)
  VALUES (parcelId, waybillId, barcode, description, parcelStatusId, companyId, noOfParcels);
END //

CREATE OR REPLACE PROCEDURE UpdateTaskStatus(IN Task_Id VARCHAR(50), IN Task_Status_Id INT, IN Identity_Number VARCHAR(50),
  IN Consignee_Comments VARCHAR(255), IN Shipper_Reference VARCHAR(100), IN Cash_Amount DECIMAL(12,2), IN Cost_Centre_Code VARCHAR(50))
BEGIN
  UPDATE Task t SET t.Task_Status_Id = Task_Status_Id, t.Identity_Number = Identity_Number,
    t.Consignee_Comments = Consignee_Comments, t.Shipper_Reference = Shipper_Reference, t.Cash_Amount = Cash_Amount,
    t.Cost_Centre_Code = Cost_Centre_Code
  WHERE t.Task_Id = Task_Id;
END //

CREATE OR REPLACE PROCEDURE UpdateWaybillStatus(IN Waybill_Id VARCHAR(50), IN Waybill_Status_Id INT)
BEGIN
  UPDATE Waybill w SET w.Waybill_Status_Id = Waybill_Status_Id WHERE w.Waybill_Id = Waybill_Id;
END //

CREATE OR REPLACE PROCEDURE UpdateWaybill_Unit_Attribute(IN Waybill_Unit_Id VARCHAR(50), IN Waybill_Unit_Attribute_Type_Id INT,
  IN Waybill_Unit_Attribute_Value VARCHAR(255), IN Waybill_Unit_Attribute_Status_Id INT)
BEGIN
  UPDATE Waybill_Unit_Attribute a SET a.Waybill_Unit_Attribute_Value = Waybill_Unit_Attribute_Value,
    a.Waybill_Unit_Attribute_Status_Id = Waybill_Unit_Attribute_Status_Id
  WHERE a.Waybill_Unit_Id = Waybill_Unit_Id AND a.Waybill_Unit_Attribute_Type_Id = Waybill_Unit_Attribute_Type_Id;
END //

CREATE OR REPLACE PROCEDURE WebnotizeUserRetrieveByAppId(IN webnotizeUserId VARCHAR(50))
BEGIN
  SELECT u.Application_User_Id, u.System_Password FROM Application_User u WHERE u.Application_User_Id = webnotizeUserId;
END //

CREATE OR REPLACE PROCEDURE GetLANRITORUserByApplicationUser(IN ApplicationUser VARCHAR(50))
BEGIN
  SELECT u.LANRITOR_User_Id FROM LANRITOR_User u WHERE u.Application_User_Id = ApplicationUser;
END //

CREATE OR REPLACE PROCEDURE GetLANRITORUserBySession(IN sessionid VARCHAR(50))
BEGIN
  SELECT s.LANRITOR_User_Id FROM Session s WHERE s.Session_Id = sessionid;
END //

CREATE OR REPLACE PROCEDURE GetSessionData(IN UserID INT)
BEGIN
  SELECT u.LANRITOR_User_Id, u.Application_User_Id, u.Company_Id FROM LANRITOR_User u WHERE u.LANRITOR_User_Id = UserID;
  SELECT s.* FROM Session s WHERE s.LANRITOR_User_Id = UserID;
  SELECT d.* FROM Driver_Allocation d WHERE d.LANRITOR_User_Id = UserID;
  SELECT s.* FROM Supervisior s WHERE s.LANRITOR_User_Id = UserID;
  SELECT c.* FROM Company c JOIN LANRITOR_User u ON u.Company_Id = c.Company_Id WHERE u.LANRITOR_User_Id = UserID;
  SELECT * FROM Questionnaire_Type;
  SELECT * FROM Response_Type;
  SELECT * FROM Question;
  SELECT * FROM Configuration;
END //

CREATE OR REPLACE PROCEDURE GetManifestDataByDriver(IN LANRITOR_User_Id INT, IN DeliveryOnFly BOOLEAN)
BEGIN
  DECLARE driverCompany INT;
  SELECT u.Company_Id INTO driverCompany FROM LANRITOR_User u WHERE u.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT m.Manifest_Id, m.Name, m.Company_Id, m.Manifest_Date, m.No_Of_Tasks, m.DebriefBranchCode, m.LANRITOR_User_Id
    FROM Manifest m WHERE m.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT t.* FROM Task t JOIN Manifest m ON m.Manifest_Id = t.Manifest_Id WHERE m.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT w.* FROM Waybill w JOIN Driver_Waybill d ON d.Waybill_Id = w.Waybill_Id WHERE d.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT u.* FROM Waybill_Unit u JOIN Driver_Waybill d ON d.Waybill_Id = u.Waybill_Id WHERE d.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT a.* FROM Waybill_Unit_Attribute a JOIN Waybill_Unit u ON u.Waybill_Unit_Id = a.Waybill_Unit_Id
    JOIN Driver_Waybill d ON d.Waybill_Id = u.Waybill_Id WHERE d.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT g.* FROM Link_Group g JOIN Manifest m ON m.Manifest_Id = g.Manifest_Id WHERE m.LANRITOR_User_Id = LANRITOR_User_Id;
  SELECT i.* FROM Link_Item i JOIN Link_Group g ON g.Link_Group_Id = i.Link_Group_Id
    JOIN Manifest m ON m.Manifest_Id = g.Manifest_Id WHERE m.LANRITOR_User_Id = LANRITOR_User_Id;
  -- Delivery on the fly: the waybills of the driver's company that no delivery task holds yet
  SELECT w.* FROM Waybill w WHERE DeliveryOnFly AND w.Company_Id = driverCompany AND w.Delivery_Id IS NULL;
  SELECT u.* FROM Waybill_Unit u JOIN Waybill w ON w.Waybill_Id = u.Waybill_Id
    WHERE DeliveryOnFly AND w.Company_Id = driverCompany AND w.Delivery_Id IS NULL;
  SELECT a.* FROM Waybill_Unit_Attribute a JOIN Waybill_Unit u ON u.Waybill_Unit_Id = a.Waybill_Unit_Id
    JOIN Waybill w ON w.Waybill_Id = u.Waybill_Id WHERE DeliveryOnFly AND w.Company_Id = driverCompany AND w.Delivery_Id IS NULL;
END //

CREATE OR REPLACE PROCEDURE GetBaseData()
BEGIN
  SELECT * FROM Service_Type;
  SELECT * FROM Exception_Type;
  SELECT * FROM Process_Type;
  SELECT * FROM Process_Type_Exception_Type;
  SELECT * FROM Event_Type;
  SELECT * FROM Process_Type_Event_Type;
  SELECT * FROM Task_Status;
  SELECT * FROM Task_Type;
  SELECT * FROM Waybill_Unit_Attribute_Type;
  SELECT * FROM Waybill_Unit_Type;
  SELECT * FROM Contact_Location;
  SELECT * FROM Waybill_Status;
  SELECT * FROM Photo_Type;
  SELECT * FROM Process_Type_Photo_Type;
END //

DELIMITER ;
