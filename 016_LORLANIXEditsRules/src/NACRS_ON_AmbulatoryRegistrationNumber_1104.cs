/*
 * Calls the fiscal-year ON_AmbulatoryRegistrationNumber_1104 check with the message list, the
 * current file name and FieldEdit(1) of FK30403 and FK30014.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Ontario - Ambulatory Registration Number – 11.0.4</summary>
    public class NACRS_ON_AmbulatoryRegistrationNumber_1104 : cEdit
    {
        /// <summary>
        /// The code handed to cEdit is "ON1104"; the module and the external-occurrence flag pass
        /// through unchanged.
        /// </summary>
        public NACRS_ON_AmbulatoryRegistrationNumber_1104 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON1104", externalOccurrence)
        {
        }


        public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
        {


            // If Create returns null, ?. skips the call and nothing is checked.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_AmbulatoryRegistrationNumber_1104(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30403"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1));
        }
    }

}
