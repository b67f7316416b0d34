/*
 * Calls the fiscal-year W7301 check with the message list, the current file name and FieldEdit(1)
 * of FK31007, its only field.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;

namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Gestational Age – W7.3.1</summary>
    public class NACRS_GestationalAge_W7301 : cEdit
    {
		/// <summary>
		/// Passes the module, the code "W7301" and the external-occurrence flag to cEdit.
		/// </summary>
		public NACRS_GestationalAge_W7301 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W7301", externalOccurrence)
        {	
            
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {


            // A null from Create makes ?. skip the check.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.GestationalAge_W7301(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                        Module.Fields["FK31007"].FieldEdit(1));
        }
    }
}
