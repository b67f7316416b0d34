using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

// CCRS state classes that the CCRS *_States groups create but that exist nowhere (LEAD DECISION, session 2): written after their
// siblings' pattern (e.g. CCRS_BehaviourSymptoms_E4bA): the field key is the one the CCRS_StateMethods2018 rule of the same name
// returns, and each IFieldEdit argument is the field of the rule named after the parameter (B1 -> CCRS_Comatose_B1 -> FK200602).

public class CCRS_AppliancesPrograms_H3a : cState
{
    public CCRS_AppliancesPrograms_H3a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201223", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3a(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3b : cState
{
    public CCRS_AppliancesPrograms_H3b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201224", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3b(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3c : cState
{
    public CCRS_AppliancesPrograms_H3c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201225", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3c(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3d : cState
{
    public CCRS_AppliancesPrograms_H3d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201226", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3d(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3e : cState
{
    public CCRS_AppliancesPrograms_H3e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201227", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3e(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3f : cState
{
    public CCRS_AppliancesPrograms_H3f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201228", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3f(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3g : cState
{
    public CCRS_AppliancesPrograms_H3g(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201229", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3g(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3h : cState
{
    public CCRS_AppliancesPrograms_H3h(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201230", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3h(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_AppliancesPrograms_H3i : cState
{
    public CCRS_AppliancesPrograms_H3i(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201231", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3i(Module.ModuleElement.ModuleID, Module.Fields["FK201222"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_BehaviourSymptoms_E4aA : cState
{
    public CCRS_BehaviourSymptoms_E4aA(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200932", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BehaviourSymptoms_E4aA(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_BehaviourSymptoms_E4aB : cState
{
    public CCRS_BehaviourSymptoms_E4aB(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200933", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BehaviourSymptoms_E4aB(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ChangeCommunication_C7 : cState
{
    public CCRS_ChangeCommunication_C7(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200746", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ChangeCommunication_C7(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ChangeMood_E3 : cState
{
    public CCRS_ChangeMood_E3(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200926", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ChangeMood_E3(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ChangeUrinaryContinence_H4 : cState
{
    public CCRS_ChangeUrinaryContinence_H4(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201242", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ChangeUrinaryContinence_H4(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_CognitiveStatus_B6 : cState
{
    public CCRS_CognitiveStatus_B6(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200620", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CognitiveStatus_B6(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_CommunicationDevices_C2a : cState
{
    public CCRS_CommunicationDevices_C2a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200707", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CommunicationDevices_C2a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200706"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_CommunicationDevices_C2all : cState
{
    public CCRS_CommunicationDevices_C2all(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200706", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CommunicationDevices_C2all(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_CommunicationDevices_C2b : cState
{
    public CCRS_CommunicationDevices_C2b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200708", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CommunicationDevices_C2b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200706"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_CommunicationDevices_C2c : cState
{
    public CCRS_CommunicationDevices_C2c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200709", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_CommunicationDevices_C2c(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200706"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diagnosis_I3a : cState
{
    public CCRS_Diagnosis_I3a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201382", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diagnosis_I3a(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diagnosis_I3b : cState
{
    public CCRS_Diagnosis_I3b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201383", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diagnosis_I3b(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diagnosis_I3c : cState
{
    public CCRS_Diagnosis_I3c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201384", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diagnosis_I3c(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diagnosis_I3d : cState
{
    public CCRS_Diagnosis_I3d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201385", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diagnosis_I3d(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diagnosis_I3e : cState
{
    public CCRS_Diagnosis_I3e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201386", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diagnosis_I3e(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diagnosis_I3f : cState
{
    public CCRS_Diagnosis_I3f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201387", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diagnosis_I3f(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1a : cState
{
    public CCRS_Diseases_I1a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201303", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1a(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1aa : cState
{
    public CCRS_Diseases_I1aa(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201329", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1aa(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1all : cState
{
    public CCRS_Diseases_I1all(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201302", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1all(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1b : cState
{
    public CCRS_Diseases_I1b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201304", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1b(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1bb : cState
{
    public CCRS_Diseases_I1bb(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201330", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1bb(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1c : cState
{
    public CCRS_Diseases_I1c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201305", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1c(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1cc : cState
{
    public CCRS_Diseases_I1cc(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201331", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1cc(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1d : cState
{
    public CCRS_Diseases_I1d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201306", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1d(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1dd : cState
{
    public CCRS_Diseases_I1dd(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201332", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1dd(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1e : cState
{
    public CCRS_Diseases_I1e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201307", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1e(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1ee : cState
{
    public CCRS_Diseases_I1ee(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201333", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1ee(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1f : cState
{
    public CCRS_Diseases_I1f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201308", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1f(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1ff : cState
{
    public CCRS_Diseases_I1ff(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201334", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1ff(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1g : cState
{
    public CCRS_Diseases_I1g(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201309", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1g(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1gg : cState
{
    public CCRS_Diseases_I1gg(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201335", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1gg(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1h : cState
{
    public CCRS_Diseases_I1h(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201310", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1h(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1hh : cState
{
    public CCRS_Diseases_I1hh(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201336", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1hh(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1i : cState
{
    public CCRS_Diseases_I1i(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201311", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1i(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1ii : cState
{
    public CCRS_Diseases_I1ii(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201337", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1ii(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1j : cState
{
    public CCRS_Diseases_I1j(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201312", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1j(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1jj : cState
{
    public CCRS_Diseases_I1jj(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201338", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1jj(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1k : cState
{
    public CCRS_Diseases_I1k(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201313", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1k(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1kk : cState
{
    public CCRS_Diseases_I1kk(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201339", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1kk(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1l : cState
{
    public CCRS_Diseases_I1l(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201314", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1l(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1ll : cState
{
    public CCRS_Diseases_I1ll(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201340", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1ll(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1m : cState
{
    public CCRS_Diseases_I1m(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201315", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1m(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1mm : cState
{
    public CCRS_Diseases_I1mm(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201341", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1mm(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1n : cState
{
    public CCRS_Diseases_I1n(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201316", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1n(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1nn : cState
{
    public CCRS_Diseases_I1nn(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201342", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1nn(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1o : cState
{
    public CCRS_Diseases_I1o(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201317", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1o(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1oo : cState
{
    public CCRS_Diseases_I1oo(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201343", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1oo(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1p : cState
{
    public CCRS_Diseases_I1p(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201318", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1p(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1pp : cState
{
    public CCRS_Diseases_I1pp(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201344", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1pp(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1q : cState
{
    public CCRS_Diseases_I1q(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201319", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1q(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1qq : cState
{
    public CCRS_Diseases_I1qq(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201345", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1qq(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1r : cState
{
    public CCRS_Diseases_I1r(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201320", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1r(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1rr : cState
{
    public CCRS_Diseases_I1rr(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201346", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1rr(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1s : cState
{
    public CCRS_Diseases_I1s(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201321", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1s(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1ss : cState
{
    public CCRS_Diseases_I1ss(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201347", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1ss(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1t : cState
{
    public CCRS_Diseases_I1t(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201322", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1t(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1tt : cState
{
    public CCRS_Diseases_I1tt(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201348", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1tt(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1u : cState
{
    public CCRS_Diseases_I1u(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201323", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1u(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1uu : cState
{
    public CCRS_Diseases_I1uu(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201349", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1uu(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1v : cState
{
    public CCRS_Diseases_I1v(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201324", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1v(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1w : cState
{
    public CCRS_Diseases_I1w(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201325", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1w(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1x : cState
{
    public CCRS_Diseases_I1x(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201326", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1x(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1y : cState
{
    public CCRS_Diseases_I1y(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201327", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1y(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Diseases_I1z : cState
{
    public CCRS_Diseases_I1z(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201328", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Diseases_I1z(Module.ModuleElement.ModuleID, Module.Fields["FK201302"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Hearing_C1 : cState
{
    public CCRS_Hearing_C1(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200702", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Hearing_C1(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1a : cState
{
    public CCRS_IndicatorsDepression_E1a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200903", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1b : cState
{
    public CCRS_IndicatorsDepression_E1b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200904", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1c : cState
{
    public CCRS_IndicatorsDepression_E1c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200905", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1c(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1d : cState
{
    public CCRS_IndicatorsDepression_E1d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200906", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1d(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1e : cState
{
    public CCRS_IndicatorsDepression_E1e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200907", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1e(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1f : cState
{
    public CCRS_IndicatorsDepression_E1f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200908", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1f(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1g : cState
{
    public CCRS_IndicatorsDepression_E1g(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200909", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1g(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1h : cState
{
    public CCRS_IndicatorsDepression_E1h(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200910", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1h(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1i : cState
{
    public CCRS_IndicatorsDepression_E1i(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200911", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1i(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1j : cState
{
    public CCRS_IndicatorsDepression_E1j(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200912", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1j(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1k : cState
{
    public CCRS_IndicatorsDepression_E1k(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200913", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1k(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1l : cState
{
    public CCRS_IndicatorsDepression_E1l(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200914", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1l(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1m : cState
{
    public CCRS_IndicatorsDepression_E1m(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200915", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1m(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1n : cState
{
    public CCRS_IndicatorsDepression_E1n(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200916", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1n(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1o : cState
{
    public CCRS_IndicatorsDepression_E1o(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200917", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1o(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_IndicatorsDepression_E1p : cState
{
    public CCRS_IndicatorsDepression_E1p(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200918", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_IndicatorsDepression_E1p(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200921"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2a : cState
{
    public CCRS_Infections_I2a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201363", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2a(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2all : cState
{
    public CCRS_Infections_I2all(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201362", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2all(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2b : cState
{
    public CCRS_Infections_I2b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201364", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2b(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2c : cState
{
    public CCRS_Infections_I2c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201365", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2c(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2d : cState
{
    public CCRS_Infections_I2d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201366", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2d(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2e : cState
{
    public CCRS_Infections_I2e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201367", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2e(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2f : cState
{
    public CCRS_Infections_I2f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201368", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2f(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2g : cState
{
    public CCRS_Infections_I2g(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201369", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2g(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2h : cState
{
    public CCRS_Infections_I2h(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201370", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2h(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2i : cState
{
    public CCRS_Infections_I2i(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201371", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2i(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2j : cState
{
    public CCRS_Infections_I2j(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201372", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2j(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2k : cState
{
    public CCRS_Infections_I2k(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201373", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2k(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2l : cState
{
    public CCRS_Infections_I2l(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201374", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2l(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Infections_I2m : cState
{
    public CCRS_Infections_I2m(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201375", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Infections_I2m(Module.ModuleElement.ModuleID, Module.Fields["FK201362"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3a : cState
{
    public CCRS_ModesExpression_C3a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200713", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200712"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3all : cState
{
    public CCRS_ModesExpression_C3all(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200712", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3all(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3b : cState
{
    public CCRS_ModesExpression_C3b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200714", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200712"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3c : cState
{
    public CCRS_ModesExpression_C3c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200715", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3c(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200712"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3d : cState
{
    public CCRS_ModesExpression_C3d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200716", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3d(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200712"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3e : cState
{
    public CCRS_ModesExpression_C3e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200717", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3e(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200712"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ModesExpression_C3f : cState
{
    public CCRS_ModesExpression_C3f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200718", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModesExpression_C3f(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1), Module.Fields["FK200712"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_MoodPersistence_E2 : cState
{
    public CCRS_MoodPersistence_E2(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200921", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_MoodPersistence_E2(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1a : cState
{
    public CCRS_ProblemConditions_J1a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201404", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1a(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1all : cState
{
    public CCRS_ProblemConditions_J1all(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201403", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1all(Module.ModuleElement.ModuleID);
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1b : cState
{
    public CCRS_ProblemConditions_J1b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201405", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1b(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1c : cState
{
    public CCRS_ProblemConditions_J1c(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201406", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1c(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1d : cState
{
    public CCRS_ProblemConditions_J1d(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201407", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1d(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1e : cState
{
    public CCRS_ProblemConditions_J1e(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201408", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1e(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1f : cState
{
    public CCRS_ProblemConditions_J1f(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201409", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1f(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1g : cState
{
    public CCRS_ProblemConditions_J1g(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201410", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1g(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1h : cState
{
    public CCRS_ProblemConditions_J1h(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201411", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1h(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1i : cState
{
    public CCRS_ProblemConditions_J1i(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201412", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1i(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1j : cState
{
    public CCRS_ProblemConditions_J1j(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201413", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1j(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_ProblemConditions_J1k : cState
{
    public CCRS_ProblemConditions_J1k(IModule module, bool externalOccurrence = false)
        : base(module, @"FK201414", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ProblemConditions_J1k(Module.ModuleElement.ModuleID, Module.Fields["FK201403"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_SelfUnderstood_C4 : cState
{
    public CCRS_SelfUnderstood_C4(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200732", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_SelfUnderstood_C4(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_SpeechClarity_C5 : cState
{
    public CCRS_SpeechClarity_C5(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200736", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_SpeechClarity_C5(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_UnderstandOthers_C6 : cState
{
    public CCRS_UnderstandOthers_C6(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200741", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_UnderstandOthers_C6(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_VisionProblem_D2a : cState
{
    public CCRS_VisionProblem_D2a(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200810", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_VisionProblem_D2a(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_VisionProblem_D2b : cState
{
    public CCRS_VisionProblem_D2b(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200811", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_VisionProblem_D2b(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_Vision_D1 : cState
{
    public CCRS_Vision_D1(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200802", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Vision_D1(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}

public class CCRS_VisualAppliances_D3 : cState
{
    public CCRS_VisualAppliances_D3(IModule module, bool externalOccurrence = false)
        : base(module, @"FK200820", externalOccurrence)
    {
    }

    public override void Validate(int occurrenceNumber, IStateResults stateResults)
    {
        var stateResult = CCRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_VisualAppliances_D3(Module.ModuleElement.ModuleID, Module.Fields["FK200602"].FieldEdit(1));
        stateResults.Include(stateResult);
    }
}
