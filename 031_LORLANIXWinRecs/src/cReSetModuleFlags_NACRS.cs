/*
 * Applies one CIHI import error to the stored record it names. Unless the error number starts with
 * W, the module is loaded by the error's RecordID and put in edit mode. It then gets a new status
 * pair in FK32304 and FK32305, with extra fields for some module IDs, and is saved and closed. A
 * DR01 error, or an FK32305 value already at the module's marker code, sends the record to one
 * status pair; in most other cases it gets 4001 and 4011.
 */
using LORLANIX.FileCreate;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs
{
    internal static class cReSetModuleFlags_NACRS
    {
        /// <summary>
        /// The passed module is filled, saved and closed within this call, so it is not left open
        /// for the caller.
        /// </summary>
        public static void Execute(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            if (!CheckErrorType(fileImportErrorCIHI))
            {
                return;
            }

            SaveModuleFlags(module, fileImportErrorCIHI);
        }

        private static bool CheckErrorType(cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            // Only the first character is tested. W123 is skipped, while DR01 or any other code
            // goes on to update the flags.
            if (cCommonMethods.Left(fileImportErrorCIHI.ErrorNumber, 1) == "W")
            {
                return false;
            }

            return true;
        }

        private static void SaveModuleFlags(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            // The record key is set first; then Fill, Edit, the flag changes, Save and Close run
            // in that order.
            module.ModuleDataAccess.RecordKey = fileImportErrorCIHI.RecordID;
            module.Fill();
            module.Edit();
            SetModuleFlags(module, fileImportErrorCIHI);
            // Save runs even when SetModuleFlags matched no module ID and changed nothing.
            module.Save();
            module.Close();
        }

        private static void SetModuleFlags(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            // The four NACRS module IDs each get their own rules. L0 and L3 use 4013 in FK32305 as
            // their marker, while L1 and L2 use 4016.
            switch (module.ModuleElement.ModuleID)
            {
                case eModuleID.CurrentNACRS3:
                    SetModuleFlagsL3(module, fileImportErrorCIHI);
                    break;
                case eModuleID.CurrentNACRS1:
                    SetModuleFlagsL1(module, fileImportErrorCIHI);
                    break;
                case eModuleID.CurrentNACRS2:
                    SetModuleFlagsL2(module, fileImportErrorCIHI);
                    break;
                case eModuleID.CurrentNACRS0:
                    SetModuleFlagsL0(module, fileImportErrorCIHI);
                    break;
                // Any other module ID leaves the fields exactly as they were loaded.
                default:
                    return;
            }
        }

        private static void SetModuleFlagsL0(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            // Worked cases for an error E100: if FK32305 is 4013, the fields become 4002/4012; if
            // it is 4011, they become 4001/4011 and FK32309 becomes 4550; if it is 4016, nothing
            // changes.
            if (fileImportErrorCIHI.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4013")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4002";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4012";
            }
            else if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
                // Of the four setters, only this one also writes FK32309, and only on the
                // 4001/4011 path.
                module.Fields["FK32309"].FieldElements[1][eFieldValueKey.System] = "4550";
            }
        }

        private static void SetModuleFlagsL1(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            // A record already at 4016 is treated the same as a DR01 error and receives 4003/4015.
            if (fileImportErrorCIHI.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4003";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4015";
            }
            else if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4016")
            {
                // The first test already caught 4016, so this branch runs for every remaining
                // error. For example, E100 on a record at 4011 sets 4001/4011 again.
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            }
        }

        /// <summary>
        /// Same rules as SetModuleFlagsL1; a change to one should be mirrored in the other.
        /// </summary>
        private static void SetModuleFlagsL2(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            if (fileImportErrorCIHI.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4003";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4015";
            }
            else if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4016")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";
            }
        }

        /// <summary>
        /// Besides the status pair, this setter also adjusts elements 1 and 2 of FK32916 and
        /// FK32917.
        /// </summary>
        private static void SetModuleFlagsL3(IModule module, cFileImportErrorCIHI_NACRS fileImportErrorCIHI)
        {
            if (fileImportErrorCIHI.ErrorNumber == "DR01" || module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] == "4013")
            {
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4002";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4012";

                // Elements 1 and 2 are read and changed separately. Each one that holds 2 becomes
                // 1; any other value is left alone.
                if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 1) == "2")
                {
                    module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "1";
                }

                if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32917"], 2) == "2")
                {
                    module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "1";
                }
            }
            else if (module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] != "4013")
            {
                // As in L1 and L2, the first test already took 4013, so this path covers all
                // remaining errors.
                module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System] = "4001";
                module.Fields["FK32305"].FieldElements[1][eFieldValueKey.System] = "4011";

                // For each of elements 1 and 2 where FK32916 holds 1, that element of both FK32916
                // and FK32917 is set to 0. For example, with FK32916 elements 1 and 0, only
                // element 1 is cleared.
                if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 1) == "1")
                {
                    module.Fields["FK32916"].FieldElements[1][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[1][eFieldValueKey.System] = "0";
                }

                if (cCommonMethods.GetFieldElementSystem(module.Fields["FK32916"], 2) == "1")
                {
                    module.Fields["FK32916"].FieldElements[2][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
                    module.Fields["FK32917"].FieldElements[2][eFieldValueKey.System] = "0";
                }
            }
        }
    }
}
