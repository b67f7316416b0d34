using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 04 13 16 – Date patient left the emergency department
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_DatePatientLeftED_04_13_16 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_DatePatientLeftED_04_13_16"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_DatePatientLeftED_04_13_16(IModule module, bool externalOccurrence = false) : base(module,
            "04 13 16 MB", externalOccurrence) { }
        /// <summary>
        /// The check is record-level, so the occurrence number is ignored and only occurrence 1 of
        /// each field is read.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // If no logic exists for the fiscal year, no message is raised. The two dates are
            // passed in this order (date left, then date came from), and the year method's
            // parameter order must match.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_DatePatientLeftED_04_13_16(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.IgnoreEdit_04_13_01_AndOr_04_15_16],
				 Module.Fields[FieldKeysDAD.DatePatientLeftED].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1));
        }
    }
}
