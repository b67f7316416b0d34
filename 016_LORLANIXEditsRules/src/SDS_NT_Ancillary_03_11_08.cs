/*
 * Edit rule 03 11 08 NT passes FK20014 and the seventeen fields FK20211 through FK20227, each read
 * at occurrence 1, to one check in the method set chosen by the record's fiscal year. The
 * SDS_AncillaryField rules check those same seventeen fields one at a time, while this rule hands
 * them to the callee together.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 03 11 08 NT - Effective 01/04/2014
    /// </summary>
    public class SDS_NT_Ancillary_03_11_08 : cEdit
    {
        /// <summary>
        /// Base Field Constructor
        /// </summary>
        public SDS_NT_Ancillary_03_11_08(IModule module,  bool externalOccurrence) :
                    base(module,  "03 11 08 NT", externalOccurrence) { }

        /// <summary>
        /// Validates the edit
        /// </summary>
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Arguments are positional, so FK20211 to FK20227 must stay in ascending order after
            // FK20014; adding or dropping one shifts every later value into the wrong parameter
            // unless the callee changes too. The occurrence number is not used, and a null method
            // set skips the call.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.NT_Ancillary_03_11_08(messages,
                Module.Fields["FK20014"].FieldEdit(1),
                Module.Fields["FK20211"].FieldEdit(1),
                Module.Fields["FK20212"].FieldEdit(1),
                Module.Fields["FK20213"].FieldEdit(1),
                Module.Fields["FK20214"].FieldEdit(1),
                Module.Fields["FK20215"].FieldEdit(1),
                Module.Fields["FK20216"].FieldEdit(1),
                Module.Fields["FK20217"].FieldEdit(1),
                Module.Fields["FK20218"].FieldEdit(1),
                Module.Fields["FK20219"].FieldEdit(1),
                Module.Fields["FK20220"].FieldEdit(1),
                Module.Fields["FK20221"].FieldEdit(1),
                Module.Fields["FK20222"].FieldEdit(1),
                Module.Fields["FK20223"].FieldEdit(1),
                Module.Fields["FK20224"].FieldEdit(1),
                Module.Fields["FK20225"].FieldEdit(1),
                Module.Fields["FK20226"].FieldEdit(1),
                Module.Fields["FK20227"].FieldEdit(1));
        }
    }
}
