/*
 * Runs edit 07 03 52 by passing the integer institution type plus the values of FK10502 and
 * FK10306 to the edit method for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Birth Weight Is Blank When Patient Is Newborn
    /// </summary>
	public class DAD_Weight_07_03_52: cEdit
	{
        public DAD_Weight_07_03_52(IModule module, bool externalOccurrence = false)
			: base(module, "07 03 52", externalOccurrence)
		{
		}

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The institution type is a record setting and is parsed with
            // cCommonMethods.ParseInteger before the call. occurrenceNumber is not passed on.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?
                .Weight_07_03_52(messages, cCommonMethods.ParseInteger(Module.ModuleElement.RecordElement[eRecordSettingKey.InstitutionType]), Module.Fields["FK10502"].FieldEdit(1), Module.Fields["FK10306"].FieldEdit(1));
        }
    }
}
