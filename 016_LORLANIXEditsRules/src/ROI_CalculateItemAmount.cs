/*
 * Computes one item's amount as FK2080908 times FK2080905 at the given occurrence and stores it in
 * FK2080910 as a two-decimal string. It then rewrites FK2080908 itself in two-decimal form.
 * Execute does nothing for occurrence 0 or below.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_CalculateItemAmount : cFunction
    {

        public ROI_CalculateItemAmount(IModule module)
            :
            base(module, "ROI_CalculateItem")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                CalculateItemAmount(occurrenceNumber);
            }
        }

        /// <summary>
        /// Calc action amount due based on item price and units
        /// </summary>
        private void CalculateItemAmount(int occurrenceNumber)
        {
            decimal itemAmountDue;

            itemAmountDue = new decimal();

            // Example: 12.5 times 3 gives 37.5, stored as "37.50". ROI_CalculateInvoiceTotal sums
            // these stored amounts.
            itemAmountDue = cCommonMethods.ParseDecimal(Module.Fields["FK2080908"].FieldEdit(occurrenceNumber).ValidateValue) * cCommonMethods.ParseDecimal(Module.Fields["FK2080905"].FieldEdit(occurrenceNumber).ValidateValue);

            Module.Fields["FK2080910"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = itemAmountDue.ToString("0.00");

            // Fix amount to 2 decimal pts if needed
            if (cCommonMethods.ParseDecimal(Module.Fields["FK2080908"].FieldEdit(occurrenceNumber).ValidateValue).ToString("0.00") != Module.Fields["FK2080908"].FieldEdit(occurrenceNumber).ValidateValue)
            {
                // The price is rewritten only when its text differs from its two-decimal form, so
                // "12.5" becomes "12.50". The amount above was already computed from the same
                // parsed value.
                Module.Fields["FK2080908"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = cCommonMethods.ParseDecimal(Module.Fields["FK2080908"].FieldEdit(occurrenceNumber).ValidateValue).ToString("0.00");
            }

        }

    }
}
