/*
 * Soft-deletes a module record and also marks it for correction when the record holds its module
 * type's file-create code. Both updates run as one batch through cDataAccess. CheckFileCreate maps
 * ModuleType to a field key and compares that field's System value with a per-type code; NACRS and
 * OCAN also vary the code by ModuleID. GetFileCorrectValue maps the same type to the IsCorrect
 * code written into VH_Status. Types missing from these tables get a blank key, so only the delete
 * runs for them.
 */
using System.Text;
using System.Data;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;


namespace LORLANIX.ModuleManagement {
    internal static class cRecordDelete {
        //  This procedure is used to delete both VH and RH.
        public static void Execute(IModule module) {
            // The delete-flag update is included first and any correction update second, and both
            // go to ExecuteStatements in a single call.
            cCommands Commands = new cCommands();

            //  Both VH and RH will use this.
            Commands.Include(CommandDelete(module));

            //  Create are IsFileCreate? If yes, then correct is needed.
            if (CheckFileCreate(module))
                Commands.Include(CommandCorrect(module));

            cDataAccess.GetInstance().ExecuteStatements(Commands);
        }

        private static ICommand CommandDelete(IModule module) {
            //  1.  update [Module] set DeleteFlag = 1 where RecordID = recordID
            //      where DeleteFlag Name = module.DataAccess.DeleteFlagName
            StringBuilder SQL = new StringBuilder();
            SQL.Append("update ");
            SQL.Append(module.ModuleDataAccess.BaseSearchTable);
            SQL.Append(" set ");
            SQL.Append(module.ModuleDataAccess.DeleteFlagName);
            SQL.Append(" = 1 where ");
            SQL.Append(module.ModuleDataAccess.RecordKeyName);
            SQL.Append(" = @recordID ");

            ICommand Command = new cCommand(eCommandType.TextStatement, SQL.ToString());
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            return Command;
        }

        /// <summary>
        /// Returns null when the correction code is blank. Execute reaches this method only after
        /// CheckFileCreate has matched, and every matched value maps to a non-blank code; for
        /// example, NACRS 4002 gives 4012 and 4003 gives 4015.
        /// </summary>
        private static ICommand CommandCorrect(IModule module) {
            string CorrectFlag = GetCorrectFlag(module);

            if (CorrectFlag.Trim().Length == 0)
                return null;

            // Deleted Corrected;
            // IsCorrect = correctFlag
            StringBuilder SQL = new StringBuilder();
            // The code goes into the text as a literal rather than a parameter, and it is one of
            // the digit strings GetFileCorrectValue returns. The table is VH_Status whatever the
            // module's own table is.
            SQL.Append("update VH_Status set IsCorrect = ");
            SQL.Append(CorrectFlag);
            SQL.Append(" where RecordID = @recordID ");

            ICommand Command = new cCommand(eCommandType.TextStatement, SQL.ToString());
            Command.Parameters.Include(new cParameter("@recordID", DbType.Int64, 0, module.ModuleDataAccess.RecordKey));

            return Command;
        }

        /// <summary>
        /// A blank key short-circuits to false before any field lookup, so Fields is only indexed
        /// with a listed key.
        /// </summary>
        private static bool CheckFileCreate(IModule module) {
            string FileCreateForeignKey = GetFileCreateFieldKey(module.ModuleElement.ModuleType);

            if(FileCreateForeignKey.Trim().Length ==0)
                return false;

            return CheckFileCreateValue(module, FileCreateForeignKey);
        }

        private static string GetCorrectFlag(IModule module) {
            return GetFileCorrectValue(module);
        }

        // Enum_eModuleType.Value        
        private static string GetFileCreateFieldKey(eModuleType moduleType) {
            switch(moduleType) {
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
                case eModuleType.MHRS: // FK3027xx keys and codes are MHRS's
                    return "FK302704";
                case eModuleType.ZENVAFEN: // FK4008xx keys and codes are ZENVAFEN's
                    return "FK400804";
                case eModuleType.OCAN:
                    return "FK607906";
            }

            return "";
        }

        /// <summary>
        /// Compares element 1's System value by exact string equality. An SDS record matches only
        /// when FK22604 holds exactly 16082, so a padded value would not match.
        /// </summary>
        private static bool CheckFileCreateValue(IModule module, string fkey) { 
            string IsFileCreateFlag = module.Fields[fkey].FieldElements[1][eFieldValueKey.System];

            switch(module.ModuleElement.ModuleType) {
                case eModuleType.DAD:
                    return IsFileCreateFlag == "2082";   //  mCAARIsFileCreateFlag = "2082"
                case eModuleType.SDS:
                    return IsFileCreateFlag == "16082";  //  mCCRRIsFileCreateFlag = "16082"
                case eModuleType.NACRS:
                    return CheckFileCreateValueNACRS(module.ModuleElement.ModuleID, IsFileCreateFlag);
                case eModuleType.CJRRH:
                    return IsFileCreateFlag == "5152";  //  mVHARIsFileCreateFlag = 5152
                case eModuleType.CJRRK:
                    return IsFileCreateFlag == "6152";  //  mVHCRIsFileCreateFlag = 6152
                case eModuleType.VALREFEN:
                    return IsFileCreateFlag == "9972";  //  mNRSRIsFileCreateFlag = "9972" 'Completed
                case eModuleType.CCRS:
                    return IsFileCreateFlag == "27089"; //  mCCRSIsFileCreateFlag = "27089"
                case eModuleType.IRRS:
                    return IsFileCreateFlag == "335522";
                case eModuleType.MHRS: // FK3027xx keys and codes are MHRS's
                    return IsFileCreateFlag == "312732"; //  mIRRSIsFileCreateFlag = "312732"
                case eModuleType.ZENVAFEN: // FK4008xx keys and codes are ZENVAFEN's
                    return IsFileCreateFlag == "22381";  //  mMHRSIsFileCreateFlag = "22381"
                case eModuleType.OCAN:
                    return CheckFileCreateValueOCAN(module.ModuleElement.ModuleID, IsFileCreateFlag);
            }

            return false;
        }

        /// <summary>
        /// NACRS1 and NACRS3 accept only 4002, and NACRS0 and NACRS2 accept 4002 or 4003. Any other
        /// ModuleID returns false even when the flag matches.
        /// </summary>
        private static bool CheckFileCreateValueNACRS(eModuleID moduleID, string flag) {
            switch(moduleID) {
                case eModuleID.CurrentNACRS3:
                case eModuleID.CurrentNACRS1:
                    return flag == "4002";
                case eModuleID.CurrentNACRS2:
                case eModuleID.CurrentNACRS0:
                    return flag == "4002" || flag == "4003";
            }

            return false;
        }

        /// <summary>
        /// Each OCAN ModuleID accepts one code: Core 321341, Self 321342 and Full 321343. Any other
        /// ID returns false.
        /// </summary>
        private static bool CheckFileCreateValueOCAN(eModuleID moduleID, string flag) {
            switch(moduleID) {
                case eModuleID.CurrentOCAN_Core:
                    return flag == "321341";
                case eModuleID.CurrentOCAN_Self:
                    return flag == "321342";
                case eModuleID.CurrentOCAN_Full:
                    return flag == "321343";
            }

            return false;
        }

        /// <summary>
        /// Returns the IsCorrect code for each type in step with CheckFileCreateValue; for example,
        /// DAD 2082 becomes 2092 and CJRRH 5152 becomes 5162. NACRS and OCAN derive the code from
        /// the stored file-create value.
        /// </summary>
        private static string GetFileCorrectValue(IModule module) {
            switch(module.ModuleElement.ModuleType) {
                case eModuleType.DAD:
                    return "2092";  //  mCAARIsFileCorrectFlag = 2092
                case eModuleType.SDS:
                    return "16092"; //  mCCRRIsFileCorrectFlag = "16092"
                case eModuleType.NACRS:
                    return GetFileCorrectValueNACRS(module);
                case eModuleType.CJRRH:
                    return "5162";  //  mVHARIsFileCorrectFlag = 5162
                case eModuleType.CJRRK:
                    return "6162";  //  mVHCRIsFileCorrectFlag = 6162
                case eModuleType.VALREFEN:
                    return "9982";  //  mNRSRIsFileCorrectFlag = 9982
                case eModuleType.CCRS:
                    return "27092"; //  mCCRSIsFileCorrectFlag = "27092"
                case eModuleType.IRRS:
                    return "335535";
                case eModuleType.MHRS: // FK3027xx keys and codes are MHRS's
                    return "312742"; //  mIRRSIsFileCorrectFlag = "312742"
                case eModuleType.ZENVAFEN: // FK4008xx keys and codes are ZENVAFEN's
                    return "22392";  //  mMHRSIsFileCorrectFlag = "22392"
                case eModuleType.OCAN:
                    return GetFileCorrectValueOCAN(module);
            }
            return "";
        }

        /// <summary>
        /// Reads FK32304, the same key GetFileCreateFieldKey gives NACRS. It maps 4002 to 4012 and
        /// 4003 to 4015, and any other value to blank.
        /// </summary>
        private static string GetFileCorrectValueNACRS(IModule module) {
            string FileCreateValue = module.Fields["FK32304"].FieldElements[1][eFieldValueKey.System];

            if(FileCreateValue == "4002")
                return "4012";

            if(FileCreateValue == "4003")
                return "4015";

            return "";
        }

        /// <summary>
        /// Maps FK607906's 321341, 321342 and 321343 to 321351, 321353 and 321355 respectively; any
        /// other value gives blank.
        /// </summary>
        private static string GetFileCorrectValueOCAN(IModule module) {
            string FileCreateValue = module.Fields["FK607906"].FieldElements[1][eFieldValueKey.System];

            if(FileCreateValue == "321341")
                return "321351";

            if(FileCreateValue == "321342")
                return "321353";

            if(FileCreateValue == "321343")
                return "321355";

            return "";
        }

    }
}
