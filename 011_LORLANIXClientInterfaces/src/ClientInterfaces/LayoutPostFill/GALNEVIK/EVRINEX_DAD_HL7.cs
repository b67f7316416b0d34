/*
 * Post-fill step for a DAD HL7 layout that first applies the basic options for the FK11513 to
 * FK11515 boxes. Then, when the arrival method and the project 101 layout values all pass their
 * checks, it records project 101 on an FK11703 occurrence and copies single date and time digits
 * into that occurrence's fields. The prerequisite check has already found every element Execute101
 * reads, so Execute101 can read the date and time again without null checks.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;
using System.Linq;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    /// <summary>
    /// An implementation of the LayoutPostFill class used for the DAD HL7 format.
    /// </summary>
    public class EVRINEX_DAD_HL7 : LayoutPostFill
    {
        /// <summary>
        /// Equals default(int), which FindLast returns on a List&lt;int&gt; when no occurrence
        /// holds 101.
        /// </summary>
        private const int OCCURRENCE_NOT_FOUND = 0;

        private const string ProjectNumber = "11703_101";
        private const string ProjectDate = "101_Date";
        private const string ProjectTime = "101_Time";

        public EVRINEX_DAD_HL7()
        {
        }

        #region <LayoutPostFill> - Base Methods Overridden

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var keys = new GalnevikBasicOptionsHl7Keys(
                "FK11513",
                "FK11514",
                "FK11515");
            var options = new GalnevikBasicOptionsHl7(keys);
            options.Execute(layout, record, transmission);

            // All four conditions must hold: FK10306 equals EM, the project number element equals
            // 101, the date passes IsDate and the time passes IsTimeUnknown. A missing element
            // fails the check.
            if (CheckProject101PrerequisitFields(layout,transmission))
            {
                Execute101(layout, record, transmission);
                return;
            }
        }

        private bool CheckProject101PrerequisitFields(ILayout layout, ITransmission transmission)
        {
            var patientArrivalMethodLayoutElement = layout.LayoutElements["FK10306"];
            if(patientArrivalMethodLayoutElement == null) { return false; }
            var patientArrivalMethodValue = patientArrivalMethodLayoutElement.GetValue(transmission);
            if(patientArrivalMethodValue != "EM") { return false; }

            var projectNumber = layout.LayoutElements[ProjectNumber];
            if(projectNumber == null) { return false; }
            var projectNumberValue = projectNumber.GetValue(transmission);
            if(projectNumberValue != "101") { return false; }

            var projectDate = layout.LayoutElements[ProjectDate];
            if(projectDate == null) { return false; }
            var projectDateValue = projectDate.GetValue(transmission);
            if(!cCommonMethods.IsDate(projectDateValue)) { return false; }

            var projectTime = layout.LayoutElements[ProjectTime];
            if(projectTime == null) { return false; }
            var projectTimeValue = projectTime.GetValue(transmission);
            if(!cCommonMethods.IsTimeUnknown(projectTimeValue)) { return false; }

            return true;
        }

        private void Execute101(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Sorting before FindLast picks the highest-numbered occurrence whose value is 101;
            // for example, occurrences 1, 2 and 3 holding 101, 205 and 101 give 3.
            var index = record.EnumerateOccurrences("FK11703").OrderBy(i => i).ToList().FindLast(o => record.GetValidateValue("FK11703", o) == "101");
            if (index == OCCURRENCE_NOT_FOUND)  // 101 project not found
            {
                // Reuses occurrence 1 while its system value parses to zero or less; otherwise a
                // new FK11703 occurrence is created.
                index = 1;
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK11703", index)) > 0)
                    index = record.CreateOccurrence("FK11703");

                record.SetInterfaceInValue("FK11703", index, "101");
                // If the written 101 reads back as a system value of 0, the occurrence is removed
                // and no date or time digits are written.
                if (record.GetSystemValue("FK11703", index) == "0") { record.DeleteOccurrence("FK11703", index); return; }
            }

            var arrivalD = layout.LayoutElements[ProjectDate].GetValue(transmission);
            var arrivalT = layout.LayoutElements[ProjectTime].GetValue(transmission);

            // Positions 2-3, 5-6 and 8-9 of a yyyy-MM-dd date and positions 0-1 and 3-4 of an
            // HH:mm time each take one digit, skipping the separators.
            record.SetInterfaceInValue("FK11717", index, cCommonMethods.SubString(arrivalD, 2, 1));          // YY
            record.SetInterfaceInValue("FK11718", index, cCommonMethods.SubString(arrivalD, 3, 1));
            record.SetInterfaceInValue("FK11719", index, cCommonMethods.SubString(arrivalD, 5, 1));          // MM
            record.SetInterfaceInValue("FK11720", index, cCommonMethods.SubString(arrivalD, 6, 1));
            // A fixed 0 is written here rather than a character from the date.
            record.SetInterfaceInValue("FK11723", index, "0");                                         // 19
            record.SetInterfaceInValue("FK11724", index, cCommonMethods.SubString(arrivalD, 8, 1));          // DD
            record.SetInterfaceInValue("FK11725", index, cCommonMethods.SubString(arrivalD, 9, 1));
            record.SetInterfaceInValue("FK11726", index, cCommonMethods.SubString(arrivalT, 0, 1));          // HH
            record.SetInterfaceInValue("FK11727", index, cCommonMethods.SubString(arrivalT, 1, 1));
            record.SetInterfaceInValue("FK11728", index, cCommonMethods.SubString(arrivalT, 3, 1));          // MM
            record.SetInterfaceInValue("FK11729", index, cCommonMethods.SubString(arrivalT, 4, 1));
        }

        #endregion
    }
}
