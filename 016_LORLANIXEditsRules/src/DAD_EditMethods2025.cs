/*
 * Flags a main patient service starting with 76 at an institution whose number starts with 9,
 * unless that institution is in a fixed list. The public method checks one 1-based occurrence or,
 * when occurrenceNumber is zero, each service in turn until the first one that raises a message.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_EditMethods2025 : DAD_EditMethods2024
    {
        #region Constructor
        internal DAD_EditMethods2025(CachedLookUps cachedLookUps) : base(cachedLookUps)
        {
        }
        #endregion
        #region Edits
        #region BC07 01 08
        public override void BC_MainPatientService_07_01_08(IMessages messages, int occurrenceNumber, IFieldEdit institutionNumber, List<IFieldEdit> patientService)
        {
            if (occurrenceNumber > 0) CheckBC_MainPatientService_07_01_08(messages, institutionNumber, patientService[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
            {
                foreach (var sp in patientService)
                {
                    if (CheckBC_MainPatientService_07_01_08(messages, institutionNumber, sp)) return;
                }
            }
        }

        private bool CheckBC_MainPatientService_07_01_08(IMessages messages, IFieldEdit institutionNumber, IFieldEdit patientService)
        {
            if (institutionNumber.Left(1) == "9")
            {
                // Holds complete institution numbers matched against the whole ValidateValue, not
                // a prefix; the set is rebuilt on every call.
                var inst2digitSet = new HashSet<string>() { "90105", "90112", "90116", "90131", "90135", "90136", "90201", "90211", "90202", "90301", "90302", "90303", "90401", "90501", "90601", "90604", "90703", "94118", "94119" };

                // For example, service 7612 at institution 90999 is flagged, while the same
                // service at 90105 passes.
                if (patientService.ValidateValue.Left(2) == "76" && !inst2digitSet.Contains(institutionNumber.ValidateValue))
                {
                    messages.Create("BC07 01 08", [institutionNumber, patientService]);
                    return true;
                }
            }
            // Reached both when the institution does not start with 9 and when the service passes.
            messages.AddNotApplicableMessageKey("BC07 01 08");
            return false;
        }
        #endregion
        #endregion
    }
}
