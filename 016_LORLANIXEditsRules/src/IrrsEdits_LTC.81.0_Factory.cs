/*
 * Registers item-level edit checks with a parent edits object, one private method per assessment
 * item. Every method makes three calls to EditFactoryHelpers.Subscribe. Each call passes the
 * class's module value, the given parent, a string key, a lambda that names one member of the
 * edits object it receives, and false. The first call in each method pairs a key ending in the
 * item's code, such as E1k or F2d, with the member whose name carries that same code. The second
 * and third calls are identical in all seventeen methods, so module and parent are the only inputs
 * that vary between runs.
 */
#nullable disable
using System;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class Irrs_LTC_EditsFactory: IEditsFactory
{
    /// <summary>
    /// Handles item E1k. Each Subscribe call here names Irrs_LTC_Edit and IRRS_LTC_EditMethodsBase
    /// as its type arguments. The key string and the member the lambda picks travel together as one
    /// pair, so retargeting a check means changing the lambda while keeping its key beside it.
    /// </summary>
    private void LackPleasureExpr(IEdits parent)
    {
        // Key prefixes fall into three groups across the file. E1k, E3b to E3f and F2a to F2d use
        // "IRRS_0_Thru_3_". E2a to E2c and E3a use "IRRS_0_Thru_3_8_". F1a to F1c use
        // "IRRS_0_Thru_4_8_".
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E1k",
            edits => edits.LackPleasureExpr_E1k_ValidValues, false);

        // This pair reappears unchanged in every method. If several of these methods run against
        // one parent, Subscribe receives "IRRS_0320" and "IRRS_0321" once per method, and
        // EditFactoryHelpers decides what happens on repeats.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        // Comes after the 0320 registration here and in every other method, keeping the same call
        // order throughout.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E2a, keyed with the "IRRS_0_Thru_3_8_" prefix, followed by the shared C1 pair.
    /// </summary>
    private void SelfRep_LittleInterest(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_8_E2a",
            edits => edits.SelfRep_LittleInterest_E2a_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E2b, same prefix group as E2a, then the shared C1 pair.
    /// </summary>
    private void SelfRep_Anxious(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_8_E2b",
            edits => edits.SelfRep_Anxious_E2b_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E2c, last of the E2 items, then the shared C1 pair.
    /// </summary>
    private void SelfRep_SadDepressed(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_8_E2c",
            edits => edits.SelfRep_SadDepressed_E2c_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E3a, the only E3 item whose key uses "IRRS_0_Thru_3_8_" instead of "IRRS_0_Thru_3_".
    /// </summary>
    private void Wandering(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_8_E3a",
            edits => edits.Wandering_E3a_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E3b, keyed "IRRS_0_Thru_3_E3b", then the shared C1 pair.
    /// </summary>
    private void VerbalAbuse(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E3b",
            edits => edits.VerbalAbuse_E3b_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E3c, same key form as E3b, then the shared C1 pair.
    /// </summary>
    private void PhysicalAbuse(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E3c",
            edits => edits.PhysicalAbuse_E3c_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E3d, same key form as E3b, then the shared C1 pair.
    /// </summary>
    private void SociallyInappropriate(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E3d",
            edits => edits.SociallyInappropriate_E3d_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E3e, same key form as E3b, then the shared C1 pair.
    /// </summary>
    private void InappropriateSexualBehav(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E3e",
            edits => edits.InappropriateSexualBehav_E3e_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item E3f, the last E3 item, then the shared C1 pair.
    /// </summary>
    private void ResistsCare(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_E3f",
            edits => edits.ResistsCare_E3f_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F1a, the first key using the "IRRS_0_Thru_4_8_" prefix, then the shared C1 pair.
    /// </summary>
    private void SocRel_ParticipateLongstandingAct(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_8_F1a",
            edits => edits.SocRel_ParticipateLongstandingAct_F1a_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F1b, in the same prefix group as F1a, then the shared C1 pair.
    /// </summary>
    private void SocRel_VisitFromFamily(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_8_F1b",
            edits => edits.SocRel_VisitFromFamily_F1b_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F1c, the last of the "IRRS_0_Thru_4_8_" group, then the shared C1 pair.
    /// </summary>
    private void SocRel_OtherInteractionFamily(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_4_8_F1c",
            edits => edits.SocRel_OtherInteractionFamily_F1c_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F2a, which returns to the "IRRS_0_Thru_3_" prefix, then the shared C1 pair.
    /// </summary>
    private void AtEase_Interacting(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2a",
            edits => edits.AtEase_Interacting_F2a_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F2b, same key form as F2a, then the shared C1 pair.
    /// </summary>
    private void AtEase_PlannedActivities(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2b",
            edits => edits.AtEase_PlannedActivities_F2b_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F2c, same key form as F2a, then the shared C1 pair.
    /// </summary>
    private void AcceptsInvitations(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2c",
            edits => edits.AcceptsInvitations_F2c_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }

    /// <summary>
    /// Item F2d, the last method in the file, with the same three-call layout as every other
    /// method.
    /// </summary>
    private void Involvement_FacilityComm(IEdits parent)
    {
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_Thru_3_F2d",
            edits => edits.Involvement_FacilityComm_F2d_ValidValues, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320",
            edits => edits.DailyDecisionMaking_C1_0320, false);

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321",
            edits => edits.DailyDecisionMaking_C1_0321, false);
    }
}
