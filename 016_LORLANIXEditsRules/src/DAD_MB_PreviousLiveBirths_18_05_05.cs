using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 05 05 – Number of previous live births not less than or equal to 20
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousLiveBirths_18_05_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousLiveBirths_18_05_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousLiveBirths_18_05_05(IModule module, bool externalOccurrence) : base(module,
            "18 05 05 MB", externalOccurrence) { }
        /// <summary>
        /// This check has no A or B variant. It reads occurrence 1 of the previous live births
        /// count only.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // As with the other delivery-history checks, the maternity-file setting is forwarded.
            // A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousLiveBirths_18_05_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousLiveBirths].FieldEdit(1));
        }
    }
}
