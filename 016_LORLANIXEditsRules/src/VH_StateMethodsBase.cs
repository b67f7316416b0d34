/*
 * Defines the per-field state contract: each abstract method returns an IStateResult for one
 * field. Fiscal-year subclasses such as VH_StateMethods2014 supply the results, and
 * VH_StateMethodFactory hands them out. The shared helper SetFieldsStatus builds the common result
 * shape, so subclasses choose only the key, occurrence and enabled flag.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public abstract class VH_StateMethodsBase
    {
        /// <summary>
        /// The first three field states take no moduleType, so implementations cannot vary them by
        /// module; every later member receives the module-type field.
        /// </summary>
        public abstract IStateResult VH_RegionID();
        public abstract IStateResult VH_HospitalID();
        public abstract IStateResult VH_ChartNumber();
        public abstract IStateResult VH_VolumeNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_InstitutionNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_VisitDate(IFieldEdit moduleType);
        public abstract IStateResult VH_VisitTime(IFieldEdit moduleType);
        public abstract IStateResult VH_AdmissionDate(IFieldEdit moduleType);
        public abstract IStateResult VH_AdmissionTime(IFieldEdit moduleType);
        public abstract IStateResult VH_DischargeDate(IFieldEdit moduleType);
        public abstract IStateResult VH_DischargeTime(IFieldEdit moduleType);
        public abstract IStateResult VH_HealthCareNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_HCNVersion(IFieldEdit moduleType);
        public abstract IStateResult VH_HCNProvince(IFieldEdit moduleType);
        public abstract IStateResult VH_Gender(IFieldEdit moduleType);
        public abstract IStateResult VH_BirthDate(IFieldEdit moduleType);
        public abstract IStateResult VH_PostalCode(IFieldEdit moduleType);
        public abstract IStateResult VH_LastName(IFieldEdit moduleType);
        public abstract IStateResult VH_MiddleName(IFieldEdit moduleType);
        public abstract IStateResult VH_FirstName(IFieldEdit moduleType);
        public abstract IStateResult VH_MaidenName(IFieldEdit moduleType);
        public abstract IStateResult VH_DeathIndicator(IFieldEdit moduleType);
        public abstract IStateResult VH_EncounterNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_EncounterSequence(IFieldEdit moduleType);
        public abstract IStateResult VH_RegisterNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_SecondChartRegisterNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_MaternalNewbornChartNumber(IFieldEdit moduleType);
        public abstract IStateResult VH_MISCode(IFieldEdit moduleType);
        public abstract IStateResult VH_AttendingPhysician(IFieldEdit moduleType);
        public abstract IStateResult VH_ReferringProvider(IFieldEdit moduleType);
        public abstract IStateResult VH_VisitNurseArea(IFieldEdit moduleType);
        public abstract IStateResult VH_MainDiagnosisCode(IFieldEdit moduleType);
        public abstract IStateResult VH_MainInterventionCode(IFieldEdit moduleType);
        public abstract IStateResult VH_IsComplete(IFieldEdit moduleType);

        /// <summary>
        /// Internal, so only types in this assembly can derive from this class.
        /// </summary>
        internal VH_StateMethodsBase()
        {
        }

        /// <summary>
        /// Virtual: overriding it changes the result for every field routed through it, but methods
        /// that construct cStateResult directly are unaffected. Status is fixed at None and the
        /// last argument at false.
        /// </summary>
        protected virtual IStateResult SetFieldsStatus(string fieldKey, int occurrenceNumber, eFieldEnabled status)
        {
            return new cStateResult(fieldKey,
                occurrenceNumber,
                status,
                eFieldStatus.None,
                false);
        }
    }
}
