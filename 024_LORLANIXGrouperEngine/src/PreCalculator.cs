/*
 * Numbers intervention episodes and spreads out-of-hours flags across the first 20 intervention
 * slots held in the shared data holder. The constructor runs everything: it copies the holder's
 * intervention arrays into fields, assigns every slot an episode number, and, when the grouper
 * year is "2010", marks further slots as out-of-hours. Results go back through the holder's
 * setters, using 1-based slot positions.
 */
using System;
using System.Windows.Forms;

namespace LORLANIX.GrouperEngine
{
    class PreCalculator
    {
        DataAccess.MainDataAccess cmgDataAccess;
        Interface.GlobalDataHolding cmgDataHolding;

        string[] intervEpisode;
        string[] intervCodes;
        string[] intervAnest;
        string[] intervLocation;
        string[] intervStatus;
        string[] intervExtent;
        string[] intervOOH;


        public PreCalculator(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
        {
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            StepThroughCalculation();
        }

        private void StepThroughCalculation()
        {
            CleanUpArray();
            intervEpisode = cmgDataHolding.GetInterventionDate;
            intervCodes = cmgDataHolding.GetinterventionCodes;
            intervAnest = cmgDataHolding.GetIntervAnestCodes;
            intervLocation = cmgDataHolding.GetIntervLocCodes;
            intervStatus = cmgDataHolding.GetIntervStatusCodes;
            intervExtent = cmgDataHolding.GetIntervExtCodes;
            intervOOH = cmgDataHolding.GetIntervOOHCodes;
            DoEpisodes();
            if (cmgDataHolding.GrouperYear  == "2010")
            {
                DoOOHReplicate();
            }
        }

        private void CleanUpArray()
        {
        }

        /// <summary>
        /// Each of the 20 slots gets a running count that rises when the slot has a code and is
        /// either slot 0 or has a date longer than one character. For example, codes in slots 0 and
        /// 1 with no date on slot 1 give both slots episode 1.
        /// </summary>
        private void DoEpisodes()
        {
            int iEpis = 0;
            for (int i = 0; i < 20; i++)
            {
                // The date test is grouped with ||, so slot 0 counts whatever its date.
                if (i == 0 || intervEpisode[i] != null && (intervEpisode[i].ToString().Length > 1))
                {
                    if (intervCodes[i] != null && (intervCodes[i].Trim() != ""))
                        iEpis = iEpis + 1;
                }
                cmgDataHolding.SetInterventionEpisode(iEpis.ToString(), i + 1);

            }
        }

        /// <summary>
        /// Any slot flagged "Y" (case-insensitive) stores its episode number. A later slot with the
        /// same episode number and a non-empty code is then flagged "Y" as well. For example, if
        /// slot 2 is "y" with episode "2", slot 3 with episode "2" and a code becomes "Y".
        /// </summary>
        private void DoOOHReplicate()
        {
            string sHoldDate = "0";
            // This reads the numbers DoEpisodes just wrote, so that method must run first.
            string[] sInterventionEpisode = cmgDataHolding.GetInterventionEpisode;

            for (int i = 0; i < 20; i++)
            {
                // Null or empty flags become "" so the ToUpper call below cannot fail.
                if (string.IsNullOrEmpty(intervOOH[i]))
                {
                    intervOOH[i] = "";
                }
                //set the hold date
                if (intervOOH[i].ToUpper() == "Y")
                {
                    sHoldDate = sInterventionEpisode[i];
                }
                else
                {
                    // set the out of hour code for non OOH
                    if (sHoldDate == sInterventionEpisode[i] && !string.IsNullOrEmpty(intervCodes[i]))
                    {
                        intervOOH[i] = "Y";
                        cmgDataHolding.SetInterventionOOHCode("Y", i + 1);
                    }
                }

            }
        }

    }
}
