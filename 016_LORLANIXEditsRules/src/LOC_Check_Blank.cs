/*
 * Runs a blank-field edit whose fields depend on a request type. Validate picks an edit-methods
 * object for the record's fiscal year and reads the request type code. It then passes messages and
 * the first field edit of each of that type's fields to the matching blank check.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class LOC_Check_Blank : cEdit
    {
        /// <summary>
        /// Registers under edit code "LOC 000001" and hands externalOccurrence to cEdit unchanged.
        /// </summary>
        public LOC_Check_Blank(IModule module, bool externalOccurrence) :
            base(module, "LOC 000001", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // The methods object comes from the record's FiscalYear on every call, so the checks
            // that run follow the record's fiscal year.
            LOC_EditMethodsBase editMethods = LOC_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear);
            // The request type is the Validate value of element [1] of FK2060002; the switch
            // compares it exactly and with case, so "l" matches no case.
            string reqType = this.Module.Fields["FK2060002"].FieldElements[1][eFieldValueKey.Validate];
            switch (reqType)
            {
                case "L":
                    editMethods.LOC_Loan_Check_Blank(messages, 
                        this.Module.Fields["FK2060102"].FieldEdit(0)
                        );
                    break;
                case "P":
                    editMethods.LOC_PullList_Check_Blank(
                        messages, 
                        this.Module.Fields["FK2060202"].FieldEdit(0),
                        this.Module.Fields["FK2060203"].FieldEdit(0),
                        this.Module.Fields["FK2060206"].FieldEdit(0)
                        );
                    break;
                case "C":
                    editMethods.LOC_Requestion_Check_Blank(messages,
                        this.Module.Fields["FK2060502"].FieldEdit(0),
                        this.Module.Fields["FK2060505"].FieldEdit(0)
                        );
                    break;
                case "M":
                    editMethods.LOC_MassMove_Check_Blank(messages,
                        this.Module.Fields["FK2060402"].FieldEdit(0),
                        this.Module.Fields["FK2060405"].FieldEdit(0)
                        );
                    break;
                // Any other request type, including null or empty, runs no check and leaves
                // messages untouched.
                default:
                    break;
            }
        }
    }
}
