using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 07 03 16 – Birth weight is less than “400”
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_Weight07_03_16 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_Weight07_03_16"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_Weight07_03_16(IModule module, bool externalOccurrence = false) : base(module,
            "07 03 16 MB", externalOccurrence) { }
        /// <summary>
        /// The check is record-level: birth weight and the date the client came from are read from
        /// occurrence 1 only.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The date the client came from is passed with the weight so the year logic can decide
            // whether the weight threshold applies. If the factory returns null, nothing is
            // reported.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_Weight07_03_16(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.Weight].FieldEdit(1),
				 Module.Fields[FieldKeysDAD.EntryCode].FieldEdit(1));
        }
    }
}
