/*
 * Fiscal-year 2014 field state rules for the deficiency module. Header and provider methods each
 * return one enable state for occurrence 1. The chart number's state comes from the caller, and
 * the provider number is always enabled. Detail methods add results to the supplied collection,
 * either for the requested occurrence or, when occurrenceNumber is 0, for each occurrence in the
 * passed list.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class DEF_StateMethods2014 : DEF_StateMethodsBase
    {
        internal DEF_StateMethods2014()
        {
        }

        #region "HEADER"
        /// <summary>
        /// Deficiency number and header status are always returned disabled.
        /// </summary>
        public override IStateResult DEF_DeficiencyNumber()
        {
            return new cStateResult("FK2070105", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        public override IStateResult DEF_HeaderStatus()
        {
            return new cStateResult("FK2070503", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        public override IStateResult DEF_ChartNumber(eFieldEnabled Enable)
        {
            return new cStateResult("FK2070202", 1, Enable, eFieldStatus.None, false);
        }
        /// <summary>
        /// Last name, first name and birth date are always returned disabled, whatever the chart
        /// number argument holds.
        /// </summary>
        public override IStateResult DEF_LastName(IFieldEdit ChartNumber)
        {
            eFieldEnabled enableFieldStatus = eFieldEnabled.Disable;
            return new cStateResult("FK2070203", 1, enableFieldStatus, eFieldStatus.None, false);
        }
        public override IStateResult DEF_FirstName(IFieldEdit ChartNumber)
        {
            eFieldEnabled enableFieldStatus = eFieldEnabled.Disable;
            return new cStateResult("FK2070204", 1, enableFieldStatus, eFieldStatus.None, false);
        }
        public override IStateResult DEF_BirthDate(IFieldEdit ChartNumber)
        {
            eFieldEnabled enableFieldStatus = eFieldEnabled.Disable;
            return new cStateResult("FK2070205", 1, enableFieldStatus, eFieldStatus.None, false);
        }
        /// <summary>
        /// Institution number is likewise always disabled, whatever the visit date argument holds.
        /// </summary>
        public override IStateResult DEF_InstitutionNumber(IFieldEdit VisitDate)
        {
            eFieldEnabled enableFieldStatus = eFieldEnabled.Disable;
            return new cStateResult("FK2070208", 1, enableFieldStatus, eFieldStatus.None, false);
        }
        public override IStateResult DEF_ProviderNumber()
        {
            return new cStateResult("FK2070302", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        public override IStateResult DEF_ProviderStatus()
        {
            return new cStateResult("FK2070304", 1, eFieldEnabled.Disable, eFieldStatus.None, false);
        }
        #endregion

        /// <summary>
        /// Any occurrenceNumber of 0 or below takes the else branch, which adds an enabled state
        /// for each list element under that element's own occurrence number.
        /// </summary>
        public override void DEF_DeficiencyCode(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DeficiencyCode)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(new cStateResult("FK2070408", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false));
            }
            else
            {
                foreach (IFieldEdit deficiencyCode in DeficiencyCode)
                {
                    stateResults.Include(new cStateResult("FK2070408", deficiencyCode.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false));
                }
            }
        }

        /// <summary>
        /// Same pattern as the deficiency code: one enabled state for a positive occurrence,
        /// otherwise one per listed start date.
        /// </summary>
        public override void DEF_DetailStartDate(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DetailStartDate)
        {
            if (occurrenceNumber > 0)
            {
                stateResults.Include(new cStateResult("FK2070405", occurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false));
            }
            else
            {
                foreach (IFieldEdit detailStartDate in DetailStartDate)
                {
                    stateResults.Include(new cStateResult("FK2070405", detailStartDate.OccurrenceNumber, eFieldEnabled.Enable, eFieldStatus.None, false));
                }
            }
        }

        /// <summary>
        /// Message field FK2070411 is enabled only for code type "M". Any other value, including
        /// empty, disables it with the final flag set to true. A positive occurrence reads codeType
        /// at occurrence minus one, so occurrence 2 uses codeType[1]. Occurrence 0 walks the
        /// codeType list itself, not DEFOccurrence, and negative numbers add nothing.
        /// </summary>
        public override void DEF_DeficiencyMessage(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DEFOccurrence, System.Collections.Generic.List<IFieldEdit> codeType)
        {
            void setStateStatus(int attribOccurrence, string codeTypeValue)
            {
                if (codeTypeValue == "M")
                {
                    stateResults.Include(new cStateResult("FK2070411", attribOccurrence, eFieldEnabled.Enable, eFieldStatus.None, false));
                }
                else
                {
                    stateResults.Include(new cStateResult("FK2070411", attribOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true));
                }
            }

            if (occurrenceNumber > 0)
            {
                setStateStatus(occurrenceNumber, codeType[occurrenceNumber - 1].ValidateValue);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit occurrence in codeType)
                {
                    setStateStatus(occurrence.OccurrenceNumber, occurrence.ValidateValue);
                }
            }
        }

        /// <summary>
        /// Resident field FK2070412 is enabled when the provider resident value is "Y" or "1", and
        /// disabled with the final flag true otherwise. Since this depends on one header value,
        /// every occurrence gets the same state.
        /// </summary>
        public override void DEF_DeficiencyResident(IStateResults stateResults, int occurrenceNumber, System.Collections.Generic.List<IFieldEdit> DEFOccurrence, IFieldEdit providerResident)
        {
            void setStateStatus(int attribOccurrence)
            {
                if (providerResident.ValidateValue == "Y" || providerResident.ValidateValue == "1")
                {
                    stateResults.Include(new cStateResult("FK2070412", attribOccurrence, eFieldEnabled.Enable, eFieldStatus.None, false));
                }
                else
                {
                    stateResults.Include(new cStateResult("FK2070412", attribOccurrence, eFieldEnabled.Disable, eFieldStatus.None, true));
                }
            }

            if (occurrenceNumber > 0)
            {
                setStateStatus(occurrenceNumber);
            }
            else if (occurrenceNumber == 0)
            {
                // For occurrence 0 the states follow DEFOccurrence; negative numbers add nothing.
                foreach (IFieldEdit occurrence in DEFOccurrence)
                {
                    setStateStatus(occurrence.OccurrenceNumber);
                }
            }
        }
    }
}
