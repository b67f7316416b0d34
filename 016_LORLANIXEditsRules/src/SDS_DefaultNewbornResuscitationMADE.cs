/*
 * When the occurrence number is positive and FK22105 holds exactly "Y", sets each of the six
 * fields FK22106 to FK22111 to the lookup record ID that GetLookUpRecordID finds for "N". Any
 * other FK22105 value leaves all six fields as they are.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_DefaultNewbornResuscitationMADE : cFunction
    {
        public SDS_DefaultNewbornResuscitationMADE(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_DefaultNewbornResuscitation")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                if (this.Module.Fields["FK22105"].FieldElements[1][eFieldValueKey.System] == "Y")
                {
                    // Each call passes that same field's element, so the "N" ID is resolved
                    // separately for each of the six fields rather than once for all of them.
                    this.Module.Fields["FK22106"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetLookUpRecordID(this.Module.Fields["FK22106"].FieldElements[1], "N");
                    this.Module.Fields["FK22107"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetLookUpRecordID(this.Module.Fields["FK22107"].FieldElements[1], "N");
                    this.Module.Fields["FK22108"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetLookUpRecordID(this.Module.Fields["FK22108"].FieldElements[1], "N");
                    this.Module.Fields["FK22109"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetLookUpRecordID(this.Module.Fields["FK22109"].FieldElements[1], "N");
                    this.Module.Fields["FK22110"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetLookUpRecordID(this.Module.Fields["FK22110"].FieldElements[1], "N");
                    this.Module.Fields["FK22111"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetLookUpRecordID(this.Module.Fields["FK22111"].FieldElements[1], "N");
                }
            }
        }
    }
}
