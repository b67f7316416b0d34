/*
 * Keeps the payment figures in step. Execute first normalizes the triggering FK2081108 occurrence
 * to two decimals, then always recomputes the sum of all payments into FK2081008. It also writes
 * the balance, invoice total FK2081005 minus payments, into FK2081009. The balance reads FK2081005
 * as ROI_CalculateInvoiceTotal writes it, and each function set in ROI_Functions that includes
 * this step includes that one ahead of it.
 */
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class ROI_CalculatePaymentTotal : cFunction
    {

        public ROI_CalculatePaymentTotal(IModule module)
            :
            base(module, "ROI_CalculatePayment")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                FormatPayment(occurrenceNumber);
            }

            CalculatePaymentTotal();
        }

        private void CalculatePaymentTotal()
        {
            decimal paymentTotal = new decimal();
            decimal invoiceTotal = new decimal();

            foreach (IFieldEdit payment in Module.Fields["FK2081108"].FieldEdits())
            {
                paymentTotal += cCommonMethods.ParseDecimal(payment.ValidateValue);
            }

            invoiceTotal = cCommonMethods.ParseDecimal(Module.Fields["FK2081005"].FieldEdit(1).ValidateValue);

            // Each target is assigned only when its text would change. Example: an invoice of
            // 32.20 with payments of 10 and 5 gives "15.00" paid and "17.20" owing, while a single
            // payment of 35.00 gives a balance of "-2.80".
            if (Module.Fields["FK2081008"].FieldElements[1][eFieldValueKey.Original] != paymentTotal.ToString("0.00"))
            {
                Module.Fields["FK2081008"].FieldElements[1][eFieldValueKey.Original] = paymentTotal.ToString("0.00");
            }

            if (Module.Fields["FK2081009"].FieldElements[1][eFieldValueKey.Original] != (invoiceTotal - paymentTotal).ToString("0.00"))
            {
                Module.Fields["FK2081009"].FieldElements[1][eFieldValueKey.Original] = (invoiceTotal - paymentTotal).ToString("0.00");
            }
        }

        private void FormatPayment(int occurrenceNumber)
        {
            // Any exception while reading or rewriting the payment is swallowed and the value
            // stays as entered. Execute still goes on to the totals.
            try
            {
                // The cast to object makes this a plain reference null check that skips any
                // overloaded equality operator.
                if ((object)Module.Fields["FK2081108"].FieldElements[occurrenceNumber] != null)
                {
                    if (cCommonMethods.ParseDecimal(Module.Fields["FK2081108"].FieldEdit(occurrenceNumber).ValidateValue).ToString("0.00") != Module.Fields["FK2081108"].FieldEdit(occurrenceNumber).ValidateValue)
                    {
                        Module.Fields["FK2081108"].FieldElements[occurrenceNumber][eFieldValueKey.Original] = cCommonMethods.ParseDecimal(Module.Fields["FK2081108"].FieldEdit(occurrenceNumber).ValidateValue).ToString("0.00");
                    }
                }
            }
            catch
            {
            }
        }
    }
}
