using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// This class holds the field-state rules that differ from NACRS_StateMethods2015. Any rule not
    /// overridden here keeps the base behaviour. Each rule returns a cStateResult made of a field
    /// key, an occurrence number, an enabled flag, a status and a final flag. The final flag is
    /// true on most disabled results and false on enabled ones.
    /// </summary>
    public class NACRS_StateMethods2018 : NACRS_StateMethods2015
    {
        /// <summary>
        /// The lookup cache goes straight to the base class. This class keeps no state of its own,
        /// so every rule is decided from its arguments alone.
        /// </summary>
        internal NACRS_StateMethods2018(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }

        ////3.26.4.0
        protected override IStateResult CheckBloodFields(string fieldKey, IModule module)
        {
            // These three values are the defaults for a recorded transfusion: enabled, with the
            // fifth result argument false. Only the 'N' branch below changes the enabled flag and
            // that argument.
            bool isMandatory = false;
            eFieldEnabled fieldEnabled = eFieldEnabled.Enable;
            eFieldStatus fieldStatus = eFieldStatus.None;

            //Enable fields required when blood is transfused using option "Entire Visit" or "By Consult Visit"
            if (fieldKey == "FK30924" || fieldKey == "FK30928" || fieldKey == "FK30932" || fieldKey == "FK30940" || fieldKey == "FK30944" || fieldKey == "FK30948" || fieldKey == "FK30936" || fieldKey == "FK30952" || fieldKey == "FK30956")
            {
                // Only the nine keys listed get NotRequired. Any other blood key that reaches this
                // method keeps Unmodified, so a new blood field must be added here or it will
                // report a different status.
                fieldStatus = eFieldStatus.None;
            }

            // The transfusion option is read from occurrence 1 only, so every blood field,
            // repeating or not, follows that single answer. ToUpper makes a lowercase 'n' disable
            // the fields just as 'N' does.
            IFieldEdit transfusionOption = module.Fields["FK30902"].FieldEdit(1);

            ////‘01’ – Entire Visit (applicable to both Emergency and Ambulatory Care)
            ////‘02’ – By Consult Visit (applicable only to Ambulatory Care)
            //If a transfusion is NOT recorded for the case (Transfusion Option: FK#30902 = ‘N’) then,
            //All Fields FK#30924 to FK#30956 should be Disabled.
            if (transfusionOption.ValidateValue.ToUpper() == "N")
            {
                // When the fields are disabled, the fifth argument is set to true. Across this
                // class that argument is true on most disabled results, so the two are changed
                // together here.
                fieldEnabled = eFieldEnabled.Disable;
                isMandatory = true;
            }

            // Blood fields are always reported as occurrence 1, whatever occurrence the caller is
            // evaluating.
            return new cStateResult(fieldKey, 1, fieldEnabled, fieldStatus, isMandatory);
        }

        //only contain sections that are different (not in the previous version)
        ////3.26.4.0
        protected override IStateResult SetExpiredInformationField(IModule module, string fieldKey)
        {
            //‘71’ – Discharged from Emergency Department
            //‘72’ – Discharged from Urgent Care Centre
            //‘73’ – Discharged from Fast Track (Adult)
            //‘74’ – Discharged from Fast Track (Pediatrics)
            IFieldElement dispositionCode = module.GetFieldElement("FK30409", 1);  //FK30409 Disposition

            // Only dispositions 71 to 74 enable the expired-information fields. Every other
            // disposition, including a blank one, falls through to the disabled result below.
            List<string> pedsEd = new List<string> { "71", "72", "73", "74" };
            // The length test comes first, so an empty disposition goes straight to the disabled
            // result. The list holds no empty entry anyway.
            if (dispositionCode.ValidateValue.Length > 0 && pedsEd.Contains(dispositionCode.ValidateValue))
            {
                // Enabled but NotRequired: when these fields apply, they may still be left blank.
                return new cStateResult(fieldKey, 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Disabled with the final flag true, for every disposition outside 71 to 74.
            return new cStateResult(fieldKey, 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        ////3.26.4.0
        public override IStateResult NACRS_CoderNumber(string ambulatoryModuleLevel)
        {
            //Enable and make modifiable if it is not a Clinical Pharmaco record. NOTE: This is the default initial state from the xml file so no code is required except for excluding CLT records.
            if (ambulatoryModuleLevel != "CLT")
            {
                // For every module level except 'CLT', the coder number is associated-modifiable.
                // For 'CLT' it stays enabled but NotRequired. The field is never disabled here.
                return new cStateResult("FK30021", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            //Enable but mark as not required for Clinical Pharmaco records (FK30174=’CLT’)
            return new cStateResult("FK30021", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.4.0
        public override IStateResult NACRS_AdmitAmbulance(string ambulatoryModuleLevel)
        {
            //Enable (mandatory) and make modifiable if it is NOT a ‘CLT’ transaction
            if (ambulatoryModuleLevel != "CLT")
            {
                // The same 'CLT' split as the coder number. Ambulance stays enabled in both
                // branches, and only its status changes.
                return new cStateResult("FK30202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30202", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override IStateResult NACRS_AmbulatoryRegistrationNumber(eModuleID moduleID, string provinceCode, string ambulatoryModuleLevel, IFieldEdit ambulatorySequenceNumber)
        {
            //Non-Mandatory and Enabled if we are NOT dealing with a Province (FK30049) = ‘CLT’ (NON Mandatory) and making this field modifiable if (FK30049) is NOT “CLT”

            //is Ontario
            if (ambulatoryModuleLevel != "CLT" && (provinceCode != "ON" || (provinceCode == "ON" && ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")) && ambulatorySequenceNumber.ValidateValue.Length > 0)
            {
                // All three parts must hold. The level is not 'CLT'. The province is not 'ON', or
                // it is 'ON' with a level other than ED1 or ED2. The sequence number is filled.
                // For example, 'ON' with 'ED3' and a sequence of "12" is modifiable, but 'ON' with
                // 'ED1' is not.
                return new cStateResult("FK30403", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Every other case, including an empty sequence number, leaves the registration number
            // enabled and Unmodified. It is never disabled.
            return new cStateResult("FK30403", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override IStateResult NACRS_AmbulatorySequenceNumber(string ambulatoryModuleLevel, IFieldEdit ambulatoryRegistrationNumber)
        {
            //Non-Mandatory and Enabled if we are NOT dealing with a Province (FK30049) = ‘CLT’ (NON Mandatory)
            //and making this field modifiable if (FK30404) is NOT “CLT”
            if (ambulatoryRegistrationNumber.ValidateValue.Length > 0 && ambulatoryModuleLevel != "CLT")
            {
                // The registration and sequence numbers depend on each other. Filling one makes
                // the other associated-modifiable, except when the level is 'CLT'.
                return new cStateResult("FK30404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            if (ambulatoryModuleLevel != "CLT")
            {
                // This is reached only when the registration number is empty and the level is not
                // 'CLT'.
                return new cStateResult("FK30404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Only a 'CLT' level reaches this line, and there the field is NotRequired whatever
            // the registration number holds.
            return new cStateResult("FK30404", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ConsultArrivalDate(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultArrivalTimes)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // An occurrenceNumber above 0 evaluates one occurrence, read from the list at
                // index occurrenceNumber - 1. Occurrences are therefore 1-based, and the list must
                // hold at least that many items. An occurrenceNumber of 0 evaluates every
                // occurrence in the list. A negative number adds no results.
                stateResults.Include(CheckNACRS_ConsultArrivalDate(occurrenceNumber, visitDisposition, consultArrivalTimes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultArrivalTime in consultArrivalTimes)
                {
                    // When evaluating all occurrences, each result is keyed by the item's own
                    // OccurrenceNumber, not by its position in the list.
                    stateResults.Include(CheckNACRS_ConsultArrivalDate(consultArrivalTime.OccurrenceNumber, visitDisposition, consultArrivalTime));
                }
            }
        }

        ////3.26.5.0 #18649
        private IStateResult CheckNACRS_ConsultArrivalDate(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultArrivalTime)
        {
            //Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (visitDisposition.ValidateValue == "61")
            {
                // Disposition '61' is tested first, so it disables the field even when an arrival
                // time is already entered.
                return new cStateResult("FK31507", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if (consultArrivalTime.ValidateValue.Length > 0)
            {
                // An entered consult arrival time makes the matching arrival date
                // associated-modifiable, for the same occurrence number.
                return new cStateResult("FK31507", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK31507", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ConsultArrivalTime(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultArrivalDates)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // The consult arrival date list is indexed the same way as the arrival time list.
                // Both must line up by occurrence.
                stateResults.Include(CheckNACRS_ConsultArrivalTime(occurrenceNumber, visitDisposition, consultArrivalDates[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultArrivalDate in consultArrivalDates)
                {
                    stateResults.Include(CheckNACRS_ConsultArrivalTime(consultArrivalDate.OccurrenceNumber, visitDisposition, consultArrivalDate));
                }
            }
        }

        ////3.26.5.0 #18649
        private IStateResult CheckNACRS_ConsultArrivalTime(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultArrivalDate)
        {
            //Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (visitDisposition.ValidateValue == "61")
            {
                // Apart from disposition '61', the arrival time stays enabled and Unmodified. The
                // passed arrival date is not read, so an entered date does not change this field's
                // status.
                return new cStateResult("FK31508", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK31508", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ConsultRequestDate(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultRequestServices, List<IFieldEdit> consultRequestTimes, string ambulatoryModuleLevel)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // Both the service list and the time list are indexed by occurrenceNumber - 1, so
                // both need an item at that position.
                stateResults.Include(CheckNACRS_ConsultRequestDate(occurrenceNumber, visitDisposition, consultRequestServices[occurrenceNumber - 1], consultRequestTimes[occurrenceNumber - 1], ambulatoryModuleLevel));

            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestService in consultRequestServices)
                {
                    // The loop runs over the service list, and the time is looked up by each
                    // service's OccurrenceNumber. A service whose number goes past the end of the
                    // time list throws ArgumentOutOfRangeException.
                    stateResults.Include(CheckNACRS_ConsultRequestDate(consultRequestService.OccurrenceNumber, visitDisposition, consultRequestService, consultRequestTimes[consultRequestService.OccurrenceNumber - 1], ambulatoryModuleLevel));
                }
            }
        }

        ////3.26.5.0 #18649
        private IStateResult CheckNACRS_ConsultRequestDate(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultRequestService, IFieldEdit consultRequestTime, string ambulatoryModuleLevel)
        {
            //Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (visitDisposition.ValidateValue == "61")
            {
                return new cStateResult("FK31503", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            // && binds tighter than ||, so the level test guards only the service part. An entered
            // request time makes the date associated-modifiable even for a 'CLT' level.
            if ((ambulatoryModuleLevel != "CLT" && consultRequestService.ValidateValue.Length > 0)
                || consultRequestTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31503", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK31503", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ConsultRequestTime(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultRequestDates, List<IFieldEdit> consultArrivalTimes, string ambulatoryModuleLevel)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // Request dates and arrival times are paired by occurrenceNumber - 1, so both
                // lists must cover the occurrence being asked for.
                stateResults.Include(CheckNACRS_ConsultRequestTime(occurrenceNumber, visitDisposition, consultRequestDates[occurrenceNumber - 1], consultArrivalTimes[occurrenceNumber - 1], ambulatoryModuleLevel));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit consultRequestDate in consultRequestDates)
                {
                    // The arrival time list is indexed by each request date's OccurrenceNumber, so
                    // it must be at least as long as the highest occurrence number in the date
                    // list.
                    stateResults.Include(CheckNACRS_ConsultRequestTime(consultRequestDate.OccurrenceNumber, visitDisposition, consultRequestDate, consultArrivalTimes[consultRequestDate.OccurrenceNumber - 1], ambulatoryModuleLevel));
                }
            }
        }

        ////3.26.5.0 #18649
        private IStateResult CheckNACRS_ConsultRequestTime(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultRequestDate, IFieldEdit consultArrivalTime, string ambulatoryModuleLevel)
        {
            //Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (visitDisposition.ValidateValue == "61")
            {
                return new cStateResult("FK31504", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // The 'CLT' guard applies only to the request date. An entered arrival time makes the
            // request time associated-modifiable at any level.
            if ((ambulatoryModuleLevel != "CLT" && consultRequestDate.ValidateValue.Length > 0)
                || consultArrivalTime.ValidateValue.Length > 0
                )
            {
                return new cStateResult("FK31504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK31504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ConsultRequestService(IStateResults stateResults, int occurrenceNumber, IFieldEdit visitDisposition, List<IFieldEdit> consultRequestTimes, string ambulatoryModuleLevel)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // Request times drive the service rule, one result for each occurrence of the time
                // list.
                stateResults.Include(CheckNACRS_ConsultRequestService(occurrenceNumber, visitDisposition, consultRequestTimes[occurrenceNumber - 1], ambulatoryModuleLevel));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit ConsultRequestTime in consultRequestTimes)
                {
                    stateResults.Include(CheckNACRS_ConsultRequestService(ConsultRequestTime.OccurrenceNumber, visitDisposition, ConsultRequestTime, ambulatoryModuleLevel));
                }
            }
        }

        ////3.26.5.0 #18649
        private IStateResult CheckNACRS_ConsultRequestService(int occurrenceNumber, IFieldEdit visitDisposition, IFieldEdit consultRequestTime, string ambulatoryModuleLevel)
        {
            //Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (visitDisposition.ValidateValue == "61")
            {
                return new cStateResult("FK31506", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            // Unlike the request date rule, this one needs both a non-'CLT' level and an entered
            // request time. A 'CLT' record stays Unmodified.
            if (ambulatoryModuleLevel != "CLT" && consultRequestTime.ValidateValue.Length > 0)
            {
                return new cStateResult("FK31506", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK31506", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override IStateResult NACRS_NonPhysicianInitialAssessmentDate(string provinceCode, string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit mainProviderType, IFieldEdit mainProviderService, IFieldEdit nonPhysicianInitialAssessmentTime)
        {
            ////'‘ED’ = Emergency 
            if (ambulatoryCareGroup == "ED")
            {
                // The main provider service is parsed to a number, so leading zeros do not matter.
                // For example, "01005" parses to 1005, which falls in the 1000 to 1009 range
                // below.
                long providerType = cCommonMethods.ParseLong(mainProviderService.ValidateValue);

                ////‘01’ – Discharged home with/without follow-up 
                ////‘05’ – Transferred to another emergency department 
                ////‘20’ – Left without being seen 
                ////‘30’ – Left against medical advice 
                ////‘40’ – Transferred to an Urgent Care Centre 
                ////‘62’ – Patient eloped 
                ////‘64’ – Pronounced dead on arrival or during initial assessment 
                ////‘71’ – Discharged from Emergency Department 
                ////‘72’ – Discharged from Urgent Care Centre 
                ////‘73’ – Discharged from Fast Track (Adult) 
                ////‘74’ – Discharged from Fast Track (Pediatrics) 
                ////'‘90’ – Deceased
                List<string> validValues = new List<string> { "01", "05", "20", "30", "40", "62", "64", "71", "72", "73", "74", "90" };

                // An entered initial assessment time alone is enough to make the date
                // associated-modifiable. The Ontario provider test is only the other way in.
                if (
                    nonPhysicianInitialAssessmentTime.ValidateValue.Length > 0 
             
                    ||
                    ////Enable and make this field mandatory if Flow Sheet option was used (FK#30084=’1’), Visit Disposition is [See list above], AND Main Provider Type is ‘M’ (Physician) AND Main Provider Service 
                    ////is for a Nurse Practitioner (individual provider service codes 11001,11003,1000-1009,1012-1014
                    (provinceCode == "ON"
                        && edVisitIndicator.ValidateValue == "1"
                        && validValues.Contains(visitDisposition.ValidateValue)
                        && mainProviderType.ValidateValue == "M"
                        && (providerType == 11001 || providerType == 11003 || (providerType >= 1000 && providerType <= 1009) || (providerType >= 1012 && providerType <= 1014))
                    )
                    )
                {
                    return new cStateResult("FK30510", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                // For an ED record, the date stays enabled and Unmodified when neither condition
                // holds.
                return new cStateResult("FK30510", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            ////Disable for Non–Emergency records (FK#30023)
            return new cStateResult("FK30510", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        ////3.26.4.0
        public override IStateResult NACRS_PhysicianInitialAssessmentDate(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit mainProviderService, IFieldEdit providerType, IFieldEdit visitDisposition, IFieldEdit physicianInitialAssessmentTime)
        {
            // The disposition is compared as a number, so "04" and "4" both give 4. The numeric
            // range below then covers 04 to 15 without listing each code.
            int dispositionIntValue = cCommonMethods.ParseInteger(visitDisposition.ValidateValue);
            // The service code is parsed for the range 0 to 130. For example, "00120" becomes 120,
            // which counts as a physician service.
            long phisicianType = cCommonMethods.ParseLong(mainProviderService.ValidateValue);
            ////Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting) or ‘63’ - Animal Bite Prophylaxis or treatment clinic
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "61" || visitDisposition.ValidateValue == "63" )
            {
                // Four cases disable the date before any other rule is checked: a non-ED record,
                // an indicator of "0", disposition '61' and disposition '63'. An entered time does
                // not re-enable it.
                return new cStateResult("FK30502", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            ////Enable and make this field mandatory if Flow Sheet option was used (FK#30084=’1’);
            ////AND Main Provider Service indicates Physician Service (valid values 00000-00130)
            ////AND Main Provider Type (FK#30603) = ‘M’; AND Visit Disposition (FK#30409) has a value of 1 or a value from 04 – 15
            ///
            ///'04 – Admitted from DI 
            ///'05 – Admitted from clinical decision unit < 24 hrs 
            ///'06 – Admitted from clinical decision unit > 24 hrs 
            ///'08 – OBS - Admitted from Clinical Observation Unit < 24 hrs 
            ///'09 – ADM - Admitted from Clinical Observation Unit > 24 hrs 
            ///'10 – Admitted to day surgery 
            ///'11 – Admitted into hospital from Labour and Delivery 
            ///'12 - Outpatient SDC 
            ///'13 - SSP/Mental Health Outpatient or Coll OP 
            ///'14 - Patient transferred/escorted to another MH Bed in same facility 
            ///'15 – Admitted (Service within Emergency) 
            ///
            
            if(edVisitIndicator.ValidateValue == "1" && (phisicianType >= 0 && phisicianType <= 130) && providerType.ValidateValue == "M" && (dispositionIntValue == 1 || (dispositionIntValue >= 4 && dispositionIntValue <=15)) || physicianInitialAssessmentTime.ValidateValue.Length > 0)
            {
                // && binds tighter than ||, so an entered physician assessment time alone makes
                // the date associated-modifiable. This needs no provider or disposition match.
                return new cStateResult("FK30502", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30502", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Every non-ED record returns earlier, so only ED records reach the check at 352.
            return new cStateResult("FK30502", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.4.0
        public override IStateResult NACRS_PhysicianInitialAssessmentTime(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit physicianInitialAssessmentDate)
        {
            ////Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting) or ‘63’ - Animal Bite Prophylaxis or treatment clinic
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "61" || visitDisposition.ValidateValue == "63")
            {
                // The time uses the same disabling rule as the date, so the date and time pair are
                // always enabled or disabled together.
                return new cStateResult("FK30503", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            ////Enable and make this field mandatory if the Physician Initial Assessment Date has a value
            if (edVisitIndicator.ValidateValue == "1" && physicianInitialAssessmentDate.ValidateValue.Length > 0 || physicianInitialAssessmentDate.ValidateValue.Length > 0)
            {
                // Both parts of this condition need the date to be filled, so the test comes down
                // to the date being non-empty. The indicator check adds nothing.
                return new cStateResult("FK30503", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30503", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30503", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.4.0
        public override IStateResult NACRS_TriageDate(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit triageTime)
        {
            // Disposition '63' is in this list, unlike the physician assessment rules where '63'
            // disables the field. This is why triage stays active for animal bite dispositions.
            List<string> edSent = new List<string> { "01", "05", "20", "30", "40", "62", "63", "64", "71", "72", "73", "74", "90" };
            ////Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "61")
            {
                // Only '61' is excluded here. '63' stays enabled, which differs from the
                // assessment rules.
                return new cStateResult("FK30206", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            ////Enable and make this field mandatory if Flow Sheet option was used (FK#30084=’1’) AND Visit Disposition (FK30409) has a value of
            /// 01 – Discharged home with/without follow-up
            /// 05 – Transferred to another emergency department
            /// 20 – Left without being seen
            /// 30 – Left against medical advice
            /// 40 – Transferred to an Urgent Care Centre
            /// 62 – Patient eloped
            /// 63 - Sent to Animal Bite Prophylaxis  or treatment clinic	
            /// 64 – Pronounced dead on arrival or during initial assessment	
            /// 71 – Discharged from Emergency Department
            /// 72 – Discharged from Urgent Care Centre
            /// 73 – Discharged from Fast Track (Adult)
            /// 74 – Discharged from Fast Track (Pediatrics)
            /// 90 – Deceased


            if ( (edVisitIndicator.ValidateValue == "1" && edSent.Contains(visitDisposition.ValidateValue)) || triageTime.ValidateValue.Length > 0)
            {
                // The triage date and time depend on each other. An entered triage time makes the
                // date associated-modifiable, even when the disposition is outside the list.
                return new cStateResult("FK30206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30206", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.4.0
        public override IStateResult NACRS_TriageTime(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition, IFieldEdit triageDate)
        {
            // This list must stay identical to the one in NACRS_TriageDate, or the date and time
            // will disagree on which dispositions require triage.
            List<string> edSent = new List<string> { "01", "05", "20", "30", "40", "62", "63", "64", "71", "72", "73", "74", "90" };
            ////Disable when Visit Disposition ‘61’ - Adult Fast Track (not reporting)
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0" || visitDisposition.ValidateValue == "61")
            {
                return new cStateResult("FK30207", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            ////Enable and make this field mandatory if Flow Sheet option was used (FK#30084=’1’) AND Visit Disposition (FK30409) has a value of
            /// 01 – Discharged home with/without follow-up
            /// 05 – Transferred to another emergency department
            /// 20 – Left without being seen
            /// 30 – Left against medical advice
            /// 40 – Transferred to an Urgent Care Centre
            /// 62 – Patient eloped
            /// 63 - Sent to Animal Bite Prophylaxis  or treatment clinic	
            /// 64 – Pronounced dead on arrival or during initial assessment	
            /// 71 – Discharged from Emergency Department
            /// 72 – Discharged from Urgent Care Centre
            /// 73 – Discharged from Fast Track (Adult)
            /// 74 – Discharged from Fast Track (Pediatrics)
            /// 90 – Deceased
            if ((edVisitIndicator.ValidateValue == "1" && edSent.Contains(visitDisposition.ValidateValue)) || triageDate.ValidateValue.Length > 0)
            {
                // This mirrors the triage date rule, with the triage date as the companion field.
                return new cStateResult("FK30207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            if (ambulatoryCareGroup == "ED")
            {
                return new cStateResult("FK30207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30207", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override IStateResult NACRS_TriageLevel(string ambulatoryCareGroup, IFieldEdit edVisitIndicator, IFieldEdit visitDisposition,IFieldEdit triageLevel)
        {
            // Every code in this list is either in edSent or is '61'. Keep that in mind when
            // editing either list, because the branches below are tested in order.
            List<string> edTeenAdult = new List<string> { "05", "30", "40", "61", "62", "63", "64", "90" };
            // This is the same disposition set as the triage date and time, so triage level, date
            // and time are required together.
            List<string> edSent = new List<string> { "01", "05", "20", "30", "40", "62", "63", "64", "71", "72", "73", "74", "90" };
            ////Enable and make this field mandatory if Flow Sheet option was used (FK#30084=’1’) and the Visit Disposition (FK#30409) in list above 

            //Modified as per #17129 
            // Enable and make it mandatory when  
            //- Ambulatory Care group = ED (FK30086  
            //- edVisitIndicator = “1” FK30084 is 1  
            //- Visit Disposition(FK30409  , value should be in following  
            //  ‘01   = Discharged Home with/without follow-up 
            //  ‘05’ = Transferred to another emergency department 
            //  ‘20’ = Left without being seen 
            //  ‘30’ = Left against medical advice 
            // '40' = 'Transferred to an Urgent Care Centre' 
            //'62' = 'Patient eloped' 
            //'63' = 'Sent to Animal Bite Prophylaxis clinic' 
            //'64' = 'Pronounced dead on arrival or during initial assessment' 
            //'71' = 'Discharged from Emergency Department' 
            //'72' = 'Discharged from Urgent Care Centre' 
            //'73' = 'Discharged from Fast Track (Adult)' 
            //'74' = 'Discharged from Fast Track (Pediatrics)' 
            //'90' = 'Deceased'  
            if (ambulatoryCareGroup != "ED" || edVisitIndicator.ValidateValue == "0")
            {
                ////Disable for Non–Emergency records (FK#30023) - Disable if Flow Sheet (FK30084 not equal to 1)
                return new cStateResult("FK30209", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            else if (ambulatoryCareGroup == "ED" 
                && edVisitIndicator.ValidateValue == "1"
                && edSent.Contains(visitDisposition.ValidateValue))
            {
                // The edSent branch is tested before the '61' branch. '61' is not in edSent, so
                // the order does not change the outcome today. It would if '61' were ever added to
                // edSent.
                return new cStateResult("FK30209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            else if (ambulatoryCareGroup == "ED" && edVisitIndicator.ValidateValue == "1" && visitDisposition.ValidateValue == "61")
            {
                // With an ED group and an indicator of "1", disposition '61' disables triage
                // level, as it does for triage date and time.
                return new cStateResult("FK30209", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            ////Make this field Unmodifiable for Adult emergency records (FK#30023=C)
            else if (triageLevel.ValidateValue == "1" && edTeenAdult.Contains(visitDisposition.ValidateValue))
                {
                    return new cStateResult("FK30209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            // This line is the default for anything not matched above: enabled and NotRequired.
            return new cStateResult("FK30209", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.4.0
        public override IStateResult NACRS_DateLeftED(eModuleID moduleID, string ambulatoryCareGroup, IFieldEdit visitDisposition, IFieldEdit timeLeftED)
        {
            ////’06’ – Admitted from clinical decision unit > 24 hrs
            ///’07’ – Admitted from Coll/Inpatient Unit
            if (ambulatoryCareGroup == "ED")
            {
                //SelectedEdRecord = '04' - Admitted from DI '07' - Admitted from Coll/Inpatient Unit '08' - OBS - Admitted from Clinical Observation Unit < 24 hrs '09' - ADM - Admitted from Clinical Observation Unit > 24 hrs 
                //SelectedSdcOrSswRecord: '12' - Outpatient SDC '13' - SSP/Mental Health Outpatient or Coll OP
                if (timeLeftED.ValidateValue.Length > 0   || visitDisposition.ValidateValue == "06" || visitDisposition.ValidateValue == "07" || visitDisposition.ValidateValue == "08" || visitDisposition.ValidateValue == "09" || visitDisposition.ValidateValue == "12" || visitDisposition.ValidateValue == "14")
                {
                    // An entered time left ED, or dispositions 06, 07, 08, 09, 12 or 14, make the
                    // date associated-modifiable. Disposition 13 is not in the list, despite the
                    // comment above.
                    return new cStateResult("FK30307", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK30307", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // Non-ED records always disable the date left ED, whatever the time or disposition
            // holds.
            return new cStateResult("FK30307", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        ////3.26.4.0
        public override IStateResult NACRS_InstitutionTo(eModuleID moduleID, IFieldEdit visitDisposition, string ambulatoryModuleLevel)
        {
            // The accept list disables the institution only in the ED module. The same codes in
            // SDC or SSW modules fall through to the later rules.
            List<string> accept = new List<string>();
            accept.Add("05");
            accept.Add("61");
            accept.Add("62");
            accept.Add("63");
            accept.Add("64");
            accept.Add("71");
            accept.Add("72");
            accept.Add("73");
            accept.Add("74");
            // The transfer dispositions enable the field as associated-modifiable only outside the
            // ED1, ED2 and CLT levels. Otherwise they fall through.
            List<string> acceptTransfer = new List<string> { "06", "07", "08", "09", "30", "40" };
            //’05’ – Transferred to another emergency department
            ////Disable, and clear this field for emergency records (FK#30023) and if the Visit Disposition (FK#30409) = 
            /// ‘05’ – Transferred to another emergency department, 
            /// ‘61’ – Transferred to another facility is not reported to CIHI (Adult), 
            /// ‘62’ – Patient eloped
            /// ‘63’ - Sent to Animal Bite Prophylaxis  or treatment clinic
            /// ‘64’ – Discharged home to receive services later
            /// ‘71’ – Discharged from Emergency Department
            /// ‘72’ – Discharged from Urgent Care Centre
            /// ‘73’ – Discharged from Fast Track (Adult)
            /// ‘74’ – Discharged from Fast Track (Ped
            if ( accept.Contains(visitDisposition.ValidateValue) && moduleID == eModuleID.None)
            {
                // This check runs first, so in the ED module a disposition in the accept list
                // disables the field before the transfer rule is tested.
                return new cStateResult("FK30303", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            if ( acceptTransfer.Contains(visitDisposition.ValidateValue) )
            {
                //3.25.1.0
                if( ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" )
                {
                    return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            // Any level other than 'CLT' reaches NotRequired here. Only a 'CLT' level outside the
            // SDC and SSW modules gets the Unmodified result below.
            if ( moduleID == eModuleID.None || moduleID == eModuleID.None || ambulatoryModuleLevel != "CLT")
            {
                return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30303", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.5.0 #15575 Modified so user can not use ED options in the picklist 
        //The SelectedTypeCode is important here. 
        //If you use Open ED and add an ED125, then go to SDC or SSP, you are allowed to add ED codes (60702 , 60705 etc.)
        //But if you save, you will have the error.It doesn’t check the file description in SDC or SSP; only the ED. (it should check file description)
        //In Add Mode of Expenses (SSP and SDC), we should remove the ED codes from the list. 
        //But in Edit Mode, we should consider what was saved in the database.
        public override void NACRS_InterventionStartDate(IStateResults stateResults, int occurrenceNumber, string amcareTypeCode, List<IFieldEdit> interventionStartTimes, IFieldEdit problemCode, string ambulatoryModuleLevel)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_InterventionStartDate(occurrenceNumber, amcareTypeCode, interventionStartTimes[occurrenceNumber - 1], problemCode, ambulatoryModuleLevel));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionStartTime in interventionStartTimes)
                {
                    stateResults.Include(CheckNACRS_InterventionStartDate(interventionStartTime.OccurrenceNumber, amcareTypeCode, interventionStartTime, problemCode, ambulatoryModuleLevel));
                }
            }

        }

        private IStateResult CheckNACRS_InterventionStartDate(int occurrenceNumber, string amcareTypeCode, IFieldEdit interventionStartTime, IFieldEdit problemCode, string ambulatoryModuleLevel)
        {
            // ED1 and ED2 levels always get NotRequired, whatever the problem code or start time
            // holds.
            if (ambulatoryModuleLevel == "ED1"  || ambulatoryModuleLevel == "ED2")
            {
                return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            /// '- Ambulatory Care (FK#30086) = '31' - Specialized Services Portion 
            /// '- Problem (2) (FK#30286) does not start with ‘Z53’ ..Do not evaluate this condition if FK 30286 is blank        
            /// '- Intervention Start Date (FK#30804) is NULL
            if (occurrenceNumber == 1 && amcareTypeCode =="31" && problemCode.Left(3) != "Z53" && interventionStartTime.ValidateValue.Length==0)
            {
                // The start date becomes associated-modifiable only while it is still empty. Once
                // a date is entered, the field drops back to Unmodified.
                return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30804", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #15575 
        //(See comments from NACRS_InterventionStartDate)
        public override void NACRS_InterventionStartTime(IStateResults stateResults, int occurrenceNumber, List<IFieldEdit> interventionStartDates, string ambulatoryModuleLevel)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_InterventionStartTime(occurrenceNumber, interventionStartDates[occurrenceNumber - 1], ambulatoryModuleLevel));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit interventionStartDate in interventionStartDates)
                {
                    stateResults.Include(CheckNACRS_InterventionStartTime(interventionStartDate.OccurrenceNumber, interventionStartDate, ambulatoryModuleLevel));
                }
            }
        }

        //3.26.5.0 #15575
        private IStateResult CheckNACRS_InterventionStartTime(int occurrenceNumber, IFieldEdit interventionStartDate, string ambulatoryModuleLevel)
        {
            // The start time is associated-modifiable only when its start date is filled and the
            // level is not ED1 or ED2. ED levels always return Unmodified.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2")
            {
                if (interventionStartDate.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30805", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            return new cStateResult("FK30805", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ProviderService(IStateResults stateResults, int occurrenceNumber, eModuleID moduleID, IFieldEdit visitDisposition, List<IFieldEdit> providerTypes)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // Provider types are indexed by occurrenceNumber - 1. Each type drives the service
                // of the same occurrence.
                stateResults.Include(CheckNACRS_ProviderService(occurrenceNumber, moduleID, visitDisposition, providerTypes[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit providerType in providerTypes)
                {
                    stateResults.Include(CheckNACRS_ProviderService(providerType.OccurrenceNumber, moduleID, visitDisposition, providerType));
                }
            }
        }
        ////3.26.5.0 #15575
        private IStateResult CheckNACRS_ProviderService(int occurrenceNumber, eModuleID moduleID, IFieldEdit visitDisposition, IFieldEdit providerType)
        {
            //Changed per Privacy comments
            ////Disable (Grey color) if Visit Disposition ='61'
            if (visitDisposition.ValidateValue == "61")
            {
                // Disposition '61' disables every provider service occurrence, before the module
                // and the provider type are checked.
                return new cStateResult("FK30605", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }

            ////Enabled/Mandatory& Modifiable if ED reporting  and not first occurrence OR Provider Type is not first occurrence OR Visit Didposition is not ‘61’
            if (moduleID == eModuleID.None && occurrenceNumber >= 1 && visitDisposition.ValidateValue!= "61" || providerType.ValidateValue.Length > 0)
            {
                return new cStateResult("FK30605", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK30605", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #15575
        public override void NACRS_PresentingComplaint(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup, string ambulatoryModuleLevel, IFieldEdit edDischargeDiagnosis, IFieldEdit reportingProvince, List<IFieldEdit> presentingComplaints)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // The presenting complaints list is indexed by occurrenceNumber - 1. The discharge
                // diagnosis and the province are shared by every occurrence.
                stateResults.Include(CheckNACRS_PresentingComplaint(occurrenceNumber, ambulatoryCareGroup, ambulatoryModuleLevel, edDischargeDiagnosis, reportingProvince, presentingComplaints[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit presentingComplaint in presentingComplaints)
                {
                    stateResults.Include(CheckNACRS_PresentingComplaint(presentingComplaint.OccurrenceNumber, ambulatoryCareGroup, ambulatoryModuleLevel, edDischargeDiagnosis, reportingProvince, presentingComplaint));
                }
            }
        }
        ////3.26.5.0 #15575
        private IStateResult CheckNACRS_PresentingComplaint(int occurrenceNumber, string ambulatoryCareGroup, string ambulatoryModuleLevel, IFieldEdit edDischargeDiagnosis, IFieldEdit reportingProvince, IFieldEdit presentingComplaint)
        {

            //Disable and clear this field for Discharge Summary records (FK#30023) and for Clinical Pharmaco records (FK#30174)
            if (ambulatoryModuleLevel == "DS" ||  ambulatoryModuleLevel == "CL" || ambulatoryModuleLevel == "CLT") //FK30174 valuse is DS - discharge sum,  CL - consult, CLT - clinical pharmaco 
            {
                // 'DS', 'CL' and 'CLT' levels are tested first and disable every occurrence, so
                // they override the mandatory rules below.
                return new cStateResult("FK31603", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            //Make this field mandatory for  (first occurrence)
            //Emergency records (FK#30023) AND Level = '2' (FK#30033) AND nothing in FK#30964 (ED Discharge Diagnosis) 
            //OR 
            //Reporting Province (FK30460) = '06' - Ontario AND Level = '3' (FK#30033) – ENDED 11 DECEMBER 2014)
            else if (occurrenceNumber == 1
                && ambulatoryCareGroup == "ED"
                && ambulatoryModuleLevel == "ED2"
                && edDischargeDiagnosis.ValidateValue.Length == 0 
                || occurrenceNumber == 1 && ambulatoryModuleLevel == "ED3" && reportingProvince.ValidateValue == "ON")
            {
                return new cStateResult("FK31603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK31603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);

        }
        ////3.26.5.0 #15575
        public override void NACRS_EDInterventionPicklistHeader(IStateResults stateResults,int occurrenceNumber, string ambulatoryCareGroup)
        {
            ////Disable and clear this field for non-ED records (FK#30086<>’ED’) 
            if (ambulatoryCareGroup != "ED") //ED - Emergency
            {
                // The header is always reported as occurrence 1, whatever occurrenceNumber was
                // passed. When it is disabled, the final flag stays false, unlike the picklist
                // rows below.
                stateResults.Include(new cStateResult("FK32501", 1, eFieldEnabled.Disable, eFieldStatus.None, false));
                return;
            }

            //Enable and do not make the field mandatory for ED records only (FK#30086=’ED’)
            stateResults.Include(new cStateResult("FK32501", 1, eFieldEnabled.Enable, eFieldStatus.None, false));
            // The ED result is NotRequired, so the header never becomes associated-modifiable.
            return;
        }
        ////3.26.5.0 per client in ACR meeting on Feb 17 2021
        public override void NACRS_EDInterventionPicklist(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup, List<IFieldEdit> edInterventionPickLists)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                //FK32504 (ED Intervention Pick List)
                stateResults.Include(CheckNACRS_EDInterventionPicklist(occurrenceNumber, ambulatoryCareGroup, edInterventionPickLists[occurrenceNumber-1]));

            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit edInterventionPickList in edInterventionPickLists)
                {
                    // Results from this loop are keyed by each item's own OccurrenceNumber.
                    stateResults.Include(CheckNACRS_EDInterventionPicklist(edInterventionPickList.OccurrenceNumber, ambulatoryCareGroup,edInterventionPickList));
                }
            }
        }

        private IStateResult CheckNACRS_EDInterventionPicklist(int occurrenceNumber, string ambulatoryCareGroup, IFieldEdit edInterventionPickLists)
        {
            if (ambulatoryCareGroup == "ED") //ED - Emergency
            {
                // ED records leave each picklist row enabled and Unmodified. Entries in other rows
                // never change it.
                return new cStateResult("FK32504", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            // Non-ED records disable every picklist row, with the final flag true.
            return new cStateResult("FK32504", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        ////3.26.5.0 per client in ACR meeting on Feb 17 2021
        public override void NACRS_EDInvestigativeTechnologyHeader(IStateResults stateResults, int occurrenceNumber, string ambulatoryCareGroup)
        {
            ////Disable and clear this field for non-ED records (FK#30086<>’ED’) 
            if (ambulatoryCareGroup != "ED") //ED - Emergency
            {
                // As with the picklist header, this is always occurrence 1, and the final flag is
                // false even when the header is disabled.
                stateResults.Include(new cStateResult("FK32551", 1, eFieldEnabled.Disable, eFieldStatus.None, false));
                return;
            }

            //Enable and do not make the field mandatory for ED records only (FK#30086=’ED’)
            stateResults.Include(new cStateResult("FK32551", 1, eFieldEnabled.Enable, eFieldStatus.None, false));
            return;
        }
        ////3.26.5.0 per client in ACR meeting on Feb 17 2021
        public override void NACRS_EDInvestigativeTechnology(IStateResults stateResults, int occurrenceNumber, string ambulatoryModuleLevel, string ambulatoryCareGroup,
                                List<IFieldEdit> edInvestigativeTechnologies, List<IFieldEdit> numberEDTechnologiesPerformed)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // The technology list and the count list are paired by occurrenceNumber - 1, so
                // both must hold that many items.
                stateResults.Include(CheckNACRS_EDInvestigativeTechnology(occurrenceNumber, ambulatoryModuleLevel, ambulatoryCareGroup, edInvestigativeTechnologies[occurrenceNumber-1], numberEDTechnologiesPerformed[occurrenceNumber-1]));

            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit edInvestigativeTechnology in edInvestigativeTechnologies)
                {
                    // The count list is indexed by each technology's OccurrenceNumber, so it must
                    // cover the highest occurrence in the technology list.
                    stateResults.Include(CheckNACRS_EDInvestigativeTechnology(edInvestigativeTechnology.OccurrenceNumber, ambulatoryModuleLevel, ambulatoryCareGroup, edInvestigativeTechnology, numberEDTechnologiesPerformed[edInvestigativeTechnology.OccurrenceNumber-1]));
                }
            }
        }

        private IStateResult CheckNACRS_EDInvestigativeTechnology(int occurrenceNumber, string ambulatoryModuleLevel, string ambulatoryCareGroup,
                                                                        IFieldEdit edInvestigativeTechnologies, IFieldEdit numberEDTechnologiesPerformed)
        {
            if (ambulatoryCareGroup == "ED") //ED - Emergency
            {
                // A count entered with no technology makes the technology associated-modifiable.
                // Once the technology is filled, it returns to Unmodified.
                if(numberEDTechnologiesPerformed.ValidateValue.Length > 0 && edInvestigativeTechnologies.ValidateValue.Length == 0)
                {
                    return new cStateResult("FK32554", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

                return new cStateResult("FK32554", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);   
            }

            // Non-ED records disable every technology row, whatever the counts hold.
            return new cStateResult("FK32554", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        ////3.26.5.0 per client in ACR meeting on Feb 17 2021
        public override void NACRS_EDNumberInvestigativeTechnologiesPerformed(IStateResults stateResults, int occurrenceNumber, string ambulatoryModuleLevel, string ambulatoryCareGroup,
                                                                                       List<IFieldEdit> edInvestigativeTechnologies, List<IFieldEdit> numberEDTechnologiesPerformed)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                stateResults.Include(CheckNACRS_EDNumberInvestigativeTechnologiesPerformed(occurrenceNumber,ambulatoryModuleLevel, ambulatoryCareGroup, edInvestigativeTechnologies[occurrenceNumber-1], numberEDTechnologiesPerformed[occurrenceNumber-1]));

            }
            else if (occurrenceNumber == 0)
            {
                // The loop runs over technologies, so a count row with no matching technology
                // occurrence gets no result.
                foreach (IFieldEdit edInvestigativeTechnology in edInvestigativeTechnologies)
                {
                    stateResults.Include(CheckNACRS_EDNumberInvestigativeTechnologiesPerformed(edInvestigativeTechnology.OccurrenceNumber,ambulatoryModuleLevel, ambulatoryCareGroup, edInvestigativeTechnology, numberEDTechnologiesPerformed[edInvestigativeTechnology.OccurrenceNumber-1]));
                }
            }
        }

        private IStateResult CheckNACRS_EDNumberInvestigativeTechnologiesPerformed(int occurrenceNumber, string ambulatoryModuleLevel, string ambulatoryCareGroup,
                                                                                                    IFieldEdit edInvestigativeTechnologies, IFieldEdit numberEDTechnologiesPerformed)
        {
            if (ambulatoryCareGroup == "ED") //ED - Emergency
            {
                // This mirrors the technology rule. A technology with no count makes the count
                // associated-modifiable until a count is entered.
                if (edInvestigativeTechnologies.ValidateValue.Length > 0 && numberEDTechnologiesPerformed.ValidateValue.Length == 0)
                {
                    return new cStateResult("FK32555", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }

                return new cStateResult("FK32555", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK32555", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
        }

        ////3.26.4.0
        public override void NACRS_ProviderNumber(IStateResults stateResults, int occurrenceNumber, string ambulatoryModuleLevel, IFieldEdit visitDisposition, List<IFieldEdit> providerServices)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // Provider services are indexed by occurrenceNumber - 1. Each service drives the
                // provider number of the same occurrence.
                stateResults.Include(CheckNACRS_ProviderNumber(occurrenceNumber, ambulatoryModuleLevel, visitDisposition, providerServices[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit ProviderService in providerServices)
                {
                    stateResults.Include(CheckNACRS_ProviderNumber(ProviderService.OccurrenceNumber, ambulatoryModuleLevel, visitDisposition, ProviderService));
                }
            }
        }
        ////3.26.5.0 #15575
        private IStateResult CheckNACRS_ProviderNumber(int occurrenceNumber, string ambulatoryModuleLevel, IFieldEdit visitDisposition, IFieldEdit providerService)
        {
            // The service code is parsed before the '61' check, but it is used only in the range
            // test below.
            long physicianType = cCommonMethods.ParseLong(providerService.ValidateValue);
            if (visitDisposition.ValidateValue == "61")//Changed as per Privacy #15082
            {
                    // Disposition '61' disables the provider number for every occurrence, before
                    // the level or the service is looked at.
                    return new cStateResult("FK30604", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Three things must all hold: the level is not ED1, ED2 or CLT; the service is filled;
            // and the parsed code is between 0 and 130. For example, "00075" qualifies, but
            // "11001" does not. The length test keeps a blank service from qualifying.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" &&
                 (providerService.ValidateValue.Length > 0 && (physicianType >=0 && physicianType<=130))) //Changed as per Privacy #15082          
            {
                return new cStateResult("FK30604", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);

            }
            return new cStateResult("FK30604", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        ////3.26.4.0
        public override void NACRS_ProviderType(IStateResults stateResults, int occurrenceNumber, string provinceCode, string ambulatoryModuleLevel, IFieldEdit visitDisposition, List<IFieldEdit> providerServices)
        {
            //common logic for get all occurences or the specific occurence
            if (occurrenceNumber > 0)
            {
                // Provider services are indexed by occurrenceNumber - 1. Each one drives the
                // provider type of the same occurrence.
                stateResults.Include(CheckNACRS_ProviderType(occurrenceNumber, provinceCode, ambulatoryModuleLevel, visitDisposition, providerServices[occurrenceNumber - 1]));
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit ProviderService in providerServices)
                {
                    stateResults.Include(CheckNACRS_ProviderType(ProviderService.OccurrenceNumber, provinceCode, ambulatoryModuleLevel, visitDisposition, ProviderService));
                }
            }
        }

        ////3.26.5.0 #15575
        private IStateResult CheckNACRS_ProviderType(int occurrenceNumber, string provinceCode, string ambulatoryModuleLevel, IFieldEdit visitDisposition, IFieldEdit providerService)
        {
            if (visitDisposition.ValidateValue == "61")//Changed as per Privacy #15082
            {
                // Disposition '61' is tested first, so it disables the type for every province and
                // level.
                return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // This non-Alberta block applies only outside ED1, ED2 and CLT. Alberta records skip
            // it and use the block at 887.
            if (ambulatoryModuleLevel != "ED1" && ambulatoryModuleLevel != "ED2" && ambulatoryModuleLevel != "CLT" && provinceCode != "AB")
            {
                // Disposition '61' has already returned above, so the disposition test is always
                // true at this point. Occurrence 1 alone, or an entered service, makes the type
                // associated-modifiable.
                if (occurrenceNumber == 1 && visitDisposition.ValidateValue != "61" ||  providerService.ValidateValue.Length > 0)
                {
                    return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
            }
            if (provinceCode == "AB")
            {
                // For Alberta, levels ED3 and DS make every occurrence associated-modifiable. An
                // entered service does the same at any level.
                if ((ambulatoryModuleLevel == "ED3" || ambulatoryModuleLevel== "DS") && visitDisposition.ValidateValue != "61" || providerService.ValidateValue.Length>0)
                {
                    return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
                }
                return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            // This covers every other case: non-Alberta records on ED1, ED2 or CLT, or a later
            // occurrence with no service entered.
            return new cStateResult("FK30603", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_AutopsyPerformed(IModule module)
        {
            // The autopsy, coroner and death-detail fields all share SetExpiredInformationField. A
            // change to its disposition list changes all seven of them together.
            return SetExpiredInformationField(module, "FK32102");
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_CoronerCase(IModule module)
        {
            return SetExpiredInformationField(module, "FK32103");
        }
        ////3.26.4.0
        public override IStateResult NACRS_DeathOnArrival(IModule module)
        {
            return SetExpiredInformationField(module, "FK32105");
        }

        ////3.26.4.0
        public override IStateResult NACRS_DeathInER(IModule module)
        {
            return SetExpiredInformationField(module, "FK32106");
        }
        ////3.26.4.0
        public override IStateResult NACRS_DeathTrauma(IModule module)
        {
            return SetExpiredInformationField(module, "FK32107");
        }
        ////3.26.4.0
        public override IStateResult NACRS_PregnancyDeath(IModule module)
        {
            return SetExpiredInformationField(module, "FK32108");
        }
        ////3.26.4.0
        public override IStateResult NACRS_OtherMedicalDeath(IModule module)
        {
            return SetExpiredInformationField(module, "FK32109");
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_MHLegalStatusUponArrivalED(string ambulatoryModuleLevel, string ambulatoryCareGroup)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                // The first three codes are compared with the care group, while 'CLT' is compared
                // with the module level. Every restraint and legal-status rule below makes the
                // same four-way test.
                return new cStateResult("FK32014", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // For the legal status field, any other group or level leaves it enabled and
            // Unmodified.
            return new cStateResult("FK32014", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_RestraintType01(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint01)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                // Restraint type 01 has no prerequisite. Past the exclusion test it is always
                // enabled.
                return new cStateResult("FK32015", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK32015", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_FrequencyOfRestraintUse01(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint01)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32016", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // The frequency for restraint 01 is enabled only once its type has a value. Clearing
            // the type disables the frequency again.
            if(mhTypeOfRestraint01.ValidateValue.Length > 0)
            {
                return new cStateResult("FK32016", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK32016", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
      
        ////3.26.5.0 #18649
        public override IStateResult NACRS_RestraintType02(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint01, IFieldEdit mhFrequencyOfRestraint01)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Restraint type 02 opens only after frequency 01 is entered. If type 01 and frequency
            // 01 are both 'N', type 02 stays disabled even though a frequency exists.
            if (mhFrequencyOfRestraint01.ValidateValue.Length == 0 || (mhTypeOfRestraint01.ValidateValue == "N" && mhFrequencyOfRestraint01.ValidateValue == "N"))
            {
                return new cStateResult("FK32017", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK32017", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_FrequencyOfRestraintUse02(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint02)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32018", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Frequency 02 follows type 02, in the same way frequency 01 follows type 01.
            if (mhTypeOfRestraint02.ValidateValue.Length > 0 )
            {
                return new cStateResult("FK32018", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK32018", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_RestraintType03(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint02, IFieldEdit mhFrequencyOfRestraint02)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32019", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Type 03 follows slot 02 the way type 02 follows slot 01: frequency 02 must be
            // filled, and type and frequency 02 must not both be 'N'.
            if (mhFrequencyOfRestraint02.ValidateValue.Length == 0 || (mhTypeOfRestraint02.ValidateValue == "N" && mhFrequencyOfRestraint02.ValidateValue == "N"))
            {
                return new cStateResult("FK32019", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK32019", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_FrequencyOfRestraintUse03(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint03)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32020", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Frequency 03 is enabled only while type 03 has a value.
            if (mhTypeOfRestraint03.ValidateValue.Length > 0)
            {
                return new cStateResult("FK32020", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK32020", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_RestraintType04(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint03, IFieldEdit mhFrequencyOfRestraint03)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32021", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Type 04 closes the chain. Each restraint slot opens only when the previous slot
            // holds a frequency and is not 'N' for both type and frequency.
            if (mhFrequencyOfRestraint03.ValidateValue.Length == 0 || (mhTypeOfRestraint03.ValidateValue == "N" && mhFrequencyOfRestraint03.ValidateValue == "N"))
            {
                return new cStateResult("FK32021", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            return new cStateResult("FK32021", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        ////3.26.5.0 #18649
        public override IStateResult NACRS_FrequencyOfRestraintUse04(string ambulatoryModuleLevel, string ambulatoryCareGroup, IFieldEdit mhTypeOfRestraint04)
        {
            //field appears in Level 3 Emergency only
            //“DS” – Discharge Summary, “OT” – Out-of- Province Treatment, “CL” – Clinical Pharmaco, "CLT" - Clinical Pharmaco text only
            if (ambulatoryCareGroup == "DS" || ambulatoryCareGroup == "OT" || ambulatoryCareGroup == "CL" || ambulatoryModuleLevel == "CLT")
            {
                return new cStateResult("FK32022", 1, eFieldEnabled.Disable, eFieldStatus.None, true);
            }
            // Frequency 04 depends on type 04 alone. No fifth slot follows it.
            if (mhTypeOfRestraint04.ValidateValue.Length > 0)
            {
                return new cStateResult("FK32022", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }
            return new cStateResult("FK32022", 1, eFieldEnabled.Disable, eFieldStatus.None, true);

        }
    }
}
