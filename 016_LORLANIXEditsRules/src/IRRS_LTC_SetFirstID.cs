/*
 * Sets the record's link and encounter keys from its own record key, chosen by the record type in
 * FK700110. Each key set on ModuleDataAccess is also written as text to a field: LinkKey goes to
 * FK700103 and EnctrKey to FK700108, so the fields match the data access keys. Type "1" sets both
 * keys, "3" only the encounter key, and "5" and "6" go to SetDischarge and SetTracking. Any other
 * type changes nothing.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetFirstID : cFunction
    {
        #region Entry Points
        public IRRS_LTC_SetFirstID(IModule module) : base(module, "IRRS_LTC_SetFirstID") { }

        public override void Execute(int occurrenceNumber)
        {
            // Read from the first occurrence only.
            string recordType = Module.Fields["FK700110"].FieldElements[1][eFieldValueKey.System];

            // Sets both keys and has no return, but the tests below cannot match once the type is
            // "1".
            if (recordType == "1")
            {
                Module.ModuleDataAccess.LinkKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700103"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
                Module.ModuleDataAccess.EnctrKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
            }

            // Type "3" starts a new encounter but keeps the existing link key.
            if (recordType == "3")
            {
                Module.ModuleDataAccess.EnctrKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
                return;
            }

            // Type "5" settles its keys from the method of discharge in SetDischarge.
            if (recordType == "5")
            {
                SetDischarge();
                return;
            }

            // Type "6" settles its keys from the reason for tracking in SetTracking.
            if (recordType == "6")
                SetTracking();
        }

        /// <summary>
        /// FR – First day of service for each new episode of care/stay at your facility as compared to the previous 30 calendar days.
        /// RT – for residents that went out and came back in without discharge in the database.
        /// </summary>
        private void SetDischarge()
        {
            // The method of discharge decides the keys: "FR" sets both link and encounter keys,
            // "RT" only the encounter key, and any other value changes neither.
            string methodOfDischarge = Module.Fields["FK700114"].FieldElements[1][eFieldValueKey.System];

            // Any value other than "FR" or "RT", including empty, leaves both keys and both fields
            // untouched.
            if (!(methodOfDischarge == "FR" || methodOfDischarge == "RT"))
                return;

            if (methodOfDischarge == "FR")
            {
                Module.ModuleDataAccess.LinkKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700103"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
            }

            // Reached for both "FR" and "RT", so each of them gets a new encounter key.
            Module.ModuleDataAccess.EnctrKey = Module.ModuleDataAccess.RecordKey;
            Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
        }

        /// <summary>
        /// Uses the same rules as SetDischarge but reads the reason for tracking from FK700115.
        /// </summary>
        private void SetTracking()
        {
            string reasonForTracking = Module.Fields["FK700115"].FieldElements[1][eFieldValueKey.System];

            // Values other than "FR" and "RT" return without change.
            if (!(reasonForTracking == "FR" || reasonForTracking == "RT"))
                return;

            if (reasonForTracking == "FR")
            {
                Module.ModuleDataAccess.LinkKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700103"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
            }

            // Shared by "FR" and "RT": the encounter key and FK700108 become the record key.
            Module.ModuleDataAccess.EnctrKey = Module.ModuleDataAccess.RecordKey;
            Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();
        }


        #endregion Entry Points

    }
}
