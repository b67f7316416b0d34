using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// The rule code passed to the base class is "20 10 05", matching the class name and the method
	/// it calls.
	/// </summary>
	public class DAD_ProductNum_20_10_05 : cEdit
	{
		public DAD_ProductNum_20_10_05(IModule module, bool externalOccurrence) : base(module, "20 10 05", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            if (this.ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }

            // Only FK12960 is checked.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.ProductNum_20_10_05(messages, occurrenceNumber,
this.Module.ModuleElement.RecordElement[eRecordSettingKey.RecordTypePosition],
this.Module.Fields["FK12960"].FieldEdits());
        }

    }
}
