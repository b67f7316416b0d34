/*
 * When the parent record type is "MB" and the occurrence number is positive, copies the FK21907
 * system value into FK22116. The copy happens only while FK22116 is enabled; a disabled FK22116
 * keeps its value.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    public class SDS_DefaultGestationMADE : cFunction
    {
        public SDS_DefaultGestationMADE(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_DefaultGestationMADE")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.ParentRecordType] == "MB" &&
                occurrenceNumber > 0)
            {
                if (this.Module.Fields["FK22116"].FieldElements[1].FieldEnabled == eFieldEnabled.Enable)
                {
                    this.Module.Fields["FK22116"].FieldElements[1][eFieldValueKey.System] =
                        this.Module.Fields["FK21907"].FieldElements[1][eFieldValueKey.System];
                }
            }
        }
    }
}
