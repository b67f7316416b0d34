/*
 * Normalises the System value of FK10120 at occurrence 1 to exactly three decimal digits, for
 * fiscal year 2018 or later, with commas read as points, blanks left alone, non-decimal input
 * cleared and the result capped at 7 characters. Whole numbers are read differently for a newborn
 * record than for others.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_FormatWeightKiloDecimal : cFunction
    {
        public DAD_FormatWeightKiloDecimal(IModule module) : base(module, "DAD_FormatWeightKiloDecimal") { }

        public override void Execute(int occurrenceNumber)
        {
            //add this validation so it runs only if fiscal year too
            if (Module.ModuleElement.RecordElement.FiscalYear < 2018)
            {
                return;
            }

            string sWeightKilo = Module.Fields["FK10120"].FieldElements[1][eFieldValueKey.System].Replace(",", ".");

            //exit if weight isnt entered
            if (sWeightKilo.Trim().Length == 0)
            {
                return;
            }

            //exit if number entered is not decimal
            if (!cCommonMethods.IsDecimal(sWeightKilo))
            {
                Module.Fields["FK10120"].FieldElements[1][eFieldValueKey.System] = "";
                return;
            }

            int iItemLength = sWeightKilo.Length;
            int iDecimalPoint = sWeightKilo.IndexOf('.') + 1;
            bool bNewborn = false;
            // Stays 9999 when FK10111 is not a number, so a missing age never meets the under-29
            // test.
            int iAge = 9999;
            if (cCommonMethods.IsNumber(Module.Fields["FK10111"].FieldElements[1][eFieldValueKey.System]))
            {
                iAge = cCommonMethods.ParseInteger(Module.Fields["FK10111"].FieldElements[1][eFieldValueKey.System]);
            }
            // Newborn when FK10306 is "N" or "S", or when FK10112 shows "D" with an age below 29.
            if (Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.System] == "N" 
                    || Module.Fields["FK10306"].FieldElements[1][eFieldValueKey.System] == "S"
                    || (Module.Fields["FK10112"].FieldElements[1][eFieldValueKey.Display] == "D" && iAge < 29))
            {
                bNewborn = true;
            }

            if (iDecimalPoint == 1)
            {
                sWeightKilo = "0" + sWeightKilo; //add a leading 0 to deal with situation where user entered .5  eg.
                iDecimalPoint = 2; //adjust postion of decimal point to account for 0 we just added
                iItemLength += 1;
            }

            if (iDecimalPoint == 0)
            {
                //no decimal point so add .000
                if (bNewborn)
                {
                    if (iItemLength < 4)
                    {
                        // For a newborn the digits are left-padded to four and the point goes
                        // before the last three: "850" becomes "0850" then "0.850", and "3250"
                        // becomes "3.250".
                        sWeightKilo = (cCommonMethods.Left("000", 4 - iItemLength) + sWeightKilo);
                        iItemLength = 4;
                    }
                }
                else
                {
                    if (iItemLength < 4)
                    {
                        // Otherwise fewer than four digits get "000" appended, so "72" becomes
                        // "72.000"; four or more digits, as in "3250", still get a point before
                        // the last three.
                        sWeightKilo = sWeightKilo + "000";
                        iItemLength += 3;
                    }
                }
                sWeightKilo = cCommonMethods.Left(sWeightKilo, iItemLength - 3) + "." + cCommonMethods.Right(sWeightKilo, 3);
            }
            else
            {
                if ((iItemLength - iDecimalPoint) < 3)
                {
                    // Pads short decimals to three places: "72.5" has one decimal digit, so "00"
                    // is appended, giving "72.500".
                    sWeightKilo = (sWeightKilo + cCommonMethods.Left("000", 3 - (iItemLength - iDecimalPoint)));
                }
                else if ((iItemLength - iDecimalPoint) > 3)
                {
                    // Longer decimals are cut, not rounded: "3.25678" becomes "3.256".
                    sWeightKilo = cCommonMethods.Left(sWeightKilo, iDecimalPoint + 3);
                }
            }

            // Collapses a run of leading zeros to one, e.g. "00.500" to "0.500".
            while (sWeightKilo.Length >= 2 && cCommonMethods.Left(sWeightKilo,1) == "0" && cCommonMethods.SubString(sWeightKilo,1,1)=="0")
            {
                sWeightKilo = cCommonMethods.SubString(sWeightKilo, 1, sWeightKilo.Length - 1);
            }

            if (sWeightKilo.Length > 7)
            {
                // Keeps the rightmost 7 characters, so any excess is dropped from the front.
                sWeightKilo = cCommonMethods.Right(sWeightKilo, 7);
            }

            Module.Fields["FK10120"].FieldElements[1][eFieldValueKey.System] = sWeightKilo;

        }
    }
}
