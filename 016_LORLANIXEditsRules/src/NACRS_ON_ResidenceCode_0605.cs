/*
 * Calls the fiscal-year ON0605 check with the message list, the current file name and FieldEdit(1)
 * of FK30107 and FK30014.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ontario - Residence Code – 06.0.5</summary>
    public class NACRS_ON_ResidenceCode_0605 : cEdit
    {

        /// <summary>
        /// Passes the module, the code "ON0605" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ON_ResidenceCode_0605 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON0605", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {


              // If Create returns null for the fiscal year, ?. skips the call and nothing is
              // checked.
              NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_ResidenceCode_0605(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename],
                                     Module.Fields["FK30107"].FieldEdit(1),
                                     Module.Fields["FK30014"].FieldEdit(1));      
                                     
        }
    }
}
