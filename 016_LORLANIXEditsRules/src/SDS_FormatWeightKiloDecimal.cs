/*
 * From fiscal year 2018 on, rewrites the FK20120 weight text with exactly three decimal places. A
 * comma is read as a decimal point, an empty value is left alone and a value that is not a decimal
 * is cleared. FK20306, FK20112 and FK20111 decide whether a value without a point is padded as
 * grams or as kilos. The result is then stripped of doubled leading zeros and cut to seven
 * characters.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_FormatWeightKiloDecimal : cFunction
    {
        public SDS_FormatWeightKiloDecimal(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_FormatWeightKiloDecimal")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (this.Module.ModuleElement.RecordElement.FiscalYear < 2018)
            {
                return;
            }

            string wt = this.Module.Fields["FK20120"].FieldElements[1][eFieldValueKey.System].Replace(",", ".");
            if (wt.Trim().Length == 0)
            {
                return;
            }

            if (!cCommonMethods.IsDecimal(wt))
            {
                this.Module.Fields["FK20120"].FieldElements[1][eFieldValueKey.System] = "";
                return;
            }

            int length = wt.Length;
            int decimalLoc = wt.IndexOf('.') + 1;

            // birth weight is in grams, for any other weight, it is in kilos
            bool grams = false;
            // This stays 9999 when FK20111 is not a number, so the under-29 test below cannot
            // pass.
            int birthWt = 9999;

            if (cCommonMethods.IsNumber(this.Module.Fields["FK20111"].FieldElements[1][eFieldValueKey.System]))
            {
                birthWt = cCommonMethods.ParseInteger(this.Module.Fields["FK20111"].FieldElements[1][eFieldValueKey.System]);
            }

            // Grams apply when FK20306 is "N" or "S", or when FK20112 is "D" and FK20111 is below
            // 29.
            if (this.Module.Fields["FK20306"].FieldElements[1][eFieldValueKey.System] == "N" || this.Module.Fields["FK20306"].FieldElements[1][eFieldValueKey.System] == "S" || (this.Module.Fields["FK20112"].FieldElements[1][eFieldValueKey.System] == "D" && birthWt < 29))
            {
                grams = true;
            }

            // the decimal is the first character, add a leading '0'
            if (decimalLoc == 1)
            {
                // ".5" becomes "0.5", and the point position and the length move along with it.
                wt = "0" + wt;
                decimalLoc = 2;
                length++;
            }

            // decimal not found, add 0s on the right, or decimal with 0s
            if (decimalLoc == 0)
            {
                if (grams)
                {
                    // Gram values shorter than four digits get zeros on the left: "350" becomes
                    // "0350" and then "0.350".
                    if (length < 4)
                    {
                        wt = cCommonMethods.Left("000", 4 - length) + wt;
                        length = 4;
                    }
                }
                else
                {
                    // Kilo values shorter than four digits get three zeros on the right: "72"
                    // becomes "72000" and then "72.000". In either mode, four or more digits just
                    // take a point before the last three, so "3500" becomes "3.500".
                    if (length < 4)
                    {
                        wt += "000";
                        length += 3;
                    }
                }
                wt = cCommonMethods.Left(wt, length - 3) + "." + cCommonMethods.Right(wt, 3);
            }

            // This block is skipped after the no-point branch, because decimalLoc is still 0 there
            // and three places are already present.
            if (decimalLoc > 0)
            {
                // there are less then 3 decimal places, add 0s
                if ((length - decimalLoc) < 3)
                {
                    // "72.5" gets two zeros and becomes "72.500", while "72.5678" is cut to
                    // "72.567" without rounding.
                    wt = wt + cCommonMethods.Left("000", 3 - (length - decimalLoc));
                }
                else if ((length - decimalLoc) > 3)
                {
                    wt = cCommonMethods.Left(wt, decimalLoc + 3);
                }
            }

            while (wt.Length >= 2)
            {
                // while the first two characters are 0, remove the leading 0
                if (cCommonMethods.Left(wt, 1) == "0" && cCommonMethods.SubString(wt, 1, 1) == "0")
                {
                    wt = cCommonMethods.SubString(wt, 1, (wt.Length - 1));
                }
                else
                {
                    break;
                }
            }

            // clip the weight if it is longer than 7
            if (wt.Length > 7)
            {
                // Keeps the rightmost seven characters.
                wt = cCommonMethods.Right(wt, 7);
            }

            this.Module.Fields["FK20120"].FieldElements[1][eFieldValueKey.System] = wt;
        }
    }
}
