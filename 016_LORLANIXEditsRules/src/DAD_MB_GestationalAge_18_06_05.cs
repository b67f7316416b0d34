using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 18 06 05 – Invalid gestational age code.
    /// </summary> 
    /// <seealso cref="cEdit" />
    public class DAD_MB_GestationalAge_18_06_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_MB_GestationalAge_18_06_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_MB_GestationalAge_18_06_05(IModule module, bool externalOccurrence) : base(module,
            "18 06 05 MB", externalOccurrence) { }
        /// <summary>
        /// The gestational age code is checked from occurrence 1 only, and the occurrence number is
        /// unused.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Code validity is decided by the year logic, which also gets the maternity-file
            // setting. If no rule exists for the fiscal year, no message is raised.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MB_GestationalAge_18_06_05(messages, 
				 Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1),
				 Module.ModuleElement.RecordElement[eRecordSettingKey.MaternityFileWithOtnDpinInError],
				 Module.Fields[FieldKeysDAD.GestationalAge].FieldEdit(1));
        }
    }
}
