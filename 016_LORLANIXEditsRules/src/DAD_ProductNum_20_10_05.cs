using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
	/// <summary>
	/// The class name says 20_10_05, but the rule code passed to the base class is "20 10 15". Code
	/// that looks up this rule must use "20 10 15".
	/// </summary>
	public class DAD_ProductNum_20_10_05 : cEdit
	{
		public DAD_ProductNum_20_10_05(IModule module, bool externalOccurrence) : base(module, "20 10 15", externalOccurrence)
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
