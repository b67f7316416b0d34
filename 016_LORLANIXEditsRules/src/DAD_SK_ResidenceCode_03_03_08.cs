using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 03 08 – Residence Code is not valid for the establishment type.
    /// </summary>
    public class DAD_SK_ResidenceCode_03_03_08 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_ResidenceCode_03_03_08"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_ResidenceCode_03_03_08(IModule module, bool externalOccurrence) : base(module,
            "03 03 08 SK", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the residence code is checked, together with the facility.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The facility is passed because validity depends on the establishment type. No year
            // logic means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ResidenceCode_03_03_08(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.ResidenceCode].FieldEdit(1));
        }
    }
}
