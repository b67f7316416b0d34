/*
 * Runs a series of CCRS validation checks, each as its own cState subclass built with a distinct
 * FK code. When the engine calls Validate, a check asks CCRS_StateMethodFactory for the rule
 * object that matches the record's fiscal year. It then calls that object's method of the same
 * name with the module ID, plus, for some checks, the result of FieldEdit(1) on a controlling
 * field. Whatever the method returns goes to the IStateResults collector supplied by the caller.
 * Because the rule object is chosen per call from FiscalYear, one class can apply different
 * year-specific logic, and four checks first require the record's PatientClass setting to be "FA".
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Binds the special-treatments check P1aj to code FK202013. It opens a run of nine classes,
    /// P1aj through P1ar, whose Validate bodies differ only in the rule method they call. All nine
    /// read the same controlling field, FK202003.
    /// </summary>
    public class CCRS_SpecialTreatments_P1aj : cState
    {
        /// <summary>
        /// The constructor only forwards the module, this class's FK code and the
        /// externalOccurrence flag to cState. Codes in this run climb by one from FK202013 to
        /// FK202021, so a check added to the run needs a code that no neighbour already uses.
        /// </summary>
        public CCRS_SpecialTreatments_P1aj(IModule module, bool externalOccurrence) : base(module, "FK202013", externalOccurrence) { }

        /// <summary>
        /// The check's outcome reaches the caller only through stateResults.Include at the end of
        /// the body.
        /// </summary>
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Create is keyed on the record's FiscalYear, so the rule object, and with it the
            // logic of the check, can differ from year to year. The ?. means that when Create
            // returns null, no rule method runs and stateResult is null.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1aj(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            // Include is reached on every call, including when stateResult is null because Create
            // returned null.
            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1ak, code FK202014, has the same shape as P1aj. The same FK202003 value and module ID go to
    /// a different rule method, so one controlling field feeds several independent results.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ak : cState
    {
        public CCRS_SpecialTreatments_P1ak(IModule module, bool externalOccurrence) : base(module, "FK202014", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1ak(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1al, code FK202015, sends the FK202003 value and the module ID to its own rule method.
    /// </summary>
    public class CCRS_SpecialTreatments_P1al : cState
    {
        public CCRS_SpecialTreatments_P1al(IModule module, bool externalOccurrence) : base(module, "FK202015", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1al(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1am, code FK202016, is another member of the FK202003-driven special-treatment run.
    /// </summary>
    public class CCRS_SpecialTreatments_P1am : cState
    {
        public CCRS_SpecialTreatments_P1am(IModule module, bool externalOccurrence) : base(module, "FK202016", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The factory is consulted afresh on each Validate call, so nothing carries over
            // between calls or between records of different fiscal years.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1am(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1an, code FK202017, follows the same pattern: year-selected rule object, module ID and
    /// FK202003 value.
    /// </summary>
    public class CCRS_SpecialTreatments_P1an : cState
    {
        public CCRS_SpecialTreatments_P1an(IModule module, bool externalOccurrence) : base(module, "FK202017", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1an(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1ao, code FK202018, is a special-treatment check fed by the module ID and the FK202003
    /// value.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ao : cState
    {
        public CCRS_SpecialTreatments_P1ao(IModule module, bool externalOccurrence) : base(module, "FK202018", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1ao(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1ap, code FK202019, is another member of the FK202003-driven run.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ap : cState
    {
        public CCRS_SpecialTreatments_P1ap(IModule module, bool externalOccurrence) : base(module, "FK202019", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1ap(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1aq, code FK202020, follows the same pattern as the checks above.
    /// </summary>
    public class CCRS_SpecialTreatments_P1aq : cState
    {
        public CCRS_SpecialTreatments_P1aq(IModule module, bool externalOccurrence) : base(module, "FK202020", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1aq(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1ar, code FK202021, is the last check that reads FK202003. The next code used here jumps to
    /// FK202033 for the therapy checks.
    /// </summary>
    public class CCRS_SpecialTreatments_P1ar : cState
    {
        public CCRS_SpecialTreatments_P1ar(IModule module, bool externalOccurrence) : base(module, "FK202021", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_SpecialTreatments_P1ar(Module.ModuleElement.ModuleID, Module.Fields["FK202003"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// Therapy checks come in A/B pairs, P1baA/P1baB through P1bfA/P1bfB: six pairs on consecutive
    /// codes FK202033 to FK202044. Unlike the special-treatment checks, they pass only the module
    /// ID, so no other field of the module is read in these classes.
    /// </summary>
    public class CCRS_Therapies_P1baA : cState
    {
        /// <summary>
        /// FK202033 opens the therapy codes. Each A class takes the odd code and its B partner the
        /// next even one.
        /// </summary>
        public CCRS_Therapies_P1baA(IModule module, bool externalOccurrence) : base(module, "FK202033", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // With only ModuleID as input, this call's result depends on nothing read from
            // Module.Fields here.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1baA(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1baB, code FK202034, pairs with P1baA. The two differ only in the rule method invoked.
    /// </summary>
    public class CCRS_Therapies_P1baB : cState
    {
        public CCRS_Therapies_P1baB(IModule module, bool externalOccurrence) : base(module, "FK202034", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1baB(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bbA, code FK202035, opens the second therapy pair.
    /// </summary>
    public class CCRS_Therapies_P1bbA : cState
    {
        public CCRS_Therapies_P1bbA(IModule module, bool externalOccurrence) : base(module, "FK202035", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bbA(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bbB, code FK202036, is the partner of P1bbA.
    /// </summary>
    public class CCRS_Therapies_P1bbB : cState
    {
        public CCRS_Therapies_P1bbB(IModule module, bool externalOccurrence) : base(module, "FK202036", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bbB(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bcA, code FK202037, opens the third therapy pair.
    /// </summary>
    public class CCRS_Therapies_P1bcA : cState
    {
        public CCRS_Therapies_P1bcA(IModule module, bool externalOccurrence) : base(module, "FK202037", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bcA(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bcB, code FK202038, is the partner of P1bcA.
    /// </summary>
    public class CCRS_Therapies_P1bcB : cState
    {
        public CCRS_Therapies_P1bcB(IModule module, bool externalOccurrence) : base(module, "FK202038", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bcB(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bdA, code FK202039, opens the fourth therapy pair.
    /// </summary>
    public class CCRS_Therapies_P1bdA : cState
    {
        public CCRS_Therapies_P1bdA(IModule module, bool externalOccurrence) : base(module, "FK202039", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bdA(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bdB, code FK202040, is the partner of P1bdA.
    /// </summary>
    public class CCRS_Therapies_P1bdB : cState
    {
        public CCRS_Therapies_P1bdB(IModule module, bool externalOccurrence) : base(module, "FK202040", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bdB(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1beA, code FK202041, opens the fifth therapy pair.
    /// </summary>
    public class CCRS_Therapies_P1beA : cState
    {
        public CCRS_Therapies_P1beA(IModule module, bool externalOccurrence) : base(module, "FK202041", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1beA(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1beB, code FK202042, is the partner of P1beA.
    /// </summary>
    public class CCRS_Therapies_P1beB : cState
    {
        public CCRS_Therapies_P1beB(IModule module, bool externalOccurrence) : base(module, "FK202042", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1beB(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bfA, code FK202043, opens the sixth and last therapy pair.
    /// </summary>
    public class CCRS_Therapies_P1bfA : cState
    {
        public CCRS_Therapies_P1bfA(IModule module, bool externalOccurrence) : base(module, "FK202043", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bfA(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P1bfB, code FK202044, closes the therapy run. The next check jumps to FK202052.
    /// </summary>
    public class CCRS_Therapies_P1bfB : cState
    {
        public CCRS_Therapies_P1bfB(IModule module, bool externalOccurrence) : base(module, "FK202044", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Therapies_P1bfB(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// FK202052, the code this check is built with, is also the field that P2a to P2e below read
    /// through Module.Fields. Changing this code, or what the field holds, therefore affects those
    /// five checks as well.
    /// </summary>
    public class CCRS_InterventionPrograms_P2all : cState
    {
        public CCRS_InterventionPrograms_P2all(IModule module, bool externalOccurrence) : base(module, "FK202052", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // P2all itself passes only the module ID. Its own field is an input to its five
            // dependants, not to this check.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_InterventionPrograms_P2all(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P2a, code FK202053, is the first of five intervention-program checks that depend on the
    /// P2all field.
    /// </summary>
    public class CCRS_InterventionPrograms_P2a : cState
    {
        public CCRS_InterventionPrograms_P2a(IModule module, bool externalOccurrence) : base(module, "FK202053", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The rule object is still picked by FiscalYear, so the dependency on FK202052 and the
            // year-specific logic combine inside the called method.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_InterventionPrograms_P2a(Module.ModuleElement.ModuleID, Module.Fields["FK202052"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P2b, code FK202054, passes the module ID and the P2all field value to its own rule method.
    /// </summary>
    public class CCRS_InterventionPrograms_P2b : cState
    {
        public CCRS_InterventionPrograms_P2b(IModule module, bool externalOccurrence) : base(module, "FK202054", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_InterventionPrograms_P2b(Module.ModuleElement.ModuleID, Module.Fields["FK202052"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P2c, code FK202055, is another check driven by the FK202052 field.
    /// </summary>
    public class CCRS_InterventionPrograms_P2c : cState
    {
        public CCRS_InterventionPrograms_P2c(IModule module, bool externalOccurrence) : base(module, "FK202055", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_InterventionPrograms_P2c(Module.ModuleElement.ModuleID, Module.Fields["FK202052"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P2d, code FK202056, follows the same P2all-dependent pattern.
    /// </summary>
    public class CCRS_InterventionPrograms_P2d : cState
    {
        public CCRS_InterventionPrograms_P2d(IModule module, bool externalOccurrence) : base(module, "FK202056", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_InterventionPrograms_P2d(Module.ModuleElement.ModuleID, Module.Fields["FK202052"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P2e, code FK202057, is the last check that reads FK202052.
    /// </summary>
    public class CCRS_InterventionPrograms_P2e : cState
    {
        public CCRS_InterventionPrograms_P2e(IModule module, bool externalOccurrence) : base(module, "FK202057", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_InterventionPrograms_P2e(Module.ModuleElement.ModuleID, Module.Fields["FK202052"].FieldEdit(1));

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// Nursing-rehabilitation checks P3a through P3k, eleven classes on codes FK202062 to FK202072,
    /// pass only the module ID to their rule methods.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3a : cState
    {
        public CCRS_NursingRehabilitation_P3a(IModule module, bool externalOccurrence) : base(module, "FK202062", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // No controlling field and no PatientClass test here, so the only input besides the
            // year-selected rule object is ModuleID.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3a(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3b, code FK202063, is a nursing-rehabilitation check.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3b : cState
    {
        public CCRS_NursingRehabilitation_P3b(IModule module, bool externalOccurrence) : base(module, "FK202063", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3b(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3c, code FK202064, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3c : cState
    {
        public CCRS_NursingRehabilitation_P3c(IModule module, bool externalOccurrence) : base(module, "FK202064", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3c(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3d, code FK202065, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3d : cState
    {
        public CCRS_NursingRehabilitation_P3d(IModule module, bool externalOccurrence) : base(module, "FK202065", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3d(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3e, code FK202066, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3e : cState
    {
        public CCRS_NursingRehabilitation_P3e(IModule module, bool externalOccurrence) : base(module, "FK202066", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3e(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3f, code FK202067, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3f : cState
    {
        public CCRS_NursingRehabilitation_P3f(IModule module, bool externalOccurrence) : base(module, "FK202067", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3f(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3g, code FK202068, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3g : cState
    {
        public CCRS_NursingRehabilitation_P3g(IModule module, bool externalOccurrence) : base(module, "FK202068", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3g(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3h, code FK202069, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3h : cState
    {
        public CCRS_NursingRehabilitation_P3h(IModule module, bool externalOccurrence) : base(module, "FK202069", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3h(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3i, code FK202070, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3i : cState
    {
        public CCRS_NursingRehabilitation_P3i(IModule module, bool externalOccurrence) : base(module, "FK202070", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3i(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3j, code FK202071, follows the same pattern.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3j : cState
    {
        public CCRS_NursingRehabilitation_P3j(IModule module, bool externalOccurrence) : base(module, "FK202071", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3j(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P3k, code FK202072, closes the nursing-rehabilitation run.
    /// </summary>
    public class CCRS_NursingRehabilitation_P3k : cState
    {
        public CCRS_NursingRehabilitation_P3k(IModule module, bool externalOccurrence) : base(module, "FK202072", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_NursingRehabilitation_P3k(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// Device checks P4a through P4e, on codes FK202082 to FK202086, pass only the module ID, like
    /// the therapy and nursing-rehabilitation checks.
    /// </summary>
    public class CCRS_Devices_P4a : cState
    {
        public CCRS_Devices_P4a(IModule module, bool externalOccurrence) : base(module, "FK202082", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Devices_P4a(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P4b, code FK202083, is a device check.
    /// </summary>
    public class CCRS_Devices_P4b : cState
    {
        public CCRS_Devices_P4b(IModule module, bool externalOccurrence) : base(module, "FK202083", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Devices_P4b(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P4c, code FK202084, is a device check.
    /// </summary>
    public class CCRS_Devices_P4c : cState
    {
        public CCRS_Devices_P4c(IModule module, bool externalOccurrence) : base(module, "FK202084", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Devices_P4c(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P4d, code FK202085, is a device check.
    /// </summary>
    public class CCRS_Devices_P4d : cState
    {
        public CCRS_Devices_P4d(IModule module, bool externalOccurrence) : base(module, "FK202085", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Devices_P4d(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P4e, code FK202086, closes the device run.
    /// </summary>
    public class CCRS_Devices_P4e : cState
    {
        public CCRS_Devices_P4e(IModule module, bool externalOccurrence) : base(module, "FK202086", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_Devices_P4e(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P5, code FK202092, is the first check here gated on the record's PatientClass setting.
    /// </summary>
    public class CCRS_HospitalStay_P5 : cState
    {
        public CCRS_HospitalStay_P5(IModule module, bool externalOccurrence) : base(module, "FK202092", externalOccurrence) { }

        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Reads the record-level PatientClass setting, and any value other than "FA" ends the
            // call. Because the return comes before Create, records of other classes never reach
            // the factory, and Include is not called, so this check contributes nothing to
            // stateResults for them.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.PatientClass] != "FA") { return; }

            // Reached only for "FA" records, and from here on the flow matches the ungated checks.
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_HospitalStay_P5(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P6, code FK202093, uses the same "FA" gate as P5.
    /// </summary>
    public class CCRS_EmergencyVisit_P6 : cState
    {
        public CCRS_EmergencyVisit_P6(IModule module, bool externalOccurrence) : base(module, "FK202093", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // An early return here, as in P5, skips both the factory call and Include.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.PatientClass] != "FA") { return; }

            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_EmergencyVisit_P6(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P7, code FK202094, has no PatientClass test, unlike P5, P6 and P9, so it runs for records of
    /// every patient class.
    /// </summary>
    public class CCRS_PhysicianVisit_P7 : cState
    {
        public CCRS_PhysicianVisit_P7(IModule module, bool externalOccurrence) : base(module, "FK202094", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_PhysicianVisit_P7(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P8, code FK202095, is also ungated and behaves like the ungated checks above.
    /// </summary>
    public class CCRS_PhysicianOrders_P8 : cState
    {
        public CCRS_PhysicianOrders_P8(IModule module, bool externalOccurrence) : base(module, "FK202095", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_PhysicianOrders_P8(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// P9, code FK202096, is gated on PatientClass "FA" again.
    /// </summary>
    public class CCRS_AbnormalLab_P9 : cState
    {
        public CCRS_AbnormalLab_P9(IModule module, bool externalOccurrence) : base(module, "FK202096", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // Records whose PatientClass is not "FA" leave here and add no result for this check.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.PatientClass] != "FA") { return; }

            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_AbnormalLab_P9(Module.ModuleElement.ModuleID);

            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// Q1a, code FK202103, is the last check shown. It is gated on PatientClass "FA" like P5, P6
    /// and P9.
    /// </summary>
    public class CCRS_DischargePotential_Q1a : cState
    {
        public CCRS_DischargePotential_Q1a(IModule module, bool externalOccurrence) : base(module, "FK202103", externalOccurrence) { }
        public override void Validate(Int32 occurrenceNumber, LORLANIX.ClassInterfaces.IStateResults stateResults)
        {
            // The same early return as the other gated checks: anything but "FA" skips the
            // factory, the rule method and Include.
            if (Module.ModuleElement.RecordElement[eRecordSettingKey.PatientClass] != "FA") { return; }

            var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
                ?.CCRS_DischargePotential_Q1a(Module.ModuleElement.ModuleID);

            // Only "FA" records arrive here, so this Include is never reached for other patient
            // classes.
            stateResults.Include(stateResult);
        }
    }
}
