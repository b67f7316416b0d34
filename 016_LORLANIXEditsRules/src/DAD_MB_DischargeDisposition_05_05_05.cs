using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 05 05 05 – Invalid discharge disposition code
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_DischargeDisposition_05_05_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_DischargeDisposition_05_05_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_DischargeDisposition_05_05_05(IModule module, bool externalOccurrence) : base(module,
            "05 05 05 MB", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the facility and of the discharge disposition code is checked. The
        /// occurrence number is unused.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // A null factory result means this fiscal year has no rule, so the record passes
            // silently. Facility is passed so the year logic can limit the check by facility.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_DischargeDisposition_05_05_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.DischargeDisposition].FieldEdit(1));
        }
    }
}
