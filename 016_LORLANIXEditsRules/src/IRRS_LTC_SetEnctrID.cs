/*
 * Sets the encounter key for discharge and tracking records, choosing between a parent encounter
 * and the record's own key. When the FK700110 display is "5", the discharge type in FK700114
 * decides; when it is "6", the tracking type in FK700115 decides. Type "RG" links to a parent
 * encounter found from the link key and the FK700005 system value, and copies two more values from
 * it. Types "FR" and "RT" make the record its own encounter and blank those two fields. Each
 * branch writes ModuleDataAccess.EnctrKey and FK700108's system value together.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetEnctrID : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetEnctrID(IModule module) : base(module, "IRRS_LTC_EnctrID_Set")
        {
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 or below does nothing. Any FK700110 value other than "5" or "6" also
            // leaves the encounter key as it was.
            if (occurrenceNumber > 0)
            {
                string p_Action = Module.Fields["FK700110"].FieldElements[1][eFieldValueKey.Display];

                if (p_Action == "5")        //  Discharge
                {
                    SetDischarge();
                }
                else if (p_Action == "6")   //  Tracking
                {
                    SetTracking();
                }
            }
        }

        private void SetDischarge()
        {
            string p_DischargeType = Module.Fields["FK700114"].FieldElements[1][eFieldValueKey.Display];
            var systemValue = "";

            if (p_DischargeType == "RG")    //  Regular Return.
            {
                // The returned info is indexed 0 to 2: the parent key text is at 0, and the values
                // for FK704410 and FK704413 are at 1 and 2.
                var l_ParentEncounterInfo = cIRRS_DataAccessMethods.GetParentEncounterInfo(Module.ModuleDataAccess.LinkKey, Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System]);
                var l_ParentEncounterKey = cCommonMethods.ParseLong(l_ParentEncounterInfo[0]);

                // When the first entry parses to 0, the link key is used instead, so EnctrKey
                // becomes 0 on this path only if LinkKey is 0.
                if (l_ParentEncounterKey == 0)
                {
                    l_ParentEncounterKey = Module.ModuleDataAccess.LinkKey;
                }

                Module.ModuleDataAccess.EnctrKey = l_ParentEncounterKey;
                Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = l_ParentEncounterKey.ToString();

                systemValue = Module.Fields["FK704505"].FieldElements[1][eFieldValueKey.Display];
                // When FK704505's display is the code 335522, the two copied fields are left
                // untouched. Any other value, empty included, gets the parent's values.
                if (systemValue != "335522")
                {
                    Module.Fields["FK704410"].FieldElements[1][eFieldValueKey.System] = l_ParentEncounterInfo[1];
                    Module.Fields["FK704413"].FieldElements[1][eFieldValueKey.System] = l_ParentEncounterInfo[2];
                }
            }
            else if (p_DischargeType == "FR" || p_DischargeType == "RT")    //  First Return & Return Early.
            {
                // The record key becomes the encounter key, and the parent-derived fields are
                // blanked.
                Module.ModuleDataAccess.EnctrKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();

                systemValue = Module.Fields["FK704505"].FieldElements[1][eFieldValueKey.Display];
                if (systemValue != "335522")
                {
                    Module.Fields["FK704410"].FieldElements[1][eFieldValueKey.System] = "";
                    Module.Fields["FK704413"].FieldElements[1][eFieldValueKey.System] = "";
                }
            }
        }

        /// <summary>
        /// Mirrors SetDischarge but reads FK700115 instead of FK700114. FK704413 is written only
        /// when the module has that field, while FK704410 is written unconditionally.
        /// </summary>
        private void SetTracking()
        {
            string p_TrackingType = Module.Fields["FK700115"].FieldElements[1][eFieldValueKey.Display];
            var systemValue = "";

            if (p_TrackingType == "RG")    //  Regular Return.
            {
                var l_ParentEncounterInfo = cIRRS_DataAccessMethods.GetParentEncounterInfo(Module.ModuleDataAccess.LinkKey, Module.Fields["FK700005"].FieldElements[1][eFieldValueKey.System]);
                var l_ParentEncounterKey = cCommonMethods.ParseLong(l_ParentEncounterInfo[0]);

                if (l_ParentEncounterKey == 0)
                {
                    l_ParentEncounterKey = Module.ModuleDataAccess.LinkKey;
                }

                Module.ModuleDataAccess.EnctrKey = l_ParentEncounterKey;
                Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = l_ParentEncounterKey.ToString();

                systemValue = Module.Fields["FK704505"].FieldElements[1][eFieldValueKey.Display];
                if (systemValue != "335522")
                {
                    Module.Fields["FK704410"].FieldElements[1][eFieldValueKey.System] = l_ParentEncounterInfo[1];

                    if (Module.Fields.FieldExists("FK704413"))
                    {
                        Module.Fields["FK704413"].FieldElements[1][eFieldValueKey.System] = l_ParentEncounterInfo[2];
                    }
                }
            }
            else if (p_TrackingType == "FR" || p_TrackingType == "RT")    //  First Return & Return Early.
            {
                Module.ModuleDataAccess.EnctrKey = Module.ModuleDataAccess.RecordKey;
                Module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = Module.ModuleDataAccess.RecordKey.ToString();

                systemValue = Module.Fields["FK704505"].FieldElements[1][eFieldValueKey.Display];
                if (systemValue != "335522")
                {
                    Module.Fields["FK704410"].FieldElements[1][eFieldValueKey.System] = "";
                    if (Module.Fields.FieldExists("FK704413"))
                    {
                        Module.Fields["FK704413"].FieldElements[1][eFieldValueKey.System] = "";
                    }
                }
            }
        }

        #endregion
    }
}
