/*
 * Picks the worksheet field that receives focus after the current one, so entry moves through
 * cement and manufacturer fields in a fixed order. Each case maps a group of field keys to the
 * next field through cCJRR_Controller, which returns the concrete key for the module type. Two
 * occurrence numbers are in play: the part occurrence of cement fields and the manufacturer row
 * occurrence. There are 21 manufacturer rows per part occurrence, split into three blocks of
 * seven, one per component. Keys not listed return null.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.ModuleManagement
{
    static public class cFieldWorkSheetNavigateCJRR
    {
        /// <summary>
        /// activeComponent matters only when leaving the FK*909 keys, where it selects the
        /// component field key. Unless a case computes a new row, the returned element keeps the
        /// current occurrence.
        /// </summary>
        static public IFieldElement NextField(eModuleType moduleType, IFields fields, IFieldElement fieldElement, int activeComponent)
        {
            int occurrence = 0;
            int component = 0;
            int manOccurence = 0;

            switch (fieldElement.FieldDetail.FieldKey)
            {
                case "FK12903":
                case "FK22903":
                case "FK32903":
                case "FK12904":
                case "FK22904":
                case "FK12905":
                case "FK22905":
                case "FK32905":

                    // These keys all lead to the cement field at the same occurrence.
                    occurrence = fieldElement.OccurrenceNumber;
                    return fields[cCJRR_Controller.GetCementFieldKey(moduleType)].FieldElements[occurrence];

                case "FK12906":
                case "FK22906":
                case "FK32906":

                    occurrence = fieldElement.OccurrenceNumber;
                    // The value "OTH" leads to the free-text other field on the same occurrence;
                    // any other value, including blank, goes to the product number.
                    if (fieldElement[eFieldValueKey.System] == "OTH")
                        return fields[cCJRR_Controller.GetCementOtherFieldKey(moduleType)].FieldElements[occurrence];
                    else
                        return fields[cCJRR_Controller.GetCementProductNumberFieldKey(moduleType)].FieldElements[occurrence];

                case "FK12907":
                case "FK22907":
                case "FK32907":

                    occurrence = fieldElement.OccurrenceNumber;
                    return fields[cCJRR_Controller.GetCementProductNumberFieldKey(moduleType)].FieldElements[occurrence];

                case "FK12908":
                case "FK22908":
                case "FK32908":

                    occurrence = fieldElement.OccurrenceNumber;
                    return fields[cCJRR_Controller.GetCementLotNumberFieldKey(moduleType)].FieldElements[occurrence];

                case "FK12909":
                case "FK22909":
                case "FK32909":

                    occurrence = fieldElement.OccurrenceNumber;
                    component = activeComponent;
                    return fields[cCJRR_Controller.GetComponentFieldKey(moduleType, component)].FieldElements[occurrence];

                case "FK12910":
                case "FK22910":
                case "FK32910":

                    occurrence = fieldElement.OccurrenceNumber;
                    component = 1;
                    // Maps a part occurrence to the first row of its component-1 block: occurrence
                    // 2 gives (2-1)*21+1 = 22.
                    manOccurence = ((occurrence - 1) * 21) + 1;
                    return fields[cCJRR_Controller.GetManufacturerFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12911":
                case "FK22911":
                case "FK32911":

                    occurrence = fieldElement.OccurrenceNumber;
                    component = 2;
                    // The component-2 block starts seven rows later: occurrence 2 gives 21+7+1 =
                    // 29.
                    manOccurence = ((occurrence - 1) * 21) + 7 + 1;
                    return fields[cCJRR_Controller.GetManufacturerFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12912":
                case "FK22912":
                case "FK32912":

                    occurrence = fieldElement.OccurrenceNumber;
                    component = 3;
                    // The component-3 block starts fourteen rows later: occurrence 1 gives 0+14+1
                    // = 15.
                    manOccurence = ((occurrence - 1) * 21) + 14 + 1;
                    return fields[cCJRR_Controller.GetManufacturerFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12953":
                case "FK22953":
                case "FK32953":
                case "FK12954":
                case "FK22954":
                case "FK32954":
                case "FK12955":
                case "FK22955":
                case "FK32955":
                case "FK12956":
                case "FK22956":
                case "FK32956":
                case "FK12957":
                case "FK22957":
                case "FK32957":

                    // These keys keep the same manufacturer row and move to the manufacturer
                    // field.
                    manOccurence = fieldElement.OccurrenceNumber;
                    return fields[cCJRR_Controller.GetManufacturerFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12958":
                case "FK22958":
                case "FK32958":

                    manOccurence = fieldElement.OccurrenceNumber;
                    // As with the cement case, "OTH" goes to the other field on the same row, and
                    // every other value goes to the product number.
                    if (fieldElement[eFieldValueKey.System] == "OTH")
                        return fields[cCJRR_Controller.GetManufacturerOtherFieldKey(moduleType)].FieldElements[manOccurence];
                    else
                        return fields[cCJRR_Controller.GetManuProductNumberFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12959":
                case "FK22959":
                case "FK32959":

                    manOccurence = fieldElement.OccurrenceNumber;
                    return fields[cCJRR_Controller.GetManuProductNumberFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12960":
                case "FK22960":
                case "FK32960":

                    manOccurence = fieldElement.OccurrenceNumber;
                    return fields[cCJRR_Controller.GetManuLotNumberFieldKey(moduleType)].FieldElements[manOccurence];

                case "FK12961":
                case "FK22961":
                case "FK32961":

                    manOccurence = fieldElement.OccurrenceNumber;
                    // Rows 7, 14 and so on up to 84 close a block of seven, and the list stops at
                    // 84, which is four occurrences of 21 rows. At such a row, the part occurrence
                    // stored on that row picks the cement field to jump to: row 14 holding "1"
                    // goes to cement occurrence 1. Any other row moves to the manufacturer field
                    // on the next row, so row 9 goes to row 10.
                    switch (manOccurence)
                    {
                        case 7:
                        case 14:
                        case 21:
                        case 28:
                        case 35:
                        case 42:
                        case 49:
                        case 56:
                        case 63:
                        case 70:
                        case 77:
                        case 84: occurrence = cCommonMethods.ParseInteger(fields[cCJRR_Controller.GetPartOccurrenceJointFieldKey(moduleType)].FieldElements[manOccurence][eFieldValueKey.System]);
                            return fields[cCJRR_Controller.GetCementFieldKey(moduleType)].FieldElements[occurrence];
                        default:
                            return fields[cCJRR_Controller.GetManufacturerFieldKey(moduleType)].FieldElements[(manOccurence + 1)];
                    }

                // Unlisted keys give null.
                default: return null;
            }
        }
    }
}
