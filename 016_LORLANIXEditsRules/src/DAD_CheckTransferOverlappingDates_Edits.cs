/*
 * Builds the transfer-overlap edit set: one edit checks transfer in/out dates, the other
 * date-times, both without external occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules;

public class DAD_CheckTransferOverlappingDates_Edits : cEdits
{
    public DAD_CheckTransferOverlappingDates_Edits(IModule module)
    {
        this.Include(new DAD_CheckOverlappingDate_TransferInOut(module, false));  // not external occurrence
        this.Include(new DAD_CheckOverlappingDateTime_TransferInOut(module, false));  // not external occurrence
    }
}
