/*
 * Picks the CACS calculator class from the grouper year and constructs it unless the holder
 * already reports failed calculations. It then creates an AuditAdd when the holder has a UID or a
 * non-blank MIS code. Both objects get the same MainDataAccess and GlobalDataHolding and are kept
 * only in locals that are not read again. In each branch the audit step follows the calculation
 * step and runs whether or not the calculation was skipped.
 */
using System;

using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
    class MainCACSCalculator
    {
        MainDataAccess grouperDataAccess;
        GlobalDataHolding grouperDataHolding;

        /// <summary>
        /// The fields are set here before StepThroughCalculation reads them, so this assignment
        /// order must stay ahead of that call.
        /// </summary>
        public void MainCalculator(MainDataAccess da1, GlobalDataHolding dh1)
        {
            grouperDataHolding = dh1;
            grouperDataAccess = da1;
            StepThroughCalculation();
        }

        void StepThroughCalculation()
        {
            CalculatorCACS grouperMain;
            CalculatorCACS2009 grouperMain2009;
            CalculatorCACS2010 grouperMain2010;
            CalculatorCACS2011 grouperMain2011;
            CalculatorCACS2012 grouperMain2012;
            CalculatorCACS2013 grouperMain2013;
            CalculatorCACS2014 grouperMain2014;
            CalculatorCACS2018 grouperMain2018;
            // This local is declared as CalculatorCACS2018, so years 2019 to 2021 use the same
            // class as 2018.
            CalculatorCACS2018 grouperMain2019;
            CalculatorCACS2022 grouperMain2022;

            AuditAdd audit;

            // Convert.ToInt16 turns a null year into 0, which takes the 2008-and-earlier branch; a
            // non-numeric year throws FormatException.
            short year = Convert.ToInt16(grouperDataHolding.GrouperYear);
            // The branches cover up to 2008, each single year from 2009 to 2013, 2014 to 2017,
            // 2018, 2019 to 2021, and 2022 onward, so every short value falls into exactly one.
            if (year <= 2008)
            {
                // The failed flag is checked before the calculator is built, so a case already
                // marked failed skips calculation but can still be audited.
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain = new CalculatorCACS(grouperDataAccess, grouperDataHolding);

                // The condition short-circuits: MISCode is trimmed only when UID is null, and in
                // that case MISCode itself must not be null.
                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }

            else if(year==2009)
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2009 = new CalculatorCACS2009(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }

            else if (year == 2010)
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2010 = new CalculatorCACS2010(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }

            else if (year == 2011) 
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2011 = new CalculatorCACS2011(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }

            else if (year == 2012)
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2012 = new CalculatorCACS2012(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }

            else if (year == 2013)
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2013 = new CalculatorCACS2013(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }

            else if (year >= 2014 && year <= 2017)
            {
                // One class serves all four years from 2014 to 2017.
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2014 = new CalculatorCACS2014(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }   

            else if(year == 2018)
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2018 = new CalculatorCACS2018(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }
            else if (year >= 2019 && year <= 2021)
            {
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2019 = new CalculatorCACS2018(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }
            else if (year >= 2022)
            {
                // The range is open-ended, so every year from 2022 upward uses CalculatorCACS2022.
                if (!grouperDataHolding.CalculationsFailed)
                    grouperMain2022 = new CalculatorCACS2022(grouperDataAccess, grouperDataHolding);

                if (grouperDataHolding.UID != null || grouperDataHolding.MISCode.Trim() != "")
                    audit = new AuditAdd(grouperDataAccess, grouperDataHolding);
            }            
        }
    }
}
