/*
 * Rewrites the status flag fields of a loaded module record to match one CIHI error-import row.
 * Execute skips rows whose error number starts with "W". For any other row it loads the record
 * whose key is the row's RecordID and opens it for editing. It then picks one of four flag rules
 * by the module's ID, and finally saves and closes the record. The module instance passed in
 * carries all state, and the calls must run in the order Fill, Edit, change fields, Save, Close.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cErrorImportReSetModuleFlags_NACRS
    {
        public static void Execute(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // Returning here leaves the record unloaded and unsaved, so warning rows change
            // nothing.
            if (!CheckErrorType(fileImport)) return;

            SaveModuleFlags(module, fileImport);
        }

        private static bool CheckErrorType(cFileErrorImportCIHI_NACRS fileImport)
        {
            // Only the first character is tested: "W123" gives false and "DR01" gives true.
            if (cCommonMethods.Left(fileImport.ErrorNumber, 1) == "W") return false;

            return true;
        }

        private static void SaveModuleFlags(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // RecordKey has to be set before Fill so that Fill loads the record this import row
            // points to.
            module.ModuleDataAccess.RecordKey = fileImport.RecordID;
            module.Fill();
            module.Edit();

            // The fields change between Edit and Save so that Save writes the new values.
            SetModuleFlags(module, fileImport);

            module.Save();
            module.Close();
        }

        private static void SetModuleFlags(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // Any other module ID falls through to default. The record is then saved and closed
            // without field changes.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentNACRS0:
                    SetModuleFlagsL0(module, fileImport);
                    break;
                case eModuleID.CurrentNACRS1:
                    SetModuleFlagsL1(module, fileImport);
                    break;
                case eModuleID.CurrentNACRS2:
                    SetModuleFlagsL2(module, fileImport);
                    break;
                case eModuleID.CurrentNACRS3:
                    SetModuleFlagsL3(module, fileImport);
                    break;
                default:
                    break;
            }
        }

        private static void SetModuleFlagsL0(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // Error "DR01", or FK32305 element 1 holding "4013", sets FK32304/FK32305 to
            // "4002"/"4012" and stops. For example, error "E100" with FK32305 "4011" skips this
            // branch and takes the next one.
            if (fileImport.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4013")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4002";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4012";
                return;
            }

            // When FK32305 is "4016", nothing changes. Any other value resets FK32304 to "4001"
            // and FK32305 to "4011", and sets FK32309 to "4550".
            if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
                module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4550";
            }
        }

        private static void SetModuleFlagsL1(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // Same shape as level 0, but the trigger value is "4016" and the results are
            // "4003"/"4015". This level has no FK32309 write.
            if (fileImport.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4003";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4015";
                return;
            }

            // This line is reached only when FK32305 is not "4016", so every non-"DR01" row here
            // gets "4001"/"4011".
            if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            }
        }

        private static void SetModuleFlagsL2(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // Level 2 applies exactly the same values and tests as level 1.
            if (fileImport.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4003";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4015";
                return;
            }

            if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            }
        }

        private static void SetModuleFlagsL3(IModule module, cFileErrorImportCIHI_NACRS fileImport)
        {
            // Same trigger and values as level 0. In addition, each of FK32917 elements 1 and 2
            // that holds "2" becomes "1", and each index is checked on its own.
            if (fileImport.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4013")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4002";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4012";
                if (Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 1) == "2") module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "1";
                if (Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 2) == "2") module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "1";
                return;
            }

            // This line is reached only when FK32305 is not "4013", so FK32304/FK32305 are reset
            // to "4001"/"4011".
            if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4013")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
                // For each element index 1 and 2 on its own, FK32916 holding "1" sets both FK32916
                // and FK32917 at that index to "0".
                if (Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 1) == "1")
                {
                    module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
                }
                if (Common.cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 2) == "1")
                {
                    module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
                }
            }
        }
    }
}
