/*
 * Wires the immigration, discrimination, legal-issue and legal-status edit checks to a parent
 * IEdits object by calling Subscribe with a string rule key, a lambda and false. Each private
 * method here covers one field or answer option and registers that option's own check along with
 * any checks it shares with sibling options. Every lambda takes an OCAN_EditMethodsBase and
 * returns one of its members, so the edits instance is supplied later by whoever calls the lambda
 * rather than fixed at registration. Several keys, such as OCAN_Discrimination_UNK_CDA and
 * OCAN_LegalStatus_AtLeastOne, are subscribed from many methods, each time with that method's own
 * parent.
 */
using System;
using System.Xml.Serialization;

using LORLANIX;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Object to house implememtation class for OCAN edits, and to create/map edit methods to rules once parent
    /// object is created.
    /// </summary>

    public partial class OCAN_EditsFactory : IEditsFactory
    {
        #region Private Edit Definition Entry Methods
        /// <summary>
        /// Registers two checks for the I8 immigration option: the shared None_UNK_CDA check first,
        /// then I8's own valid-value check. The OCAN_Immigration_None_UNK_CDA key is also
        /// subscribed from Immigration_I6 and Immigration_OTH, so the key string has to be spelled
        /// the same way in all three methods to stay one rule.
        /// </summary>
        private void Immigration_I8(IEdits parent)
        {
            // The lambda only chooses a member of the OCAN_EditMethodsBase instance it receives,
            // so one registration serves whatever edits object the subscriber later passes in. The
            // trailing false is passed unchanged in every Subscribe call in this file.
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
                {
                    return edits.Immigration_None_UNK_CDA;
                },
                false);
            // Only this method subscribes OCAN_Immigration_I8_ValidValue, so the I8 value check is
            // attached to no other parent in this file.
            Subscribe(parent, "OCAN_Immigration_I8_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Immigration_I8_ValidValue;
            },
                false);
        }
        /// <summary>
        /// Follows the same two-step pattern as Immigration_I8. The two methods differ only in the
        /// second key and member, which here are the I6 value check.
        /// </summary>
        private void Immigration_I6(IEdits parent)
        {
            // This is the same shared key and member as in Immigration_I8; here it is registered
            // against this method's parent instead.
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Immigration_None_UNK_CDA;
            },
                false);
            // OCAN_Immigration_I6_ValidValue is subscribed nowhere else in this file.
            Subscribe(parent, "OCAN_Immigration_I6_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Immigration_I6_ValidValue;
            },
                false);
        }
        /// <summary>
        /// The other immigration option carries three checks instead of two: the shared
        /// None_UNK_CDA check, ImmigrationIssueOther_IsRequired, and its own value check. The
        /// middle one is also subscribed from ImmigrationIssueOther, so this option and that text
        /// field both carry the same check under one key.
        /// </summary>
        private void Immigration_OTH(IEdits parent)
        {
            Subscribe(parent, "OCAN_Immigration_None_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Immigration_None_UNK_CDA;
            },
                false);
            // The key and member here are the same as in ImmigrationIssueOther. Changing the key
            // in one method but not the other would split them into two separate registrations.
            Subscribe(parent, "OCAN_ImmigrationIssueOther_IsRequired", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ImmigrationIssueOther_IsRequired;
            },
                false);
            // The option's own value check is registered last, after the two checks it shares with
            // other methods.
            Subscribe(parent, "OCAN_Immigration_OTH_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Immigration_OTH_ValidValue;
            },
                false);
        }
        /// <summary>
        /// The free-text field for the other immigration option gets a length check of its own. It
        /// also gets the IsRequired check it shares with Immigration_OTH.
        /// </summary>
        private void ImmigrationIssueOther(IEdits parent)
        {
            // OCAN_ImmigrationIssueOther_Length is subscribed only here, so no option method
            // carries the length check.
            Subscribe(parent, "OCAN_ImmigrationIssueOther_Length", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ImmigrationIssueOther_Length;
            },
                false);
            // This is the second place OCAN_ImmigrationIssueOther_IsRequired is subscribed; the
            // first is Immigration_OTH.
            Subscribe(parent, "OCAN_ImmigrationIssueOther_IsRequired", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ImmigrationIssueOther_IsRequired;
            },
                false);
        }
        /// <summary>
        /// The immigration experience field has a single check, its length. Its key is shared with
        /// no other method here.
        /// </summary>
        private void ImmigrationExperience(IEdits parent)
        {
            Subscribe(parent, "OCAN_ImmigrationExperience_Length", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ImmigrationExperience_Length;
            },
                false);
        }
        /// <summary>
        /// Pairs this option's value check with OCAN_Discrimination_UNK_CDA. That shared key is
        /// subscribed from all eleven Discrimination_ methods in this file: CDA, UNK, Disability,
        /// Ethnicity, Gender, Immigration, MentalIll, Race, Religion, SexOrient and Other.
        /// </summary>
        private void Discrimination_CDA(IEdits parent)
        {
            Subscribe(parent, "Discrimination_CDA_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_CDA_ValidValue;
            },
                false);
            // This registration of the shared key comes second here, after the option's own value
            // check. Discrimination_Other is the one method that registers it first.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// The UNK option follows the same two-check pattern: its own value check, then the shared
        /// UNK_CDA check.
        /// </summary>
        private void Discrimination_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_UNK_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_ValidValue;
            },
                false);
            // This is the same member, Discrimination_UNK_CDA, that CDA and every other
            // discrimination option hand back. Each subscription is made against a different
            // parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// Disability registers its own value check plus the shared UNK_CDA check. Only the first
        /// key is unique to this method.
        /// </summary>
        private void Discrimination_Disability(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Disability_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Disability_ValidValue;
            },
                false);
            // This is the shared group key again. It passes this method's parent, so the
            // disability field carries the group check too.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// Ethnicity follows the Disability pattern. OCAN_Discrimination_Ethnicity_ValidValue is
        /// the only key specific to it.
        /// </summary>
        private void Discrimination_Ethnicity(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Ethnicity_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Ethnicity_ValidValue;
            },
                false);
            // This is the shared group key, registered against the ethnicity parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// Gender follows the same two-check pattern, with its own value check listed first.
        /// </summary>
        private void Discrimination_Gender(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Gender_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Gender_ValidValue;
            },
                false);
            // This is the shared group key, registered against the gender parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// This covers discrimination on immigration grounds. It is separate from the Immigration_
        /// methods above and shares no key with them, only the discrimination group key.
        /// </summary>
        private void Discrimination_Immigration(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Immigration_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Immigration_ValidValue;
            },
                false);
            // This is the shared group key, registered against this option's parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// MentalIll registers its own value check and the shared UNK_CDA check, in the same order
        /// as its siblings.
        /// </summary>
        private void Discrimination_MentalIll(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_MentalIll_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_MentalIll_ValidValue;
            },
                false);
            // This is the shared group key, registered against the MentalIll parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// Race follows the two-check pattern. Its value key is subscribed nowhere else.
        /// </summary>
        private void Discrimination_Race(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Race_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Race_ValidValue;
            },
                false);
            // This is the shared group key, registered against the race parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// Religion follows the two-check pattern. Its value key is subscribed nowhere else.
        /// </summary>
        private void Discrimination_Religion(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Religion_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Religion_ValidValue;
            },
                false);
            // This is the shared group key, registered against the religion parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// SexOrient follows the two-check pattern. Its value key is subscribed nowhere else.
        /// </summary>
        private void Discrimination_SexOrient(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_SexOrient_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_SexOrient_ValidValue;
            },
                false);
            // This is the shared group key, registered against the SexOrient parent.
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
        }
        /// <summary>
        /// The Other discrimination option registers three checks, with the shared UNK_CDA key
        /// first. Its own value check and ExpDiscriminationOther_Other are also subscribed from
        /// ExpDiscriminationOther, so this option and its text field carry both of those checks.
        /// </summary>
        private void Discrimination_Other(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_UNK_CDA;
            },
                false);
            // Discrimination_Other_ValidValue is the one option value check in the discrimination
            // group that is registered from two methods, this one and ExpDiscriminationOther.
            Subscribe(parent, "OCAN_Discrimination_Other_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Other_ValidValue;
            },
                false);
            // The key and member here are the same as in the third call of ExpDiscriminationOther,
            // which links the option to its free-text field from this side.
            Subscribe(parent, "OCAN_ExpDiscriminationOther_Other", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ExpDiscriminationOther_Other;
            },
                false);
        }
        /// <summary>
        /// The free-text field for the other discrimination option registers three checks. Two of
        /// them are shared with Discrimination_Other, and its length check is unique to it. Unlike
        /// the Discrimination_ methods, it does not subscribe OCAN_Discrimination_UNK_CDA.
        /// </summary>
        private void ExpDiscriminationOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_Discrimination_Other_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.Discrimination_Other_ValidValue;
            },
                false);
            // OCAN_ExpDiscriminationOther_Length is subscribed only from this method.
            Subscribe(parent, "OCAN_ExpDiscriminationOther_Length", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ExpDiscriminationOther_Length;
            },
                false);
            // This is the same key and member as in Discrimination_Other, registered here against
            // the text field's parent.
            Subscribe(parent, "OCAN_ExpDiscriminationOther_Other", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.ExpDiscriminationOther_Other;
            },
                false);
        }
        /// <summary>
        /// Opens the legal-issues group. None, CDA, UNK, Civil and Criminal each register their own
        /// value check, then OCAN_LegalIssues_None_CDA_UNK, then
        /// OCAN_LegalIssues_AtLeastOneSelected, always in that order.
        /// </summary>
        private void LegalIssues_None(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalIssues_None_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_None_ValidValue;
            },
                false);
            // This group key is spelled differently from the legal-status keys below (None_CDA_UNK
            // against UNK_CDA), so the two groups' checks stay under separate keys.
            Subscribe(parent, "OCAN_LegalIssues_None_CDA_UNK", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_None_CDA_UNK;
            },
                false);
            // AtLeastOneSelected is subscribed from all five LegalIssues_ methods. It is distinct
            // from OCAN_LegalStatus_AtLeastOne.
            Subscribe(parent, "OCAN_LegalIssues_AtLeastOneSelected", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_AtLeastOneSelected;
            },
                false);
        }
        /// <summary>
        /// The CDA legal-issue option uses the group's three-check pattern. Only its first key is
        /// specific to it.
        /// </summary>
        private void LegalIssues_CDA(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalIssues_CDA_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_CDA_ValidValue;
            },
                false);
            // This is a shared group key, registered against the CDA option's parent.
            Subscribe(parent, "OCAN_LegalIssues_None_CDA_UNK", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_None_CDA_UNK;
            },
                false);
            Subscribe(parent, "OCAN_LegalIssues_AtLeastOneSelected", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_AtLeastOneSelected;
            },
                false);
        }
        /// <summary>
        /// The UNK legal-issue option uses the same three-check pattern as None and CDA.
        /// </summary>
        private void LegalIssues_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalIssues_UNK_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_UNK_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalIssues_None_CDA_UNK", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_None_CDA_UNK;
            },
                false);
            // This is the last group key, registered against the UNK option's parent.
            Subscribe(parent, "OCAN_LegalIssues_AtLeastOneSelected", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_AtLeastOneSelected;
            },
                false);
        }
        /// <summary>
        /// The Civil option uses the three-check pattern. OCAN_LegalIssues_Civil_ValidValue is
        /// subscribed only here.
        /// </summary>
        private void LegalIssues_Civil(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalIssues_Civil_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_Civil_ValidValue;
            },
                false);
            // This is a shared group key, registered against the civil parent.
            Subscribe(parent, "OCAN_LegalIssues_None_CDA_UNK", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_None_CDA_UNK;
            },
                false);
            Subscribe(parent, "OCAN_LegalIssues_AtLeastOneSelected", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_AtLeastOneSelected;
            },
                false);
        }
        /// <summary>
        /// The Criminal option uses the three-check pattern. OCAN_LegalIssues_Criminal_ValidValue
        /// is subscribed only here.
        /// </summary>
        private void LegalIssues_Criminal(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalIssues_Criminal_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_Criminal_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalIssues_None_CDA_UNK", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_None_CDA_UNK;
            },
                false);
            // This is the fifth and last subscription of AtLeastOneSelected in the group.
            Subscribe(parent, "OCAN_LegalIssues_AtLeastOneSelected", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssues_AtLeastOneSelected;
            },
                false);
        }
        /// <summary>
        /// The legal-issues comment field has a single length check. Unlike the LegalIssues_
        /// options, it does not subscribe either group key.
        /// </summary>
        private void LegalIssuesComment(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalIssuesComment_Length", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalIssuesComment_Length;
            },
                false);
        }
        /// <summary>
        /// Opens the legal-status group. All eighteen LegalStatus_ methods here (CDA, UNK and L01
        /// through L16) register their own value check, then OCAN_LegalStatus_UNK_CDA, then
        /// OCAN_LegalStatus_AtLeastOne.
        /// </summary>
        private void LegalStatus_CDA(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_CDA_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_CDA_ValidValue;
            },
                false);
            // This shared key is subscribed eighteen times in this file, once from each
            // LegalStatus_ method with that method's parent.
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            // AtLeastOne is also shared by all eighteen methods. Its key differs from the
            // legal-issues AtLeastOneSelected key, so the two do not collide.
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// The UNK status option follows the group's three-check pattern.
        /// </summary>
        private void LegalStatus_UNK(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_UNK_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_ValidValue;
            },
                false);
            // This is a shared group key, registered against the UNK status parent.
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L01 registers the group pattern. OCAN_LegalStatus_L01_ValidValue is subscribed only
        /// here.
        /// </summary>
        private void LegalStatus_L01(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L01_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L01_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L02 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L02(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L02_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L02_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L03 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L03(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L03_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L03_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L04 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L04(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L04_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L04_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L05 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L05(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L05_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L05_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L06 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L06(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L06_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L06_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L07 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L07(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L07_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L07_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L08 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L08(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L08_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L08_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L09 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L09(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L09_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L09_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L10 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L10(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L10_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L10_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L11 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L11(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L11_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L11_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L12 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L12(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L12_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L12_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L13 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L13(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L13_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L13_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L14 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L14(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L14_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L14_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L15 registers the group pattern. Only its first key is specific to it.
        /// </summary>
        private void LegalStatus_L15(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L15_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L15_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        /// <summary>
        /// L16 is the last legal-status option. Like the other seventeen, it pairs its own value
        /// check with the two shared group keys.
        /// </summary>
        private void LegalStatus_L16(IEdits parent)
        {
            Subscribe(parent, "OCAN_LegalStatus_L16_ValidValue", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_L16_ValidValue;
            },
                false);
            Subscribe(parent, "OCAN_LegalStatus_UNK_CDA", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_UNK_CDA;
            },
                false);
            // This is the eighteenth and final subscription of OCAN_LegalStatus_AtLeastOne in this
            // file.
            Subscribe(parent, "OCAN_LegalStatus_AtLeastOne", (
                OCAN_EditMethodsBase edits) =>
            {
                return edits.LegalStatus_AtLeastOne;
            },
                false);
        }
        #endregion
    }
}
