/*
 * Adds project 225 to a record when the layout holds project number 225 and a five-character
 * institution number, taking all layout and record field keys from an IProject225Keys. It reuses
 * an existing 225 occurrence or else claims a free one, writes 225 there, and spreads the
 * institution number one character per data field.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    internal class Project225
    {
        private const int NotFound = -1;
        private readonly IProject225Keys keys;

        public Project225(IProject225Keys keys)
        {
            this.keys = keys;
        }

        public void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // The null-conditional reads give null for a missing element, and that null then fails
            // the validity check.
            var projNo = layout.LayoutElements[keys.ProjectNumberIndexKey]?.GetValue(transmission);
            var instNo = layout.LayoutElements[keys.ProjectDataIndexKey]?.GetValue(transmission);
            if (IsValidProject255Case(projNo, instNo))
            {
                AddProject225(record, instNo);
            }
        }

        private bool IsValidProject255Case(string projNo, string instNo)
        {
            if (projNo != "225") { return false; }
            // Requiring exactly 5 characters keeps the Substring calls in AddProject225 in range;
            // for example, 12345 puts 1, 2, 3, 4 and 5 into fields 16 to 20.
            if (instNo?.Length != 5) { return false; }
            return true;
        }

        private void AddProject225(IWinRecsRecord record, string instNo)
        {
            var occurrence = FindProject225Occurrence(record);
            if (occurrence == NotFound)
            {
                occurrence = GetNextAvailableOccurrence(record);
            }
            record.SetInterfaceInValue(keys.ProjectNumber, occurrence, "225");
            // A system value of 0 after writing 225 removes the occurrence and leaves the data
            // fields unwritten.
            if (record.GetSystemValue(keys.ProjectNumber, occurrence) == "0")
            {
                record.DeleteOccurrence(keys.ProjectNumber, occurrence);
                return;
            }
            record.SetInterfaceInValue(keys.ProjectDataField16, occurrence, instNo.Substring(0, 1));
            record.SetInterfaceInValue(keys.ProjectDataField17, occurrence, instNo.Substring(1, 1));
            record.SetInterfaceInValue(keys.ProjectDataField18, occurrence, instNo.Substring(2, 1));
            record.SetInterfaceInValue(keys.ProjectDataField19, occurrence, instNo.Substring(3, 1));
            record.SetInterfaceInValue(keys.ProjectDataField20, occurrence, instNo.Substring(4, 1));
        }

        private int FindProject225Occurrence(IWinRecsRecord record)
        {
            return record.FindOccurrenceKeyMatch(keys.ProjectNumber, "225");
        }

        private int GetNextAvailableOccurrence(IWinRecsRecord record)
        {
            // Occurrence 1 is taken when its system value is null, empty or 0; otherwise a new
            // occurrence is created.
            var occurrence = 1;
            var systemValue = record.GetSystemValue(keys.ProjectNumber, occurrence);
            if (!string.IsNullOrEmpty(systemValue) && systemValue != "0")
            {
                occurrence = record.CreateOccurrence(keys.ProjectNumber);
            }

            return occurrence;
        }

        private bool HasValue(ClassInterfaces.IFieldElement element)
        {
            return !string.IsNullOrEmpty(element.SystemValue) && element.SystemValue != "0";
        }
    }
}
