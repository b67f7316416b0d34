using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Service Is Special Care Nursery (SN) When Respiratory Status Is Missing And Institution Created Is CIHI
    /// </summary>
	public class DAD_TransferService_08_01_04: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "08 01 04", which can run as an external-occurrence
        /// rule.
        /// </summary>
        public DAD_TransferService_08_01_04(IModule module, bool externalOccurrence)
			: base(module, "08 01 04", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // In an external run the rule is evaluated once for the record rather than for one
            // service row.
            if (ExternalOccurrence)
            {
                // Zero replaces the caller's row number in that case.
                occurrenceNumber = 0;
            }

            // The admission category comes from record settings; the service list and one
            // first-occurrence field come from the abstract fields.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .TransferService_08_01_04(messages, occurrenceNumber, Module.ModuleElement.RecordElement[eRecordSettingKey.DAD_ADMISSIONCATEGORY], Module.Fields["FK10903"].FieldEdits(), Module.Fields["FK10014"].FieldEdit(1));
        }
    }
}
