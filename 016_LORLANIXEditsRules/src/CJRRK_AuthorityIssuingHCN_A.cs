using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

/// <summary>
/// Cruciate Retaining Primary Knee Edit 10a: Authority Issuing HCN 
/// </summary> 
namespace LORLANIX.EditsRules
{
    public class CJRRK_AuthorityIssuingHCN_A : cEdit
    {
        public CJRRK_AuthorityIssuingHCN_A (IModule module, bool externalOccurrence) : base(module, "10a", externalOccurrence) { }
        /// <summary>
        /// Authority Issuing HCN: inconsistent with Patient's Province of Residence
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Edit 10a calls rule 10_2 while edit 10b calls 10_1. Keep this pairing when
            // renumbering, because the message code and the rule differ here.
            CJRR_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AuthorityIssuingHCN_10_2(messages, Module.Fields["FK50114"].FieldEdit());
        }
    }
}
