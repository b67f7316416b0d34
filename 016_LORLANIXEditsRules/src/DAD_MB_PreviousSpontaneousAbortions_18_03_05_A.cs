using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 03 05 – Number of previous spontaneous abortions not less than or equal to 20
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousSpontaneousAbortions_18_03_05_A : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousSpontaneousAbortions_18_03_05_A"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousSpontaneousAbortions_18_03_05_A(IModule module, bool externalOccurrence) : base(module,
            "18 03 05 MB A", externalOccurrence) { }
        /// <summary>
        /// Variant A of 18 03 05. It is record-level and reads occurrence 1 only, ignoring the
        /// occurrence number.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file error setting is forwarded unchanged. A null result from the
            // factory for the fiscal year skips this check entirely.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousSpontaneousAbortions_18_03_05_A(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousSpontaneousAbortions].FieldEdit(1));
        }
    }
}
