/*
 * Defines three medication states, K1 to K3, with codes FK301601 to FK301603. Each passes only
 * ModuleElement.ModuleID to the rule chosen for the record's fiscal year, and every constructor
 * requires externalOccurrence.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using Environment = System.Environment;

#pragma warning disable CS0219

namespace LORLANIX.EditsRules
{
    #region K1

    /// <summary>
    /// State for K1: the medication-history rule.
    /// </summary>
    public class MHRS_K1 : cState
    {
        public MHRS_K1(IModule module, bool externalOccurrence)
            : base(module, "FK301601", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If the factory returns null, Include receives null rather than the call throwing.
            stateResults.Include(methods?.MHRS_K1_HistoryOfMedication(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region K2

    /// <summary>
    /// State for K2: the medication-refusal rule.
    /// </summary>
    public class MHRS_K2 : cState
    {
        public MHRS_K2(IModule module, bool externalOccurrence)
            : base(module, "FK301602", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_K2_MedicationRefusal(Module.ModuleElement.ModuleID));
        }
    }

    #endregion

    #region K3

    /// <summary>
    /// State for K3: the stopped-psychiatric-medication rule.
    /// </summary>
    public class MHRS_K3 : cState
    {
        public MHRS_K3(IModule module, bool externalOccurrence)
            : base(module, "FK301603", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            MHRS_StateMethodsBase methods = MHRS_StateMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(methods?.MHRS_K3_StoppedPsychMedication(Module.ModuleElement.ModuleID));
        }
    }

    #endregion


}
