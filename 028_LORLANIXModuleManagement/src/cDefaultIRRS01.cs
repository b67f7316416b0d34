#region Using

using System.Collections.Generic;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.Encryption;
using LORLANIX.EditsRules;
using LORLANIX.Utility;

#endregion

namespace LORLANIX.ModuleManagement
{
    // <summary>
    // This static class contains a single method, which sets module input values using
    // values from a parent module that should share the same records (based on linking rules).
    // </summary>
    internal static class cDefaultIRRS01
    {
        // <summary>
        // This method sets module values based on values from a parent Intake module.
        // </summary>
        // <param name="module">The current module.</param>
        // <param name="linkID">The value of linkID passed into the module.</param>
        // <param name="enctrID">The value of enctrID passed into the module.</param>
        public static void Execute(IModule module, long linkID, long enctrID)
        {
            // A zero or negative link or encounter means nothing can be looked up, so the form is
            // left exactly as it was loaded.
            if (linkID <= 0 || enctrID <= 0)
            {
                return;
            }

            // get intake to apply values where applicable
            if (module.ModuleDataAccess.RecordKey == module.ModuleDataAccess.LinkKey)
            {
                // When the record key equals the link key, this record is itself the head of the
                // link and has no earlier assessment to copy from.
                return;
            }

            IModule parent = null;
            // The returned list always holds two entries: index 0 is the AppID and index 1 is the
            // RecordID. Both are 0 when no match is found.
            List<long> recordData = cGetRecordReturnIRRS.Execute(linkID);
            eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(recordData[0].ToString(), eModuleID.None);
            long recordID = recordData[1];

            // link record check - patch for backwards data compatibility
            if (recordID <= 0)
            {
                // When no matching record comes back, the link ID itself is used as the record key
                // to open.
                recordID = linkID;
            }

            // invalid module
            if (moduleID == eModuleID.None)
            {
                // This also covers the "no match" result, because an AppID of 0 parses to None.
                // That return happens before any parent module is opened, so nothing needs
                // closing.
                return;
            }

            // get parent module
            parent = module.CoreController.GetModule(eModuleOwner.Module, moduleID);
            // The key must be set before Fill, because Fill loads whatever record the key names.
            parent.ModuleDataAccess.RecordKey = recordID;
            parent.Fill();

            // set using module data
            module.Fields["FK700103"].FieldElements[1][eFieldValueKey.System] = linkID.ToString();
            module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = enctrID.ToString();

            // Section A Items
            AssignInputValue(module, parent, "FK704409");
            // Each copy is skipped when either form lacks the field, so keys absent from the
            // parent's form version are ignored.
            AssignInputValue(module, parent, "FK700305");
            AssignInputValue(module, parent, "FK700156");
            AssignInputValue(module, parent, "FK700154");
            AssignInputValue(module, parent, "FK700153");
            AssignInputValue(module, parent, "FK700152");
            AssignInputValue(module, parent, "FK700155");
            AssignInputValue(module, parent, "FK700202");
            AssignInputValue(module, parent, "FK700203");
            AssignInputValue(module, parent, "FK700204");
            AssignInputValue(module, parent, "FK700252");
            AssignInputValue(module, parent, "FK700254");
            AssignInputValue(module, parent, "FK700302");
            AssignInputValue(module, parent, "FK700304");
            AssignInputValue(module, parent, "FK700303");

            // Section D
            AssignInputValue(module, parent, "FK700604");

            // Section E
            AssignInputValue(module, parent, "FK700752");
            AssignInputValue(module, parent, "FK700753");

            // Section F
            AssignInputValue(module, parent, "FK700862");
            AssignInputValue(module, parent, "FK700863");
            AssignInputValue(module, parent, "FK700864");
            AssignInputValue(module, parent, "FK700865");
            AssignInputValue(module, parent, "FK700866");
            AssignInputValue(module, parent, "FK700867");
            AssignInputValue(module, parent, "FK700868");
            AssignInputValue(module, parent, "FK700869");
            AssignInputValue(module, parent, "FK700870");
            AssignInputValue(module, parent, "FK700871");
            AssignInputValue(module, parent, "FK700872");
            AssignInputValue(module, parent, "FK700873");

            // track
            if (module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_02)
            {
                // IRRS02 forms do not take the tracking fields from the parent. Every other module
                // ID does.
                AssignInputValue(module, parent, "FK704410");
                AssignInputValue(module, parent, "FK704413");
            }
            
            // discharge
            AssignInputValue(module, parent, "FK700111");
            AssignInputValue(module, parent, "FK700112");
            AssignInputValue(module, parent, "FK700352");
            AssignInputValue(module, parent, "FK700353");
            AssignInputValue(module, parent, "FK700354");
            AssignInputValue(module, parent, "FK700355");
            AssignInputValue(module, parent, "FK700356");
            AssignInputValue(module, parent, "FK700357");
            AssignInputValue(module, parent, "FK700358");
            AssignInputValue(module, parent, "FK700359");
            AssignInputValue(module, parent, "FK700360");
            AssignInputValue(module, parent, "FK700361");
            AssignInputValue(module, parent, "FK700362");
            AssignInputValue(module, parent, "FK700405");

            // goals
            AssignInputValue(module, parent, "FK700502");
            AssignInputValue(module, parent, "FK700503");
            AssignInputValue(module, parent, "FK700504");
            AssignInputValue(module, parent, "FK700505");
            AssignInputValue(module, parent, "FK700506");
            AssignInputValue(module, parent, "FK700507");

            // care plan
            AssignInputValue(module, parent, "FK700603");

            // follow up
            AssignInputValue(module, parent, "FK700702");
            AssignInputValue(module, parent, "FK700703");

            // demographics
            AssignInputValue(module, parent, "FK700410");
            AssignInputValue(module, parent, "FK700411");
            AssignInputValue(module, parent, "FK700416");

            // clinical info
            AssignInputValue(module, parent, "FK700408");

            // close the parent
            parent.Close();
            // The parent must be closed and handed back to the controller after all copies,
            // because its field values are read up to this point.
            module.CoreController.CloseModule(parent);
        }

        // <summary>
        // Copies the parent's value into the module field when the module field is empty.
        // </summary>
        // <param name="module">The current module.</param>
        // <param name="parent">The parent module.</param>
        // <param name="fKey">The field key.</param>
        private static void AssignInputValue(IModule module, IModule parent, string fKey)
        {
            if (parent.Fields.FieldExists(fKey) && module.Fields.FieldExists(fKey))
            {
                // Emptiness is judged by the Display text, not by Value. Only a field with no
                // displayed text is filled, so user-entered answers survive.
                if (module.Fields[fKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
                {
                    // Only Value is copied, and the parent's Value is taken as it stands, even
                    // when it is empty.
                    module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
                }
            }
        }
    }
}
