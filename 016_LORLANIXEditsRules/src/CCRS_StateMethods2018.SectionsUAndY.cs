/*
 * Section U medication edits (items 3–6) and Section Y results for the CCRS 2018 state rules, each
 * added to an IStateResults collection. Each Section U method first checks that AppID is an FA or
 * QA assessment and returns without adding anything otherwise. Items 3, 4 and 6 pass their field
 * key and all six U lists to CCRS_U_Section. Item 5 builds its result here. A positive
 * occurrenceNumber produces one result for that occurrence. Otherwise one result is added per
 * entry of the item's own list. The Y methods return a fixed single result with no AppID check.
 */
using System.Collections.Generic;

namespace LORLANIX.EditsRules;

/// <summary>
/// Provides state-level edit methods for the CCRS assessment instrument (state methods 2018).
/// A positive occurrence number limits the results to that occurrence; otherwise every occurrence is evaluated.
/// </summary>
public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
{
    #region CCRS Section U Edits
    #region 3. Frequency
    /// <inheritdoc />
    public override void CCRS_Frequency_U3(LORLANIX.ClassInterfaces.eModuleID AppID, LORLANIX.ClassInterfaces.IStateResults stateResults, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> U1, List<LORLANIX.ClassInterfaces.IFieldEdit> U2, List<LORLANIX.ClassInterfaces.IFieldEdit> U3, List<LORLANIX.ClassInterfaces.IFieldEdit> U4, List<LORLANIX.ClassInterfaces.IFieldEdit> U5, List<LORLANIX.ClassInterfaces.IFieldEdit> U6)
    {
        // Any AppID not matched by IsFAAssessment or IsQAAssessment leaves stateResults unchanged.
        if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) { return; }
        // Zero or a negative number falls through to the loop, so every listed occurrence is
        // evaluated.
        if (occurrenceNumber > 0)
        {
            // The early return keeps the loop below from adding more results for the same key.
            stateResults.Include(CCRS_U_Section("FK202405", occurrenceNumber, U1, U2, U3, U4, U5, U6));
            return;
        }
        // Iterating U3 gives one result per U3 entry, keyed by that entry's own OccurrenceNumber
        // rather than its position; an empty U3 adds nothing.
        foreach (LORLANIX.ClassInterfaces.IFieldEdit f in U3)
        {
            stateResults.Include(CCRS_U_Section("FK202405", f.OccurrenceNumber, U1, U2, U3, U4, U5, U6));
        }
    }
    #endregion

    #region 4. Amount Administered
    /// <inheritdoc />
    public override void CCRS_AmountAdministered_U4(LORLANIX.ClassInterfaces.eModuleID AppID, LORLANIX.ClassInterfaces.IStateResults stateResults, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> U1, List<LORLANIX.ClassInterfaces.IFieldEdit> U2, List<LORLANIX.ClassInterfaces.IFieldEdit> U3, List<LORLANIX.ClassInterfaces.IFieldEdit> U4, List<LORLANIX.ClassInterfaces.IFieldEdit> U5, List<LORLANIX.ClassInterfaces.IFieldEdit> U6)
    {
        if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) { return; }
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CCRS_U_Section("FK202406", occurrenceNumber, U1, U2, U3, U4, U5, U6));
            return;
        }
        // Driven by U4 entries, so the number of results follows U4's length, not U3's.
        foreach (LORLANIX.ClassInterfaces.IFieldEdit f in U4)
        {
            stateResults.Include(CCRS_U_Section("FK202406", f.OccurrenceNumber, U1, U2, U3, U4, U5, U6));
        }
    }
    #endregion

    #region 5. Number of Doses Administered
    /// <inheritdoc />
    public override void CCRS_NumberDoses_U5(LORLANIX.ClassInterfaces.eModuleID AppID, LORLANIX.ClassInterfaces.IStateResults stateResults, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> U5, List<LORLANIX.ClassInterfaces.IFieldEdit> U3)
    {
        if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) { return; }
        LORLANIX.ClassInterfaces.eFieldStatus FieldStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
        if (occurrenceNumber > 0)
        {
            // U3 is indexed by occurrence minus one, so occurrences are treated as 1-based
            // positions in U3: occurrence 2 reads U3[1], and an occurrence above U3.Count makes
            // the List indexer throw ArgumentOutOfRangeException.
            if (U3[occurrenceNumber - 1].ValidateValue == "PRN")
            {
                FieldStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
            }
            // FK202407 is added as disabled with the status held in FieldStatus and false as the
            // last argument.
            stateResults.Include(new cStateResult(
                "FK202407",
                occurrenceNumber,
                LORLANIX.ClassInterfaces.eFieldEnabled.Disable,
                FieldStatus,
                false));
            return;
        }
        // Loops over U5 but reads U3 at each entry's occurrence minus one, so U3 needs at least as
        // many positions as the highest OccurrenceNumber in U5.
        foreach (LORLANIX.ClassInterfaces.IFieldEdit f in U5)
        {
            // Reset on each pass so one occurrence's status cannot carry into the next.
            FieldStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
            if (U3[f.OccurrenceNumber - 1].ValidateValue == "PRN")
            {
                FieldStatus = LORLANIX.ClassInterfaces.eFieldStatus.None;
            }
            stateResults.Include(new cStateResult(
                "FK202407",
                f.OccurrenceNumber,
                LORLANIX.ClassInterfaces.eFieldEnabled.Disable,
                FieldStatus,
                false));
        }
    }
    #endregion

    #region 6. DIN/NDC/HIN/UPC
    /// <inheritdoc />
    public override void CCRS_DIN_U6(LORLANIX.ClassInterfaces.eModuleID AppID, LORLANIX.ClassInterfaces.IStateResults stateResults, int occurrenceNumber, List<LORLANIX.ClassInterfaces.IFieldEdit> U1, List<LORLANIX.ClassInterfaces.IFieldEdit> U2, List<LORLANIX.ClassInterfaces.IFieldEdit> U3, List<LORLANIX.ClassInterfaces.IFieldEdit> U4, List<LORLANIX.ClassInterfaces.IFieldEdit> U5, List<LORLANIX.ClassInterfaces.IFieldEdit> U6)
    {
        if (!IsFAAssessment(AppID) && !IsQAAssessment(AppID)) { return; }
        if (occurrenceNumber > 0)
        {
            stateResults.Include(CCRS_U_Section("FK202408", occurrenceNumber, U1, U2, U3, U4, U5, U6));
            return;
        }
        // Driven by U6 entries; each call still receives all six lists for cross-item checks
        // inside CCRS_U_Section.
        foreach (LORLANIX.ClassInterfaces.IFieldEdit f in U6)
        {
            stateResults.Include(CCRS_U_Section("FK202408", f.OccurrenceNumber, U1, U2, U3, U4, U5, U6));
        }
    }
    #endregion
    #endregion

    #region CCRS Section Y Edits
    #region Y1
    /// <summary>
    /// Always occurrence 1, disabled, status None, for any module, since there is no AppID check
    /// here.
    /// </summary>
    public override LORLANIX.ClassInterfaces.IStateResult CCRS_Y1()
    {
        return new cStateResult(
            "FK200014",
            1,
            LORLANIX.ClassInterfaces.eFieldEnabled.Disable,
            LORLANIX.ClassInterfaces.eFieldStatus.None,
            false);
    }
    #endregion

    #region Y2
    /// <summary>
    /// Same fixed shape as Y1, for key FK200102.
    /// </summary>
    public override LORLANIX.ClassInterfaces.IStateResult CCRS_Y2()
    {
        return new cStateResult(
            "FK200102",
            1,
            LORLANIX.ClassInterfaces.eFieldEnabled.Disable,
            LORLANIX.ClassInterfaces.eFieldStatus.None,
            false);
    }
    #endregion

    #region Y3
    /// <summary>
    /// Same fixed shape as Y1, for key FK200153.
    /// </summary>
    public override LORLANIX.ClassInterfaces.IStateResult CCRS_Y3()
    {
        return new cStateResult(
            "FK200153",
            1,
            LORLANIX.ClassInterfaces.eFieldEnabled.Disable,
            LORLANIX.ClassInterfaces.eFieldStatus.None,
            false);
    }
    #endregion
    #endregion

    #region Private Methods
    /// <summary>
    /// Matches two module IDs, CurrentCCRS_0A and CurrentCCRS_09.
    /// </summary>
    private static bool IsAdmissionReEntry(LORLANIX.ClassInterfaces.eModuleID AppID)
    {
        return AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_0A
            || AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_09;
    }

    private static bool IsUpdate(LORLANIX.ClassInterfaces.eModuleID AppID)
    {
        return AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_17;
    }

    /// <summary>
    /// Matches three module IDs, CurrentCCRS_06 through CurrentCCRS_08.
    /// </summary>
    private static bool IsDischarge(LORLANIX.ClassInterfaces.eModuleID AppID)
    {
        return AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_06
            || AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_07
            || AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_08;
    }

    /// <summary>
    /// QA is the single module ID CurrentCCRS_05.
    /// </summary>
    private static bool IsQAAssessment(LORLANIX.ClassInterfaces.eModuleID AppID)
    {
        return AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_05;
    }

    /// <summary>
    /// FA covers CurrentCCRS_01, _02 and _03. Together with IsQAAssessment, these four IDs are the
    /// only modules that receive the Section U edits above.
    /// </summary>
    private static bool IsFAAssessment(LORLANIX.ClassInterfaces.eModuleID AppID)
    {
        return AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_01
            || AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_02
            || AppID == LORLANIX.ClassInterfaces.eModuleID.CurrentCCRS_03;
    }
    #endregion
}
