/*
 * Blank checks ROI 000001 and ROI 000002 for the requester ID and request received fields. Each
 * Validate ignores the occurrence number it is given and reads occurrence 1 of its field. It then
 * delegates to the object ROI_EditMethodFactory returns for the record's fiscal year, and that
 * object writes any result into messages.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utils.Logging;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class ROI_RequesterID_CheckBlank :
    cEdit
    {
        public ROI_RequesterID_CheckBlank(IModule module, bool externalOccurrence) : base(module, "ROI 000001", externalOccurrence)
        {
        }

        public override void Validate(System.Int32 occurrenceNumber, IMessages messages)
        {
            // The fiscal year is read on each Validate call and passed to Create.
            ROI_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).Requester_CheckBlank(messages,
                    Module.Fields["FK2080302"].FieldEdit(1) );
        }
    }

    public class ROI_RequesterReceived_CheckBlank :
    cEdit
    {
        public ROI_RequesterReceived_CheckBlank(IModule module, bool externalOccurrence) : base(module, "ROI 000002", externalOccurrence)
        {
        }

        public override void Validate(System.Int32 occurrenceNumber, IMessages messages)
        {
            ROI_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear).RequesterReceived_CheckBlank(messages,
                    Module.Fields["FK2080404"].FieldEdit(1));
        }
    }

}
