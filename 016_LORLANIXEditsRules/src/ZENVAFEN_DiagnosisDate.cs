/*
 * Derives staging values from other staging fields on the same module record. Each rule is a
 * cFunction whose Execute takes an occurrence number. The pathological and post-therapy TNM rules
 * send the stage version, a chapter, FK400202 and three further fields to cGetZENVAFEN_Stage_ByTNM
 * with the letter "P" or "C", and write the returned stage to FK400309 or FK400328. The
 * post-therapy stage rule works the other way: it asks cGetZENVAFEN_TNM_ByStage for the T, N and M
 * values of a chosen stage. The chapter rule keeps a "version;chapter" key in FK400328's Input
 * value, and the two extent rules blank three dependent fields when their lead field is empty. The
 * rules read System values, set results through Display values, and affect one another only
 * through these shared fields.
 */
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Works out the pathological stage (FK400309) from the stage version, chapter FK400308,
    /// FK400202 and the three fields FK400310, FK400311 and FK400312.
    /// </summary>
    public class ZENVAFEN_Pathological_Stage_At_Diagnosis_TNM : cFunction
    {
        #region Constructors

        public ZENVAFEN_Pathological_Stage_At_Diagnosis_TNM(IModule module)
            : base(module, "ZENVAFEN_Pathological_Stage_At_Diagnosis")
        {
        }

        #endregion

        #region Overridden private methods

        public override void Execute(int occurrenceNumber)
        {
            // Nothing is derived while the record is being removed.
            if (Module.ModuleAction == eModuleAction.Remove)
                return;

            // Because && binds tighter than ||, the third test is (FK400309 already set AND
            // occurrenceNumber is 0). So an existing stage is only reconsidered on a later
            // occurrence. A stage version below 9 or a blank chapter stops the rule outright.
            if (cCommonMethods.ParseInteger(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System]) < 9 ||
                Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 ||
                Module.Fields["FK400309"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0 && occurrenceNumber == 0)
            {
                return;
            }

            // The lookup runs only when all three inputs are non-blank after trimming; with any
            // one missing, FK400309 is left as it is.
            if (Module.Fields["FK400310"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0 && 
                Module.Fields["FK400311"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0 && 
                Module.Fields["FK400312"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0)
            {
                // "P" selects the pathological lookup, where the post-therapy rule passes "C". The
                // using declaration disposes the returned data set when this if-block ends.
                using var dataResults = cGetZENVAFEN_Stage_ByTNM.Execute(
                    Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400308"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400310"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400311"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400312"].FieldElements[1][eFieldValueKey.System],
                    "P"
                    );

                // A result counts only if the first table has a row whose first column is
                // non-empty; a null result or an empty table leaves the field unchanged.
                if (dataResults != null && dataResults.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(dataResults.Tables[0].Rows[0][0].ToString()))
                {
                    var oldValue = Module.Fields["FK400309"].FieldElements[1][eFieldValueKey.System];
                    // The stage is written from column 0, but column 1 is what gets compared
                    // against the field's current System value.
                    var newValue = dataResults.Tables[0].Rows[0][1].ToString();

                    // Parsed as (old empty AND new non-empty) OR old sorts before new under
                    // string.CompareTo. For example, old "2" and new "3" give -1, so the stage is
                    // updated; old "3" and new "2" give 1, so it is kept.
                    if (oldValue.Length == 0 && newValue.Length > 0 || oldValue.CompareTo(newValue) < 0)
                    {
                        Module.Fields["FK400309"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Maintains the post-therapy stage chapter key in FK400328's Input value and refreshes
    /// FK400328's Display value from a stage lookup.
    /// </summary>
    public class ZENVAFEN_PostTherapy_Stage_Chapter : cFunction
    {
        #region Constructors

        public ZENVAFEN_PostTherapy_Stage_Chapter(IModule module)
            : base(module, "ZENVAFEN_Post_Stage_Chapter")
        {
        }

        #endregion

        #region Overridden private methods

        public override void Execute(int occurrenceNumber)
        {
            // The key joins the stage version and FK400334 with a semicolon, for example "9" and
            // "12" give "9;12". It is rewritten only when it differs.
            if (Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Input] != Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System] + ";" + Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System])
            {
                Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Input] = Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System] + ";" +
                                                                                       Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System];
            }

            // The lookup runs only for an edit, neither Add nor Remove, and only for a positive
            // occurrence number.
            if (Module.ModuleAction != eModuleAction.Add && Module.ModuleAction != eModuleAction.Remove && occurrenceNumber > 0)
            {
                // A blank FK400334 sets FK400328's Display to "0" and skips the lookup.
                if (Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System].Length == 0)
                {
                    Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Display] = "0";
                    return;
                }

                var stageValue = Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.System];
                if (stageValue.Length > 0)
                {
                    // Looks up the stage value for the version, FK400334 and the current FK400328
                    // System value. A blank FK400328 skips this block and leaves the Display value
                    // untouched.
                    using var dataResults = cGetZENVAFEN_StageValue.Execute(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System],
                                                                       Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System],
                                                                       stageValue);
                    if (dataResults != null && dataResults.Tables[0].Rows.Count > 0)
                    {
                        // The first column of the first row becomes the Display value, and the
                        // method returns so the fallback below is not applied.
                        Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0][0].ToString();
                        return;
                    }

                    // Reached when the lookup returns null or no rows.
                    Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Display] = "0";
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Fills the post-therapy T, N and M fields from a chosen stage, for when the stage is known
    /// but its components are not.
    /// </summary>
    public class ZENVAFEN_PostTherapy_Stage : cFunction
    {
        #region Constructors

        public ZENVAFEN_PostTherapy_Stage(IModule module)
            : base(module, "ZENVAFEN_Pathological_Stage_At_Diagnosis")
        {
        }

        #endregion

        #region Overridden private methods

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleAction == eModuleAction.Remove)
                return;

            // Needs a stage version of 9 or more, a non-blank FK400334 and a non-blank FK400328
            // stage, because those are the three lookup keys.
            if (cCommonMethods.ParseInteger(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System]) < 9 ||
                Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 ||
                Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
            {
                return;
            }

            // Runs only if all five of FK400329 to FK400333 are blank, so values the user has
            // already entered are never overwritten by this rule.
            if (Module.Fields["FK400329"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 &&
                Module.Fields["FK400330"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 &&
                Module.Fields["FK400331"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 &&
                Module.Fields["FK400332"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 &&
                Module.Fields["FK400333"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
            {
                using var dataResults = cGetZENVAFEN_TNM_ByStage.Execute(
                    Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.System]
                );

                // FK400330 and FK400332 are checked above but not written; only the T, N and M
                // columns are copied.
                if (dataResults != null && dataResults.Tables[0].Rows.Count > 0)
                {
                    // Each column is copied on its own, so an empty "T" leaves FK400329 as it is
                    // while "N" and "M" can still be filled.
                    if (!string.IsNullOrEmpty(dataResults.Tables[0].Rows[0]["T"].ToString()))
                    {
                        Module.Fields["FK400329"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0]["T"].ToString();
                    }
                    if (!string.IsNullOrEmpty(dataResults.Tables[0].Rows[0]["N"].ToString()))
                    {
                       Module.Fields["FK400331"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0]["N"].ToString();
                    }
                    if (!string.IsNullOrEmpty(dataResults.Tables[0].Rows[0]["M"].ToString()))
                    {
                        Module.Fields["FK400333"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0]["M"].ToString();
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Works out the post-therapy stage FK400328 from FK400329, FK400331 and FK400333, mirroring
    /// the pathological rule with FK400334 as the chapter.
    /// </summary>
    public class ZENVAFEN_PostTherapy_Stage_TNM : cFunction
    {
        #region Constructors

        public ZENVAFEN_PostTherapy_Stage_TNM(IModule module)
            : base(module, "ZENVAFEN_Pathological_Stage_At_Diagnosis")
        {
        }

        #endregion

        #region Overridden private methods

        public override void Execute(int occurrenceNumber)
        {
            if (Module.ModuleAction == eModuleAction.Remove)
                return;

            // As in the pathological rule, && binds first: an existing FK400328 stage is
            // re-derived only when occurrenceNumber is not 0.
            if (cCommonMethods.ParseInteger(Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System]) < 9 ||
                Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0 ||
                Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0 && occurrenceNumber == 0)
            {
                return;
            }

            if (Module.Fields["FK400329"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0 &&
                Module.Fields["FK400331"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0 &&
                Module.Fields["FK400333"].FieldElements[1][eFieldValueKey.System].Trim().Length > 0)
            {
                // "C" is passed where the pathological rule passes "P"; the other arguments follow
                // the same order.
                using var dataResults = cGetZENVAFEN_Stage_ByTNM.Execute(
                    Module.Fields["FK400302"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400334"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400202"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400329"].FieldElements[1][eFieldValueKey.System],
                     Module.Fields["FK400331"].FieldElements[1][eFieldValueKey.System],
                    Module.Fields["FK400333"].FieldElements[1][eFieldValueKey.System],
                    "C"
                );

                if (dataResults != null && dataResults.Tables[0].Rows.Count > 0 && !string.IsNullOrEmpty(dataResults.Tables[0].Rows[0][0].ToString()))
                {
                    var oldValue = Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.System];
                    var newValue = dataResults.Tables[0].Rows[0][1].ToString();

                    // Same rule as the pathological version: update when old is empty and new is
                    // not, or when old sorts before new; for example, old "1" and new "2" give an
                    // update.
                    if (oldValue.Length == 0 && newValue.Length > 0 || oldValue.CompareTo(newValue) < 0)
                    {
                        Module.Fields["FK400328"].FieldElements[1][eFieldValueKey.Display] = dataResults.Tables[0].Rows[0][0].ToString();
                    }
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Clears FK400314 to FK400316 whenever FK400313 is blank after trimming; otherwise it changes
    /// nothing.
    /// </summary>
    public class ZENVAFEN_ExtentDisease_Clinic_Stage : cFunction
    {
        #region Constructors

        public ZENVAFEN_ExtentDisease_Clinic_Stage(IModule module)
            : base(module, "ZENVAFEN_ExtentDisease_Clinic_Stage")
        {
        }

        #endregion

        #region Overridden private methods

        public override void Execute(int occurrenceNumber)
        {
            if (Module.Fields["FK400313"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
            {
                Module.Fields["FK400314"].FieldElements[1][eFieldValueKey.Display] = "";
                Module.Fields["FK400315"].FieldElements[1][eFieldValueKey.Display] = "";
                Module.Fields["FK400316"].FieldElements[1][eFieldValueKey.Display] = "";
            }
        }

        #endregion
    }

    /// <summary>
    /// Clears FK400318 to FK400320 whenever FK400317 is blank after trimming, matching the clinic
    /// extent rule.
    /// </summary>
    public class ZENVAFEN_ExtentDisease_Pathological_Stage : cFunction
    {
        #region Constructors

        public ZENVAFEN_ExtentDisease_Pathological_Stage(IModule module)
            : base(module, "ZENVAFEN_ExtentDisease_Pathological_Stage")
        {
        }

        #endregion

        #region Overridden private methods

        public override void Execute(int occurrenceNumber)
        {
            if (Module.Fields["FK400317"].FieldElements[1][eFieldValueKey.System].Trim().Length == 0)
            {
                Module.Fields["FK400318"].FieldElements[1][eFieldValueKey.Display] = "";
                Module.Fields["FK400319"].FieldElements[1][eFieldValueKey.Display] = "";
                Module.Fields["FK400320"].FieldElements[1][eFieldValueKey.Display] = "";
            }
        }

        #endregion
    }
}
