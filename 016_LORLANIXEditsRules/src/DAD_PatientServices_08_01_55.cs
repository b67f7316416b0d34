using LORLANIX.ClassInterfaces;
using System.Reflection;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Patient Service Change (MIS 10) 1 is Valid When the First Patient Service Is Emergency Department (ED) And Institution Created Is CIHI
    /// </summary>
	public class DAD_PatientServices_08_01_55: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "08 01 55", which reads every service occurrence.
        /// </summary>
        public DAD_PatientServices_08_01_55(IModule module, bool externalOccurrence)
			: base(module, "08 01 55", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No occurrence number is passed, so the logic sees the full service list and picks
            // out which entry to test itself.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .PatientServices_08_01_55(messages, Module.Fields["FK10903"].FieldEdits());
        }
    }
}
