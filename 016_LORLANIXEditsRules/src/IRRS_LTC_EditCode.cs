/*
 * Each class below is a cState rule that ties one fixed code string to one check method. The
 * constructor passes the module, that code and the externalOccurrence flag to the cState base, and
 * the module comes back as Module. On Validate, a class reads FiscalYear from
 * Module.ModuleElement.RecordElement and hands it to IRRS_LTC_StateMethodsFactory.Create, which
 * returns an IRRS_LTC_StateMethodsBase for that year. It then calls its one matching method on
 * that object with Module and passes the result to stateResults.Include. The classes share no
 * fields or state with each other, so they can be built and validated in any order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
      /// <summary>
      /// Rule bound to code FK701402. The code literal goes only to the base constructor and is
      /// read nowhere else in this class, so editing it changes only what cState is given; Validate
      /// then delegates to IRRS_LTC_iE3a_Wandering.
      /// </summary>
      public class IRRS_LTC_Wandering: cState
      {
            //===============================================================================================
            public IRRS_LTC_Wandering(IModule module, bool externalOccurrence) : base(module,"FK701402", externalOccurrence){}
            //===============================================================================================
            public override void Validate(int occurrenceNumber, IStateResults stateResults)
            {
                // A new factory result is fetched on every Validate call and never cached, so the
                // methods object always follows the year on the record as it stands now. The chain
                // Module.ModuleElement.RecordElement uses plain member access with no null guard;
                // only the factory result is guarded, on the next line.
                IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
                // Because of ?., a null from Create skips the call and Include receives null
                // instead of a result. A non-null fta runs IRRS_LTC_iE3a_Wandering against the
                // same Module whose fiscal year selected it, so the year and the data checked
                // always come from one record.
                stateResults.Include(fta?.IRRS_LTC_iE3a_Wandering(Module));
            }
      }

    /// <summary>
    /// Rule for code FK701403, delegating to IRRS_LTC_iE3b_VerbalAbuse; constructor and Validate
    /// have the same shape as the class above, and only the code and method name differ.
    /// </summary>
    public class IRRS_LTC_VerbalAbuse: cState
    {
        //===============================================================================================
        public IRRS_LTC_VerbalAbuse(IModule module, bool externalOccurrence) : base(module,"FK701403", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Same year lookup as in every class here; the fiscal year decides which
            // IRRS_LTC_StateMethodsBase variant answers, so one record is always judged by the
            // rules of its own year.
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Include takes whatever IRRS_LTC_iE3b_VerbalAbuse returns, or null when the factory
            // found no methods object for the year; this class adds no filtering of its own.
            stateResults.Include(fta?.IRRS_LTC_iE3b_VerbalAbuse(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701405, checked by IRRS_LTC_iE3d_SociallyInappropriate. Classes in this file
    /// are not laid out in code order: the next two use FK701407 and then FK701406.
    /// </summary>
    public class IRRS_LTC_SociallyInappropriate: cState
    {
        //===============================================================================================
        public IRRS_LTC_SociallyInappropriate(IModule module, bool externalOccurrence) : base(module,"FK701405", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // occurrenceNumber is not passed on; only Module reaches the factory and the check
            // method.
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iE3d_SociallyInappropriate(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701407, checked by IRRS_LTC_iE3e_ResistsCare. The check letter (e) follows
    /// the previous class, although the code jumps past FK701406, which belongs to the class below.
    /// </summary>
    public class IRRS_LTC_ResistsCare: cState
    {
        //===============================================================================================
        public IRRS_LTC_ResistsCare(IModule module, bool externalOccurrence) : base(module,"FK701407", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // The result of IRRS_LTC_iE3e_ResistsCare goes straight to Include; what counts as a
            // pass or failure is decided inside that method and the results object, not here.
            stateResults.Include(fta?.IRRS_LTC_iE3e_ResistsCare(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701406, checked by IRRS_LTC_iE3f_InappropriateSexualBehav; its code is one
    /// lower than the class above even though it appears after it.
    /// </summary>
    public class IRRS_LTC_InappropriateSexualBehav: cState
    {
        //===============================================================================================
        public IRRS_LTC_InappropriateSexualBehav(IModule module, bool externalOccurrence) : base(module,"FK701406", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iE3f_InappropriateSexualBehav(Module));
        }
    }


    /// <summary>
    /// Rule for code FK701502, checked by IRRS_LTC_iF1a_SocRel_ParticipateLongstandingAct; it
    /// starts a run of codes in the FK7015xx range whose method names carry the iF1 prefix.
    /// </summary>
    public class IRRS_LTC_SocRel_ParticipateLongstandingAct: cState
    {
        //===============================================================================================
        public IRRS_LTC_SocRel_ParticipateLongstandingAct(IModule module, bool externalOccurrence) : base(module,"FK701502", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The factory is called with the raw FiscalYear value; any range or fallback handling
            // for that value belongs to IRRS_LTC_StateMethodsFactory, which may answer with null.
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF1a_SocRel_ParticipateLongstandingAct(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701503, checked by IRRS_LTC_iF1b_SocRel_VisitFromFamily; constructor
    /// arguments pass to cState unchanged.
    /// </summary>
    public class IRRS_LTC_SocRel_VisitFromFamily: cState
    {
        //===============================================================================================
        public IRRS_LTC_SocRel_VisitFromFamily(IModule module, bool externalOccurrence) : base(module,"FK701503", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // As in each Validate here, this line may pass null to Include when the factory
            // returned no object for the record's year.
            stateResults.Include(fta?.IRRS_LTC_iF1b_SocRel_VisitFromFamily(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701504, checked by IRRS_LTC_iF1c_SocRel_OtherInteractionFamily. The iF1d
    /// method, next in this letter sequence, is used further down by the class on code FK701606.
    /// </summary>
    public class IRRS_LTC_SocRel_OtherInteractionFamily: cState
    {
        //===============================================================================================
        public IRRS_LTC_SocRel_OtherInteractionFamily(IModule module, bool externalOccurrence) : base(module,"FK701504", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF1c_SocRel_OtherInteractionFamily(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701552, checked by IRRS_LTC_iF5a_AtEase_Interacting; it opens a run from
    /// FK701552 to FK701558 that follows the iF5a to iF5g methods one step at a time.
    /// </summary>
    public class IRRS_LTC_AtEase_Interacting: cState
    {
        //===============================================================================================
        public IRRS_LTC_AtEase_Interacting(IModule module, bool externalOccurrence) : base(module,"FK701552", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The externalOccurrence flag given to the constructor plays no part here; Validate
            // relies only on Module as cState exposes it.
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF5a_AtEase_Interacting(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701553, checked by IRRS_LTC_iF5b_AtEase_PlannedActivities.
    /// </summary>
    public class IRRS_LTC_AtEase_PlannedActivities: cState
    {
        //===============================================================================================
        public IRRS_LTC_AtEase_PlannedActivities(IModule module, bool externalOccurrence) : base(module,"FK701553", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // One check method per class: Include is called exactly once for each Validate call,
            // with either that method's result or null.
            stateResults.Include(fta?.IRRS_LTC_iF5b_AtEase_PlannedActivities(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701554, checked by IRRS_LTC_iF5c_AcceptsInvitations; same constructor and
    /// Validate shape as its neighbours.
    /// </summary>
    public class IRRS_LTC_AcceptsInvitations: cState
    {
        //===============================================================================================
        public IRRS_LTC_AcceptsInvitations(IModule module, bool externalOccurrence) : base(module,"FK701554", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF5c_AcceptsInvitations(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701555, checked by IRRS_LTC_iF5d_Involvement_FacilityComm.
    /// </summary>
    public class IRRS_LTC_Involvement_FacilityComm: cState
    {
        //===============================================================================================
        public IRRS_LTC_Involvement_FacilityComm(IModule module, bool externalOccurrence) : base(module,"FK701555", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Building the methods object inside Validate, not in the constructor, means a rule
            // built before the record's year is set still resolves the year when it is checked.
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF5d_Involvement_FacilityComm(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701556, checked by IRRS_LTC_iF5e_InitiatesInteractionsWithOthers.
    /// </summary>
    public class IRRS_LTC_InitiatesInteractionsWithOthers: cState
    {
        //===============================================================================================
        public IRRS_LTC_InitiatesInteractionsWithOthers(IModule module, bool externalOccurrence) : base(module,"FK701556", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF5e_InitiatesInteractionsWithOthers(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701557, checked by IRRS_LTC_iF5f_PositiveInteractionsInitiatedByOthers.
    /// </summary>
    public class IRRS_LTC_PositiveInteractionsInitiatedByOthers: cState
    {
        //===============================================================================================
        public IRRS_LTC_PositiveInteractionsInitiatedByOthers(IModule module, bool externalOccurrence) : base(module,"FK701557", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF5f_PositiveInteractionsInitiatedByOthers(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701558, checked by IRRS_LTC_iF5g_AdjustsEasilyChangeInRoutine; it closes the
    /// FK701552 to FK701558 run, so a new iF5 check would take a new class here.
    /// </summary>
    public class IRRS_LTC_AdjustsEasilyChangeInRoutine: cState
    {
        //===============================================================================================
        public IRRS_LTC_AdjustsEasilyChangeInRoutine(IModule module, bool externalOccurrence) : base(module,"FK701558", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If fta is null, IRRS_LTC_iF5g_AdjustsEasilyChangeInRoutine is not reached at all, so
            // nothing inside that method runs for a year the factory does not cover.
            stateResults.Include(fta?.IRRS_LTC_iF5g_AdjustsEasilyChangeInRoutine(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701602, checked by IRRS_LTC_iF7a_Conflict_OtherRecipients; it opens a run of
    /// FK7016xx codes matched to the iF7 methods.
    /// </summary>
    public class IRRS_LTC_Conflict_OtherRecipients: cState
    {
        //===============================================================================================
        public IRRS_LTC_Conflict_OtherRecipients(IModule module, bool externalOccurrence) : base(module,"FK701602", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF7a_Conflict_OtherRecipients(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701603, checked by IRRS_LTC_iF7b_Conflict_WithStaff.
    /// </summary>
    public class IRRS_LTC_Conflict_WithStaff: cState
    {
        //===============================================================================================
        public IRRS_LTC_Conflict_WithStaff(IModule module, bool externalOccurrence) : base(module,"FK701603", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF7b_Conflict_WithStaff(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701604, checked by IRRS_LTC_iF7c_StaffFrustration.
    /// </summary>
    public class IRRS_LTC_StaffFrustration: cState
    {
        //===============================================================================================
        public IRRS_LTC_StaffFrustration(IModule module, bool externalOccurrence) : base(module,"FK701604", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF7c_StaffFrustration(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701605, checked by IRRS_LTC_iF7d_FamilyOrFriendsOverwhelmed; this is the
    /// last iF7 method used in this file.
    /// </summary>
    public class IRRS_LTC_FamilyOrFriendsOverwhelmed: cState
    {
        //===============================================================================================
        public IRRS_LTC_FamilyOrFriendsOverwhelmed(IModule module, bool externalOccurrence) : base(module,"FK701605", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF7d_FamilyOrFriendsOverwhelmed(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701606, which follows the iF7 codes above, yet its Validate calls
    /// IRRS_LTC_iF1d_Lonely; the code and the method letter are not linked by any rule in this
    /// class, only by this pairing.
    /// </summary>
    public class IRRS_LTC_Lonely: cState
    {
        //===============================================================================================
        public IRRS_LTC_Lonely(IModule module, bool externalOccurrence) : base(module,"FK701606", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Worked trace: for a record whose year the factory maps to a methods object,
            // IRRS_LTC_iF1d_Lonely(Module) runs and its result is included; for a year it maps to
            // null, Include receives null.
            stateResults.Include(fta?.IRRS_LTC_iF1d_Lonely(Module));
        }
    }


    /// <summary>
    /// Rule for code FK701652, checked by IRRS_LTC_iF4_MajorLifeStressors; the method name carries
    /// no item letter.
    /// </summary>
    public class IRRS_LTC_MajorLifeStressors: cState
    {
        //===============================================================================================
        public IRRS_LTC_MajorLifeStressors(IModule module, bool externalOccurrence) : base(module,"FK701652", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF4_MajorLifeStressors(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701702, checked by IRRS_LTC_iF8b_PositiveOutlook. The iF8 letters do not
    /// follow code order in this group: FK701702 maps to iF8b, FK701703 to iF8c, FK701704 to iF8a.
    /// </summary>
    public class IRRS_LTC_PositiveOutlook: cState
    {
        //===============================================================================================
        public IRRS_LTC_PositiveOutlook(IModule module, bool externalOccurrence) : base(module,"FK701702", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF8b_PositiveOutlook(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701703, checked by IRRS_LTC_iF8c_FindsMeaningInDailyLife.
    /// </summary>
    public class IRRS_LTC_FindsMeaningInDailyLife: cState
    {
        //===============================================================================================
        public IRRS_LTC_FindsMeaningInDailyLife(IModule module, bool externalOccurrence) : base(module,"FK701703", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF8c_FindsMeaningInDailyLife(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701704, checked by IRRS_LTC_iF8a_SupportiveFamilyRel; when adding or moving
    /// an iF8 check, match the code to the method by this pairing, not by letter order.
    /// </summary>
    public class IRRS_LTC_SupportiveFamilyRel: cState
    {
        //===============================================================================================
        public IRRS_LTC_SupportiveFamilyRel(IModule module, bool externalOccurrence) : base(module,"FK701704", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iF8a_SupportiveFamilyRel(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701802, checked by IRRS_LTC_iG2a_Bathing; it opens the FK7018xx group, where
    /// FK701802 to FK701811 run alongside the iG2a to iG2j methods.
    /// </summary>
    public class IRRS_LTC_Bathing: cState
    {
        //===============================================================================================
        public IRRS_LTC_Bathing(IModule module, bool externalOccurrence) : base(module,"FK701802", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2a_Bathing(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701803, checked by IRRS_LTC_iG2b_PersonalHygiene.
    /// </summary>
    public class IRRS_LTC_PersonalHygiene: cState
    {
        //===============================================================================================
        public IRRS_LTC_PersonalHygiene(IModule module, bool externalOccurrence) : base(module,"FK701803", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2b_PersonalHygiene(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701804, checked by IRRS_LTC_iG2c_DressingUpperBody.
    /// </summary>
    public class IRRS_LTC_DressingUpperBody: cState
    {
        //===============================================================================================
        public IRRS_LTC_DressingUpperBody(IModule module, bool externalOccurrence) : base(module,"FK701804", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2c_DressingUpperBody(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701805, checked by IRRS_LTC_iG2d_DressingLowerBody.
    /// </summary>
    public class IRRS_LTC_DressingLowerBody: cState
    {
        //===============================================================================================
        public IRRS_LTC_DressingLowerBody(IModule module, bool externalOccurrence) : base(module,"FK701805", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2d_DressingLowerBody(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701806, checked by IRRS_LTC_iG2e_Walking.
    /// </summary>
    public class IRRS_LTC_Walking: cState
    {
        //===============================================================================================
        public IRRS_LTC_Walking(IModule module, bool externalOccurrence) : base(module,"FK701806", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2e_Walking(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701807, checked by IRRS_LTC_iG2f_Locomotion.
    /// </summary>
    public class IRRS_LTC_Locomotion: cState
    {
        //===============================================================================================
        public IRRS_LTC_Locomotion(IModule module, bool externalOccurrence) : base(module,"FK701807", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2f_Locomotion(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701852, checked by IRRS_LTC_iG3_PrimaryLocomotionMode; it sits between
    /// FK701807 and FK701808 in the file, so position in the file says nothing about code order.
    /// </summary>
    public class IRRS_LTC_PrimaryLocomotionMode : cState
    {
        //===============================================================================================
        public IRRS_LTC_PrimaryLocomotionMode(IModule module, bool externalOccurrence) : base(module, "FK701852", externalOccurrence) { }
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Same delegation as elsewhere; the only differences from the neighbouring classes are
            // the method called and the code passed to the base.
            stateResults.Include(fta?.IRRS_LTC_iG3_PrimaryLocomotionMode(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701808, checked by IRRS_LTC_iG2g_TransferToilet; the iG2 sequence resumes
    /// here after the iG3 class above.
    /// </summary>
    public class IRRS_LTC_TransferToilet: cState
    {
        //===============================================================================================
        public IRRS_LTC_TransferToilet(IModule module, bool externalOccurrence) : base(module,"FK701808", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2g_TransferToilet(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701809, checked by IRRS_LTC_iG2h_ToiletUse.
    /// </summary>
    public class IRRS_LTC_ToiletUse: cState
    {
        //===============================================================================================
        public IRRS_LTC_ToiletUse(IModule module, bool externalOccurrence) : base(module,"FK701809", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2h_ToiletUse(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701810, checked by IRRS_LTC_iG2i_BedMobility.
    /// </summary>
    public class IRRS_LTC_BedMobility: cState
    {
        //===============================================================================================
        public IRRS_LTC_BedMobility(IModule module, bool externalOccurrence) : base(module,"FK701810", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2i_BedMobility(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701811, checked by IRRS_LTC_iG2j_Eating; it ends the iG2 run.
    /// </summary>
    public class IRRS_LTC_Eating: cState
    {
        //===============================================================================================
        public IRRS_LTC_Eating(IModule module, bool externalOccurrence) : base(module,"FK701811", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG2j_Eating(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701853, checked by IRRS_LTC_iG12_TimedWalk; together with the next two
    /// classes it carries on the FK70185x codes begun by the iG3 class.
    /// </summary>
    public class IRRS_LTC_TimedWalk: cState
    {
        //===============================================================================================
        public IRRS_LTC_TimedWalk(IModule module, bool externalOccurrence) : base(module,"FK701853", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Whatever the timed-walk check returns is included as is; this class does no value
            // handling of its own.
            stateResults.Include(fta?.IRRS_LTC_iG12_TimedWalk(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701854, checked by IRRS_LTC_iG4_Dist_Walked.
    /// </summary>
    public class IRRS_LTC_Dist_Walked : cState
    {
        //===============================================================================================
        public IRRS_LTC_Dist_Walked(IModule module, bool externalOccurrence) : base(module, "FK701854", externalOccurrence) { }
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG4_Dist_Walked(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701855, checked by IRRS_LTC_iG5_Dist_WheeledSelf.
    /// </summary>
    public class IRRS_LTC_Dist_WheeledSelf : cState
    {
        //===============================================================================================
        public IRRS_LTC_Dist_WheeledSelf(IModule module, bool externalOccurrence) : base(module, "FK701855", externalOccurrence) { }
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG5_Dist_WheeledSelf(Module));
        }
    }

    /// <summary>
    /// Rule for code FK701902, checked by IRRS_LTC_iG6a_TotalHours_Exercise.
    /// </summary>
    public class IRRS_LTC_TotalHours_Exercise: cState
    {
        //===============================================================================================
        public IRRS_LTC_TotalHours_Exercise(IModule module, bool externalOccurrence) : base(module,"FK701902", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Any check on the hours value lives inside IRRS_LTC_iG6a_TotalHours_Exercise for the
            // year picked; this line only forwards Module and collects the outcome.
            stateResults.Include(fta?.IRRS_LTC_iG6a_TotalHours_Exercise(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701903, checked by IRRS_LTC_iG6b_ActivityLevel_OutDays.
    /// </summary>
    public class IRRS_LTC_ActivityLevel_OutDays: cState
    {
        //===============================================================================================
        public IRRS_LTC_ActivityLevel_OutDays(IModule module, bool externalOccurrence) : base(module,"FK701903", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG6b_ActivityLevel_OutDays(Module));
        }
    }


    /// <summary>
    /// Rule for code FK701952, checked by IRRS_LTC_iG7a_SelfBelief.
    /// </summary>
    public class IRRS_LTC_SelfBelief: cState
    {
        //===============================================================================================
        public IRRS_LTC_SelfBelief(IModule module, bool externalOccurrence) : base(module,"FK701952", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG7a_SelfBelief(Module));
        }
    }
    /// <summary>
    /// Rule for code FK701953, checked by IRRS_LTC_iG7b_ProfBelief.
    /// </summary>
    public class IRRS_LTC_ProfBelief: cState
    {
        //===============================================================================================
        public IRRS_LTC_ProfBelief(IModule module, bool externalOccurrence) : base(module,"FK701953", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iG7b_ProfBelief(Module));
        }
    }

    /// <summary>
    /// Rule for code FK702002, checked by IRRS_LTC_iG8a2_ChangeInADLStatus; the codes move from the
    /// FK7019xx range into FK7020xx here.
    /// </summary>
    public class IRRS_LTC_ChangeInADLStatus: cState
    {
        //===============================================================================================
        public IRRS_LTC_ChangeInADLStatus(IModule module, bool externalOccurrence) : base(module,"FK702002", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Include is handed one value per call; two rules with the same method would add two
            // entries, as each class calls Include on its own.
            stateResults.Include(fta?.IRRS_LTC_iG8a2_ChangeInADLStatus(Module));
        }
    }


    /// <summary>
    /// Rule for code FK702052, checked by IRRS_LTC_iH1_BladderContinence; it opens the FK70205x
    /// run, which maps to iH1, iH2, iH3 and iH5.
    /// </summary>
    public class IRRS_LTC_BladderContinence: cState
    {
        //===============================================================================================
        public IRRS_LTC_BladderContinence(IModule module, bool externalOccurrence) : base(module,"FK702052", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iH1_BladderContinence(Module));
        }
    }
    /// <summary>
    /// Rule for code FK702053, checked by IRRS_LTC_iH2_UrinaryCollectionDevice.
    /// </summary>
    public class IRRS_LTC_UrinaryCollectionDevice: cState
    {
        //===============================================================================================
        public IRRS_LTC_UrinaryCollectionDevice(IModule module, bool externalOccurrence) : base(module,"FK702053", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iH2_UrinaryCollectionDevice(Module));
        }
    }
    /// <summary>
    /// Rule for code FK702054, checked by IRRS_LTC_iH3_BowelContinence.
    /// </summary>
    public class IRRS_LTC_BowelContinence: cState
    {
        //===============================================================================================
        public IRRS_LTC_BowelContinence(IModule module, bool externalOccurrence) : base(module,"FK702054", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iH3_BowelContinence(Module));
        }
    }
    /// <summary>
    /// Rule for code FK702055, checked by IRRS_LTC_iH5_Ostomy; no class in this file calls an iH4
    /// method, so the code numbers stay consecutive while the method numbers skip one.
    /// </summary>
    public class IRRS_LTC_Ostomy : cState
    {
        //===============================================================================================
        public IRRS_LTC_Ostomy(IModule module, bool externalOccurrence) : base(module, "FK702055", externalOccurrence) { }
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iH5_Ostomy(Module));
        }
    }


    /// <summary>
    /// Rule for code FK702102, checked by IRRS_LTC_iI1a_HipFracture; it opens the FK7021xx run.
    /// </summary>
    public class IRRS_LTC_HipFracture: cState
    {
        //===============================================================================================
        public IRRS_LTC_HipFracture(IModule module, bool externalOccurrence) : base(module,"FK702102", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iI1a_HipFracture(Module));
        }
    }
    /// <summary>
    /// Rule for code FK702103, checked by IRRS_LTC_iI1b_OtherFracture.
    /// </summary>
    public class IRRS_LTC_OtherFracture: cState
    {
        //===============================================================================================
        public IRRS_LTC_OtherFracture(IModule module, bool externalOccurrence) : base(module,"FK702103", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            stateResults.Include(fta?.IRRS_LTC_iI1b_OtherFracture(Module));
        }
    }
    /// <summary>
    /// Rule for code FK702104, checked by IRRS_LTC_iI1c_Alzheimers; it is the last rule in this
    /// file and has the same factory-then-Include shape as all the others.
    /// </summary>
    public class IRRS_LTC_Alzheimers: cState
    {
        //===============================================================================================
        public IRRS_LTC_Alzheimers(IModule module, bool externalOccurrence) : base(module,"FK702104", externalOccurrence){}
        //===============================================================================================
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IRRS_LTC_StateMethodsBase fta = IRRS_LTC_StateMethodsFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // If Create gives null for the record's year, IRRS_LTC_iI1c_Alzheimers is skipped and
            // Include receives null, as in every other Validate in this file.
            stateResults.Include(fta?.IRRS_LTC_iI1c_Alzheimers(Module));
        }
    }
}
