/*
 * From fiscal year 2018 on, rewrites the FK20119 height text with exactly one decimal place. A
 * comma is read as a decimal point, a value that is not a decimal is cleared and an empty value is
 * left alone. The result is stripped of doubled leading zeros and cut to six characters.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using LORLANIX.Common;

    public class SDS_FormatHeightDecimal : cFunction
    {
        public SDS_FormatHeightDecimal(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_FormatHeightDecimal")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (this.Module.ModuleElement.RecordElement.FiscalYear < 2018)
            {
                return;
            }

            string ht = this.Module.Fields["FK20119"].FieldElements[1][eFieldValueKey.System].Replace(",", ".");
            if (ht.Trim().Length == 0)
            {
                return;
            }

            if (!cCommonMethods.IsDecimal(ht))
            {
                this.Module.Fields["FK20119"].FieldElements[1][eFieldValueKey.System] = "";
                return;
            }

            int length = ht.Length;
            // This is the one-based position of the point, so 0 means there is no point.
            int decimalLoc = ht.IndexOf('.') + 1;

            // there is no decimal location, add '0'
            if (decimalLoc == 0)
            {
                // Without a point, the last digit is treated as tenths, after short values are
                // padded: "170" becomes "1700" and then "170.0", while "1705" becomes "170.5".
                if (length < 5)
                {
                    ht = ht + "0";
                    length++;
                }
                ht = cCommonMethods.Left(ht, length - 1) + "." + cCommonMethods.Right(ht, 1);
            }
            else
            {
                // if there are more than 1 decimal place, keep only one
                if ((length - decimalLoc) > 1)
                {
                    // Extra decimal places are cut, not rounded: "170.56" becomes "170.5".
                    ht = cCommonMethods.Left(ht, decimalLoc + 1);
                }
            }

            // The loop stops once the first two characters are not both zero, so "00170.5" becomes
            // "0170.5" and "0.5" is kept as it is.
            while (ht.Length >= 2)
            {
                // while the first two characters are 0, remove the leading 0
                if (cCommonMethods.Left(ht, 1) == "0" && cCommonMethods.SubString(ht, 1, 1) == "0")
                {
                    ht = cCommonMethods.SubString(ht, 1, (ht.Length - 1));
                }
                else
                {
                    break;
                }
            }

            // clip the height if it is longer than 6
            if (ht.Length > 6)
            {
                // Keeps the rightmost six characters, which drops leading digits.
                ht = cCommonMethods.Right(ht, 6);
            }

            this.Module.Fields["FK20119"].FieldElements[1][eFieldValueKey.System] = ht;
        }
    }
}
