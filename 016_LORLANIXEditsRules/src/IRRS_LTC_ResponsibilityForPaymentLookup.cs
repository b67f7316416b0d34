/*
 * Sets system codes on eleven responsibility-for-payment fields from the values entered in them.
 * RFP_PaymentSources pairs each field key with its entered No and Yes values and the system codes
 * to write, and the entry keyed FK700362 is the UNK field weighed against the other ten.
 * CheckResponsibilityForPayment reads the trimmed entered values, decides which of two cases
 * applies and writes the System value of all eleven fields in that case, leaving them untouched
 * otherwise.
 */
namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;
    using System;

    public static class IRRS_LTC_ResponsibilityForPaymentLookup
    {
        /// <summary>
        /// Every entry uses "0" as its entered No value, and its Yes value is compared ignoring
        /// case.
        /// </summary>
        public static readonly List<PaymentEntry> RFP_PaymentSources = new()
        {
            new PaymentEntry("FK700352", "0", "INPUBLICPOL", "330161", "330162"),
            new PaymentEntry("FK700353", "0", "OUTPUBLICPOL", "330163", "330164"),
            new PaymentEntry("FK700354", "0", "VET", "330165", "330166"),
            new PaymentEntry("FK700355", "0", "IND", "330167", "330168"),
            new PaymentEntry("FK700356", "0", "FEDOTH", "330169", "330170"),
            new PaymentEntry("FK700357", "0", "WCBPOL", "330171", "330172"),
            new PaymentEntry("FK700358", "0", "HIP", "330173", "330174"),
            new PaymentEntry("FK700359", "0", "PUBTRUSTEE", "330175", "330176"),
            new PaymentEntry("FK700360", "0", "pay", "330177", "330178"),
            new PaymentEntry("FK700361", "0", "outcountrypay", "330179", "330180"),
            new PaymentEntry("FK700362", "0", "UNK", "330181", "330182")           
        };

        public class PaymentEntry
        {
            public string FieldKey { get; }
            public string ValidateNoValue { get; }
            public string ValidateYesValue { get; }
            public string SystemNoValue { get; }
            public string SystemYesValue { get; }

            public PaymentEntry(string fieldKey, string validateNo, string validateYes, string systemNo, string systemYes)
            {
                FieldKey = fieldKey;
                ValidateNoValue = validateNo;
                ValidateYesValue = validateYes;
                SystemNoValue = systemNo;
                SystemYesValue = systemYes;
            }

            /// <summary>
            /// Null, empty or whitespace input is never Yes; otherwise the trimmed value must equal
            /// ValidateYesValue ignoring case.
            /// </summary>
            public bool IsValidateYes(string? validateValue)
            {
                return !string.IsNullOrWhiteSpace(validateValue)
                    && validateValue.Trim().Equals(ValidateYesValue, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// Blank input counts as No, so an untouched field is treated the same as an entered
            /// "0".
            /// </summary>
            public bool IsValidateNoOrBlank(string? validateValue)
            {
                return string.IsNullOrWhiteSpace(validateValue)
                    || validateValue.Trim().Equals(ValidateNoValue, StringComparison.OrdinalIgnoreCase);
            }
        }
     
        public static void CheckResponsibilityForPayment(IModule module)
        {
            bool shouldProcess = (GetIRRS_LTC_RecordType.GetRecordType(module)).Is_AT_ApplicableTo_FA_RR_RA_DA_ReturnAndFirst_DT_ReturnAndFirst();

            if (!shouldProcess)
                return;

            var paymentSources = RFP_PaymentSources;
            var otherSources = paymentSources.Where(e => e.FieldKey != "FK700362").ToList();
            // First throws if no entry has key FK700362, so that entry must stay in
            // RFP_PaymentSources.
            PaymentEntry unk = paymentSources.First(e => e.FieldKey == "FK700362");

            IFieldElement fe_UNK = module.GetFieldElement(unk.FieldKey);
            string? unkOriginal = fe_UNK.ValidateValue?.Trim();

            // Each of the other ten elements is paired with its trimmed entered value, so the
            // cases below read values from this list rather than from the module.
            var otherFieldData = otherSources
                .Select(e => new
                {
                    Entry = e,
                    Element = module.GetFieldElement(e.FieldKey),
                    Value = module.GetFieldElement(e.FieldKey).ValidateValue?.Trim()
                })
                .ToList();

            bool allBlank = otherFieldData.All(x => string.IsNullOrWhiteSpace(x.Value));
            // Nothing is written when every field, UNK included, is blank.
            if (allBlank && string.IsNullOrWhiteSpace(unkOriginal))
                return;

            bool consolidatedHasYes = otherFieldData.Any(x => x.Entry.IsValidateYes(x.Value));
            bool unkIsYes = unk.IsValidateYes(unkOriginal);
            bool unkIsNo = unk.IsValidateNoOrBlank(unkOriginal);

            // CASE 1: No consolidated Yes, UNK Yes entered
            // → System fills all consolidated fields with "No" 
            // → UNK stays Yes
            if (!consolidatedHasYes && unkIsYes)
            {
                foreach (var item in otherFieldData)
                {
                    item.Element[eFieldValueKey.System] = item.Entry.SystemNoValue;
                }

                // For example FK700352 receives 330161, FK700353 receives 330163, and UNK receives
                // 330182.
                fe_UNK[eFieldValueKey.System] = unk.SystemYesValue!;

                return;
            }

            // CASE 2: Consolidated has at least one Yes (validate value) AND UNK is "No"
            if (consolidatedHasYes && unkIsNo)
            {
                // Example: FK700352 entered as " inpublicpol" with UNK blank makes FK700352 get
                // 330162, FK700353 get 330163 and so on, and UNK get 330181. When UNK and another
                // field both say Yes, or when no other field says Yes and UNK is neither Yes, "0"
                // nor blank, neither case matches and no System value changes.
                foreach (var item in otherFieldData)
                {
                    bool isYes = item.Entry.IsValidateYes(item.Value);
                    item.Element[eFieldValueKey.System] = isYes
                        ? item.Entry.SystemYesValue!
                        : item.Entry.SystemNoValue!;
                }

                fe_UNK[eFieldValueKey.System] = unk.SystemNoValue!;
            }
        }
    }
}
