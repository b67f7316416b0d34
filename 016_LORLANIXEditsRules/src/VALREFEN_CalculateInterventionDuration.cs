/*
 * Sets the intervention duration in FK101609 to the minutes between a start date and time
 * (FK101605, FK101606) and an end date and time (FK101607, FK101608) for each occurrence. Inputs
 * come from each field's edit list, indexed by occurrence number minus one. The result is written
 * to the FK101609 element at the occurrence number itself.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Policy 100230
    /// </summary>
    public class VALREFEN_CalculateInterventionDuration:cFunction
    {
        public VALREFEN_CalculateInterventionDuration(IModule module) : base(module, "VALREFEN_CalcIntervLOS")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            List<IFieldEdit> FK101609_EDITS = Module.Fields["FK101609"].FieldEdits();
            List<IFieldEdit> FK101605_EDITS = Module.Fields["FK101605"].FieldEdits();
            List<IFieldEdit> FK101606_EDITS = Module.Fields["FK101606"].FieldEdits();
            List<IFieldEdit> FK101607_EDITS = Module.Fields["FK101607"].FieldEdits();
            List<IFieldEdit> FK101608_EDITS = Module.Fields["FK101608"].FieldEdits();
            foreach (IFieldEdit editElem in FK101609_EDITS)
            {
                // The current FK101609 value is the starting point, so when the dates are not both
                // valid the existing entry is kept.
                string returnVal = editElem.ValidateValue;
                if (cCommonMethods.IsDate(FK101605_EDITS[editElem.OccurrenceNumber-1].ValidateValue) &&
                    cCommonMethods.IsTime(FK101606_EDITS[editElem.OccurrenceNumber - 1].ValidateValue) &&
                    cCommonMethods.IsDate(FK101607_EDITS[editElem.OccurrenceNumber - 1].ValidateValue) &&
                    cCommonMethods.IsTime(FK101608_EDITS[editElem.OccurrenceNumber - 1].ValidateValue))
                {
                    returnVal = cCommonMethods.DateDiffMinutes($"{FK101605_EDITS[editElem.OccurrenceNumber - 1].ValidateValue} {FK101606_EDITS[editElem.OccurrenceNumber - 1].ValidateValue}",
                        $"{FK101607_EDITS[editElem.OccurrenceNumber - 1].ValidateValue} {FK101608_EDITS[editElem.OccurrenceNumber - 1].ValidateValue}").ToString();
                }
                else if (cCommonMethods.IsDate(FK101605_EDITS[editElem.OccurrenceNumber - 1].ValidateValue) &&
                         cCommonMethods.IsDate(FK101607_EDITS[editElem.OccurrenceNumber - 1].ValidateValue))
                {
                    // This is reached when both dates are valid but at least one time is not, so
                    // an old duration is cleared.
                    returnVal = "";
                }

                // Any value that ParseLong reads as 0, including a zero-minute result, is written
                // as empty.
                if(cCommonMethods.ParseLong(returnVal) == 0)
                {
                    returnVal = "";
                }
                Module.Fields["FK101609"].FieldElements[editElem.OccurrenceNumber][eFieldValueKey.Display] = returnVal;
            }
        }
    }
}
