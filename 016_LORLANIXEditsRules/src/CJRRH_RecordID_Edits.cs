/*
 * Builds the record-ID edit collection by including the A, B and C record-ID edits for the module,
 * each created with externalOccurrence false, in that order.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public class CJRRH_RecordID_Edits : cEdits
{
    public CJRRH_RecordID_Edits (IModule module)
    {
        Include (new CJRRH_RecordID_A (module, false));
        Include (new CJRRH_RecordID_B (module, false));
        Include (new CJRRH_RecordID_C (module, false));
    }
}
