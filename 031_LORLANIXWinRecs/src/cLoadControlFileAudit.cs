/*
 * Builds and runs one SQL batch that returns the change history of a single control file field for
 * a module, formatted for display. Command copies the matching audit rows into a temp table and
 * rewrites lookup codes in rows whose Options is 5 into "code-description" text, using whichever
 * lookup source the field's layout points to. It then selects the rows with user names, readable
 * labels and text dates, newest first. Execute passes the built command to the data access
 * singleton and returns its DataSet.
 */
namespace LORLANIX.WinRecs
{
    using ClassInterfaces;
    using DataAccess;
    using System;
    using System.Data;
    using System.Text;

    /// <summary>
    /// Gets audit records related to a control file field
    /// </summary>
    internal static class cLoadControlFileAudit
    {
        /// <summary>
        /// Gets the audits
        /// </summary>
        /// <param name="userID">The user's ID</param>
        /// <param name="moduleID">The module the field is defined for</param>
        /// <param name="field">The field the audit are for</param>
        /// <returns>A data set containing a collection of audits</returns>
        public static DataSet Execute(long userID, eModuleID moduleID, cControlFileField field)
        {
            return cDataAccess.GetInstance().RetrieveStatement(Command(userID, moduleID, field));
        }

        private static ICommand Command(long userID, eModuleID moduleID, cControlFileField field)
        {
            StringBuilder s = new StringBuilder();

            // These hold the field's lookup ID, its layout record ID and the table name found for
            // that layout. They start as NULL, and each lookup branch below runs only when its
            // variable was filled.
            s.AppendLine("declare @LookupID int");
            s.AppendLine("declare @LookupLayOut int");
            s.AppendLine("declare @LookupTable varchar(100)");

            // Keeps the temp-table insert and the updates from reporting row counts, so they add
            // no messages ahead of the final select.
            s.AppendLine("set Nocount on");

            //All the audit records for this field and the user
            s.AppendLine("select a.* into #audit");
            // Rows flagged SaveAll = 1 are taken for every user; other rows are taken only when
            // they belong to @UserID. Working on a temp copy lets the updates below rewrite values
            // without touching the audit table.
            s.AppendLine("from [AUD_MaintenanceControlFileAudit] a");
            s.AppendLine("where AppID = @AppID and FieldID = @FieldID");
            s.AppendLine("    and (UserID = @UserID or SaveAll = 1)");

            // get the look up connect information (If there is any)
            s.AppendLine("select top 1 @LookupLayOut = LookupLayOut,  @LookupID = LookupID from FLD_Fields where FieldID = @FieldID and MainDataType = 5");

            // if the lookup layout is old then get data from LU_LookUps
            s.AppendLine("if @LookupID > 0 and @LookupLayOut = 1");
            // Runs when the field has a positive LookupID and layout 1. If FLD_Fields has no
            // matching row, both variables stay NULL, neither this test nor the layout test below
            // is true, and values are shown as stored. Values '', '0' or non-numeric become ''.
            // Any other value is read as a RecordID in LU_Lookups for this LookupID, and a value
            // with no match becomes NULL.
            s.AppendLine("    Update #audit ");
            s.AppendLine("    set OldValue = (case when OldValue in ('', '0') or isnumeric(OldValue) = 0 then ''");
            s.AppendLine("                         else (select top 1 UserCode + '-' + UserDescription from LU_Lookups where RecordID = cast(OldValue as int) and LookupID = @LookupID)");
            s.AppendLine("                    end),");
            s.AppendLine("        NewValue = (case when NewValue in ('', '0') or isnumeric(NewValue) = 0 then ''");
            s.AppendLine("                         else (select top 1 UserCode + '-' + UserDescription from LU_Lookups where RecordID = cast(NewValue as int) and LookupID = @LookupID)");
            s.AppendLine("                    end)");
            s.AppendLine("    where Options = 5");
            
            // Else need to find the lookup table
            s.AppendLine("else if @LookupLayOut > 1");
            s.AppendLine("begin");
            // For layouts above 1, the table name comes from the layout record, but only when that
            // record's UserCodeColumn is 'UserCode'. Otherwise @LookupTable stays NULL and neither
            // update below runs.
            s.AppendLine("    set @LookupTable = (select top 1 LookUpTableName from FLD_LookUpLayout where RecordID = @LookupLayOut and UserCodeColumn = 'UserCode')");

            // Postal codes are special
            s.AppendLine("    if @LookupTable = 'LU_PostalCodes' ");
            // LU_PostalCodes is matched on the text in ValidateCode instead of a numeric RecordID.
            // There is therefore no isnumeric test, and the shown value is the stored code itself
            // joined to the description.
            s.AppendLine("    Update #audit ");
            s.AppendLine("    set OldValue = (case when OldValue in ('', '0') then ''");
            s.AppendLine("                         else (select top 1 OldValue + '-' + UserDescription from LU_PostalCodes where ValidateCode = OldValue)");
            s.AppendLine("                    end),");
            s.AppendLine("        NewValue = (case when NewValue in ('', '0') then ''");
            s.AppendLine("                         else (select top 1 NewValue + '-' + UserDescription from LU_PostalCodes where ValidateCode = NewValue)");
            s.AppendLine("                    end)");
            s.AppendLine("    where Options = 5");

            // for all other tables
            s.AppendLine("    else if @LookupTable is not null ");
            // The table name is known only at run time and cannot be a variable in a static
            // statement, so the update is built as a string and run with exec. Quotes inside that
            // string are doubled, so '''' becomes '' once executed. #audit was created earlier in
            // this batch and stays visible inside the exec.
            s.AppendLine("    exec('Update #audit ");
            s.AppendLine("    set OldValue = (case when OldValue in ('''', ''0'') or isnumeric(OldValue) = 0 then ''''");
            s.AppendLine("                         else (select top 1 UserCode + ''-'' + UserDescription from ' + @LookupTable + ' where RecordID = cast(OldValue as int))");
            s.AppendLine("                    end),");
            s.AppendLine("        NewValue = (case when NewValue in ('''', ''0'') or isnumeric(NewValue) = 0 then ''''");
            s.AppendLine("                         else (select top 1 UserCode + ''-'' + UserDescription from ' + @LookupTable + ' where RecordID = cast(NewValue as int))");
            s.AppendLine("                    end)");
            s.AppendLine("    where Options = 5')");
            s.AppendLine("end");
            
            // Style 127 gives ISO 8601 text with a 'T' between date and time. Cutting it to 20
            // characters and removing 'T' and '.' leaves the date and the time to the second,
            // separated by a space. The order by below resolves DateChanged to this text, and its
            // year-first layout still sorts by time.
            s.AppendLine("select DateChanged = replace(replace(convert(varchar(20), DateChanged, 127), 'T', ' '), '.', ''), ");
            s.AppendLine("    Who = b.UserDescription,");
            s.AppendLine("    SaveAll = (case when SaveAll = 1 then 'Yes' else 'N' end),");
            // Options 1 to 4 have their own labels. Every other value, including the 5 whose
            // lookup codes were rewritten above, shows as 'Default Value'.
            s.AppendLine("    Field = (case Options when 1 then 'User Header' when 2 then 'Status' when 3 then 'Enable' when 4 then 'Visible' else 'Default Value' end),");
            // Status rows (Options 2) turn the stored '1' to '10' into a label and anything else
            // into ''. For Options 3 and 4, only '1' reads Yes and any other value reads No. Other
            // rows, including resolved lookup text, pass through unchanged. NewValue below uses
            // the same mapping.
            s.AppendLine("    OldValue = (case when Options =2 then (case OldValue when '1'  then 'System Require'     --SystemRequire = 1,");
            s.AppendLine("                                                         when '2'  then 'Hospital Require'   --HospitalRequire = 2,");
            s.AppendLine("                                                         when '3'  then 'Mandatory'          --CIHIError = 3,");
            s.AppendLine("                                                         when '4'  then 'Province Mandatory' --ProvinceError = 4,");
            s.AppendLine("                                                         when '5'  then 'Hospital Mandatory' --HospitalError = 5,");
            s.AppendLine("                                                         when '6'  then 'Warning'            --CIHIWarn = 6,");
            s.AppendLine("                                                         when '7'  then 'Province Warning'   --ProvinceWarn = 7,");
            s.AppendLine("                                                         when '8'  then 'Hospital Warning'   --HospitalWarn = 8,");
            s.AppendLine("                                                         when '9'  then 'Submit'             --CIHISubmit = 9,");
            s.AppendLine("                                                         when '10' then 'Province Submit'    --ProvinceSubmit = 10");
            s.AppendLine("                                                         else ''");
            s.AppendLine("                                            end)");
            s.AppendLine("                     when Options = 3 then (case when OldValue = '1' then 'Yes' else 'No' end)  --Enable");
            s.AppendLine("                     when Options = 4 then (case when OldValue = '1' then 'Yes' else 'No' end)  --Visible");
            s.AppendLine("                     else OldValue ");
            s.AppendLine("                end),");
            s.AppendLine("    NewValue = (case when Options =2 then (case NewValue when '1'  then 'System Require'     --SystemRequire = 1,");
            s.AppendLine("                                                         when '2'  then 'Hospital Require'   --HospitalRequire = 2,");
            s.AppendLine("                                                         when '3'  then 'Mandatory'          --CIHIError = 3,");
            s.AppendLine("                                                         when '4'  then 'Province Mandatory' --ProvinceError = 4,");
            s.AppendLine("                                                         when '5'  then 'Hospital Mandatory' --HospitalError = 5,");
            s.AppendLine("                                                         when '6'  then 'Warning'            --CIHIWarn = 6,");
            s.AppendLine("                                                         when '7'  then 'Province Warning'   --ProvinceWarn = 7,");
            s.AppendLine("                                                         when '8'  then 'Hospital Warning'   --HospitalWarn = 8,");
            s.AppendLine("                                                         when '9'  then 'Submit'             --CIHISubmit = 9,");
            s.AppendLine("                                                         when '10' then 'Province Submit'    --ProvinceSubmit = 10");
            s.AppendLine("                                                         else ''");
            s.AppendLine("                                            end)");
            s.AppendLine("                     when Options = 3 then (case when NewValue = '1' then 'Yes' else 'No' end)  --Enable");
            s.AppendLine("                     when Options = 4 then (case when NewValue = '1' then 'Yes' else 'No' end)  --Visible");
            s.AppendLine("                     else NewValue ");
            s.AppendLine("                end)");
            s.AppendLine("from #audit a");
            // The inner join drops audit rows whose Who has no matching USER_Profile RecordID, and
            // it supplies that profile's UserDescription as Who.
            s.AppendLine("    inner join USER_Profile b on a.Who = b.RecordID");
            s.AppendLine("where AppID = @AppID and FieldID = @FieldID");
            s.AppendLine("    and (UserID = @UserID or SaveAll = 1)");
            s.AppendLine("order by DateChanged desc");

            s.AppendLine("set Nocount off");

            cCommand cmd = new cCommand(eCommandType.TextStatement, s.ToString(), "");

            cmd.Parameters.Include(new cParameter("@AppID", ParameterDirection.Input, DbType.Int32, 1, ((int)moduleID).ToString()));
            cmd.Parameters.Include(new cParameter("@FieldID", ParameterDirection.Input, DbType.Int32, 1, field.FieldID.ToString()));
            cmd.Parameters.Include(new cParameter("@UserID", ParameterDirection.Input, DbType.Int32, 1, userID.ToString()));
         
            return cmd;
        }
    }
}
