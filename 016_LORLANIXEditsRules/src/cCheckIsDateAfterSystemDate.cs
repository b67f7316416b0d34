/*
 * Adds a hard validation message when a date field's value is later than the current system date.
 * It first decides from the module type and the field key whether the field is checked at all. A
 * checked field then either gets the hard message or has its message key marked not applicable,
 * and a field that is not checked gets neither. Both outcomes use the key "DATE_" followed by the
 * field key.
 */
using LORLANIX.Common;
using ClassInterfaces = LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ClassInterfaces;


namespace LORLANIX.EditsRules
{
    public static class cCheckIsDateAfterSystemDate
    {
        public static void Execute(ClassInterfaces.IMessages messages, ClassInterfaces.eModuleType moduleType, ClassInterfaces.IFields fields, string fieldKey, int occurrenceNumber)
        {
            // Without fields there is nothing to check, and no message or not-applicable key is
            // recorded.
            if (fields == null)
            {
                return;
            }

            // Reads the element for the given occurrence of the field.
            IFieldElement fieldElement = fields[fieldKey].FieldElements[occurrenceNumber];

            // Only a date-typed field element that is not null is checked; any other field type
            // returns without recording anything.
            if (fieldElement != null && eFieldDataType.Date == fieldElement.FieldDetail.FieldDataType)
            {
                bool dateCheck = false;

                // Starts as false, so a module type with no case here (any type other than the
                // thirteen listed) is never checked.
                switch (moduleType)
                {
                    case eModuleType.Cancer:

                        // For the Cancer module, the thirteen listed keys are left out and every
                        // other date field is checked.
                        if (fieldKey != "FK400007" && fieldKey != "FK400502" && fieldKey != "FK400504" && fieldKey != "FK400506" && fieldKey != "FK400508"
                            && fieldKey != "FK400510" && fieldKey != "FK400512" && fieldKey != "FK400514" && fieldKey != "FK400516"
                            && fieldKey != "FK400518" && fieldKey != "FK400520" && fieldKey != "FK400522" && fieldKey != "FK400524")
                        {
                            dateCheck = true;
                        }

                        break;
                    case eModuleType.NACRS:

                        if (fieldKey != "FK200209")
                        {
                            dateCheck = true;
                        }

                        break;

                    // OP, OPSR, Fall, NPR, PCS and RACS check every date field with no exclusions.
                    case eModuleType.OP:
                    case eModuleType.OPSR:

                        dateCheck = true;

                        break;

                    // DAD and SDS each leave out their own two keys, and NACRS, HHA, MIS, ED,
                    // VALREFEN and DS leave out the keys listed in their cases.
                    case eModuleType.DAD:

                        if (fieldKey != "FK10007" && fieldKey != "FK10709")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.Fall:

                        dateCheck = true;

                        break;

                    case eModuleType.HHA:

                        if (fieldKey != "FK2060211" && fieldKey != "FK2060107" && fieldKey != "FK2060206")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.MIS:

                        if (fieldKey != "FK300007" && fieldKey != "FK300130")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.ED:

                        if (fieldKey != "FK30007" && fieldKey != "FK30309")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.VALREFEN:

                        if (fieldKey != "FK100007" && fieldKey != "FK100123" && fieldKey != "FK100919")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.DS:

                        if (fieldKey != "FK600007")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.NPR:

                        dateCheck = true;

                        break;

                    case eModuleType.SDS:

                        if (fieldKey != "FK20007" && fieldKey != "FK20709")
                        {
                            dateCheck = true;
                        }

                        break;

                    case eModuleType.PCS:

                        dateCheck = true;

                        break;

                    case eModuleType.RACS:

                        dateCheck = true;

                        break;

                }

                if (dateCheck == true)
                {
                    // The message key is built from the field detail's key, so each field has one
                    // date-check key, shared by its hard message and its not-applicable entry.
                    string messageFieldKey = "DATE_" + fieldElement.FieldDetail.FieldKey;
                    // The system date is produced in ISO format so that it can be compared with
                    // the stored value as a string.
                    string systemDate = Common.cCommonMethods.GetDateTimeFormatISO();

                    // The message is raised only when the value is not blank, parses as a date,
                    // and DateDiffCompare returns a negative number for the value against the
                    // system date, a case the message text reads as after today.
                    if (!string.IsNullOrWhiteSpace(fieldElement.ValidateValue) && Common.cCommonMethods.IsDate(fieldElement.ValidateValue) && Common.cCommonMethods.DateDiffCompare(fieldElement.ValidateValue, systemDate) < 0)
                    {
                        // The text starts with the field's user header, so a header of "Admission
                        // Date" gives "Admission Date is set after the current system date."
                        string message = fieldElement.FieldDetail.UserHeader + " is set after the current system date.";

                        IMessage msg = new cMessage(eMessageType.HardValidation, messageFieldKey, messageFieldKey, message);
                        // The field element is attached to the message so the message can refer
                        // back to the field it came from.
                        msg.MessageFields.Include(new cMessageField(fieldElement));
                        messages.Include(msg);
                    }
                    else
                    {
                        // Blank values, values that are not dates, and dates on or before the
                        // system date all land here and mark the key not applicable.
                        messages.AddNotApplicableMessageKey(messageFieldKey);
                    }
                }
            }


        }
    }
}
