using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.GrouperEngine;
using LORLANIX.EditsRules;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Check for edit submit warning.
    /// </summary>
    static class cCheckEditSubmit
    {
        /// <summary>
        /// Execute.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <returns>True, if file create field is true, otherwise false.</returns>
        public static bool Execute(IModule module)
        {
            // Only PELRARO records can raise this warning; every other type returns false here.
            if (module.ModuleElement.ModuleType != eModuleType.IRRS)
            {
                return false;
            }

            // A profile setting of "1", "Y" or a true boolean turns the warning off.
            if (ParseBoolean(module.CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.EditSubmitIRRS)))
            {
                return false;
            }
            
            string fkey = GetFileCreateFieldKey(module.ModuleElement.ModuleType);
            // A type with no known file create field counts as file create, so the warning is
            // raised.
            if (fkey.Trim().Length == 0 || CheckFileCreateValue(module, fkey))
            {
                return true;
            }
            
            return false;

        }
        
        /// <summary>
        /// Parses a string value for a boolean value.
        /// </summary>
        /// <param name="value">String value.</param>
        /// <returns>True or false.</returns>
        private static bool ParseBoolean(string value)
        {
            // Accepts "1" and "Y" in any case before falling back to bool.TryParse; anything
            // unparseable is false.
            if (value.Trim() == "1" || value.Trim().ToUpper() == "Y")
            {
                return true;
            }
            bool result;
            if (!bool.TryParse(value, out result))
            {
                return false;
            }
            return result;
        }

        /// <summary>
        /// Check the file create field value.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <returns>True, if file create.</returns>
        private static bool CheckFileCreate(IModule module)
        {
            string fkey = GetFileCreateFieldKey(module.ModuleElement.ModuleType);
            if (fkey.Trim().Length == 0)
            {
                return false;
            }
            return CheckFileCreateValue(module, fkey);
        }

        /// <summary>
        /// Create a file create field key.
        /// </summary>
        /// <param name="moduleType">Module type <see cref="eModuleType">eModuleType</see>.</param>
        /// <returns>Field key.</returns>
        private static string GetFileCreateFieldKey(eModuleType moduleType)
        {
            switch (moduleType)
            {
                case eModuleType.DAD:
                    return "FK12604";

                case eModuleType.SDS:
                    return "FK22604";

                case eModuleType.NACRS:
                    return "FK32304";

                case eModuleType.CJRRH:
                    return "FK40205";

                case eModuleType.CJRRK:
                    return "FK50205";

                case eModuleType.VALREFEN:
                    return "FK102404";

                case eModuleType.CCRS:
                    return "FK203504";

                case eModuleType.IRRS:
                    return "FK704505";

                case eModuleType.MHRS:
                    return "FK302704";

                case eModuleType.ZENVAFEN:
                    return "FK400804";

                case eModuleType.OCAN:
                    return "FK607906";
            }

            return "";
        }

        /// <summary>
        /// Check the file create field value.
        /// </summary>
        /// <param name="module"><see cref="IModule">IModule</see> object.</param>
        /// <param name="fkey">Field key.</param>
        /// <returns>True, if file create.</returns>
        private static bool CheckFileCreateValue(IModule module, string fkey)
        {
            // Only the first occurrence of the file create field is read.
            string value = module.Fields[fkey].FieldElements[1][eFieldValueKey.Original];
            switch (module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    return value == "2082"; //is file create = Yes

                case eModuleType.SDS:
                    return value == "16082"; //is file create = Yes

                case eModuleType.NACRS:
                    // NACRS and OCAN accept different values depending on the module year, so they
                    // are checked per module ID.
                    return CheckFileCreateValueNACRS(module.ModuleElement.ModuleID, value);

                case eModuleType.CJRRH:
                    return value == "5152"; //is file create = Yes

                case eModuleType.CJRRK:
                    return value == "6152"; //is file create = Yes

                case eModuleType.VALREFEN:
                    return value == "9972"; //is file create = Yes

                case eModuleType.CCRS:
                    return value == "27089"; //is file create = Yes

                case eModuleType.IRRS:
                    return value == "335522"; //is file create = Yes

                case eModuleType.MHRS:
                    return value == "312732";

                case eModuleType.ZENVAFEN:
                    return value == "22381";

                case eModuleType.OCAN:
                    return CheckFileCreateValueOCAN(module.ModuleElement.ModuleID, value);
            }
            return false;
        }

        /// <summary>
        /// Check the file create field value.
        /// </summary>
        /// <param name="moduleID">Module ID <see cref="eModuleID">eModuleID</see>.</param>
        /// <param name="flag">File create value.</param>
        /// <returns>True, if file create.</returns>
        private static bool CheckFileCreateValueNACRS(eModuleID moduleID, string flag)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                    return flag == "4002";
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    // These later NACRS modules accept either of two values as file create.
                    return flag == "4002" || flag == "4003";
            }
            return false;
        }

        /// <summary>
        /// Check the file create field value.
        /// </summary>
        /// <param name="moduleID">Module ID <see cref="eModuleID">eModuleID</see>.</param>
        /// <param name="flag">File create value.</param>
        /// <returns>True, if file create.</returns>
        private static bool CheckFileCreateValueOCAN(eModuleID moduleID, string flag)
        {
            switch (moduleID)
            {
                case eModuleID.CurrentOCAN_Core:
                    return flag == "321341";
                case eModuleID.CurrentOCAN_Self:
                    return flag == "321342";
                case eModuleID.CurrentOCAN_Full:
                    return flag == "321343";
            }
            return false;
        }
    }
}
