-- HL7 queue worker (012): the events it has a handler for (DefaultEventSet), the institution's place in the message, and
-- the ADT layouts a message is mapped with: the patient index record from PID (HL7ChartLinkBI, 11) and the visit history
-- record linked to it from PV1 (HL7VisitBI, 12), chosen by the mapping list for any institution (empty PV1-39).
INSERT INTO hl7_eventlist (regionid, hospitalid, eventid, eventdescription, processevent, eventrecode) VALUES
 (0, 0, 'A01', 'Admit/visit notification', 'A01', 'None'), (0, 0, 'A02', 'Transfer a patient', 'A02', 'None'),
 (0, 0, 'A03', 'Discharge/end visit', 'A03', 'None'), (0, 0, 'A04', 'Register a patient', 'A04', 'None'),
 (0, 0, 'A05', 'Pre-admit a patient', 'A05', 'None'), (0, 0, 'A06', 'Change an outpatient to an inpatient', 'A06', 'None'),
 (0, 0, 'A07', 'Change an inpatient to an outpatient', 'A07', 'None'), (0, 0, 'A08', 'Update patient information', 'A08', 'None'),
 (0, 0, 'A10', 'Patient arriving - tracking', 'A10', 'None'), (0, 0, 'A11', 'Cancel admit/visit notification', 'A11', 'None'),
 (0, 0, 'A12', 'Cancel transfer', 'A12', 'None'), (0, 0, 'A13', 'Cancel discharge/end visit', 'A13', 'None'),
 (0, 0, 'A18', 'Merge patient information', 'A18', 'None'), (0, 0, 'A23', 'Delete a patient record', 'A23', 'None'),
 (0, 0, 'A28', 'Add person information', 'A28', 'None'), (0, 0, 'A31', 'Update person information', 'A31', 'None'),
 (0, 0, 'A32', 'Cancel patient arriving - tracking', 'A32', 'None'), (0, 0, 'A34', 'Merge patient information - patient ID only', 'A34', 'None'),
 (0, 0, 'A35', 'Merge patient information - account number only', 'A35', 'None'),
 (0, 0, 'A36', 'Merge patient information - patient ID and account number', 'A36', 'None'),
 (0, 0, 'A39', 'Merge person - patient ID', 'A39', 'None'), (0, 0, 'A40', 'Merge patient - patient identifier list', 'A40', 'None'),
 (0, 0, 'A41', 'Merge account - patient account number', 'A41', 'None'), (0, 0, 'A44', 'Move account information', 'A44', 'None'),
 (0, 0, 'A45', 'Move visit information', 'A45', 'None'), (0, 0, 'T03', 'Document status change notification', 'T03', 'None');

INSERT INTO hl7_mapfieldlist (mapfield, segment, setid, fieldid, fieldocc, component, subcomponent, recodehl7) VALUES
 ('Institution', 'PV1', 1, 39, 1, 1, 1, 0);

INSERT INTO bat_layoutlist (recordid, hospitalid, layouttype, layoutname, moduleid, chartlayoutid, allowcreate, allowupdate) VALUES
 (1, 0, 11, 'ADT charts', 1, 0, 1, 1), (2, 0, 12, 'ADT visits', 2050000, 1, 1, 1);
INSERT INTO bat_layout (recordid, indexkey, fieldkey, occurrence, segment, setid, fieldid, fieldocc, component, subcomponent, recodehl7) VALUES
 (1, 'chart', 'FK1016', 1, 'PID', 1, 3, 1, 1, 1, 0), (1, 'last name', 'FK1103', 1, 'PID', 1, 5, 1, 1, 1, 0),
 (1, 'first name', 'FK1105', 1, 'PID', 1, 5, 1, 2, 1, 0), (2, 'visit number', 'FK2050110', 1, 'PV1', 1, 19, 1, 1, 1, 0);
INSERT INTO hl7_mappinglist (recordid, mappingtype, moduleid, institutionfieldkey, mappingcheckid, postfillid, layoutid) VALUES
 (1, 2, 2050000, '', 3, 0, 2);

-- HL7 ADT visits (layout 2 maps PV1-39 into FK2050202, after HL7_CrossReference): the visit history record's institution is the
--    institution's key (INST_LookUp.RecordID, look-up layout 13, its interchange codes in INST_Interchange), as the DAD, SDS and
--    NACRS institution fields are (db/seed/53_submission.sql:7,14); as a plain integer field an interchange code (PV1-39) was refused
--    ("PV1.39[VHIST].[InstitutionNumber] has invalid value").
UPDATE fld_fields SET maindatatype = 5, fielddatatype = 63, lookuplayout = 13, lookupid = 0 WHERE fieldid = 2050202;
