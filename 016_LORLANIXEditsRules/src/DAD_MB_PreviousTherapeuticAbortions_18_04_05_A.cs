using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 04 05 – Number of previous therapeutic abortions not less than or equal to 20
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_PreviousTherapeuticAbortions_18_04_05_A : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_PreviousTherapeuticAbortions_18_04_05_A"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_PreviousTherapeuticAbortions_18_04_05_A(IModule module, bool externalOccurrence) : base(module,
            "18 04 05 MB A", externalOccurrence) { }
        /// <summary>
        /// Variant A of 18 04 05, paired with variant B on the same field but under a separate edit
        /// code.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is passed so the year logic can take the flagged file
            // into account. No logic for the fiscal year means no message is raised.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_PreviousTherapeuticAbortions_18_04_05_A(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousTherapeuticAbortions].FieldEdit(1));
        }
    }
}
