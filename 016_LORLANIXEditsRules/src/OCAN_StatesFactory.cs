/*
 * Builds the lookup of actions that run against an IStates instance, and connects string keys
 * beginning with "OCAN_" to members of IStates, one topic at a time. The constructor stores the
 * module and builds the stateMethodMappings dictionary once, so each instance carries its own
 * table from the moment it is created. Each Subscribe…Fields helper takes a parent IStates and
 * makes one Subscribe call per key. Each call passes that parent, a literal key and a lambda that
 * reads the matching member of whatever IStates it is given. The helpers cover immigration,
 * discrimination, legal issues, legal status, living arrangements, barriers and medical
 * conditions.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;


namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Returns method delegates 
    /// </summary>
    public partial class OCAN_StatesFactory : IStatesFactory
    {
        /// <summary>
        /// Assigned only in the constructor, straight from the argument, with no null check here. A
        /// null module is kept as given.
        /// </summary>
        private readonly IModule module;
        /// <summary>
        /// Maps a string key to an Action that takes an IStates. The field is readonly, so the
        /// dictionary reference is fixed after construction. Entries can still change through the
        /// dictionary itself.
        /// </summary>
        private readonly Dictionary<string, Action<IStates>> stateMethodMappings;
        /// <summary>
        /// The constructor takes the module and derives the mapping table, so no separate
        /// initialisation call is needed before the instance is used.
        /// </summary>
        public OCAN_StatesFactory(IModule module)
        {
            this.module = module;
            // This runs after module is assigned, so module already holds the constructor argument
            // while GetStateMethodMappings executes. Swapping the two lines would run that call
            // before the field is set.
            this.stateMethodMappings = GetStateMethodMappings();
        }

        /// <summary>
        /// Makes one Subscribe call for each immigration key, all against the same parent. The
        /// lambdas are only created here, not run. Their bodies read the IStates member when
        /// whoever receives them invokes them, so no member of parent is touched by this method
        /// itself.
        /// </summary>
        private void SubscribeImmigrationFields(IStates parent)
        {
            // The key string and the selected member are paired by hand on each line. Renaming a
            // member or a key means editing both halves of the same line, or the key ends up
            // linked to a different member.
            Subscribe(parent, "OCAN_Immigration_None", states => states.Immigration_None);
            Subscribe(parent, "OCAN_Immigration_CDA", states => states.Immigration_CDA);
            Subscribe(parent, "OCAN_Immigration_UNK", states => states.Immigration_UNK);
            Subscribe(parent, "OCAN_Immigration_I1", states => states.Immigration_I1);
            Subscribe(parent, "OCAN_Immigration_I2", states => states.Immigration_I2);
            Subscribe(parent, "OCAN_Immigration_I3", states => states.Immigration_I3);
            Subscribe(parent, "OCAN_Immigration_I4", states => states.Immigration_I4);
            Subscribe(parent, "OCAN_Immigration_EWIT", states => states.Immigration_EWIT);
            Subscribe(parent, "OCAN_Immigration_I8", states => states.Immigration_I8);
            Subscribe(parent, "OCAN_Immigration_I6", states => states.Immigration_I6);
            Subscribe(parent, "OCAN_Immigration_OTH", states => states.Immigration_OTH);
        }

        /// <summary>
        /// Makes one Subscribe call for each discrimination key, eleven in all. Unlike the
        /// immigration group, it has no "None" key; it starts at CDA and ends with Other.
        /// </summary>
        private void SubscribeDiscriminationFields(IStates parent)
        {
            // The selectors are written as expression lambdas with a parameter named states. That
            // parameter is whatever IStates Subscribe later applies them to, not necessarily the
            // parent argument.
            Subscribe(parent, "OCAN_Discrimination_CDA", states => states.Discrimination_CDA);
            Subscribe(parent, "OCAN_Discrimination_UNK", states => states.Discrimination_UNK);
            Subscribe(parent, "OCAN_Discrimination_Disability", states => states.Discrimination_Disability);
            Subscribe(parent, "OCAN_Discrimination_Ethnicity", states => states.Discrimination_Ethnicity);
            Subscribe(parent, "OCAN_Discrimination_Gender", states => states.Discrimination_Gender);
            Subscribe(parent, "OCAN_Discrimination_Immigration", states => states.Discrimination_Immigration);
            Subscribe(parent, "OCAN_Discrimination_MentalIll", states => states.Discrimination_MentalIll);
            Subscribe(parent, "OCAN_Discrimination_Race", states => states.Discrimination_Race);
            Subscribe(parent, "OCAN_Discrimination_Religion", states => states.Discrimination_Religion);
            Subscribe(parent, "OCAN_Discrimination_SexOrient", states => states.Discrimination_SexOrient);
            Subscribe(parent, "OCAN_Discrimination_Other", states => states.Discrimination_Other);

        }

        /// <summary>
        /// Makes one Subscribe call for each legal-issues key: five calls, covering None, CDA, UNK,
        /// civil and criminal.
        /// </summary>
        private void SubscribeLegalIssuesFields(IStates parent)
        {
            Subscribe(parent, "OCAN_LegalIssues_None", states => states.LegalIssues_None);
            Subscribe(parent, "OCAN_LegalIssues_CDA", states => states.LegalIssues_CDA);
            Subscribe(parent, "OCAN_LegalIssues_UNK", states => states.LegalIssues_UNK);
            // The key literal here is passed as written. Any code that looks this key up must use
            // the exact same string, because the link rests on the spelling of the literal and not
            // on the member name.
            Subscribe(parent, "OCAN_LegalIssue_Civil", states => states.LegalIssues_Civil);
            Subscribe(parent, "OCAN_LegalIssues_Criminal", states => states.LegalIssues_Criminal);

        }

        /// <summary>
        /// Makes one Subscribe call for each legal-status key. There are CDA and UNK, then L01
        /// through L22 in order, for twenty-four calls in all.
        /// </summary>
        private void SubscribeLegalStatusFields(IStates parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_CDA", states => states.LegalStatus_CDA);
            Subscribe(parent, "OCAN_LegalStatus_UNK", states => states.LegalStatus_UNK);
            // The numbered keys keep a two-digit suffix, so L01 to L09 are zero-padded. A new code
            // must follow that width to match its key and its member.
            Subscribe(parent, "OCAN_LegalStatus_L01", states => states.LegalStatus_L01);
            Subscribe(parent, "OCAN_LegalStatus_L02", states => states.LegalStatus_L02);
            Subscribe(parent, "OCAN_LegalStatus_L03", states => states.LegalStatus_L03);
            Subscribe(parent, "OCAN_LegalStatus_L04", states => states.LegalStatus_L04);
            Subscribe(parent, "OCAN_LegalStatus_L05", states => states.LegalStatus_L05);
            Subscribe(parent, "OCAN_LegalStatus_L06", states => states.LegalStatus_L06);
            Subscribe(parent, "OCAN_LegalStatus_L07", states => states.LegalStatus_L07);
            Subscribe(parent, "OCAN_LegalStatus_L08", states => states.LegalStatus_L08);
            Subscribe(parent, "OCAN_LegalStatus_L09", states => states.LegalStatus_L09);
            Subscribe(parent, "OCAN_LegalStatus_L10", states => states.LegalStatus_L10);
            Subscribe(parent, "OCAN_LegalStatus_L11", states => states.LegalStatus_L11);
            Subscribe(parent, "OCAN_LegalStatus_L12", states => states.LegalStatus_L12);
            Subscribe(parent, "OCAN_LegalStatus_L13", states => states.LegalStatus_L13);
            Subscribe(parent, "OCAN_LegalStatus_L14", states => states.LegalStatus_L14);
            Subscribe(parent, "OCAN_LegalStatus_L15", states => states.LegalStatus_L15);
            Subscribe(parent, "OCAN_LegalStatus_L16", states => states.LegalStatus_L16);
            Subscribe(parent, "OCAN_LegalStatus_L17", states => states.LegalStatus_L17);
            Subscribe(parent, "OCAN_LegalStatus_L18", states => states.LegalStatus_L18);
            Subscribe(parent, "OCAN_LegalStatus_L19", states => states.LegalStatus_L19);
            Subscribe(parent, "OCAN_LegalStatus_L20", states => states.LegalStatus_L20);
            Subscribe(parent, "OCAN_LegalStatus_L21", states => states.LegalStatus_L21);
            Subscribe(parent, "OCAN_LegalStatus_L22", states => states.LegalStatus_L22);

        }

        /// <summary>
        /// Makes one Subscribe call for each living-arrangement key, nine in all, with CDA and UNK
        /// first and the household types after them.
        /// </summary>
        private void SubscribeLivingFields(IStates parent)
        {
            Subscribe(parent, "OCAN_Living_CDA", states => states.Living_CDA);
            Subscribe(parent, "OCAN_Living_UNK", states => states.Living_UNK);
            Subscribe(parent, "OCAN_Living_Children", states => states.Living_Children);
            Subscribe(parent, "OCAN_Living_NonRelatives", states => states.Living_NonRelatives);
            Subscribe(parent, "OCAN_Living_OnOwn", states => states.Living_OnOwn);
            Subscribe(parent, "OCAN_Living_Other", states => states.Living_Other);
            Subscribe(parent, "OCAN_Living_Parents", states => states.Living_Parents);
            Subscribe(parent, "OCAN_Living_Relatives", states => states.Living_Relatives);
            Subscribe(parent, "OCAN_Living_Spouse", states => states.Living_Spouse);

        }


        /// <summary>
        /// Makes one Subscribe call for each barrier key, eighteen in all. CDA comes first and OTH
        /// last, with the three-letter codes between them.
        /// </summary>
        private void SubscribeBarriersFields(IStates parent)
        {
            // This group has CDA but no UNK key, unlike the immigration, legal, living and medical
            // groups. A caller checking for an unknown answer should not expect one here.
            Subscribe(parent, "OCAN_Barriers_CDA", states => states.Barriers_CDA);
            Subscribe(parent, "OCAN_Barriers_ADD", states => states.Barriers_ADD);
            Subscribe(parent, "OCAN_Barriers_CAB", states => states.Barriers_CAB);
            Subscribe(parent, "OCAN_Barriers_CON", states => states.Barriers_CON);
            Subscribe(parent, "OCAN_Barriers_CTM", states => states.Barriers_CTM);
            Subscribe(parent, "OCAN_Barriers_DIS", states => states.Barriers_DIS);
            Subscribe(parent, "OCAN_Barriers_FOC", states => states.Barriers_FOC);
            Subscribe(parent, "OCAN_Barriers_FFT", states => states.Barriers_FFT);
            Subscribe(parent, "OCAN_Barriers_LOR", states => states.Barriers_LOR);
            Subscribe(parent, "OCAN_Barriers_LGC", states => states.Barriers_LGC);
            Subscribe(parent, "OCAN_Barriers_LIT", states => states.Barriers_LIT);
            Subscribe(parent, "OCAN_Barriers_MSE", states => states.Barriers_MSE);
            Subscribe(parent, "OCAN_Barriers_PHY", states => states.Barriers_PHY);
            Subscribe(parent, "OCAN_Barriers_PCO", states => states.Barriers_PCO);
            Subscribe(parent, "OCAN_Barriers_STG", states => states.Barriers_STG);
            Subscribe(parent, "OCAN_Barriers_SYM", states => states.Barriers_SYM);
            Subscribe(parent, "OCAN_Barriers_TRN", states => states.Barriers_TRN);
            Subscribe(parent, "OCAN_Barriers_OTH", states => states.Barriers_OTH);

        }

        /// <summary>
        /// Makes one Subscribe call for each medical key, using the same parent for every call. It
        /// is the longest of the helpers and follows the same key-to-member pattern as the others.
        /// </summary>
        private void SubscribeMedicalFields(IStates parent)
        {
            Subscribe(parent, "OCAN_Medical_CDA", states => states.Medical_CDA);
            Subscribe(parent, "OCAN_Medical_UNK", states => states.Medical_UNK);
            Subscribe(parent, "OCAN_Medical_ABI", states => states.Medical_ABI);
            Subscribe(parent, "OCAN_Medical_ABI", states => states.Medical_ABI);
            Subscribe(parent, "OCAN_Medical_Alzheimers", states => states.Medical_Alzheimers);
            Subscribe(parent, "OCAN_Medical_Arthritis", states => states.Medical_Arthritis);
            Subscribe(parent, "OCAN_Medical_Autism", states => states.Medical_Autism);
            Subscribe(parent, "OCAN_Medical_BreathProb", states => states.Medical_BreathProb);
            Subscribe(parent, "OCAN_Medical_Cancer", states => states.Medical_Cancer);
            Subscribe(parent, "OCAN_Medical_Cirrhosis", states => states.Medical_Cirrhosis);
            Subscribe(parent, "OCAN_Medical_CommuDisease", states => states.Medical_CommuDisease);
            // The three numbered diabetes keys and DiabetesOth are separate entries, each tied to
            // its own member and not grouped under one key.
            Subscribe(parent, "OCAN_Medical_Diabetes1", states => states.Medical_Diabetes1);
            Subscribe(parent, "OCAN_Medical_Diabetes2", states => states.Medical_Diabetes2);
            Subscribe(parent, "OCAN_Medical_Diabetes3", states => states.Medical_Diabetes3);
            Subscribe(parent, "OCAN_Medical_DiabetesOth", states => states.Medical_DiabetesOth);
            Subscribe(parent, "OCAN_Medical_EatingDis", states => states.Medical_EatingDis);
            Subscribe(parent, "OCAN_Medical_Epilepsy", states => states.Medical_Epilepsy);
            Subscribe(parent, "OCAN_Medical_HearImp", states => states.Medical_HearImp);
            Subscribe(parent, "OCAN_Medical_HeartCond", states => states.Medical_HeartCond);
            Subscribe(parent, "OCAN_Medical_HepatitisA", states => states.Medical_HepatitisA);
            Subscribe(parent, "OCAN_Medical_HepatitisB", states => states.Medical_HepatitisB);
            Subscribe(parent, "OCAN_Medical_HepatitisC", states => states.Medical_HepatitisC);
            Subscribe(parent, "OCAN_Medical_HepatitisD", states => states.Medical_HepatitisD);
            Subscribe(parent, "OCAN_Medical_HIV", states => states.Medical_HIV);
            Subscribe(parent, "OCAN_Medical_HighBlood", states => states.Medical_HighBlood);
            Subscribe(parent, "OCAN_Medical_HighChol", states => states.Medical_HighChol);
            Subscribe(parent, "OCAN_Medical_IntDisability", states => states.Medical_IntDisability);
            Subscribe(parent, "OCAN_Medical_LowBlood", states => states.Medical_LowBlood);
            Subscribe(parent, "OCAN_Medical_Obesity", states => states.Medical_Obesity);
            Subscribe(parent, "OCAN_Medical_Osteoporosis", states => states.Medical_Osteoporosis);
            Subscribe(parent, "OCAN_Medical_Pregnancy", states => states.Medical_Pregnancy);
            Subscribe(parent, "OCAN_Medical_Seizure", states => states.Medical_Seizure);
            Subscribe(parent, "OCAN_Medical_STI", states => states.Medical_STI);
            Subscribe(parent, "OCAN_Medical_SleepProb", states => states.Medical_SleepProb);
            Subscribe(parent, "OCAN_Medical_SkinCond", states => states.Medical_SkinCond);
            Subscribe(parent, "OCAN_Medical_Stroke", states => states.Medical_Stroke);
            Subscribe(parent, "OCAN_Medical_Thyroid", states => states.Medical_Thyroid);
            Subscribe(parent, "OCAN_Medical_VisionImp", states => states.Medical_VisionImp);
            Subscribe(parent, "OCAN_Medical_OTH", states => states.Medical_OTH);
            // Comments is subscribed through the same mechanism as the condition flags, with the
            // same key prefix and selector form, and it comes after OTH as the last call in the
            // group.
            Subscribe(parent, "OCAN_Medical_Comments", states => states.Medical_Comments);
        }
    }
}
