/*
 * Supplies the field states for the volume and linkage fields under the 2014 rules. Each method
 * returns an IStateResult for one fixed field key, with occurrence 1, enabled, status None and a
 * false final flag. Most methods build this through the inherited SetFieldsStatus, while
 * VH_ChartNumber, VH_VisitDate and VH_VisitTime construct cStateResult directly with the same
 * arguments. Methods taking moduleType compare its SystemValue with EraModuleType, but both
 * branches return the same result, so the module type does not change the outcome.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// files within the Master Data Dictionary /Fiscal Year /Volume & Linkage data set /Rev 1 2014-2019
    /// Edits Rules Book - Volume & Linkage Files.xls - Data
    /// Masterfile Layout - Volume&Linkage Files V0.1.xls - VOL- XXXX
    /// DischargeInstitutions.1415-1516.xlsx - DischargeOutcome
    /// </summary>
    public class VH_StateMethods2014 : VH_StateMethodsBase
    {
        /// <summary>
        /// Compared as its decimal string "2050000" against moduleType.SystemValue, so a value such
        /// as "02050000" does not match.
        /// </summary>
        private const int EraModuleType = 2050000;

        /// <summary>
        /// Internal: instances come from VH_StateMethodFactory.Create, which keeps one per fiscal
        /// year.
        /// </summary>
        internal VH_StateMethods2014()
        {
        }

        /// <summary>
        /// Takes no moduleType, so the result never depends on the record; it passes through the
        /// virtual SetFieldsStatus, so an override there would alter it.
        /// </summary>
        public override IStateResult VH_RegionID()
        {
            return SetFieldsStatus("FK2050104", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Same shape as VH_RegionID, differing only in the field key; a new parameterless field
        /// state would also need a matching abstract member in VH_StateMethodsBase.
        /// </summary>
        public override IStateResult VH_HospitalID()
        {
            return SetFieldsStatus("FK2050105", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Constructs cStateResult directly instead of calling SetFieldsStatus. The arguments match
        /// what the helper produces, but an override of SetFieldsStatus would not reach this field.
        /// </summary>
        public override IStateResult VH_ChartNumber()
        {
            return new cStateResult("FK2050106", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// moduleType must not be null, since SystemValue is read before either return; both the
        /// EraModuleType branch and the fallback give the same enabled state.
        /// </summary>
        public override IStateResult VH_VolumeNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050109", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050109", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// The second return serves every other SystemValue, including null or empty, so a
        /// module-specific change belongs only in the first.
        /// </summary>
        public override IStateResult VH_InstitutionNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050202", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050202", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Both branches bypass SetFieldsStatus and build the result directly with the same
        /// arguments that the helper would use.
        /// </summary>
        public override IStateResult VH_VisitDate(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return new cStateResult("FK2050203", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK2050203", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Together with VH_VisitDate, these are the only moduleType-taking methods here that skip
        /// SetFieldsStatus, so keep the two in step if either changes.
        /// </summary>
        public override IStateResult VH_VisitTime(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return new cStateResult("FK2050204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
            }

            return new cStateResult("FK2050204", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Returns the same state for FK2050205 whatever the module type; the comparison only
        /// selects which of two identical returns runs.
        /// </summary>
        public override IStateResult VH_AdmissionDate(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050205", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050205", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Shares the admission date's state, enabled at occurrence 1, so both fields are enabled
        /// together.
        /// </summary>
        public override IStateResult VH_AdmissionTime(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050206", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050206", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Never reads the discharge date value; only moduleType is read, and only for the
        /// comparison.
        /// </summary>
        public override IStateResult VH_DischargeDate(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050207", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050207", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// The occurrence argument is fixed at 1 here, as it is in every method of this class.
        /// </summary>
        public override IStateResult VH_DischargeTime(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050208", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050208", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Starts the FK20503xx run of keys, which continues through VH_DeathIndicator, with every
        /// method in that run following the same two-branch pattern.
        /// </summary>
        public override IStateResult VH_HealthCareNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050302", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050302", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Computed independently of VH_HealthCareNumber; no method here reads another field's
        /// state, and each call returns a new result object.
        /// </summary>
        public override IStateResult VH_HCNVersion(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050303", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050303", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Field FK2050304, enabled for any moduleType value.
        /// </summary>
        public override IStateResult VH_HCNProvince(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050304", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050304", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Enabled under both branches; no field in this class is disabled for any module type.
        /// </summary>
        public override IStateResult VH_Gender(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050305", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050305", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Returns state only; the age rule for this field lives in VH_EditMethods2014.BirthDate,
        /// which is not called here.
        /// </summary>
        public override IStateResult VH_BirthDate(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050306", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050306", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Field FK2050307, enabled at occurrence 1 for any moduleType value.
        /// </summary>
        public override IStateResult VH_PostalCode(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050307", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050307", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// The name fields FK2050308 to FK2050311 share one state: enabled, with status None.
        /// </summary>
        public override IStateResult VH_LastName(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050308", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050308", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Same result as VH_LastName apart from the key.
        /// </summary>
        public override IStateResult VH_MiddleName(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050309", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050309", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Enabled for FK2050310 under either branch of the module-type test.
        /// </summary>
        public override IStateResult VH_FirstName(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050310", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050310", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Enabled for every module type, like the other name fields.
        /// </summary>
        public override IStateResult VH_MaidenName(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050311", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050311", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Last key of the FK20503xx run; enabled under both branches.
        /// </summary>
        public override IStateResult VH_DeathIndicator(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050312", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050312", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Begins the FK20504xx keys, which are used by the fields that follow up to
        /// VH_MainInterventionCode.
        /// </summary>
        public override IStateResult VH_EncounterNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050402", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050402", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Enabled whatever the value of VH_EncounterNumber, since no dependency between fields is
        /// expressed in these methods.
        /// </summary>
        public override IStateResult VH_EncounterSequence(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050403", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050403", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Key FK2050404; the EraModuleType comparison does not affect the result.
        /// </summary>
        public override IStateResult VH_RegisterNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050404", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050404", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Key FK2050405, enabled with status None in both branches.
        /// </summary>
        public override IStateResult VH_SecondChartRegisterNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050405", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050405", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Enabled for every module type under FK2050406.
        /// </summary>
        public override IStateResult VH_MaternalNewbornChartNumber(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050406", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050406", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Key FK2050407, returned unchanged from SetFieldsStatus.
        /// </summary>
        public override IStateResult VH_MISCode(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050407", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050407", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Uses FK2050409 while VH_VisitNurseArea below uses FK2050408, so the order of methods
        /// here does not follow key order.
        /// </summary>
        public override IStateResult VH_AttendingPhysician(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050409", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050409", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Key FK2050410; enabled in both branches.
        /// </summary>
        public override IStateResult VH_ReferringProvider(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050410", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050410", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Takes FK2050408, the key between those of VH_MISCode and VH_AttendingPhysician.
        /// </summary>
        public override IStateResult VH_VisitNurseArea(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050408", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050408", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Key FK2050411; the state does not depend on the entered code value.
        /// </summary>
        public override IStateResult VH_MainDiagnosisCode(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050411", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050411", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// Key FK2050412; enabled with status None whatever the module type.
        /// </summary>
        public override IStateResult VH_MainInterventionCode(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050412", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050412", 1, eFieldEnabled.Enable);
        }

        /// <summary>
        /// FK2050503 is the only key in the FK20505xx group; it is enabled in both branches.
        /// </summary>
        public override IStateResult VH_IsComplete(IFieldEdit moduleType)
        {
            if (moduleType.SystemValue == EraModuleType.ToString())
            {
                return SetFieldsStatus("FK2050503", 1, eFieldEnabled.Enable);
            }

            return SetFieldsStatus("FK2050503", 1, eFieldEnabled.Enable);
        }
    }
}
