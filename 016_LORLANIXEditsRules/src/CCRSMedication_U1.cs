/*
 * Six medication checks, U1 to U6, each tied by its base key to one field from FK202403 to
 * FK202408. Validate picks a rule set by fiscal year through CCRS_StateMethodFactory and calls the
 * matching method. It passes the module ID, stateResults, the occurrence number and the FieldEdits
 * of the related fields. None of these classes calls Include itself, so results reach stateResults
 * only through the factory method that receives it. When Create returns null, the ?. operator
 * skips the call and nothing is recorded.
 */
namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Keyed to FK202403, the first of the six medication fields; U2 to U6 take the next keys in
    /// turn, ending with FK202408 for U6.
    /// </summary>
    public class CCRS_MedicationNameDose_U1 : cState
    {
        public CCRS_MedicationNameDose_U1(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202403", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // All six fields are passed in key order, FK202403 through FK202408, so the rule
            // method sees every medication field for this occurrence, not only the field this
            // check is keyed to.
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MedicationNameDose_U1(Module.ModuleElement.ModuleID, stateResults, occurrenceNumber, Module.Fields["FK202403"].FieldEdits(), Module.Fields["FK202404"].FieldEdits(), Module.Fields["FK202405"].FieldEdits(), Module.Fields["FK202406"].FieldEdits(), Module.Fields["FK202407"].FieldEdits(), Module.Fields["FK202408"].FieldEdits());
        }
    }
    public class CCRS_RouteAdministration_U2 : cState
    {
        public CCRS_RouteAdministration_U2(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202404", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Same argument list as U1; only the factory method called and the base key differ.
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RouteAdministration_U2(Module.ModuleElement.ModuleID, stateResults, occurrenceNumber, Module.Fields["FK202403"].FieldEdits(), Module.Fields["FK202404"].FieldEdits(), Module.Fields["FK202405"].FieldEdits(), Module.Fields["FK202406"].FieldEdits(), Module.Fields["FK202407"].FieldEdits(), Module.Fields["FK202408"].FieldEdits());
        }
    }
    public class CCRS_Frequency_U3 : cState
    {
        public CCRS_Frequency_U3(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202405", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Same six fields in the same order; this check is keyed to the third of them,
            // FK202405.
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Frequency_U3(Module.ModuleElement.ModuleID, stateResults, occurrenceNumber, Module.Fields["FK202403"].FieldEdits(), Module.Fields["FK202404"].FieldEdits(), Module.Fields["FK202405"].FieldEdits(), Module.Fields["FK202406"].FieldEdits(), Module.Fields["FK202407"].FieldEdits(), Module.Fields["FK202408"].FieldEdits());
        }
    }
    public class CCRS_AmountAdministered_U4 : cState
    {
        public CCRS_AmountAdministered_U4(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202406", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Keyed to the fourth field, FK202406, but it still forwards all six.
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AmountAdministered_U4(Module.ModuleElement.ModuleID, stateResults, occurrenceNumber, Module.Fields["FK202403"].FieldEdits(), Module.Fields["FK202404"].FieldEdits(), Module.Fields["FK202405"].FieldEdits(), Module.Fields["FK202406"].FieldEdits(), Module.Fields["FK202407"].FieldEdits(), Module.Fields["FK202408"].FieldEdits());
        }
    }
    public class CCRS_NumberDoses_U5 : cState
    {
        public CCRS_NumberDoses_U5(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202407", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Unlike the other five, U5 forwards only two fields: its own FK202407 first, then
            // FK202405, the field U3 is keyed to. Swapping them would swap the arguments the rule
            // method reads.
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_NumberDoses_U5(Module.ModuleElement.ModuleID, stateResults, occurrenceNumber, Module.Fields["FK202407"].FieldEdits(), Module.Fields["FK202405"].FieldEdits());
        }
    }
    public class CCRS_DIN_U6 : cState
    {
        public CCRS_DIN_U6(LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "FK202408", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Back to the full six-field list, with this check keyed to the last field, FK202408.
            LORLANIX.EditsRules.CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_DIN_U6(Module.ModuleElement.ModuleID, stateResults, occurrenceNumber, Module.Fields["FK202403"].FieldEdits(), Module.Fields["FK202404"].FieldEdits(), Module.Fields["FK202405"].FieldEdits(), Module.Fields["FK202406"].FieldEdits(), Module.Fields["FK202407"].FieldEdits(), Module.Fields["FK202408"].FieldEdits());
        }
    }
}
