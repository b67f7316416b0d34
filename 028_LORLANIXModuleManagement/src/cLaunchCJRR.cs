using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{

    public class cLaunchCJRR
    {
        public cCJRR_Records CJRR_Records { get; private set; }

        public bool ValidInterventionCJRR { get; private set; }

        public bool Changed { get; private set; }



        public void ReSet()
        {
            CJRR_Records = new cCJRR_Records();
        }

        /// <summary>
        /// Builds a fresh comparison each call, replacing earlier results, so it can be rerun when
        /// the user moves to another abstract.
        /// </summary>
        public bool Build(long abstractID, long cjrrID)
        {
            /* Make sure that this method can be called multiple times, especially when user switches from one Abstract to another. */
            var compareCJRR = new cCompareCJRR();
            CJRR_Records = compareCJRR.Build(abstractID, cjrrID);
            // Changed is true exactly when at least one create, update, recover or delete action
            // was produced.
            Changed = CJRR_Records.Count > 0;
            ValidInterventionCJRR = compareCJRR.ValidInterventionCJRR;
            return CJRR_Records.Count > 0;
        }

        public bool CheckDelete(long AbstractID)
        {
            return false;
        }
    }

}
