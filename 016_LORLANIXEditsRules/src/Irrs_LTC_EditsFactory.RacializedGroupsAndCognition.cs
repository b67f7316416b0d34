/*
 * Registers validation edits on a parent IEdits node, one private method per assessment item, for
 * the B11 racialized-group items and the C1–C4 cognition items. Each method calls
 * EditFactoryHelpers.Subscribe once per edit with the shared module field, the parent, an edit
 * identifier string and a factory lambda. That lambda receives an IRRS_LTC_EditMethodsBase
 * instance and returns a (messages, module) delegate that calls one check method on it. Each B11
 * method registers a valid-value edit and an IRRS_0343_2026 edit. Each cognition method registers
 * its own valid-values edit plus the IRRS_0320 and IRRS_0321 edits.
 */
namespace LORLANIX.EditsRules;
using LORLANIX.ClassInterfaces;
using System;

public partial class Irrs_LTC_EditsFactory : IEditsFactory
{
    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11a_Black(IEdits parent)
    {
        // Subscribe is generic over the edit type (Irrs_LTC_Edit) and the method-provider type
        // (IRRS_LTC_EditMethodsBase). The check is passed as methodWithoutOccurrence, a factory
        // that turns a provider instance into the delegate to run. The string is the edit's
        // identifier. It names the B11a item, and each sibling method swaps only that suffix.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11a", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            // The delegate's module parameter shadows the class field. The check therefore
            // receives whatever module is passed when the delegate is invoked, not this.module.
            // The edits instance is captured by the closure, so each delegate stays bound to the
            // provider instance the factory was given.
            return (messages, module) => edits.RacializedGroup_B11a_ValidValue(messages, module);
        });

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11a", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            // Both delegates for B11a take the same (messages, module) pair. The only difference
            // is which check method they forward to.
            return (messages, module) => edits.RacializedGroup_B11a_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11b_EastAsian(IEdits parent)
    {
        // Same two-edit layout as B11a. Renaming an item means changing both identifier strings
        // and both method names together, or the identifier and the check will point at different
        // items.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11b", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            // Calls the B11b valid-value check, matching the InvalidDataB11_B11b identifier above.
            return (messages, module) => edits.RacializedGroup_B11b_ValidValue(messages, module);
        });

        // For example, the IRRS_0343_2026_B11b identifier routes to RacializedGroup_B11b_0343, and
        // the B11b letter appears in both.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11b", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11b_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11c_Indigenous(IEdits parent)
    {
        // Registers the B11c valid-value edit on the given parent. Only the suffix and method name
        // differ from the B11a registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11c", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11c_ValidValue(messages, module);
        });

        // IRRS_0343_2026_B11c edit, forwarding to the B11c _0343 check.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11c", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11c_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11d_LatinAmerican(IEdits parent)
    {
        // B11d follows the same pairing: a valid-value edit first, then the _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11d", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11d_ValidValue(messages, module);
        });

        // Forwards to RacializedGroup_B11d_0343 with the delegate's own arguments.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11d", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11d_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11e_MiddleEastern(IEdits parent)
    {
        // B11e valid-value edit. The identifier suffix and the method's item letter must agree.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11e", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11e_ValidValue(messages, module);
        });

        // B11e _0343 edit, built the same way as the other groups.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11e", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11e_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11f_SouthAsian(IEdits parent)
    {
        // B11f valid-value edit on the supplied parent.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11f", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11f_ValidValue(messages, module);
        });

        // B11f _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11f", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11f_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11g_SoutheastAsian(IEdits parent)
    {
        // B11g valid-value edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11g", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11g_ValidValue(messages, module);
        });

        // B11g _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11g", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11g_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11h_White(IEdits parent)
    {
        // B11h valid-value edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11h", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11h_ValidValue(messages, module);
        });

        // B11h _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11h", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11h_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11i_AnotherRaceCategory(IEdits parent)
    {
        // B11i valid-value edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11i", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11i_ValidValue(messages, module);
        });

        // B11i _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11i", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11i_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11j_PreferNotToAnswer(IEdits parent)
    {
        // B11j valid-value edit, registered like the other group items.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11j", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11j_ValidValue(messages, module);
        });

        // B11j _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11j", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11j_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11k_AskedButUnknown(IEdits parent)
    {
        // B11k valid-value edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11k", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11k_ValidValue(messages, module);
        });

        // B11k _0343 edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11k", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11k_0343(messages, module);
        });
    }

    /// <summary>
    /// Subscribe Edits
    /// </summary>
    private void RG_B11l_Unknown(IEdits parent)
    {
        // B11l valid-value edit, the last letter handled in this group.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(this.module, parent, "InvalidDataB11_B11l", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11l_ValidValue(messages, module);
        });

        // B11l _0343 edit, closing the set of twelve group methods from B11a to B11l.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0343_2026_B11l", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.RacializedGroup_B11l_0343(messages, module);
        });
    }

    /// <summary>
    /// Registers four edits on the parent: the C1 valid-values edit, the IRRS_0110 edit, and the
    /// IRRS_0320 and IRRS_0321 edits. The last two are also registered by every other cognition
    /// method in this file.
    /// </summary>
    private void DailyDecisionMaking(IEdits parent)
    {
        // C1 valid-values edit, forwarding to DailyDecisionMaking_C1_ValidValues.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_C1", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_ValidValues(messages, module);
        });

        // The IRRS_0110 edit registered here runs TimeAsleepDuringDay_M3_0110. It is attached to
        // whichever parent this method receives.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0110", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.TimeAsleepDuringDay_M3_0110(messages, module);
        });

        // IRRS_0320 binds to DailyDecisionMaking_C1_0320. The same identifier-and-method pair
        // recurs under every cognition item below.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // IRRS_0321 binds to DailyDecisionMaking_C1_0321, again shared with the later cognition
        // methods.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Registers the C2a valid-values edit plus the IRRS_0320 and IRRS_0321 edits on the given
    /// parent.
    /// </summary>
    private void ShortTermMemory(IEdits parent)
    {
        // C2a valid-values edit, calling ShortTermMemory_C2a_ValidValues.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_C2a", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.ShortTermMemory_C2a_ValidValues(messages, module);
        });

        // Registers the IRRS_0320 identifier with the DailyDecisionMaking_C1_0320 method, the same
        // pair used under DailyDecisionMaking.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Likewise, IRRS_0321 reuses the DailyDecisionMaking_C1_0321 method for this parent.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Same three-edit layout as ShortTermMemory, for item C2b.
    /// </summary>
    private void LongTermMemory(IEdits parent)
    {
        // C2b valid-values edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_C2b", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.LongTermMemory_C2b_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration, calling the C1 method.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration, calling the C1 method.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Same three-edit layout, for item C2c.
    /// </summary>
    private void ProceduralMemory(IEdits parent)
    {
        // C2c valid-values edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_C2c", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.ProceduralMemory_C2c_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration for this parent.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration for this parent.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Same three-edit layout, for item C2d.
    /// </summary>
    private void SituationalMemory(IEdits parent)
    {
        // C2d valid-values edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_C2d", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.SituationalMemory_C2d_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Same three-edit layout, for item C3a. Its valid-values identifier has a different shape from
    /// the C1 and C2 items.
    /// </summary>
    private void EasilyDistracted(IEdits parent)
    {
        // C3a valid-values edit. The identifier string is matched as written, so it must stay
        // exactly as shown.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_C3a", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.EasilyDistracted_C3a_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }
    /// <summary>
    /// Same three-edit layout, for item C3b.
    /// </summary>
    private void DisorgSpeechEpisodes(IEdits parent)
    {
        // C3b valid-values edit, using the same identifier shape as C3a.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_C3b", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DisorgSpeechEpisodes_C3b_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Same three-edit layout, for item C3c.
    /// </summary>
    private void MentalFuncVaries(IEdits parent)
    {
        // C3c valid-values edit.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_2_C3c", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.MentalFuncVaries_C3c_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }

    /// <summary>
    /// Same three-edit layout, for item C4, the last cognition method here.
    /// </summary>
    private void AcuteMentalStatusChange(IEdits parent)
    {
        // C4 valid-values edit, using the same identifier shape as the C1 and C2 items.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0_1_C4", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.AcuteMentalStatusChange_C4_ValidValues(messages, module);
        });

        // Shared IRRS_0320 registration. It makes nine cognition methods, C1 through C4, that all
        // bind this identifier to the same method.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0320", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0320(messages, module);
        });

        // Shared IRRS_0321 registration, bound by the same nine cognition methods.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent, "IRRS_0321", methodWithoutOccurrence: (IRRS_LTC_EditMethodsBase edits) =>
        {
            return (messages, module) => edits.DailyDecisionMaking_C1_0321(messages, module);
        });
    }
}
