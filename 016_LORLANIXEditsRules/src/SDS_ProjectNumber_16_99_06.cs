using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// EditNumber: 16 99 06
    /// Edit Method: SDS_ProjectNumber_16_99_06
    /// From 002 ValidateFormat: FieldItem [3706] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3707] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3708] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3709] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3710] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3712] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3711] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3713] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3714] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3715] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3716] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3717] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3718] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3719] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3720] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3723] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3724] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3725] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3726] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3727] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3728] Blank or 0
    /// From 002 ValidateFormat: FieldItem [3729] Blank or 0
    /// </summary>
    public class SDS_ProjectNumber_16_99_06 : cEdit
    {
        /// <summary>
        /// Blank-or-zero format edit spanning the project fields from FK21703 to FK21729. FK21721
        /// and FK21722 are absent from both the summary's list and the arguments, so the key
        /// sequence has a gap. The fields carry no labels here, so the position of each argument
        /// alone decides which parameter receives it. The data-access method must accept exactly
        /// twenty-five field-edit collections after messages and the occurrence number, in
        /// ascending key order.
        /// </summary>
        public SDS_ProjectNumber_16_99_06(IModule module, bool externalOccurrence)
            : base(module, "16 99 06", externalOccurrence)
        {

        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The checks are chosen by fiscal year; a null result means the whole blank-or-zero
            // check is skipped for the record.
            DAD_EditMethodsBase DAD = DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear);
            // Keys ascend from FK21703 to FK21729 with FK21721 and FK21722 skipped; inserting or
            // reordering one shifts every later parameter by one.
            DAD?.ProjectNumber_16_99_06(messages, occurrenceNumber,
                                         Module.Fields["FK21703"].FieldEdits(),
                                         Module.Fields["FK21704"].FieldEdits(),
                                         Module.Fields["FK21705"].FieldEdits(),
                                         Module.Fields["FK21706"].FieldEdits(),
                                         Module.Fields["FK21707"].FieldEdits(),
                                         Module.Fields["FK21708"].FieldEdits(),
                                         Module.Fields["FK21709"].FieldEdits(),
                                         Module.Fields["FK21710"].FieldEdits(),
                                         Module.Fields["FK21711"].FieldEdits(),
                                         Module.Fields["FK21712"].FieldEdits(),
                                         Module.Fields["FK21713"].FieldEdits(),
                                         Module.Fields["FK21714"].FieldEdits(),
                                         Module.Fields["FK21715"].FieldEdits(),
                                         Module.Fields["FK21716"].FieldEdits(),
                                         Module.Fields["FK21717"].FieldEdits(),
                                         Module.Fields["FK21718"].FieldEdits(),
                                         Module.Fields["FK21719"].FieldEdits(),
                                         Module.Fields["FK21720"].FieldEdits(),
                                         Module.Fields["FK21723"].FieldEdits(),
                                         Module.Fields["FK21724"].FieldEdits(),
                                         Module.Fields["FK21725"].FieldEdits(),
                                         Module.Fields["FK21726"].FieldEdits(),
                                         Module.Fields["FK21727"].FieldEdits(),
                                         Module.Fields["FK21728"].FieldEdits(),
                                         Module.Fields["FK21729"].FieldEdits());
        }
    }
}
