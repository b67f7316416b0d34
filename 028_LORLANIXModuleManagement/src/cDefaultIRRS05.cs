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
    internal static class cDefaultIRRS05
    {
        // <summary>
        // This method sets module values based on values from a parent discharge module.
        // </summary>
        // <param name="module">The current module.</param>
        // <param name="enctrID">The value of enctrID passed into the module.</param>
        public static void Execute(IModule module, long enctrID)
        {
            // An encounter ID of zero or below means there is no discharge to look up, so the form
            // is left untouched.
            if (enctrID <= 0)
            {
                return;
            }

            // get sync models
            IModule parent = null;
            // The result always holds two entries, AppID then RecordID. It is { 0, 0 } when the
            // encounter has no matching discharge record.
            List<long> recordData = cGetRecordDischIRRS.Execute(enctrID);
            eModuleID moduleID = cCommonMethods.ParseEnum<eModuleID>(recordData[0].ToString(), eModuleID.None);
            long recordID = recordData[1];

            // invalid module
            if (moduleID != eModuleID.CurrentIRRS_04 && moduleID != eModuleID.CurrentIRRS_05 || moduleID == eModuleID.None || recordID <= 0)
            {
                return;
            }

            // get parent module
            parent = module.CoreController.GetModule(eModuleOwner.Module, moduleID);
            // The parent must be keyed to the discharge record before Fill, so that Fill loads
            // that record.
            parent.ModuleDataAccess.RecordKey = recordID;
            parent.Fill();

            // date discharge assessment completed
            AssignInputValue(module, parent, "FK703402");

            // whether trigger triggered or assessor deemed need for reassessment
            AssignInputValue(module, parent, "FK703403");

            // not used for Intake
            AssignInputValue(module, parent, "FK703405");

            // close the parent
            parent.Close();
            // The parent is closed only on the path that opened it. The early returns above never
            // open one.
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
                // A field already showing text is kept. Only fields with an empty Display take the
                // parent's Value.
                if (module.Fields[fKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
                {
                    module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
                }
            }
        }
    }
}
