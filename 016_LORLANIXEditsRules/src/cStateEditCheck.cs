/*
 * Checks one occurrence of a field for a missing value and reports it according to the field's
 * status. If the value is empty, the status picks a message type and a text that names the field's
 * user header. Otherwise the field key is recorded as not applicable. In either case a date check
 * against the system date then runs on the same field and occurrence.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;

namespace LORLANIX.EditsRules
{
    internal static class cStateEditCheck
    {
        public static void Execute(int occurrenceNumber, IFields fields, eModuleType moduleType, string fieldKey, IMessages messages)
        {
            // Defaults keep the not-applicable branch for every status the switch leaves out, and
            // for any non-empty value.
            bool addMessage = false;
            eMessageType messageType = eMessageType.FieldMessage;
            string messageLine = "";

            IFieldEdit fieldEdit = fields[fieldKey].FieldEdit(occurrenceNumber);
            // Only an empty value can produce a message, so a field that has any value always ends
            // up as not applicable for these keys.
            if (fieldEdit.ValidateValue.Length == 0)
            {
                switch (fieldEdit.FieldStatus)
                {
                    // These two statuses, like any status without a case, leave addMessage false
                    // and fall through to the not-applicable record.
                    case eFieldStatus.ReportDependentRequired:
                    case eFieldStatus.CIHIError:
                        break;
                    case eFieldStatus.SystemRequire:
                        messageType = eMessageType.Coded;
                        addMessage = true;
                        messageLine = fieldEdit.UserHeader + " is a system required field that must be coded before the record is saved";
                        break;
                    case eFieldStatus.HospitalRequire:
                        messageType = eMessageType.Coded;
                        addMessage = true;
                        messageLine = fieldEdit.UserHeader + " is a hospital required field that must be coded before the record is saved";
                        break;
                    case eFieldStatus.CIHISubmit:
                        messageType = eMessageType.Gatherable;
                        addMessage = true;
                        // Only the wording depends on the module. For example, CIHISubmit in an
                        // OCAN module gives a Gatherable message saying "is an OCAN required
                        // field", and in any other module it names CIHI.
                        if (moduleType == eModuleType.OCAN)
                        {
                            messageLine = fieldEdit.UserHeader + " is an OCAN required field that must be coded before submission";
                        }
                        else
                        {
                            messageLine = fieldEdit.UserHeader + " is a CIHI required field that must be coded before submission";
                        }
                        break;
                    case eFieldStatus.ProvinceSubmit:
                        messageType = eMessageType.Gatherable;
                        addMessage = true;
                        messageLine = fieldEdit.UserHeader + " is a provincial required field that must be coded before submission";
                        break;
                    case eFieldStatus.HospitalSubmit:
                        messageType = eMessageType.Gatherable;
                        addMessage = true;
                        messageLine = fieldEdit.UserHeader + " is a hospital required field that must be coded before submission";
                        break;
                    case eFieldStatus.CIHIWarn:
                        messageType = eMessageType.OptionallyGatherable;
                        addMessage = true;
                        if (moduleType == eModuleType.OCAN)
                        {
                            messageLine = fieldEdit.UserHeader + " is an OCAN warning field that should be coded before submission";
                        }
                        else
                        {
                            messageLine = fieldEdit.UserHeader + " is a CIHI warning field that should be coded before submission";
                        }
                        break;
                    case eFieldStatus.ProvinceWarn:
                        messageType = eMessageType.OptionallyGatherable;
                        addMessage = true;
                        messageLine = fieldEdit.UserHeader + " is a provincial warning field that should be coded before submission";
                        break;
                    case eFieldStatus.HospitalWarn:
                        messageType = eMessageType.OptionallyGatherable;
                        addMessage = true;
                        messageLine = fieldEdit.UserHeader + " is a hospital warning field that should be coded";
                        break;
                }
            }
            // The field key is passed as both of the message's key arguments, and the field edit
            // is attached so the message points back to the field occurrence that raised it.
            if (addMessage)
            {
                IMessage message = new cMessage(messageType, fieldKey, fieldKey, messageLine);
                message.MessageFields.Include(new cMessageField(fieldEdit));
                messages.Include(message);
            }
            else
            {
                // add in a "not applicable" for each of the message keys that the field evaluates against
                messages.AddNotApplicableMessageKey(fieldKey);
            }

            // This runs after the missing-value outcome has been recorded, whether or not a
            // message was added.
            cCheckIsDateAfterSystemDate.Execute(messages, moduleType, fields, fieldKey, occurrenceNumber);
        }
    }
}
