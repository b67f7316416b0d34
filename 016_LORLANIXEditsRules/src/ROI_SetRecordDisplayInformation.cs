/*
 * Builds a one-line record summary from occurrence 1 of four fields, using their display text and
 * descriptions rather than stored values. Execute builds it only for occurrence numbers above
 * zero.
 */
using System.Linq;
using System.Text;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_SetRecordDisplayInformation : cFunction
    {

        public ROI_SetRecordDisplayInformation(IModule module)
            :
            base(module, "ROI_RecordInfo")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                RecordInformation();
            }
        }

        private void RecordInformation()
        {
            StringBuilder sbInformation = new StringBuilder();

            // The pieces join as "A - B: C - D: E - ", with each part followed by its separator,
            // the last one included.
            sbInformation.Append(Module.Fields["FK2080107"].FieldElements[1][eFieldValueKey.Display] + " - ");
            sbInformation.Append(Module.Fields["FK2080202"].FieldElements[1][eFieldValueKey.Display] + ": ");
            sbInformation.Append(Module.Fields["FK2080202"].FieldElements[1][eFieldValueKey.Description] + " - ");
            sbInformation.Append(Module.Fields["FK2080302"].FieldElements[1][eFieldValueKey.Display] + ": ");
            sbInformation.Append(Module.Fields["FK2080303"].FieldElements[1][eFieldValueKey.Description] + " - ");
        }

    }
}
