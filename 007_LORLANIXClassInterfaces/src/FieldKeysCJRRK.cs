namespace LORLANIX.ClassInterfaces
{
    /// <summary>
    /// Static class wrapping field keys for enhanced reoperation for infection based
    /// on the CCO Canadian Joint Replacement Registry (CJRR) Minimum Dataset (MDS)
    /// dataset for knee systems - surgeon input
    /// </summary>
    public static class FieldKeysCJRRK
    {
        /// <summary>
        /// The combined line-level and  module-level key that uniquely identifies the class instance against the corresponding table.
        /// Line-level key is an integer hidden value, and always unique per KeyValuePair record.
        /// Module-level key is apple record number.
        /// </summary>
        public const string RecordID = "FK50001";

        /// <summary>
        /// The module name containing this class.
        /// </summary>
        public const string ModuleType = "FK50002";

        /// <summary>
        /// The MSQ HealthPlan Number of the patient tied to the class instance.
        /// </summary>
        public const string ModuleID = "FK50003";

        /// <summary>
        /// An optional valid DataRecordID value (line-level key only) in the tblData table representing the DataRecordID of the parent module instance.
        /// </summary>
        public const string ModuleLink = "FK50004";

        /// <summary>
        /// Hidden Chart Number. An optional valid value tied to provider specific records. Account number, MRN, chart reference of provider.
        /// </summary>
        public const string HiddenChartNumber = "FK50005";

        /// <summary>
        /// An experimental feature flag for the abstract profile, true reflecting a profile being edited (for debugging purposes only).
        /// </summary>
        public const string IsAbstractProfile = "FK59997";

        /// <summary>
        /// Tied to a flag that reflects that the class is the abstract profile for the specific patient.
        /// </summary>
        public const string AbstractProfileName = "FK59996";

        /// <summary>
        /// A flag indicating that the record contains user-entered (not auto-populated) data. Useful when performing overwrite with auto-populated data.
        /// </summary>
        public const string IsUserSave = "FK59995";

        /// <summary>
        /// A link to the regional coding interface that the record was submitted through, if applicable.
        /// </summary>
        public const string RegionalLink = "FK50012";

        /// <summary>
        /// A link to the records institution of submission, populated whether interface or regional interface.
        /// </summary>
        public const string HospitalLink = "FK50013";

        /// <summary>
        /// A link from the clinical domain to the Access-based portion of the record, optional.
        /// </summary>
        public const string AbstractRecordLink = "FK50014";

        /// <summary>
        /// Previously populated diagnosis J codes, not viewable by the clinician, but useful when coder workbench loop connects with the chart and can return values to be remapped through COPY.
        /// </summary>
        public const string AbstractDiagnosis = "FK50015";

        /// <summary>
        /// Previously populated intervention J/K/Q/U codes, same comments on AbstractDiagnosis apply.
        /// </summary>
        public const string AbstractIntervention = "FK50016";

        /// <summary>
        /// Previously populated institution number.
        /// </summary>
        public const string AbstractInstitution = "FK50017";

        /// <summary>
        /// Previously populated admission date.
        /// </summary>
        public const string AbstractAdmissionDate = "FK50018";

        /// <summary>
        /// Previously populated admission time.
        /// </summary>
        public const string AbstractAdmissionTime = "FK50019";

        /// <summary>
        /// Previously populated discharge date.
        /// </summary>
        public const string AbstractDischargeDate = "FK50020";

        /// <summary>
        /// Previously populated discharge time.
        /// </summary>
        public const string AbstractDischargeTime = "FK50021";

        /// <summary>
        /// The user credential information for the user who last saved the record.
        /// </summary>
        public const string UserCode = "FK50022";

        /// <summary>
        /// The user credential information for the user who last saved the record.
        /// </summary>
        public const string UserDescription = "FK50023";

        /// <summary>
        /// The date of interface.
        /// </summary>
        public const string InterfaceDate = "FK50036";

        /// <summary>
        /// The time of interface.
        /// </summary>
        public const string InterfaceTime = "FK50037";

        /// <summary>
        /// The coder number as tied to the file that created the record.
        /// </summary>
        public const string InterfaceCoder = "FK50038";

        /// <summary>
        /// KMB code T for Total.
        /// </summary>
        public const string RecordTypeDesignation = "FK50102";

        /// <summary>
        /// Date picker type (display-only) reflecting the Surgery Date (use the Surgery Date). Recall CJRR logic for Fiscal Year based on month of 10.
        /// </summary>
        public const string FiscalYearSurgery = "FK50103";

        /// <summary>
        /// KMP based on Abstract.
        /// </summary>
        public const string HospitalProvinceCode = "FK50104";

        /// <summary>
        /// KAA code P for Primary only for this data element.
        /// </summary>
        public const string RecordSubmissionObjective = "FK50105";

        /// <summary>
        /// KM designated provider Number (auto-populate via CCO Admin).
        /// </summary>
        public const string ProviderNumber = "FK50106";

        /// <summary>
        /// Manually tied to provider master list.
        /// </summary>
        public const string SurgeonID = "FK50107";

        /// <summary>
        /// Manually tied to provider master list.
        /// </summary>
        public const string SurgeonFirstName = "FK50108";

        /// <summary>
        /// Manually tied to provider master list.
        /// </summary>
        public const string SurgeonLastName = "FK50109";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientFirstName = "FK50110";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientMiddleName = "FK50111";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientLastName = "FK50112";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientMaidenName = "FK50113";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string HealthCardAuthorityCode = "FK50114";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string HealthCardNumber = "FK50115";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string HealthCardVersion = "FK50116";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientBirthDate = "FK50117";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientGender = "FK50118";

        /// <summary>
        /// From the master patient record.
        /// </summary>
        public const string PatientPostalCode = "FK50119";

        /// <summary>
        /// From the shared .INI instance.
        /// </summary>
        public const string HospitalInstitutionNumber = "FK50120";

        /// <summary>
        /// A combination of the tblPatientHeader.LinkingNumber with the tblPatientHeader.AccountNumber can serve as the Hospital Chart Number (Hidden Chart Number).
        /// </summary>
        public const string HospitalChartNumber = "FK50121";

        /// <summary>
        /// Related to Abstract for RevKneeLoop.
        /// </summary>
        public const string SurgeryDate = "FK50122";

        /// <summary>
        /// KMG/RMG code's equivalents for Abstract for RevKneeLoop.
        /// </summary>
        public const string SideLocation = "FK50123";

        /// <summary>
        /// KM.AC code's equivalents for Abstract for RevKneeLoop.
        /// </summary>
        public const string TypeReplacement = "FK50124";

        /// <summary>
        /// KM.AC code's equivalents for Abstract for RevKneeLoop.
        /// </summary>
        public const string TypePrimaryProcedure = "FK50125";

        /// <summary>
        /// KMD code's equivalents for Abstract for RevKneeLoop.
        /// </summary>
        public const string DiagnosisGrouping = "FK50126";

        /// <summary>
        /// Revision-specific. KAC code's equivalents for Abstract for RevKneeLoop.
        /// </summary>
        public const string ReasonRevision = "FK50127";

        /// <summary>
        /// Fix of contaminated chart number. Any original or erroneous chart number saved here for updating.
        /// </summary>
        public const string FixChartNumber = "FK50128";

        /// <summary>
        /// CCO ID. A unique identifier used by the CCO to link data from individual and may need to be submitted with abstract data.
        /// </summary>
        public const string RegionalPatientID = "FK50129";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string CoderNumber = "FK50202";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsValid = "FK50203";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsComplete = "FK50204";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsFileCreate = "FK50205";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsFileCorrect = "FK50206";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsDelete = "FK50207";

        /// <summary>
        /// Calculated internally.
        /// </summary>
        public const string IsCustomValid = "FK50208";

        /// <summary>
        /// RCC1 canvas and other.
        /// </summary>
        public const string FemoralComponentOccCount = "FK51008";

        /// <summary>
        /// 51101.
        /// </summary>
        public const string FemoralComponentOccurrence = "FK51002";

        /// <summary>
        /// RCCT.
        /// </summary>
        public const string FemoralComponentStickerCode = "FK51003";

        /// <summary>
        /// RCC2.AD. Designated KV value based on manufacturer name.
        /// </summary>
        public const string FemoralComponentManufacturer = "FK51004";

        /// <summary>
        /// RCC9 is replaced with the manufacturer name as written in the human-readable portion of the sticker.
        /// </summary>
        public const string FemoralComponentManufacturerOther = "FK51005";

        /// <summary>
        /// RCC3.
        /// </summary>
        public const string FemoralComponentProductNumber = "FK51006";

        /// <summary>
        /// RCC4.
        /// </summary>
        public const string FemoralComponentLotNumber = "FK51007";

        /// <summary>
        /// RCD1 canvas.
        /// </summary>
        public const string TibialComponentOccCount = "FK51108";

        /// <summary>
        /// RCD2 is actually part of 51100, 51101 for RCD.
        /// </summary>
        public const string TibialComponentOccurrence = "FK51102";

        /// <summary>
        /// RCDT for RCD.
        /// </summary>
        public const string TibialComponentStickerCode = "FK51103";

        /// <summary>
        /// RCD2.AD for RCD, uses 51100, shares same values as FemoralComponentManufacturer code.
        /// </summary>
        public const string TibialComponentManufacturer = "FK51104";

        /// <summary>
        /// RCD9 replaced by human-readable text in respective occurrence. Based on 51101.
        /// </summary>
        public const string TibialComponentManufacturerOther = "FK51105";

        /// <summary>
        /// RCD3 for RCD, uses 51101.
        /// </summary>
        public const string TibialComponentProductNumber = "FK51106";

        /// <summary>
        /// RCD4 for RCD, uses 51101.
        /// </summary>
        public const string TibialComponentLotNumber = "FK51107";

        /// <summary>
        /// RCF1 canvas.
        /// </summary>
        public const string TibialInsertOccCount = "FK51208";

        /// <summary>
        /// 51201 for RCF.
        /// </summary>
        public const string TibialInsertOccurrence = "FK51202";

        /// <summary>
        /// RCFT for RCF.
        /// </summary>
        public const string TibialInsertStickerCode = "FK51203";

        /// <summary>
        /// RCF2.AD for RCF, uses 51200. Designated KV value based on manufacturer name.
        /// </summary>
        public const string TibialInsertManufacturer = "FK51204";

        /// <summary>
        /// RCF9 replaced by human-readable text in respective occurrence. Based on 51200.
        /// </summary>
        public const string TibialInsertManufacturerOther = "FK51205";

        /// <summary>
        /// F3 for RCF, uses 51200.
        /// </summary>
        public const string TibialInsertProductNumber = "FK51206";

        /// <summary>
        /// RCF4 for RCF, uses 51200.
        /// </summary>
        public const string TibialInsertLotNumber = "FK51207";

        /// <summary>
        /// RCG1 canvas.
        /// </summary>
        public const string PatellarComponentOccCount = "FK51308";

        /// <summary>
        /// 51301 for RCG.
        /// </summary>
        public const string PatellarComponentOccurrence = "FK51302";

        /// <summary>
        /// RCGT for RCG.
        /// </summary>
        public const string PatellarComponentStickerCode = "FK51303";

        /// <summary>
        /// RCG2.AD for RCG, uses 51300. Designates KV value based on manufacturer name.
        /// </summary>
        public const string PatellarComponentManufacturer = "FK51304";

        /// <summary>
        /// RCG9 replaced by human-readable text in respective occurrence. Based on 51300.
        /// </summary>
        public const string PatellarComponentManufacturerOther = "FK51305";

        /// <summary>
        /// RCG uses 51300.
        /// </summary>
        public const string PatellarComponentProductNumber = "FK51306";

        /// <summary>
        /// RCG uses 51300.
        /// </summary>
        public const string PatellarComponentLotNumber = "FK51307";

        /// <summary>
        /// RCM1 canvas.
        /// </summary>
        public const string CementDetailOccCount = "FK51408";

        /// <summary>
        /// 51401 for RCM.
        /// </summary>
        public const string CementDetailOccurrence = "FK51402";

        /// <summary>
        /// RCMT for RCM.
        /// </summary>
        public const string CementDetailStickerCode = "FK51403";

        /// <summary>
        /// RCM2.AD for RCM uses 51400. Designated KV value based on manufacturer name.
        /// </summary>
        public const string CementDetailName = "FK51404";

        /// <summary>
        /// RCM9 replaced by human-readable text in respective occurrence. Based on 51400.
        /// </summary>
        public const string CementDetailNameOther = "FK51405";

        /// <summary>
        /// RCR3 uses 51400.
        /// </summary>
        public const string CementDetailProductNumber = "FK51406";

        /// <summary>
        /// RCR4 uses 51400.
        /// </summary>
        public const string CementDetailLotNumber = "FK51407";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField1 = "FK58702";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField2 = "FK58703";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField3 = "FK58704";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField4 = "FK58705";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField5 = "FK58706";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField1 = "FK58707";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField2 = "FK58708";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField3 = "FK58709";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField4 = "FK58710";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField5 = "FK58711";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField1 = "FK58712";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField2 = "FK58713";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField3 = "FK58714";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField4 = "FK58715";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField5 = "FK58716";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField1 = "FK58717";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField2 = "FK58718";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField3 = "FK58719";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField4 = "FK58720";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField5 = "FK58721";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField1 = "FK58722";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField2 = "FK58723";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField3 = "FK58724";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField4 = "FK58725";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField5 = "FK58726";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField1 = "FK58727";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField2 = "FK58728";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField3 = "FK58729";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField4 = "FK58730";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField5 = "FK58731";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField6 = "FK58752";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField7 = "FK58753";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField8 = "FK58754";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField9 = "FK58755";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField10 = "FK58756";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField6 = "FK58757";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField7 = "FK58758";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField8 = "FK58759";

        /// <summary>
        ///  Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField9 = "FK58760";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField10 = "FK58761";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField6 = "FK58762";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField7 = "FK58763";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField8 = "FK58764";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField9 = "FK58765";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField10 = "FK58766";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField6 = "FK58767";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField7 = "FK58768";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField8 = "FK58769";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField9 = "FK58770";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField10 = "FK58771";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField6 = "FK58772";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField7 = "FK58773";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField8 = "FK58774";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField9 = "FK58775";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField10 = "FK58776";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField6 = "FK58777";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField7 = "FK58778";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField8 = "FK58779";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField9 = "FK58780";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField10 = "FK58781";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField11 = "FK58802";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField12 = "FK58803";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField13 = "FK58804";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField14 = "FK58805";

        /// <summary>
        ///  Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField15 = "FK58806";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField11 = "FK58807";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField12 = "FK58808";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField13 = "FK58809";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField14 = "FK58810";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField15 = "FK58811";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField11 = "FK58812";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField12 = "FK58813";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField13 = "FK58814";

        /// <summary>
        ///  Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField14 = "FK58815";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField15 = "FK58816";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField11 = "FK58817";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField12 = "FK58818";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField13 = "FK58819";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField14 = "FK58820";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField15 = "FK58821";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField11 = "FK58822";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField12 = "FK58823";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField13 = "FK58824";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField14 = "FK58825";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField15 = "FK58826";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField11 = "FK58827";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField12 = "FK58828";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField13 = "FK58829";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField14 = "FK58830";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField15 = "FK58831";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField16 = "FK58852";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField17 = "FK58853";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField18 = "FK58854";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField19 = "FK58855";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField20 = "FK58856";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField16 = "FK58857";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField17 = "FK58858";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField18 = "FK58859";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField19 = "FK58860";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField20 = "FK58861";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField16 = "FK58862";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField17 = "FK58863";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField18 = "FK58864";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField19 = "FK58865";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField20 = "FK58866";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField16 = "FK58867";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField17 = "FK58868";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField18 = "FK58869";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField19 = "FK58870";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField20 = "FK58871";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField16 = "FK58872";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField17 = "FK58873";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField18 = "FK58874";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField19 = "FK58875";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField20 = "FK58876";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField16 = "FK58877";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField17 = "FK58878";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField18 = "FK58879";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField19 = "FK58880";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField20 = "FK58881";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField21 = "FK58902";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField22 = "FK58903";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField23 = "FK58904";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField24 = "FK58905";

        /// <summary>
        /// Canvas date field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserDateField25 = "FK58906";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField21 = "FK58907";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField22 = "FK58908";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField23 = "FK58909";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField24 = "FK58910";

        /// <summary>
        /// Canvas time field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTimeField25 = "FK58911";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField21 = "FK58912";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField22 = "FK58913";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField23 = "FK58914";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField24 = "FK58915";

        /// <summary>
        /// Canvas look-up for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserLookUpField25 = "FK58916";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField21 = "FK58917";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField22 = "FK58918";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField23 = "FK58919";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField24 = "FK58920";

        /// <summary>
        /// Canvas numeric field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNumericField25 = "FK58921";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField21 = "FK58922";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField22 = "FK58923";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField23 = "FK58924";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField24 = "FK58925";

        /// <summary>
        /// Canvas text field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserTextField25 = "FK58926";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField21 = "FK58927";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField22 = "FK58928";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField23 = "FK58929";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField24 = "FK58930";

        /// <summary>
        /// Canvas note field for new collection tables supported by KeyValue.
        /// </summary>
        public const string UserNoteField25 = "FK58931";
    }
}
