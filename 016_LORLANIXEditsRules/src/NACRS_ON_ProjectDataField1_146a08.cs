/*
 * Checks ON146a08 over repeated entries. After setting the occurrence number, Validate hands the
 * fiscal-year method the file name, the messages, the occurrence number, the current path, all
 * FieldEdits() of FK31203 and FK31204, and FK30014.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ontario - Project Data Field 1 – W14.6a.08</summary>
    public class NACRS_ON_ProjectDataField1_146a08 : cEdit
    {
        
        /// <summary>
        /// Passes the module, the code "ON146a08" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ON_ProjectDataField1_146a08 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON146a08", externalOccurrence)
        {
		}


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        
        {

            // With ExternalOccurrence set, the incoming occurrence number, for example 5, is sent
            // on as 0.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
              
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_ProjectDataField1_146a08(Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentPath],
                                    Module.Fields["FK31203"].FieldEdits(),
                                    Module.Fields["FK31204"].FieldEdits(),
                                    Module.Fields["FK30014"].FieldEdit(1));     


        }
    }

}
