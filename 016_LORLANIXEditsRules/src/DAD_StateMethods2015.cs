/*
 * Builds the enable/disable state that the edit rules hand back for two groups of fields: a set of
 * ancillary fields and the reproductive-history fields. It extends DAD_StateMethods2014 and
 * overrides its virtual state methods, so any call made through this type gets these rules instead
 * of the inherited ones. Each method wraps its own key string and field state in a new
 * cStateResult and returns it; no field of this class is read or written. The reproductive-history
 * methods branch first on the reproductiveCare code, then on the province code and the inherited
 * CheckReprodFieldsObs or CheckReprodfieldsTA helpers.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Holds no state of its own; everything it needs beyond its arguments comes from the base
    /// class, which receives the lookup cache in the constructor.
    /// </summary>
    public class DAD_StateMethods2015 : DAD_StateMethods2014
    {
        /// <summary>
        /// Internal, so only code in the same assembly can create it; the lookup cache goes
        /// straight to the base constructor and nothing else is set up here.
        /// </summary>
        internal DAD_StateMethods2015(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {

	    }

        #region RulesForAncillaryERP
        /// <summary>
        /// Each ancillary override below returns a fixed result that does not depend on its
        /// argument: its own key, the integer form of eFieldEnabled.Enable, eFieldEnabled.Enable,
        /// eFieldStatus.None and false, so the field is always enabled.
        /// </summary>
        public override IStateResult DAD_AncillaryField11(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10211", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10212.
        /// </summary>
        public override IStateResult DAD_AncillaryField12(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10212", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10213.
        /// </summary>
        public override IStateResult DAD_AncillaryField13(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10213", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10214.
        /// </summary>
        public override IStateResult DAD_AncillaryField14(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10214", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10216; no override for
        /// field 15 is declared in this class.
        /// </summary>
        public override IStateResult DAD_AncillaryField16(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10216", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10217.
        /// </summary>
        public override IStateResult DAD_AncillaryField17(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10217", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10218.
        /// </summary>
        public override IStateResult DAD_AncillaryField18(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10218", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10219.
        /// </summary>
        public override IStateResult DAD_AncillaryField19(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10219", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10220.
        /// </summary>
        public override IStateResult DAD_AncillaryField20(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10220", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10221.
        /// </summary>
        public override IStateResult DAD_AncillaryField21(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10221", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10222.
        /// </summary>
        public override IStateResult DAD_AncillaryField22(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10222", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10223.
        /// </summary>
        public override IStateResult DAD_AncillaryField23(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10223", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10224.
        /// </summary>
        public override IStateResult DAD_AncillaryField24(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10224", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10225.
        /// </summary>
        public override IStateResult DAD_AncillaryField25(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10225", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10226.
        /// </summary>
        public override IStateResult DAD_AncillaryField26(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10226", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        /// <summary>
        /// Same fixed enabled result as DAD_AncillaryField11, under key FK10227.
        /// </summary>
        public override IStateResult DAD_AncillaryField27(IFieldEdit institutionNumber)
        {
            return new cStateResult("FK10227", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);

        }
        #endregion RulesForAncillaryERP

        #region RulesForReproductiveHistory

        /// <summary>
        /// DAD_PrevTermDelivery
        /// </summary>
        public override IStateResult DAD_PrevTermDelivery(string reproductiveCare, string provinceCode,
                    IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous,
                    IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {

            // The care code is compared as an exact, case-sensitive string, so only "3", "4" and
            // "5" reach the enabling branches; a null, empty or padded value such as " 3" falls
            // through to the final disabling else.
            if(reproductiveCare == "3")
            {
                // A null provinceCode makes each of these comparisons false without throwing, so
                // it moves on to the next check.
                if(provinceCode == "NL" || provinceCode == "PE" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                          eFieldStatus.None, false);
                }
                else
                {
                    // Because || short-circuits, CheckReprodFieldsObs is evaluated only when the
                    // province is neither ON nor MB; any side effect it has happens only on that
                    // path.
                    if (provinceCode == "ON" || provinceCode == "MB" ||
				        (CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true))
                    {
                        // For code "3" with a province outside the first list, this branch and the
                        // else below both return the enabled result with key FK11902.
                        return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                    else
                    {
                        return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                }
            }

            else if(reproductiveCare == "5")
            {
                // For code "5" the province is not consulted; the result depends only on the five
                // previous-pregnancy fields passed to CheckReprodFieldsObs.
                if(CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true)
                {
                    return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false); 
                }
            }
            else if(reproductiveCare == "4")
            {
                // For code "4" the check is CheckReprodfieldsTA, which receives gestationalAge in
                // place of previousLiveBirth; as above, it is skipped when the province is ON or
                // MB.
                if (provinceCode == "ON" || provinceCode == "MB" ||
				    (CheckReprodfieldsTA(previousTerm, previousPreTerm,
				    					  previousSpontaneous, previousTherapeutic, gestationalAge) == true))
                {
                    return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
            }
            else
            {
                // Any care code other than "3", "4" or "5" ends here: the third argument switches
                // to eFieldEnabled.Disable and the final flag becomes true, the only place in this
                // method where either happens.
                return new cStateResult("FK11902", (int)eFieldEnabled.Enable, eFieldEnabled.Disable,
                                                                eFieldStatus.None, true); 
            }
        }
        /// <summary>
        /// DAD_PrevPreTermDelivery 
        /// </summary>
        public override IStateResult DAD_PrevPreTermDelivery(string reproductiveCare, string provinceCode,
                    IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous,
                    IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // Same branching as DAD_PrevTermDelivery, under key FK11903: codes "3", "4" and "5"
            // give the enabled result with flag false, and any other code gives the disabled
            // result with flag true.
            if(reproductiveCare == "3")
            {
                // These five province codes return the enabled result at once, without calling
                // either helper.
                if(provinceCode == "NL" || provinceCode == "PE" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                          eFieldStatus.None, false);
                }
                else
                {
                    // When the province is ON or MB, CheckReprodFieldsObs is not called at all
                    // because of short-circuit evaluation.
                    if (provinceCode == "ON" || provinceCode == "MB" ||
				        (CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true))
                    {
                        return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                    else
                    {
                        return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                }
            }

            else if(reproductiveCare == "5")
            {
                // Province is ignored for code "5"; only CheckReprodFieldsObs is evaluated.
                if(CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true)
                {
                    return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false); 
                }
            }
            else if(reproductiveCare == "4")
            {
                // Code "4" passes gestationalAge to CheckReprodfieldsTA; for ON or MB the helper
                // is skipped.
                if (provinceCode == "ON" || provinceCode == "MB" ||
				    (CheckReprodfieldsTA(previousTerm, previousPreTerm,
				    					  previousSpontaneous, previousTherapeutic, gestationalAge) == true))
                {
                    return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
            }
            else
            {
                // Fallback for every other care code, including null: Disable with flag true,
                // under key FK11903.
                return new cStateResult("FK11903", (int)eFieldEnabled.Enable, eFieldEnabled.Disable,
                                                                eFieldStatus.None, true); 
            }
        }
        /// <summary>
        /// DAD_PrevSpontAbortions
        /// </summary>
        public override IStateResult DAD_PrevSpontAbortions(string reproductiveCare, string provinceCode,
                    IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous,
                    IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {

            // Same branching as DAD_PrevTermDelivery, under key FK11904; for example,
            // reproductiveCare "5" with any province yields Enable, None and false.
            if(reproductiveCare == "3")
            {
                // Same five-province shortcut as in DAD_PrevTermDelivery; neither helper runs on
                // this path.
                if(provinceCode == "NL" || provinceCode == "PE" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                          eFieldStatus.None, false);
                }
                else
                {
                    // ON or MB short-circuits past CheckReprodFieldsObs.
                    if (provinceCode == "ON" || provinceCode == "MB" ||
				        (CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true))
                    {
                        return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                    else
                    {
                        return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                }
            }

            else if(reproductiveCare == "5")
            {
                if(CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true)
                {
                    return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false); 
                }
            }
            else if(reproductiveCare == "4")
            {
                // Code "4" uses CheckReprodfieldsTA with gestationalAge, skipped for ON or MB.
                if (provinceCode == "ON" || provinceCode == "MB" ||
				    (CheckReprodfieldsTA(previousTerm, previousPreTerm,
				    					  previousSpontaneous, previousTherapeutic, gestationalAge) == true))
                {
                    return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
            }
            else
            {
                // Fallback for unmatched care codes: Disable with flag true, under key FK11904.
                return new cStateResult("FK11904", (int)eFieldEnabled.Enable, eFieldEnabled.Disable,
                                                                eFieldStatus.None, true); 
            }
        }
        /// <summary>
        /// DAD_PrevTherAbortions
        /// </summary>
        public override IStateResult DAD_PrevTherAbortions(string reproductiveCare, string provinceCode,
                    IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous,
                    IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth, IFieldEdit gestationalAge)
        {
            // Same branching as DAD_PrevTermDelivery, under key FK11905; for example,
            // reproductiveCare "2" reaches the final else and yields Disable with flag true.
            if(reproductiveCare == "3")
            {
                // Same five-province shortcut; no helper is evaluated here.
                if(provinceCode == "NL" || provinceCode == "PE" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                          eFieldStatus.None, false);
                }
                else
                {
                    // ON or MB skips CheckReprodFieldsObs through short-circuit evaluation.
                    if (provinceCode == "ON" || provinceCode == "MB" ||
				        (CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true))
                    {
                        return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                    else
                    {
                        return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                }
            }

            else if(reproductiveCare == "5")
            {
                // Code "5" ignores the province and evaluates only CheckReprodFieldsObs.
                if(CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true)
                {
                    return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false); 
                }
            }
            else if(reproductiveCare == "4")
            {
                // Code "4" evaluates CheckReprodfieldsTA with gestationalAge unless the province
                // is ON or MB.
                if (provinceCode == "ON" || provinceCode == "MB" ||
				    (CheckReprodfieldsTA(previousTerm, previousPreTerm,
				    					  previousSpontaneous, previousTherapeutic, gestationalAge) == true))
                {
                    return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                            eFieldStatus.None, false);
                }
            }
            else
            {
                // Fallback for unmatched care codes: Disable with flag true, under key FK11905.
                return new cStateResult("FK11905", (int)eFieldEnabled.Enable, eFieldEnabled.Disable,
                                                                eFieldStatus.None, true); 
            }
        }
        /// <summary>
        /// DAD_PrevLiveBirths
        /// </summary>
        public override IStateResult DAD_PrevLiveBirths(string reproductiveCare, string provinceCode,
                    IFieldEdit previousTerm, IFieldEdit previousPreTerm, IFieldEdit previousSpontaneous,
                    IFieldEdit previousTherapeutic, IFieldEdit previousLiveBirth)
        {
            // Unlike the four methods above, this one takes no gestationalAge and has no branch
            // for code "4", so only "3" and "5" enable the field. For example, reproductiveCare
            // "4" with province ON falls to the final else and yields Disable with flag true,
            // where DAD_PrevTermDelivery would return Enable.
            if(reproductiveCare == "3")
            {
                // Same five-province shortcut as the other reproductive-history methods; neither
                // helper runs.
                if(provinceCode == "NL" || provinceCode == "PE" || provinceCode == "NS" || provinceCode == "NB" || provinceCode == "BC")
                {
                    return new cStateResult("FK11906", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                          eFieldStatus.None, false);
                }
                else
                {
                    // ON or MB short-circuits past CheckReprodFieldsObs.
                    if (provinceCode == "ON" || provinceCode == "MB" ||
				        (CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true))
                    {
                        return new cStateResult("FK11906", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                    else
                    {
                        return new cStateResult("FK11906", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                    }
                }
            }

            else if(reproductiveCare == "5")
            {
                // Code "5" evaluates only CheckReprodFieldsObs, whatever the province.
                if(CheckReprodFieldsObs(previousTerm, previousPreTerm,
				    						  previousSpontaneous, previousTherapeutic, previousLiveBirth) == true)
                {
                    return new cStateResult("FK11906", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false);
                }
                else
                {
                    return new cStateResult("FK11906", (int)eFieldEnabled.Enable, eFieldEnabled.Enable,
                                                                eFieldStatus.None, false); 
                }
            }
            else
            {
                // Reached for "4" as well as for every other unmatched or null care code: Disable
                // with flag true, under key FK11906.
                return new cStateResult("FK11906", (int)eFieldEnabled.Enable, eFieldEnabled.Disable,
                                                                eFieldStatus.None, true); 
            }
        }

        #endregion RulesForReproductiveHistory

    }
}
