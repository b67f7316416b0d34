using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 17 70
    /// Edit Method: SDS_ProjectField17_16_17_70
    /// From 001 ValidateQuarter: ((Qtr = 1) AND FieldItem [3720] = "" AND FieldItem [3719] = "" AND FieldItem [3723] = "" AND FieldItem [3724] = "" AND FieldItem [3725] = "" AND FieldItem [3726] = "" AND FieldItem [3727] = "" AND FieldItem [3728] = "" AND FieldItem [3729] = "")
    /// </summary>
    public class SDS_ProjectField17_16_17_70 : cEdit
    {
        /// <summary>
        /// First-quarter edit requiring Section8 and the Section7, 9 and 10 groups all to be blank,
        /// so every one is passed.
        /// </summary>
        public SDS_ProjectField17_16_17_70(IModule module, bool externalOccurrence)
            : base(module, "16 17 70", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Section8 is the field under test and goes first; the rest follow in the order listed
            // in the summary.
            DAD?.ProjectField17_16_17_70(messages, occurrenceNumber,
                                         Module.Fields["FK21720"].FieldEdits(),  // Section8
                                         Module.Fields["FK21703"].FieldEdits(),  // ReportingStatus
                                         Module.Fields["FK21719"].FieldEdits(),  // Section7
                                         Module.Fields["FK21723"].FieldEdits(),  // Section9
                                         Module.Fields["FK21724"].FieldEdits(),  // Section9A
                                         Module.Fields["FK21725"].FieldEdits(),  // Section9B
                                         Module.Fields["FK21726"].FieldEdits(),  // Section10
                                         Module.Fields["FK21727"].FieldEdits(),  // Section10A
                                         Module.Fields["FK21728"].FieldEdits(),  // Section10B
                                         Module.Fields["FK21729"].FieldEdits()); // Section10C
        }
    }
}
