/*
 * Maps patient field names to fixed string keys, each "FK" followed by four digits, where the
 * first two digits match the section named in the comment above each group. Every section except
 * the internal one starts at xx02 and rises by one per line. Multi-value sections put the
 * occurrence key at xx02 and give the count key the number just after the section's last detail
 * key, even though the count key is declared first. No two constants here share a value. The
 * members are const, so the compiler copies each value into every caller, and another assembly
 * sees a changed value only after it is rebuilt.
 */
namespace LORLANIX.ClassInterfaces;

/// <summary>
/// Key constants for patient fields.
/// </summary>
public static class FieldKeysCPI
{
    // Internal (FK10xx)
    public const string PatientID                = "FK1001";
    /// <summary>
    /// After PatientID at FK1001, the internal keys run FK1002 to FK1005 in declaration order. The
    /// next value is FK1012, so no constant here takes FK1006 through FK1011.
    /// </summary>
    public const string AppType                  = "FK1002";
    public const string AppID                    = "FK1003";
    public const string AppLink                  = "FK1004";
    public const string IsUserSave               = "FK1005";
    /// <summary>
    /// From here the values rise without a break from FK1012 to FK1019, then resume at FK1021. No
    /// constant in this class takes FK1020.
    /// </summary>
    public const string RegionalLink             = "FK1012";
    public const string HospitalLink             = "FK1013";
    public const string RegionPatientID          = "FK1014";
    public const string MasterChartNumber        = "FK1015";
    public const string ChartNumber              = "FK1016";
    public const string FixedLengthChartNumber   = "FK1017";
    public const string UniqueLifetimeID         = "FK1018";
    public const string MothersChart             = "FK1019";
    /// <summary>
    /// SensitivityLevel through OtherSystemMRN take FK1021 to FK1027, the highest internal key. A
    /// new internal key needs an FK10xx value that no constant here already holds.
    /// </summary>
    public const string SensitivityLevel         = "FK1021";
    public const string IsDelete                 = "FK1022";
    public const string IsMerge                  = "FK1023";
    public const string UserDescription          = "FK1024";
    public const string HighRisk                 = "FK1025";
    public const string ROILegalComments         = "FK1026";
    public const string OtherSystemMRN           = "FK1027";

    // Core Demographics (FK11xx)
    public const string Salutation               = "FK1102";
    /// <summary>
    /// After Salutation at FK1102, the demographic keys rise by one per line up to FK1126 with no
    /// gaps, so declaration order and numeric order agree in this section.
    /// </summary>
    public const string LastName                 = "FK1103";
    public const string MiddleName               = "FK1104";
    public const string FirstName                = "FK1105";
    public const string MaidenName               = "FK1106";
    public const string NameAtBirth              = "FK1107";
    public const string PlaceOfBirth             = "FK1108";
    public const string BirthDate                = "FK1109";
    public const string IsBirthdateEstimated     = "FK1110";
    public const string DeathIndicator           = "FK1111";
    public const string DatePatientDied          = "FK1112";
    public const string Gender                   = "FK1113";
    public const string Language                 = "FK1114";
    public const string MaritalStatus            = "FK1115";
    public const string Education                = "FK1116";
    public const string Occupation               = "FK1117";
    public const string LivingArrangement        = "FK1118";
    public const string ResidenceCode            = "FK1119";
    public const string ResidenceType            = "FK1120";
    public const string Religion                 = "FK1121";
    public const string IndigenousIdentity       = "FK1122";
    public const string RacializedGroups         = "FK1123";
    public const string Suffix                   = "FK1124";
    /// <summary>
    /// GenderID and GenderSelfID take FK1125 and FK1126, after Suffix, rather than sitting next to
    /// Gender at FK1113. Code that selects the gender keys by a numeric range has to account for
    /// both places.
    /// </summary>
    public const string GenderID                 = "FK1125";
    public const string GenderSelfID             = "FK1126";

    // Health Card Insurance (FK12xx)
    public const string HealthCareNumber              = "FK1202";
    /// <summary>
    /// Health card keys run without gaps from FK1202 to FK1217.
    /// </summary>
    public const string HCNVersion                    = "FK1203";
    public const string HCNProvince                   = "FK1204";
    public const string SocialInsuranceNumber         = "FK1205";
    public const string WorkersSafteyInsuranceBoardNumber = "FK1206";
    /// <summary>
    /// Both insurer sets use the same order: company, then policy, then group number. They sit at
    /// FK1207-FK1209 and FK1210-FK1212, so each key of the second set is the matching key of the
    /// first plus three, e.g. InsurancePolicy1 FK1208 and InsurancePolicy2 FK1211.
    /// </summary>
    public const string InsuranceCompany1             = "FK1207";
    public const string InsurancePolicy1              = "FK1208";
    public const string GroupInsuranceNumber1         = "FK1209";
    public const string InsuranceCompany2             = "FK1210";
    public const string InsurancePolicy2              = "FK1211";
    public const string GroupInsuranceNumber2         = "FK1212";
    public const string LinkedProviderNumber          = "FK1213";
    public const string OptionalField1                = "FK1214";
    public const string OptionalField2                = "FK1215";
    public const string LabelPrinted                  = "FK1216";
    public const string LastVisitDate                 = "FK1217";

    // Oncology-Specific (FK13xx)
    public const string MethodOfDiagnosis        = "FK1302";
    /// <summary>
    /// The oncology keys span FK1302 to FK1307 without gaps. No constant in this class uses the
    /// FK14xx range between this section and the addresses.
    /// </summary>
    public const string FirstDiagnosisDate       = "FK1303";
    public const string FutureDate               = "FK1304";
    public const string MedicalReferralDate      = "FK1305";
    public const string RadiationReferralDate    = "FK1306";
    public const string SupportiveCareReferralDate = "FK1307";

    // Addresses Multi-Value (FK15xx)
    public const string AddressOccCount          = "FK1515";
    /// <summary>
    /// The count key is declared first but carries FK1515, one past the last address detail key
    /// FK1514. The occurrence key takes the section's first value, FK1502.
    /// </summary>
    public const string AddressOccurrence        = "FK1502";
    /// <summary>
    /// Each address has twelve detail keys, FK1503 through FK1514. A count key always equals the
    /// occurrence key plus the number of detail keys plus one: 1502 + 12 + 1 = 1515.
    /// </summary>
    public const string AddressType              = "FK1503";
    public const string Address1                 = "FK1504";
    public const string Address2                 = "FK1505";
    public const string AddressCity              = "FK1506";
    public const string AddressProvince          = "FK1507";
    public const string AddressCountry           = "FK1508";
    public const string AddressPostalCode        = "FK1509";
    public const string AddressPhoneNumber1      = "FK1510";
    public const string AddressPhoneNumber2      = "FK1511";
    public const string AddressCellPhoneNumber   = "FK1512";
    public const string AddressFaxNumber         = "FK1513";
    public const string AddressEMail             = "FK1514";

    // Contacts Multi-Value (FK16xx)
    public const string ContactsOccCount            = "FK1617";
    /// <summary>
    /// Contacts follow the address layout: occurrence at FK1602, fourteen detail keys FK1603 to
    /// FK1616, and the count at FK1617 (1602 + 14 + 1).
    /// </summary>
    public const string ContactsOccurrence          = "FK1602";
    public const string ContactType                 = "FK1603";
    public const string ContactName                 = "FK1604";
    public const string ContactRelationship         = "FK1605";
    /// <summary>
    /// From ContactAddress1 onward, each contact key equals the matching address key plus 102: one
    /// hundred for the section and two for ContactName and ContactRelationship. For example,
    /// AddressEMail FK1514 plus 102 gives ContactEMail FK1616.
    /// </summary>
    public const string ContactAddress1             = "FK1606";
    public const string ContactAddress2             = "FK1607";
    public const string ContactCity                 = "FK1608";
    public const string ContactProvince             = "FK1609";
    public const string ContactCountry              = "FK1610";
    public const string ContactPostalCode           = "FK1611";
    public const string ContactPhoneNumber1         = "FK1612";
    public const string ContactPhoneNumber2         = "FK1613";
    public const string ContactCellPhoneNumber      = "FK1614";
    public const string ContactFaxNumber            = "FK1615";
    public const string ContactEMail                = "FK1616";

    // Patient Alerts Multi-Value (FK17xx)
    public const string AlertOccCount            = "FK1709";
    /// <summary>
    /// Alerts have six detail keys, FK1703 to FK1708, between the occurrence key FK1702 and the
    /// count key FK1709.
    /// </summary>
    public const string AlertOccurrence          = "FK1702";
    public const string AlertCode                = "FK1703";
    public const string OffendingAgent           = "FK1704";
    public const string OffendingDrugCode        = "FK1705";
    public const string AlertStartDate           = "FK1706";
    public const string AlertSeverity            = "FK1707";
    public const string AlertNote                = "FK1708";

    // Baby Charts Multi-Value (FK18xx)
    public const string BabyChartOccCount        = "FK1804";
    /// <summary>
    /// Baby charts form the smallest multi-value section. The single detail key FK1803 sits between
    /// occurrence FK1802 and count FK1804.
    /// </summary>
    public const string BabyChartOccurrence      = "FK1802";
    public const string BabyChartNumber          = "FK1803";

    // Chart Linking Multi-Value (FK19xx)
    public const string ChartLinkOccCount        = "FK1905";
    /// <summary>
    /// Chart links hold two detail keys, FK1903 and FK1904, so the count key is 1902 + 2 + 1 =
    /// FK1905.
    /// </summary>
    public const string ChartLinkOccurrence      = "FK1902";
    public const string LinkedChartNumber        = "FK1903";
    public const string ChartLinkType            = "FK1904";

    // Aliases Multi-Value (FK20xx)
    public const string AliasOccCount            = "FK2007";
    /// <summary>
    /// The alias name keys run maiden, last, middle, first (FK2003 to FK2006). The core names run
    /// last, middle, first, maiden (FK1103 to FK1106). Last, middle and first map from core to
    /// alias by adding 901, but maiden adds 897, so one fixed offset cannot convert every name key.
    /// </summary>
    public const string AliasOccurrence          = "FK2002";
    public const string AliasMaidenName          = "FK2003";
    public const string AliasLastName            = "FK2004";
    public const string AliasMiddleName          = "FK2005";
    public const string AliasFirstName           = "FK2006";

    // Family History Multi-Value (FK21xx)
    public const string FamilyHistoryOccCount    = "FK2109";
    /// <summary>
    /// Family history has six detail keys, FK2103 to FK2108, with the count at FK2109.
    /// </summary>
    public const string FamilyHistoryOccurrence  = "FK2102";
    public const string FamilyHistoryDiagnosis   = "FK2103";
    public const string FamilyHistoryStartDate   = "FK2104";
    public const string FamilyHistoryAgeAtOnset  = "FK2105";
    public const string FamilyHistoryTreatment   = "FK2106";
    public const string FamilyHistoryRelationship = "FK2107";
    public const string FamilyHistoryNotes       = "FK2108";

    // Attached File Data Multi-Value (FK22xx)
    public const string AttachedFileOccCount     = "FK2207";
    /// <summary>
    /// Attached files have four detail keys, FK2203 to FK2206, so the count key is 2202 + 4 + 1 =
    /// FK2207.
    /// </summary>
    public const string AttachedFileOccurrence   = "FK2202";
    public const string AttachedFileType         = "FK2203";
    public const string AttachedFileCode         = "FK2204";
    public const string AttachedFileDateReceived = "FK2205";
    public const string AttachedFileNotes        = "FK2206";

    // Lab Results Multi-Value (FK23xx)
    public const string LabOccCount              = "FK2311";
    /// <summary>
    /// Lab results have the most detail keys of the FK23xx-and-above sections: eight, FK2303 to
    /// FK2310. The count key is therefore 2302 + 8 + 1 = FK2311.
    /// </summary>
    public const string LabOccurrence            = "FK2302";
    public const string LabTest                  = "FK2303";
    public const string LabTestDate              = "FK2304";
    public const string LabTestTime              = "FK2305";
    public const string LabTestResult            = "FK2306";
    public const string LabUnitMeasure           = "FK2307";
    public const string LabReferenceRange        = "FK2308";
    public const string LabAbnormalIndicator     = "FK2309";
    public const string LabNotes                 = "FK2310";

    // Risk Factors Multi-Value (FK24xx)
    public const string RiskFactorOccCount       = "FK2409";
    /// <summary>
    /// Risk factors have six detail keys, FK2403 to FK2408, with the count at FK2409.
    /// </summary>
    public const string RiskFactorOccurrence     = "FK2402";
    public const string RiskFactor               = "FK2403";
    public const string RiskFactorExposure       = "FK2404";
    public const string RiskFactorStartDate      = "FK2405";
    public const string RiskFactorEndDate        = "FK2406";
    public const string RiskFactorAgeOnset       = "FK2407";
    public const string RiskFactorNotes          = "FK2408";

    // IRRS Multi-Value (FK25xx)
    public const string IRRS_OccCount            = "FK2505";
    /// <summary>
    /// This section holds two detail keys, FK2503 and FK2504, with the count at FK2505. No constant
    /// in this class uses FK26xx through FK86xx.
    /// </summary>
    public const string IRRS_Occurrence          = "FK2502";
    public const string IRRS_Institution         = "FK2503";
    public const string IRRS_cihiPatientID       = "FK2504";

    // User-Defined Patient Fields (FK87xx)
    public const string UserDateField1           = "FK8702";
    /// <summary>
    /// The user fields form five blocks of thirty keys, starting at FK8702, FK8752, FK8802, FK8852
    /// and FK8902, fifty apart. Within a block the order is date, time, lookup, numeric, text,
    /// note, five of each, at offsets 0-4, 5-9, 10-14, 15-19, 20-24 and 25-29 from the block start.
    /// </summary>
    public const string UserDateField2           = "FK8703";
    public const string UserDateField3           = "FK8704";
    public const string UserDateField4           = "FK8705";
    public const string UserDateField5           = "FK8706";
    /// <summary>
    /// Time fields start five after the date fields of the same block, so UserTimeField1 is 8702 +
    /// 5 = FK8707.
    /// </summary>
    public const string UserTimeField1           = "FK8707";
    public const string UserTimeField2           = "FK8708";
    public const string UserTimeField3           = "FK8709";
    public const string UserTimeField4           = "FK8710";
    public const string UserTimeField5           = "FK8711";
    /// <summary>
    /// Lookup fields take offsets 10 to 14 of their block, so UserLookUpField1 is 8702 + 10 =
    /// FK8712.
    /// </summary>
    public const string UserLookUpField1         = "FK8712";
    public const string UserLookUpField2         = "FK8713";
    public const string UserLookUpField3         = "FK8714";
    public const string UserLookUpField4         = "FK8715";
    public const string UserLookUpField5         = "FK8716";
    /// <summary>
    /// Numeric fields take offsets 15 to 19, so UserNumericField5 is 8702 + 15 + 4 = FK8721.
    /// </summary>
    public const string UserNumericField1        = "FK8717";
    public const string UserNumericField2        = "FK8718";
    public const string UserNumericField3        = "FK8719";
    public const string UserNumericField4        = "FK8720";
    public const string UserNumericField5        = "FK8721";
    /// <summary>
    /// Text fields take offsets 20 to 24. UserTextField1 is 8702 + 20 = FK8722.
    /// </summary>
    public const string UserTextField1           = "FK8722";
    public const string UserTextField2           = "FK8723";
    public const string UserTextField3           = "FK8724";
    public const string UserTextField4           = "FK8725";
    public const string UserTextField5           = "FK8726";
    /// <summary>
    /// Note fields take offsets 25 to 29, so a block ends at xx31. No constant here uses xx32 to
    /// xx51 before the next block.
    /// </summary>
    public const string UserNoteField1           = "FK8727";
    public const string UserNoteField2           = "FK8728";
    public const string UserNoteField3           = "FK8729";
    public const string UserNoteField4           = "FK8730";
    public const string UserNoteField5           = "FK8731";
    /// <summary>
    /// For field number n, the block is (n - 1) / 5 with integer division, the slot is (n - 1) % 5,
    /// and the key is 8702 + 50 × block + 5 × type index + slot, with type index 0 for date up to 5
    /// for note. For example, UserNoteField7 gives block 1, slot 1 and type 5, so 8702 + 50 + 25 +
    /// 1 = FK8778.
    /// </summary>
    public const string UserDateField6           = "FK8752";
    public const string UserDateField7           = "FK8753";
    public const string UserDateField8           = "FK8754";
    public const string UserDateField9           = "FK8755";
    public const string UserDateField10          = "FK8756";
    public const string UserTimeField6           = "FK8757";
    public const string UserTimeField7           = "FK8758";
    public const string UserTimeField8           = "FK8759";
    public const string UserTimeField9           = "FK8760";
    public const string UserTimeField10          = "FK8761";
    public const string UserLookUpField6         = "FK8762";
    public const string UserLookUpField7         = "FK8763";
    public const string UserLookUpField8         = "FK8764";
    public const string UserLookUpField9         = "FK8765";
    public const string UserLookUpField10        = "FK8766";
    public const string UserNumericField6        = "FK8767";
    public const string UserNumericField7        = "FK8768";
    public const string UserNumericField8        = "FK8769";
    public const string UserNumericField9        = "FK8770";
    public const string UserNumericField10       = "FK8771";
    public const string UserTextField6           = "FK8772";
    public const string UserTextField7           = "FK8773";
    public const string UserTextField8           = "FK8774";
    public const string UserTextField9           = "FK8775";
    public const string UserTextField10          = "FK8776";
    public const string UserNoteField6           = "FK8777";
    public const string UserNoteField7           = "FK8778";
    public const string UserNoteField8           = "FK8779";
    public const string UserNoteField9           = "FK8780";
    public const string UserNoteField10          = "FK8781";
    /// <summary>
    /// Fields 11 to 15 form the third block, starting at FK8802. Applying the formula to
    /// UserTextField13 gives block 2, slot 2 and type 4, so 8702 + 100 + 20 + 2 = FK8824, which
    /// matches its value below.
    /// </summary>
    public const string UserDateField11          = "FK8802";
    public const string UserDateField12          = "FK8803";
    public const string UserDateField13          = "FK8804";
    public const string UserDateField14          = "FK8805";
    public const string UserDateField15          = "FK8806";
    public const string UserTimeField11          = "FK8807";
    public const string UserTimeField12          = "FK8808";
    public const string UserTimeField13          = "FK8809";
    public const string UserTimeField14          = "FK8810";
    public const string UserTimeField15          = "FK8811";
    public const string UserLookUpField11        = "FK8812";
    public const string UserLookUpField12        = "FK8813";
    public const string UserLookUpField13        = "FK8814";
    public const string UserLookUpField14        = "FK8815";
    public const string UserLookUpField15        = "FK8816";
    public const string UserNumericField11       = "FK8817";
    public const string UserNumericField12       = "FK8818";
    public const string UserNumericField13       = "FK8819";
    public const string UserNumericField14       = "FK8820";
    public const string UserNumericField15       = "FK8821";
    public const string UserTextField11          = "FK8822";
    public const string UserTextField12          = "FK8823";
    public const string UserTextField13          = "FK8824";
    public const string UserTextField14          = "FK8825";
    public const string UserTextField15          = "FK8826";
    public const string UserNoteField11          = "FK8827";
    public const string UserNoteField12          = "FK8828";
    public const string UserNoteField13          = "FK8829";
    public const string UserNoteField14          = "FK8830";
    public const string UserNoteField15          = "FK8831";
    /// <summary>
    /// Fields 16 to 20 form the fourth block, starting at FK8852 = 8702 + 50 × 3.
    /// </summary>
    public const string UserDateField16          = "FK8852";
    public const string UserDateField17          = "FK8853";
    public const string UserDateField18          = "FK8854";
    public const string UserDateField19          = "FK8855";
    public const string UserDateField20          = "FK8856";
    public const string UserTimeField16          = "FK8857";
    public const string UserTimeField17          = "FK8858";
    public const string UserTimeField18          = "FK8859";
    public const string UserTimeField19          = "FK8860";
    public const string UserTimeField20          = "FK8861";
    public const string UserLookUpField16        = "FK8862";
    public const string UserLookUpField17        = "FK8863";
    public const string UserLookUpField18        = "FK8864";
    public const string UserLookUpField19        = "FK8865";
    public const string UserLookUpField20        = "FK8866";
    public const string UserNumericField16       = "FK8867";
    public const string UserNumericField17       = "FK8868";
    public const string UserNumericField18       = "FK8869";
    public const string UserNumericField19       = "FK8870";
    public const string UserNumericField20       = "FK8871";
    public const string UserTextField16          = "FK8872";
    public const string UserTextField17          = "FK8873";
    public const string UserTextField18          = "FK8874";
    public const string UserTextField19          = "FK8875";
    public const string UserTextField20          = "FK8876";
    public const string UserNoteField16          = "FK8877";
    public const string UserNoteField17          = "FK8878";
    public const string UserNoteField18          = "FK8879";
    public const string UserNoteField19          = "FK8880";
    public const string UserNoteField20          = "FK8881";
    /// <summary>
    /// Fields 21 to 25 form the fifth and last block, starting at FK8902 = 8702 + 50 × 4.
    /// </summary>
    public const string UserDateField21          = "FK8902";
    public const string UserDateField22          = "FK8903";
    public const string UserDateField23          = "FK8904";
    public const string UserDateField24          = "FK8905";
    public const string UserDateField25          = "FK8906";
    public const string UserTimeField21          = "FK8907";
    public const string UserTimeField22          = "FK8908";
    public const string UserTimeField23          = "FK8909";
    public const string UserTimeField24          = "FK8910";
    public const string UserTimeField25          = "FK8911";
    public const string UserLookUpField21        = "FK8912";
    public const string UserLookUpField22        = "FK8913";
    public const string UserLookUpField23        = "FK8914";
    public const string UserLookUpField24        = "FK8915";
    public const string UserLookUpField25        = "FK8916";
    public const string UserNumericField21       = "FK8917";
    public const string UserNumericField22       = "FK8918";
    public const string UserNumericField23       = "FK8919";
    public const string UserNumericField24       = "FK8920";
    public const string UserNumericField25       = "FK8921";
    public const string UserTextField21          = "FK8922";
    public const string UserTextField22          = "FK8923";
    public const string UserTextField23          = "FK8924";
    public const string UserTextField24          = "FK8925";
    public const string UserTextField25          = "FK8926";
    public const string UserNoteField21          = "FK8927";
    public const string UserNoteField22          = "FK8928";
    public const string UserNoteField23          = "FK8929";
    public const string UserNoteField24          = "FK8930";
    /// <summary>
    /// UserNoteField25 holds the highest key in the class: block 4, note type 5 and slot 4 give
    /// 8702 + 200 + 25 + 4 = FK8931.
    /// </summary>
    public const string UserNoteField25          = "FK8931";
}
