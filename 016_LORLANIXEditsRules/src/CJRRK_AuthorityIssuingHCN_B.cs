using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 10b: Authority Issuing HCN 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_AuthorityIssuingHCN_B : cEdit
    {
        public CJRRK_AuthorityIssuingHCN_B (IModule module, bool externalOccurrence) : base(module, "10b", externalOccurrence) { }
        /// <summary>
        /// Authority Issuing HCN: not valid
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 10b runs rule 10_1 on the FK50114 field alone. Nothing runs when the factory
            // has no rule set for the record's fiscal year.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AuthorityIssuingHCN_10_1(messages, Module.Fields["FK50114"].FieldEdit());
        }
    }
}
