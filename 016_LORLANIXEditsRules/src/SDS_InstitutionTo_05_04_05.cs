/*
 * Two edit rules for 05 04 05 pass FK20404 and FK20405, both read at occurrence 1, to the
 * fiscal-year method set from DAD_EditMethodFactory. The C rule uses these two fields alone; the D
 * rule also passes the record's Source setting ahead of them, so its callee receives the record's
 * source as well as the field values.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 05 04 05 C - Effective 01/04/2014
    /// </summary>
    public class SDS_InstitutionTo_05_04_05_C : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_InstitutionTo_05_04_05_C(IModule module,  bool externalOccurrence) :
                    base(module,  "05 04 05C", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are positional: FK20404 must come before FK20405 to line up with the
            // callee's parameters, and a null method set skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_05_C(messages,
                Module.Fields["FK20404"].FieldEdit(1),
                Module.Fields["FK20405"].FieldEdit(1));
        }
    }
    /// <summary>
    /// 05 04 05 D - Effective 01/04/2014
    /// </summary>
    public class SDS_InstitutionTo_05_04_05_D : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_InstitutionTo_05_04_05_D(IModule module,  bool externalOccurrence) :
                    base(module,  "05 04 05D", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Source is read from the record's settings by key, not from Module.Fields, and goes
            // in as the second argument, before both field values; the occurrence number is not
            // used.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.InstitutionTo_05_04_05_D(messages,
                Module.ModuleElement.RecordElement[eRecordSettingKey.Source],
                Module.Fields["FK20404"].FieldEdit(1),
                Module.Fields["FK20405"].FieldEdit(1));
        }
    }
}
