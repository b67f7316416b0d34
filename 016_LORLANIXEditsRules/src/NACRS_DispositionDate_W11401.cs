/*
 * Delegates W11401 to the edit methods for the record's fiscal year, passing the message list, the
 * current file name and FieldEdit(1) of FK30502, FK30503, FK30305 and FK30306.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Disposition Date – W11.4.01</summary>
    public class NACRS_DispositionDate_W11401 : cEdit
    {
		/// <summary>
		/// Hands the module, the code "W11401" and the external-occurrence flag to cEdit; the body
		/// is empty.
		/// </summary>
		public NACRS_DispositionDate_W11401 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "W11401", externalOccurrence)
        {	
            
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {

            
            // When Create yields null, ?. skips the call and Validate returns having checked
            // nothing.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.DispositionDate_W11401(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                Module.Fields["FK30502"].FieldEdit(1),
                                Module.Fields["FK30503"].FieldEdit(1),
                                Module.Fields["FK30305"].FieldEdit(1),
                                Module.Fields["FK30306"].FieldEdit(1));

          ;}
    }
}
