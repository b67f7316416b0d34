/*
 * Delegates W11411 to the edit methods for the record's fiscal year with the messages, the current
 * file name and FieldEdit(1) of FK30305, FK30306, FK30502 and FK30503.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.11</summary>
    public class NACRS_DispositionDate_W11411 : cEdit
    {
        /// <summary>
        /// Hands the module, the code "W11411" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11411 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11411", externalOccurrence)
        {	
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // If Create returns null, ?. skips the call and nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11411(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30502"].FieldEdit(1),
                                    Module.Fields["FK30503"].FieldEdit(1));
        }
    }
}
