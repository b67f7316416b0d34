/*
 * Post-fill step for the SDS BI layout that runs three steps in order: project 101 from the
 * arrival date and time elements, project 225 through the shared Project225 class, and the BI
 * basic options. The two key classes at the end supply the SDS record field keys and layout index
 * keys that those shared classes read.
 */
using LORLANIX.Common;
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    /// <summary>
    /// An implementation of the LayoutPostFill class used for GALNEVIK SDS (BI).
    /// </summary>
    public class GALNEVIK_SDS_BI : LayoutPostFill
    {

        #region Constructors

        public GALNEVIK_SDS_BI()
        {
        }

        #endregion

        #region <LayoutPostFill> - Base Methods Overridden

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            // Both project steps choose or create FK21703 occurrences, so running 101 first lets
            // it take its occurrence before the 225 step looks for its own.
            Execute101(layout, record, transmission);
            Execute225(layout, record, transmission);
            ExecuteBasicOptions(layout, record, transmission);
        }

        #endregion

        #region Project 101 Logic

        private void Execute101(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var arrivalDateElement = layout.LayoutElements["21703D"];
            var arrivalTimeElement = layout.LayoutElements["21703T"];
            // If either element is missing from the layout, project 101 is skipped entirely.
            if (arrivalDateElement == null || arrivalTimeElement == null) { return; }

            var arrivalDate = arrivalDateElement.GetValue(transmission);
            var arrivalTime = arrivalTimeElement.GetValue(transmission);
            // Skips when the date is not a date or the time is neither an HH:MM time nor the
            // unknown time 99:99; both checks must pass for the copy to go ahead.
            if (!cCommonMethods.IsDate(arrivalDate) || !cCommonMethods.IsTimeUnknown(arrivalTime)) { return; }

            // A null result becomes 0, which sends control into the not-found branch below.
            var occurrence =
                record.FindOccurrenceOfValidateValue("FK21703", "101") ??
                0;

            if (occurrence == 0)  // 101 project not found
            {
                occurrence = 1;
                // Occurrence 1 is reused unless its system value parses above zero, in which case
                // a new occurrence is created. A system value of 0 after writing 101 removes the
                // occurrence and skips the digit copy.
                if (cCommonMethods.ParseLong(record.GetSystemValue("FK21703", occurrence)) > 0)
                    occurrence = record.CreateOccurrence("FK21703");

                record.SetInterfaceInValue("FK21703", occurrence, "101");
                if (record.GetSystemValue("FK21703", occurrence) == "0") { record.DeleteOccurrence("FK21703", occurrence); return; }
            }

            // Copies single characters: year digits from positions 2-3, month from 5-6 and day
            // from 8-9 of a yyyy-MM-dd date, a fixed 0 into FK21723, and hour and minute digits
            // from positions 0-1 and 3-4 of an HH:mm time.
            record.SetInterfaceInValue("FK21717", occurrence, cCommonMethods.SubString(arrivalDate, 2, 1));
            record.SetInterfaceInValue("FK21718", occurrence, cCommonMethods.SubString(arrivalDate, 3, 1));
            record.SetInterfaceInValue("FK21719", occurrence, cCommonMethods.SubString(arrivalDate, 5, 1));
            record.SetInterfaceInValue("FK21720", occurrence, cCommonMethods.SubString(arrivalDate, 6, 1));
            record.SetInterfaceInValue("FK21723", occurrence, "0");
            record.SetInterfaceInValue("FK21724", occurrence, cCommonMethods.SubString(arrivalDate, 8, 1));
            record.SetInterfaceInValue("FK21725", occurrence, cCommonMethods.SubString(arrivalDate, 9, 1));
            record.SetInterfaceInValue("FK21726", occurrence, cCommonMethods.SubString(arrivalTime, 0, 1));
            record.SetInterfaceInValue("FK21727", occurrence, cCommonMethods.SubString(arrivalTime, 1, 1));
            record.SetInterfaceInValue("FK21728", occurrence, cCommonMethods.SubString(arrivalTime, 3, 1));
            record.SetInterfaceInValue("FK21729", occurrence, cCommonMethods.SubString(arrivalTime, 4, 1));
        }

        #endregion

        #region Project 225 Logic

        private void Execute225(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var keys = new SDSProject225Keys();
            var project = new Project225(keys);
            project.Execute(layout, record, transmission);
        }

        #endregion

        private void ExecuteBasicOptions(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            BIBasicOptions basicOptions = new BIBasicOptions(new SDSBasicOptionsKeys());
            basicOptions.ExecuteBasicOptions(layout, record, transmission);
        }

    }

    /// <summary>
    /// Binds the shared Project225 logic to SDS: two layout index keys supply the project number
    /// and the five-character institution number, and FK21703 plus five data fields receive them.
    /// </summary>
    internal class SDSProject225Keys : IProject225Keys
    {
        public string ProjectNumberIndexKey => "SDS.SDS_Project.ProjectNumber.225";
        public string ProjectDataIndexKey => "SDS.SDS_Project.ProjectNumber.225.InstNo";
        public string ProjectNumber => "FK21703";
        public string ProjectDataField16 => "FK21719";
        public string ProjectDataField17 => "FK21720";
        public string ProjectDataField18 => "FK21723";
        public string ProjectDataField19 => "FK21724";
        public string ProjectDataField20 => "FK21725";
    }

    /// <summary>
    /// SDS layout index keys for basic options 12 to 14, and the three record boxes FK21513 to
    /// FK21515, passed to BIBasicOptions.
    /// </summary>
    internal class SDSBasicOptionsKeys : IBasicOptionsKeys
    {
        public string BasicOption12IndexKey => "SDS_BasicOption.BasicOption12.1";
        public string BasicOption13IndexKey => "SDS_BasicOption.BasicOption13.1";
        public string BasicOption14IndexKey => "SDS_BasicOption.BasicOption14.1";
        public string BasicOptionBox12 => "FK21513";
        public string BasicOptionBox13 => "FK21514";
        public string BasicOptionBox14 => "FK21515";
    }
}
