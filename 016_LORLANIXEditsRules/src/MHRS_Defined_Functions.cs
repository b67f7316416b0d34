/*
 * Defines the field-triggered rule functions for the MHRS module and the groups that bundle them.
 * Each cFunction subclass is built with an IModule and a name string passed to its base, and its
 * Execute(occurrenceNumber) works on Module.Fields. Most of the single-field classes do nothing
 * but forward their own field key and the occurrence number to a shared cMHRS_Methods helper.
 * Three classes hold their logic inline: defaulting an intervention provider service, cascading
 * one responsible-payment choice into eight sibling fields, and defaulting two submission flags.
 * The cFunctions subclasses add no logic. Each constructor calls Include once per function it
 * bundles, creating a fresh instance bound to the same module, so one function class can appear in
 * several groups.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules.MHRS;
using LORLANIX.EditsRules;
using LORLANIX.Utility;
using LORLANIX.Common;
using Microsoft.Data.SqlClient;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Defaults the provider-service field FK303018 from FK303017 when occurrenceNumber is 0. For a
    /// positive occurrence it asks the module for a user response instead. The inline logic reads
    /// and writes only element 1 of each field, under the System key.
    /// </summary>
    public class MHRS_DefaultIntervProviderService : cFunction
    {
        /// <summary>
        /// The string given to the base, "MHRS_IntervPrvdrNum_DefaultServ", is not the class name,
        /// so keep the two apart when searching or renaming.
        /// </summary>
        public MHRS_DefaultIntervProviderService(IModule module) : base(module, "MHRS_IntervPrvdrNum_DefaultServ") { }

        /// <summary>
        /// Branches on occurrenceNumber: 0 takes the defaulting path and a positive value raises a
        /// request. A negative value matches neither branch and does nothing.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            
            if (occurrenceNumber == 0)
            {
                // All three tests must hold: the user-saved status is still Unknown, FK303017
                // parses above 0, and FK303018 parses below 1. So a positive value already in
                // FK303018 is never overwritten. For example, FK303017 "5" with FK303018 "0" runs
                // the lookup, but FK303018 "12" skips it, as does any status other than Unknown.
                if (Module.GetUserSaved() == eUserSavedStatus.Unknown 
                    && (cCommonMethods.ParseLong(Module.Fields["FK303017"].FieldElements[1][eFieldValueKey.System]) > 0)
                    && (cCommonMethods.ParseLong(Module.Fields["FK303018"].FieldElements[1][eFieldValueKey.System]) < 1))
                {
                    // The call receives false, the FK303017 value parsed again rather than reused
                    // from the test, the literal "702", and the record's SearchDate as text in
                    // year/month/day order. A maintainer changing the date format must keep it
                    // matching what cDefaultProviderService.Execute expects.
                    long providerID = cDefaultProviderService.Execute(false, cCommonMethods.ParseLong(Module.Fields["FK303017"].FieldElements[1][eFieldValueKey.System]), "702", Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
                
                    // Only a positive ID is stored. A zero or negative result leaves FK303018 as
                    // it was, so while the conditions still hold, a later call at occurrence 0
                    // repeats the lookup.
                    if (providerID > 0)
                    {
                        // The ID is written as its decimal text, the same form the test above
                        // reads back with ParseLong. Once it is positive, the "< 1" test stops any
                        // further defaulting.
                        Module.Fields["FK303018"].FieldElements[1][eFieldValueKey.System] = providerID.ToString();                    
                    }
                }
            }
            else if(occurrenceNumber > 0)
            {
                // The occurrence number is passed unchanged with the ShowProviderServiceList
                // request. This branch writes no field itself; any value chosen must arrive
                // through the module's response handling.
                Module.OnNeedUserResponse(eNeedUserResponseType.ShowProviderServiceList, occurrenceNumber);                
            }           
            
        }

    }
    /// <summary>
    /// BB7a through BB7f are six classes that differ only in name and field key. Each forwards its
    /// key and the occurrence number to cMHRS_Methods.SetBB7_IndigenousIdentity, which does all the
    /// work. Their keys are FK300324 to FK300326 and then FK300332 to FK300334, not one contiguous
    /// run.
    /// </summary>
    public class MHRS_IndigenousIdentity_BB7a : cFunction
    { public MHRS_IndigenousIdentity_BB7a(IModule module) : base(module, "MHRS_IndigenousIdentity_BB7a") { }
        /// <summary>
        /// Adds no checks of its own. Any handling of zero or negative occurrence numbers is left
        /// to the shared helper.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB7_IndigenousIdentity(Module, "FK300324", occurrenceNumber);
        }
    }
    /// <summary>
    /// Same forwarding pattern as BB7a, bound to the second key, FK300325.
    /// </summary>
    public class MHRS_IndigenousIdentity_BB7b : cFunction
    { public MHRS_IndigenousIdentity_BB7b(IModule module) : base(module, "MHRS_IndigenousIdentity_BB7b") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB7_IndigenousIdentity(Module, "FK300325", occurrenceNumber);
        }
    }
    /// <summary>
    /// Same pattern again, bound to FK300326, the last key of the first run of three.
    /// </summary>
    public class MHRS_IndigenousIdentity_BB7c : cFunction
    { public MHRS_IndigenousIdentity_BB7c(IModule module) : base(module, "MHRS_IndigenousIdentity_BB7c") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB7_IndigenousIdentity(Module, "FK300326", occurrenceNumber);
        }
    }
    /// <summary>
    /// The keys jump from FK300326 to FK300332 here, so the key cannot be worked out from the
    /// letter suffix.
    /// </summary>
    public class MHRS_IndigenousIdentity_BB7d : cFunction
    { public MHRS_IndigenousIdentity_BB7d(IModule module) : base(module, "MHRS_IndigenousIdentity_BB7d") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB7_IndigenousIdentity(Module, "FK300332", occurrenceNumber);
        }
    }
    /// <summary>
    /// Same pattern, bound to FK300333.
    /// </summary>
    public class MHRS_IndigenousIdentity_BB7e : cFunction
    { public MHRS_IndigenousIdentity_BB7e(IModule module) : base(module, "MHRS_IndigenousIdentity_BB7e") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB7_IndigenousIdentity(Module, "FK300333", occurrenceNumber);
        }
    }
    /// <summary>
    /// Last of the six BB7 classes, bound to FK300334.
    /// </summary>
    public class MHRS_IndigenousIdentity_BB7f : cFunction
    { public MHRS_IndigenousIdentity_BB7f(IModule module) : base(module, "MHRS_IndigenousIdentity_BB7f") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB7_IndigenousIdentity(Module, "FK300334", occurrenceNumber);
        }
    }
    /// <summary>
    /// BB8a through BB8l are twelve classes, each forwarding one key and the occurrence number to
    /// cMHRS_Methods.SetBB8_RacializedGroup. Unlike BB7, the keys run contiguously from FK300335
    /// for BB8a to FK300346 for BB8l.
    /// </summary>
    public class MHRS_RacializedGroup_BB8a : cFunction
    { public MHRS_RacializedGroup_BB8a(IModule module) : base(module, "MHRS_RacializedGroup_BB8a") { }
        /// <summary>
        /// Adds no logic; every decision for this field is made in the shared helper.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300335", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8b : cFunction
    { public MHRS_RacializedGroup_BB8b(IModule module) : base(module, "MHRS_RacializedGroup_BB8b") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300336", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8c : cFunction
    { public MHRS_RacializedGroup_BB8c(IModule module) : base(module, "MHRS_RacializedGroup_BB8c") { }
        public override void Execute(int occurrenceNumber)
        {
            // Same pattern, bound to FK300337.
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300337", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8d : cFunction
    { public MHRS_RacializedGroup_BB8d(IModule module) : base(module, "MHRS_RacializedGroup_BB8d") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300338", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8e : cFunction
    { public MHRS_RacializedGroup_BB8e(IModule module) : base(module, "MHRS_RacializedGroup_BB8e") { }
        public override void Execute(int occurrenceNumber)
        {
            // Same pattern, bound to FK300339.
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300339", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8f : cFunction
    { public MHRS_RacializedGroup_BB8f(IModule module) : base(module, "MHRS_RacializedGroup_BB8f") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300340", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8g : cFunction
    { public MHRS_RacializedGroup_BB8g(IModule module) : base(module, "MHRS_RacializedGroup_BB8g") { }
        public override void Execute(int occurrenceNumber)
        {
            // Same pattern, bound to FK300341.
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300341", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8h : cFunction
    { public MHRS_RacializedGroup_BB8h(IModule module) : base(module, "MHRS_RacializedGroup_BB8h") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300342", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8i : cFunction
    { public MHRS_RacializedGroup_BB8i(IModule module) : base(module, "MHRS_RacializedGroup_BB8i") { }
        public override void Execute(int occurrenceNumber)
        {
            // Same pattern, bound to FK300343.
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300343", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8j : cFunction
    { public MHRS_RacializedGroup_BB8j(IModule module) : base(module, "MHRS_RacializedGroup_BB8j") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300344", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8k : cFunction
    { public MHRS_RacializedGroup_BB8k(IModule module) : base(module, "MHRS_RacializedGroup_BB8k") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300345", occurrenceNumber);
        }
    }
    public class MHRS_RacializedGroup_BB8l : cFunction
    { public MHRS_RacializedGroup_BB8l(IModule module) : base(module, "MHRS_RacializedGroup_BB8l") { }
        public override void Execute(int occurrenceNumber)
        {
            // Last of the twelve BB8 classes, bound to FK300346.
            cMHRS_Methods.SetBB8_RacializedGroup(Module, "FK300346", occurrenceNumber);
        }
    }
    /// <summary>
    /// X50a through X50h are eight classes that each forward one key, FK300315 to FK300322 in
    /// order, to cMHRS_Methods.SetRFP. These are exactly the eight fields that X50i overwrites, so
    /// values set here can later be replaced by X50i.
    /// </summary>
    public class MHRS_ResponsiblePayment_X50a : cFunction
    { public MHRS_ResponsiblePayment_X50a(IModule module) : base(module, "MHRS_ResponsiblePayment_X50a") { }
        public override void Execute(int occurrenceNumber)
        {
            // The occurrence number is forwarded unchanged; this class does no filtering of it.
            cMHRS_Methods.SetRFP(Module, "FK300315", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50b : cFunction
    { public MHRS_ResponsiblePayment_X50b(IModule module) : base(module, "MHRS_ResponsiblePayment_X50b") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetRFP(Module, "FK300316", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50c : cFunction
    { public MHRS_ResponsiblePayment_X50c(IModule module) : base(module, "MHRS_ResponsiblePayment_X50c") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetRFP(Module, "FK300317", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50d : cFunction
    { public MHRS_ResponsiblePayment_X50d(IModule module) : base(module, "MHRS_ResponsiblePayment_X50d") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetRFP(Module, "FK300318", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50e : cFunction
    { public MHRS_ResponsiblePayment_X50e(IModule module) : base(module, "MHRS_ResponsiblePayment_X50e") { }
        public override void Execute(int occurrenceNumber)
        {
            // Same pattern, bound to FK300319, the fifth of the eight keys.
            cMHRS_Methods.SetRFP(Module, "FK300319", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50f : cFunction
    { public MHRS_ResponsiblePayment_X50f(IModule module) : base(module, "MHRS_ResponsiblePayment_X50f") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetRFP(Module, "FK300320", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50g : cFunction
    { public MHRS_ResponsiblePayment_X50g(IModule module) : base(module, "MHRS_ResponsiblePayment_X50g") { }
        public override void Execute(int occurrenceNumber)
        {
            cMHRS_Methods.SetRFP(Module, "FK300321", occurrenceNumber);
        }
    }
    public class MHRS_ResponsiblePayment_X50h : cFunction
    { public MHRS_ResponsiblePayment_X50h(IModule module) : base(module, "MHRS_ResponsiblePayment_X50h") { }
        public override void Execute(int occurrenceNumber)
        {
            // Last of the eight SetRFP forwarders, bound to FK300322.
            cMHRS_Methods.SetRFP(Module, "FK300322", occurrenceNumber);
        }
    }
    /// <summary>
    /// Unlike its eight siblings, this class does not call SetRFP. It reads its own field FK300323
    /// and writes the others.
    /// </summary>
    public class MHRS_ResponsiblePayment_X50i : cFunction
    { public MHRS_ResponsiblePayment_X50i(IModule module) : base(module, "MHRS_ResponsiblePayment_X50i") { }
        public override void Execute(int occurrenceNumber)
        {
            //
            // If the user selects the value Unknown 300381 then all the other RFP fields
            // get auto populated to unknown 300380
            //
            if (occurrenceNumber <= 0)
            {
                return;
            }
            // The value is compared as an exact string, not through ParseLong as elsewhere in this
            // file. Any other text in FK300323, including a padded or reformatted number, leaves
            // the eight fields untouched. Choosing a different value later does not undo an
            // earlier cascade.
            if (Module.Fields["FK300323"].FieldElements[1][eFieldValueKey.System] == "300381")
            {
                // All eight siblings are overwritten without checking their current values, so
                // entries already made are replaced. FK300323 itself is not changed.
                Module.Fields["FK300315"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300316"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300317"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300318"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300319"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300320"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300321"].FieldElements[1][eFieldValueKey.System] = "300380";
                Module.Fields["FK300322"].FieldElements[1][eFieldValueKey.System] = "300380";
            }
        }
    }
    /// <summary>
    /// Defaults two submission-flag fields once FK303801 holds a positive number, filling only
    /// flags that are still at 0.
    /// </summary>
    public class MHRS_IARDefaultSubmissionFlag_Function : cFunction
    {
        /// <summary>
        /// The base name "MHRS_IAR_Default" differs from the class name.
        /// </summary>
        public MHRS_IARDefaultSubmissionFlag_Function(IModule module) : base(module, "MHRS_IAR_Default") { }

        /// <summary>
        /// occurrenceNumber is never read, so this runs the same way for 0, negative and positive
        /// calls.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Default a submission flag value of 'completed' when the IAR number is populated
            if (0 < cCommonMethods.ParseLong(Module.Fields["FK303801"].FieldElements[1][eFieldValueKey.System]))
            {
                // The test is "== 0", so a negative parsed value counts as already set and is
                // kept. This differs from the "< 1" test in the provider-service rule.
                if (0 == cCommonMethods.ParseLong(Module.Fields["FK303808"].FieldElements[1][eFieldValueKey.System]))
                {
                    // Completed
                    Module.Fields["FK303808"].FieldElements[1][eFieldValueKey.System] = "312911";
                }

                // Checked independently of FK303808. For example, if FK303808 already holds a
                // value and FK303811 parses to 0, only FK303811 is written.
                if (0 == cCommonMethods.ParseLong(Module.Fields["FK303811"].FieldElements[1][eFieldValueKey.System]))
                {
                    // Completed
                    Module.Fields["FK303811"].FieldElements[1][eFieldValueKey.System] = "312921";
                }
            }
        }
    }

    /// <summary>
    /// Groups the module-link and record-type setters. Each Include gets a new instance tied to the
    /// given module.
    /// </summary>
    public class MHRS_ModuleID_Functions : cFunctions   {
        public MHRS_ModuleID_Functions(IModule module)  {
            Include(new MHRS_SetModuleLink(module));
            Include(new MHRS_SetRecordType(module));
        }        
    }

    /// <summary>
    /// MHRS_SetModuleLink also appears in the ModuleID and DischargeDate groups; each group holds
    /// its own instance.
    /// </summary>
    public class MHRS_ModuleLink_Functions : cFunctions {
        public MHRS_ModuleLink_Functions(IModule module) {
            Include(new MHRS_SetModuleLink(module));
            Include(new MHRS_SetProvinceCode(module));
        }
    }

    /// <summary>
    /// The three chart-number functions are included in this order: hidden chart number, format
    /// fix, then the hidden other-system chart number.
    /// </summary>
    public class MHRS_ChartNumber_Functions : cFunctions {
        public MHRS_ChartNumber_Functions(IModule module) {
            Include(new MHRS_SetHiddenChartNumber(module));
            Include(new MHRS_FormatFixChartNumber(module));
            Include(new MHRS_SetHiddenOtherSystemChartNumber(module));
        }
    }

    /// <summary>
    /// A group with one function, adding the look-up value setter.
    /// </summary>
    public class MHRS_UserDescription_Functions : cFunctions {
        public MHRS_UserDescription_Functions(IModule module) {
            Include(new MHRS_SetLookUpValues(module));
        }

    }    
    /// <summary>
    /// Bundles five institution-number functions. Encounter-number defaulting is included last.
    /// </summary>
    public class MHRS_InstitutionNumber_Functions : cFunctions {
        public MHRS_InstitutionNumber_Functions(IModule module) {
            Include(new MHRS_SetBasicOptionHeader(module));
            Include(new MHRS_SetInstitutionCareType(module));
            Include(new MHRS_GetInstitutionNumberHospitalType(module));
            Include(new MHRS_GetInstitutionNumberType(module));
            Include(new MHRS_SetDefaultEncounterNumber(module));
        }
    }

    /// <summary>
    /// The same date-derived set as the admit group, plus MHRS_SetModuleLink. It uses the
    /// discharge-age and discharge-default functions and has no age-group calculation.
    /// </summary>
    public class MHRS_DischargeDate_Functions : cFunctions {
        public MHRS_DischargeDate_Functions(IModule module) {
            Include(new MHRS_SetModuleLink(module));
            Include(new MHRS_SetFiscalYear(module));
            Include(new MHRS_SetVisitDateTime(module));
            Include(new MHRS_SetSearchDate(module));
            Include(new MHRS_CalculateLOS(module));
            Include(new MHRS_CalculateTotalLOS(module));
            Include(new MHRS_DefaultDateTimeDisch(module));
            Include(new MHRS_CalculateDischargeAge(module));
            Include(new MHRS_DefaultAssessmentDateDisch(module));
        }
    }
    /// <summary>
    /// Fiscal year, visit date-time and search date are included before the two length-of-stay
    /// calculations. Age and age group come after the admit defaults.
    /// </summary>
    public class MHRS_AdmitDate_Functions : cFunctions {
        public MHRS_AdmitDate_Functions(IModule module) {            
            Include(new MHRS_SetFiscalYear(module));
            Include(new MHRS_SetVisitDateTime(module));
            Include(new MHRS_SetSearchDate(module));
            Include(new MHRS_CalculateLOS(module));
            Include(new MHRS_CalculateTotalLOS(module));
            Include(new MHRS_DefaultDateTimeAdmit(module));            
            Include(new MHRS_CalculateAdmissionAge(module));
            Include(new MHRS_CalculateAgeGroup(module));
            Include(new MHRS_DefaultAssessmentDateAdmit(module));

        }

    }

    /// <summary>
    /// Shares the fiscal-year, search-date, length-of-stay and admission-age functions with the
    /// admit group. It ends with the next-assessment-date default instead of the admit defaults.
    /// </summary>
    public class MHRS_AssessmentDate_Functions : cFunctions {

        public MHRS_AssessmentDate_Functions(IModule module) {
            Include(new MHRS_SetFiscalYear(module));
            Include(new MHRS_SetVisitDateTime(module));
            Include(new MHRS_SetSearchDate(module));
            Include(new MHRS_CalculateLOS(module));
            Include(new MHRS_CalculateTotalLOS(module));
            Include(new MHRS_CalculateAdmissionAge(module));
            Include(new MHRS_CalculateAgeGroup(module));
            Include(new MHRS_Default_NextAssessmentDate(module));
        }
    }

    /// <summary>
    /// A group with one function, for encounter-number defaulting.
    /// </summary>
    public class MHRS_AA3_Functions : cFunctions {
        public MHRS_AA3_Functions(IModule module) {
            Include(new MHRS_DefaultEncounterNumber_AA3(module));
        }
    }

    /// <summary>
    /// A group with one function, the gender setter.
    /// </summary>
    public class MHRS_Gender_Functions : cFunctions {
        public MHRS_Gender_Functions(IModule module) {
            Include(new MHRS_GenderSet(module));
        }
    }

    /// <summary>
    /// A birth-date change recomputes both ages and the age group, so this group includes the
    /// admission-age, discharge-age and age-group functions together.
    /// </summary>
    public class MHRS_BirthDate_Functions : cFunctions {
        public MHRS_BirthDate_Functions(IModule module) {
            Include(new MHRS_CalculateAdmissionAge(module));
            Include(new MHRS_CalculateDischargeAge(module));
            Include(new MHRS_CalculateAgeGroup(module));
        }
    
    }

    /// <summary>
    /// A group with one function, the residence-code default.
    /// </summary>
    public class MHRS_PostalCode_Functions : cFunctions {
        public MHRS_PostalCode_Functions(IModule module) {
            Include(new MHRS_DefaultResidenceCode(module));
        }
    }
    /// <summary>
    /// Holds the same single function as the next group, MHRS_SetDiagnosisOccCount. Both groups
    /// give identical behaviour under different names.
    /// </summary>
    public class MHRS_DiagnosisCode_I11_Functions : cFunctions {
        public MHRS_DiagnosisCode_I11_Functions(IModule module) {
            Include(new MHRS_SetDiagnosisOccCount(module));
        }
    }
    /// <summary>
    /// Identical in content to the I11 group above.
    /// </summary>
    public class MHRS_SetDiagnosisOccCount_Functions : cFunctions {
        public MHRS_SetDiagnosisOccCount_Functions(IModule module) {
            Include(new MHRS_SetDiagnosisOccCount(module));
        }
    }

    /// <summary>
    /// This group and the next both hold only MHRS_SetQ2_IOccCount.
    /// </summary>
    public class MHRS_SetQ2_IOccCount_Functions : cFunctions {
        public MHRS_SetQ2_IOccCount_Functions(IModule module) {
            Include(new MHRS_SetQ2_IOccCount(module));
        }
    }
    public class MHRS_SetQ2_I_DSM_IV_Code_Functions : cFunctions {
        public MHRS_SetQ2_I_DSM_IV_Code_Functions(IModule module) {
            Include(new MHRS_SetQ2_IOccCount(module));
        }
    }

    /// <summary>
    /// This group and the next both hold only MHRS_SetQ2_IIOccCount.
    /// </summary>
    public class MHRS_SetQ2_II_DSM_IV_Code_Functions : cFunctions {
        public MHRS_SetQ2_II_DSM_IV_Code_Functions(IModule module) {
            Include(new MHRS_SetQ2_IIOccCount(module));
        }
    }
    public class MHRS_SetQ2_IIOccCount_Functions : cFunctions {
        public MHRS_SetQ2_IIOccCount_Functions(IModule module) {
            Include(new MHRS_SetQ2_IIOccCount(module));
        }
    }
    /// <summary>
    /// This group and the next both hold only MHRS_SetQ2_OccCount.
    /// </summary>
    public class MHRS_SetQ2_DSM5_Functions : cFunctions {
        public MHRS_SetQ2_DSM5_Functions(IModule module) {
            Include(new MHRS_SetQ2_OccCount(module));
        }
    }
    public class MHRS_SetQ2_OccCount_Functions : cFunctions {
        public MHRS_SetQ2_OccCount_Functions(IModule module) {
            Include(new MHRS_SetQ2_OccCount(module));
        }
    }

    /// <summary>
    /// This group and the next both hold only MHRS_MedicationOccCount.
    /// </summary>
    public class MHRS_X70_DIN_ID_Functions : cFunctions {
        public MHRS_X70_DIN_ID_Functions(IModule module) {
            Include(new MHRS_MedicationOccCount(module));
        }
    }
    public class MHRS_MedicationOccCount_Functions : cFunctions {
        public MHRS_MedicationOccCount_Functions(IModule module) {
            Include(new MHRS_MedicationOccCount(module));
        }
    }
    /// <summary>
    /// Also included, after MHRS_ClearIntervAttributes, in the IntervCode group.
    /// </summary>
    public class MHRS_SetIntervOccCount_Functions : cFunctions {
        public MHRS_SetIntervOccCount_Functions(IModule module) {
            Include(new MHRS_SetIntervOccCount(module));
        }
    }

    /// <summary>
    /// MHRS_SetProviderOccCount is also included in the ProviderNumber group.
    /// </summary>
    public class MHRS_SetProviderOccCount_Functions : cFunctions {
        public MHRS_SetProviderOccCount_Functions(IModule module) {
            Include(new MHRS_SetProviderOccCount(module));
        }
    }
    /// <summary>
    /// MHRS_SetProjectOccCount is also included in the ProjectNumber group.
    /// </summary>
    public class MHRS_SetProjectOccCount_Functions : cFunctions {
        public MHRS_SetProjectOccCount_Functions(IModule module) {
            Include(new MHRS_SetProjectOccCount(module));
        }
    }
    /// <summary>
    /// The project data-field default is included before the occurrence-count function.
    /// </summary>
    public class MHRS_ProjectNumber_Functions : cFunctions{
        public MHRS_ProjectNumber_Functions(IModule module) {
            Include(new MHRS_DefaultProjectDataFields(module));
            Include(new MHRS_SetProjectOccCount(module));
                    
        }
    }

    /// <summary>
    /// Holds only the interruption occurrence-count function, which is also the first entry of the
    /// X120 group.
    /// </summary>
    public class MHRS_SetServInterruptOccCount_Functions : cFunctions {
        public MHRS_SetServInterruptOccCount_Functions(IModule module) {
            Include(new MHRS_SetServInterruptOccCount(module));
        }
    }
    /// <summary>
    /// The occurrence count is included first, followed by the per-interruption and then the total
    /// interruption length-of-stay calculations.
    /// </summary>
    public class MHRS_X120_Functions : cFunctions {
        public MHRS_X120_Functions(IModule module) {
            Include(new MHRS_SetServInterruptOccCount(module));
            Include(new MHRS_CalculateServInterruptLOS(module));
            Include(new MHRS_Calculate_TotalInteruptLOS(module));

        }
    }

    /// <summary>
    /// A group with one function, the BB6g default.
    /// </summary>
    public class MHRS_BB6g_Functions : cFunctions {
        public MHRS_BB6g_Functions(IModule module) {
            Include(new MHRS_Default_BB6g(module));
        }
    }

    /// <summary>
    /// A group with one function, the Q1v default.
    /// </summary>
    public class MHRS_Q1v_Functions : cFunctions {
        public MHRS_Q1v_Functions(IModule module) {
            Include(new MHRS_Default_Q1v(module));
        }
    }

    /// <summary>
    /// A group with one function, the X1 medication default.
    /// </summary>
    public class MHRS_X1_Med_Functions : cFunctions {
        public MHRS_X1_Med_Functions(IModule module) {
            Include(new MHRS_Default_X1_Medication(module));
        }
    }

    /// <summary>
    /// A group with one function, the X2 medication default.
    /// </summary>
    public class MHRS_X2_Med_Functions : cFunctions {
        public MHRS_X2_Med_Functions(IModule module) {
            Include(new MHRS_Default_X2_Medication(module));
        }
    }

    /// <summary>
    /// Bundles MHRS_DefaultProviderService, a class not shown in this file. Do not confuse it with
    /// the static cDefaultProviderService that the intervention rule above calls.
    /// </summary>
    public class MHRS_ProviderNumber_Functions : cFunctions {
        public MHRS_ProviderNumber_Functions(IModule module) {
            Include(new MHRS_DefaultProviderService(module));
            Include(new MHRS_SetProviderOccCount(module));
        }
    }
    /// <summary>
    /// The attribute-clearing function is included before the occurrence count.
    /// </summary>
    public class MHRS_IntervCode_Functions : cFunctions {
        public MHRS_IntervCode_Functions(IModule module) {
            Include(new MHRS_ClearIntervAttributes(module));
            Include(new MHRS_SetIntervOccCount(module));
        }
    }

    /// <summary>
    /// Wraps the intervention provider-service default defined at the top of this file.
    /// </summary>
    public class MHRS_IntervProviderNumber_Functions : cFunctions {

        public MHRS_IntervProviderNumber_Functions(IModule module) {
            Include(new MHRS_DefaultIntervProviderService(module));
        }
    }
    //RFP(ResponsiblePayment)Functions Start

    public class MHRS_ResponsiblePayment_X50a_Functions : cFunctions {
       
        /// <summary>
        /// Each of the nine responsible-payment groups wraps exactly one X50 function, so each
        /// field has its own group.
        /// </summary>
        public MHRS_ResponsiblePayment_X50a_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50a(module));
        }
    }

    public class MHRS_ResponsiblePayment_X50b_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50b_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50b(module));
        }
    }
    public class MHRS_ResponsiblePayment_X50c_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50c_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50c(module));
        }
    }
    public class MHRS_ResponsiblePayment_X50d_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50d_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50d(module));
        }
    }
    public class MHRS_ResponsiblePayment_X50e_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50e_Functions(IModule module) {
            // Same single-function wrapper, for X50e.
            Include(new MHRS_ResponsiblePayment_X50e(module));
        }

    }
    public class MHRS_ResponsiblePayment_X50f_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50f_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50f(module));
        }

    }
    public class MHRS_ResponsiblePayment_X50g_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50g_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50g(module));
        }

    }
    public class MHRS_ResponsiblePayment_X50h_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50h_Functions(IModule module) {
            Include(new MHRS_ResponsiblePayment_X50h(module));
        }
    }
    public class MHRS_ResponsiblePayment_X50i_Functions : cFunctions {

        public MHRS_ResponsiblePayment_X50i_Functions(IModule module) {
            // The only responsible-payment group whose function cascades into the other eight
            // fields instead of calling SetRFP.
            Include(new MHRS_ResponsiblePayment_X50i(module));
        }
    }

    //RFP(ResponsiblePayment)Functions End

    public class MHRS_IntentSelfInjurious_D1b_Functions : cFunctions {
        /// <summary>
        /// A group with one function, the D1b default.
        /// </summary>
        public MHRS_IntentSelfInjurious_D1b_Functions(IModule module) {
            Include(new MHRS_Default_D1b(module));
        }
    }
    /// <summary>
    /// The six BB7 groups each wrap one IndigenousIdentity function. They are written on one line
    /// each with the same shape as the longer groups above.
    /// </summary>
    public class MHRS_BB7a_IndigenousIdentity_Functions : cFunctions { public MHRS_BB7a_IndigenousIdentity_Functions(IModule module) { Include(new MHRS_IndigenousIdentity_BB7a(module)); } }
    public class MHRS_BB7b_IndigenousIdentity_Functions : cFunctions { public MHRS_BB7b_IndigenousIdentity_Functions(IModule module) { Include(new MHRS_IndigenousIdentity_BB7b(module)); } }
    public class MHRS_BB7c_IndigenousIdentity_Functions : cFunctions { public MHRS_BB7c_IndigenousIdentity_Functions(IModule module) { Include(new MHRS_IndigenousIdentity_BB7c(module)); } }
    public class MHRS_BB7d_IndigenousIdentity_Functions : cFunctions { public MHRS_BB7d_IndigenousIdentity_Functions(IModule module) { Include(new MHRS_IndigenousIdentity_BB7d(module)); } }
    public class MHRS_BB7e_IndigenousIdentity_Functions : cFunctions { public MHRS_BB7e_IndigenousIdentity_Functions(IModule module) { Include(new MHRS_IndigenousIdentity_BB7e(module)); } }
    public class MHRS_BB7f_IndigenousIdentity_Functions : cFunctions { public MHRS_BB7f_IndigenousIdentity_Functions(IModule module) { Include(new MHRS_IndigenousIdentity_BB7f(module)); } }
    /// <summary>
    /// The BB8 groups follow the same one-line shape, but only BB8a to BB8f get a group here. BB8g
    /// to BB8l are defined above with no matching group in this file.
    /// </summary>
    public class MHRS_BB8a_RacializedGroup_Functions : cFunctions { public MHRS_BB8a_RacializedGroup_Functions(IModule module) { Include(new MHRS_RacializedGroup_BB8a(module)); } }
    public class MHRS_BB8b_RacializedGroup_Functions : cFunctions { public MHRS_BB8b_RacializedGroup_Functions(IModule module) { Include(new MHRS_RacializedGroup_BB8b(module)); } }
    public class MHRS_BB8c_RacializedGroup_Functions : cFunctions { public MHRS_BB8c_RacializedGroup_Functions(IModule module) { Include(new MHRS_RacializedGroup_BB8c(module)); } }
    public class MHRS_BB8d_RacializedGroup_Functions : cFunctions { public MHRS_BB8d_RacializedGroup_Functions(IModule module) { Include(new MHRS_RacializedGroup_BB8d(module)); } }
    public class MHRS_BB8e_RacializedGroup_Functions : cFunctions { public MHRS_BB8e_RacializedGroup_Functions(IModule module) { Include(new MHRS_RacializedGroup_BB8e(module)); } }
    public class MHRS_BB8f_RacializedGroup_Functions : cFunctions { public MHRS_BB8f_RacializedGroup_Functions(IModule module) { Include(new MHRS_RacializedGroup_BB8f(module)); } }
}
