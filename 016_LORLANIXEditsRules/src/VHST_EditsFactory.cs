/*
 * Maps a field key to the group of date edits tied to that field, and returns null for any key not
 * listed. The birth date and admit date keys bring the birth and admit edits, and admit date also
 * brings both discharge edits. Admit time, discharge date and discharge time bring only the
 * discharge date and discharge date-time edits.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class VHST_EditsFactory : IEditsFactory
    {
        public VHST_EditsFactory(IModule module)
        {
            this.Module = module;
        }

        private IModule Module { get; set; }

        public IEdits Create(string fieldKey)
        {
            cEdits edits = null;
            switch (fieldKey)
            {
                case "FK2050306":
                {
                    edits = new VH_BirthDate_Edits(Module);
                    break;
                }
                case "FK2050205":
                {
                    edits = new VH_AdmitDate_Edits(Module);
                    break;
                }
                case "FK2050206":
                {
                    edits = new VH_AdmitTime_Edits(Module);
                    break;
                }
                case "FK2050207":
                {
                    edits = new VH_DischargeDate_Edits(Module);
                    break;
                }
                case "FK2050208":
                {
                    edits = new VH_DischargeTime_Edits(Module);
                    break;
                }
            }
            return edits;
        }
    }
}
