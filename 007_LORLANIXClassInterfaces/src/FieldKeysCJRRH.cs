namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Static class wrapping field keys for enhanced reoperation for infection based
    /// on the CCo Canadian Joint Replacement Registry (CJRR) Minimum Dataset (MDS)
    /// dataset for hip systems - surgeon input
    /// </summary>
    public static class FieldKeysCJRRH
    {
        /// <summary>
        /// The combined line-level and  module-level key that uniquely identifies the class instance against the corresponding table.
        /// Line-level key is an integer hidden value, and always unique per KeyValuePair record.
        /// Module-level key is apple record number.
        /// </summary>
        public const string RecordID = "FK40001";

        /// <summary>
        /// The module name containing this class.
        /// </summary>
        public const string ModuleType = "FK40002";

        /// <summary>
        /// The MSQ HealthPlan Number of the patient tied to the class instance.
        /// </summary>
        public const string ModuleID = "FK40003";

        /// <summary>
        /// An optional valid DataRecordID value (line-level key only) in the tblData table representing the DataRecordID of the parent module instance.
        /// </summary>
        public const string ModuleLink = "FK40004";

        /// <summary>
        /// Hidden Chart Number. An optional valid value tied to provider specific records. Account number, MRN, chart reference of provider.
        /// </summary>
        public const string HiddenChartNumber = "FK40005";

        /// <summary>
        /// An experimental feature flag for the abstract profile, true reflecting a profile being edited (for debugging purposes only).
        /// </summary>
        public const string IsAbstractProfile = "FK49997";

        /// <summary>
        /// Tied to a flag that reflects that the class is the abstract profile for the specific patient.
        /// </summary>
        public const string AbstractProfileName = "FK49996";

        /// <summary>
        /// A flag indicating that the record contains user-entered (not auto-populated) data. Useful when performing overwrite with auto-populated data.
        /// </summary>
        public const string IsUserSave = "FK49995";

        /// <summary>
        /// A link to the regional coding interface that the record was submitted through, if applicable.
        /// </summary>
        public const string RegionalLink = "FK40012";

        /// <summary>
        /// A link to the records institution of submission, populated whether interface or regional interface.
        /// </summary>
        public const string HospitalLink = "FK40013";

        /// <summary>
        /// A link from the clinical domain to the Access-based portion of the record, optional.
        /// </summary>
        public const string AbstractRecordLink = "FK40014";

        /// <summary>
        /// Previously populated diagnosis J codes, not viewable by the clinician, but useful when coder workbench loop connects with the chart and can return values to be remapped through COPY.
        /// </summary>
        public const string AbstractDiagnosis = "FK40015";

        /// <summary>
        /// Previously populated intervention J/K/Q/U codes, same comments on AbstractDiagnosis apply.
        /// </summary>
        public const string AbstractIntervention = "FK40016";

        /// <summary>
        /// Previously populated institution number.
        /// </summary>
        public const string AbstractInstitution = "FK40017";

        /// <summary>
        /// Previously populated admission date.
        /// </summary>
        public const string AbstractAdmissionDate = "FK40018";

        /// <summary>
        /// Previously populated admission time.
        /// </summary>
        public const string AbstractAdmissionTime = "FK40019";

        /// <summary>
        /// Previously populated discharge date.
        /// </summary>
        public const string AbstractDischargeDate = "FK40020";

        /// <summary>
        /// Previously populated discharge time.
        /// </summary>
        public const string AbstractDischargeTime = "FK40021";

        /// <summary>
        /// The user credential information for the user who last saved the record.
        /// </summary>
        public const string UserCode = "FK40022";

        /// <summary>
        /// The user credential information for the user who last saved the record.
        /// </summary>
        public const string UserDescription = "FK40023";

        /// <summary>
        /// The date of interface.
        /// </summary>
        public const string InterfaceDate = "FK40036";

        /// <summary>
        /// The time of interface.
        /// </summary>
        public const string InterfaceTime = "FK40037";

        /// <summary>
        /// The coder number as tied to the file that created the record.
        /// </summary>
        public const string InterfaceCoder = "FK40038";

        /// <summary>
        /// KMB code T for Total.
        /// </summary>
        public const string RecordTypeDesignation = "FK40102";

        /// <summary>
        /// Date picker type (display-only) reflecting the Surgery Date (use the Surgery Date). Recall CJRR logic for Fiscal Year based on month of 10.
        /// </summary>
        public const string FiscalYearSurgery = "FK40103";

        /// <summary>
        /// KMP based on Abstract.
        /// </summary>
        public const string HospitalProvinceCode = "FK40104";

        /// <summary>
        /// KAA code P for Primary only for this data element.
        /// </summary>
        public const string RecordSubmissionObjective = "FK40105";

        /// <summary>
        /// KM designated provider Number (auto-populate via CCO Admin).
        /// </summary>
        public const string ProviderNumber = "FK40106";

        /// <summary>
        /// Manually tied to provider master list.
        /// </summary>
        public const string SurgeonID = "FK40107";

        /// <summary>
        /// Manually tied to provider master list.
        /// </summary>
        public const string SurgeonFirstName = "FK40108";

        /// <summary>
        /// Manually tied to provider master list.
        /// </summary>
        public const string SurgeonLastName = "FK40109";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientFirstName = "FK40110";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientMiddleName = "FK40111";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientLastName = "FK40112";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientMaidenName = "FK40113";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string HealthCardAuthorityCode = "FK40114";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string HealthCardNumber = "FK40115";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string HealthCardVersion = "FK40116";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientBirthDate = "FK40117";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientGender = "FK40118";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientPostalCode = "FK40119";

        /// <summary>
        /// From the shared .INI instance.
        /// </summary>
        public const string HospitalInstitutionNumber = "FK40120";

        /// <summary>
        /// A combination of the tblPatientHeader.LinkingNumber with the tblPatientHeader.AccountNumber can serve as the Hospital Chart Number (Hidden Chart Number).
        /// </summary>
        public const string HospitalChartNumber = "FK40121";

        /// <summary>
        /// Related to Abstract for RevHipLoop
        /// </summary>
        public const string SurgeryDate = "FK40122";

        /// <summary>
        /// KMG/RMG code's equivalents for Abstract for RevHipLoop.
        /// </summary>
        public const string SideLocation = "FK40123";

        /// <summary>
        /// KM.AC code's equivalents for Abstract for RevHipLoop.
        /// </summary>
        public const string TypeReplacement = "FK40124";

        /// <summary>
        /// KM.AC code's equivalents for Abstract for RevHipLoop.
        /// </summary>
        public const string TypePrimaryProcedure = "FK40125";

        /// <summary>
        /// KMD code's equivalents for Abstract for RevHipLoop.
        /// </summary>
        public const string DiagnosisGrouping = "FK40126";

        /// <summary>
        /// Revision-specific. KAC code's equivalents for Abstract for RevHipLoop.
        /// </summary>
        public const string ReasonRevision = "FK40127";

        /// <summary>
        /// Fix of contaminated chart number. Any original or erroneous chart number saved here for updating.
        /// </summary>
        public const string FixChartNumber = "FK40128";

        /// <summary>
        /// CCO ID. A unique identifier used by the CCO to link data from individual and may need to be submitted with abstract data.
        /// </summary>
        public const string RegionalPatientID = "FK40129";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string CoderNumber = "FK40202";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsValid = "FK40203";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsComplete = "FK40204";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsFileCreate = "FK40205";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsFileCorrect = "FK40206";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsDelete = "FK40207";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsCustomValid = "FK40208";

        /// <summary>
        /// RCB1 canvas and other.
        /// </summary>
        public const string FemoralComponentOccCount = "FK41008";

        /// <summary>
        /// 41101.
        /// </summary>
        public const string FemoralComponentOccurrence = "FK41002";

        /// <summary>
        /// RCBT.
        /// </summary>
        public const string FemoralComponentStickerCode = "FK41003";

        /// <summary>
        /// RCB2.AD. Designated KV value based on manufacturer name.
        /// </summary>
        public const string FemoralComponentManufacturer = "FK41004";

        /// <summary>
        /// RCB9 is replaced with the manufacturer name as written in the human-readable portion of the sticker.
        /// </summary>
        public const string FemoralComponentManufacturerOther = "FK41005";

        /// <summary>
        /// RCB3.
        /// </summary>
        public const string FemoralComponentProductNumber = "FK41006";

        /// <summary>
        /// RCB4.
        /// </summary>
        public const string FemoralComponentLotNumber = "FK41007";

        /// <summary>
        /// RCE1 canvas is actually part of 41100.
        /// </summary>
        public const string FemoralHeadOccCount = "FK41108";

        /// <summary>
        /// 41101 for RCE.
        /// </summary>
        public const string FemoralHeadOccurrence = "FK41102";

        /// <summary>
        /// RCET for RCE.
        /// </summary>
        public const string FemoralHeadStickerCode = "FK41103";

        /// <summary>
        /// RCE2.AD for RCE, uses 41101, shares same values as FemoralComponentManufacturer code.
        /// </summary>
        public const string FemoralHeadManufacturer = "FK41104";

        /// <summary>
        /// RCE9 replaced by human-readable text in respective occurrence. Based on (41101).
        /// </summary>
        public const string FemoralHeadManufacturerOther = "FK41105";

        /// <summary>
        /// RCE3 for RCE, uses 41101.
        /// </summary>
        public const string FemoralHeadProductNumber = "FK41106";

        /// <summary>
        /// RCE4 for RCE, uses 41101.
        /// </summary>
        public const string FemoralHeadLotNumber = "FK41107";

        /// <summary>
        /// RCE5 canvas.
        /// </summary>
        public const string AcetabularComponentOccCount = "FK41208";

        /// <summary>
        /// 41201 for RCF.
        /// </summary>
        public const string AcetabularComponentOccurrence = "FK41202";

        /// <summary>
        /// RCFT for RCF.
        /// </summary>
        public const string AcetabularComponentStickerCode = "FK41203";

        /// <summary>
        /// RCF2.AD for RCF uses (41201). Designated KV value based on manufacturer name.
        /// </summary>
        public const string AcetabularComponentManufacturer = "FK41204";

        /// <summary>
        /// RCF9 replaced by human-readable text in respective occurrence. Based on (41201).
        /// </summary>
        public const string AcetabularComponentManufacturerOther = "FK41205";

        /// <summary>
        /// RCF3 for RCF, uses 41201.
        /// </summary>
        public const string AcetabularComponentProductNumber = "FK41206";

        /// <summary>
        /// RCF4 for RCF.
        /// </summary>
        public const string AcetabularComponentLotNumber = "FK41207";

        /// <summary>
        /// RCF5 canvas.
        /// </summary>
        public const string AcetabularInsertOccCount = "FK41308";

        /// <summary>
        /// 41301 for RCG.
        /// </summary>
        public const string AcetabularInsertOccurrence = "FK41302";

        /// <summary>
        /// RCGT for RCG.
        /// </summary>
        public const string AcetabularInsertStickerCode = "FK41303";

        /// <summary>
        /// RCG2.AD for RCG, uses 41301. Designated KV value based on manufacturer name.
        /// </summary>
        public const string AcetabularInsertManufacturer = "FK41304";

        /// <summary>
        /// RCG9 replaced by human-readable text in respective occurrence. Based on (41301).
        /// </summary>
        public const string AcetabularInsertManufacturerOther = "FK41305";

        /// <summary>
        /// Uses 41301.
        /// </summary>
        public const string AcetabularInsertProductNumber = "FK41306";

        /// <summary>
        /// RCG uses 41301.
        /// </summary>
        public const string AcetabularInsertLotNumber = "FK41307";

        /// <summary>
        /// RCR canvas.
        /// </summary>
        public const string CementDetailOccCount = "FK41408";

        /// <summary>
        /// 41401 for RCR.
        /// </summary>
        public const string CementDetailOccurrence = "FK41402";

        /// <summary>
        /// RCRT for RCR.
        /// </summary>
        public const string CementDetailStickerCode = "FK41403";

        /// <summary>
        /// RCR2.AD for RCR uses (41401). Designated KV value based on manufacturer name.
        /// </summary>
        public const string CementDetailName = "FK41404";

        /// <summary>
        /// RCR9 replaced by human-readable text in respective occurrence. Based on (41401).
        /// </summary>
        public const string CementDetailNameOther = "FK41405";

        /// <summary>
        /// RCR3 uses (41401).
        /// </summary>
        public const string CementDetailProductNumber = "FK41406";

        /// <summary>
        /// RCR4 uses (41401).
        /// </summary>
        public const string CementDetailLotNumber = "FK41407";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField1 = "FK48702";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField2 = "FK48703";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField3 = "FK48704";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField4 = "FK48705";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField5 = "FK48706";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField1 = "FK48707";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField2 = "FK48708";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField3 = "FK48709";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField4 = "FK48710";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField5 = "FK48711";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField1 = "FK48712";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField2 = "FK48713";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField3 = "FK48714";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField4 = "FK48715";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField5 = "FK48716";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField1 = "FK48717";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField2 = "FK48718";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField3 = "FK48719";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField4 = "FK48720";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField5 = "FK48721";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField1 = "FK48722";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField2 = "FK48723";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField3 = "FK48724";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField4 = "FK48725";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField5 = "FK48726";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField1 = "FK48727";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField2 = "FK48728";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField3 = "FK48729";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField4 = "FK48730";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField5 = "FK48731";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField6 = "FK48752";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField7 = "FK48753";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField8 = "FK48754";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField9 = "FK48755";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField10 = "FK48756";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField6 = "FK48757";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField7 = "FK48758";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField8 = "FK48759";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField9 = "FK48760";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField10 = "FK48761";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField6 = "FK48762";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField7 = "FK48763";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField8 = "FK48764";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField9 = "FK48765";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField10 = "FK48766";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField6 = "FK48767";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField7 = "FK48768";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField8 = "FK48769";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField9 = "FK48770";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField10 = "FK48771";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField6 = "FK48772";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField7 = "FK48773";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField8 = "FK48774";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField9 = "FK48775";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField10 = "FK48776";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField6 = "FK48777";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField7 = "FK48778";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField8 = "FK48779";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField9 = "FK48780";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField10 = "FK48781";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField11 = "FK48802";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField12 = "FK48803";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField13 = "FK48804";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField14 = "FK48805";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField15 = "FK48806";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField11 = "FK48807";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField12 = "FK48808";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField13 = "FK48809";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField14 = "FK48810";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField15 = "FK48811";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField11 = "FK48812";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField12 = "FK48813";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField13 = "FK48814";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField14 = "FK48815";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField15 = "FK48816";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField11 = "FK48817";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField12 = "FK48818";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField13 = "FK48819";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField14 = "FK48820";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField15 = "FK48821";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField11 = "FK48822";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField12 = "FK48823";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField13 = "FK48824";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField14 = "FK48825";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField15 = "FK48826";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField11 = "FK48827";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField12 = "FK48828";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField13 = "FK48829";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField14 = "FK48830";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField15 = "FK48831";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField16 = "FK48852";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField17 = "FK48853";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField18 = "FK48854";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField19 = "FK48855";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField20 = "FK48856";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField16 = "FK48857";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField17 = "FK48858";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField18 = "FK48859";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField19 = "FK48860";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField20 = "FK48861";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField16 = "FK48862";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField17 = "FK48863";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField18 = "FK48864";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField19 = "FK48865";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField20 = "FK48866";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField16 = "FK48867";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField17 = "FK48868";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField18 = "FK48869";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField19 = "FK48870";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField20 = "FK48871";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField16 = "FK48872";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField17 = "FK48873";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField18 = "FK48874";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField19 = "FK48875";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField20 = "FK48876";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField16 = "FK48877";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField17 = "FK48878";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField18 = "FK48879";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField19 = "FK48880";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField20 = "FK48881";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField21 = "FK48902";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField22 = "FK48903";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField23 = "FK48904";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField24 = "FK48905";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField25 = "FK48906";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField21 = "FK48907";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField22 = "FK48908";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField23 = "FK48909";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField24 = "FK48910";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField25 = "FK48911";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField21 = "FK48912";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField22 = "FK48913";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField23 = "FK48914";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField24 = "FK48915";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField25 = "FK48916";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField21 = "FK48917";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField22 = "FK48918";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField23 = "FK48919";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField24 = "FK48920";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField25 = "FK48921";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField21 = "FK48922";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField22 = "FK48923";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField23 = "FK48924";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField24 = "FK48925";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField25 = "FK48926";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField21 = "FK48927";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField22 = "FK48928";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField23 = "FK48929";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField24 = "FK48930";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField25 = "FK48931";
    }
}
