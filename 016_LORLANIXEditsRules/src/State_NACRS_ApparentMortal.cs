/*
 * Eight death-related rule states, each tied to one field key in the FK321xx range, hand their
 * check to a rule set chosen by the record's fiscal year. Every Validate asks
 * NACRS_StateMethodFactory for that year's method object and calls the matching method with the
 * whole module. Whatever comes back is passed to stateResults.Include. None of them reads
 * occurrenceNumber or ExternalOccurrence, so every occurrence is judged the same way.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

/// <summary>
/// The key passed to the base constructor ties this state to field FK32104. Keys in this file do
/// not follow class order (autopsy is FK32102, coroner case FK32103), so match states by key, not
/// by position.
/// </summary>
public class NACRS_DiedDuringIntervention : cState
{
    public NACRS_DiedDuringIntervention(IModule module, bool externalOccurrence) : base(module, "FK32104", externalOccurrence)
    {
    }

    /// <summary>
    /// The factory result is used with ?., so when the fiscal year has no method set the method
    /// call is skipped and Include still runs, receiving null.
    /// </summary>
    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DiedDuringIntervention(Module));
    }
}

public class NACRS_DeathOnArrival : cState
{
    public NACRS_DeathOnArrival(IModule module, bool externalOccurrence) : base(module, "FK32105", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DeathOnArrival(Module));
    }
}

public class NACRS_DeathInER : cState
{
    public NACRS_DeathInER(IModule module, bool externalOccurrence) : base(module, "FK32106", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DeathInER(Module));
    }
}

public class NACRS_AutopsyPerformed : cState
{
    public NACRS_AutopsyPerformed(IModule module, bool externalOccurrence) : base(module, "FK32102", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_AutopsyPerformed(Module));
    }
}

public class NACRS_CoronerCase : cState
{
    public NACRS_CoronerCase(IModule module, bool externalOccurrence) : base(module, "FK32103", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_CoronerCase(Module));
    }
}

public class NACRS_DeathTrauma : cState
{
    public NACRS_DeathTrauma(IModule module, bool externalOccurrence) : base(module, "FK32107", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_DeathTrauma(Module));
    }
}

public class NACRS_PregnancyDeath : cState
{
    public NACRS_PregnancyDeath(IModule module, bool externalOccurrence) : base(module, "FK32108", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        // The method receives Module itself, so the fields it reads are decided inside the year's
        // method set, not here.
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_PregnancyDeath(Module));
    }
}

public class NACRS_OtherMedicalDeath : cState
{
    public NACRS_OtherMedicalDeath(IModule module, bool externalOccurrence) : base(module, "FK32109", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        stateResults.Include(NACRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NACRS_OtherMedicalDeath(Module));
    }
}
