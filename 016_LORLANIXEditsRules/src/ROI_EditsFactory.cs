/*
 * Maps an ROI field key to the cEdits group that validates it. A key that is not listed returns
 * null, so callers must handle having no edits. FK2080809 and FK2080810 lead to groups running the
 * same ROI 000004 check, and FK2080904 and FK2080906 lead to ROI 000003. Those checks fire
 * whichever field of the pair is edited.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_EditsFactory :
    IEditsFactory
    {
        public ROI_EditsFactory(IModule module)
            : base()
        {
            Module = module;
        }

        IModule Module { get; set; }

        public IEdits Create(string fieldKey)
        {
            return DoCreate(fieldKey);
        }

        private IEdits DoCreate(string fieldKey)
        {
            // Stays null for any key without a case.
            cEdits edits = null;
            switch (fieldKey)
            {
                case "FK2080302":
                    edits = new ROI_RequesterID_Edits(Module);
                    break;
                case "FK2080404":
                    edits = new ROI_RequestReceived_Edits(Module);
                    break;
                case "FK2080809":
                    edits = new ROI_ExtensionNoticed_Edits(Module);
                    break;
                case "FK2080810":
                    edits = new ROI_ExtensionDays_Edits(Module);
                    break;
                case "FK2080904":
                    edits = new ROI_ItemSendDate_Edits(Module);
                    break;
                case "FK2080906":
                    edits = new ROI_ItemSend_Edits(Module);
                    break;
            }
            return edits;
        }

    }
}
