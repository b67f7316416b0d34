/*
 * Declares the late-bound COM contract through which a client drives the engine behind it. Plain
 * string setters and code-plus-occurrence setters load a case, two Calculate methods return only a
 * bool, and string getters read the results back. Nearly every value crosses as text, so callers
 * format inputs and parse outputs themselves; only occurrence or index arguments and three setters
 * use int or bool. The interface holds no state and imposes no call order, so any required
 * sequence or shared data lives in the implementing class.
 */
using System;
using System.Runtime.InteropServices;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// InterfaceIsIDispatch exposes the members only as a dispinterface, so clients reach them
    /// through IDispatch by DispId and not through a vtable. Reordering members therefore does not
    /// break callers, but changing a DispId or this Guid does, because those are the identities
    /// that registered and late-bound clients rely on. DispIds 19 and 31 are not assigned anywhere
    /// in the interface. Every DispId must stay unique within it.
    /// </summary>
    [Guid("14B35EEF-BFE7-43C3-BF35-95731F56EC5A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface M20GrouperInterface
    {
        #region "SetCode"
        /// <summary>
        /// Discharge Disp
        /// </summary>
        [DispId(1)]
        void SetDischargeDisp(string a);
        /// <summary>
        /// Entry Code
        /// </summary>
        [DispId(2)]
        void SetEntryCode(string a);
        /// <summary>
        /// GA
        /// </summary>
        [DispId(3)]
        void SetGestationalAge(string a);

        /// <summary>
        /// Age
        /// </summary>
        [DispId(4)]
        void SetAgeCode(string a);
        /// <summary>
        /// Age UNITS
        /// </summary>
        [DispId(5)]
        void SetAgeUnits(string a);

        /// <summary>
        /// Transfer From
        /// </summary>
        [DispId(6)]
        void SetTransferFrom(string a);
        /// <summary>
        /// Transfer To
        /// </summary>
        [DispId(7)]
        void SetTransferTo(string a);

        /// <summary>
        /// ChartLOS
        /// </summary>
        [DispId(8)]
        void SetAcuteLengthOfStay(string a);

        /// <summary>
        /// LOS
        /// </summary>
        [DispId(9)]
        void SetLengthOfStay(string a);

        /// <summary>
        /// Gender
        /// </summary>
        [DispId(10)]
        void SetGender(string a);

        /// <summary>
        /// Grouper Year
        /// </summary>
        [DispId(11)]
        void SetGrouperYear(string a);

        /// <summary>
        /// Patient Weight
        /// </summary>
        [DispId(12)]
        void SetWeight(string a);

        /// <summary>
        /// Inst Type
        /// </summary>
        [DispId(13)]
        void SetInstType(string a);

        /// <summary>
        /// Intervention sequence used
        /// </summary>
        [DispId(14)]
        string GetInterventionSeqUsed();

        /// <summary>
        /// Intervention used
        /// </summary>
        [DispId(15)]
        string GetInterventionUsed();

        /// <summary>
        /// Set UID
        /// </summary>
        [DispId(16)]
        void SetUID(string a);

        /// <summary>
        /// Flagged Interv Count Code
        /// </summary>
        [DispId(17)]
        string GetFlaggedIntervCountCode();
        /// <summary>
        /// Flagged Interv Event Count
        /// </summary>
        [DispId(18)]
        string GetIntervEventCount();
        /// <summary>
        /// Flagged Interv Return
        /// </summary>
        [DispId(20)]
        string GetFlaggedIntervReturn();


        /// <summary>
        /// Diagnosis
        /// </summary>
        [DispId(21)]
        void SetDiagnosisCode(string DiagCode, int DiagOcc);
        /// <summary>
        /// Role
        /// </summary>
        [DispId(22)]
        void SetDiagnosisType(string DiagTypeCode, int DiagTypeOcc);
        /// <summary>
        /// Set Intervention
        /// </summary>
        [DispId(23)]
        void SetInterventionCode(string IntervCode, int IntervOcc);
        /// <summary>
        /// Set Intervention Ext Char
        /// </summary>
        [DispId(24)]
        void SetInterventionExtCode(string IntervExtCode, int IntervExtOcc);

        /// <summary>
        /// Like the setters just above, this takes a code and an int occurrence. No other key is
        /// passed, so the occurrence number is the only thing that can tie this value to the code,
        /// extent, status, out-of-hospital, anaesthetic and date values set for the same entry. The
        /// interface places no bound on the occurrence; the accepted range is set by the
        /// implementation.
        /// </summary>
        [DispId(25)]
        void SetInterventionLocCode(string IntervLocCode, int IntervLocOcc);

        [DispId(26)]
        void SetInterventionStatusCode(string IntervStatusCode, int IntervStatusOcc);

        [DispId(27)]
        void SetInterventionOOHCode(string IntervOOHCode, int IntervOOHOcc);

        [DispId(28)]
        void SetInterventionAnestCode(string IntervAnestCode, int IntervAnestOcc);

        /// <summary>
        /// The zz prefix is part of the dispatch name as it stands. The member still has a fixed
        /// DispId, so late-bound clients can call it like any other. Renaming it would break
        /// callers that look it up by name through GetIDsOfNames.
        /// </summary>
        [DispId(29)]
        void zzSetInterventionEpisode(string IntervEpisode, int IntervEpisodeOcc);

        [DispId(30)]
        void SetInterventionDate(string IntervDate, int IntervDateOcc);

        /// <summary>
        /// The bool result says nothing beyond that. Any detail has to be read through the string
        /// getters, and GetGrouperError is the only member whose name refers to errors.
        /// </summary>
        [DispId(32)]
        bool CalculateCMG();

        /// <summary>
        /// Server and database names are passed as bare strings. Nothing in the contract checks
        /// their format or connects to anything when they are set.
        /// </summary>
        [DispId(33)]
        void SetServerName(string a);

        [DispId(34)]
        void SetDatabaseName(string a);

        /// <summary>
        /// Results come back as strings even where they look numeric, so a caller adding or
        /// comparing them must parse them and handle an empty or non-numeric return.
        /// </summary>
        [DispId(35)]
        string GetCMGValue();

        [DispId(36)]
        string GetELOS();

        [DispId(37)]
        string GetDPG();

        [DispId(38)]
        string GetTRIM();

        [DispId(39)]
        string GetDPGRIW();

        [DispId(40)]
        string GetDPGRIWReturn();

        [DispId(41)]
        string GetMCCValue();

        [DispId(42)]
        string GetRIWValue();

        [DispId(43)]
        string GetIEVCode();

        [DispId(44)]
        string GetIEVReturn();

        [DispId(45)]
        string GetOOHReturn();

        [DispId(46)]
        string GetOOHCountCode();

        [DispId(47)]
        string GetOOHPTCA();

        [DispId(48)]
        string GetOOHCardiac();

        [DispId(49)]
        string GetOOHPacemaker();

        [DispId(50)]
        string GetGrouperError();

        /// <summary>
        /// This is the one input-side member that returns a bool. It takes a record identifier
        /// rather than individual field values.
        /// </summary>
        [DispId(51)]
        bool zzPopulateTestDate(string RecId);

        /// <summary>
        /// This and the next member read back values keyed by the same int occurrence that
        /// SetDiagnosisCode and SetDiagnosisType take. A caller can use them to check what was
        /// stored at a given slot.
        /// </summary>
        [DispId(52)]
        string zzGetDiagnosisCode(int DiagOcc);

        [DispId(53)]
        string zzGetDiagnosisTypes(int DiagOcc);

        [DispId(54)]
        string GetRIWDollarValue();

        [DispId(55)]
        void SetInstNumber(string a);

        /// <summary>
        /// No blank line separates this member from the next, but each still has its own DispId
        /// attribute. That attribute, not the source layout, binds the member.
        /// </summary>
        [DispId(56)]
        void SetFlagRecord(string a);
        [DispId(57)]
        string GetCMGDescription();

        [DispId(58)]
        string GetDPGDescription();

        [DispId(59)]
        void SetOptimizeExpiry(string a);

        [DispId(60)]
        void SetOptimizeOccurrence(string a);

        [DispId(61)]
        string GetIP_RI_Level();

        [DispId(62)]
        string GetIP_RIW_ATypical_Code();

        [DispId(63)]
        string GetAgeCategoryCode();

        [DispId(64)]
        string GetComorbidity_Level();

        [DispId(65)]
        string GetACWValue();

        [DispId(66)]
        string GetMACValue();

        [DispId(67)]
        string GetCACSValue();

        [DispId(68)]
        string GetCACSDescription();

        /// <summary>
        /// This plain string setter sits next to CalculateCACS, the second calculation entry point.
        /// Like CalculateCMG, it reports only success or failure as a bool.
        /// </summary>
        [DispId(69)]
        void SetProgramCode(string a);

        [DispId(70)]
        bool CalculateCACS();

        [DispId(71)]
        string GetMCCPartition();

        [DispId(72)]
        string GetCMG_AverageAcuteLOS();

        [DispId(73)]
        string GetCMG_10th_Percentile();

        [DispId(74)]
        string GetCMG_25th_Percentile();

        [DispId(75)]
        string GetCMG_50th_Percentile();

        [DispId(76)]
        string GetFI_CardioversionFlag();

        [DispId(77)]
        string GetFI_CellSaverFlag();

        [DispId(78)]
        string GetFI_ChemotherapyFlag();

        [DispId(79)]
        string GetFI_DialysisFlag();

        [DispId(80)]
        string GetFI_HeartResuscitationFlag();

        [DispId(81)]
        string GetFI_MechanicalVentGreat96Hours();

        [DispId(82)]
        string GetFI_MechanicalVentLess96Hours();

        [DispId(83)]
        string GetFI_FeedingTubeFlag();

        [DispId(84)]
        string GetFI_ParacentesisFlag();

        [DispId(85)]
        string GetFI_ParenteralNutritionFlag();

        [DispId(86)]
        string GetFI_PleurocentesisFlag();

        [DispId(87)]
        string GetFI_RadiotherapyFlag();

        [DispId(88)]
        string GetFI_TracheostomyFlag();

        [DispId(89)]
        string GetFI_VascularAccessDdeviceFlag();

        /// <summary>
        /// Parameters here are named value instead of a, which matters only to clients that pass
        /// named arguments. Such clients resolve parameter names through IDispatch.
        /// </summary>
        [DispId(90)]
        void SetMISCode(string value);

        [DispId(91)]
        string GetPAC10();

        [DispId(92)]
        void SetAdmitDate(string value);

        [DispId(93)]
        string GetFI_BIOPSY_Flag();

        [DispId(94)]
        string GetFI_ENDOSCOPY_Flag();

        [DispId(95)]
        string GetComorbidityTotalFactor();

        [DispId(96)]
        string GetInpatientRITotalFactor();

        [DispId(97)]
        string GetInterventionEpisode();

        [DispId(98)]
        string GetInterventionAttributeStatus();

        [DispId(99)]
        string GetInterventionAttributeLocation();

        [DispId(100)]
        string GetInterventionAttributeExtent();

        [DispId(101)]
        string GetCMGReturnCode();

        [DispId(102)]
        void SetAmbulatoryCareType(string value);

        [DispId(103)]
        void SetModeOfVisit(string value);

        [DispId(104)]
        void SetPreDeliveryDays(string value);

        [DispId(105)]
        void SetLevelCode(string value);

        [DispId(106)]
        void SetEDVisitIndicator(string value);

        [DispId(107)]
        string GetCACSAgeCategory();

        [DispId(108)]
        string GetCACSAnaesthetic();

        [DispId(109)]
        string GetMIT_Total_Count();

        [DispId(110)]
        string GetCACSPartitionCode();

        [DispId(111)]
        string GetCACSInterventionUsed();

        [DispId(112)]
        string GetCACSInterventionUsed_CIHI();

        [DispId(113)]
        string GetInterventionUsed_CIHI();

        [DispId(114)]
        string GetCACSInterventionStatueUsed_CIHI();

        [DispId(115)]
        string GetCACSInterventionLocationUsed_CIHI();

        [DispId(116)]
        string GetCACSInterventionExtentionUsed_CIHI();

        /// <summary>
        /// The int selects which category to read, and GetMIT_Category_Count takes the same kind of
        /// index. An index outside the range the implementation supports is not guarded at this
        /// level.
        /// </summary>
        [DispId(117)]
        string GetMIT_Category(int value);

        [DispId(118)]
        string GetMIT_Category_Count(int value);

        [DispId(119)]
        string GetCACS_HBAM();

        [DispId(120)]
        string GetCACS_BaseRIW();

        [DispId(121)]
        void SetProvince(string value);

        /// <summary>
        /// This follows the same code-plus-occurrence pattern as the diagnosis and intervention
        /// setters, with its own occurrence numbering.
        /// </summary>
        [DispId(122)]
        void SetSCUNumber(string SCUNumber, int SCUOccurrence);

        [DispId(123)]
        string GetHIG_Code();

        [DispId(124)]
        string GetHIG_Weight();

        [DispId(125)]
        string GetHIG_SCU_Flag();

        [DispId(126)]
        string GetHIG_Palliative_Care_Flag();

        [DispId(127)]
        string GetHIG_HomeCare_Flag();

        [DispId(128)]
        string GetHIG_Maternal_Age_Flag();

        [DispId(129)]
        string GetHIG_OOH_Flag();

        [DispId(130)]
        string GetHIG_FI_Total_Count();

        [DispId(131)]
        string GetHIG_Age_Category_Code();

        [DispId(132)]
        string GetHIG_Atypical_Code();

        [DispId(133)]
        string GetHIG_LongStay_Trim_Days();

        [DispId(134)]
        string GetHIG_ShortStay_Trim_Days();

        [DispId(135)]
        string GetHIG_ELOS();

        [DispId(136)]
        string GetHIG_Code_Description();

        /// <summary>
        /// Together with the two setters after it, this passes a bool. Through IDispatch that
        /// travels as a VARIANT_BOOL, so script clients supply True or False, not a string.
        /// </summary>
        [DispId(137)]
        void SetHIGPermission(bool value);

        [DispId(138)]
        void SetCACSONPermission(bool value);

        [DispId(139)]
        void SetIs30(bool value);

        [DispId(140)]
        void SetTransferToType(string value);

        [DispId(141)]
        string GetFI_ECMO_FLAG();

        [DispId(142)]
        string GetMedicalCMG();

        [DispId(143)]
        string GetInpatientTypicalRIW();

        [DispId(144)]
        string GetFlaggedInterventionStatusCode();

        [DispId(145)]
        string GetHIG_PERDIEM_FACTOR();

        [DispId(146)]
        void SetTransferFromType(string value);

        /// <summary>
        /// Each ED setter pairs a string with an int occurrence, using camelCase parameter names.
        /// Renaming these parameters would break callers that pass them by name through IDispatch.
        /// </summary>
        [DispId(147)]
        void SetEDDischargeDiagnosisCode(string diagCode, int diagOcc);

        [DispId(148)]
        void SetEDInterventionPickList(string interventionPickList, int pickListOcc);

        [DispId(149)]
        void SetEDInvestigativeTechnology(string investigativeTechnology, int investOcc);

        /// <summary>
        /// This number is passed as a string and shares the investOcc index style of
        /// SetEDInvestigativeTechnology. A caller pairing the two would pass the same occurrence to
        /// both.
        /// </summary>
        [DispId(150)]
        void SetEDNumberInvestigativeTechnology(string numberInvestigativeTechnology, int investOcc);

        /// <summary>
        /// This is a string input even though its name refers to a cost. Formatting of the amount
        /// is left to the caller and the implementation.
        /// </summary>
        [DispId(151)]
        void SetCostPerRIW(string value);

        [DispId(152)]
        void SetEDInterventionValueSet(string interventionValue, int intervOcc);

        [DispId(153)]
        string GetHL_CMG();

        [DispId(154)]
        string GetCMGCareLevel();

        [DispId(155)]
        string GetCMGProviderService();

        [DispId(156)]
        string GetCMGProviderServiceGroup();

        [DispId(157)]
        string GetCACSReturnCode();

        /// <summary>
        /// DispId 158 is the highest assigned. A member added after it needs an id not already in
        /// use, because a duplicate would make IDispatch resolve two names to one member.
        /// </summary>
        [DispId(158)]
        string GetCMGTransplantFlag();
        #endregion
    }
}
