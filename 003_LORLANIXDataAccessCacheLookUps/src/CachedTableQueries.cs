/*
 * Holds the SQL text used to load each cached lookup table and maps a type key to that text, so a
 * caller can fetch a query by type instead of by constant name. Every constant is a plain select
 * with no where or order by clause, so each returns every row of its table in whatever order the
 * database chooses. A private static dictionary, built when the class is first touched, pairs each
 * key type with one of those constants. GetQuery resolves a type to its text and throws when
 * nothing is registered, Add inserts or replaces an entry at run time, and Queries exposes that
 * same live dictionary read-only.
 */
using System;
using System.Collections.Generic;

namespace LORLANIX.DataAccess.Cache.LookUps
{
    /// <summary>
    /// Every member is a const or static, so instances hold no state; all callers share the one
    /// static registry, and an Add made by any caller is seen by every later GetQuery and through
    /// Queries for as long as the type stays loaded.
    /// </summary>
    public class CachedTableQueries
    {
        /// <summary>
        /// Reads the base lookup columns of the shared LU_LookUps table plus LookUpID at the end.
        /// The three queries that follow each return LookUpID as well, so a row from any of the
        /// four can be tied to a LookUpID value without a further query. Its key type in the
        /// dictionary is MainLookUpTable, whose name differs from this constant's, so a search for
        /// one name will not find the other.
        /// </summary>
        public const string MainLookUpsTable = @"select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, LookUpID from LU_LookUps";
        /// <summary>
        /// Takes LookUpID from LU_LookUps through an inner join on RecordID, with the aliases r and
        /// l keeping the two RecordID columns apart. Example: if the link table holds RecordID 7
        /// with RegionLink 3 and RegionLink 5, and LU_LookUps has one row with RecordID 7 and
        /// LookUpID 12, the result is (7, 3, 12) and (7, 5, 12); if no LU_LookUps row has RecordID
        /// 7, both link rows are dropped.
        /// </summary>
        public const string LookUpRegionLinkTable = @"select r.RecordID, r.RegionLink, l.LookUpID from LU_LookUp_RegionLink r join LU_LookUps l on r.RecordID = l.RecordID";
        /// <summary>
        /// Unlike the region and hospital link queries beside it, this one reads LookUpID straight
        /// from its own table with no join, so its rows are returned even when their RecordID has
        /// no match in LU_LookUps.
        /// </summary>
        public const string LookUpInterchangeTable = @"select RecordID, InterchangeCode, LookUpID from LU_LookUp_Interchange";
        /// <summary>
        /// Same inner join as the region link query: a link row whose RecordID is absent from
        /// LU_LookUps is dropped, and if RecordID matched several LU_LookUps rows the link row
        /// would come back once for each match, each with that row's LookUpID.
        /// </summary>
        public const string LookUpHospitalLinkTable = @"select h.RecordID, h.HospitalLink, l.LookUpID from LU_LookUp_HospitalLink h join LU_LookUps l on h.RecordID = l.RecordID";

        /// <summary>
        /// Interchange queries return only RecordID and InterchangeCode; every other interchange
        /// query in this class has this shape except the LU_LookUps one above and the
        /// ProjectDataField one, which carry extra columns. With no other key, an interchange row
        /// can be related to its table only through RecordID.
        /// </summary>
        public const string LookUpHOSPInterchangeTable = "select RecordID, InterchangeCode from HOSP_Interchange";
        /// <summary>
        /// The common column list used by most main tables below is RecordID, RegionID, HospitalID,
        /// FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote,
        /// ValidFrom, ValidTo, InterfaceOut in that order. HOSP_LookUp departs from it: it keeps
        /// RegionID but has no HospitalID or FilterLink column.
        /// </summary>
        public const string LookUpHOSPLookUpTable = "select RecordID, RegionID, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from HOSP_LookUp";

        /// <summary>
        /// Keeps the common columns up to ValidTo in the usual order, inserts a block of extra
        /// columns (Sector, ShortDescription, the flag columns, Gender, AgeLow, AgeHigh and the
        /// link columns) and only then InterfaceOut, so InterfaceOut sits at a different position
        /// here than in the common list.
        /// </summary>
        public const string LookUpICDDiagnosis10Table = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Sector, ShortDescription, CIHIFlag, MRDxFlag, NewbornFlag, DxTypeFlag, Gender, AgeLow, AgeHigh, ICDNotes, ICD9, ICD9cm, ICDLink, IsDischarge, ProjectLink, InterfaceOut from ICD_Diagnosis10";
        /// <summary>
        /// Same two-column interchange shape as the others; it has no LookUpID, so the only link to
        /// ICD_Diagnosis10 rows is RecordID.
        /// </summary>
        public const string LookUpICDDiagnosis10InterchangeTable = "select RecordID, InterchangeCode from ICD_Diagnosis10_Interchange";

        /// <summary>
        /// Exactly the common column list. The DSMFive and DSMFour main queries that follow use the
        /// same list against their own tables, each paired with a two-column interchange query and
        /// no hospital or region link query.
        /// </summary>
        public const string LookUpICDDiagnosisVALREFENTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from ICD_DiagnosisVALREFEN";
        public const string LookUpICDDiagnosisVALREFENInterchangeTable = "select RecordID, InterchangeCode from ICD_DiagnosisVALREFEN_Interchange";

        public const string LookUpICDDSMFiveMHRSTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from ICD_DSMFiveMHRS";
        public const string LookUpICDDSMFiveMHRSInterchangeTable = "select RecordID, InterchangeCode from ICD_DSMFiveMHRS_Interchange";

        public const string LookUpICDDSMFourMHRSTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from ICD_DSMFourMHRS";
        public const string LookUpICDDSMFourMHRSInterchangeTable = "select RecordID, InterchangeCode from ICD_DSMFourMHRS_Interchange";

        /// <summary>
        /// Differs from the common list in position as well as content: ShortDescription sits
        /// between UserDescription and ValidateDescription, InterventionType follows
        /// ValidateDescription, and InterfaceIn comes before InterfaceOut, with the three
        /// SNOMED_CT_CA_conceptID, DescriptionID and SCTdescription columns placed after
        /// InterfaceOut.
        /// </summary>
        public const string LookUpICDEDInterventionValueSetTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ShortDescription, ValidateDescription, InterventionType, LookUpNote, ValidFrom, ValidTo, InterfaceIn, InterfaceOut, SNOMED_CT_CA_conceptID, DescriptionID, SCTdescription from ICD_EDInterventionValueSet";
        public const string LookUpICDEDInterventionValueSetInterchangeTable = "select RecordID, InterchangeCode from ICD_EDInterventionValueSet_Interchange";

        /// <summary>
        /// The Extent, Status and Location attribute tables share this exact column list: the
        /// common columns with AttributeID and Sector added between ValidTo and InterfaceOut. Each
        /// is a separate table and query, so a column added to one is not returned by the other two
        /// unless its query text is changed as well.
        /// </summary>
        public const string LookUpICDIntervAttExtentTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, AttributeID, Sector, InterfaceOut from ICD_IntervAttExtent";
        public const string LookUpICDIntervAttExtentInterchangeTable = "select RecordID, InterchangeCode from ICD_IntervAttExtent_Interchange";


        /// <summary>
        /// Same column list as the Extent query above, read from ICD_IntervAttStatus, with its own
        /// two-column interchange query.
        /// </summary>
        public const string LookUpICDIntervAttStatusTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, AttributeID, Sector, InterfaceOut from ICD_IntervAttStatus";
        public const string LookUpICDIntervAttStatusInterchangeTable = "select RecordID, InterchangeCode from ICD_IntervAttStatus_Interchange";

        public const string LookUpICDIntervAttLocationTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, AttributeID, Sector, InterfaceOut from ICD_IntervAttLocation";
        public const string LookUpICDIntervAttLocationInterchangeTable = "select RecordID, InterchangeCode from ICD_IntervAttLocation_Interchange";

        /// <summary>
        /// The three attribute list tables have no RecordID, so no interchange or link query can
        /// join to them; a row is distinguished only by its HospitalID, AttributeID,
        /// InterventionID, ValidFrom, ValidTo and Sector values, and nothing in the query prevents
        /// duplicates from being returned.
        /// </summary>
        public const string LookUpICDIntervAttStatusListTable = "select HospitalID, AttributeID, InterventionID, ValidFrom, ValidTo, Sector from ICD_IntervAttStatusList";

        /// <summary>
        /// Same six-column shape as the Status list query, read from ICD_IntervAttExtentList.
        /// </summary>
        public const string LookUpICDIntervAttExtentListTable = "select HospitalID, AttributeID, InterventionID, ValidFrom, ValidTo, Sector from ICD_IntervAttExtentList";

        /// <summary>
        /// Same six-column shape again, read from ICD_IntervAttLocationList.
        /// </summary>
        public const string LookUpICDIntervAttLocationListTable = "select HospitalID, AttributeID, InterventionID, ValidFrom, ValidTo, Sector from ICD_IntervAttLocationList";

        /// <summary>
        /// Shares its layout with the Diagnosis10 query but not its full column set: it has
        /// SurgicalCode and lacks MRDxFlag, NewbornFlag, DxTypeFlag and IsDischarge, so code
        /// written for one of the two row shapes cannot read the other unchanged.
        /// </summary>
        public const string LookUpICDInterventions10Table = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Sector, ShortDescription, CIHIFlag, Gender, AgeLow, AgeHigh, ICDNotes, ICD9, ICD9cm, ICDLink, SurgicalCode, ProjectLink, InterfaceOut from ICD_Interventions10";
        public const string LookUpICDInterventions10InterchangeTable = "select RecordID, InterchangeCode from ICD_Interventions10_Interchange";

        public const string LookUpICDInterventionsVALREFENTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from ICD_InterventionsVALREFEN";
        public const string LookUpICDInterventionsVALREFENInterchangeTable = "select RecordID, InterchangeCode from ICD_InterventionsVALREFEN_Interchange";

        /// <summary>
        /// Reads the base columns without FilterLink in its usual place, adds the map and category
        /// columns after InterfaceOut, and puts FilterLink last. This family has four queries: the
        /// main table plus separate HospitalLink, Interchange and RegionLink tables, each keyed by
        /// RecordID alone.
        /// </summary>
        public const string LookUpICDSNOMEDCTDiagnosisTable = "select RecordID, RegionID, HospitalID, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, mapGroup, mapPriority, mapRule, mapAdvice, mapTarget, mapTargetName, correlationId, mapCategoryId, mapCategoryName, FilterLink from ICD_SNOMEDCT_Diagnosis";
        /// <summary>
        /// Hospital link queries return RecordID and HospitalLink with no join, so a record linked
        /// to several hospitals appears once per stored link row and a link row whose RecordID has
        /// no main-table row is still returned.
        /// </summary>
        public const string LookUpICDSNOMEDCTDiagnosisHospitalLinkTable = "select RecordID, HospitalLink from ICD_SNOMEDCT_Diagnosis_HospitalLink";
        public const string LookUpICDSNOMEDCTDiagnosisInterchangeTable = "select RecordID, InterchangeCode from ICD_SNOMEDCT_Diagnosis_Interchange";
        /// <summary>
        /// Region link queries follow the same two-column pattern with RegionLink, again returning
        /// each stored row as it is with no join.
        /// </summary>
        public const string LookUpICDSNOMEDCTDiagnosisRegionLinkTable = "select RecordID, RegionLink from ICD_SNOMEDCT_Diagnosis_RegionLink";

        /// <summary>
        /// Uses the identical column list of the SNOMEDCT Diagnosis query against a separate table,
        /// followed by its own hospital link, interchange and region link queries.
        /// </summary>
        public const string LookUpICDSNOMEDCTDischargeDiagnosisTable = "select RecordID, RegionID, HospitalID, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, mapGroup, mapPriority, mapRule, mapAdvice, mapTarget, mapTargetName, correlationId, mapCategoryId, mapCategoryName, FilterLink from ICD_SNOMEDCT_Discharge_Diagnosis";
        public const string LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab = "select RecordID, HospitalLink from ICD_SNOMEDCT_Discharge_Diagnosis_HospitalLink";
        public const string LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl = "select RecordID, InterchangeCode from ICD_SNOMEDCT_Discharge_Diagnosis_Interchange";
        public const string LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable = "select RecordID, RegionLink from ICD_SNOMEDCT_Discharge_Diagnosis_RegionLink";

        /// <summary>
        /// INST has only an interchange query and a main query, with no hospital or region link
        /// query.
        /// </summary>
        public const string LookUpINSTInterchangeTable = "select RecordID, InterchangeCode from INST_Interchange";
        /// <summary>
        /// Exactly the common column list, read from INST_LookUp.
        /// </summary>
        public const string LookUpINSTLookUpTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from INST_LookUp";

        /// <summary>
        /// Exactly the common column list, with a single interchange query and no link queries.
        /// </summary>
        public const string LookUpAssessmentTypeVALREFENTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_AssessmentTypeVALREFEN";
        public const string LookUpAssessmentTypeVALREFENInterchangeTable = "select RecordID, InterchangeCode from LU_AssessmentTypeVALREFEN_Interchange";

        /// <summary>
        /// Here the extra columns ChapterNumber, StageVersion and ChapterKey come after
        /// InterfaceOut rather than before it, as they do in the ICD queries above.
        /// </summary>
        public const string LookUpCCAJCCStageChapterTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, ChapterNumber, StageVersion, ChapterKey from LU_CC_AJCC_Stage_Chapter";
        /// <summary>
        /// Also returns ChapterKey and StageVersion, the two columns it shares with the chapter
        /// query beyond the common ones, followed by T, N and M. Neither stage query has
        /// interchange or link queries.
        /// </summary>
        public const string LookUpCCAJCCStageValueTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, ChapterKey, StageVersion, T, N, M from LU_CC_AJCC_Stage_Value";

        /// <summary>
        /// Starts the four-query pattern used by most of the tables that follow: a main query, then
        /// HospitalLink, Interchange and RegionLink queries keyed by RecordID. BodyGroup is the
        /// only column added to the common list, placed after InterfaceOut.
        /// </summary>
        public const string LookUpCCBodyRegionTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, BodyGroup from LU_CC_BodyRegion";
        public const string LookUpCCBodyRegionHospitalLinkTable = "select RecordID, HospitalLink from LU_CC_BodyRegion_HospitalLink";
        public const string LookUpCCBodyRegionInterchangeTable = "select RecordID, InterchangeCode from LU_CC_BodyRegion_Interchange";
        public const string LookUpCCBodyRegionRegionLinkTable = "select RecordID, RegionLink from LU_CC_BodyRegion_RegionLink";

        /// <summary>
        /// Exactly the common column list against LU_CC_Morphologys_O2, with the full set of
        /// hospital link, interchange and region link queries.
        /// </summary>
        public const string LookUpCCMorphologysO2Table = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_CC_Morphologys_O2";
        public const string LookUpCCMorphologysO2HospitalLinkTable = "select RecordID, HospitalLink from LU_CC_Morphologys_O2_HospitalLink";
        public const string LookUpCCMorphologysO2InterchangeTable = "select RecordID, InterchangeCode from LU_CC_Morphologys_O2_Interchange";
        public const string LookUpCCMorphologysO2RegionLinkTable = "select RecordID, RegionLink from LU_CC_Morphologys_O2_RegionLink";

        /// <summary>
        /// Same column list as the O2 queries, read from the separate O3 tables, so the two sets
        /// are loaded and keyed independently.
        /// </summary>
        public const string LookUpCCMorphologysO3Table = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_CC_Morphologys_O3";
        public const string LookUpCCMorphologysO3HospitalLinkTable = "select RecordID, HospitalLink from LU_CC_Morphologys_O3_HospitalLink";
        public const string LookUpCCMorphologysO3InterchangeTable = "select RecordID, InterchangeCode from LU_CC_Morphologys_O3_Interchange";
        public const string LookUpCCMorphologysO3RegionLinkTable = "select RecordID, RegionLink from LU_CC_Morphologys_O3_RegionLink";

        /// <summary>
        /// Adds five NHPIP columns after InterfaceOut; the rest of the list matches the common one
        /// in order.
        /// </summary>
        public const string LookUpCCNHPIPCodesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, NHPIP_ACT_TYPE, NHPIP_DURATION_UNIT, NHPIP_MAX_DOES_PF, NHPIP_USAGE_CD, NHPIP_ACTIVE_STATUS from LU_CC_NHPIP_Codes";
        public const string LookUpCCNHPIPCodesHospitalLinkTable = "select RecordID, HospitalLink from LU_CC_NHPIP_Codes_HospitalLink";
        public const string LookUpCCNHPIPCodesInterchangeTable = "select RecordID, InterchangeCode from LU_CC_NHPIP_Codes_Interchange";
        public const string LookUpCCNHPIPCodesRegionLinkTable = "select RecordID, RegionLink from LU_CC_NHPIP_Codes_RegionLink";

        /// <summary>
        /// Adds the protocol group, modality, intent, dose and fractionation columns after
        /// InterfaceOut, including minimum and maximum pairs for dose, number of fractions and dose
        /// per fraction.
        /// </summary>
        public const string LookUpCCRTPROTOCOLTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, RT_CLINICAL_PRTC_GRP, RT_CLINICAL_PRTC_SUB_GRP, Modality, INTENT, DOSE_Gy, DOSE_MIN, DOSE_MAX, FRACTIONATION, NUMBER_OF_FRACTIONS_MIN, NUMBER_OF_FRACTIONS_MAX, DOSE_Gy_PER_FRACTION, DOSE_PER_FRACTION_MIN, DOSE_PER_FRACTION_MAX from LU_CC_RT_PROTOCOL";
        public const string LookUpCCRTPROTOCOLHospitalLinkTable = "select RecordID, HospitalLink from LU_CC_RT_PROTOCOL_HospitalLink";
        public const string LookUpCCRTPROTOCOLInterchangeTable = "select RecordID, InterchangeCode from LU_CC_RT_PROTOCOL_Interchange";
        public const string LookUpCCRTPROTOCOLRegionLinkTable = "select RecordID, RegionLink from LU_CC_RT_PROTOCOL_RegionLink";

        /// <summary>
        /// Exactly the common column list, with the usual three companion queries.
        /// </summary>
        public const string LookUpCCTopographysTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_CC_Topographys";
        public const string LookUpCCTopographysHospitalLinkTable = "select RecordID, HospitalLink from LU_CC_Topographys_HospitalLink";
        public const string LookUpCCTopographysInterchangeTable = "select RecordID, InterchangeCode from LU_CC_Topographys_Interchange";
        public const string LookUpCCTopographysRegionLinkTable = "select RecordID, RegionLink from LU_CC_Topographys_RegionLink";

        /// <summary>
        /// Inserts Type, LinkCode and CountDays between ValidTo and InterfaceOut, so InterfaceOut
        /// is the last column here.
        /// </summary>
        public const string LookUpDEFDeficiencyCodeTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Type, LinkCode, CountDays, InterfaceOut from LU_DEF_DeficiencyCode";
        public const string LookUpDEFDeficiencyCodeHospitalLinkTable = "select RecordID, HospitalLink from LU_DEF_DeficiencyCode_HospitalLink";
        public const string LookUpDEFDeficiencyCodeInterchangeTable = "select RecordID, InterchangeCode from LU_DEF_DeficiencyCode_Interchange";
        public const string LookUpDEFDeficiencyCodeRegionLinkTable = "select RecordID, RegionLink from LU_DEF_DeficiencyCode_RegionLink";

        /// <summary>
        /// Inserts NumberDays, SuspensionType and LetterName between ValidTo and InterfaceOut.
        /// </summary>
        public const string LookUpDEFStatusTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, NumberDays, SuspensionType, LetterName, InterfaceOut from LU_DEF_Status";
        public const string LookUpDEFStatusHospitalLinkTable = "select RecordID, HospitalLink from LU_DEF_Status_HospitalLink";
        public const string LookUpDEFStatusInterchangeTable = "select RecordID, InterchangeCode from LU_DEF_Status_Interchange";
        public const string LookUpDEFStatusRegionLinkTable = "select RecordID, RegionLink from LU_DEF_Status_RegionLink";

        public const string LookUpEDPresentingComplaintInterchangeTable = "select RecordID, InterchangeCode from LU_EDPresentingComplaint_Interchange";
        /// <summary>
        /// Adds GroupCode between ValidTo and InterfaceOut; its interchange query, listed just
        /// above, reads a table whose name differs from the main and link tables.
        /// </summary>
        public const string LookUpEDPresentingComplaintsTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, GroupCode, InterfaceOut from LU_EDPresentingComplaints";
        public const string LookUpEDPresentingComplaintsHospitalLinkTable = "select RecordID, HospitalLink from LU_EDPresentingComplaints_HospitalLink";
        public const string LookUpEDPresentingComplaintsRegionLinkTable = "select RecordID, RegionLink from LU_EDPresentingComplaints_RegionLink";

        public const string LookUpInstitutionHospitalLinkTable = "select RecordID, HospitalLink from LU_Institution_HospitalLink";
        public const string LookUpInstitutionInterchangeTable = "select RecordID, InterchangeCode from LU_Institution_Interchange";
        public const string LookUpInstitutionRegionLinkTable = "select RecordID, RegionLink from LU_Institution_RegionLink";
        /// <summary>
        /// Carries many institution columns between ValidTo and InterfaceOut, then InstitutionType
        /// and the two DefeaultInstTo columns after it, so InterfaceOut is neither in its common
        /// position nor last.
        /// </summary>
        public const string LookUpInstitutionsTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InstCareType, HospitalType, LHIN, Location, Type, Province, Level, IsAcute, InterfaceOut, InstitutionType, DefeaultInstToDAD, DefeaultInstToNACRS from LU_Institutions";

        /// <summary>
        /// Two language main tables appear here: LU_LanguageIRRS with its own hospital link,
        /// interchange and region link queries, and LU_Languages with hospital and region link
        /// queries, while this interchange query reads LU_Language_Interchange.
        /// </summary>
        public const string LookUpLanguageInterchangeTable = "select RecordID, InterchangeCode from LU_Language_Interchange";
        public const string LookUpLanguageIRRSTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_LanguageIRRS";
        public const string LookUpLanguageIRRSHospitalLinkTable = "select RecordID, HospitalLink from LU_LanguageIRRS_HospitalLink";
        public const string LookUpLanguageIRRSInterchangeTable = "select RecordID, InterchangeCode from LU_LanguageIRRS_Interchange";
        public const string LookUpLanguageIRRSRegionLinkTable = "select RecordID, RegionLink from LU_LanguageIRRS_RegionLink";
        public const string LookUpLanguagesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_Languages";
        public const string LookUpLanguagesHospitalLinkTable = "select RecordID, HospitalLink from LU_Languages_HospitalLink";
        public const string LookUpLanguagesRegionLinkTable = "select RecordID, RegionLink from LU_Languages_RegionLink";

        /// <summary>
        /// Adds address and contact columns, Location and RequestPriority between ValidTo and
        /// InterfaceOut.
        /// </summary>
        public const string LookUpLOCBorrowerTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Address, City, Province, Postal, Contact, Phone, Location, RequestPriority, InterfaceOut from LU_LOC_Borrower";
        public const string LookUpLOCBorrowerHospitalLinkTable = "select RecordID, HospitalLink from LU_LOC_Borrower_HospitalLink";
        public const string LookUpLOCBorrowerInterchangeTable = "select RecordID, InterchangeCode from LU_LOC_Borrower_Interchange";
        public const string LookUpLOCBorrowerRegionLinkTable = "select RecordID, RegionLink from LU_LOC_Borrower_RegionLink";

        /// <summary>
        /// Adds LoanDays, LoanHospital, InHospital, RequestPriority and Type between ValidTo and
        /// InterfaceOut.
        /// </summary>
        public const string LookUpLOCLocationTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, LoanDays, LoanHospital, InHospital, RequestPriority, Type, InterfaceOut from LU_LOC_Location";
        public const string LookUpLOCLocationHospitalLinkTable = "select RecordID, HospitalLink from LU_LOC_Location_HospitalLink";
        public const string LookUpLOCLocationInterchangeTable = "select RecordID, InterchangeCode from LU_LOC_Location_Interchange";
        public const string LookUpLOCLocationRegionLinkTable = "select RecordID, RegionLink from LU_LOC_Location_RegionLink";

        /// <summary>
        /// Adds only LoanDays before InterfaceOut.
        /// </summary>
        public const string LookUpLOCLocationTypeTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, LoanDays, InterfaceOut from LU_LOC_LocationType";
        public const string LookUpLOCLocationTypeHospitalLinkTable = "select RecordID, HospitalLink from LU_LOC_LocationType_HospitalLink";
        public const string LookUpLOCLocationTypeInterchangeTable = "select RecordID, InterchangeCode from LU_LOC_LocationType_Interchange";
        public const string LookUpLOCLocationTypeRegionLinkTable = "select RecordID, RegionLink from LU_LOC_LocationType_RegionLink";

        /// <summary>
        /// Adds only PriorityRate before InterfaceOut.
        /// </summary>
        public const string LookUpLOCRequestPriorityTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, PriorityRate, InterfaceOut from LU_LOC_RequestPriority";
        public const string LookUpLOCRequestPriorityHospitalLinkTable = "select RecordID, HospitalLink from LU_LOC_RequestPriority_HospitalLink";
        public const string LookUpLOCRequestPriorityInterchangeTable = "select RecordID, InterchangeCode from LU_LOC_RequestPriority_Interchange";
        public const string LookUpLOCRequestPriorityRegionLinkTable = "select RecordID, RegionLink from LU_LOC_RequestPriority_RegionLink";

        /// <summary>
        /// Exactly the common column list, with hospital link, interchange and region link queries.
        /// </summary>
        public const string LookUpLOCTransactionTypeTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_LOC_TransactionType";
        public const string LookUpLOCTransactionTypeHospitalLinkTable = "select RecordID, HospitalLink from LU_LOC_TransactionType_HospitalLink";
        public const string LookUpLOCTransactionTypeInterchangeTable = "select RecordID, InterchangeCode from LU_LOC_TransactionType_Interchange";
        public const string LookUpLOCTransactionTypeRegionLinkTable = "select RecordID, RegionLink from LU_LOC_TransactionType_RegionLink";
        /// <summary>
        /// The main table name is plural while its three companion tables use the singular form, so
        /// each query must keep the table name exactly as written here.
        /// </summary>
        public const string LookUpMBTransferFacilitiesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_MBTransferFacilities";
        public const string LookUpMBTransferFacilityHospitalLinkTable = "select RecordID, HospitalLink from LU_MBTransferFacility_HospitalLink";
        public const string LookUpMBTransferFacilityInterchangeTable = "select RecordID, InterchangeCode from LU_MBTransferFacility_Interchange";
        public const string LookUpMBTransferFacilityRegionLinkTable = "select RecordID, RegionLink from LU_MBTransferFacility_RegionLink";

        public const string LookUpMISCodeHospitalLinkTable = "select RecordID, HospitalLink from LU_MISCode_HospitalLink";
        public const string LookUpMISCodeInterchangeTable = "select RecordID, InterchangeCode from LU_MISCode_Interchange";
        public const string LookUpMISCodeRegionLinkTable = "select RecordID, RegionLink from LU_MISCode_RegionLink";
        /// <summary>
        /// Adds AmCareTypeCode, AmCareGroup and AmCareType before InterfaceOut, then ClinicLite and
        /// IntervLocationNACRS after it.
        /// </summary>
        public const string LookUpMISCodesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, AmCareTypeCode, AmCareGroup, AmCareType, InterfaceOut, ClinicLite, IntervLocationNACRS from LU_MISCodes";

        /// <summary>
        /// Exactly the common column list, with no interchange or link queries at all.
        /// </summary>
        public const string LookUpModuleTypeTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_ModuleType";

        public const string LookUpNurseAreaHospitalLinkTable = "select RecordID, HospitalLink from LU_NurseArea_HospitalLink";
        public const string LookUpNurseAreaInterchangeTable = "select RecordID, InterchangeCode from LU_NurseArea_Interchange";
        public const string LookUpNurseAreaRegionLinkTable = "select RecordID, RegionLink from LU_NurseArea_RegionLink";
        /// <summary>
        /// Exactly the common column list; its link and interchange queries are listed above it.
        /// </summary>
        public const string LookUpNurseAreasTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_NurseAreas";

        public const string LookUpPatientServiceHospitalLinkTable = "select RecordID, HospitalLink from LU_PatientService_HospitalLink";
        public const string LookUpPatientServiceInterchangeTable = "select RecordID, InterchangeCode from LU_PatientService_Interchange";
        public const string LookUpPatientServiceRegionLinkTable = "select RecordID, RegionLink from LU_PatientService_RegionLink";
        /// <summary>
        /// Adds Department and DefaultProject before InterfaceOut.
        /// </summary>
        public const string LookUpPatientServicesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Department, DefaultProject, InterfaceOut from LU_PatientServices";

        public const string LookUpPostalCodeInterchangeTable = "select RecordID, InterchangeCode from LU_PostalCode_Interchange";
        /// <summary>
        /// Adds DefaultResidenceCode before InterfaceOut and has an interchange query but no
        /// hospital or region link query.
        /// </summary>
        public const string LookUpPostalCodesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, DefaultResidenceCode, InterfaceOut from LU_PostalCodes";

        /// <summary>
        /// These three companion queries belong to LU_Projects, whose main query follows the
        /// ProjectDataField group.
        /// </summary>
        public const string LookUpProjectHospitalLinkTable = "select RecordID, HospitalLink from LU_Project_HospitalLink";
        public const string LookUpProjectInterchangeTable = "select RecordID, InterchangeCode from LU_Project_Interchange";
        public const string LookUpProjectRegionLinkTable = "select RecordID, RegionLink from LU_Project_RegionLink";

        /// <summary>
        /// Adds LookUpID before InterfaceOut.
        /// </summary>
        public const string LookUpProjectDataFieldTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, LookUpID, InterfaceOut from LU_ProjectDataField";
        public const string LookUpProjectDataFieldHospitalLinkTable = "select RecordID, HospitalLink from LU_ProjectDataField_HospitalLink";
        /// <summary>
        /// The one interchange query besides the LU_LookUps one that returns more than RecordID and
        /// InterchangeCode: it also reads FilterLink and LookUpID from its own table, without a
        /// join.
        /// </summary>
        public const string LookUpProjectDataFieldInterchangeTable = "select RecordID, FilterLink, InterchangeCode, LookUpID from LU_ProjectDataField_Interchange";
        public const string LookUpProjectDataFieldRegionLinkTable = "select RecordID, RegionLink from LU_ProjectDataField_RegionLink";
        /// <summary>
        /// After the common columns up to ValidTo it returns 24 numbered triples of
        /// DataFieldHeader, DataFieldStatus and DataFieldDefault, from 1 to 24, and then
        /// InterfaceOut. Adding a 25th slot means extending this text.
        /// </summary>
        public const string LookUpProjectsTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, DataFieldHeader1, DataFieldStatus1, DataFieldDefault1, DataFieldHeader2, DataFieldStatus2, DataFieldDefault2, DataFieldHeader3, DataFieldStatus3, DataFieldDefault3, DataFieldHeader4, DataFieldStatus4, DataFieldDefault4, DataFieldHeader5, DataFieldStatus5, DataFieldDefault5, DataFieldHeader6, DataFieldStatus6, DataFieldDefault6, DataFieldHeader7, DataFieldStatus7, DataFieldDefault7, DataFieldHeader8, DataFieldStatus8, DataFieldDefault8, DataFieldHeader9, DataFieldStatus9, DataFieldDefault9, DataFieldHeader10, DataFieldStatus10, DataFieldDefault10, DataFieldHeader11, DataFieldStatus11, DataFieldDefault11, DataFieldHeader12, DataFieldStatus12, DataFieldDefault12, DataFieldHeader13, DataFieldStatus13, DataFieldDefault13, DataFieldHeader14, DataFieldStatus14, DataFieldDefault14, DataFieldHeader15, DataFieldStatus15, DataFieldDefault15, DataFieldHeader16, DataFieldStatus16, DataFieldDefault16, DataFieldHeader17, DataFieldStatus17, DataFieldDefault17, DataFieldHeader18, DataFieldStatus18, DataFieldDefault18, DataFieldHeader19, DataFieldStatus19, DataFieldDefault19, DataFieldHeader20, DataFieldStatus20, DataFieldDefault20, DataFieldHeader21, DataFieldStatus21, DataFieldDefault21, DataFieldHeader22, DataFieldStatus22, DataFieldDefault22, DataFieldHeader23, DataFieldStatus23, DataFieldDefault23, DataFieldHeader24, DataFieldStatus24, DataFieldDefault24, InterfaceOut from LU_Projects";

        public const string LookUpProviderServiceHospitalLinkTable = "select RecordID, HospitalLink from LU_ProviderService_HospitalLink";
        public const string LookUpProviderServiceInterchangeTable = "select RecordID, InterchangeCode from LU_ProviderService_Interchange";
        public const string LookUpProviderServiceRegionLinkTable = "select RecordID, RegionLink from LU_ProviderService_RegionLink";
        /// <summary>
        /// Has no RecordID, so none of the provider service link or interchange queries can join to
        /// it; rows carry HospitalID, Occurrence, ProviderServiceID, ProviderID, their validity
        /// range, the two W2 codes, Type and ModuleType.
        /// </summary>
        public const string LookUpProviderServiceListTable = "select HospitalID, Occurrence, ProviderServiceID, ProviderID, ValidFrom, ValidTo, W2CodeI, W2CodeA, Type, ModuleType from LU_ProviderServiceList";
        /// <summary>
        /// Adds W2CodeI and W2CodeA before InterfaceOut, the same two columns the list query
        /// returns.
        /// </summary>
        public const string LookUpProviderServicesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, W2CodeI, W2CodeA, InterfaceOut from LU_ProviderServices";

        public const string LookUpRehabClientGroupTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_Rehab_Client_Group";
        public const string LookUpRehabClientGroupHospitalLinkTable = "select RecordID, HospitalLink from LU_Rehab_Client_Group_HospitalLink";
        public const string LookUpRehabClientGroupInterchangeTable = "select RecordID, InterchangeCode from LU_Rehab_Client_Group_Interchange";
        public const string LookUpRehabClientGroupRegionLinkTable = "select RecordID, RegionLink from LU_Rehab_Client_Group_RegionLink";

        /// <summary>
        /// Adds report settings after InterfaceOut; this table has hospital and region link queries
        /// but no interchange query.
        /// </summary>
        public const string LookUpReportsTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut, ReportPath, AppID, RoleID, EMailFormat, AutoLaunch, AutoLaunchLoad, IsInterface, InterfaceID, AutoLaunchSave, InstitutionNumber from LU_Reports";
        public const string LookUpReportsHospitalLinkTable = "select RecordID, HospitalLink from LU_Reports_HospitalLink";
        public const string LookUpReportsRegionLinkTable = "select RecordID, RegionLink from LU_Reports_RegionLink";

        public const string LookUpResidenceCodeHospitalLinkTable = "select RecordID, HospitalLink from LU_ResidenceCode_HospitalLink";
        public const string LookUpResidenceCodeInterchangeTable = "select RecordID, InterchangeCode from LU_ResidenceCode_Interchange";
        public const string LookUpResidenceCodeRegionLinkTable = "select RecordID, RegionLink from LU_ResidenceCode_RegionLink";
        /// <summary>
        /// Adds ProvinceCode, RegionCode, Place, County and Province before InterfaceOut.
        /// </summary>
        public const string LookUpResidenceCodesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, ProvinceCode, RegionCode, Place, County, Province, InterfaceOut from LU_ResidenceCodes";

        /// <summary>
        /// Adds ReportPath before InterfaceOut.
        /// </summary>
        public const string LookUpROIAuthorizationTypeTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, ReportPath, InterfaceOut from LU_ROI_AuthorizationType";
        public const string LookUpROIAuthorizationTypeHospitalLinkTable = "select RecordID, HospitalLink from LU_ROI_AuthorizationType_HospitalLink";
        public const string LookUpROIAuthorizationTypeInterchangeTable = "select RecordID, InterchangeCode from LU_ROI_AuthorizationType_Interchange";
        public const string LookUpROIAuthorizationTypeRegionLinkTable = "select RecordID, RegionLink from LU_ROI_AuthorizationType_RegionLink";

        /// <summary>
        /// Adds Phone, PhoneExt, Fax and EMail before InterfaceOut.
        /// </summary>
        public const string LookUpROIContactsTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Phone, PhoneExt, Fax, EMail, InterfaceOut from LU_ROI_Contacts";
        public const string LookUpROIContactsHospitalLinkTable = "select RecordID, HospitalLink from LU_ROI_Contacts_HospitalLink";
        public const string LookUpROIContactsInterchangeTable = "select RecordID, InterchangeCode from LU_ROI_Contacts_Interchange";
        public const string LookUpROIContactsRegionLinkTable = "select RecordID, RegionLink from LU_ROI_Contacts_RegionLink";

        /// <summary>
        /// Returns two address blocks, Address, PostalCode, City, Province and Country, then the
        /// same five with a Billing prefix, followed by phone columns, RequesterType, MaxTaxLevel
        /// and CostLevel before InterfaceOut.
        /// </summary>
        public const string LookUpROIRequestersTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Address, PostalCode, City, Province, Country, BillingAddress, BillingPostalCode, BillingCity, BillingProvince, BillingCountry, Phone, PhoneExt, Fax, RequesterType, MaxTaxLevel, CostLevel, InterfaceOut from LU_ROI_Requesters";
        public const string LookUpROIRequestersHospitalLinkTable = "select RecordID, HospitalLink from LU_ROI_Requesters_HospitalLink";
        public const string LookUpROIRequestersInterchangeTable = "select RecordID, InterchangeCode from LU_ROI_Requesters_Interchange";
        public const string LookUpROIRequestersRegionLinkTable = "select RecordID, RegionLink from LU_ROI_Requesters_RegionLink";

        /// <summary>
        /// Adds Chargeable and AuthRequired before InterfaceOut.
        /// </summary>
        public const string LookUpROIRequestTypesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, Chargeable, AuthRequired, InterfaceOut from LU_ROI_RequestTypes";
        public const string LookUpROIRequestTypesHospitalLinkTable = "select RecordID, HospitalLink from LU_ROI_RequestTypes_HospitalLink";
        public const string LookUpROIRequestTypesInterchangeTable = "select RecordID, InterchangeCode from LU_ROI_RequestTypes_Interchange";
        public const string LookUpROIRequestTypesRegionLinkTable = "select RecordID, RegionLink from LU_ROI_RequestTypes_RegionLink";

        /// <summary>
        /// Adds TaxType and five numbered ROIPrice columns, ROIPrice1 to ROIPrice5, before
        /// InterfaceOut.
        /// </summary>
        public const string LookUpROISentItemTypesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, TaxType, ROIPrice1, ROIPrice2, ROIPrice3, ROIPrice4, ROIPrice5, InterfaceOut from LU_ROI_SentItemTypes";
        public const string LookUpROISentItemTypesHospitalLinkTable = "select RecordID, HospitalLink from LU_ROI_SentItemTypes_HospitalLink";
        public const string LookUpROISentItemTypesInterchangeTable = "select RecordID, InterchangeCode from LU_ROI_SentItemTypes_Interchange";
        public const string LookUpROISentItemTypesRegionLinkTable = "select RecordID, RegionLink from LU_ROI_SentItemTypes_RegionLink";

        public const string LookUpSCUCodeHospitalLinkTable = "select RecordID, HospitalLink from LU_SCUCode_HospitalLink";
        public const string LookUpSCUCodeInterchangeTable = "select RecordID, InterchangeCode from LU_SCUCode_Interchange";
        public const string LookUpSCUCodeRegionLinkTable = "select RecordID, RegionLink from LU_SCUCode_RegionLink";
        /// <summary>
        /// Exactly the common column list; its three companion queries are listed above it.
        /// </summary>
        public const string LookUpSCUCodesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_SCUCodes";


        /// <summary>
        /// Exactly the common column list, with hospital link, interchange and region link queries.
        /// </summary>
        public const string LookUpSensitvityLevelTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_SensitvityLevel";
        public const string LookUpSensitvityLevelHospitalLinkTable = "select RecordID, HospitalLink from LU_SensitvityLevel_HospitalLink";
        public const string LookUpSensitvityLevelInterchangeTable = "select RecordID, InterchangeCode from LU_SensitvityLevel_Interchange";
        public const string LookUpSensitvityLevelRegionLinkTable = "select RecordID, RegionLink from LU_SensitvityLevel_RegionLink";

        public const string LookUpSiteHospitalLinkTable = "select RecordID, HospitalLink from LU_Site_HospitalLink";
        public const string LookUpSiteInterchangeTable = "select RecordID, InterchangeCode from LU_Site_Interchange";
        public const string LookUpSiteRegionLinkTable = "select RecordID, RegionLink from LU_Site_RegionLink";
        /// <summary>
        /// Exactly the common column list; its three companion queries are listed above it.
        /// </summary>
        public const string LookUpSitesTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from LU_Sites";

        public const string LookUpPRVDRHospitalLinkTable = "select RecordID, HospitalLink from PRVDR_HospitalLink";
        public const string LookUpPRVDRInterchangeTable = "select RecordID, InterchangeCode from PRVDR_Interchange";
        /// <summary>
        /// Exactly the common column list, with companion tables named without the LookUp part.
        /// </summary>
        public const string LookUpPRVDRLookUpTable = "select RecordID, RegionID, HospitalID, FilterLink, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from PRVDR_LookUp";
        public const string LookUpPRVDRRegionLinkTable = "select RecordID, RegionLink from PRVDR_RegionLink";

        public const string LookUpREGNInterchangeTable = "select RecordID, InterchangeCode from REGN_Interchange";
        /// <summary>
        /// Has no RegionID, HospitalID or FilterLink, and only an interchange query beside it.
        /// </summary>
        public const string LookUpREGNLookUpTable = "select RecordID, UserCode, ValidateCode, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from REGN_LookUp";

        public const string LookUpUSERHospitalLinkTable = "select RecordID, HospitalLink from USER_HospitalLink";
        public const string LookUpUSERInterchangeTable = "select RecordID, InterchangeCode from USER_Interchange";
        /// <summary>
        /// Does not follow the common list: there is no ValidateCode or FilterLink, RoleID,
        /// IsAdmin, ChartPrefix, SensitvityLevel and the name columns come before UserCode, and
        /// CoderNumber follows it.
        /// </summary>
        public const string LookUpUSERProfileTable = "select RecordID, RegionID, HospitalID, RoleID, IsAdmin, ChartPrefix, SensitvityLevel, LastName, MiddleName, FirstName, UserCode, CoderNumber, UserDescription, ValidateDescription, LookUpNote, ValidFrom, ValidTo, InterfaceOut from USER_Profile";
        public const string LookUpUSERRegionLinkTable = "select RecordID, RegionLink from USER_RegionLink";

        /// <summary>
        /// Not shaped like a lookup table: no ValidFrom, ValidTo or InterfaceOut, and with no where
        /// clause rows whose IsDelete or IsCurrent flags are set are returned along with the rest.
        /// </summary>
        public const string LookUpVHRecordTable = "select RecordID, AppType, AppID, AppLink, LinkID, RegionID, HospitalID, PatientID, ChartNumber, VolumeID, IsDelete, ChartNumberT, AssessmentType, IsProfile, IsUserSave, UserCode, UserDescription, RegionPatientID, FixChartNumber, UniversalEpisodeIdentifier, DeleteReason, IsCurrent, HospitalAccountRecord from VH_Record";
        /// <summary>
        /// Has ValidFrom and ValidTo but no InterfaceOut; as with the record query above, rows
        /// marked by IsDelete are not filtered out.
        /// </summary>
        public const string LookUpVOLRecordTable = "select RecordID, LinkID, RegionID, HospitalID, PatientID, LatestVisitID, IsSubVolume, VolumeType, VolumeNumber, VolumeBarCode, ValidFrom, ValidTo, IsDelete, IsUserSave, UserDescription, DeleteReason, AbstractID from VOL_Record";

        /// <summary>
        /// Each typeof operand names a type, while the bare identifier on the right is the string
        /// constant; C# looks up typeof's operand only among types, so one identifier can name
        /// both. Apart from the first four entries, whose type names differ from their constants,
        /// each key type shares its constant's name. Index initializer syntax calls the indexer
        /// setter, so a repeated key would silently keep the last value instead of throwing. The
        /// field initializer runs before the first use of any static member.
        /// </summary>
        private static Dictionary<Type, string> queries = new()
        {
            [typeof(MainLookUpTable)] = MainLookUpsTable,
            [typeof(MainLookUpRegionLinkTable)] = LookUpRegionLinkTable,
            [typeof(MainLookUpInterchangeTable)] = LookUpInterchangeTable,
            [typeof(MainLookUpHospitalLinkTable)] = LookUpHospitalLinkTable,
            [typeof(LookUpHOSPInterchangeTable)] =
                LookUpHOSPInterchangeTable,
            [typeof(LookUpHOSPLookUpTable)] =
                LookUpHOSPLookUpTable,
            [typeof(LookUpICDDiagnosis10Table)] =
                LookUpICDDiagnosis10Table,
            [typeof(LookUpICDDiagnosis10InterchangeTable)] =
                LookUpICDDiagnosis10InterchangeTable,
            [typeof(LookUpICDDiagnosisVALREFENTable)] =
                LookUpICDDiagnosisVALREFENTable,
            [typeof(LookUpICDDiagnosisVALREFENInterchangeTable)] =
                LookUpICDDiagnosisVALREFENInterchangeTable,
            [typeof(LookUpICDDSMFiveMHRSTable)] =
                LookUpICDDSMFiveMHRSTable,
            [typeof(LookUpICDDSMFiveMHRSInterchangeTable)] =
                LookUpICDDSMFiveMHRSInterchangeTable,
            [typeof(LookUpICDDSMFourMHRSTable)] =
                LookUpICDDSMFourMHRSTable,
            [typeof(LookUpICDDSMFourMHRSInterchangeTable)] =
                LookUpICDDSMFourMHRSInterchangeTable,
            [typeof(LookUpICDEDInterventionValueSetTable)] =
                LookUpICDEDInterventionValueSetTable,
            [typeof(LookUpICDEDInterventionValueSetInterchangeTable)] =
                LookUpICDEDInterventionValueSetInterchangeTable,
            [typeof(LookUpICDIntervAttExtentTable)] =
                LookUpICDIntervAttExtentTable,
            [typeof(LookUpICDIntervAttExtentInterchangeTable)] =
                LookUpICDIntervAttExtentInterchangeTable,
            [typeof(LookUpICDIntervAttExtentListTable)] =
                LookUpICDIntervAttExtentListTable,
            [typeof(LookUpICDIntervAttLocationTable)] =
                LookUpICDIntervAttLocationTable,
            [typeof(LookUpICDIntervAttLocationInterchangeTable)] =
                LookUpICDIntervAttLocationInterchangeTable,
            [typeof(LookUpICDIntervAttLocationListTable)] =
                LookUpICDIntervAttLocationListTable,
            [typeof(LookUpICDIntervAttStatusTable)] =
                LookUpICDIntervAttStatusTable,
            [typeof(LookUpICDIntervAttStatusInterchangeTable)] =
                LookUpICDIntervAttStatusInterchangeTable,
            [typeof(LookUpICDIntervAttStatusListTable)] =
                LookUpICDIntervAttStatusListTable,
            [typeof(LookUpICDInterventions10Table)] =
                LookUpICDInterventions10Table,
            [typeof(LookUpICDInterventions10InterchangeTable)] =
                LookUpICDInterventions10InterchangeTable,
            [typeof(LookUpICDInterventionsVALREFENTable)] =
                LookUpICDInterventionsVALREFENTable,
            [typeof(LookUpICDInterventionsVALREFENInterchangeTable)] =
                LookUpICDInterventionsVALREFENInterchangeTable,
            [typeof(LookUpICDSNOMEDCTDiagnosisTable)] =
                LookUpICDSNOMEDCTDiagnosisTable,
            [typeof(LookUpICDSNOMEDCTDiagnosisHospitalLinkTable)] =
                LookUpICDSNOMEDCTDiagnosisHospitalLinkTable,
            [typeof(LookUpICDSNOMEDCTDiagnosisInterchangeTable)] =
                LookUpICDSNOMEDCTDiagnosisInterchangeTable,
            [typeof(LookUpICDSNOMEDCTDiagnosisRegionLinkTable)] =
                LookUpICDSNOMEDCTDiagnosisRegionLinkTable,
            [typeof(LookUpICDSNOMEDCTDischargeDiagnosisTable)] =
                LookUpICDSNOMEDCTDischargeDiagnosisTable,
            [typeof(LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab)] =
                LookUpICDSNOMEDCTDischargeDiagnosisHospitalLinkTab,
            [typeof(LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl)] =
                LookUpICDSNOMEDCTDischargeDiagnosisInterchangeTabl,
            [typeof(LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable)] =
                LookUpICDSNOMEDCTDischargeDiagnosisRegionLinkTable,
            [typeof(LookUpINSTInterchangeTable)] =
                LookUpINSTInterchangeTable,
            [typeof(LookUpINSTLookUpTable)] =
                LookUpINSTLookUpTable,
            [typeof(LookUpAssessmentTypeVALREFENTable)] =
                LookUpAssessmentTypeVALREFENTable,
            [typeof(LookUpAssessmentTypeVALREFENInterchangeTable)] =
                LookUpAssessmentTypeVALREFENInterchangeTable,
            [typeof(LookUpCCAJCCStageChapterTable)] =
                LookUpCCAJCCStageChapterTable,
            [typeof(LookUpCCAJCCStageValueTable)] =
                LookUpCCAJCCStageValueTable,
            [typeof(LookUpCCBodyRegionTable)] =
                LookUpCCBodyRegionTable,
            [typeof(LookUpCCBodyRegionHospitalLinkTable)] =
                LookUpCCBodyRegionHospitalLinkTable,
            [typeof(LookUpCCBodyRegionInterchangeTable)] =
                LookUpCCBodyRegionInterchangeTable,
            [typeof(LookUpCCBodyRegionRegionLinkTable)] =
                LookUpCCBodyRegionRegionLinkTable,
            [typeof(LookUpCCMorphologysO2Table)] =
                LookUpCCMorphologysO2Table,
            [typeof(LookUpCCMorphologysO2HospitalLinkTable)] =
                LookUpCCMorphologysO2HospitalLinkTable,
            [typeof(LookUpCCMorphologysO2InterchangeTable)] =
                LookUpCCMorphologysO2InterchangeTable,
            [typeof(LookUpCCMorphologysO2RegionLinkTable)] =
                LookUpCCMorphologysO2RegionLinkTable,
            [typeof(LookUpCCMorphologysO3Table)] =
                LookUpCCMorphologysO3Table,
            [typeof(LookUpCCMorphologysO3HospitalLinkTable)] =
                LookUpCCMorphologysO3HospitalLinkTable,
            [typeof(LookUpCCMorphologysO3InterchangeTable)] =
                LookUpCCMorphologysO3InterchangeTable,
            [typeof(LookUpCCMorphologysO3RegionLinkTable)] =
                LookUpCCMorphologysO3RegionLinkTable,
            [typeof(LookUpCCNHPIPCodesTable)] =
                LookUpCCNHPIPCodesTable,
            [typeof(LookUpCCNHPIPCodesHospitalLinkTable)] =
                LookUpCCNHPIPCodesHospitalLinkTable,
            [typeof(LookUpCCNHPIPCodesInterchangeTable)] =
                LookUpCCNHPIPCodesInterchangeTable,
            [typeof(LookUpCCNHPIPCodesRegionLinkTable)] =
                LookUpCCNHPIPCodesRegionLinkTable,
            [typeof(LookUpCCRTPROTOCOLTable)] =
                LookUpCCRTPROTOCOLTable,
            [typeof(LookUpCCRTPROTOCOLHospitalLinkTable)] =
                LookUpCCRTPROTOCOLHospitalLinkTable,
            [typeof(LookUpCCRTPROTOCOLInterchangeTable)] =
                LookUpCCRTPROTOCOLInterchangeTable,
            [typeof(LookUpCCRTPROTOCOLRegionLinkTable)] =
                LookUpCCRTPROTOCOLRegionLinkTable,
            [typeof(LookUpCCTopographysTable)] =
                LookUpCCTopographysTable,
            [typeof(LookUpCCTopographysHospitalLinkTable)] =
                LookUpCCTopographysHospitalLinkTable,
            [typeof(LookUpCCTopographysInterchangeTable)] =
                LookUpCCTopographysInterchangeTable,
            [typeof(LookUpCCTopographysRegionLinkTable)] =
                LookUpCCTopographysRegionLinkTable,
            [typeof(LookUpDEFDeficiencyCodeTable)] =
                LookUpDEFDeficiencyCodeTable,
            [typeof(LookUpDEFDeficiencyCodeHospitalLinkTable)] =
                LookUpDEFDeficiencyCodeHospitalLinkTable,
            [typeof(LookUpDEFDeficiencyCodeInterchangeTable)] =
                LookUpDEFDeficiencyCodeInterchangeTable,
            [typeof(LookUpDEFDeficiencyCodeRegionLinkTable)] =
                LookUpDEFDeficiencyCodeRegionLinkTable,
            [typeof(LookUpDEFStatusTable)] =
                LookUpDEFStatusTable,
            [typeof(LookUpDEFStatusHospitalLinkTable)] =
                LookUpDEFStatusHospitalLinkTable,
            [typeof(LookUpDEFStatusInterchangeTable)] =
                LookUpDEFStatusInterchangeTable,
            [typeof(LookUpDEFStatusRegionLinkTable)] =
                LookUpDEFStatusRegionLinkTable,
            [typeof(LookUpEDPresentingComplaintInterchangeTable)] =
                LookUpEDPresentingComplaintInterchangeTable,
            [typeof(LookUpEDPresentingComplaintsTable)] =
                LookUpEDPresentingComplaintsTable,
            [typeof(LookUpEDPresentingComplaintsHospitalLinkTable)] =
                LookUpEDPresentingComplaintsHospitalLinkTable,
            [typeof(LookUpEDPresentingComplaintsRegionLinkTable)] =
                LookUpEDPresentingComplaintsRegionLinkTable,
            [typeof(LookUpInstitutionHospitalLinkTable)] =
                LookUpInstitutionHospitalLinkTable,
            [typeof(LookUpInstitutionInterchangeTable)] =
                LookUpInstitutionInterchangeTable,
            [typeof(LookUpInstitutionRegionLinkTable)] =
                LookUpInstitutionRegionLinkTable,
            [typeof(LookUpInstitutionsTable)] =
                LookUpInstitutionsTable,
            [typeof(LookUpLanguageInterchangeTable)] =
                LookUpLanguageInterchangeTable,
            [typeof(LookUpLanguageIRRSTable)] =
                LookUpLanguageIRRSTable,
            [typeof(LookUpLanguageIRRSHospitalLinkTable)] =
                LookUpLanguageIRRSHospitalLinkTable,
            [typeof(LookUpLanguageIRRSInterchangeTable)] =
                LookUpLanguageIRRSInterchangeTable,
            [typeof(LookUpLanguageIRRSRegionLinkTable)] =
                LookUpLanguageIRRSRegionLinkTable,
            [typeof(LookUpLanguagesTable)] =
                LookUpLanguagesTable,
            [typeof(LookUpLanguagesHospitalLinkTable)] =
                LookUpLanguagesHospitalLinkTable,
            [typeof(LookUpLanguagesRegionLinkTable)] =
                LookUpLanguagesRegionLinkTable,
            [typeof(LookUpLOCBorrowerTable)] =
                LookUpLOCBorrowerTable,
            [typeof(LookUpLOCBorrowerHospitalLinkTable)] =
                LookUpLOCBorrowerHospitalLinkTable,
            [typeof(LookUpLOCBorrowerInterchangeTable)] =
                LookUpLOCBorrowerInterchangeTable,
            [typeof(LookUpLOCBorrowerRegionLinkTable)] =
                LookUpLOCBorrowerRegionLinkTable,
            [typeof(LookUpLOCLocationTable)] =
                LookUpLOCLocationTable,
            [typeof(LookUpLOCLocationHospitalLinkTable)] =
                LookUpLOCLocationHospitalLinkTable,
            [typeof(LookUpLOCLocationInterchangeTable)] =
                LookUpLOCLocationInterchangeTable,
            [typeof(LookUpLOCLocationRegionLinkTable)] =
                LookUpLOCLocationRegionLinkTable,
            [typeof(LookUpLOCLocationTypeTable)] =
                LookUpLOCLocationTypeTable,
            [typeof(LookUpLOCLocationTypeHospitalLinkTable)] =
                LookUpLOCLocationTypeHospitalLinkTable,
            [typeof(LookUpLOCLocationTypeInterchangeTable)] =
                LookUpLOCLocationTypeInterchangeTable,
            [typeof(LookUpLOCLocationTypeRegionLinkTable)] =
                LookUpLOCLocationTypeRegionLinkTable,
            [typeof(LookUpLOCRequestPriorityTable)] =
                LookUpLOCRequestPriorityTable,
            [typeof(LookUpLOCRequestPriorityHospitalLinkTable)] =
                LookUpLOCRequestPriorityHospitalLinkTable,
            [typeof(LookUpLOCRequestPriorityInterchangeTable)] =
                LookUpLOCRequestPriorityInterchangeTable,
            [typeof(LookUpLOCRequestPriorityRegionLinkTable)] =
                LookUpLOCRequestPriorityRegionLinkTable,
            [typeof(LookUpLOCTransactionTypeTable)] =
                LookUpLOCTransactionTypeTable,
            [typeof(LookUpLOCTransactionTypeHospitalLinkTable)] =
                LookUpLOCTransactionTypeHospitalLinkTable,
            [typeof(LookUpLOCTransactionTypeInterchangeTable)] =
                LookUpLOCTransactionTypeInterchangeTable,
            [typeof(LookUpLOCTransactionTypeRegionLinkTable)] =
                LookUpLOCTransactionTypeRegionLinkTable,
            [typeof(LookUpMBTransferFacilitiesTable)] =
                LookUpMBTransferFacilitiesTable,
            [typeof(LookUpMBTransferFacilityHospitalLinkTable)] =
                LookUpMBTransferFacilityHospitalLinkTable,
            [typeof(LookUpMBTransferFacilityInterchangeTable)] =
                LookUpMBTransferFacilityInterchangeTable,
            [typeof(LookUpMBTransferFacilityRegionLinkTable)] =
                LookUpMBTransferFacilityRegionLinkTable,
            [typeof(LookUpMISCodeHospitalLinkTable)] =
                LookUpMISCodeHospitalLinkTable,
            [typeof(LookUpMISCodeInterchangeTable)] =
                LookUpMISCodeInterchangeTable,
            [typeof(LookUpMISCodeRegionLinkTable)] =
                LookUpMISCodeRegionLinkTable,
            [typeof(LookUpMISCodesTable)] =
                LookUpMISCodesTable,
            [typeof(LookUpModuleTypeTable)] =
                LookUpModuleTypeTable,
            [typeof(LookUpNurseAreaHospitalLinkTable)] =
                LookUpNurseAreaHospitalLinkTable,
            [typeof(LookUpNurseAreaInterchangeTable)] =
                LookUpNurseAreaInterchangeTable,
            [typeof(LookUpNurseAreaRegionLinkTable)] =
                LookUpNurseAreaRegionLinkTable,
            [typeof(LookUpNurseAreasTable)] =
                LookUpNurseAreasTable,
            [typeof(LookUpPatientServiceHospitalLinkTable)] =
                LookUpPatientServiceHospitalLinkTable,
            [typeof(LookUpPatientServiceInterchangeTable)] =
                LookUpPatientServiceInterchangeTable,
            [typeof(LookUpPatientServiceRegionLinkTable)] =
                LookUpPatientServiceRegionLinkTable,
            [typeof(LookUpPatientServicesTable)] =
                LookUpPatientServicesTable,
            [typeof(LookUpPostalCodeInterchangeTable)] =
                LookUpPostalCodeInterchangeTable,
            [typeof(LookUpPostalCodesTable)] =
                LookUpPostalCodesTable,
            [typeof(LookUpProjectHospitalLinkTable)] =
                LookUpProjectHospitalLinkTable,
            [typeof(LookUpProjectInterchangeTable)] =
                LookUpProjectInterchangeTable,
            [typeof(LookUpProjectRegionLinkTable)] =
                LookUpProjectRegionLinkTable,
            [typeof(LookUpProjectDataFieldTable)] =
                LookUpProjectDataFieldTable,
            [typeof(LookUpProjectDataFieldHospitalLinkTable)] =
                LookUpProjectDataFieldHospitalLinkTable,
            [typeof(LookUpProjectDataFieldInterchangeTable)] =
                LookUpProjectDataFieldInterchangeTable,
            [typeof(LookUpProjectDataFieldRegionLinkTable)] =
                LookUpProjectDataFieldRegionLinkTable,
            [typeof(LookUpProjectsTable)] =
                LookUpProjectsTable,
            [typeof(LookUpProviderServiceHospitalLinkTable)] =
                LookUpProviderServiceHospitalLinkTable,
            [typeof(LookUpProviderServiceInterchangeTable)] =
                LookUpProviderServiceInterchangeTable,
            [typeof(LookUpProviderServiceRegionLinkTable)] =
                LookUpProviderServiceRegionLinkTable,
            [typeof(LookUpProviderServiceListTable)] =
                LookUpProviderServiceListTable,
            [typeof(LookUpProviderServicesTable)] =
                LookUpProviderServicesTable,
            [typeof(LookUpRehabClientGroupTable)] =
                LookUpRehabClientGroupTable,
            [typeof(LookUpRehabClientGroupHospitalLinkTable)] =
                LookUpRehabClientGroupHospitalLinkTable,
            [typeof(LookUpRehabClientGroupInterchangeTable)] =
                LookUpRehabClientGroupInterchangeTable,
            [typeof(LookUpRehabClientGroupRegionLinkTable)] =
                LookUpRehabClientGroupRegionLinkTable,
            [typeof(LookUpReportsTable)] =
                LookUpReportsTable,
            [typeof(LookUpReportsHospitalLinkTable)] =
                LookUpReportsHospitalLinkTable,
            [typeof(LookUpReportsRegionLinkTable)] =
                LookUpReportsRegionLinkTable,
            [typeof(LookUpResidenceCodeHospitalLinkTable)] =
                LookUpResidenceCodeHospitalLinkTable,
            [typeof(LookUpResidenceCodeInterchangeTable)] =
                LookUpResidenceCodeInterchangeTable,
            [typeof(LookUpResidenceCodeRegionLinkTable)] =
                LookUpResidenceCodeRegionLinkTable,
            [typeof(LookUpResidenceCodesTable)] =
                LookUpResidenceCodesTable,
            [typeof(LookUpROIAuthorizationTypeTable)] =
                LookUpROIAuthorizationTypeTable,
            [typeof(LookUpROIAuthorizationTypeHospitalLinkTable)] =
                LookUpROIAuthorizationTypeHospitalLinkTable,
            [typeof(LookUpROIAuthorizationTypeInterchangeTable)] =
                LookUpROIAuthorizationTypeInterchangeTable,
            [typeof(LookUpROIAuthorizationTypeRegionLinkTable)] =
                LookUpROIAuthorizationTypeRegionLinkTable,
            [typeof(LookUpROIContactsTable)] =
                LookUpROIContactsTable,
            [typeof(LookUpROIContactsHospitalLinkTable)] =
                LookUpROIContactsHospitalLinkTable,
            [typeof(LookUpROIContactsInterchangeTable)] =
                LookUpROIContactsInterchangeTable,
            [typeof(LookUpROIContactsRegionLinkTable)] =
                LookUpROIContactsRegionLinkTable,
            [typeof(LookUpROIRequestersTable)] =
                LookUpROIRequestersTable,
            [typeof(LookUpROIRequestersHospitalLinkTable)] =
                LookUpROIRequestersHospitalLinkTable,
            [typeof(LookUpROIRequestersInterchangeTable)] =
                LookUpROIRequestersInterchangeTable,
            [typeof(LookUpROIRequestersRegionLinkTable)] =
                LookUpROIRequestersRegionLinkTable,
            [typeof(LookUpROIRequestTypesTable)] =
                LookUpROIRequestTypesTable,
            [typeof(LookUpROIRequestTypesHospitalLinkTable)] =
                LookUpROIRequestTypesHospitalLinkTable,
            [typeof(LookUpROIRequestTypesInterchangeTable)] =
                LookUpROIRequestTypesInterchangeTable,
            [typeof(LookUpROIRequestTypesRegionLinkTable)] =
                LookUpROIRequestTypesRegionLinkTable,
            [typeof(LookUpROISentItemTypesTable)] =
                LookUpROISentItemTypesTable,
            [typeof(LookUpROISentItemTypesHospitalLinkTable)] =
                LookUpROISentItemTypesHospitalLinkTable,
            [typeof(LookUpROISentItemTypesInterchangeTable)] =
                LookUpROISentItemTypesInterchangeTable,
            [typeof(LookUpROISentItemTypesRegionLinkTable)] =
                LookUpROISentItemTypesRegionLinkTable,
            [typeof(LookUpSCUCodeHospitalLinkTable)] =
                LookUpSCUCodeHospitalLinkTable,
            [typeof(LookUpSCUCodeInterchangeTable)] =
                LookUpSCUCodeInterchangeTable,
            [typeof(LookUpSCUCodeRegionLinkTable)] =
                LookUpSCUCodeRegionLinkTable,
            [typeof(LookUpSCUCodesTable)] =
                LookUpSCUCodesTable,
            [typeof(LookUpSensitvityLevelTable)] =
                LookUpSensitvityLevelTable,
            [typeof(LookUpSensitvityLevelHospitalLinkTable)] =
                LookUpSensitvityLevelHospitalLinkTable,
            [typeof(LookUpSensitvityLevelInterchangeTable)] =
                LookUpSensitvityLevelInterchangeTable,
            [typeof(LookUpSensitvityLevelRegionLinkTable)] =
                LookUpSensitvityLevelRegionLinkTable,
            [typeof(LookUpSiteHospitalLinkTable)] =
                LookUpSiteHospitalLinkTable,
            [typeof(LookUpSiteInterchangeTable)] =
                LookUpSiteInterchangeTable,
            [typeof(LookUpSiteRegionLinkTable)] =
                LookUpSiteRegionLinkTable,
            [typeof(LookUpSitesTable)] =
                LookUpSitesTable,
            [typeof(LookUpPRVDRHospitalLinkTable)] =
                LookUpPRVDRHospitalLinkTable,
            [typeof(LookUpPRVDRInterchangeTable)] =
                LookUpPRVDRInterchangeTable,
            [typeof(LookUpPRVDRLookUpTable)] =
                LookUpPRVDRLookUpTable,
            [typeof(LookUpPRVDRRegionLinkTable)] =
                LookUpPRVDRRegionLinkTable,
            [typeof(LookUpREGNInterchangeTable)] =
                LookUpREGNInterchangeTable,
            [typeof(LookUpREGNLookUpTable)] =
                LookUpREGNLookUpTable,
            [typeof(LookUpUSERHospitalLinkTable)] =
                LookUpUSERHospitalLinkTable,
            [typeof(LookUpUSERInterchangeTable)] =
                LookUpUSERInterchangeTable,
            [typeof(LookUpUSERProfileTable)] =
                LookUpUSERProfileTable,
            [typeof(LookUpUSERRegionLinkTable)] =
                LookUpUSERRegionLinkTable,
            [typeof(LookUpVHRecordTable)] =
                LookUpVHRecordTable,
            [typeof(LookUpVOLRecordTable)] =
                LookUpVOLRecordTable,
        };

        /// <summary>
        /// Same lookup as the Type overload; the ICachedTable constraint applies only here, so it
        /// limits which types can be asked for by generic argument but not which can be stored.
        /// </summary>
        public static string GetQuery<T>() where T : ICachedTable
        {
            return GetQuery(typeof(T));
        }
        /// <summary>
        /// Lookup is by exact Type equality, so a class derived from a registered type, or an
        /// interface the type implements, does not match its entry. A null key makes TryGetValue
        /// throw ArgumentNullException before the check below runs.
        /// </summary>
        public static string GetQuery(Type key)
        {
            // TryGetValue does a single hash lookup and leaves qry null when the key is absent, so
            // the result is returned only on a hit.
            if (!queries.TryGetValue(key, out var qry))
            {
                // The exception names only the parameter "key", not the requested type; for
                // example GetQuery(typeof(string)) throws here because no string key is
                // registered.
                throw new ArgumentOutOfRangeException(nameof(key));
            }
            return qry;
        }
        /// <summary>
        /// Unlike GetQuery&lt;T&gt;, this overload has no ICachedTable constraint, so a type
        /// registered through it may be readable only through the non-generic GetQuery.
        /// </summary>
        public static void Add<T>(string queryText)
        {
            Add(typeof(T), queryText);
        }
        /// <summary>
        /// Registers or overrides the query text for a key at run time; the text is stored as
        /// given, without any check that it is valid SQL.
        /// </summary>
        public static void Add(Type key, string queryText)
        {
           // Indexer assignment adds a new entry or replaces an existing one, so calling Add for a
           // type already in the initializer swaps its query for every later GetQuery call. A null
           // key throws ArgumentNullException; a null queryText is stored, and GetQuery then
           // returns null for that type without throwing.
           queries[key] = queryText;
        }
        /// <summary>
        /// Returns the same dictionary object under a read-only interface rather than a snapshot,
        /// so later Add calls show up through it, and an Add made while a caller is enumerating it
        /// invalidates that enumerator.
        /// </summary>
        public static IReadOnlyDictionary<Type, string> Queries => queries;
    }
}
