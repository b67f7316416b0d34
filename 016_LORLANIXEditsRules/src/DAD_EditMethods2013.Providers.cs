/*
 * Runs validation edits on the provider, transfer and diagnosis fields of a record's main segment.
 * Each check either reports an error under its edit code through messages.Create, passing the
 * fields involved, or records that code through AddNotApplicableMessageKey. Most per-occurrence
 * edits are a public override plus a private Check method. In the override, a positive
 * occurrenceNumber selects one entry at list index occurrenceNumber - 1, zero walks every entry
 * and stops at the first check that returns true, and a negative number does nothing. Parallel
 * lists, such as provider types with provider numbers or services, are indexed by the same
 * OccurrenceNumber - 1, so they must line up entry for entry.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
    {
        #region Main Segment

        #region Transfer Type Edits

        /// <summary>
        /// Ties together three lists, using the letters W, X and Y as group keys. For each letter,
        /// the letter must appear in all three lists or in none of them. Comparisons here are
        /// exact, so a lowercase letter counts as absent.
        /// </summary>
        public override void TransferType_Check(IMessages messages, List<IFieldEdit> transferTypes, List<IFieldEdit> providerTypes, List<IFieldEdit> diagnosisTypes)
        {
            // Collects every W, X and Y entry from all three lists, not only the entries of the
            // letter that fails. An error message therefore points at all of them.
            List<IFieldEdit> weFields = new List<IFieldEdit>();
            bool inTransferDoctorCode = false;
            bool inTransferSurgeonCode = false;
            bool inTransferAnesthetistCode = false;

            // A list with several entries of the same letter just sets the flag again; only
            // presence matters, not how many.
            foreach (IFieldEdit fieldEdit in transferTypes)
            {
                if (fieldEdit.ValidateValue == "W")
                {
                    inTransferDoctorCode = true;
                    weFields.Add(fieldEdit);
                }
                else if (fieldEdit.ValidateValue == "X")
                {
                    inTransferSurgeonCode = true;
                    weFields.Add(fieldEdit);
                }
                else if (fieldEdit.ValidateValue == "Y")
                {
                    inTransferAnesthetistCode = true;
                    weFields.Add(fieldEdit);
                }
            }

            bool isDoctorPracticeNumber = false;
            bool isSurgeonNumber = false;
            bool isAnesthetistNumber = false;

            foreach (IFieldEdit fieldEdit in providerTypes)
            {
                if (fieldEdit.ValidateValue == "W")
                {
                    isDoctorPracticeNumber = true;
                    weFields.Add(fieldEdit);
                }
                else if (fieldEdit.ValidateValue == "X")
                {
                    isSurgeonNumber = true;
                    weFields.Add(fieldEdit);
                }
                else if (fieldEdit.ValidateValue == "Y")
                {
                    isAnesthetistNumber = true;
                    weFields.Add(fieldEdit);
                }
            }

            bool secondaryDiagnosisCode = false;
            bool morphologyCode = false;
            bool toxinCode = false;

            foreach (IFieldEdit fieldEdit in diagnosisTypes)
            {
                if (fieldEdit.ValidateValue == "W")
                {
                    secondaryDiagnosisCode = true;
                    weFields.Add(fieldEdit);
                }
                else if (fieldEdit.ValidateValue == "X")
                {
                    morphologyCode = true;
                    weFields.Add(fieldEdit);
                }
                else if (fieldEdit.ValidateValue == "Y")
                {
                    toxinCode = true;
                    weFields.Add(fieldEdit);
                }
            }

            // Each clause is true when a letter is present in at least one list but not in all
            // three. For example, if transfers and providers hold W but diagnoses do not, then
            // !(true && true && false) is true and (true || true || false) is true, so the error
            // is raised. If no list holds W, X or Y, every clause is false and the edit is not
            // applicable.
            if (
                    (!(inTransferDoctorCode && isDoctorPracticeNumber && secondaryDiagnosisCode) &&
                        (inTransferDoctorCode || isDoctorPracticeNumber || secondaryDiagnosisCode)) ||
                    (!(inTransferSurgeonCode && isSurgeonNumber && morphologyCode) &&
                        (inTransferSurgeonCode || isSurgeonNumber || morphologyCode)) ||
                    (!(inTransferAnesthetistCode && isAnesthetistNumber && toxinCode) &&
                        (inTransferAnesthetistCode || isAnesthetistNumber || toxinCode))
                )
            {
                messages.Create("08 00 00", weFields.ToArray());
            }
            else
            {
                messages.AddNotApplicableMessageKey("08 00 00");
            }
        }

        #endregion Transfer Type Edits

        #region Main Provider Type Edits

        /// <summary>
        /// Flags an empty main provider value. ValidateValue is read with .Length, so it must not
        /// be null or a NullReferenceException follows.
        /// </summary>
        public override void MainProvider_09_00_16(IMessages messages, IFieldEdit mainProvider)
        {
            if (mainProvider.ValidateValue.Length == 0)
            {
                messages.Create("09 00 16", mainProvider);
            }
            else
            {
                messages.AddNotApplicableMessageKey("09 00 16");
            }
        }

        #endregion Main Provider Type Edits

        #region Doctor Type Edits

        /// <summary>
        /// Uses occurrenceNumber &gt; 1, so a call for occurrence 1 adds neither an error nor a
        /// not-applicable key. The zero branch likewise skips entries whose OccurrenceNumber is 1.
        /// </summary>
        public override void ProviderType_09_01_60_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 1)
            {
                // occurrenceNumber must not exceed providerTypes.Count, or the List indexer throws
                // ArgumentOutOfRangeException.
                CheckProviderType_09_01_60_A(messages, providerTypes[occurrenceNumber - 1], transferTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerTypes)
                {
                    // The && short-circuits, so the check, and any message it would add, is not
                    // run for occurrence 1. The loop stops after the first entry that reports an
                    // error.
                    if (fieldEdit.OccurrenceNumber > 1 && CheckProviderType_09_01_60_A(messages, fieldEdit, transferTypes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reports a provider type of W (case-insensitive) when no transfer type is W. Returns true
        /// only when it created the error, which the caller uses to stop its loop.
        /// </summary>
        private bool CheckProviderType_09_01_60_A(IMessages messages, IFieldEdit providerType, List<IFieldEdit> transferTypes)
        {
            bool isTransferDoctorPracticeNumber = false;

            if (providerType.ValidateValue.ToUpper() == "W")
            {
                // The loop does not break after a match; the flag only ever goes from false to
                // true, so the result is the same either way.
                foreach (IFieldEdit transferType in transferTypes)
                {
                    if (transferType.ValidateValue.ToUpper() == "W")
                    {
                        isTransferDoctorPracticeNumber = true;
                    }
                }

                if (!isTransferDoctorPracticeNumber)
                {
                    messages.Create("09 01 60A", providerType);
                    return true;
                }
            }
            // Reached both when the provider type is not W and when a transfer W exists, so both
            // cases count as not applicable.
            messages.AddNotApplicableMessageKey("09 01 60A");
            return false;
        }

        /// <summary>
        /// When a transfer W exists, more than one provider type of W is an error. The message
        /// carries the first transfer W and the provider W entries found up to and including the
        /// second one.
        /// </summary>
        public override void ProviderType_09_01_52_A(IMessages messages, List<IFieldEdit> providerTypes, List<IFieldEdit> transferTypes)
        {
            bool inTransferDoctorCode = false;
            List<IFieldEdit> ptFields = new List<IFieldEdit>();

            foreach (IFieldEdit transferType in transferTypes)
            {
                if (transferType.ValidateValue.ToUpper() == "W")
                {
                    inTransferDoctorCode = true;
                    ptFields.Add(transferType);
                    // Breaks at the first transfer W, so only that one transfer field goes into
                    // the message.
                    break;
                }
            }

            if (inTransferDoctorCode)
            {
                int providerTypeCountExceptPrimaryWeption = 0;
                foreach (IFieldEdit providerType in providerTypes)
                {
                    if (providerType.ValidateValue.ToUpper() == "W")
                    {
                        ptFields.Add(providerType);
                        ++providerTypeCountExceptPrimaryWeption;
                        // Returns as soon as the second provider W is counted, without adding the
                        // not-applicable key. For example, with transfers [W] and providers [W, 2,
                        // W, W], the message holds the transfer W and providers 1 and 3; provider
                        // 4 is never reached.
                        if (providerTypeCountExceptPrimaryWeption > 1)
                        {
                            messages.Create("09 01 52A", ptFields.ToArray());
                            return;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("09 01 52A");
        }

        /// <summary>
        /// Same dispatch as the A variant but with occurrenceNumber &gt; 0, so occurrence 1 is
        /// checked here. The zero branch runs the check on every entry.
        /// </summary>
        public override void ProviderType_09_01_60_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderType_09_01_60_B(messages, providerTypes[occurrenceNumber - 1], transferTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerTypes)
                {
                    if (CheckProviderType_09_01_60_B(messages, fieldEdit, transferTypes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reports a provider type of X (case-insensitive) when no transfer type is X. Returns true
        /// only when the error is created.
        /// </summary>
        private bool CheckProviderType_09_01_60_B(IMessages messages, IFieldEdit providerType, List<IFieldEdit> transferTypes)
        {
            bool isTransferSurgeonNumber = false;

            if (providerType.ValidateValue.ToUpper() == "X")
            {
                foreach (IFieldEdit transferType in transferTypes)
                {
                    if (transferType.ValidateValue.ToUpper() == "X")
                    {
                        isTransferSurgeonNumber = true;
                    }
                }

                if (!isTransferSurgeonNumber)
                {
                    messages.Create("09 01 60B", providerType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("09 01 60B");
            return false;
        }

        /// <summary>
        /// Unlike the W variant, this one collects every transfer X and counts every provider X
        /// before deciding. The message therefore lists all of them. For example, transfers [X, X]
        /// and providers [X, X, X] give a message with five fields.
        /// </summary>
        public override void ProviderType_09_01_52_B(IMessages messages, List<IFieldEdit> providerTypes, List<IFieldEdit> transferTypes)
        {
            List<IFieldEdit> ptFields = new List<IFieldEdit>();

            bool inTransferSurgeonCode = false;

            foreach (IFieldEdit transferType in transferTypes)
            {
                if (transferType.ValidateValue.ToUpper() == "X")
                {
                    inTransferSurgeonCode = true;
                    ptFields.Add(transferType);
                }
            }

            if (inTransferSurgeonCode)
            {
                int providerTypeCountExceptPrimaryXeption = 0;
                foreach (IFieldEdit providerType in providerTypes)
                {
                    if (providerType.ValidateValue.ToUpper() == "X")
                    {
                        ++providerTypeCountExceptPrimaryXeption;
                        ptFields.Add(providerType);
                    }
                }

                // The count is tested only after the full loop, so a single provider X with a
                // transfer X still ends as not applicable.
                if (providerTypeCountExceptPrimaryXeption > 1)
                {
                    messages.Create("09 01 52B", ptFields.ToArray());
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("09 01 52B");
        }

        /// <summary>
        /// Same dispatch as the B variant, applied to the letter Y.
        /// </summary>
        public override void ProviderType_09_01_60_C(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> transferTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderType_09_01_60_C(messages, providerTypes[occurrenceNumber - 1], transferTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerTypes)
                {
                    if (CheckProviderType_09_01_60_C(messages, fieldEdit, transferTypes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reports a provider type of Y (case-insensitive) when no transfer type is Y. Returns true
        /// only when the error is created.
        /// </summary>
        private bool CheckProviderType_09_01_60_C(IMessages messages, IFieldEdit providerType, List<IFieldEdit> transferTypes)
        {
            bool isTransferAnesthetistNumber = false;
            if (providerType.ValidateValue.ToUpper() == "Y")
            {
                foreach (IFieldEdit transferType in transferTypes)
                {
                    if (transferType.ValidateValue.ToUpper() == "Y")
                    {
                        isTransferAnesthetistNumber = true;
                    }
                }
                if (!isTransferAnesthetistNumber)
                {
                    messages.Create("09 01 60C", providerType);
                    return true;
                }
            }
            messages.AddNotApplicableMessageKey("09 01 60C");
            return false;
        }

        /// <summary>
        /// Mixes the two styles above: the transfer scan stops at the first Y, while the provider
        /// scan counts every Y before the count is tested. The message holds one transfer field
        /// plus all provider Y fields.
        /// </summary>
        public override void ProviderType_09_01_52_C(IMessages messages, List<IFieldEdit> providerTypes, List<IFieldEdit> transferTypes)
        {
            List<IFieldEdit> ptFields = new List<IFieldEdit>();

            bool inTransferAnesthetistCode = false;
            foreach (IFieldEdit transferType in transferTypes)
            {
                if (transferType.ValidateValue.ToUpper() == "Y")
                {
                    inTransferAnesthetistCode = true;
                    ptFields.Add(transferType);
                    break;
                }
            }

            if (inTransferAnesthetistCode)
            {
                int providerTypeCountExceptPrimaryYeption = 0;
                foreach (IFieldEdit providerType in providerTypes)
                {
                    if (providerType.ValidateValue.ToUpper() == "Y")
                    {
                        ++providerTypeCountExceptPrimaryYeption;
                        ptFields.Add(providerType);
                    }
                }

                if (providerTypeCountExceptPrimaryYeption > 1)
                {
                    messages.Create("09 01 52C", ptFields.ToArray());
                    return;
                }
            }
            messages.AddNotApplicableMessageKey("09 01 52C");
        }

        #endregion Doctor Type Edits

        #region Doctor Practice Number Type Edits

        /// <summary>
        /// The main provider type must be M, compared after ToUpper. Any other value, including an
        /// empty one, is an error.
        /// </summary>
        public override void MainProviderType_09_01_05_A(IMessages messages, IFieldEdit mainProviderType)
        {
            if (mainProviderType.ValidateValue.ToUpper() != "M")
            {
                messages.Create("09 01 05A", mainProviderType);
            }
            else
            {
                messages.AddNotApplicableMessageKey("09 01 05A");
            }
        }

        /// <summary>
        /// Checks occurrences from 2 upward only, as with 09_01_60_A. providerNumbers must have an
        /// entry at each provider type's OccurrenceNumber - 1.
        /// </summary>
        public override void ProviderType_09_01_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerTypes, List<IFieldEdit> providerNumbers)
        {
            if (occurrenceNumber > 1)
            {
                CheckProviderType_09_01_05_B(messages, providerTypes[occurrenceNumber - 1], providerNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerTypes)
                {
                    // The provider number is chosen by the entry's own OccurrenceNumber, not by
                    // the loop position, so the two lists must agree on numbering.
                    if (fieldEdit.OccurrenceNumber > 1 && CheckProviderType_09_01_05_B(messages, fieldEdit, providerNumbers[fieldEdit.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// When a provider number is present, the provider type must be one of the listed codes.
        /// </summary>
        private bool CheckProviderType_09_01_05_B(IMessages messages, IFieldEdit providerType, IFieldEdit providerNumber)
        {
            // The set is built on each call and compared case-sensitively, so a type such as "w"
            // is not a member.
            HashSet<string> typeCodes = new HashSet<string>() { "2", "3", "4", "5", "7", "8", "9", "H", "P", "W", "X", "Y" };
            // An empty provider number never triggers this edit, whatever the type. For example,
            // type M with number "123" is reported, while type M with an empty number is not.
            if (providerNumber.ValidateValue.Length > 0 && (!typeCodes.Contains(providerType.ValidateValue)))
            {
                messages.Create("09 01 05B", providerType, providerNumber);
                return true;
            }

            messages.AddNotApplicableMessageKey("09 01 05B");
            return false;

        }

        /// <summary>
        /// The zero branch pairs each provider type with the service at its own OccurrenceNumber -
        /// 1. Unlike the B variant, occurrence 1 is included.
        /// </summary>
        public override void ProviderType_09_01_05_C(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> providerTypes, List<IFieldEdit> providerServices)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderType_09_01_05_C(messages, institutionType, providerTypes[occurrenceNumber - 1], providerServices[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerTypes)
                {
                    if (CheckProviderType_09_01_05_C(messages, institutionType, fieldEdit, providerServices[fieldEdit.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the provider service against the provider type whenever the institution type is
        /// not A (case-insensitive). For institution A, the check always ends as not applicable.
        /// </summary>
        private bool CheckProviderType_09_01_05_C(IMessages messages, string institutionType, IFieldEdit providerType, IFieldEdit providerService)
        {
            bool isError = false;
            if (institutionType.ToUpper() != "A")
            {
                // A non-numeric service is an error only for type 7; for every other type it
                // passes.
                if (!cCommonMethods.IsNumber(providerService.ValidateValue))
                {
                    if (providerType.ValidateValue == "7")
                    {
                        isError = true;
                    }
                }
                else
                {
                    // IsNumber is checked first so that ParseLong only sees a value that passed
                    // it.
                    long temp = cCommonMethods.ParseLong(providerService.ValidateValue);
                    // Two error cases. First, a service from 1000 to 20000 that is not one of the
                    // excluded values, for a type other than 7 or 8. Second, a type 7 whose
                    // service lies outside 1000 to 20000 and is not one of the listed exceptions.
                    // For example, type 2 with 1500 is an error but type 2 with 1001 is not. Type
                    // 7 with 500 is an error, while type 7 with 30000 or 20001 is not, and type 8
                    // with 1500 passes.
                    if ((temp >= 1000 && temp <= 20000 && temp != 1001 && temp != 1002 && temp != 1003 && temp != 2001 && temp != 11004 && temp != 1012 && temp != 1013 && temp != 1014
                            && providerType.ValidateValue != "7" && providerType.ValidateValue != "8") ||
                        (providerType.ValidateValue == "7" && (temp < 1000 || temp > 20000) && temp != 30000 && temp != 20001 && temp != 31000 && temp != 32000 && temp != 33000))
                    {
                        isError = true;
                    }
                }
            }

            if (isError)
            {
                messages.Create("09 01 05C", providerType, providerService);
                return true;
            }
            messages.AddNotApplicableMessageKey("09 01 05C");
            return false;
        }


        #endregion Doctor Practice Number

        #region Doctor Practice Number Type Edits

        /// <summary>
        /// Dispatches the provider number edit to one entry, or, for zero, to each entry until the
        /// first error.
        /// </summary>
        public override void ProviderNumber_09_02_05_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderNumber_09_02_05_A(messages, providerNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerNumbers)
                {
                    if (CheckProviderNumber_09_02_05_A(messages, fieldEdit))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Requires both conditions, so an empty provider number is never reported by this edit. A
        /// true result stops the caller's zero-case loop.
        /// </summary>
        private bool CheckProviderNumber_09_02_05_A(IMessages messages, IFieldEdit providerNumber)
        {
            if (providerNumber.ValidateValue.Length > 0 && providerNumber.Right(1).Length == 0)
            {
                messages.Create("09 02 05A", providerNumber);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("09 02 05A");
                return false;
            }
        }

        /// <summary>
        /// Same dispatch as 09_02_05_A, for the character check.
        /// </summary>
        public override void ProviderNumber_09_02_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerNumbers)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderNumber_09_02_05_B(messages, providerNumbers[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerNumbers)
                {
                    if (CheckProviderNumber_09_02_05_B(messages, fieldEdit))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Walks the provider number one position at a time. The first piece for which neither
        /// IsAlpha nor IsNumber holds raises the error and ends the check. An empty value skips the
        /// loop and is not applicable.
        /// </summary>
        private bool CheckProviderNumber_09_02_05_B(IMessages messages, IFieldEdit providerNumber)
        {
            if (providerNumber.ValidateValue.Length > 0)
            {
                // The loop bound comes from ValidateValue.Length while each piece is read through
                // the field's SubString, so both must refer to the same text.
                for (int i = 0; i < providerNumber.ValidateValue.Length; ++i)
                {
                    if (!cCommonMethods.IsAlpha(providerNumber.SubString(i, 1)) && !cCommonMethods.IsNumber(providerNumber.SubString(i, 1)))
                    {
                        messages.Create("09 02 05B", providerNumber);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("09 02 05B");
            return false;
        }

        #endregion Doctor Practice Number Tpye Edits

        #region Doctor Service Edits

        /// <summary>
        /// The zero branch walks the services and pairs each with the provider type at the
        /// service's OccurrenceNumber - 1.
        /// </summary>
        public override void ProviderService_09_03_05_A(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderService_09_03_05_A(messages, institutionType, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerServices)
                {
                    if (CheckProviderService_09_03_05_A(messages, institutionType, fieldEdit, providerTypes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flags type M (case-insensitive) at a non-A institution whose service is exactly "30000".
        /// This is a plain string comparison, so a value such as "030000" does not match.
        /// </summary>
        private bool CheckProviderService_09_03_05_A(IMessages messages, string institutionType, IFieldEdit providerService, IFieldEdit providerType)
        {
            if (providerType.ValidateValue.ToUpper() == "M" &&
                    institutionType.ToUpper() != "A" && providerService.ValidateValue == "30000")
            {
                messages.Create("09 03 05A", providerService, providerType);
                return true;
            }
            else
            {
                messages.AddNotApplicableMessageKey("09 03 05A");
                return false;
            }
        }

        /// <summary>
        /// Same dispatch as 09_03_05_A, without the institution type.
        /// </summary>
        public override void ProviderService_09_03_05_B(IMessages messages, int occurrenceNumber, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderService_09_03_05_B(messages, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerServices)
                {
                    if (CheckProviderService_09_03_05_B(messages, fieldEdit, providerTypes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For the listed provider types, the service must be numeric and either from 1 to 999 or
        /// one of the allowed extra values. Types outside the set, such as M, never raise this
        /// edit.
        /// </summary>
        private bool CheckProviderService_09_03_05_B(IMessages messages, IFieldEdit providerService, IFieldEdit providerType)
        {
            bool isError = false;
            // The set is compared case-sensitively against the raw ValidateValue.
            HashSet<string> typeCodes = new HashSet<string>() { "2", "3", "4", "5", "9", "H", "W", "X", "Y" };
            if (typeCodes.Contains(providerType.ValidateValue))
            {
                if (!cCommonMethods.IsNumber(providerService.ValidateValue))
                {
                    isError = true;
                }
                else
                {
                    long value = cCommonMethods.ParseLong(providerService.ValidateValue);
                    // For example, type W with 500 or 1012 passes. Type W with 1500 or 0 is an
                    // error, and a non-numeric service is caught earlier.
                    if ((value < 1 || value > 999) &&
                        value != 1001 && value != 1002 && value != 1003 && value != 11004 && value != 2001
                        && value != 1012 && value != 1013 && value != 1014 && value != 30000)
                    {
                        isError = true;
                    }
                }
            }

            if (isError)
            {
                messages.Create("09 03 05B", providerService, providerType);
                return true;
            }
            messages.AddNotApplicableMessageKey("09 03 05B");
            return false;
        }

        /// <summary>
        /// Same dispatch as 09_03_05_A, including the institution type.
        /// </summary>
        public override void ProviderService_09_03_05_C(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderService_09_03_05_C(messages, institutionType, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerServices)
                {
                    if (CheckProviderService_09_03_05_C(messages, institutionType, fieldEdit, providerTypes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same range and extra-value list as 09_03_05_B, but to type M at non-A
        /// institutions, and the list here omits 30000. A service of 30000 for type M at a non-A
        /// institution is therefore reported here as well as by 09 03 05A.
        /// </summary>
        private bool CheckProviderService_09_03_05_C(IMessages messages, string institutionType, IFieldEdit providerService, IFieldEdit providerType)
        {
            bool isError = false;
            if (providerType.ValidateValue.ToUpper() == "M" && institutionType.ToUpper() != "A")
            {
                if (!cCommonMethods.IsNumber(providerService.ValidateValue))
                {
                    isError = true;
                }
                else
                {
                    long value = cCommonMethods.ParseLong(providerService.ValidateValue);
                    // For example, type M at institution B with 999 passes. The same type with
                    // 1000 or 30000 is an error.
                    if ((value < 1 || value > 999) &&
                        value != 1001 && value != 1002 && value != 1003 && value != 11004 && value != 2001
                        && value != 1012 && value != 1013 && value != 1014)
                    {
                        isError = true;
                    }
                }
            }

            if (isError)
            {
                messages.Create("09 03 05C", providerService, providerType);
                return true;
            }
            messages.AddNotApplicableMessageKey("09 03 05C");
            return false;
        }

        /// <summary>
        /// Same dispatch as the other service edits, for type M at institution A.
        /// </summary>
        public override void ProviderService_09_03_05_D(IMessages messages, int occurrenceNumber, string institutionType, List<IFieldEdit> providerServices, List<IFieldEdit> providerTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckProviderService_09_03_05_D(messages, institutionType, providerServices[occurrenceNumber - 1], providerTypes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit fieldEdit in providerServices)
                {
                    if (CheckProviderService_09_03_05_D(messages, institutionType, fieldEdit, providerTypes[fieldEdit.OccurrenceNumber - 1]))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Applies to type M only when the institution type is A (case-insensitive), the case that
        /// 09_03_05_C skips.
        /// </summary>
        private bool CheckProviderService_09_03_05_D(IMessages messages, string institutionType, IFieldEdit providerService, IFieldEdit providerType)
        {
            bool isError = false;

            if (providerType.ValidateValue.ToUpper() == "M" && institutionType.ToUpper() == "A")
            {
                if (!cCommonMethods.IsNumber(providerService.ValidateValue))
                {
                    isError = true;
                }
                else
                {
                    long value = cCommonMethods.ParseLong(providerService.ValidateValue);
                    // Any numeric service from 1 to 30000 inclusive passes. For example, 30000 is
                    // accepted, while 0 and 30001 are errors.
                    if (value < 1 || value > 30000)
                    {
                        isError = true;
                    }
                }
            }

            if (isError)
            {
                messages.Create("09 03 05D", providerService, providerType);
                return true;
            }
            messages.AddNotApplicableMessageKey("09 03 05D");
            return false;
        }

        #endregion Doctor Service

        #region Diagnosis Code Edits

        /// <summary>
        /// Dispatches the missing-U98 check for one diagnosis occurrence, or, for zero, for each
        /// code in turn until the first error.
        /// </summary>
        public override void DiagnosisCode_10_00_52(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_00_52(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    // Looks the code up again by its own OccurrenceNumber - 1, which gives the
                    // same entry when occurrence numbers match list positions.
                    if (CheckDiagnosisCode_10_00_52(messages, diagnosisCodes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reports a qualifying W, X or Y diagnosis code when no code in the whole list begins with
        /// U98.
        /// </summary>
        private bool CheckDiagnosisCode_10_00_52(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes)
        {
            int countU98 = 0;
            // Starts at 35, but the value is only used after it has been overwritten by the parsed
            // number.
            int temp = 35;

            // The piece taken by SubString(1, 2) must be numeric; otherwise the code never
            // qualifies and the edit is not applicable.
            if (cCommonMethods.IsNumber(diagnosisCode.SubString(1, 2)))
            {
                temp = cCommonMethods.ParseInteger(diagnosisCode.SubString(1, 2));
                // W and X codes qualify at any number, Y codes only below 35, and codes whose
                // first three characters are Y06 or Y07 are left out. For example, a Y code with
                // number 34 qualifies and one with 35 does not.
                if ((diagnosisCode.Left(1) == "W" || diagnosisCode.Left(1) == "X" || (diagnosisCode.Left(1) == "Y" && temp < 35))
                        && diagnosisCode.Left(3) != "Y06" && diagnosisCode.Left(3) != "Y07")
                {
                    foreach (IFieldEdit diagnosis in diagnosisCodes)
                    {
                        // Counts every code in the list, including the one being checked, although
                        // only whether the count is zero matters.
                        if (diagnosis.Left(3) == "U98")
                        {
                            ++countU98;
                        }
                    }

                    if (countU98 == 0)
                    {
                        messages.Create("10 00 52", diagnosisCode);
                        return true;
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 00 52");
            return false;
        }

        /// <summary>
        /// The zero branch passes each code in turn, with the full code and type lists.
        /// </summary>
        public override void DiagnosisCode_10_00_51(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_00_51(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_00_51(messages, diagnosisCode, diagnosisCodes, diagnosisTypes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For a code starting with S or T, requires another occurrence whose diagnosis type is 9.
        /// The type is looked up by that other code's OccurrenceNumber - 1.
        /// </summary>
        private bool CheckDiagnosisCode_10_00_51(IMessages messages, IFieldEdit diagnosisCode, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (diagnosisCode.Left(1) == "S" || diagnosisCode.Left(1) == "T")
            {
                bool omCode = true;
                bool inExternalCauseCode = false;
                foreach (IFieldEdit externalCauseCode in diagnosisCodes)
                {

                    // Comparing occurrence numbers keeps the code from satisfying its own
                    // requirement. diagnosisTypes must have an entry for every code's occurrence,
                    // or the indexer throws.
                    if (externalCauseCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber &&
                            diagnosisTypes[externalCauseCode.OccurrenceNumber - 1].ValidateValue == "9")
                    {
                        inExternalCauseCode = true;
                        break;
                    }
                }
                if (omCode && !inExternalCauseCode)
                {
                    messages.Create("10 00 51", diagnosisCode);
                    return true;
                }
            }

            messages.AddNotApplicableMessageKey("10 00 51");
            return false;
        }

        /// <summary>
        /// The type passed in is the one at the same occurrence as the code, in both the single and
        /// the zero branch.
        /// </summary>
        public override void DiagnosisCode_10_00_54(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_00_54(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisTypes[occurrenceNumber - 1], diagnosisCodes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_00_54(messages, diagnosisCode, diagnosisTypes[diagnosisCode.OccurrenceNumber - 1], diagnosisCodes))
                    {
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Flags a diagnosis whose first three characters are one of the listed group, when its
        /// type (upper-cased) is in the type set and another occurrence carries a different member
        /// of that group.
        /// </summary>
        private bool CheckDiagnosisCode_10_00_54(IMessages messages, IFieldEdit diagnosisCode, IFieldEdit diagnosisType, List<IFieldEdit> diagnosisCodes)
        {
            string diagnosisCodeLeftOfThree = diagnosisCode.Left(3);
            string diagnosisTypeValidateValueToUpper = diagnosisType.ValidateValue.ToUpper();
            HashSet<string> diagnosisCodeOfLeftThree = new HashSet<string>() { "E10", "E11", "E13", "E14" };
            HashSet<string> diagnosisTypeValidateValue = new HashSet<string>() { "M", "1", "2", "3", "W", "X", "Y" };

            if (diagnosisCodeOfLeftThree.Contains(diagnosisCodeLeftOfThree) && diagnosisTypeValidateValue.Contains(diagnosisTypeValidateValueToUpper))
            {
                foreach (IFieldEdit varDiagnosisCode in diagnosisCodes)
                {
                    // Skips the code itself by occurrence number, so the code never matches
                    // itself.
                    if (varDiagnosisCode.OccurrenceNumber != diagnosisCode.OccurrenceNumber)
                    {
                        string varDiagnosisCodeLeftOfThree = varDiagnosisCode.Left(3);
                        // Repeats of the same prefix are allowed; only a different member counts.
                        // For example, E10 with type 1 plus another E11 is an error, while two E10
                        // entries are not. The message names the checked code, its type and the
                        // first conflicting code found.
                        if (diagnosisCodeOfLeftThree.Contains(varDiagnosisCodeLeftOfThree) && varDiagnosisCodeLeftOfThree != diagnosisCodeLeftOfThree)
                        {
                            messages.Create("10 00 54", diagnosisCode, diagnosisType, varDiagnosisCode);
                            return true;
                        }
                    }
                }
            }
            messages.AddNotApplicableMessageKey("10 00 54");
            return false;
        }

        /// <summary>
        /// Same dispatch as the other diagnosis edits: one occurrence when positive, otherwise
        /// every code until the check returns true.
        /// </summary>
        public override void DiagnosisCode_10_00_60_A(IMessages messages, int occurrenceNumber, List<IFieldEdit> diagnosisCodes, List<IFieldEdit> diagnosisTypes)
        {
            if (occurrenceNumber > 0)
            {
                CheckDiagnosisCode_10_00_60_A(messages, diagnosisCodes[occurrenceNumber - 1], diagnosisCodes, diagnosisTypes);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit diagnosisCode in diagnosisCodes)
                {
                    if (CheckDiagnosisCode_10_00_60_A(messages, diagnosisCode, diagnosisCodes, diagnosisTypes))
                    {
                        break;
                    }
                }
            }
        }

        #endregion Diagnosis Code Edits

        #endregion
    }
}
