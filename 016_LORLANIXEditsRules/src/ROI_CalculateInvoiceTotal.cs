/*
 * Rebuilds the whole invoice total from every occurrence of FK2080910, adds tax, and stores the
 * result as text in occurrence 1 of FK2081005. The FK2080909 value at the same occurrence picks
 * each amount's tax: "1" adds it to the GST base, "2" adds it to both the GST and PST bases, and
 * anything else leaves it untaxed. Execute ignores the occurrence number, so any trigger
 * recomputes all items.
 */
using System;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_CalculateInvoiceTotal : cFunction
    {

        public ROI_CalculateInvoiceTotal(IModule module)
            :
            base(module, "ROI_CalculateInvoice")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            CalculateInvoiceTotal();
        }

        /// <summary>
        /// accumulate sent item amounts and calculate GST and PST
        /// </summary>
        private void CalculateInvoiceTotal()
        {
            decimal estimatedInvoiceTotal;
            decimal pstRate, gstRate;

            estimatedInvoiceTotal = new decimal();
            pstRate = new decimal();
            gstRate = new decimal();
            decimal gstBase = new decimal();
            decimal pstBase = new decimal();

            // Each edit's OccurrenceNumber ties the amount to the tax type at the same occurrence.
            foreach (IFieldEdit amount in Module.Fields["FK2080910"].FieldEdits())
            {
                estimatedInvoiceTotal += cCommonMethods.ParseDecimal(amount.ValidateValue);

                // Add to GST base if applicable
                if (Array.IndexOf(new[] { "1", "2" }, Module.Fields["FK2080909"].FieldEdit(amount.OccurrenceNumber).ValidateValue) >= 0)
                {
                    gstBase += cCommonMethods.ParseDecimal(amount.ValidateValue);
                }
                if (Module.Fields["FK2080909"].FieldEdit(amount.OccurrenceNumber).ValidateValue == "2")
                {
                    pstBase += cCommonMethods.ParseDecimal(amount.ValidateValue);
                }
            }

            // Rates are entered as percents and read from occurrence 1, so 5 becomes 0.05.
            // Example: amounts 10.00 (type 2) and 20.00 (type 1) with GST 5 and PST 7 give 30.00 +
            // 30.00*0.05 + 10.00*0.07 = 32.20.
            gstRate = cCommonMethods.ParseDecimal(Module.Fields["FK2080105"].FieldEdit(1).ValidateValue) / 100;
            pstRate = cCommonMethods.ParseDecimal(Module.Fields["FK2080106"].FieldEdit(1).ValidateValue) / 100;

            // Calc GST and PST if taxable items
            estimatedInvoiceTotal += gstBase * gstRate + pstBase * pstRate;

            Module.Fields["FK2081005"].FieldElements[1][eFieldValueKey.Original] = estimatedInvoiceTotal.ToString("0.00");

        }

    }
}
