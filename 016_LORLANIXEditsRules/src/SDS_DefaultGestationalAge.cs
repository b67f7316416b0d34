/*
 * Does the reverse of SDS_DefaultGestationMADE. When the parent record type is "MB" and the
 * occurrence number is positive, copies FK22116 into FK21907, provided FK21907 is enabled;
 * otherwise FK21907 is left alone.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_DefaultGestationalAge : cFunction
    {
        public SDS_DefaultGestationalAge(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_DefaultGestationalAge")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.ParentRecordType] == "MB" &&
                occurrenceNumber > 0)
            {
                if (this.Module.Fields["FK21907"].FieldElements[1].FieldEnabled == eFieldEnabled.Enable)
                {
                    this.Module.Fields["FK21907"].FieldElements[1][eFieldValueKey.System] =
                        this.Module.Fields["FK22116"].FieldElements[1][eFieldValueKey.System];
                }
            }
        }
    }
}
