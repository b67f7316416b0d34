using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 16 99 08 – Project code was not coded and there is a demonstration option code.
    /// </summary>
    public class DAD_SK_ProjectNumber_16_99_08 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_ProjectNumber_16_99_08"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_ProjectNumber_16_99_08(IModule module, bool externalOccurrence) : base(module,
            "16 99 08 SK", externalOccurrence) { }
        /// <summary>
        /// The project code repeats, so all its occurrences are passed.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external call uses occurrence 0 so the year logic checks every project code
            // occurrence.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // The ignore setting is forwarded with the code list. A null factory result skips the
            // check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ProjectNumber_16_99_08(messages, occurrenceNumber, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.ModuleElement.RecordElement[eRecordSettingKey.IgnoreEdit_04_13_01_AndOr_04_15_16], Module.Fields[FieldKeysDAD.ProjectNumber].FieldEdits());
        }
    }
}
