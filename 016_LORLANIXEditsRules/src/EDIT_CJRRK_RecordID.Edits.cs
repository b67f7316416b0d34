/*
 * Groups RecordID_A, RecordID_B and RecordID_C for the module, each created with
 * externalOccurrence false; RecordID_D is not included here.
 */
namespace LORLANIX.EditsRules
{
    public class CJRRK_RecordID_Edits : cEdits
    {
        public CJRRK_RecordID_Edits(LORLANIX.ClassInterfaces.IModule module)
        {
            this.Include(new CJRRK_RecordID_A(module, false));
            this.Include(new CJRRK_RecordID_B(module, false));
            this.Include(new CJRRK_RecordID_C(module, false));
        }
    }
}
