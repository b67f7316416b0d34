using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 04 05 – Number of previous therapeutic abortions not less than or equal to 20
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousTherapeuticAbortions_18_04_05_B : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousTherapeuticAbortions_18_04_05_B"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousTherapeuticAbortions_18_04_05_B(IModule module, bool externalOccurrence) : base(module,
            "18 04 05 MB B", externalOccurrence) { }
        /// <summary>
        /// Variant B of 18 04 05, reporting under "18 04 05 MB B".
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The inputs are identical to variant A, and the difference lies only in the year
            // method called. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTherapeuticAbortions_18_04_05_B(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousTherapeuticAbortions].FieldEdit(1));
        }
    }
}
