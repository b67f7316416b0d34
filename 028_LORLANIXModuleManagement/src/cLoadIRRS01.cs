#region Using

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
    internal static class cLoadIRRS01
    {
        // <summary>
        // This method sets module values based on values from a parent module.
        // </summary>
        // <param name="module">The current module.</param>
        // <param name="enctrID">The value of enctrID passed into the module.</param>
        public static void Execute(IModule module, long enctrID)
        {
            // null check
            if (enctrID <= 0)
            {
                // An encounter ID of zero or below leaves the form unchanged.
                return;
            }

            // get intake to apply values where applicable
            IModule parent = null;
            // The encounter ID is looked up as a RecordID here, and below it also becomes the
            // parent's record key.
            eModuleID moduleID = cGetRecordAppID_IRRS.Execute(enctrID);

            // invalid module
            if (moduleID == eModuleID.None)
            {
                // None covers both an unknown ID and an unreadable AppID. No parent is opened on
                // this path.
                return;
            }

            // get parent module
            parent = module.CoreController.GetModule(eModuleOwner.Module, moduleID);
            // The same ID used for the AppID lookup keys the parent. Fill must follow the key
            // assignment.
            parent.ModuleDataAccess.RecordKey = enctrID;
            parent.Fill();

            // Section A Items
            ForceInputValue(module, parent, "FK704409"); // high level program
            AssignInputValue(module, parent, "FK700156"); // Section A
            AssignInputValue(module, parent, "FK700154"); // Section A
            AssignInputValue(module, parent, "FK700153"); // Section A
            AssignInputValue(module, parent, "FK700152"); // Section A
            AssignInputValue(module, parent, "FK700155"); // Section A
            AssignInputValue(module, parent, "FK700202"); // Section A
            AssignInputValue(module, parent, "FK700203"); // Section A
            AssignInputValue(module, parent, "FK700204"); // Section A
            AssignInputValue(module, parent, "FK700252"); // Section A
            AssignInputValue(module, parent, "FK700254"); // Section A
            AssignInputValue(module, parent, "FK700302"); // Section A
            AssignInputValue(module, parent, "FK700304"); // Section A
            AssignInputValue(module, parent, "FK700303"); // Section A

            // Section D:
            ForceInputValue(module, parent, "FK700604"); // D10 future planning

            // Section E:
            ForceInputValue(module, parent, "FK700752");
            ForceInputValue(module, parent, "FK700753");

            // Section F:
            ForceInputValue(module, parent, "FK700862"); // Safety of individual
            ForceInputValue(module, parent, "FK700863"); // workgroup
            ForceInputValue(module, parent, "FK700864"); // sleep routine
            ForceInputValue(module, parent, "FK700865"); // autonomous
            ForceInputValue(module, parent, "FK700866"); // nutritional health
            ForceInputValue(module, parent, "FK700867"); // general is not a risk of wandering
            ForceInputValue(module, parent, "FK700868"); // is not a risk of eloping if left unsupervised.
            ForceInputValue(module, parent, "FK700869"); // substance abuse
            ForceInputValue(module, parent, "FK700870"); // weapons
            ForceInputValue(module, parent, "FK700871"); // sexually assaultive behavior
            ForceInputValue(module, parent, "FK700872"); // kindle fires
            ForceInputValue(module, parent, "FK700873"); // financial exploitation

            // Location of Care and Level of Residential Support Needs:
            if (module.ModuleElement.ModuleID != eModuleID.CurrentIRRS_02)
            {
                AssignInputValue(module, parent, "FK704410"); // tracking
                AssignInputValue(module, parent, "FK704413");
            }

            // Other 2.0 Items
            AssignInputValue(module, parent, "FK700111"); // discharge
            AssignInputValue(module, parent, "FK700112");
            AssignInputValue(module, parent, "FK700352"); // item 330
            AssignInputValue(module, parent, "FK700353"); // item 330
            AssignInputValue(module, parent, "FK700354"); // item 330
            AssignInputValue(module, parent, "FK700355"); // item 330
            AssignInputValue(module, parent, "FK700356"); // item 330
            AssignInputValue(module, parent, "FK700357"); // item 330
            AssignInputValue(module, parent, "FK700358"); // item 330
            AssignInputValue(module, parent, "FK700359"); // item 330
            AssignInputValue(module, parent, "FK700360"); // item 330
            AssignInputValue(module, parent, "FK700361"); // item 330
            AssignInputValue(module, parent, "FK700362"); // item 330
            AssignInputValue(module, parent, "FK700405"); // D4
            AssignInputValue(module, parent, "FK700502"); // goal 1
            AssignInputValue(module, parent, "FK700503"); // goal 1
            AssignInputValue(module, parent, "FK700504"); // goal 2
            AssignInputValue(module, parent, "FK700505"); // goal 2
            AssignInputValue(module, parent, "FK700506"); // goal 3
            AssignInputValue(module, parent, "FK700507"); // goal 3
            AssignInputValue(module, parent, "FK700603"); // Care Plan type
            AssignInputValue(module, parent, "FK700702"); // Follow Up - Care Plan
            AssignInputValue(module, parent, "FK700703"); // assessment completed
            AssignInputValue(module, parent, "FK700410"); // legally responsible person
            AssignInputValue(module, parent, "FK700411"); // guardian
            AssignInputValue(module, parent, "FK700416"); // responsible party (legacy 2.0 forms do not include these
            AssignInputValue(module, parent, "FK700408"); // resides where

            // close the parent
            parent.Close();
            // The parent is released only after every copy, since its fields are read until here.
            module.CoreController.CloseModule(parent);
        }

        // <summary>
        // Assign input value method.
        // </summary>
        // <param name="module"> IModule.</param>
        // <param name="parent"> IModule.</param>
        // <param name="fKey"> string.</param>
        private static void AssignInputValue(IModule module, IModule parent, string fKey)
        {
            if (parent.Fields.FieldExists(fKey) && module.Fields.FieldExists(fKey))
            {
                // Display text decides emptiness, so a field holding a Value with no Display text
                // will still be overwritten.
                if (module.Fields[fKey].FieldElements[1][eFieldValueKey.Display].Length == 0)
                {
                    module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
                }
            }
        }

        // <summary>
        // Force input value method.
        // </summary>
        // <param name="module"> IModule.</param>
        // <param name="parent"> IModule.</param>
        // <param name="fKey"> string.</param>
        private static void ForceInputValue(IModule module, IModule parent, string fKey)
        {
            if (parent.Fields.FieldExists(fKey) && module.Fields.FieldExists(fKey))
            {
                // There is no emptiness check: the parent's Value replaces the current one, even
                // with an empty string.
                module.Fields[fKey].FieldElements[1][eFieldValueKey.System] = parent.Fields[fKey].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
}
