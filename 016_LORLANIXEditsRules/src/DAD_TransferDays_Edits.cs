using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// DAD Transfer Days Edits
    /// Cannot add edits in the middle,
    /// edit ids need to match error codes
    /// </summary>
    public class DAD_TransferDays_Edits : cEdits
    {
        /// <summary>
        /// The cesarean section rule 02_02_55 is first, although its number comes from a different
        /// group.
        /// </summary>
        public DAD_TransferDays_Edits(IModule module)
        {
            Include(new DAD_TransferDays_02_02_55(module, false));// Cesarean section * invalid code
            // The transfer service and 08_03_16 rules are also included by
            // DAD_PatientService_Edits.
            Include(new DAD_TransferService_08_01_16(module, false));//Transfer service required
            Include(new DAD_TransferDays_08_03_16(module, false));// M.H. Days * is required
            Include(new DAD_TransferDays_08_03_06(module, false));// Admit > 'from services

        }
    }
}
