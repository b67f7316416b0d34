namespace LORLANIX.ClassInterfaces
{
	#region Constants

	/// <summary>
	/// Constant values for Simple Data Structure Class
	/// </summary>
	public static class FieldKeysSDS	
	{
		///<summary>Record ID (FK20001)</summary>
		public const string RecordID             =            "FK20001";

		///<summary>Module Type data field (FK20002)</summary>
		public const string ModuleType           =            "FK20002";

		///<summary>Module ID data field (FK20003)</summary>
		public const string ModuleID             =            "FK20003";

		///<summary>Module Link data field (FK20004)</summary>
		public const string ModuleLink           =            "FK20004";

        ///<summary>Hidden Chart data field (FK20005)</summary>

        public const string HiddenChartNumber = "FK20005";

		///<summary>Link data field (FK20006)</summary>
		public const string LinkID               =            "FK20006";

		///<summary>Visit Date data field (FK20007)</summary>
		public const string VisitDate            =            "FK20007";

		///<summary>Visit Time data field (FK20008)</summary>
		public const string VisitTime            =            "FK20008";

		///<summary>Record Type data field (FK20009)</summary>
		public const string RecordType			=            "FK20009";

		///<summary>Batch Record Filler data field (FK20010)</summary>
		public const string BatchRecordFiller         =            "FK20010";

		///<summary>Visit Diagnosis Code data field (FK29999)</summary>
		public const string VisitDiagnosisCode            =            "FK29999";

		///<summary>Visit Intervention Code data field (FK29998)</summary>
		public const string VisitInterventionCode            =            "FK29998";

		///<summary>Is Abstract Profiling data field (FK29997)</summary>
		public const string IsAbstractProfile            =            "FK29997";

		///<summary>Abstract Profile Name data field (FK29996)</summary>
		public const string AbstractProfileName       =            "FK29996";

		///<summary>Is User Save data field (FK29995)</summary>
		public const string IsUserSave            =            "FK29995";
		///<summary>Regional Link data field (FK20012)</summary>
		public const string RegionalLink               =            "FK20012";

		///<summary>Hospital Link data field (FK20013)</summary>
		public const string HospitalLink               =            "FK20013";

		///<summary>Institution Number data field (FK20014)</summary>
		public const string InstitutionNumber          =            "FK20014";

		///<summary>Batch Year data field (FK20015)</summary>
		public const string BatchYear                  =            "FK20015";

		///<summary>Batch Period data field (FK20016)</summary>
		public const string BatchPeriod                =            "FK20016";

		///<summary>Batch Number data field (FK20017)</summary>
		public const string BatchNumber                =            "FK20017";

		///<summary>Abstract Number data field (FK20018)</summary>
		public const string AbstractNumber             =            "FK20018";

		///<summary>Coder Number data field (FK20019)</summary>
		public const string CoderNumber                =            "FK20019";

		///<summary>Chart Number data field (FK20020)</summary>
		public const string ChartNumber                =            "FK20020";

		///<summary>Volume Number data field (FK20021)</summary>
		public const string VolumeNumber               =            "FK20021";

		///<summary>Register Number data field (FK20022)</summary>
		public const string RegisterNumber             =            "FK20022";

		///<summary>Second Chart Register Number data field (FK20023)</summary>
		public const string SecondChartRegisterNumber  =            "FK20023";

		///<summary>Maternal Newborn Chart Number data field (FK20024)</summary>
		public const string MaternalNewbornChartNumber =            "FK20024";

		///<summary>Fix Chart Number data field (FK20025)</summary>
		public const string FixChartNumber             =            "FK20025";

		///<summary>Input Date data field (FK20026)</summary>
		public const string InputDate                  =            "FK20026";

		///<summary>Input Time data field (FK20027)</summary>
		public const string InputTime                  =            "FK20027";

		///<summary>Input Coder Number data field (FK20028)</summary>
		public const string InputCoderNumber           =            "FK20028";

		///<summary>Finish Date data field (FK20029)</summary>
		public const string FinishDate                 =            "FK20029";

		///<summary>Finish Time data field (FK20030)</summary>
		public const string FinishTime                 =            "FK20030";

		///<summary>User Code data field (FK20031)</summary>
		public const string UserCode                   =            "FK20031";

		///<summary>User Description data field (FK20032)</summary>
		public const string UserDescription            =            "FK20032";

		///<summary>Regional Patient ID data field (FK20033)</summary>
		public const string RegionalPatientID          =            "FK20033";

		///<summary>Universal Episode Identifier data field (FK20034)</summary>
		public const string UniversalEpisodeIdentifie            =            "FK20034";

		///<summary>Hospital Account Record data field (FK20035)</summary>
		public const string HospitalAccountRecord      =            "FK20035";

		///<summary>Interface Date data field (FK20036)</summary>
		public const string InterfaceDate              =            "FK20036";

		///<summary>Interface Time data field (FK20037)</summary>
		public const string InterfaceTime              =            "FK20037";

		///<summary>Interface Coder data field (FK20038)</summary>
		public const string InterfaceCoder             =            "FK20038";

		///<summary>Health Care Number data field (FK20102)</summary>
		public const string HealthCareNumber           =            "FK20102";

        /// <summary>Health Care Number (as card) version data field</summary>
        public const string HCNVersion = "FK20103";

		///<summary>Postal Code data field (FK20104)</summary>
		public const string PostalCode                 =            "FK20104";

		///<summary>Province/Territory data field (FK20105)</summary>
		public const string ResidenceCode              =            "FK20105";

		///<summary>Gender data field (FK20106)</summary>
		public const string Gender                     =            "FK20106";

		///<summary>Health Care Number Province data field (FK20107)</summary>
		public const string HCNProvince                =            "FK20107";

		///<summary>Responsible For Payment data field (FK20108)</summary>
		public const string ResponsibleForPayment      =            "FK20108";

		///<summary>Birth Date data field (FK20109)</summary>
		public const string BirthDate                  =            "FK20109";

		///<summary>Age Group data field (FK20110)</summary>
		public const string AgeGroup                   =            "FK20110";

		///<summary>Admission Age Number data field (FK20111)</summary>
		public const string AdmissionAgeNumber         =            "FK20111";

		///<summary>Admission Age Code data field (FK20112)</summary>
		public const string AdmissionAgeCode           =            "FK20112";

		///<summary>Birth Date Estimated data field (FK20113)</summary>
		public const string BirthDateEstimated         =            "FK20113";

		///<summary>Marital Status data field (FK20114)</summary>
		public const string MaritalStatus              =            "FK20114";

		///<summary>Last Name data field (FK20115)</summary>
		public const string LastName                   =            "FK20115";

		///<summary>Middle Name data field (FK20116)</summary>
		public const string MiddleName                 =            "FK20116";

		///<summary>First Name data field (FK20117)</summary>
		public const string FirstName                  =            "FK20117";

		///<summary>Maiden Name data field (FK20118)</summary>
		public const string MaidenName                 =            "FK20118";

		///<summary>Height data field (FK20119)</summary>
		public const string Height                     =            "FK20119";

		///<summary>Weight Kilo data field (FK20120)</summary>
		public const string WeightKilo                 =            "FK20120";

		///<summary>Indigenous Identity data field (FK20121)</summary>
		public const string IndigenousIdentity         =            "FK20121";

		///<summary>Racialized Groups data field (FK20122)</summary>
		public const string RacializedGroups           =            "FK20122";

		///<summary>Ancillary Field 11 data field (FK20211)</summary>
		public const string AncillaryField11           =            "FK20211";

		///<summary>Ancillary Field 12 data field (FK20212)</summary>
		public const string AncillaryField12           =            "FK20212";

		///<summary>Ancillary Field 13 data field (FK20213)</summary>
		public const string AncillaryField13           =            "FK20213";

		///<summary>Ancillary Field 14 data field (FK20214)</summary>
		public const string AncillaryField14           =            "FK20214";

		///<summary>Ancillary Field 15 data field (FK20215)</summary>
		public const string AncillaryField15           =            "FK20215";

		///<summary>Ancillary Field 16 data field (FK20216)</summary>
		public const string AncillaryField16           =            "FK20216";

		///<summary>Ancillary Field 17 data field (FK20217)</summary>
		public const string AncillaryField17           =            "FK20217";

		///<summary>Ancillary Field 18 data field (FK20218)</summary>
		public const string AncillaryField18           =            "FK20218";

		///<summary>Ancillary Field 19 data field (FK20219)</summary>
		public const string AncillaryField19           =            "FK20219";

		///<summary>Ancillary Field 20 data field (FK20220)</summary>
		public const string AncillaryField20           =            "FK20220";

		///<summary>Ancillary Field 21 data field (FK20221)</summary>
		public const string AncillaryField21           =            "FK20221";

		///<summary>Ancillary Field 22 data field (FK20222)</summary>
		public const string AncillaryField22           =            "FK20222";

		///<summary>Ancillary Field 23 data field (FK20223)</summary>
		public const string AncillaryField23           =            "FK20223";

		///<summary>Ancillary Field 24 data field (FK20224)</summary>
		public const string AncillaryField24           =            "FK20224";

		///<summary>Ancillary Field 25 data field (FK20225)</summary>
		public const string AncillaryField25           =            "FK20225";

		///<summary>Ancillary Field 26 data field (FK20226)</summary>
		public const string AncillaryField26           =            "FK20226";

		///<summary>Ancillary Field 27 data field (FK20227)</summary>
		public const string AncillaryField27           =            "FK20227";

		///<summary>Admission Date data field (FK20302)</summary>
		public const string AdmissionDate              =            "FK20302";

		///<summary>Admission Time data field (FK20303)</summary>
		public const string AdmissionTime              =            "FK20303";

		///<summary>Institution From data field (FK20304)</summary>
		public const string InstitutionFrom            =            "FK20304";

		///<summary>Admit Category data field (FK20305)</summary>
		public const string AdmitCategory              =            "FK20305";

		///<summary>Entry Code data field (FK20306)</summary>
		public const string EntryCode                  =            "FK20306";

		///<summary>Admit Ambulance data field (FK20307)</summary>
		public const string AdmitAmbulance             =            "FK20307";

		///<summary>Readmission Code data field (FK20308)</summary>
		public const string ReadmissionCode            =            "FK20308";

		///<summary>Date Patient Left ED data field (FK20309)</summary>
		public const string DatePatientLeftED          =            "FK20309";

		///<summary>Time Patient Left ED data field (FK20310)</summary>
		public const string TimePatientLeftED          =            "FK20310";

		///<summary>Wait Time ED data field (FK20311)</summary>
		public const string WaitTimeED                 =            "FK20311";

		///<summary>Date Decision Admit ED data field (FK20312)</summary>
		public const string DateDecisionAdmitED        =            "FK20312";

		///<summary>Time Decision Admit ED data field (FK20313)</summary>
		public const string TimeDecisionAdmitED        =            "FK20313";

		///<summary>Unplanned Readmission data field (FK20314)</summary>
		public const string UnplannedReadmission       =            "FK20314";

		///<summary>Admit Nurse Area data field (FK20315)</summary>
		public const string AdmitNurseArea             =            "FK20315";

		///<summary>Chief Complaint data field (FK20316)</summary>
		public const string ChiefComplaint             =            "FK20316";

		///<summary>Institution From Type data field (FK20317)</summary>
		public const string InstitutionFromType        =            "FK20317";

		///<summary>Discharge Date data field (FK20402)</summary>
		public const string DischargeDate              =            "FK20402";

		///<summary>Discharge Time data field (FK20403)</summary>
		public const string DischargeTime              =            "FK20403";

		///<summary>Institution To data field (FK20404)</summary>
		public const string InstitutionTo              =            "FK20404";

		///<summary>Discharge Disposition data field (FK20405)</summary>
		public const string DischargeDisposition       =            "FK20405";

		///<summary>Date Ready Discharge data field (FK20406)</summary>
		public const string DateReadyDischarge         =            "FK20406";

		///<summary>Discharge Nurse Area data field (FK20407)</summary>
		public const string DischargeNurseArea         =            "FK20407";

		///<summary>Newborn Discharge Date data field (FK20409)</summary>
		public const string NewbornDischargeDate       =            "FK20409";

		///<summary>Discharge Age Number data field (FK20410)</summary>
		public const string DischargeAgeNumber         =            "FK20410";

		///<summary>Discharge Age Code data field (FK20411)</summary>
		public const string DischargeAgeCode           =            "FK20411";

		///<summary>Institution To Type data field (FK20412)</summary>
		public const string InstitutionToType          =            "FK20412";

		///<summary>Weight data field (FK20502)</summary>
		public const string Weight                     =            "FK20502";

		///<summary>Abstract Overflow data field (FK20503)</summary>
		public const string AbstractOverflow           =            "FK20503";

		///<summary>Glasgow Coma Scale data field (FK20504)</summary>
		public const string GlasgowComaScale           =            "FK20504";

		///<summary>Unique Lifetime ID data field (FK20505)</summary>
		public const string UniqueLifetimeID           =            "FK20505";

		///<summary>Site Number data field (FK20506)</summary>
		public const string SiteNumber                 =            "FK20506";

		///<summary>Encounter Number data field (FK20507)</summary>
		public const string EncounterNumber            =            "FK20507";

		///<summary>MIS Code data field (FK20508)</summary>
		public const string MISCode                    =            "FK20508";

		///<summary>Visit nurse Area data field (FK20509)</summary>
		public const string VisitNurseArea             =            "FK20509";

		///<summary>Attending Physician data field (FK20510)</summary>
		public const string AttendingPhysician         =            "FK20510";

		///<summary>Referring Provider data field (FK20511)</summary>
		public const string ReferringProvider           =            "FK20511";

        /// <summary>
        /// Key for the sensitivity level of the record. Because this is a const, its value is
        /// compiled into every caller, so changing it means rebuilding all consumers and leaves
        /// values already stored under the old key unreachable.
        /// </summary>
        public const string SensitivityLevel = "FK20512";

		///<summary>A_TYPEM data field (FK20602)</summary>
		public const string MADE_AbstractType                =            "FK20602";

		///<summary>B_NUMM data field (FK20603)</summary>
		public const string MADE_DeclarationNumber           =            "FK20603";

		///<summary>ARDATE_M data field (FK20604)</summary> 
		public const string MADE_ERDateArrival               =            "FK20604";

		///<summary>ARTIME_M data field (FK20605)</summary> 
		public const string MADE_ERTimeArrival               =            "FK20605";

		///<summary>ERFROM_M data field (FK20606) </summary> 
		public const string MADE_TransferFromFacilityNumber  =            "FK20606";

		///<summary>ERTO_M data field (FK20607)</summary>
		public const string MADE_TransferToFacilityNumber    =            "FK20607";

		///<summary>HEALTH_ER data field (FK20608)</summary> 
		public const string MADE_MentalHealthElopements      =            "FK20608";

		///<summary>LEAV_M data field (FK20609)</summary> 
		public const string MADE_MentalHealthLeaveCertificates            =            "FK20609";

		///<summary>AUTOPSY_M data field (FK20610)</summary>
		public const string MADE_Autopsy                     =            "FK20610";

		///<summary>TOTALD data field (FK20611)</summary>
		public const string MADE_ALCDurationTotal            =            "FK20611";

		///<summary>G_PNAME data field (FK20702)</summary>
		public const string MADE_PreviousName                =            "FK20702";

		///<summary>G_TPM40 data field (FK20703)</summary>
		public const string MADE_TelephoneNumber             =            "FK20703";

		///<summary>G_PHA1 data field (FK20704)</summary>
		public const string MADE_PermanentHomeAddressLine1   =            "FK20704";

		///<summary>G_PHA2 data field (FK20705)</summary>
		public const string MADE_PermanentHomeAddressLine2   =            "FK20705";

		///<summary>G_HPNAME data field (FK20706)</summary> 
		public const string MADE_PatientRegistrantEmployer   =            "FK20706";

		///<summary>G_SNAME data field (FK20707)</summary> 
		public const string MADE_RegistrantSurname           =            "FK20707";

		///<summary>G_RNAME data field (FK20708)</summary> 
		public const string MADE_RegistrantGivenName         =            "FK20708";

		/// <summary>
		/// Expiry date of the health care number, kept alongside the other registrant details in
		/// the FK207xx range.
		/// </summary>
		public const string MADE_HCNExpiredDate              =            "FK20709";

		/// <summary>
		/// Count of transfer worksheet occurrences. Its key (FK20813) sits after the worksheet
		/// element keys (FK20802 to FK20812), so code that walks the keys in order must not assume
		/// the count comes first.
		/// </summary>
		public const string TransferWorksheetOccCount        =            "FK20813";

		///<summary>OCC_MOV data field (FK20802)</summary>
		public const string TransferWorksheetOccurrence      =            "FK20802";

		///<summary>CSERV_M data field (FK20803)</summary>
		public const string TransferWorksheetService         =            "FK20803";

		///<summary>B_TYPEM data field (FK20804)</summary> 
		public const string TransferWorksheetType            =            "FK20804";

		///<summary>DAYS data field (FK20805)</summary>
		public const string TransferWorksheetDays            =            "FK20805";

		///<summary>PRIOR_M data field (FK20806)</summary>
		public const string TransferWorksheetPriority        =            "FK20806";

		 ///<summary>NURAR_M data field (FK20807)</summary>
		public const string TransferWorksheetNurseArea       =            "FK20807";

		///<summary>NURUN_M data field (FK20808)</summary>
		public const string TransferWorksheetNurseUnits      =            "FK20808";

		///<summary>IDATE_M data field (FK20809)</summary>
		public const string TransferWorksheetInDate          =            "FK20809";

		///<summary>ITIME_M data field (FK20810)</summary>
		public const string TransferWorksheetInTime          =            "FK20810";

		///<summary>ODATE_M data field (FK20811)</summary>
		public const string TransferWorksheetOutDate         =            "FK20811";

		///<summary>OTIME_M data field (FK20812)</summary>
		public const string TransferWorksheetOutTime         =            "FK20812";

		///<summary>NSRVDR_M data field (FK20814)</summary>
		public const string TransferWorksheetProviderNumber  =            "FK20814";

		///<summary>CSERVD_M data field (FK20815)</summary>
		public const string TransferWorksheetProviderService =            "FK20815";

        /// <summary>
        /// Title key for the patient service block. It holds the first key of the block, FK20901.
        /// </summary>
        public const string PatientServiceTitle = "FK20901";

        /// <summary>
        /// Count of patient service occurrences. Its key (FK20912) follows the occurrence elements
        /// FK20902 to FK20911, not FK20901 before them.
        /// </summary>
        public const string PatientServiceOccCount           =            "FK20912";

		///<summary>OCC data field (FK20902)</summary>
		public const string PatientServiceOccurrence         =            "FK20902";

		///<summary>CSERV_A data field (FK20903)</summary>
		public const string PatientService                   =            "FK20903";

		///<summary>B_TYPEA data field (FK20904)</summary>
		public const string PatientServiceType               =            "FK20904";

		///<summary>DAYS data field (FK20905)</summary>
		public const string PatientServiceDays               =            "FK20905";

		///<summary>NURAR_A data field (FK20906)</summary>
		public const string PatientServiceNurseArea          =            "FK20906";

		///<summary>NURUN_A data field (FK20907)</summary>
		public const string PatientServiceNurseUnits         =            "FK20907";

		///<summary>IDATE_A data field (FK20908)</summary>
		public const string PatientServiceInDate             =            "FK20908";

		///<summary>ITIME_A data field (FK20909)</summary>
		public const string PatientServiceInTime             =            "FK20909";

		///<summary>ODATE_A data field (FK20910)</summary>
		public const string PatientServiceOutDate            =            "FK20910";

		///<summary>OTIME_A data field (FK20911)</summary>
		public const string PatientServiceOutTime            =            "FK20911";

		///<summary>OCC_PROV data field (FK21008)</summary>
		public const string ProviderOccCount                 =            "FK21008";

		///<summary>OCC_PROV data field (FK21002)</summary>
		public const string ProviderOccurrence               =            "FK21002";

		///<summary>B_TYPP data field (FK21003)</summary>
		public const string ProviderType                     =            "FK21003";

		///<summary>NSRVDR_P data field (FK21004)</summary>
		public const string ProviderNumber                   =            "FK21004";

		///<summary>CSERV_P data field (FK21005)</summary>
		public const string ProviderService                  =            "FK21005";

		///<summary>NMC data field (FK21006)</summary> 
		public const string ProviderNumberMedicalConsultations             =            "FK21006";

		///<summary>NNMC data field (FK21007)</summary>
		public const string ProviderNumberNonMedicalConsultations          =            "FK21007";

		/// <summary>
		/// Count of diagnosis occurrences, keyed FK21107, after the diagnosis elements FK21102 to
		/// FK21106.
		/// </summary>
		public const string DiagnosisOccCount                =            "FK21107";

		///<summary>OCC_DIA data field (FK21102)</summary>
		public const string DiagnosisOccurrence              =            "FK21102";

		///<summary>PRE data field (FK21103)</summary>
		public const string DiagnosisPrefix                  =            "FK21103";

		///<summary>CODE data field (FK21104)</summary>
		public const string DiagnosisCode                    =            "FK21104";

		///<summary>B_TYPD data field (FK21105)</summary>
		public const string DiagnosisType                    =            "FK21105";

		///<summary>CLUSTER data field (FK21106)</summary>
		public const string DiagnosisCluster                 =            "FK21106";

		///<summary>SNOMED CT ID data field (FK21108)</summary>
		public const string SNOMED_CT_ID = "FK21108";


		///<summary>CTY data field (FK21202)</summary>
		public const string ClinicalTumor                    =            "FK21202";

		///<summary>CNX data field (FK21203)</summary>
		public const string ClinicalNode                     =            "FK21203";

		///<summary>CMX data field (FK21204)</summary>
		public const string ClinicalMetastasis               =            "FK21204";

		///<summary>PTY data field (FK21205)</summary>
		public const string PathologicalTumor                =            "FK21205";

		///<summary>PNX data field (FK21206)</summary>
		public const string PathologicalNode                 =            "FK21206";

		///<summary>PMX data field (FK21207)</summary>
		public const string PathologicalMetastasis           =            "FK21207";

		///<summary>SSF1 data field (FK21208)</summary>
		public const string SummaryStage                     =            "FK21208";

        /// <summary>
        /// Title key for the intervention block, FK21301. Occurrence data starts at FK21302, and
        /// the count is FK21327.
        /// </summary>
        public const string IntervTitle = "FK21301";

        ///<summary>OCC_INT data field (FK21327)</summary>
		public const string IntervOccCount                                   =            "FK21327";

		///<summary>OCC_INT data field (FK21302)</summary>
		public const string IntervOccurrence                                  =            "FK21302";

		///<summary> EPISODE/OCC # data field (FK21303) </summary>
		public const string IntervEpisodeNumber                               =            "FK21303";

		///<summary>INT_DATE data field (FK21304)</summary>
		public const string IntervEpisodeStartDate                            =            "FK21304";

		///<summary>INT_TIME data field (FK21305)</summary>
		public const string IntervEpisodeStartTime                            =            "FK21305";

		///<summary>INT_FIN_DATE data field (FK21306)</summary>
		public const string IntervEpisodeEndDate                              =            "FK21306";

		///<summary>INT_FIN_TIME data field (FK21307)</summary>
		public const string IntervEpisodeEndTime                              =            "FK21307";

		///<summary>DURATION data field (FK21308)</summary>
		public const string IntervEpisodeDuration                             =            "FK21308";

		///<summary>INTER data field (FK21309)</summary>
		public const string InterventionCode                                  =            "FK21309";

		///<summary>INTSUF data field (FK21310)</summary>
		public const string InterventionSuffix                                =            "FK21310";
 
        /// <summary>STATUS data field (FK21311)</summary>
        public const string IntervAttributeStatus = "FK21311";

        ///<summary>LOC data field (FK21312)</summary>
        public const string IntervAttributeLocation = "FK21312";

        ///<summary>EXTENT data field (FK21313)</summary>
        public const string IntervAttributeExtent = "FK21313";
  
        ///<summary>LOCCODE data field (FK21314)</summary>
		public const string IntervLocationCode                                =            "FK21314";

		///<summary>TISCODE data field (FK21315)</summary>
		public const string IntervTissueCode                                  =            "FK21315";

		///<summary>PRVDR_I data field (FK21316)</summary>
		public const string IntervProviderNumber                              =            "FK21316";

		///<summary>CSERVD_I data field (FK21317)</summary>
		public const string IntervProviderService                             =            "FK21317";

		///<summary>ANAESTH data field (FK21318)</summary>
		public const string IntervAnaesthetist                                =            "FK21318";

		///<summary>ANATECH data field (FK21319)</summary>
		public const string IntervAnaestheticTechnique                        =            "FK21319";

		///<summary>UNPLIND data field (FK21320)</summary>
		public const string IntervOOHIndicator                                =            "FK21320";

		///<summary>UNPLINST data field (FK21321)</summary>
		public const string IntervOOHInstitution                              =            "FK21321";

		///<summary>RETURN data field (FK21322)</summary>
		public const string IntervUnplannedReturn                             =            "FK21322";

		///<summary>PREFLAG data field (FK21323)</summary>
		public const string IntervPreAdmitFlag                                =            "FK21323";

		///<summary>EUL data field (FK21324)</summary>
		public const string IntervEUL                                         =            "FK21324";

		///<summary>EXTRA data field (FK21325)</summary>
		public const string IntervExtra                                       =            "FK21325";

		///<summary>InterventionTrip data field (FK21326) </summary>
		public const string IntervTripNumber                                  =            "FK21326";

		///<summary>FlaggedIntervention data field (FK21329)</summary>
		public const string FlaggedIntervention                               =            "FK21329";

		///<summary>NACRS_ORURN data field (FK21330)</summary>
		public const string ORURN                                             =            "FK21330";

		/// <summary>
		/// Joint identifier recorded on an intervention occurrence. This is a separate key from
		/// CJRR_JointIdentifier (FK22904) and JointIdentifierCJRR (FK29002).
		/// </summary>
		public const string IntervJointIdentifier                             =            "FK21331";

		/// <summary>
		/// Revision reason recorded on an intervention occurrence.
		/// </summary>
		public const string IntervRevisionReason                              =            "FK21332";

		/// <summary>
		/// Free-text comments on an intervention occurrence.
		/// </summary>
		public const string IntervComments                                    =            "FK21333";

		/// <summary>
		/// Service of the anaesthetist on an intervention occurrence.
		/// </summary>
		public const string IntervAnaesthetistService                         =            "FK21334";

		/// <summary>
		/// Basic option boxes 1 to 19 take consecutive keys FK21502 to FK21520, so box n maps to
		/// FK21501 plus n. For example, box 19 maps to FK21520.
		/// </summary>
		public const string BasicOptionBox1                                   =            "FK21502";

		public const string BasicOptionBox2                                   =            "FK21503";

		public const string BasicOptionBox3                                   =            "FK21504";

		public const string BasicOptionBox4                                   =            "FK21505";

		public const string BasicOptionBox5                                   =            "FK21506";

		public const string BasicOptionBox6                                   =            "FK21507";

		public const string BasicOptionBox7                                   =            "FK21508";

		public const string BasicOptionBox8                                   =            "FK21509";

		public const string BasicOptionBox9                                   =            "FK21510";

		public const string BasicOptionBox10                                  =            "FK21511";

		public const string BasicOptionBox11                                  =            "FK21512";

		public const string BasicOptionBox12                                  =            "FK21513";

		public const string BasicOptionBox13                                  =            "FK21514";

		public const string BasicOptionBox14                                  =            "FK21515";

		public const string BasicOptionBox15                                  =            "FK21516";

		public const string BasicOptionBox16                                  =            "FK21517";

		public const string BasicOptionBox17                                  =            "FK21518";

		public const string BasicOptionBox18                                  =            "FK21519";

		public const string BasicOptionBox19                                  =            "FK21520";

		///<summary>SOURCE data field (FK21602)</summary>
		public const string MHSourceReferral                                  =            "FK21602";

		///<summary>B_ADM data field (FK21603)</summary>
		public const string MHMethodAdmission                                 =            "FK21603";

		///<summary>CORDER data field (FK21604)</summary>
		public const string MHChangeLegalStatus                               =            "FK21604";

		///<summary>AWOL data field (FK21605)</summary>
		public const string MHAWOL                                            =            "FK21605";

		///<summary>SUICIDE data field (FK21606)</summary>
		public const string MHSuicide                                         =            "FK21606";

		///<summary>PPAC data field (FK21607)</summary>
		public const string MHPreviousPsychiatricAdmission                    =            "FK21607";

		///<summary>REFERTO data field (FK21608)</summary>
		public const string MHReferredTo                                      =            "FK21608";

		///<summary>ECT data field (FK21609)</summary>
		public const string MHECTTreatment                                    =            "FK21609";

		///<summary>NOECT data field (FK21610)</summary>
		public const string MHNumberECTTreatments                             =            "FK21610";

		///<summary>EDUCAT data field (FK21611)</summary>
		public const string MHEducation                                       =            "FK21611";

		///<summary>EMPLOY data field (FK21612)</summary>
		public const string MHEmploymentStatus                                =            "FK21612";

		///<summary>FINSUPP data field (FK21613)</summary>
		public const string MHFinancialSupport                                =            "FK21613";

		///<summary>FT_CORDER data field (FK21614)</summary>
		public const string MHLegalStatusUponArrivalToED                      =            "FK21614";

		///<summary>FT_ADCORDER data field (FK21615)</summary>
		public const string MHLegalStatusAtAdmission                          =            "FK21615";

		///<summary>FT_REST data field (FK21616)</summary>
		public const string MHTypeOfRestraint01                               =            "FK21616";

		///<summary>FT_RESTN data field (FK21617)</summary>
		public const string MHFrequencyOfRestraint01                          =            "FK21617";

		///<summary>LT_REST data field (FK21618)</summary>
		public const string MHTypeOfRestraint02                               =            "FK21618";

		///<summary>LT_RESTN data field (FK21619)</summary>
		public const string MHFrequencyOfRestraint02                          =            "FK21619";

		///<summary>LT_CORDER data field (FK21620)</summary>
		public const string MHTypeOfRestraint03                               =            "FK21620";

		///<summary>LT_REST data field (FK21621)</summary>
		public const string MHFrequencyOfRestraint03                          =            "FK21621";

		///<summary>LT_REST data field (FK21622)</summary>
		public const string MHTypeOfRestraint04                               =            "FK21622";

		///<summary>LT_RESTN data field (FK21623)</summary>
		public const string MHFrequencyOfRestraint04                          =            "FK21623";

		/// <summary>
		/// Count of project occurrences, keyed FK21721. FK21722 is not used, and ProjectDataField18
		/// onward continues at FK21723, so the field number and the key suffix do not share a fixed
		/// offset.
		/// </summary>
		public const string ProjectOccCount                                   =            "FK21721";

		public const string ProjectOccurrence                                 =            "FK21702";

		public const string ProjectNumber                                     =            "FK21703";

		public const string ProjectDataField1                                 =            "FK21704";

		public const string ProjectDataField2                                 =            "FK21705";

		public const string ProjectDataField3                                 =            "FK21706";

		public const string ProjectDataField4                                 =            "FK21707";

		public const string ProjectDataField5                                 =            "FK21708";

		public const string ProjectDataField6                                 =            "FK21709";

		public const string ProjectDataField7                                 =            "FK21710";

		public const string ProjectDataField8                                 =            "FK21711";

		public const string ProjectDataField9                                 =            "FK21712";

		public const string ProjectDataField10                                =            "FK21713";

		public const string ProjectDataField11                                =            "FK21714";

		public const string ProjectDataField12                                =            "FK21715";

		public const string ProjectDataField13                                =            "FK21716";

		public const string ProjectDataField14                                =            "FK21717";

		public const string ProjectDataField15                                =            "FK21718";

		public const string ProjectDataField16                                =            "FK21719";

		public const string ProjectDataField17                                =            "FK21720";

		/// <summary>
		/// From here the project fields skip FK21721 and FK21722. For example, ProjectDataField18
		/// maps to FK21723, not FK21721.
		/// </summary>
		public const string ProjectDataField18                                =            "FK21723";

		public const string ProjectDataField19                                =            "FK21724";

		public const string ProjectDataField20                                =            "FK21725";

		public const string ProjectDataField21                                =            "FK21726";

		public const string ProjectDataField22                                =            "FK21727";

		public const string ProjectDataField23                                =            "FK21728";

		public const string ProjectDataField24                                =            "FK21729";

		///<summary>CATEGORY data field (FK21802)</summary>
		public const string BloodTransfusionIndicator                         =            "FK21802";

		///<summary>RBC_UNT1 data field (FK21803)</summary>
		public const string RedBloodCell                                      =            "FK21803";

		///<summary>RBC_UNT1T data field (FK21804)</summary>
		public const string RedBloodCellTyped                                 =            "FK21804";

		///<summary>RBC_UNT2 data field (FK21805)</summary>
		public const string RedBloodCellUnits                                 =            "FK21805";

		///<summary>RBC_UNT2D data field (FK21806)</summary>
		public const string RedBloodCellXMatch                                =            "FK21806";

		///<summary>PLT_UNT1 data field (FK21807)</summary>
		public const string Platelets                                         =            "FK21807";

		///<summary>PLT_UNT1T data field (FK21808)</summary>
		public const string PlateletsTyped                                    =            "FK21808";

		///<summary>PLT_UNT2 data field (FK21809)</summary>
		public const string PlateletsUnits                                    =            "FK21809";

		///<summary>PLT_UNT2D data field (FK21810)</summary>
		public const string PlateletsXMatch                                   =            "FK21810";

		///<summary>PLS_UNT1 data field (FK21811)</summary>
		public const string Plasma                                            =            "FK21811";

		 ///<summary>PLS_UNT1T data field (FK21812)</summary>
		public const string PlasmaTyped                                       =            "FK21812";

		///<summary>PLS_UNT2 data field (FK21813)</summary>
		public const string PlasmaUnits                                       =            "FK21813";

		///<summary>PLS_UNT2D data field (FK21814)</summary>
		public const string PlasmaXMatch                                      =            "FK21814";

		///<summary>PLS_PHER1 data field (FK21815)</summary>
		public const string Albumin                                           =            "FK21815";

		///<summary>PLS_PHER1T data field (FK21816)</summary>
		public const string AlbuminTyped                                      =            "FK21816";

		///<summary>PLS_PHER2 data field (FK21817)</summary>
		public const string AlbuminUnits                                      =            "FK21817";

		///<summary>PLS_PHER2D data field (FK21818)</summary>
		public const string AlbuminXMatch                                     =            "FK21818";

		 ///<summary>OTHER_UNT1 data field (FK21819)</summary>
		public const string OtherBlood                                        =            "FK21819";

		///<summary>OTHER_UNT1T data field (FK21820)</summary>
		public const string OtherBloodTyped                                   =            "FK21820";

		///<summary>OTHER_UNT2 data field (FK21821)</summary>
		public const string OtherBloodUnits                                   =            "FK21821";

		 ///<summary>OTHER_UNT2D data field (FK21822)</summary>
		public const string OtherBloodXMatch                                  =            "FK21822";

		/// <summary>
		/// Autologous transfusion key. From here the blood product keys step by four (FK21824,
		/// FK21828, FK21832 and so on), which leaves three keys after each for that product's
		/// sub-values.
		/// </summary>
		public const string AutologousTransfusion                             =            "FK21823";

		/// <summary>
		/// Cryoprecipitate key, FK21824. The next product starts at FK21828.
		/// </summary>
		public const string CryoprecipitatePlasma                             =            "FK21824";

		/// <summary>
		/// Cryosupernatant plasma, FK21828.
		/// </summary>
		public const string CryosupernatantPlasma                             =            "FK21828";

		/// <summary>
		/// IVIG or SCIG, FK21832.
		/// </summary>
		public const string IVIG_SCIG                                         =            "FK21832";

		/// <summary>
		/// Fibrinogen, FK21836.
		/// </summary>
		public const string Fibrinogen                                        =            "FK21836";

		/// <summary>
		/// PCC, FK21840.
		/// </summary>
		public const string PCC                                               =            "FK21840";

		/// <summary>
		/// FEIBA, FK21844.
		/// </summary>
		public const string FEIBA                                             =            "FK21844";

		/// <summary>
		/// Antithrombin III, FK21848.
		/// </summary>
		public const string AntithrombinIII                                   =            "FK21848";

		/// <summary>
		/// C1 inhibitor, FK21852.
		/// </summary>
		public const string C1Inhibitor                                       =            "FK21852";

		/// <summary>
		/// Protein C and other factors, FK21856, the last product in the FK218xx range.
		/// </summary>
		public const string ProteinC_OtherFactors                             =            "FK21856";

		///<summary>NO_TERM data field (FK21902)</summary>
		public const string NumberPreviousTermDeliveries                      =            "FK21902";

		///<summary>NO_PTM data field (FK21903)</summary>
		public const string NumberPreviousPreTermDeliveries                   =            "FK21903";

		///<summary>NO_SAB data field (FK21904)</summary>
		public const string NumberPreviousSpontaneousAbortions                =            "FK21904";

		///<summary>NO_TAB data field (FK21905)</summary>
		public const string NumberPreviousTherapeuticAbortions                =            "FK21905";

		///<summary>NO_LIV data field (FK21906)</summary>
		public const string NumberPreviousLiveBirths                          =            "FK21906";

		///<summary>N_WEEKS data field (FK21907)</summary>
		public const string GestationalAge                                    =            "FK21907";

		/// <summary>
		/// Delivery date key, paired with DeliveryTime at FK21909.
		/// </summary>
		public const string DeliveryDate                                      =            "FK21908";

		/// <summary>
		/// Delivery time key, paired with DeliveryDate at FK21908.
		/// </summary>
		public const string DeliveryTime                                      =            "FK21909";

		///<summary>N_DLMP data field (FK21910)</summary>
		public const string DateLastMenses                                    =            "FK21910";

		///<summary>N_BRKFED data field (FK21911)</summary>
		public const string BreastfeedingDischarge                            =            "FK21911";

		/// <summary>
		/// Initial OR key for the reproductive care group.
		/// </summary>
		public const string InitialOR                                         =            "FK21912";

		/// <summary>
		/// Subsequent OR key for the reproductive care group.
		/// </summary>
		public const string SubsequentOR                                      =            "FK21913";

		/// <summary>
		/// Sterilization key for the reproductive care group.
		/// </summary>
		public const string Sterilization                                     =            "FK21914";

		/// <summary>
		/// Complications 1 to 3 take consecutive keys FK21915 to FK21917.
		/// </summary>
		public const string Complication1                                     =            "FK21915";

		/// <summary>
		/// Second complication key, FK21916.
		/// </summary>
		public const string Complication2                                     =            "FK21916";

		/// <summary>
		/// Third complication key, FK21917.
		/// </summary>
		public const string Complication3                                     =            "FK21917";

		/// <summary>
		/// Free-text comments for reproductive care, FK21918.
		/// </summary>
		public const string ReproductiveCareComments                          =            "FK21918";

		/// <summary>LABORLOS data field (FK21919)</summary>
		public const string LaborLOS                                          =            "FK21919";

		///<summary>LABORLOSHOUR data field (FK21920)</summary>
		public const string LaborLOSHour                                      =            "FK21920";

		///<summary>N_ETHN_M data field (FK22002)</summary>
		public const string MADE_AnalgesicDuringLabor                         =            "FK22002";

		///<summary>N_DPREN data field (FK22003)</summary>
		public const string MADE_DateFirstPrenatalVisit                       =            "FK22003";

		///<summary>N_NPREN data field (FK22004)</summary>
		public const string MADE_NumberPrenatalVisitsOld                               =            "FK22004";

		 ///<summary>N_NVISIT data field (FK22005)</summary>
		public const string MADE_NumberPrenatalVisits                         =            "FK22005";

		///<summary>N_GRAV data field (FK22006)</summary>
		public const string MADE_Gravida                                      =            "FK22006";

		///<summary>N_PARA data field (FK22007)</summary>
		public const string MADE_Para                                         =            "FK22007";

		///<summary>MHWT  data field (FK22008)</summary>
		public const string MADE_Weight                                       =            "FK22008";

		///<summary>N_EDUC data field (FK22009)</summary>
		public const string MADE_Education                                    =            "FK22009";

		///<summary>N_CIGS data field (FK22010)</summary>
		public const string MADE_SmokingCigarettesDay                         =            "FK22010";

		///<summary>N_CIGST data field (FK22011)</summary>
		public const string MADE_SmokingQuitDate                              =            "FK22011";

		///<summary>N_ALC data field (FK22012)</summary>
		public const string MADE_AlcoholUseDuringPregnancy                    =            "FK22012";

		///<summary>N_ALCD data field (FK22013)</summary>
		public const string MADE_DaysAlcoholConsumed                          =            "FK22013";

		///<summary>N_ALCDNO data field (FK22014)</summary>
		public const string MADE_DrinksDay                                    =            "FK22014";

		///<summary>N_FOLBE data field (FK22015)</summary>
		public const string MADE_PreConceptionFolicAcid                       =            "FK22015";

		///<summary>N_FOLAF data field (FK22016)</summary>
		public const string MADE_PostConceptionFolicAcid                      =            "FK22016";

		///<summary>N_DFSL data field (FK22017)</summary>
		public const string MADE_StartDateFirstStageLabour           =            "FK22017";

		///<summary>N_TFSL data field (FK22018)</summary>
		public const string MADE_StartTimeFirstStageLabour          =            "FK22018";

		///<summary>Not used in 2005.Q1 "N_LDFS" data field (FK22019)</summary>
		public const string MADE_DurationFirstStageLabour    =                  "FK22019";

		///<summary>N_DSSL data field (FK22020)</summary>
		public const string MADE_StartDateSecondStageLabour         =            "FK22020";

		///<summary>N_TSSL data field (FK22021)</summary>
		public const string MADE_StartTimeSecondStageLabour       =            "FK22021";

		///<summary>Not used in 2005.Q1 "N_LDSS" data field (FK22022)</summary>
		public const string MADE_DurationSecondStageLabour  =                  "FK22022";

		///<summary>N_SMIP data field (FK22023)</summary>
		public const string MADE_SmokingInPregnancy           =                  "FK22023";

		///<summary>N_ALCST data field (FK22024)</summary>
		public const string MADE_AlcoholQuitDate              =                  "FK22024";

		 ///<summary>DPR data field (FK22102)</summary>
		public const string MADE_PresentationDeliveryOld                          =            "FK22102";

		///<summary>N_DPR data field (FK22103)</summary>
		public const string MADE_PresentationDelivery                         =            "FK22103";

		///<summary>DPO data field (FK22104)</summary>
		public const string MADE_PositionDelivery                             =            "FK22104";

		 ///<summary>RTC data field (FK22105)</summary>
		public const string MADE_RoutineCare                                  =            "FK22105";

		 ///<summary>O_PPV1 data field (FK22106)</summary>
		public const string MADE_FreeFlowOxygen                               =            "FK22106";

		///<summary>O_PPV2 data field (FK22107)</summary>
		public const string MADE_BagMaskVentilationResuscitation              =            "FK22107";

		///<summary>O_STEC1 data field (FK22108)</summary>
		public const string MADE_IntubationReasonsOther                              =            "FK22108";

		///<summary>O_STEC2 data field (FK22109)</summary>
		public const string MADE_MedicationsAdministeredResuscitation          =           "FK22109";

		///<summary>O_STEC3 data field (FK22110)</summary>
		public const string MADE_NarcanNaloxoneAdministration                  =            "FK22110";

		///<summary>O_ALT1 data field (FK22111)</summary>
		public const string MADE_ChestCompression                             =            "FK22111";

		///<summary>O_ALT2 data field (FK22112)</summary>
		public const string MADE_Feeding                                      =            "FK22112";

		///<summary>O_ALT3 data field (FK22113)</summary>
		public const string MADE_Meconium                                     =            "FK22113";

		///<summary>O_ALT4 data field (FK22114)</summary>
		public const string MADE_Apgar1Minute                                 =            "FK22114";

		///<summary>O_ALT5 data field (FK22115)</summary>
		public const string MADE_Apgar5Minute                                 =            "FK22115";

		///<summary>O_DMGEST data field (FK22116)</summary>
		public const string MADE_Gestation                                    =            "FK22116";

		///<summary>B_MPHIN data field (FK22117)</summary>
		public const string MADE_MothersPHIN                        =            "FK22117";

		///<summary>DEADOR data field (FK22202)</summary>
		public const string DeathInOR                                         =            "FK22202";

		///<summary>AUTOPSY data field (FK22204)</summary>
		public const string AutopsyPerformed                                  =            "FK22204";

		 ///<summary>CORONER data field (FK22205)</summary>
		public const string CoronerCase                                       =            "FK22205";

		///<summary>DEAD_LT2 data field (FK22206)</summary>
		public const string DeathLessTwoDaysPostOP                            =            "FK22206";

		///<summary>DEAD2_10 data field (FK22207)</summary>
		public const string DeathBetweenTwoTenDaysPostOP                      =            "FK22207";

		///<summary>DEAD_GT10 data field (FK22208)</summary>
		public const string DeathGreaterTenDaysPostOP                         =            "FK22208";

		///<summary>DEAD2DAY data field (FK22209)</summary>
		public const string DeathTwoDaysAfterAdmission                        =            "FK22209";

		///<summary>DEAD_TR data field (FK22210)</summary>
		public const string DeathTrauma                                       =            "FK22210";

		///<summary>DEAD_OB data field (FK22211)</summary>
		public const string PregnancyDeath                                    =            "FK22211";

		 ///<summary>DEAD_OTH data field (FK22212)</summary>
		public const string OtherDeath                                        =            "FK22212";

		 ///<summary>N_ALCDTE data field (FK22303)</summary>
		public const string MADE_DateDesignatedALC                                 =            "FK22303";

		///<summary>N_BEDDTE data field (FK22304)</summary>
		public const string MADE_DateReassignedAcute                        =            "FK22304";

		///<summary>OCC_ALC data field (FK22307)</summary>
		public const string MADE_ALCOccCount                                       =            "FK22307";

		///<summary>OCC_ALC data field (FK22302)</summary>
		public const string MADE_ALCOccurrence                                =            "FK22302";

		 ///<summary>N_ALCRS data field (FK22305)</summary>
		public const string MADE_ALCReasonCode                                =            "FK22305";

		 ///<summary>N_ALCDAYS data field (FK22306)</summary>
		public const string MADE_ALCDuration                                  =            "FK22306";

		 /// <summary>
		 /// Count of non-ALC occurrences, keyed FK22405, after the elements FK22402 to FK22404.
		 /// </summary>
		 public const string MADE_NonALCOccCount                               =            "FK22405";

		 ///<summary>OCC_NALC data field (FK22402)</summary>
		public const string MADE_NonALCOccurrence                             =            "FK22402";

		///<summary>N_NALCDAYS data field (FK22403)</summary>
		public const string MADE_NonALCDuration                               =            "FK22403";

		///<summary>N_NALCRS data field (FK22404)</summary>
		public const string MADE_NonALCReason                                 =            "FK22404";

		/// <summary>
		/// Count of facility study occurrences, keyed FK22505, after the elements FK22502 to
		/// FK22504.
		/// </summary>
		public const string MADE_FacilityStudyOccCount                        =            "FK22505";

		///<summary>OCC_FS data field (FK22502)</summary>
		public const string MADE_FacilityStudyOccurrence                      =            "FK22502";

		///<summary>N_FSDATE data field (FK22503)</summary>
		public const string MADE_FacilityStudyDate                            =            "FK22503";

		///<summary>N_FSCODE data field (FK22504)</summary>
		public const string MADE_FacilityStudyCode                            =            "FK22504";

		///<summary>validationinfo data field (FK22602)</summary>
		public const string IsValid                                           =            "FK22602";

		///<summary>Stored as true/false whether the record is complete. (FK22603)</summary>
		public const string IsComplete                                        =            "FK22603";

		/// <summary>
		/// Validation flag group: whether a file was created for the record.
		/// </summary>
		public const string IsFileCreate                                      =            "FK22604";

		/// <summary>
		/// Validation flag group: whether the file is correct.
		/// </summary>
		public const string IsFileCorrect                                     =            "FK22605";

		///<summary>This is the data field that stores I_DELETE_IND (FK22606)</summary>
		public const string IsDelete                                          =            "FK22606";

		/// <summary>
		/// Date of the last file creation for the record.
		/// </summary>
		public const string LastFileCreateDate                                =            "FK22607";

		///<summary>This is the data field that stores custom validation results. (FK22608)</summary>
		public const string IsCustomValid                          =            "FK22608";

		/// <summary>
		/// Length of stay in whole days. Hours and minutes follow at FK22703 and FK22704, and the
		/// total is at FK22705.
		/// </summary>
		public const string LOSDays                                           =            "FK22702";

		 /// <summary>
		 /// Length of stay, hours part.
		 /// </summary>
		 public const string LOSHours                                          =            "FK22703";

		 /// <summary>
		 /// Length of stay, minutes part.
		 /// </summary>
		 public const string LOSMinutes                                        =            "FK22704";

		 /// <summary>
		 /// Total length of stay.
		 /// </summary>
		 public const string LOSTotal                                          =            "FK22705";

		 /// <summary>
		 /// Acute part of the length of stay.
		 /// </summary>
		 public const string AcuteLOS                                          =            "FK22706";

		 /// <summary>
		 /// ALC part of the length of stay.
		 /// </summary>
		 public const string ALCLOS                                            =            "FK22707";

		 /// <summary>
		 /// Comorbidity key in the FK227xx derived group.
		 /// </summary>
		 public const string Comorbidity                                       =            "FK22708";

		 /// <summary>
		 /// Surgical case key in the FK227xx derived group.
		 /// </summary>
		 public const string SurgicalCase                                      =            "FK22709";

		 /// <summary>
		 /// Days before the operation.
		 /// </summary>
		 public const string PreOpDays                                         =            "FK22710";

		 /// <summary>
		 /// Days after the operation.
		 /// </summary>
		 public const string PostOpDays                                        =            "FK22711";

		///<summary>MHADMIT data field (FK22801)</summary>
		public const string GALNEVIK_AdmittingNursingTitle                         =            "FK22801";

		///<summary>OCC_MHADMIT data field(FK22802)</summary>
		public const string GALNEVIK_AdmittingNursingCount                         =            "FK22802";

		/// <summary>
		/// Holds the same key as GALNEVIK_AdmittingNursingCount, so both names read and write one slot.
		/// Giving either its own key splits what callers currently see as one value.
		/// </summary>
		public const string GALNEVIK_NursingAreaCount                              =            "FK22802";

		/// <summary>
		/// Title key for the procedure block, FK22806.
		/// </summary>
		public const string GALNEVIK_ProcesureTitle                                =            "FK22806";

		/// <summary>
		/// Count of procedure occurrences, FK22807, directly after its title.
		/// </summary>
		public const string GALNEVIK_ProcesureCount                                =            "FK22807";


		///<summary>CJRR data field (FK22901)</summary>
		public const string CJRR_Header                                       =            "FK22901";

		///<summary>OCC_CJRIN data field (FK22902)</summary>
		public const string CJRR_OccCount                                     =            "FK22902";

		///<summary>OCC_OPNPMT data field (FK22903)</summary>
		public const string CJRR_Occurrence                                   =            "FK22903";

		/// <summary>
		/// The CJRR occurrence elements run from FK22904 to FK22915. After that, FK22916 and
		/// FK22917 are not used, and JointType and IntervDate continue at FK22918 and FK22919.
		/// </summary>
		public const string CJRR_JointIdentifier                              =            "FK22904";

		/// <summary>
		/// Side of the joint for a CJRR occurrence.
		/// </summary>
		public const string CJRR_Side                                         =            "FK22905";

		/// <summary>
		/// Cement used for a CJRR occurrence. The other cement details follow at FK22907 to
		/// FK22909.
		/// </summary>
		public const string CJRR_Cement                                       =            "FK22906";

		/// <summary>
		/// Other cement description.
		/// </summary>
		public const string CJRR_CementOther                                  =            "FK22907";

		/// <summary>
		/// Cement product number.
		/// </summary>
		public const string CJRR_CementProductNumber                          =            "FK22908";

		 /// <summary>
		 /// Cement lot number.
		 /// </summary>
		 public const string CJRR_CementLotNumber                              =            "FK22909";

		 /// <summary>
		 /// CJRR components 1 to 3 take consecutive keys FK22910 to FK22912.
		 /// </summary>
		 public const string CJRR_Component1                                   =            "FK22910";

		 /// <summary>
		 /// Second CJRR component key.
		 /// </summary>
		 public const string CJRR_Component2                                   =            "FK22911";

		 /// <summary>
		 /// Third CJRR component key.
		 /// </summary>
		 public const string CJRR_Component3                                   =            "FK22912";

		 /// <summary>
		 /// Intervention tied to a CJRR occurrence.
		 /// </summary>
		 public const string CJRR_Intervention                                 =            "FK22913";

		 /// <summary>
		 /// Status of the CJRR intervention.
		 /// </summary>
		 public const string CJRR_Status                                       =            "FK22914";

		 /// <summary>
		 /// Location of the CJRR intervention.
		 /// </summary>
		 public const string CJRR_Location                                     =            "FK22915";

		///<summary>N_OPJTIN data field (FK22918)</summary>
		public const string CJRR_JointType                                    =            "FK22918";

		 /// <summary>
		 /// Date of the CJRR intervention, FK22919.
		 /// </summary>
		 public const string CJRR_IntervDate                                   =            "FK22919";

		/// <summary>
		/// Header key for the CJRR part sub-block, which starts at FK22951, apart from the CJRR
		/// block at FK22901.
		/// </summary>
		public const string CJRR_PartHeader                                    =            "FK22951";

		///<summary>OCC_CJRIN data field (FK22952)</summary>
		public const string CJRR_PartOccCount                                  =            "FK22952";

		 /// <summary>
		 /// Occurrence index of a CJRR part. The file, joint, component and part occurrence keys
		 /// follow at FK22954 to FK22957.
		 /// </summary>
		 public const string CJRR_PartOccurrence                               =            "FK22953";

		 /// <summary>
		 /// File-level occurrence index for a CJRR part.
		 /// </summary>
		 public const string CJRR_PartOccurrenceFile                           =            "FK22954";

		 /// <summary>
		 /// Joint-level occurrence index for a CJRR part.
		 /// </summary>
		 public const string CJRR_PartOccurrenceJoint                          =            "FK22955";

		 /// <summary>
		 /// Component-level occurrence index for a CJRR part.
		 /// </summary>
		 public const string CJRR_PartOccurrenceComponent                      =            "FK22956";

		 /// <summary>
		 /// Part-level occurrence index.
		 /// </summary>
		 public const string CJRR_PartOccurrencePart                           =            "FK22957";

		 /// <summary>
		 /// Manufacturer of the part. The "other" text is at FK22959.
		 /// </summary>
		 public const string CJRR_PartManufacturer                             =            "FK22958";

		 /// <summary>
		 /// Manufacturer text used when no listed manufacturer applies.
		 /// </summary>
		 public const string CJRR_PartManufacturerOther                        =            "FK22959";

		 /// <summary>
		 /// Product number of the part.
		 /// </summary>
		 public const string CJRR_PartProductNumber                            =            "FK22960";

		/// <summary>
		/// Lot number of the part.
		/// </summary>
		public const string CJRR_PartLotNumber                                 =            "FK22961";

		/// <summary>
		/// Header key for the harm block, FK23001.
		/// </summary>
		public const string Harm_Header                                        =            "FK23001";

		/// <summary>
		/// Version key for the harm grouping.
		/// </summary>
		public const string Harm_Version                                       =            "FK23002";

		/// <summary>
		/// Group key for the harm grouping.
		/// </summary>
		public const string Harm_Group                                         =            "FK23003";

		/// <summary>
		/// Description key for the harm grouping.
		/// </summary>
		public const string Harm_Desc                                          =            "FK23004";

		///<summary>OCC_HARMG data field (FK28002)</summary>
		public const string CMG_GrouperOccurrence                             =            "FK28002";

		///<summary>VERSION data field (FK28003)</summary>
		public const string CMG_GrouperYear                                   =            "FK28003";

		///<summary>DX data field (FK28005)</summary>
		public const string CMG_DiagnosisCode                                 =            "FK28005";

		///<summary>TYPE data field (FK28006)</summary>
		public const string CMG_DiagnosisType                                 =            "FK28006";

		///<summary>INT data field (FK28007)</summary>
		public const string CMG_InterventionCode                              =            "FK28007";

		///<summary>CMG data field (FK28008)</summary>
		public const string CMG                     =            "FK28008";

		///<summary>MCC data field (FK28009)</summary>
		public const string CMG_MCC                                           =            "FK28009";

		///<summary>RIW data field (FK28010)</summary>
		public const string CMG_RIW                                           =            "FK28010";

		///<summary>RIW_DOLLAR data field (FK28011)</summary>
		public const string CMG_RIW_Dollar                                    =            "FK28011";

		///<summary>ELOS data field (FK28012)</summary>
		public const string CMG_ELOS                                          =            "FK28012";

		///<summary>TRIM data field (FK28013)</summary>
		public const string CMG_Trim                                          =            "FK28013";

		///<summary>CMG_DESC data field (FK28014)</summary>
		public const string CMG_Description                                   =            "FK28014";

		///<summary>AGECAT data field (FK28015)</summary>
		public const string CMG_AgeCategory                                   =            "FK28015";

		///<summary>COMO data field (FK28016)</summary>
		public const string CMG_ComorbidityLevel                              =            "FK28016";

		///<summary>CMG_INST1_Q1 data field (FK28017)</summary>
		public const string CMG_FlaggedInterventionFactorCount                =            "FK28017";

		///<summary>CMG_INST1_Q2 data field (FK28018)</summary>
		public const string CMG_InterventionEventCount                        =            "FK28018";

		///<summary>CMG_INST1_Q3 data field (FK28019)</summary>
		public const string CMG_InpatientRIWAtypicalCode                      =            "FK28019";

		///<summary>CMG_INST1_Q4 data field (FK28020)</summary>
		public const string CMG_InterventionOOHCount                          =            "FK28020";

		///<summary>CMG_INST1_Q5 data field (FK28021)</summary>
		public const string CMG_InpatientRILevel                              =            "FK28021";

		///<summary>CMG_INST1_Q5 data field (FK28022)</summary>
		public const string CMG_Partition                                     =            "FK28022";

		///<summary>TENTH_PERCT data field (FK28023)</summary>
		public const string CMG_Tenth_Percent                                 =            "FK28023";

		///<summary>TWENTYFIFTH_PERCT data field (FK28024)</summary>
		public const string CMG_TwentyfifthPercent                            =            "FK28024";

		///<summary>FIFTIETH_PERCNT data field (FK28025)</summary>
		public const string CMG_FiftiethPercent                               =            "FK28025";

		///<summary>EXE_DATE data field (FK28026)</summary>
		public const string CMG_BatchGroupDate                                =            "FK28026";

		///<summary>FIXED data field (FK28027)</summary>
		public const string CMG_IsFixed                                       =            "FK28027";

		///<summary>VENDOR_ID data field (FK28028) not in NACRS, NACRS uses Version</summary>
		public const string VendorIDGrouper                                   =            "FK28028";

		///<summary>VENDOR_ID data field (FK28029) not in NACRS, NACRS uses Version</summary>
		public const string VendorIDAbstract                                  =            "FK28029";

		///<summary>ACS_GRPR_INST1_Q1 data field (FK28052)</summary>
		public const string CACS_GrouperOccurrence                            =            "FK28052";

		///<summary>Grouper version year portion of ACS_VERSION data field (FK28053)</summary>
		public const string CACS_GrouperYear                                  =            "FK28053";

		///<summary>ACS_GRPR_INST2 INST data field (FK28054)</summary>
		public const string CACS_InterventionCode                             =            "FK28054";

		///<summary>ACS_GRPR_INST1_Q1 and ACS_GRPR_INST2_Q2 combined data field (FK28055)</summary>
		public const string CACS                                              =            "FK28055";

		///<summary>ACS_GRPR_INST1_Q2 data field (FK28056)</summary>
		public const string CACS_Description                                  =            "FK28056";

		///<summary>ACS_GRPR_INST1_Q3 data field (FK28057)</summary>
		public const string CACS_MAC                                          =            "FK28057";

		///<summary>ACS_GRPR_INST1_Q4 data field (FK28058)</summary>
		public const string CACS_ACW                                          =            "FK28058";

		///<summary>ACS_GRPR_INST1_Q5 data field (FK28059)</summary>
		public const string CACS_ACW_HBAM                                     =            "FK28059";

		///<summary>ACS_GRPR_INST1_Q6 data field (FK28060)</summary>
		public const string CACS_ACW_Base                                     =            "FK28060";

		///<summary>ACS_GRPR_INST1_Q7 data field (FK28061)</summary>
		public const string CACS_AgeCategory                                  =            "FK28061";

		///<summary>ACS_GRPR_INST1_Q8 data field (FK28062)</summary>
		public const string CACS_AnaestheticCategory                          =            "FK28062";

		///<summary>ACS_GRPR_INST1_Q9 data field (FK28063)</summary>
		public const string CACS_MIT_TotalCount                               =            "FK28063";

		///<summary>ACS_GRPR_INST1_Q10 data field (FK28064)</summary>
		public const string CACS_InterventionStatus                           =            "FK28064";

		///<summary>ACS_GRPR_INST1_Q11 data field (FK28065)</summary>
		public const string CACS_InterventionLocation                         =            "FK28065";

		///<summary>ACS_GRPR_INST1_Q12 data field (FK28066)</summary>
		public const string CACS_InterventionExtent                           =            "FK28066";

		///<summary>EXE_DATE data field (FK28068)</summary>
		public const string CACS_BatchGroupDate                               =            "FK28068";

		///<summary>FIXED data field (FK28069)</summary>
		public const string CACS_IsFixed                                      =            "FK28069";

		///<summary>Expiry Date data field (FK28070)</summary>
		public const string CACS_ExpiryDate                  =                  "FK28070";

		///<summary>ACS_INV_GRPR_INST1_1 data field (FK28102)</summary>
		public const string CACS_Investigate_Occurrence                      =            "FK28102";

		///<summary>Grouper version year portion of ACS_VERSION data field (FK28103)</summary>
		public const string CACS_Investigate_GrouperYear                      =            "FK28103";

		///<summary>ACS_INV_GRPR_INST1_Q2 data field (FK28104)</summary>
		public const string CACS_Investigate_Partition                        =            "FK28104";

		///<summary>ACS_INV_GRPR_INST1_Q3 data field (FK28105)</summary>
		public const string CACS_Investigate_MIT_Category_01                  =            "FK28105";

		///<summary>ACS_INV_GRPR_INST1_Q4 data field (FK28106)</summary>
		public const string CACS_Investigate_MIT_Category_Count_01            =            "FK28106";

		///<summary>ACS_INV_GRPR_INST1_Q5 data field (FK28107)</summary>
		public const string CACS_Investigate_MIT_Category_02                  =            "FK28107";

		///<summary>ACS_INV_GRPR_INST1_Q6 data field (FK28108)</summary>
		public const string CACS_Investigate_MIT_Category_Count_02            =            "FK28108";

		///<summary>ACS_INV_GRPR_INST1_Q7 data field (FK28109)</summary>
		public const string CACS_Investigate_MIT_Category_03                  =            "FK28109";
		///<summary>ACS_INV_GRPR_INST1_Q8 data field (FK28110)</summary>
		public const string CACS_Investigate_MIT_Category_Count_03            =            "FK28110";

		///<summary>ACS_INV_GRPR_INST1_Q9 data field (FK28111)</summary>
		public const string CACS_Investigate_MIT_Category_04                  =            "FK28111";

		///<summary>ACS_INV_GRPR_INST1_Q10 data field (FK28112)</summary>
		public const string CACS_Investigate_MIT_Category_Count_04            =            "FK28112";

		///<summary>ACS_INV_GRPR_INST1_Q11 data field (FK28113)</summary>
		public const string CACS_Investigate_MIT_Category_05                  =            "FK28113";

		///<summary>ACS_INV_GRPR_INST1_Q12 data field (FK28114)</summary>
		public const string CACS_Investigate_MIT_Category_Count_05            =            "FK28114";

		///<summary>ACS_INV_GRPR_INST1_Q13 data field (FK28115)</summary>
		public const string CACS_Investigate_MIT_Category_06                  =            "FK28115";

		///<summary>ACS_INV_GRPR_INST1_Q14 data field (FK28116)</summary>
		public const string CACS_Investigate_MIT_Category_Count_06            =            "FK28116";

		///<summary>ACS_INV_GRPR_INST1_Q15 data field (FK28117)</summary>
		public const string CACS_Investigate_MIT_Category_07                  =            "FK28117";

		///<summary>ACS_INV_GRPR_INST1_Q16 data field (FK28118)</summary>
		public const string CACS_Investigate_MIT_Category_Count_07            =            "FK28118";

		///<summary>ACS_INV_GRPR_INST1_Q17 data field (FK28119)</summary>
		public const string CACS_Investigate_MIT_Category_08                  =            "FK28119";

		///<summary>ACS_INV_GRPR_INST1_Q18 data field (FK28120)</summary>
		public const string CACS_Investigate_MIT_Category_Count_08            =            "FK28120";

		///<summary>ACS_INV_GRPR_INST1_Q19 data field (FK28121)</summary>
		public const string CACS_Investigate_MIT_Category_09                  =            "FK28121";

		///<summary>ACS_INV_GRPR_INST1_Q20 data field (FK28122)</summary>
		public const string CACS_Investigate_MIT_Category_Count_09            =            "FK28122";

		///<summary>ACS_INV_GRPR_INST1_Q21 data field (FK28123)</summary>
		public const string CACS_Investigate_MIT_Category_10                  =            "FK28123";

		///<summary>ACS_INV_GRPR_INST1_Q22 data field (FK28124)</summary>
		public const string CACS_Investigate_MIT_Category_Count_10            =            "FK28124";

		/// <summary>
		/// User-defined fields come in blocks of 25 consecutive keys: 5 date, 5 time, 5 lookup, 5
		/// numeric, 5 text and 5 note. The blocks start at FK28702, FK28752, FK28802, FK28852 and
		/// FK28902. For example, UserDateField6 opens the second block at FK28752.
		/// </summary>
		public const string UserDateField1                                    =            "FK28702";

		 public const string UserDateField2                                    =            "FK28703";

		 public const string UserDateField3                                    =            "FK28704";

		 public const string UserDateField4                                    =            "FK28705";

		 public const string UserDateField5                                    =            "FK28706";

		 /// <summary>
		 /// Time fields 1 to 5 take FK28707 to FK28711.
		 /// </summary>
		 public const string UserTimeField1                                    =            "FK28707";

		 public const string UserTimeField2                                    =            "FK28708";

		 public const string UserTimeField3                                    =            "FK28709";

		 public const string UserTimeField4                                    =            "FK28710";

		 public const string UserTimeField5                                    =            "FK28711";

		 /// <summary>
		 /// Lookup fields 1 to 5 take FK28712 to FK28716.
		 /// </summary>
		 public const string UserLookUpField1                                  =            "FK28712";

		 public const string UserLookUpField2                                  =            "FK28713";

		 public const string UserLookUpField3                                  =            "FK28714";

		 public const string UserLookUpField4                                  =            "FK28715";

		 public const string UserLookUpField5                                  =            "FK28716";

		/// <summary>
		/// Numeric fields 1 to 5 take FK28717 to FK28721.
		/// </summary>
		public const string UserNumericField1                                  =            "FK28717";

		 public const string UserNumericField2                                 =            "FK28718";

		public const string UserNumericField3                                  =            "FK28719";

		 public const string UserNumericField4                                 =            "FK28720";

		 public const string UserNumericField5                                 =            "FK28721";

		 /// <summary>
		 /// Text fields 1 to 5 take FK28722 to FK28726.
		 /// </summary>
		 public const string UserTextField1                                    =            "FK28722";

		public const string UserTextField2                                     =            "FK28723";

		 public const string UserTextField3                                    =            "FK28724";

		 public const string UserTextField4                                    =            "FK28725";

		 public const string UserTextField5                                    =            "FK28726";

		 /// <summary>
		 /// Note fields 1 to 5 take FK28727 to FK28731.
		 /// </summary>
		 public const string UserNoteField1                                    =            "FK28727";

		 public const string UserNoteField2                                    =            "FK28728";

		 public const string UserNoteField3                                    =            "FK28729";

		 public const string UserNoteField4                                    =            "FK28730";

		 public const string UserNoteField5                                    =            "FK28731";

		 /// <summary>
		 /// The second user field block starts at FK28752 and holds fields 6 to 10 of each kind.
		 /// </summary>
		 public const string UserDateField6                                    =            "FK28752";

		public const string UserDateField7                                     =            "FK28753";

		 public const string UserDateField8                                    =            "FK28754";

		 public const string UserDateField9                                    =            "FK28755";

		 public const string UserDateField10                                   =            "FK28756";

		 public const string UserTimeField6                                    =            "FK28757";

		 public const string UserTimeField7                                    =            "FK28758";

		 public const string UserTimeField8                                    =            "FK28759";

		 public const string UserTimeField9                                    =            "FK28760";

		 public const string UserTimeField10                                   =            "FK28761";

		 public const string UserLookUpField6                                  =            "FK28762";

		 public const string UserLookUpField7                                  =            "FK28763";

		 public const string UserLookUpField8                                  =            "FK28764";

		 public const string UserLookUpField9                                  =            "FK28765";

		 public const string UserLookUpField10                                 =            "FK28766";

		public const string UserNumericField6                                  =            "FK28767";

		 public const string UserNumericField7                                 =            "FK28768";

		public const string UserNumericField8                                  =            "FK28769";

		 public const string UserNumericField9                                 =            "FK28770";

		 public const string UserNumericField10                                =            "FK28771";

		 public const string UserTextField6                                    =            "FK28772";

		public const string UserTextField7                                     =            "FK28773";

		 public const string UserTextField8                                    =            "FK28774";

		 public const string UserTextField9                                    =            "FK28775";

		 public const string UserTextField10                                   =            "FK28776";

		 public const string UserNoteField6                                    =            "FK28777";

		 public const string UserNoteField7                                    =            "FK28778";

		 public const string UserNoteField8                                    =            "FK28779";

		 public const string UserNoteField9                                    =            "FK28780";

		 public const string UserNoteField10                                   =            "FK28781";

		 /// <summary>
		 /// The third user field block starts at FK28802 and holds fields 11 to 15 of each kind.
		 /// </summary>
		 public const string UserDateField11                                   =            "FK28802";

		 public const string UserDateField12                                   =            "FK28803";

		 public const string UserDateField13                                   =            "FK28804";

		 public const string UserDateField14                                   =            "FK28805";

		 public const string UserDateField15                                   =            "FK28806";

		 public const string UserTimeField11                                   =            "FK28807";

		 public const string UserTimeField12                                   =            "FK28808";

		 public const string UserTimeField13                                   =            "FK28809";

		 public const string UserTimeField14                                   =            "FK28810";

		 public const string UserTimeField15                                   =            "FK28811";

		 public const string UserLookUpField11                                 =            "FK28812";

		 public const string UserLookUpField12                                 =            "FK28813";

		 public const string UserLookUpField13                                 =            "FK28814";

		 public const string UserLookUpField14                                 =            "FK28815";

		 public const string UserLookUpField15                                 =            "FK28816";

		 public const string UserNumericField11                                =            "FK28817";

		 public const string UserNumericField12                                =            "FK28818";

		 public const string UserNumericField13                                =            "FK28819";

		 public const string UserNumericField14                                =            "FK28820";

		 public const string UserNumericField15                                =            "FK28821";

		 public const string UserTextField11                                   =            "FK28822";

		 public const string UserTextField12                                   =            "FK28823";

		 public const string UserTextField13                                   =            "FK28824";

		 public const string UserTextField14                                   =            "FK28825";

		 public const string UserTextField15                                   =            "FK28826";

		 public const string UserNoteField11                                   =            "FK28827";

		 public const string UserNoteField12                                   =            "FK28828";

		 public const string UserNoteField13                                   =            "FK28829";

		 public const string UserNoteField14                                   =            "FK28830";

		 public const string UserNoteField15                                   =            "FK28831";

		 /// <summary>
		 /// The fourth user field block starts at FK28852 and holds fields 16 to 20 of each kind.
		 /// </summary>
		 public const string UserDateField16                                   =            "FK28852";

		 public const string UserDateField17                                   =            "FK28853";

		 public const string UserDateField18                                   =            "FK28854";

		 public const string UserDateField19                                   =            "FK28855";

		 public const string UserDateField20                                   =            "FK28856";

		 public const string UserTimeField16                                   =            "FK28857";

		 public const string UserTimeField17                                   =            "FK28858";

		 public const string UserTimeField18                                   =            "FK28859";

		 public const string UserTimeField19                                   =            "FK28860";

		 public const string UserTimeField20                                   =            "FK28861";

		 public const string UserLookUpField16                                 =            "FK28862";

		 public const string UserLookUpField17                                 =            "FK28863";

		 public const string UserLookUpField18                                 =            "FK28864";

		 public const string UserLookUpField19                                 =            "FK28865";

		 public const string UserLookUpField20                                 =            "FK28866";

		 public const string UserNumericField16                                =            "FK28867";

		 public const string UserNumericField17                                =            "FK28868";

		 public const string UserNumericField18                                =            "FK28869";

		 public const string UserNumericField19                                =            "FK28870";

		 public const string UserNumericField20                                =            "FK28871";

		 public const string UserTextField16                                   =            "FK28872";

		 public const string UserTextField17                                   =            "FK28873";

		 public const string UserTextField18                                   =            "FK28874";

		 public const string UserTextField19                                   =            "FK28875";

		 public const string UserTextField20                                   =            "FK28876";

		 public const string UserNoteField16                                   =            "FK28877";

		 public const string UserNoteField17                                   =            "FK28878";

		 public const string UserNoteField18                                   =            "FK28879";

		 public const string UserNoteField19                                   =            "FK28880";

		 public const string UserNoteField20                                   =            "FK28881";

		 /// <summary>
		 /// The fifth user field block starts at FK28902 and holds fields 21 to 25 of each kind.
		 /// </summary>
		 public const string UserDateField21                                   =            "FK28902";

		 public const string UserDateField22                                   =            "FK28903";

		 public const string UserDateField23                                   =            "FK28904";

		 public const string UserDateField24                                   =            "FK28905";

		 public const string UserDateField25                                   =            "FK28906";

		 public const string UserTimeField21                                   =            "FK28907";

		 public const string UserTimeField22                                   =            "FK28908";

		 public const string UserTimeField23                                   =            "FK28909";

		 public const string UserTimeField24                                   =            "FK28910";

		 public const string UserTimeField25                                   =            "FK28911";

		 public const string UserLookUpField21                                 =            "FK28912";

		 public const string UserLookUpField22                                 =            "FK28913";

		 public const string UserLookUpField23                                 =            "FK28914";

		 public const string UserLookUpField24                                 =            "FK28915";

		 public const string UserLookUpField25                                 =            "FK28916";

		 public const string UserNumericField21                                =            "FK28917";

		 public const string UserNumericField22                                =            "FK28918";

		 public const string UserNumericField23                                =            "FK28919";

		 public const string UserNumericField24                                =            "FK28920";

		 public const string UserNumericField25                                =            "FK28921";

		 public const string UserTextField21                                   =            "FK28922";

		 public const string UserTextField22                                   =            "FK28923";

		 public const string UserTextField23                                   =            "FK28924";

		 public const string UserTextField24                                   =            "FK28925";

		 public const string UserTextField25                                   =            "FK28926";

		 public const string UserNoteField21                                   =            "FK28927";

		 public const string UserNoteField22                                   =            "FK28928";

		 public const string UserNoteField23                                   =            "FK28929";

		 public const string UserNoteField24                                   =            "FK28930";

		 public const string UserNoteField25                                   =            "FK28931";

		 /// <summary>
		 /// Header key for the nurse area group of user fields.
		 /// </summary>
		 public const string UserFieldsInformationNurseArea                    =            "FK28951";

		 /// <summary>
		 /// NurseArea1 to NurseArea10 take FK28952 to FK28961 in order.
		 /// </summary>
		 public const string NurseArea1                                        =            "FK28952";

		 public const string NurseArea2                                        =            "FK28953";

		public const string NurseArea3                                         =            "FK28954";

		 public const string NurseArea4                                        =            "FK28955";

		public const string NurseArea5                                         =            "FK28956";

		 public const string NurseArea6                                        =            "FK28957";

		 public const string NurseArea7                                        =            "FK28958";

		 public const string NurseArea8                                        =            "FK28959";

		 public const string NurseArea9                                        =            "FK28960";

		 public const string NurseArea10                                       =            "FK28961";

		/// <summary>
		/// Each therapy key is followed by its units key. For example, Physiotherapy is FK29142 and
		/// PhysioUnits is FK29143.
		/// </summary>
		public const string Physiotherapy                                      =            "FK29142";

		 public const string PhysioUnits                                       =            "FK29143";

		 public const string OccupationalTheraphy                              =            "FK29144";

		 public const string OccupationalUnits                                 =            "FK29145";

		 public const string SpeechTherapy                                     =            "FK29146";

		 public const string SpeechUnits                                       =            "FK29147";

		 public const string RespiratoryTherapy                                =            "FK29148";

		 public const string RespiratoryUnits                                  =            "FK29149";

		 /// <summary>
		 /// The optional therapy slots follow the same therapy-then-units pairing: FK29150 with
		 /// FK29151, and FK29152 with FK29153.
		 /// </summary>
		 public const string FirstOptionalTherapy                              =            "FK29150";

		 public const string FirstOptionalUnits                                =            "FK29151";

		 public const string SecondOptionalTherapy                             =            "FK29152";

		 public const string SecondOptionalUnits                               =            "FK29153";

		 //DataElement data field (FK29002)CJRR Additional Registry
		public const string JointIdentifierCJRR                               =            "FK29002";
		/// <summary>
		/// The additional CJRR registry keys run consecutively from FK29002 to FK29012, separate
		/// from the CJRR_ keys in the FK229xx range.
		/// </summary>
		public const string Side                                              =            "FK29003";
		public const string Cement                                            =            "FK29004";
		public const string CementOther                                       =            "FK29005";
		public const string CementProductNumber                               =            "FK29006";
		public const string CementLotNumber                                   =            "FK29007";
		/// <summary>
		/// Single component key in the additional registry group, unlike the three-component layout
		/// at FK22910 to FK22912.
		/// </summary>
		public const string Component                                         =            "FK29008";
		/// <summary>
		/// Manufacturer details for the additional registry group take FK29009 to FK29012.
		/// </summary>
		public const string Manufacturer                                      =            "FK29009";
		public const string ManufacturerOther                                 =            "FK29010";
		public const string ManufacturerProductNumber                         =            "FK29011";
		public const string ManufacturerLotNumber                             =            "FK29012";
		
	}
	#endregion
}
