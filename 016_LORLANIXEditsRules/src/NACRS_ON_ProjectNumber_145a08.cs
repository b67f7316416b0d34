/*
 * Runs ON145a08 for the record's fiscal year, passing the messages, the current file name and
 * path, all FieldEdits() entries of FK31203, and FK30014 at FieldEdit(1).
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ontario - Project Number – W14.5a.08</summary>
    public class NACRS_ON_ProjectNumber_145a08 : cEdit
    {

		/// <summary>
		/// Passes the module, the code "ON145a08" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_ON_ProjectNumber_145a08 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON145a08", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            if (ExternalOccurrence) { occurrenceNumber = 0; }

            // If Create returns null, ?. skips the call. The message list comes first here, then
            // the file name and the path.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_ProjectNumber_145a08(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename],
                                    Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentPath],
                                    Module.Fields["FK31203"].FieldEdits(),
                                    Module.Fields["FK30014"].FieldEdit(1));
        }
    }

}
