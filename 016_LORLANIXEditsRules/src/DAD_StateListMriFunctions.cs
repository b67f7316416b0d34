/*
 * Validation states for the profile and header identifier fields of an abstract. Each class binds
 * a cState to one field key and the external-occurrence flag. In Validate, it asks
 * DAD_StateMethodFactory for the methods matching the record's fiscal year, then adds the results
 * of one or more checks to the supplied IStateResults. Because each call uses ?., a null from the
 * factory makes every check pass null to Include instead of throwing. The region and hospital
 * checks each read the other's field value.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// The result depends only on whether the module element is a profile.
    /// </summary>
    public class DAD_AbstractProfileName : cState
    {
        public DAD_AbstractProfileName(IModule module, bool externalOccurrence)
            : base(module, "FK19996", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The methods object is fetched on every call from the record's fiscal year, so one
            // field can follow different rules in different years.
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DAD_AbstractProfileName(Module.ModuleElement.IsProfile));
        }
    }
    public class DAD_RegionID : cState
    {
        public DAD_RegionID(IModule module, bool externalOccurrence)
            : base(module, "FK10012", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The region check is given FieldEdit(1) of the hospital field FK10013, which is
            // occurrence 1 whatever occurrenceNumber is being validated.
            stateResults.Include(stateMethodsBase?.DAD_RegionID(Module.CoreController.CoreControlDetail.User.RegionCount, Module.ModuleElement.IsProfile, Module.Fields["FK10013"].FieldEdit(1)));

            if (Module.ModuleElement.IsProfile) //Only the profile has the RegionCode
            {
                // Running the hospital check here, fed by this class's own field, means a region
                // edit also refreshes the hospital result.
                stateResults.Include(stateMethodsBase?.DAD_HospitalID(Module.CoreController.CoreControlDetail.User.HospitalCount, Module.ModuleElement.IsProfile, Module.Fields["FK10012"].FieldEdit(1)));
            }
        }
    }

    public class DAD_HospitalID : cState
    {
        public DAD_HospitalID(IModule module, bool externalOccurrence)
            : base(module, "FK10013", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The mirror of the region class: the hospital check reads FieldEdit(1) of the region
            // field FK10012.
            stateResults.Include(stateMethodsBase?.DAD_HospitalID(Module.CoreController.CoreControlDetail.User.HospitalCount, Module.ModuleElement.IsProfile, Module.Fields["FK10012"].FieldEdit(1)));

            if (Module.ModuleElement.IsProfile) //Only the profile has the RegionCode
            {
                // This refreshes the region result after a hospital edit, just as the region class
                // refreshes the hospital result.
                stateResults.Include(stateMethodsBase?.DAD_RegionID(Module.CoreController.CoreControlDetail.User.RegionCount, Module.ModuleElement.IsProfile, Module.Fields["FK10013"].FieldEdit(1)));
            }
        }
    }

    public class DAD_ChartNumber : cState
    {
        public DAD_ChartNumber(IModule module, bool externalOccurrence)
            : base(module, "FK10020", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Like the profile name check, this receives only the profile flag.
            stateResults.Include(stateMethodsBase?.DAD_ChartNumber(Module.ModuleElement.IsProfile));
        }
    }

    public class DAD_InstitutionNumber : cState
    {
        public DAD_InstitutionNumber(IModule module, bool externalOccurrence)
            : base(module, "FK10014", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The institution check reads occurrence 1 of FK12604 along with the profile flag.
            stateResults.Include(stateMethodsBase?.DAD_InstitutionNumber(Module.ModuleElement.IsProfile, Module.Fields["FK12604"].FieldEdit(1)));

            // Nineteen numbered basic-option checks follow, all taking the core controller and
            // module element. Their results are added after the institution result, in numeric
            // order from 1 to 19.
            stateResults.Include(stateMethodsBase?.DAD_BasicOption1(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption2(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption3(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption4(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption5(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption6(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption7(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption8(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption9(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption10(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption11(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption12(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption13(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption14(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption15(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption16(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption17(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption18(Module.CoreController, Module.ModuleElement));
            stateResults.Include(stateMethodsBase?.DAD_BasicOption19(Module.CoreController, Module.ModuleElement));

        }
    }

    public class DAD_BatchYear : cState
    {
        public DAD_BatchYear(IModule module, bool externalOccurrence)
            : base(module, "FK10015", externalOccurrence)
        {
        }
        /// <summary>
        /// The three batch checks take no arguments, so their results rest only on the methods
        /// object chosen for the fiscal year.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(stateMethodsBase?.DAD_BatchYear());
        }
    }

    public class DAD_BatchPeriod : cState
    {
        public DAD_BatchPeriod(IModule module, bool externalOccurrence)
            : base(module, "FK10016", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // This produces a result the same way as the batch year check.
            stateResults.Include(stateMethodsBase?.DAD_BatchPeriod());
        }
    }

    public class DAD_BatchNumber : cState
    {
        public DAD_BatchNumber(IModule module, bool externalOccurrence)
            : base(module, "FK10017", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            var stateMethodsBase = DAD_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // With no inputs from the module, this result changes only when the fiscal year
            // selects a different methods object.
            stateResults.Include(stateMethodsBase?.DAD_BatchNumber());
        }
    }
}
