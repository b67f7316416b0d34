/*
 * Runs the "01 10 16 YT" edit by passing the FK10014, FK10022, FK10306 and FK10305 values to the
 * rule object for the record's fiscal year.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class DAD_YT_RegisterNumber_01_10_16 : cEdit
    {
        /// <summary>
        /// Because externalOccurrence defaults to false, callers may construct this edit with only
        /// the module.
        /// </summary>
        public DAD_YT_RegisterNumber_01_10_16(IModule module, bool externalOccurrence = false)
            : base(module, "01 10 16 YT", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            var editMethods = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // FK10306 is passed before FK10305. The arguments are positional, so this order must
            // match the rule's parameters. A null factory result skips the rule.
            editMethods?.YT_RegisterNumber_01_10_16(
                messages,
                Module.Fields["FK10014"].FieldEdit(1),
                Module.Fields["FK10022"].FieldEdit(1),
                Module.Fields["FK10306"].FieldEdit(1),
                Module.Fields["FK10305"].FieldEdit(1)
            );
        }
    }
}
