using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Birth Weight Is In ICU/SCN For More Than 28 Days And Not Blank And Not 20 Weeks
    /// </summary>
	public class DAD_Weight_07_03_05_B: cEdit
	{
        /// <summary>
        /// Registers this rule under edit code "07 03 05b". It differs from "07 03 05a" in also
        /// taking the institution type.
        /// </summary>
        public DAD_Weight_07_03_05_B(IModule module, bool externalOccurrence = false)
			: base(module, "07 03 05b", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The parsed institution type goes first, then the weight field. A null factory result
            // for the fiscal year skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_07_03_05_B(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionType]), Module.Fields["FK10502"].FieldEdit(1));
        }
    }
}
