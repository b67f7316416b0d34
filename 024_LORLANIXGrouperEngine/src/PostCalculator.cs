/*
 * Replaces the intervention recorded in the shared data holder with its looked-up code, writing
 * "0" whenever no code applies. All the work runs inside the constructor, so creating the object
 * updates the holder in place and nothing is returned.
 */
using System.Windows.Forms;

namespace LORLANIX.GrouperEngine
{
    class PostCalculator
    {
        DataAccess.MainDataAccess cmgDataAccess;
        Interface.GlobalDataHolding cmgDataHolding;

        public PostCalculator(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            InitilizeCalculation();
        }

        private void InitilizeCalculation()
        {
            DoInterventionToCode();
        }

        private void DoInterventionToCode()
        {

            // A true Is30 skips the lookup entirely and the intervention becomes "0".
            if (cmgDataHolding.Is30 == false)
            {


                if (cmgDataHolding.InterventionUsed != null)
                {
                    // Only the first matching row's Code is used; an empty result falls through to
                    // "0".
                    System.Data.DataView dvData = cmgDataAccess.FindIntervention10(cmgDataHolding.InterventionUsed);
                    if (dvData.Count > 0)
                    {
                        cmgDataHolding.InterventionUsed = dvData[0]["Code"].ToString();
                    }
                    else
                        cmgDataHolding.InterventionUsed = "0";
                }
                else
                {
                    cmgDataHolding.InterventionUsed = "0";
                }
            }
            else
            {
                cmgDataHolding.InterventionUsed = "0";

            }
        }


    }
}
