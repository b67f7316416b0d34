-- Batch interchange layouts (008 BatchFileExporter/BatchFileImporter, 011 InterchangeLayoutFactory; Tools > Batch Interchange
-- lists the ones that are not HL7): a delimited Batch Out of the DAD visits (DelimitVisitBO, 22) read through the visit history
-- module's fields, one line per visit: chart number, admission date, discharge date, user code; and a delimited Batch In of charts
-- (DelimitSelectCPIBI, 32): chart number, last name, first name, the chart found again by its number (BAT_LayoutKeys), created or
-- updated (a chart-only type: a chart-link type 4 would need a visit layout naming it, 011 InterchangeLayoutFactory;
-- layout check 9999999: the site's rules, every line passes, no institution in the line). The ADT chart layout (1,
-- db/seed/32_hl7.sql) finds its chart by PID-3 the same way and the ADT visit layout (2) its visit by the visit number (PV1-19),
-- so an A08 updates what the A01 made; the visit layout maps the visit's institution (PV1-39, through HL7_CrossReference),
-- admit date/time (PV1-44) and discharge date/time (PV1-45): the date from yyyyMMdd (recode 11), the time from HHmm (recode 13).
INSERT INTO bat_layoutlist (recordid, hospitalid, layouttype, layoutname, moduleid, chartlayoutid, delimitcharacter, allowcreate, allowupdate, layoutcheckid, batchoutscript) VALUES
 (3, 0, 22, 'DAD visits out', 2050000, 0, ',', 0, 0, 0, 'select VH_Record.RecordID from VH_Record where VH_Record.AppID = 10000 and VH_Record.IsDelete = 0 and (VH_Record.IsProfile is null or VH_Record.IsProfile = 0)'),
 (4, 0, 32, 'Charts in', 1, 0, ',', 1, 1, 9999999, null);
INSERT INTO bat_layout (recordid, indexkey, fieldkey, occurrence, position, fieldlen) VALUES
 (3, 'chart', 'FK2050005', 1, 1, 20), (3, 'admit date', 'FK2050205', 1, 2, 10), (3, 'discharge date', 'FK2050207', 1, 3, 10),
 (3, 'user code', 'FK2050110', 1, 4, 20);
-- "Charts in" updates charts (allowupdate 1): its fields are updatable, also on a chart a user saved (011 IncomingInterfaceProcessor).
INSERT INTO bat_layout (recordid, indexkey, fieldkey, occurrence, position, fieldlen, isupdatable) VALUES
 (4, 'chart', 'FK1016', 1, 1, 20, 1), (4, 'last name', 'FK1103', 1, 2, 50, 1), (4, 'first name', 'FK1105', 1, 3, 50, 1);
INSERT INTO bat_layoutkeys (recordid, fieldkey, occurrence, sequence, checkkey) VALUES
 (1, 'FK1016', 1, 1, 1), (2, 'FK2050110', 1, 1, 1), (4, 'FK1016', 1, 1, 1);
INSERT INTO bat_layout (recordid, indexkey, fieldkey, occurrence, segment, setid, fieldid, fieldocc, component, subcomponent, recodehl7) VALUES
 (2, 'institution', 'FK2050202', 1, 'PV1', 1, 39, 1, 1, 1, 2),
 (2, 'admit date', 'FK2050205', 1, 'PV1', 1, 44, 1, 1, 1, 11), (2, 'admit time', 'FK2050206', 1, 'PV1', 1, 44, 1, 1, 1, 13),
 (2, 'discharge date', 'FK2050207', 1, 'PV1', 1, 45, 1, 1, 1, 11), (2, 'discharge time', 'FK2050208', 1, 'PV1', 1, 45, 1, 1, 1, 13);

-- 008 cUpdateReciproalBillFlag (after every Batch Out file) stamps the reciprocal billing file date into DAD_Abstract (layout 101) or
--    NACRS_Abstract (every other layout): "RPB_FileCreateDate = convert(varchar(20), getdate(), 111)", a yyyy/MM/dd text.
ALTER TABLE dad_abstract ADD COLUMN IF NOT EXISTS rpb_filecreatedate varchar(10);
ALTER TABLE nacrs_abstract ADD COLUMN IF NOT EXISTS rpb_filecreatedate varchar(10);
