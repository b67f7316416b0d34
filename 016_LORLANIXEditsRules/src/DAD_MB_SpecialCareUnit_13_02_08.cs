using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 02 08 – Year of entry in special care unit is not equal to the reference year
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_SpecialCareUnit_13_02_08 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_SpecialCareUnit_13_02_08"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_SpecialCareUnit_13_02_08(IModule module, bool externalOccurrence) : base(module,
            "13 02 08 MB", externalOccurrence) { }
        /// <summary>
        /// The year of entry repeats per special care unit, so all occurrences are passed.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // An external call uses occurrence 0 so the year logic evaluates every unit entry.
            if (ExternalOccurrence) { occurrenceNumber = 0; }
            // Only the facility is limited to occurrence 1. A null factory result for the fiscal
            // year means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_SpecialCareUnit_13_02_08(messages, occurrenceNumber, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.SCUNumber].FieldEdits());
        }
    }
}
