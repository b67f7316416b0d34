/*
 * Normalises the System value of FK10119 at occurrence 1 to a number with exactly one decimal
 * digit, for fiscal year 2018 or later. Commas become points, a blank value is left alone, a
 * non-decimal value is cleared, and the result is capped at 6 characters.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DAD_FormatHeightDecimal : cFunction
    {
        public DAD_FormatHeightDecimal(IModule module) : base(module, "DAD_FormatHeightDecimal") { }

        public override void Execute(int occurrenceNumber)
        {
            //add this validation so it runs only if fiscal year too
            if (Module.ModuleElement.RecordElement.FiscalYear < 2018)
            {
                return;
            }

            string sHeight = Module.Fields["FK10119"].FieldElements[1][eFieldValueKey.System].Replace(",", ".");

            //exit if height isnt entered
            if (sHeight.Trim().Length == 0)
            {
                return;
            }

            //exit if number entered is not decimal
            if (!cCommonMethods.IsDecimal(sHeight))
            {
                Module.Fields["FK10119"].FieldElements[1][eFieldValueKey.System] = "";
                return;
            }

            int iItemLength = sHeight.Length;
            // One-based position of the point, so 0 means no point was typed.
            int iDecimalPoint = sHeight.IndexOf('.') + 1;

            if (iDecimalPoint == 0)
            {
                //no decimal point so add .0
                if (iItemLength < 5)
                {
                    sHeight = sHeight + "0";
                    iItemLength += 1;
                }
                // Without a point the last digit becomes the decimal: "170" is padded to "1700"
                // and becomes "170.0", while a 5-digit "17055" gets no padding and becomes
                // "1705.5".
                sHeight = cCommonMethods.Left(sHeight, iItemLength - 1) + "." + cCommonMethods.Right(sHeight, 1);
            }
            else
            {
                if ((iItemLength - iDecimalPoint) > 1)
                {
                    // Extra decimal digits are cut, not rounded: "170.56" becomes "170.5"; a
                    // trailing point as in "170." gets a "0" below.
                    sHeight = cCommonMethods.Left(sHeight, iDecimalPoint + 1);
                }
                else if ((iItemLength - iDecimalPoint) == 0 && iItemLength > 1)
                {
                    sHeight = sHeight + "0";
                }
            }

            // Collapses a run of leading zeros to one, e.g. "005.0" to "05.0".
            while (sHeight.Length >= 2 && cCommonMethods.Left(sHeight, 1) == "0" && cCommonMethods.SubString(sHeight, 1, 1) == "0")
            {
                sHeight = cCommonMethods.SubString(sHeight, 1, sHeight.Length - 1);
            }

            if (sHeight.Length > 6)
            {
                sHeight = cCommonMethods.Right(sHeight, 6);
            }

            Module.Fields["FK10119"].FieldElements[1][eFieldValueKey.System] = sHeight;
        }
    }
}
