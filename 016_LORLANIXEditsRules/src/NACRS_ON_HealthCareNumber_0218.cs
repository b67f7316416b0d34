/*
 * Runs the fiscal-year ON0218 check on FK30102, FK30104, FK30103 and FK30014, each read with
 * FieldEdit(1), with the message list and the current file name.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Health Card Number – 02.1.08</summary>
    public class NACRS_ON_HealthCareNumber_0218 : cEdit
    {
        /// <summary>
        /// Passes the module, the code "ON0218" and the external-occurrence flag to cEdit.
        /// </summary>
        public NACRS_ON_HealthCareNumber_0218 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON0218", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {


            // Unlike ON0217 and ON0219, FK30103 is inserted third, before FK30014, so the argument
            // positions differ.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_HealthCareNumber_0218(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30102"].FieldEdit(1),
                                    Module.Fields["FK30104"].FieldEdit(1),
                                    Module.Fields["FK30103"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1));
        }
    }

}
