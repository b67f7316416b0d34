/*
 * Wires validation rules to an edits parent by calling EditFactoryHelpers.Subscribe once per rule.
 * Each private method takes the parent it is given and, for every rule, passes the class's module
 * field, that parent, a rule-name string, a lambda that picks a member of
 * IRRS_LTC_EditMethodsBase, and false. No method returns a value, and each reads only module and
 * its own parent argument. The eleven RFP_ methods follow one pattern: a LORLANIX_RFP_
 * valid-values rule for their own item, then IRRS_0276 and IRRS_0328, which are shared and
 * subscribed again under each payment parent.
 */
using LORLANIX.ClassInterfaces;
using System;

namespace LORLANIX.EditsRules
{
    public partial class Irrs_LTC_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Subscribes fifteen rules under one parent. Besides the A9 checks, it includes checks
        /// whose selected members are named for B2, A12, S2, I2ab, R1 and A3, so all of them are
        /// tied to whatever parent the caller passes here.
        /// </summary>
        private void AssessRefDate(IEdits parent)
        {
            // The rule name is a plain string and is not derived from the selected member:
            // "InvalidDate_A9" pairs with AssessmentReferenceDate_A9_InvalidDate. Renaming either
            // one leaves the other unchanged, so the pairing has to be kept by hand. The final
            // false appears in every call in this file, and its effect is decided inside
            // Subscribe.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "InvalidDate_A9",
                (edits) => edits.AssessmentReferenceDate_A9_InvalidDate,
                false
            );

            // The lambda body is not evaluated when Subscribe is called here; it only names which
            // member of an edits instance belongs to "LORLANIX_DateLater_A9".
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "LORLANIX_DateLater_A9",
                (edits) => edits.AssessmentReferenceDate_A9_LORLANIX_Date,
                false
            );

            // This name carries an _A9 suffix while IRRS_0071 and IRRS_0073 below do not. The
            // suffix exists only in the string, and all three selected members are A9 members.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0003_A9",
                (edits) => edits.AssessmentReferenceDate_A9_0003,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0071",
                (edits) => edits.AssessmentReferenceDate_A9_0071,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0073",
                (edits) => edits.AssessmentReferenceDate_A9_0073,
                false
            );

            // Rule number 0339 is subscribed twice under this parent, as IRRS_0339_B2 and
            // IRRS_0339_A12, each with a different selector. Only the suffix keeps the two name
            // strings distinct.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0339_B2",
                 (edits) => edits.DateStayBegan_B2_0339,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0339_A12",
                 (edits) => edits.ReturnDate_A12_0339,
                 false
            );

            // The selected member is named for S2 but is registered under this date parent; moving
            // it to another method would change the parent it is subscribed with.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0029",
                (edits) => edits.DateAssessmentSignedAsComplete_S2_0029,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0033",
                (edits) => edits.AssessRefDate_A9_0033,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0034",
                (edits) => edits.AssessRefDate_A9_0034,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0035",
                (edits) => edits.AssessRefDate_A9_0035,
                false
            );

            // The selector points to a member named for I2ab. Its rule name IRRS_0048 carries no
            // item suffix, so nothing in the string reveals that.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0048",
                (edits) => edits.DiseaseDx_ICD10CA_I2ab_0048,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0052",
              (edits) => edits.LastDayOfStay_R1_0052,
              false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "IRRS_0260",
               (edits) => edits.AssessmentReferenceDate_A9_0260,
               false
            );

            // This is the last of the fifteen calls. Every call passes the same module and parent
            // and differs only in name and selector.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "IRRS_0009",
                (edits) => edits.Birthdate_A3_0009,
                false
            );
        }


        /// <summary>
        /// Subscribes five rules for the external business identifier: one length check named
        /// InvalidMaxLength_EBI and four numbered rules. IRRS_0382_EBI and IRRS_0405_EBI end with
        /// _EBI while IRRS_0407 and IRRS_0408 do not, although all four select EBI members. The
        /// strings are passed as written, so editing one changes the name Subscribe receives.
        /// </summary>
        private void ExternalBusinessId(IEdits parent)
        {

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                "InvalidMaxLength_EBI",
                (edits) => edits.ExternalBusinessIdentifier_EBI_Length,
                false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0382_EBI",
                 (edits) => edits.ExternalBusinessIdentifier_EBI_0382,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0405_EBI",
                 (edits) => edits.ExternalBusinessIdentifier_EBI_0405,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0407",
                 (edits) => edits.ExternalBusinessIdentifier_EBI_0407,
                 false
            );
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0408",
                 (edits) => edits.ExternalBusinessIdentifier_EBI_0408,
                 false
            );
        }

        /// <summary>
        /// Shows the shape that ten of the eleven payment methods copy: one valid-values rule for
        /// the method's own item, followed by IRRS_0276 and IRRS_0328 with the same names and
        /// selectors.
        /// </summary>
        private void RFP_Prov_This(IEdits parent)
        {
            // The LORLANIX_ prefix marks a rule name that sits alongside the numbered IRRS_ rules.
            // Its method checks A7a against its valid values.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7a",
               (edits) => edits.RFP_Prov_This_A7a_ValidValues,
               false
            );

            // The selected member's name spans A7a through A7k. The same name and selector recur
            // in every payment method up to RFP_OthCntry_SelfPay, each time with that method's own
            // parent.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            // Although the selected member is named for A7k, it is subscribed under this method's
            // parent. IRRS_0328 appears in all eleven payment methods, including RFP_Unknown.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// To add another payment item, copy this shape. Only the first rule name and selector
        /// change, while the IRRS_0276 and IRRS_0328 calls stay identical to the other copies.
        /// </summary>
        private void RFP_Prov_OTH(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7b",
               (edits) => edits.RFP_Prov_OTH_A7b_ValidValues,
               false
            );

            // A change to the shared IRRS_0276 name or selector has to be repeated in each of the
            // ten methods that contain it, because each copy is a separate literal.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Registers the A7c valid-values rule plus the two shared rules, all under the parent
        /// passed for this method.
        /// </summary>
        private void RFP_Fed_VAC(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7c",
               (edits) => edits.RFP_Fed_VAC_A7c_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// The method name says FNIHB, but its valid-values selector below refers to a member
        /// spelled FNH.
        /// </summary>
        private void RFP_Fed_FNIHB(IEdits parent)
        {
            // The selector has to match the member name on IRRS_LTC_EditMethodsBase exactly, so it
            // reads FNH even though the method is named FNIHB.
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7d",
               (edits) => edits.RFP_Fed_FNH_A7d_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Same three-call shape, here for A7e. The rule name LORLANIX_RFP_A7e is the only string
        /// that differs from the neighbouring methods.
        /// </summary>
        private void RFP_Fed_OTH(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7e",
               (edits) => edits.RFP_Fed_OTH_A7e_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Same three-call shape for A7f. The shared rules are registered again under this method's
        /// parent rather than reused from another parent.
        /// </summary>
        private void RFP_WCBWSIB(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7f",
               (edits) => edits.RFP_WCBWSIB_A7f_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Same three-call shape for A7g. Its valid-values selector follows the method's own name,
        /// RFP_CanRes_InsurPay.
        /// </summary>
        private void RFP_CanRes_InsurPay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7g",
               (edits) => edits.RFP_CanRes_InsurPay_A7g_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Same three-call shape for A7h. Only the first Subscribe is specific to this method.
        /// </summary>
        private void RFP_CanRes_PublicTrustee(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7h",
               (edits) => edits.RFP_CanRes_PublicTrustee_A7h_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Same three-call shape for A7i. The second and third calls are copies of the shared
        /// IRRS_0276 and IRRS_0328 subscriptions.
        /// </summary>
        private void RFP_CanRes_SelfPay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7i",
               (edits) => edits.RFP_CanRes_SelfPay_A7i_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Same three-call shape for A7j. This is the last method in the file that subscribes
        /// IRRS_0276.
        /// </summary>
        private void RFP_OthCntry_SelfPay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7j",
               (edits) => edits.RFP_OthCntry_SelfPay_A7j_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
                module,
                parent,
                 "IRRS_0276",
                 (edits) => edits.ResponsibilityForPayment_A7a_A7k_0276,
                 false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Unlike the other ten payment methods, this one subscribes no IRRS_0276. Under this
        /// parent, only the A7k valid-values rule and IRRS_0328 are registered.
        /// </summary>
        private void RFP_Unknown(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
               module,
               parent,
               "LORLANIX_RFP_A7k",
               (edits) => edits.RFP_Unknown_A7k_ValidValues,
               false
            );

            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
              module,
              parent,
              "IRRS_0328",
              (edits) => edits.ResponsibilityForPaymentUnknown_A7k_0328,
              false
            );
        }
        /// <summary>
        /// Subscribes a single rule. Its name, IRRS_0_Thru_5_A11, does not follow the four-digit
        /// IRRS_ pattern used elsewhere in this file, and it selects the A11 valid-values member.
        /// </summary>
        private void TimeSinceHospStay(IEdits parent)
        {
            EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(
            module,
            parent,
             "IRRS_0_Thru_5_A11",
             (edits) => edits.TimeSinceHospStay_A11_ValidValues,
             false
            );
        }
    }
}
