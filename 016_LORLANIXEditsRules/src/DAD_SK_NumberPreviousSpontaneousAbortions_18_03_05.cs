using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 03 05 – Number of previous spontaneous abortions not less than or equal to 20
    /// </summary>
    /// <seealso cref="cEdit" />
    public class DAD_SK_NumberPreviousSpontaneousAbortions_18_03_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_NumberPreviousSpontaneousAbortions_18_03_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_NumberPreviousSpontaneousAbortions_18_03_05(IModule module, bool externalOccurrence) : base(module,
            "18 03 05 SK", externalOccurrence) { }
        /// <summary>
        /// Only occurrence 1 of the previous spontaneous abortions count is read, and the
        /// occurrence number is unused.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The maternity-file setting is forwarded so the year logic can act on a flagged file.
            // No year logic means no message.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_NumberPreviousSpontaneousAbortions_18_03_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.NumberPreviousSpontaneousAbortions].FieldEdit(1));
        }
    }
}
