/*
 * Delegates ON0217 to the edit methods for the record's fiscal year, passing the messages, the
 * current file name and FieldEdit(1) of FK30102, FK30104 and FK30014.
 */
using LORLANIX.Utility;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utils.Logging;


namespace LORLANIX.EditsRules
{
    /// <summary>Edit Name: Health Card Number – 02.1.07</summary>
    public class NACRS_ON_HealthCareNumber_0217 : cEdit
    {
			/// <summary>
			/// Passes the module, the code "ON0217" and the external-occurrence flag to cEdit.
			/// </summary>
			public NACRS_ON_HealthCareNumber_0217 (LORLANIX.ClassInterfaces.IModule module, bool externalOccurrence) : base(module, "ON0217", externalOccurrence)
			{
			}


			public override void Validate (int occurrenceNumber, LORLANIX.ClassInterfaces.IMessages messages)
			{

               // A null from Create makes ?. skip the call, so nothing is checked.
               NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ON_HealthCareNumber_0217(messages, Module.ModuleElement.RecordElement[eRecordSettingKey.prCurrentFilename], 
                                    Module.Fields["FK30102"].FieldEdit(1),
                                    Module.Fields["FK30104"].FieldEdit(1),
                                    Module.Fields["FK30014"].FieldEdit(1));
			}
    }

}
