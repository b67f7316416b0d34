using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 06 05 – Responsbility for Payment Code is not valid for Eligibility Code
    /// </summary>
    public class DAD_SK_ResponsibilityForPayment_03_06_05 : cEdit
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DAD_SK_ResponsibilityForPayment_03_06_05"/> class.
        /// </summary>
        /// <param name="module">The module.</param>
        /// <param name="externalOccurrence">if set to <c>true</c> [external occurrence].</param>
        public DAD_SK_ResponsibilityForPayment_03_06_05(IModule module, bool externalOccurrence) : base(module,
            "03 06 05 SK", externalOccurrence) { }
        /// <summary>
        /// The check is record-level. The payment code and eligibility code are each read from
        /// occurrence 1.
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument order is the payment code, then the eligibility code it is validated
            // against. A null factory result skips the check.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.SK_ResponsibilityForPayment_03_06_05(messages, Module.Fields[FieldKeysDAD.InstitutionNumber].FieldEdit(1), Module.Fields[FieldKeysDAD.ResponsibleForPayment].FieldEdit(1), Module.Fields[FieldKeysDAD.HCNProvince].FieldEdit(1));
        }
    }
}
