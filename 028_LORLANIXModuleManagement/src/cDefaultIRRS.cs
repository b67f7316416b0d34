/*
 * Fills a module's fields from a linked record and records the link and encounter IDs on it.
 * Execute looks up the linked module ID and record key through cGetRecordReturnIRRS, opens that
 * module through the core controller and fills it at that key. It then writes linkID and enctrID
 * into two fields and copies a fixed list of fields across through AssignInputValue. Finally it
 * closes the linked module. Copying writes only System values, and only into fields whose Original
 * value is empty.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.ModuleManagement
{
    internal static class cDefaultIRRS
    {
        public static void Execute(IModule module, long linkID, long enctrID)
        {
            // A zero or negative ID returns at once, leaving the module unchanged and opening
            // nothing.
            if (linkID <= 0 || enctrID <= 0)
            {
                return;
            }
            // The list is read by position: index 0 holds the module ID, parsed into eModuleID
            // with eModuleID.None as the fallback, and index 1 holds the record key.
            List<long> LinkInfo = cGetRecordReturnIRRS.Execute(linkID);
            eModuleID LinkModule = cCommonMethods.ParseEnum<eModuleID>(LinkInfo[0].ToString(),eModuleID.None);
            long LinkKey = LinkInfo[1];
            // A key of zero or less falls back to linkID itself. For example, if LinkInfo is [x,
            // 0] and linkID is 42, the linked module is filled at record 42.
            if (LinkKey <= 0)
            {
                LinkKey= linkID;
            }
            // This return comes before any module is opened, so there is nothing to close on this
            // path.
            if (LinkModule == eModuleID.None)
            {
                return;
            }
            IModule? linkModule =module.CoreController.GetModule(eModuleOwner.Module, LinkModule);
            // RecordKey has to be set before Fill so that Fill loads the linked record and not
            // some other one.
            linkModule.ModuleDataAccess.RecordKey = LinkKey;
            linkModule.Fill();
            // Unlike the copied fields, these two System values are written whatever the Original
            // value holds.
            module.Fields["FK700103"].FieldElements[1][eFieldValueKey.System]=linkID.ToString();
            module.Fields["FK700108"].FieldElements[1][eFieldValueKey.System] = enctrID.ToString();
            AssignInputValue(module, linkModule,"FK704409");
            AssignInputValue(module, linkModule, "FK700305");
            AssignInputValue(module, linkModule, "FK700156");
            AssignInputValue(module, linkModule, "FK700154");
            AssignInputValue(module, linkModule, "FK700153");
            AssignInputValue(module, linkModule, "FK700152");
            AssignInputValue(module, linkModule, "FK700155");
            AssignInputValue(module, linkModule, "FK700202");
            AssignInputValue(module, linkModule, "FK700203");
            AssignInputValue(module, linkModule, "FK700204");
            AssignInputValue(module, linkModule, "FK700252");
            AssignInputValue(module, linkModule, "FK700254");
            AssignInputValue(module, linkModule, "FK700302");
            AssignInputValue(module, linkModule, "FK700304");
            AssignInputValue(module, linkModule, "FK700303");
            AssignInputValue(module, linkModule, "FK700604");
            AssignInputValue(module, linkModule, "FK700752");
            AssignInputValue(module, linkModule, "FK700753");
            // The CurrentIRRS_0R module skips these two fields, and every other module ID copies
            // them.
            if (module.ModuleElement.ModuleID!= eModuleID.CurrentIRRS_0R)
            {
                AssignInputValue(module, linkModule, "FK704410");
                AssignInputValue(module, linkModule, "FK704413");
            }
            AssignInputValue(module, linkModule, "FK700111");
            AssignInputValue(module, linkModule, "FK700112");
            AssignInputValue(module, linkModule, "FK700352");
            AssignInputValue(module, linkModule, "FK700353");
            AssignInputValue(module, linkModule, "FK700354");
            AssignInputValue(module, linkModule, "FK700355");
            AssignInputValue(module, linkModule, "FK700356");
            AssignInputValue(module, linkModule, "FK700357");
            AssignInputValue(module, linkModule, "FK700358");
            AssignInputValue(module, linkModule, "FK700359");
            AssignInputValue(module, linkModule, "FK700360");
            AssignInputValue(module, linkModule, "FK700361");
            AssignInputValue(module, linkModule, "FK700362");
            AssignInputValue(module, linkModule, "FK700405");
            AssignInputValue(module, linkModule, "FK700502");
            AssignInputValue(module, linkModule, "FK700503");
            AssignInputValue(module, linkModule, "FK700504");
            AssignInputValue(module, linkModule, "FK700505");
            AssignInputValue(module, linkModule, "FK700506");
            AssignInputValue(module, linkModule, "FK700507");
            AssignInputValue(module, linkModule, "FK700603");
            AssignInputValue(module, linkModule, "FK700702");
            AssignInputValue(module, linkModule, "FK700703");
            AssignInputValue(module, linkModule, "FK700652");
            AssignInputValue(module, linkModule, "FK700653");
            AssignInputValue(module, linkModule, "FK700654");
            AssignInputValue(module, linkModule, "FK700410");
            AssignInputValue(module, linkModule, "FK700411");
            AssignInputValue(module, linkModule, "FK700416");
            AssignInputValue(module, linkModule, "FK700408");
            // Closing comes after every copy because AssignInputValue reads the linked module's
            // fields.
            linkModule.Close();
            module.CoreController.CloseModule(linkModule);
        }
        /// <summary>
        /// Copies the System value of element 1 from parent to module for one field key. It does
        /// nothing if either side lacks the field. It also does nothing if the target's Original
        /// value is non-empty. An existing System value is overwritten whenever Original is empty.
        /// </summary>
        private static void AssignInputValue(IModule module, IModule parent, string fKey)
        {
            if (parent.Fields.FieldExists(fKey) && module.Fields.FieldExists(fKey))
            {
                if (module.Fields[fKey].FieldElements[1][eFieldValueKey.Original].Length == 0)
                {
                    module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
                }

            }
        }
    }
}
