/*
 * Implements the 2013 postal code edits for address and contact postal codes. Each public edit
 * chooses its targets from occurrenceNumber: a positive number checks the single entry at that
 * 1-based position, zero checks every entry, and a negative number checks nothing. The private
 * Check helpers test one field's ValidateValue. They either add a message that carries the field,
 * or mark the message key as not applicable in the same messages collection. The last two edits
 * pass each entry to the same-numbered rules of the 2013 DAD edit methods.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    public class CPI_EditMethods2013 : CPI_EditMethodsBase
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the 2013 edits.
        /// </summary>
        internal CPI_EditMethods2013() { }

        /// <summary>
        /// A positive occurrenceNumber is a 1-based position, so 3 checks postalCodes[2]. A number
        /// above the list's Count makes the List indexer throw ArgumentOutOfRangeException.
        /// </summary>
        public override void AddressPostalCode_Length(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckAddressPostalCode_Length(messages, postalCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit postalCode in postalCodes)
                {
                    CheckAddressPostalCode_Length(messages, postalCode);
                }
            }
        }

        /// <summary>
        /// Raises CPI_AddPostal_Len for a non-empty value whose length is not 2, 3 or 6. For
        /// example, "A1B2" (4 characters) fails, while "", "A1" and "A1B2C3" only mark the key not
        /// applicable.
        /// </summary>
        private void CheckAddressPostalCode_Length(IMessages messages, IFieldEdit postalCode)
        {
            if ((postalCode.ValidateValue.Length > 0)
                && (postalCode.ValidateValue.Length != 6)
                && (postalCode.ValidateValue.Length != 2)
                && (postalCode.ValidateValue.Length != 3))
            {
                IMessage message = new cMessage("CPI_AddPostal_Len");
                message.MessageFields.Include(new cMessageField(postalCode));
                messages.Include(message);
            }
            else
            {
                // Each checked entry makes exactly one call for this key: either a message or a
                // not-applicable mark.
                messages.AddNotApplicableMessageKey("CPI_AddPostal_Len");
            }
        }

        public override void AddressPostalCode_SixDigitA(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckAddressPostalCode_SixDigitA(messages, postalCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit postalCode in postalCodes)
                {
                    CheckAddressPostalCode_SixDigitA(messages, postalCode);
                }
            }
        }

        /// <summary>
        /// Raises CPI_AddPostal_SixA when a six-character value other than Z9Z9Z9 fails the letter
        /// tests. Values of any other length, and Z9Z9Z9 in any letter case, always pass.
        /// </summary>
        private void CheckAddressPostalCode_SixDigitA(IMessages messages, IFieldEdit postalCode)
        {
            bool errors = false;

            if ((postalCode.ValidateValue.Length > 0)
                && (postalCode.ValidateValue.Length == 6)
                && (postalCode.ValidateValue.ToUpper() != "Z9Z9Z9"))
            {
                // A Left(1) result of D, F, I, O, Q, U, W or Z is an error. The string switch
                // compares exactly, so a lowercase "d" is not caught by this list.
                switch (postalCode.Left(1))
                {
                    case "D":
                    case "F":
                    case "I":
                    case "O":
                    case "Q":
                    case "U":
                    case "W":
                    case "Z":
                        errors = true;
                        break;
                }

                // Separately, the parts read by Left(1), SubString(2, 1) and SubString(4, 1) must
                // each pass cCommonMethods.IsAlpha. Failing either this test or the letter list is
                // enough to set errors.
                if (!cCommonMethods.IsAlpha(postalCode.Left(1))
                    || !cCommonMethods.IsAlpha(postalCode.SubString(2, 1))
                    || !cCommonMethods.IsAlpha(postalCode.SubString(4, 1)))
                {
                    errors = true;
                }
            }

            // errors stays false whenever the gate above skipped the value, so skipped values land
            // in the not-applicable branch.
            if (errors)
            {
                IMessage message = new cMessage("CPI_AddPostal_SixA");
                message.MessageFields.Include(new cMessageField(postalCode));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("CPI_AddPostal_SixA");
            }
        }

        public override void AddressPostalCode_SixDigitN(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckAddressPostalCode_SixDigitN(messages, postalCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit postalCode in postalCodes)
                {
                    CheckAddressPostalCode_SixDigitN(messages, postalCode);
                }
            }
        }

        /// <summary>
        /// Raises CPI_AddPostal_SixN under the same gate as the alpha edit. It tests the parts read
        /// by SubString at 1, 3 and 5 with cCommonMethods.IsNumber. For example, "A1B2C3" passes if
        /// those calls return "1", "2" and "3".
        /// </summary>
        private void CheckAddressPostalCode_SixDigitN(IMessages messages, IFieldEdit postalCode)
        {
            bool errors = false;

            if ((postalCode.ValidateValue.Length > 0)
                && (postalCode.ValidateValue.Length == 6)
                && (postalCode.ValidateValue.ToUpper() != "Z9Z9Z9"))
            {
                if (!cCommonMethods.IsNumber(postalCode.SubString(1, 1))
                    || !cCommonMethods.IsNumber(postalCode.SubString(3, 1))
                    || !cCommonMethods.IsNumber(postalCode.SubString(5, 1)))
                {
                    errors = true;
                }
            }

            if (errors)
            {
                IMessage message = new cMessage("CPI_AddPostal_SixN");
                message.MessageFields.Include(new cMessageField(postalCode));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("CPI_AddPostal_SixN");
            }
        }

        /// <summary>
        /// The contact postal code edits repeat the address edits step for step. Only their message
        /// keys differ, using CPI_ConPostal_ in place of CPI_AddPostal_.
        /// </summary>
        public override void ContactPostalCode_Length(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            if (occurrenceNumber > 0)
            {
                // Same 1-based pick as the address edits: occurrenceNumber 1 checks
                // postalCodes[0].
                CheckContactPostalCode_Length(messages, postalCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit postalCode in postalCodes)
                {
                    CheckContactPostalCode_Length(messages, postalCode);
                }
            }
        }

        private void CheckContactPostalCode_Length(IMessages messages, IFieldEdit postalCode)
        {
            // Same length rule as for addresses: a non-empty value that is not 2, 3 or 6
            // characters raises CPI_ConPostal_Len; otherwise the key is marked not applicable.
            if ((postalCode.ValidateValue.Length > 0)
                && (postalCode.ValidateValue.Length != 6)
                && (postalCode.ValidateValue.Length != 2)
                && (postalCode.ValidateValue.Length != 3))
            {
                IMessage message = new cMessage("CPI_ConPostal_Len");
                message.MessageFields.Include(new cMessageField(postalCode));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("CPI_ConPostal_Len");
            }
        }

        public override void ContactPostalCode_SixDigitA(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckContactPostalCode_SixDigitA(messages, postalCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit postalCode in postalCodes)
                {
                    CheckContactPostalCode_SixDigitA(messages, postalCode);
                }
            }
        }

        private void CheckContactPostalCode_SixDigitA(IMessages messages, IFieldEdit postalCode)
        {
            bool errors = false;

            // Only six-character values other than Z9Z9Z9, compared after ToUpper, reach the
            // letter list and the IsAlpha checks.
            if ((postalCode.ValidateValue.Length > 0)
                && (postalCode.ValidateValue.Length == 6)
                && (postalCode.ValidateValue.ToUpper() != "Z9Z9Z9"))
            {
                // The same first letters are rejected as in the address edit, matched
                // case-sensitively.
                switch (postalCode.Left(1))
                {
                    case "D":
                    case "F":
                    case "I":
                    case "O":
                    case "Q":
                    case "U":
                    case "W":
                    case "Z":
                        errors = true;
                        break;
                }

                if (!cCommonMethods.IsAlpha(postalCode.Left(1))
                    || !cCommonMethods.IsAlpha(postalCode.SubString(2, 1))
                    || !cCommonMethods.IsAlpha(postalCode.SubString(4, 1)))
                {
                    errors = true;
                }
            }

            if (errors)
            {
                IMessage message = new cMessage("CPI_ConPostal_SixA");
                message.MessageFields.Include(new cMessageField(postalCode));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("CPI_ConPostal_SixA");
            }
        }

        public override void ContactPostalCode_SixDigitN(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            if (occurrenceNumber > 0)
            {
                CheckContactPostalCode_SixDigitN(messages, postalCodes[occurrenceNumber - 1]);
            }
            else if (occurrenceNumber == 0)
            {
                foreach (IFieldEdit postalCode in postalCodes)
                {
                    CheckContactPostalCode_SixDigitN(messages, postalCode);
                }
            }
        }

        private void CheckContactPostalCode_SixDigitN(IMessages messages, IFieldEdit postalCode)
        {
            bool errors = false;

            // The gate matches the alpha edit. Failing IsNumber at any of the three SubString
            // positions raises CPI_ConPostal_SixN.
            if ((postalCode.ValidateValue.Length > 0)
                && (postalCode.ValidateValue.Length == 6)
                && (postalCode.ValidateValue.ToUpper() != "Z9Z9Z9"))
            {
                if (!cCommonMethods.IsNumber(postalCode.SubString(1, 1))
                    || !cCommonMethods.IsNumber(postalCode.SubString(3, 1))
                    || !cCommonMethods.IsNumber(postalCode.SubString(5, 1)))
                {
                    errors = true;
                }
            }

            if (errors)
            {
                IMessage message = new cMessage("CPI_ConPostal_SixN");
                message.MessageFields.Include(new cMessageField(postalCode));
                messages.Include(message);
            }
            else
            {
                messages.AddNotApplicableMessageKey("CPI_ConPostal_SixN");
            }
        }

        /// <summary>
        /// The industry postal code edits 03 02 11 and 03 02 06 are the same-numbered DAD rules
        /// (DAD_EditMethods2013), applied to the chosen occurrence, or to every entry when 0.
        /// </summary>
        public override void PostalCode_03_02_11(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            // A positive number passes one 1-based entry to the DAD 2013 rule, and zero passes
            // each entry in turn. The factory call sits inside the loop, so it runs once per
            // entry.
            if (occurrenceNumber > 0)
                DAD_EditMethodFactory.Create(2013).PostalCode_03_02_11(messages, postalCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit postalCode in postalCodes)
                    DAD_EditMethodFactory.Create(2013).PostalCode_03_02_11(messages, postalCode);
        }

        public override void PostalCode_03_02_06(IMessages messages, int occurrenceNumber, List<IFieldEdit> postalCodes)
        {
            // Dispatches exactly as PostalCode_03_02_11 does, but to the DAD rule 03 02 06. Any
            // messages or not-applicable marks come from that method.
            if (occurrenceNumber > 0)
                DAD_EditMethodFactory.Create(2013).PostalCode_03_02_06(messages, postalCodes[occurrenceNumber - 1]);
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit postalCode in postalCodes)
                    DAD_EditMethodFactory.Create(2013).PostalCode_03_02_06(messages, postalCode);
        }
    }
}
