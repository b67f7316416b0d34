/*
 * Builds, for a given field key, a collection of validation edits over OCAN data. The constructor
 * stores the module and builds the key-to-group map once. Create then makes a fresh cEdits, looks
 * up the group method for the key and runs it on that collection. Each group method calls
 * Subscribe once per rule, and Subscribe wraps a message key and a getter delegate in a new
 * OCANEdit that shares the factory's module before including it. Many groups repeat rules from
 * related groups, so editing one field also brings in checks that touch its neighbouring fields.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class OCAN_EditsFactory : IEditsFactory
    {
        /// <summary>
        /// Module handed to every OCANEdit this factory creates; it is assigned once in the
        /// constructor and never replaced, so all edits from one factory share it.
        /// </summary>
        readonly private IModule module;

        /// <summary>
        /// Maps a field key to the group method that fills an IEdits for that field. It is
        /// read-only after construction and is only read through GetCreateEditsGroupMethod.
        /// </summary>
        readonly private Dictionary<string, Action<IEdits>> editMethodMappings;

        /// <summary>
        /// The map is built once here, so each later Create call costs one dictionary lookup plus
        /// running one group method.
        /// </summary>
        public OCAN_EditsFactory(IModule module)
        {
            this.module = module;
            this.editMethodMappings = GetEditMethodMappings();
        }
        /// <summary>
        /// Returns a new cEdits on every call. A key with no entry yields an empty collection
        /// rather than an error: Create("NoSuchField") runs the do-nothing action and returns a
        /// cEdits with nothing included. A null key throws ArgumentNullException from the
        /// dictionary lookup.
        /// </summary>
        public IEdits Create(string fieldKey)
        {
            IEdits e = new cEdits();

            var createEdits = GetCreateEditsGroupMethod(fieldKey);

            // The group method adds its edits straight into e and returns nothing, so the result
            // is read back from e itself.
            createEdits(e);

            return e;
        }

        /// <summary>
        /// TryGetValue avoids a KeyNotFoundException for unknown keys. The fallback lambda ignores
        /// its argument, and that is what leaves the collection empty in Create.
        /// </summary>
        private Action<IEdits> GetCreateEditsGroupMethod(string fieldKey)
        {
            return editMethodMappings.TryGetValue(fieldKey, out Action<IEdits> createEditsGroup) ? createEditsGroup : e => { };
        }

        /// <summary>
        /// Creates one OCANEdit per call and includes it in parent. When two groups subscribe the
        /// same message key, they get two separate edit objects. The getter is stored as a
        /// delegate, so the member it returns is read only when the edit invokes it, not here.
        /// Every call in this file relies on the default externalOccurrence of false.
        /// </summary>
        private void Subscribe(IEdits parent, string messageKey, OCANEditMethodGetterDelegate editMethodGetter, bool externalOccurrence = false, bool subscribeDeep = false)
        {
            IEdit e = new OCANEdit(module, messageKey: messageKey, editMethodGetter: editMethodGetter, externalOccurrence: externalOccurrence);
            parent.Include(e);
        }

        /// <summary>
        /// Single-edit group; the message key and the getter member are passed separately, so the
        /// key reaches OCANEdit as messageKey while the getter picks which member the edit runs.
        /// </summary>
        private void OCANType(IEdits parent)
        {
            Subscribe(parent, "OCAN_OCANType_ValidValue", (edits) =>
            {
                return edits.OCANType_ValidValue;
            });
        }

        /// <summary>
        /// Four edits. The last three (DQE_EC1, DQE_EC2 and CompletionDate_30Days) are also in
        /// CompletionDate, so either date field pulls in the same cross-field checks.
        /// </summary>
        private void StartDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_StartDate", (edits) =>
            {
                return edits.StartDate;
            });
            Subscribe(parent, "OCAN_DQE_EC1", (edits) =>
            {
                return edits.DQE_EC1;
            });
            Subscribe(parent, "OCAN_DQE_EC2", (edits) =>
            {
                return edits.DQE_EC2;
            });

            Subscribe(parent, "CompletionDate_30Days", (edits) =>
            {
                return edits.CompletionDate_30Days;
            });
        }

        /// <summary>
        /// Matches StartDate apart from the first edit. Keep the three shared edits in step if
        /// either group changes, or the two date fields will run different combined checks.
        /// </summary>
        private void CompletionDate(IEdits parent)
        {
            Subscribe(parent, "CompletionDate", (edits) =>
            {
                return edits.CompletionDate_ValidValue;
            });

            Subscribe(parent, "OCAN_DQE_EC1", (edits) =>
            {
                return edits.DQE_EC1;
            });
            Subscribe(parent, "OCAN_DQE_EC2", (edits) =>
            {
                return edits.DQE_EC2;
            });

            Subscribe(parent, "CompletionDate_30Days", (edits) =>
            {
                return edits.CompletionDate_30Days;
            });
        }

        /// <summary>
        /// Single-edit group with one valid-value edit for the lead-complete field.
        /// </summary>
        private void LeadComplete(IEdits parent)
        {
            Subscribe(parent, "OCAN_LeadComplet_ValidValues", (edits) =>
            {
                return edits.LeadComplete_ValidValue;
            });
        }

        /// <summary>
        /// ReasonOCAN and ReasonChangeOCAN subscribe the same two edits in the same order, so
        /// either field key yields an equivalent collection.
        /// </summary>
        private void ReasonOCAN(IEdits parent)
        {
            Subscribe(parent, "OCAN_ReasonOCAN_ValidValue", (edits) =>
            {
                return edits.ReasonOCAN_ValidValue;
            });

            Subscribe(parent, "OCAN_ReasonChangeOCAN", (edits) =>
            {
                return edits.ReasonChangeOCAN_SignificantChange;
            });
        }

        /// <summary>
        /// Identical to ReasonOCAN but written out again rather than calling it, unlike HCNVersion,
        /// so a change here has to be repeated there.
        /// </summary>
        private void ReasonChangeOCAN(IEdits parent)
        {
            Subscribe(parent, "OCAN_ReasonOCAN_ValidValue", (edits) =>
            {
                return edits.ReasonOCAN_ValidValue;
            });

            Subscribe(parent, "OCAN_ReasonChangeOCAN", (edits) =>
            {
                return edits.ReasonChangeOCAN_SignificantChange;
            });
        }

        /// <summary>
        /// The same first three edits as SelfAssessIncompleteReason, so the completion value and
        /// the incomplete reason are checked together whichever of the two fields is being edited.
        /// </summary>
        private void SelfAssessComplete(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfAssessComplete_ValidValue", (edits) =>
            {
                return edits.SelfAssessComplete_ValidValue;
            });

            Subscribe(parent, "OCAN_SelfAssessIncompleteReason_SelfAssessmentCompleted", (edits) =>
            {
                return edits.SelfAssessIncompleteReason_SelfAssessmentCompleted;
            });

            Subscribe(parent, "OCAN_SelfAssessIncompleteReason", (edits) =>
            {
                return edits.SelfAssessIncompleteReason_ValidValue;
            });
        }

        /// <summary>
        /// Same three edits as SelfAssessComplete, in the same order, plus SelfAssessOther_OTH.
        /// That last edit is also in SelfAssessOther, so it links the reason to the free-text other
        /// field.
        /// </summary>
        private void SelfAssessIncompleteReason(IEdits parent)
        {
            Subscribe(parent, "OCAN_SelfAssessComplete_ValidValue", (edits) =>
            {
                return edits.SelfAssessComplete_ValidValue;
            });

            Subscribe(parent, "OCAN_SelfAssessIncompleteReason_SelfAssessmentCompleted", (edits) =>
            {
                return edits.SelfAssessIncompleteReason_SelfAssessmentCompleted;
            });

            Subscribe(parent, "OCAN_SelfAssessIncompleteReason", (edits) =>
            {
                return edits.SelfAssessIncompleteReason_ValidValue;
            });

            Subscribe(parent, "OCAN_SelfAssessOther_OTH", (edits) =>
            {
                return edits.SelfAssessOther_OTH;
            });
        }

        /// <summary>
        /// Besides its own two edits, this group includes the incomplete-reason valid-value edit,
        /// so editing the other text also re-runs that reason check.
        /// </summary>
        private void SelfAssessOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_ SelfAssessOther_Length", (edits) =>
            {
                return edits.SelfAssessOther_Length;
            });

            Subscribe(parent, "OCAN_SelfAssessOther_OTH", (edits) =>
            {
                return edits.SelfAssessOther_OTH;
            });

            Subscribe(parent, "OCAN_SelfAssessIncompleteReason_ValidValue", (edits) =>
            {
                return edits.SelfAssessIncompleteReason_ValidValue;
            });
        }

        /// <summary>
        /// This group and the MiddleName, LastName, PreferredName, AddressLine1, AddressLine2 and
        /// City groups that follow each include one length edit and nothing else.
        /// </summary>
        private void FirstName(IEdits parent)
        {
            Subscribe(parent, "OCAN_FirstName_Length", (edits) =>
            {
                return edits.FirstName_Length;
            });
        }

        private void MiddleName(IEdits parent)
        {
            Subscribe(parent, "OCAN_MiddleName_Length", (edits) =>
            {
                return edits.MiddleName_Length;
            });
        }

        private void LastName(IEdits parent)
        {
            Subscribe(parent, "OCAN_LastName_Length", (edits) =>
            {
                return edits.LastName_Length;
            });
        }

        private void PreferredName(IEdits parent)
        {
            Subscribe(parent, "OCAN_PreferredName_Length", (edits) =>
            {
                return edits.PreferredName_Length;
            });
        }

        private void AddressLine1(IEdits parent)
        {
            Subscribe(parent, "OCAN_AddressLine1_Length", (edits) =>
            {
                return edits.AddressLine1_Length;
            });
        }

        private void AddressLine2(IEdits parent)
        {
            Subscribe(parent, "OCAN_AddressLine2_Length", (edits) =>
            {
                return edits.AddressLine2_Length;
            });
        }

        private void City(IEdits parent)
        {
            Subscribe(parent, "OCAN_City_Length", (edits) =>
            {
                return edits.City_Length;
            });
        }

        /// <summary>
        /// Single edit over the province value; no length edit is subscribed for this field.
        /// </summary>
        private void Province(IEdits parent)
        {
            Subscribe(parent, "OCAN_Province_ValidValues", (edits) =>
            {
                return edits.Province_ValidValues;
            });
        }

        /// <summary>
        /// Two edits for one field: the format edit is included before the length edit.
        /// </summary>
        private void PostalCode(IEdits parent)
        {
            Subscribe(parent, "OCAN_PostalCode_ValidFormat", (edits) =>
            {
                return edits.PostalCode_ValidFormat;
            });
            Subscribe(parent, "OCAN_PostalCode_Length", (edits) =>
            {
                return edits.PostalCode_Length;
            });
        }

        /// <summary>
        /// Single length edit, like the name and address groups above.
        /// </summary>
        private void Email(IEdits parent)
        {
            Subscribe(parent, "OCAN_Email_Length", (edits) =>
            {
                return edits.Email_Length;
            });
        }

        /// <summary>
        /// BirthDate and BirthDateEstimated include the same five edits in the same order, so the
        /// date and its estimated flag are checked as one set whichever of them changes.
        /// </summary>
        private void BirthDate(IEdits parent)
        {
            Subscribe(parent, "OCAN_BirthDate_IsValidDate", (edits) =>
            {
                return edits.BirthDate_IsValidDate;
            });

            Subscribe(parent, "OCAN_BirthDate_IsEstimate", (edits) =>
            {
                return edits.BirthDate_IsEstimate;
            });

            Subscribe(parent, "OCAN_BirthdateIsEstimated_IsValid", (edits) =>
            {
                return edits.BirthdateIsEstimated_IsValid;
            });

            // The key string and the getter member are independent arguments: renaming the member
            // does not change the message key passed to OCANEdit, and the reverse also holds.
            Subscribe(parent, "OCAN_BirthdateIsEstimated_DateOfBirthEntered", (edits) =>
            {
                return edits.BirthdateIsEstimated_IsUnknown;
            });

            Subscribe(parent, "OCAN_BirthdateIsEstimated_DateOfBirthNotEntered", (edits) =>
            {
                return edits.BirthdateIsEstimated_DateOfBirthNotEntered;
            });
        }

        /// <summary>
        /// A written-out copy of the BirthDate group, so any edit added to or removed from one has
        /// to be mirrored in the other.
        /// </summary>
        private void BirthDateEstimated(IEdits parent)
        {
            Subscribe(parent, "OCAN_BirthDate_IsValidDate", (edits) =>
            {
                return edits.BirthDate_IsValidDate;
            });

            Subscribe(parent, "OCAN_BirthDate_IsEstimate", (edits) =>
            {
                return edits.BirthDate_IsEstimate;
            });

            Subscribe(parent, "OCAN_BirthdateIsEstimated_IsValid", (edits) =>
            {
                return edits.BirthdateIsEstimated_IsValid;
            });

            Subscribe(parent, "OCAN_BirthdateIsEstimated_DateOfBirthEntered", (edits) =>
            {
                return edits.BirthdateIsEstimated_IsUnknown;
            });

            Subscribe(parent, "OCAN_BirthdateIsEstimated_DateOfBirthNotEntered", (edits) =>
            {
                return edits.BirthdateIsEstimated_DateOfBirthNotEntered;
            });
        }

        /// <summary>
        /// Four edits over the card number, its province and its version. HCNVersion calls this
        /// whole method, so an edit added here is also added for the version field.
        /// </summary>
        private void HealthCareNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_HealthCardNumber_Length", (edits) =>
            {
                return edits.HealthCardNumber_Length;
            });

            Subscribe(parent, "OCAN_HCNProvince_ValidValues", (edits) =>
            {
                return edits.HCNProvince_ValidValues;
            });

            Subscribe(parent, "OCAN_HCNVersion_Length", (edits) =>
            {
                return edits.HCNVersion_Length;
            });

            Subscribe(parent, "OCAN_HCNProvince_IssuingTerritory", (edits) =>
            {
                return edits.HCNProvince_IssuingTerritory;
            });
        }

        /// <summary>
        /// Calls HealthCareNumber instead of listing edits, so the version field gets exactly its
        /// four edits in the same order, including HCNVersion_Length.
        /// </summary>
        private void HCNVersion(IEdits parent)
        {
            HealthCareNumber(parent);
        }

        /// <summary>
        /// Three of the four HealthCareNumber edits, in a different order and without
        /// HCNVersion_Length. It cannot stand in for HealthCareNumber, and changes to that method
        /// do not reach it.
        /// </summary>
        private void HCNProvince(IEdits parent)
        {
            Subscribe(parent, "OCAN_HCNProvince_ValidValues", (edits) =>
            {
                return edits.HCNProvince_ValidValues;
            });
            Subscribe(parent, "OCAN_HealthCardNumber_Length", (edits) =>
            {
                return edits.HealthCardNumber_Length;
            });

            Subscribe(parent, "OCAN_HCNProvince_IssuingTerritory", (edits) =>
            {
                return edits.HCNProvince_IssuingTerritory;
            });
        }

        /// <summary>
        /// Single valid-value edit for the recipient location.
        /// </summary>
        private void RecipientLocation(IEdits parent)
        {
            Subscribe(parent, "OCAN_RecipientLocation_ValidValues", (edits) =>
            {
                return edits.RecipientLocation_ValidValues;
            });
        }

        /// <summary>
        /// Single valid-value edit; OrgLHIN further down has its own separate edit.
        /// </summary>
        private void ResideLHIN(IEdits parent)
        {
            Subscribe(parent, "OCAN_ResideLHIN_ValidValue", (edits) =>
            {
                return edits.ResideLHIN_ValidValue;
            });
        }

        /// <summary>
        /// Gender and GenderOther both include GenderOther_Required, so that cross-field edit runs
        /// whether the coded value or the free-text value is the one being edited.
        /// </summary>
        private void Gender(IEdits parent)
        {
            Subscribe(parent, "OCAN_Gender_ValidValue", (edits) =>
            {
                return edits.Gender_ValidValue;
            });

            Subscribe(parent, "OCAN_GenderOther_Required", (edits) =>
            {
                return edits.GenderOther_Required;
            });
        }

        /// <summary>
        /// Adds its own length edit after the shared required edit.
        /// </summary>
        private void GenderOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_GenderOther_Required", (edits) =>
            {
                return edits.GenderOther_Required;
            });

            Subscribe(parent, "OCAN_GenderOther_Length", (edits) =>
            {
                return edits.GenderOther_Length;
            });
        }

        /// <summary>
        /// Single valid-value edit for marital status.
        /// </summary>
        private void MaritalStatus(IEdits parent)
        {
            Subscribe(parent, "OCAN_MaritalStatus_ValidValue", (edits) =>
            {
                return edits.MaritalStatus_ValidValue;
            });
        }

        /// <summary>
        /// Two edits on the phone number, length then numeric; the extension has its own pair in
        /// ConsumerPhoneExt.
        /// </summary>
        private void ConsumerPhoneNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConsumerPhoneNumber_Length", (edits) =>
            {
                return edits.ConsumerPhoneNumber_Length;
            });

            Subscribe(parent, "OCAN_ConsumerPhoneNumber_IsNumeric", (edits) =>
            {
                return edits.ConsumerPhoneNumber_IsNumeric;
            });
        }

        /// <summary>
        /// Extension counterpart of ConsumerPhoneNumber, with a length edit and a numeric edit of
        /// its own.
        /// </summary>
        private void ConsumerPhoneExt(IEdits parent)
        {
            Subscribe(parent, "OCAN_ConsumerPhoneNumberExt_Length", (edits) =>
            {
                return edits.ConsumerPhoneNumberExt_Length;
            });

            Subscribe(parent, "OCAN_ConsumerPhoneNumberExt_IsNumeric", (edits) =>
            {
                return edits.ConsumerPhoneNumberExt_IsNumeric;
            });
        }

        /// <summary>
        /// Three edits: the lead's valid value, DQE_EC5 and the at-least-one edit. DQE_EC5 appears
        /// in no other group in this class.
        /// </summary>
        private void OCANLead(IEdits parent)
        {
            Subscribe(parent, "OCAN_OCANLead_ValidValue", (edits) =>
            {
                return edits.OCANLead_ValidValue;
            });

            Subscribe(parent, "OCAN_DQE_EC5", (edits) =>
            {
                return edits.DQE_EC5;
            });

            Subscribe(parent, "OCAN_OCANLead_AtLeastOneIsYes", (edits) =>
            {
                return edits.OCANLead_AtLeastOneIsYes;
            });
        }

        /// <summary>
        /// Single length edit for the worker name.
        /// </summary>
        private void StaffWorkerName(IEdits parent)
        {
            Subscribe(parent, "OCAN_StaffWorkerName_Length", (edits) =>
            {
                return edits.StaffWorkerName_Length;
            });
        }

        /// <summary>
        /// Includes the extension's numeric edit alongside the phone length, so that check also
        /// runs when the phone field is edited; StaffWorkerExt includes the same edit.
        /// </summary>
        private void StaffWorkerPhone(IEdits parent)
        {
            Subscribe(parent, "OCAN_StaffWorkerPhone_Length", (edits) =>
            {
                return edits.StaffWorkerPhone_Length;
            });

            Subscribe(parent, "OCAN_StaffWorkerPhoneNumberExt_IsNumeric", (edits) =>
            {
                return edits.StaffWorkerPhoneNumberExt_IsNumeric;
            });
        }

        /// <summary>
        /// Both edits here read extension members; the numeric edit is shared with
        /// StaffWorkerPhone.
        /// </summary>
        private void StaffWorkerExt(IEdits parent)
        {
            Subscribe(parent, "OCAN_StaffWorkerExt_Length", (edits) =>
            {
                return edits.StaffWorkerPhoneNumberExt_Length;
            });

            Subscribe(parent, "OCAN_StaffWorkerPhoneNumberExt_IsNumeric", (edits) =>
            {
                return edits.StaffWorkerPhoneNumberExt_IsNumeric;
            });
        }

        /// <summary>
        /// Single valid-value edit for the organisation's LHIN.
        /// </summary>
        private void OrgLHIN(IEdits parent)
        {
            Subscribe(parent, "OCAN_OrgLHIN_ValidValue", (edits) =>
            {
                return edits.OrgLHIN_ValidValue;
            });
        }

        /// <summary>
        /// The largest group, with six edits. Three of them cover the other-number field (valid
        /// value, blank and length), so editing the organisation name re-runs those checks too.
        /// </summary>
        private void OrgName(IEdits parent)
        {
            Subscribe(parent, "OCAN_OrgName", (edits) =>
            {
                return edits.OrgName_Length;
            });

            Subscribe(parent, "OCAN_OrgNameOther", (edits) =>
            {
                return edits.OrgNameOther;
            });

            Subscribe(parent, "OCAN_OrgName_ValidValue", (edits) =>
            {
                return edits.OrgName_ValidValue;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_ValidValue", (edits) =>
            {
                return edits.OrgNumberOther_ValidValue;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_Blank", (edits) =>
            {
                return edits.OrgNumberOther_Blank;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_Length", (edits) =>
            {
                return edits.OrgNumberOther_Length;
            });
        }

        /// <summary>
        /// Two edits, both shared with OrgName: the name length and the other-name edit.
        /// </summary>
        private void OrgNameOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_OrgName_Length", (edits) =>
            {
                return edits.OrgName_Length;
            });

            Subscribe(parent, "OCAN_OrgNameOther", (edits) =>
            {
                return edits.OrgNameOther;
            });
        }

        /// <summary>
        /// Four edits. The last two (blank and length on the other number) are shared with OrgName
        /// and OrgNumberOther.
        /// </summary>
        private void OrgNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_OrgNumber_Length", (edits) =>
            {
                return edits.OrgNumber_Length;
            });

            Subscribe(parent, "OCAN_OrgNumber_ValidValue", (edits) =>
            {
                return edits.OrgNumber_ValidValue;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_Blank", (edits) =>
            {
                return edits.OrgNumberOther_Blank;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_Length", (edits) =>
            {
                return edits.OrgNumberOther_Length;
            });
        }

        /// <summary>
        /// Uses the same members as OrgNumber except that OrgNumberOther_ValidValue replaces
        /// OrgNumber_ValidValue. That edit is subscribed last, after the shared blank and length
        /// edits.
        /// </summary>
        private void OrgNumberOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_OrgNumber_Length", (edits) =>
            {
                return edits.OrgNumber_Length;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_Blank", (edits) =>
            {
                return edits.OrgNumberOther_Blank;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_Length", (edits) =>
            {
                return edits.OrgNumberOther_Length;
            });

            Subscribe(parent, "OCAN_OrgNumberOther_ValidValue", (edits) =>
            {
                return edits.OrgNumberOther_ValidValue;
            });
        }

        /// <summary>
        /// Five edits. ProgramNumber_ValidValue is included here as well as in ProgramNumber, so a
        /// program-name change also re-checks the number.
        /// </summary>
        private void ProgramName(IEdits parent)
        {
            Subscribe(parent, "OCAN_ProgramName_Length", (edits) =>
            {
                return edits.ProgramName_Length;
            });

            Subscribe(parent, "OCAN_ProgramName_AtLeastOne", (edits) =>
            {
                return edits.ProgramName_AtLeastOne;
            });

            Subscribe(parent, "OCAN_ProgramName_ValidValue", (edits) =>
            {
                return edits.ProgramName_ValidValue;
            });

            Subscribe(parent, "OCAN_ProgramNameOther_Length", (edits) =>
            {
                return edits.ProgramNameOther_Length;
            });

            Subscribe(parent, "OCAN_ProgramNumber_ValidValue", (edits) =>
            {
                return edits.ProgramNumber_ValidValue;
            });
        }

        /// <summary>
        /// Three edits, starting with the same ProgramName_Length edit that ProgramName and
        /// ProgramNumber include.
        /// </summary>
        private void ProgramNameOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_ProgramName_Length", (edits) =>
            {
                return edits.ProgramName_Length;
            });

            Subscribe(parent, "OCAN_ProgramNameOther_Length", (edits) =>
            {
                return edits.ProgramNameOther_Length;
            });

            Subscribe(parent, "OCAN_ProgramNameOther_Other", (edits) =>
            {
                return edits.ProgramNameOther_Other;
            });
        }

        /// <summary>
        /// Five edits, beginning with ProgramName_Length. ProgramNumberOther_Other is shared with
        /// ProgramNumberOther.
        /// </summary>
        private void ProgramNumber(IEdits parent)
        {
            Subscribe(parent, "OCAN_ProgramName_Length", (edits) =>
            {
                return edits.ProgramName_Length;
            });

            Subscribe(parent, "OCAN_ProgramNumber_Length", (edits) =>
            {
                return edits.ProgramNumber_Length;
            });

            Subscribe(parent, "OCAN_ProgramNumber_AtLeastOne", (edits) =>
            {
                return edits.ProgramNumber_AtLeastOne;
            });

            Subscribe(parent, "OCAN_ProgramNumber_ValidValue", (edits) =>
            {
                return edits.ProgramNumber_ValidValue;
            });

            Subscribe(parent, "OCAN_ProgramNumberOther_Other", (edits) =>
            {
                return edits.ProgramNumberOther_Other;
            });
        }

        /// <summary>
        /// Two edits on the other program number: its length and the other edit, which
        /// ProgramNumber also includes.
        /// </summary>
        private void ProgramNumberOther(IEdits parent)
        {
            Subscribe(parent, "OCAN_ProgramNumberOther_Length", (edits) =>
            {
                return edits.ProgramNumberOther_Length;
            });

            Subscribe(parent, "OCAN_ProgramNumberOther_Other", (edits) =>
            {
                return edits.ProgramNumberOther_Other;
            });
        }

        /// <summary>
        /// Four edits. The last two cover the other centre name and the other centre number, so
        /// both free-text counterparts are checked when the centre name changes.
        /// </summary>
        private void FuncCentreName(IEdits parent)
        {
            Subscribe(parent, "OCAN_FuncCentreName_AtLeastOne", (edits) =>
            {
                return edits.FuncCentreName_AtLeastOne;
            });

            Subscribe(parent, "OCAN_FuncCentreName_ValidValue", (edits) =>
            {
                return edits.FuncCentreName_ValidValue;
            });

            Subscribe(parent, "OCAN_FuncCentreNameOther_Other", (edits) =>
            {
                return edits.FuncCentreNameOther_Other;
            });

            Subscribe(parent, "OCAN_FuncCentreNumberOther_Other", (edits) =>
            {
                return edits.FuncCentreNumberOther_Other;
            });
        }
    }
}
