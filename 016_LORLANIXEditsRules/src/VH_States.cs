/*
 * Defines one state check per field, each tied to its field key through the cState base
 * constructor. On Validate, a check asks VH_StateMethodFactory for the method set that matches the
 * record's current FiscalYear and adds that set's result for its field to stateResults. Three
 * checks (region, hospital, chart number) call their method with no argument. All the others pass
 * occurrence 1's field edit from FK2050102, which is why VH_ModuleType_States groups them under
 * that key. When the factory returns null, the null-conditional call hands null to Include instead
 * of throwing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

#region VH_201 States

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Bound to FK2050104, the key that VHST_StatesFactory maps to VH_RegionID_States. The method
    /// set is looked up again on every call, so a new FiscalYear takes effect at the next
    /// validation.
    /// </summary>
    public class VH_RegionID : cState
    {
        public VH_RegionID(IModule module, bool externalOccurrence) : base(module, "FK2050104", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_RegionID());
        }
    }

    /// <summary>
    /// Checks FK2050105 with no input from any other field, so its result depends only on the
    /// method set chosen for the fiscal year.
    /// </summary>
    public class VH_HospitalID : cState
    {
        public VH_HospitalID(IModule module, bool externalOccurrence) : base(module, "FK2050105", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_HospitalID());
        }
    }

    /// <summary>
    /// FK2050106 is also a function key, so a change to it runs VHST_ChartNumber_Functions and,
    /// through VH_ChartNumber_States, re-validates this state as well.
    /// </summary>
    public class VH_ChartNumber : cState
    {
        public VH_ChartNumber(IModule module, bool externalOccurrence) : base(module, "FK2050106", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_ChartNumber());
        }
    }

    public class VH_VolumeNumber : cState
    {
        public VH_VolumeNumber(IModule module, bool externalOccurrence) : base(module, "FK2050109", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Passes FieldEdit(1) of FK2050102, not the value of FK2050109 itself; the state's own
            // key comes only from the base constructor.
            stateResults.Include(stateMethods?.VH_VolumeNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// FK2050202 also selects VHST_InstitutionNumber_Functions, and its description feeds the
    /// FK2050111 label built by VHST_SetLookUpValues.
    /// </summary>
    public class VH_InstitutionNumber : cState
    {
        public VH_InstitutionNumber(IModule module, bool externalOccurrence) : base(module, "FK2050202", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_InstitutionNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Opens the FK20503xx patient fields. No key in that range has a states group of its own, so
    /// these checks are re-validated only through the FK2050102 group.
    /// </summary>
    public class VH_HealthCareNumber : cState
    {
        public VH_HealthCareNumber(IModule module, bool externalOccurrence) : base(module, "FK2050302", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_HealthCareNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050303. Its result comes from the fiscal year method given the FK2050102 edit,
    /// never from a read of FK2050303 in this class.
    /// </summary>
    public class VH_HCNVersion : cState
    {
        public VH_HCNVersion(IModule module, bool externalOccurrence) : base(module, "FK2050303", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_HCNVersion(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050304 and validated with the same FK2050102 edit as the health care number and
    /// version.
    /// </summary>
    public class VH_HCNProvince : cState
    {
        public VH_HCNProvince(IModule module, bool externalOccurrence) : base(module, "FK2050304", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_HCNProvince(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// VHST_GenderSet also copies FK2050305's input into the record's FilterGender setting. That
    /// copy is separate from this check, which runs only as part of the FK2050102 group.
    /// </summary>
    public class VH_Gender : cState
    {
        public VH_Gender(IModule module, bool externalOccurrence) : base(module, "FK2050305", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_Gender(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// FK2050306 is one of the two dates that VHST_CalculateDischargeAge reads. This check reads
    /// neither date, only the FK2050102 edit.
    /// </summary>
    public class VH_BirthDate : cState
    {
        public VH_BirthDate(IModule module, bool externalOccurrence) : base(module, "FK2050306", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_BirthDate(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050307 and built with externalOccurrence false, like every state in
    /// VH_ModuleType_States.
    /// </summary>
    public class VH_PostalCode : cState
    {
        public VH_PostalCode(IModule module, bool externalOccurrence) : base(module, "FK2050307", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_PostalCode(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Each name field (last, middle, first, maiden) gets its own class and its own method on the
    /// fiscal year set, so each is judged separately.
    /// </summary>
    public class VH_LastName : cState
    {
        public VH_LastName(IModule module, bool externalOccurrence) : base(module, "FK2050308", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_LastName(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    public class VH_MiddleName : cState
    {
        public VH_MiddleName(IModule module, bool externalOccurrence) : base(module, "FK2050309", externalOccurrence)
        {
        }

        /// <summary>
        /// Validation does not read occurrenceNumber, so every occurrence of FK2050309 is judged
        /// against the edit at occurrence 1 of FK2050102.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_MiddleName(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050310, following the same lookup-then-include pattern as the other name checks.
    /// </summary>
    public class VH_FirstName : cState
    {
        public VH_FirstName(IModule module, bool externalOccurrence) : base(module, "FK2050310", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_FirstName(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050311, the last of the four name fields.
    /// </summary>
    public class VH_MaidenName : cState
    {
        public VH_MaidenName(IModule module, bool externalOccurrence) : base(module, "FK2050311", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_MaidenName(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Listed under Custom Stats in VH_ModuleType_States, although its key FK2050312 sits in the
    /// FK20503xx range with the patient fields.
    /// </summary>
    public class VH_DeathIndicator : cState
    {
        public VH_DeathIndicator(IModule module, bool externalOccurrence) : base(module, "FK2050312", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_DeathIndicator(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Opens the FK20504xx range. With FK2050403 it makes up the encounter pair, and each of the
    /// two is validated on its own.
    /// </summary>
    public class VH_EncounterNumber : cState
    {
        public VH_EncounterNumber(IModule module, bool externalOccurrence) : base(module, "FK2050402", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_EncounterNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050403 and checked by its own method, independently of the encounter number.
    /// </summary>
    public class VH_EncounterSequence : cState
    {
        public VH_EncounterSequence(IModule module, bool externalOccurrence) : base(module, "FK2050403", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_EncounterSequence(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050404 and included under Custom Stats.
    /// </summary>
    public class VH_RegisterNumber : cState
    {
        public VH_RegisterNumber(IModule module, bool externalOccurrence) : base(module, "FK2050404", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_RegisterNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050405, although VH_ModuleType_States includes it after the maternal newborn
    /// chart number on FK2050406.
    /// </summary>
    public class VH_SecondChartRegisterNumber : cState
    {
        public VH_SecondChartRegisterNumber(IModule module, bool externalOccurrence) : base(module, "FK2050405", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_SecondChartRegisterNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    public class VH_MaternalNewbornChartNumber : cState
    {
        /// <summary>
        /// The constructor call is wrapped over two lines but binds FK2050406 like the others.
        /// </summary>
        public VH_MaternalNewbornChartNumber(IModule module, bool externalOccurrence) : base(
            module, "FK2050406", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_MaternalNewbornChartNumber(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050407 and validated from the fiscal year method set alone.
    /// </summary>
    public class VH_MISCode : cState
    {
        public VH_MISCode(IModule module, bool externalOccurrence) : base(module, "FK2050407", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_MISCode(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050409, which comes after FK2050408 in key order, although the visit nurse area
    /// class is declared later.
    /// </summary>
    public class VH_AttendingPhysician : cState
    {
        public VH_AttendingPhysician(IModule module, bool externalOccurrence) : base(module, "FK2050409", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_AttendingPhysician(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050410 and validated with the same FK2050102 edit as the attending physician.
    /// </summary>
    public class VH_ReferringProvider : cState
    {
        public VH_ReferringProvider(IModule module, bool externalOccurrence) : base(module, "FK2050410", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_ReferringProvider(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Key FK2050408 falls between the MIS code and the attending physician. The key passed here,
    /// not the class's place in the list, ties it to its field.
    /// </summary>
    public class VH_VisitNurseArea : cState
    {
        public VH_VisitNurseArea(IModule module, bool externalOccurrence) : base(module, "FK2050408", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_VisitNurseArea(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050411 and checked only through the FK2050102 group.
    /// </summary>
    public class VH_MainDiagnosisCode : cState
    {
        public VH_MainDiagnosisCode(IModule module, bool externalOccurrence) : base(module, "FK2050411", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_MainDiagnosisCode(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050412, the highest FK20504xx key here.
    /// </summary>
    public class VH_MainInterventionCode : cState
    {
        public VH_MainInterventionCode(IModule module, bool externalOccurrence) : base(module, "FK2050412", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_MainInterventionCode(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// When FK2050203 parses as a date, VHST_SetLookUpValues copies it into FK2050110's display.
    /// This check judges FK2050203 itself.
    /// </summary>
    public class VH_VisitDate : cState
    {
        public VH_VisitDate(IModule module, bool externalOccurrence) : base(
            module, "FK2050203", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_VisitDate(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050204, the time that goes with the visit date.
    /// </summary>
    public class VH_VisitTime : cState
    {
        public VH_VisitTime(IModule module, bool externalOccurrence) : base(
            module, "FK2050204", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_VisitTime(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// FK2050205 also selects VHST_AdmitDate_Functions, but this state is re-validated only through
    /// the FK2050102 group.
    /// </summary>
    public class VH_AdmissionDate : cState
    {
        public VH_AdmissionDate(IModule module, bool externalOccurrence) : base(module, "FK2050205", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_AdmissionDate(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// FK2050206 selects VHST_AdmitTime_Functions in the functions factory; the check here stays
    /// tied to the FK2050102 edit.
    /// </summary>
    public class VH_AdmissionTime : cState
    {
        public VH_AdmissionTime(IModule module, bool externalOccurrence) : base(module, "FK2050206", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_AdmissionTime(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// FK2050207 is the discharge date that the discharge age and length-of-stay functions read;
    /// this check is separate from them.
    /// </summary>
    public class VH_DischargeDate : cState
    {
        public VH_DischargeDate(IModule module, bool externalOccurrence) : base(module, "FK2050207", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_DischargeDate(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// Bound to FK2050208, which also selects VHST_DischargeTime_Functions.
    /// </summary>
    public class VH_DischargeTime : cState
    {
        public VH_DischargeTime(IModule module, bool externalOccurrence) : base(module, "FK2050208", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_DischargeTime(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }

    /// <summary>
    /// FK2050503 is the only FK20505xx key in this document. It is listed under Administration
    /// Stats and left entirely to the fiscal year method set.
    /// </summary>
    public class VH_IsComplete : cState
    {
        public VH_IsComplete(IModule module, bool externalOccurrence) : base(module, "FK2050503", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethods = VH_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethods?.VH_IsComplete(Module.Fields["FK2050102"].FieldEdit(1)));
        }
    }
}
#endregion
