/*
 * Delegates W11406 to the edit methods for the record's fiscal year, sending the messages, the
 * current file name and four fields read with FieldEdit(1).
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.06</summary>
    public class NACRS_DispositionDate_W11406 : cEdit
    {
        /// <summary>
        /// Hands the module, the code "W11406" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_DispositionDate_W11406 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11406", externalOccurrence)
        {	
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {
            // A null factory result makes ?. skip the call; otherwise the method gets FK30305,
            // FK30306, FK30210 and FK30211, in that order.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11406(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30305"].FieldEdit(1),
                                    Module.Fields["FK30306"].FieldEdit(1),
                                    Module.Fields["FK30210"].FieldEdit(1),
                                    Module.Fields["FK30211"].FieldEdit(1)); 


              
        }
    }
}
