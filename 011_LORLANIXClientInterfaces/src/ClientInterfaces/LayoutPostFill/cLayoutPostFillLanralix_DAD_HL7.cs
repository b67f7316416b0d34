/*
 * Applies the special-care-unit values of an inbound HL7 message to a repeating group in a record,
 * with the action chosen by the message event. Execute reads the layout values once into
 * ScuLayoutValues, wraps the record's group in ScuTable and dispatches on the event; any other
 * event, including one that did not parse, changes nothing. ScuTable holds one ScuRecord per
 * occurrence, and each ScuRecord exposes its columns as ScuField objects that read and write the
 * record's value layers directly, so every change lands in the record at once.
 */
using LORLANIX.ClientInterfaces;
using LORLANIX.ClientInterfaces.LayoutPostFill;
using LORLANIX.ClientInterfaces.Plugin;
using LORLANIX.Common;
using LORLANIX.HL7;
using System;
using System.Linq;

namespace LORLANIX.ClientInterfaces.LayoutPostFill
{
    public class cLayoutPostFillLanralix_DAD_HL7 : LayoutPostFill
    {
        //constructor

        public cLayoutPostFillLanralix_DAD_HL7() { }

        /// <summary>
        /// Reads the special-care-unit values of the message and applies them by event.
        /// </summary>
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var layoutValues = new ScuLayoutValues(layout, transmission);
            var scu = new ScuTable(record);
            switch (layoutValues.Event)
            {
                case HL7EventType.A01: ProcessA01(layoutValues, scu); break;
                case HL7EventType.A02: ProcessA02(layoutValues, scu); break;
                case HL7EventType.A03: ProcessA03(layoutValues, scu); break;
                case HL7EventType.A12: ProcessA12(layoutValues, scu); break;
            }
        }

        /// <summary>
        /// A01 only ever touches occurrence 1. It creates that occurrence when the group is empty,
        /// and otherwise overwrites its admit values however many occurrences exist. Without an SCU
        /// number in the message nothing is written.
        /// </summary>
        private void ProcessA01(ScuLayoutValues layoutValues, ScuTable scu)
        {
            if (layoutValues.ContainsScu)
            {
                var scuRecord = scu.GetRecord(1);

                if (scuRecord == null)
                {
                    scu.CreateOccurrence();
                    scuRecord = scu.GetRecord(1);
                }

                AdmitScu(scuRecord, layoutValues);
            }
        }

        /// <summary>
        /// A transfer closes the latest occurrence and then opens a new one. The last occurrence
        /// gets discharge values only if it is still open and the message carries a discharge date
        /// or time. When the message names an SCU, a new occurrence is appended and admitted, so
        /// the new stay never overwrites the old one.
        /// </summary>
        private void ProcessA02(ScuLayoutValues layoutValues, ScuTable scu)
        {
            // RecordCount asks the record each time. With zero occurrences, GetRecord(0) returns
            // null and the discharge step is skipped.
            int occurrenceCount = scu.RecordCount;
            var currentRecord = scu.GetRecord(occurrenceCount);

            if (occurrenceCount >= 1 && currentRecord != null)
            {
                if (!currentRecord.IsDischarged && layoutValues.ContainsDischarge)
                {
                    DischargeScu(currentRecord, layoutValues);
                }
            }

            if (layoutValues.ContainsScu)
            {
                occurrenceCount = scu.CreateOccurrence();
                currentRecord = scu.GetRecord(occurrenceCount);

                AdmitScu(currentRecord, layoutValues);
            }
        }

        /// <summary>
        /// A discharge never admits. An empty group first gets one blank occurrence. With exactly
        /// one occurrence, the discharge is written only if that occurrence has an SCU number, does
        /// not hold the NinetyNine value and is still open. With several occurrences, only the last
        /// one is discharged.
        /// </summary>
        private void ProcessA03(ScuLayoutValues layoutValues, ScuTable scu)
        {
            int occurrenceCount = scu.RecordCount;
            var currentRecord = scu.GetRecord(occurrenceCount);

            if (currentRecord == null || occurrenceCount == 0)
            {
                scu.CreateOccurrence();
                // The group was empty, so the occurrence just created is number 1.
                occurrenceCount = 1;
                currentRecord = scu.GetRecord(occurrenceCount);
            }

            if (occurrenceCount == 1)
            {
                if (!currentRecord.IsNinetyNine && !currentRecord.ScuNumber.IsBlank && !currentRecord.IsDischarged && layoutValues.ContainsDischarge)
                {
                    DischargeScu(currentRecord, layoutValues);

                    return;
                }
                else
                {
                    // Reached when any discharge condition fails. Only a record with no SCU
                    // number, where the message also brings none, is marked with the NinetyNine
                    // value.
                    if (currentRecord.ScuNumber.IsBlank && !layoutValues.ContainsScu) //No admit, and no valid SCU
                    {
                        NinetyNineScu(currentRecord);
                        return;
                    }
                }
            }
            else
            {
                if (!currentRecord.IsDischarged && layoutValues.ContainsDischarge)
                {
                    DischargeScu(currentRecord, layoutValues);
                }
            }
        }

        private void ProcessA12(ScuLayoutValues layoutValues, ScuTable scu)
        {
        }

        /// <summary>
        /// The SCU number goes to the interface-in layer, and the admit date and time go to the
        /// system layer. Empty message values are written too, which clears earlier ones.
        /// </summary>
        private void AdmitScu(ScuRecord record, ScuLayoutValues layoutValues)
        {
            record.ScuNumber.InterfaceIn = layoutValues.SCU;
            record.AdmitDate.System = layoutValues.ScuAdmissionDate;
            record.AdmitTime.System = layoutValues.ScuAdmissionTime;
        }

        /// <summary>
        /// Both values are written as read. A message with only a discharge time therefore writes
        /// an empty date, and IsDischarged stays false because it needs both a valid date and a
        /// valid time.
        /// </summary>
        private void DischargeScu(ScuRecord record, ScuLayoutValues layoutValues)
        {
            record.DischargeDate.System = layoutValues.ScuDischargeDate;
            record.DischargeTime.System = layoutValues.ScuDischargeTime;
        }

        private void NinetyNineScu(ScuRecord record)
        {
            record.ScuNumber.InterfaceIn = ScuLayoutValues.NinetyNine.SCU;
        }
    }

    public class ScuLayoutValues
    {
        private ScuLayoutValues()
        {
            this.Event = HL7EventType.None;
            this.SCU = "";
            this.ScuAdmissionDate = "";
            this.ScuAdmissionTime = "";
            this.ScuDischargeDate = "";
            this.ScuDischargeTime = "";
        }

        /// <summary>
        /// Every value is trimmed and defaults to an empty string. The event text is parsed with
        /// HL7EventType.None as the fallback, and Execute ignores None.
        /// </summary>
        public ScuLayoutValues(ILayout layout, ITransmission transmission)
        {
            //entry field IDs
            this.Event = cCommonMethods.ParseEnum<HL7EventType>(GetValue(layout, transmission, "EVN"), HL7EventType.None);
            this.SCU = GetValue(layout, transmission, "DAD.DAD_SpecialCare.SCUNumber");
            this.ScuAdmissionDate = GetValue(layout, transmission, "DAD.DAD_SpecialCare.SCUAdmitDate");
            this.ScuAdmissionTime = GetValue(layout, transmission, "DAD.DAD_SpecialCare.SCUAdmitTime");
            this.ScuDischargeDate = GetValue(layout, transmission, "DAD.DAD_SpecialCare.SCUDischargeDate");
            this.ScuDischargeTime = GetValue(layout, transmission, "DAD.DAD_SpecialCare.SCUDischargeTime");
        }

        /// <summary>
        /// Holds the SCU number "99" with every other value empty. It supplies the value written
        /// for a discharge that has no SCU number anywhere.
        /// </summary>
        public static ScuLayoutValues NinetyNine { get; } = new ScuLayoutValues { SCU = "99" };

        /// <summary>
        /// A null element or a null value becomes an empty string before trimming, so callers only
        /// test lengths.
        /// </summary>
        private static string GetValue(ILayout layout, ITransmission transmission, string key)
        {
            return (layout.LayoutElements[key]?.GetValue(transmission) ?? "").Trim();
        }

        /// <summary>
        /// Either part being present is enough. A whitespace-only value counts as absent because
        /// GetValue trims it.
        /// </summary>
        public bool ContainsDischarge { get { return ScuDischargeDate.Length > 0 || ScuDischargeTime.Length > 0; } }

        public bool ContainsScu { get { return !string.IsNullOrEmpty(SCU); } }

        public HL7EventType Event { get; private set; }

        public string SCU { get; private set; }

        public string ScuAdmissionDate { get; private set; }

        public string ScuAdmissionTime { get; private set; }

        public string ScuDischargeDate { get; private set; }

        public string ScuDischargeTime { get; private set; }
    }

    public class ScuTable
    {
        private readonly IWinRecsRecord record;
        /// <summary>
        /// Filled in occurrence order, so occurrence n sits at index n - 1.
        /// </summary>
        private readonly System.Collections.Generic.List<ScuRecord> records = new System.Collections.Generic.List<ScuRecord>();

        public ScuTable(IWinRecsRecord record)
        {
            this.record = record;
            foreach (int i in Enumerable.Range(1, record.GetOccurrenceCount("FK11402")))
            {
                AddRecord(i);
            }
        }

        public int RecordCount { get { return record.GetOccurrenceCount("FK11402"); } }

        public System.Collections.Generic.IReadOnlyList<ScuRecord> Records { get { return records.AsReadOnly(); } }

        private void AddRecord(int occurrence)
        {
            var scuRecord = new ScuRecord(record, occurrence);
            records.Add(scuRecord);
        }

        public int CreateOccurrence()
        {
            int occurrence = record.CreateOccurrence("FK11402");
            AddRecord(occurrence);
            return occurrence;
        }

        /// <summary>
        /// Occurrence numbers are 1-based. A number above the list size, or any number on an empty
        /// list, gives null, while zero or a negative number gives the first entry. For example,
        /// with three entries GetRecord(0) returns occurrence 1 and GetRecord(4) returns null.
        /// </summary>
        public ScuRecord GetRecord(int occurrence)
        {
            if (occurrence > records.Count || records.Count == 0)
            {
                return null;
            }

            int recordIndex = occurrence - 1;

            if (recordIndex < 0)
            {
                recordIndex = 0;
            }

            return records[recordIndex];
        }
    }

    public class ScuRecord
    {
        private readonly IWinRecsRecord record;

        /// <summary>
        /// All six fields share this occurrence number, so they address the same row of the group.
        /// </summary>
        public ScuRecord(IWinRecsRecord record, int occurrence)
        {
            this.record = record;
            Occurrence = occurrence;
            OccurrenceNumber = CreateField("FK11402");
            ScuNumber = CreateField("FK11403");
            AdmitDate = CreateField("FK11404");
            AdmitTime = CreateField("FK11405");
            DischargeDate = CreateField("FK11406");
            DischargeTime = CreateField("FK11407");
        }

        private ScuField CreateField(string fieldKey)
        {
            return new ScuField(record, fieldKey, this.Occurrence);
        }

        /// <summary>
        /// This compares the validate layer, not the system layer.
        /// </summary>
        public bool IsNinetyNine
        {
            get
            {
                return this.ScuNumber.Validate == "99";
            }
        }

        /// <summary>
        /// Both values are read from the system layer, so an empty or partial discharge leaves the
        /// occurrence open.
        /// </summary>
        public bool IsDischarged
        {
            get
            {
                return this.DischargeDate.IsDate() && this.DischargeTime.IsTime();
            }
        }

        public int Occurrence { get; private set; }

        public ScuField OccurrenceNumber { get; private set; }

        public ScuField ScuNumber { get; private set; }

        public ScuField AdmitDate { get; private set; }

        public ScuField AdmitTime { get; private set; }

        public ScuField DischargeDate { get; private set; }

        public ScuField DischargeTime { get; private set; }
    }

    public class ScuField
    {
        private readonly IWinRecsRecord record;

        public ScuField(LORLANIX.ClassInterfaces.IFieldElement field, string fieldKey)
        {
            if (field == null) { throw new ArgumentNullException("field"); }
            this.Element = field;
            this.FieldKey = fieldKey;
        }

        public ScuField(IWinRecsRecord record, string fieldKey, int occurrence)
        {
            this.record = record;
            this.FieldKey = fieldKey;
            this.Occurrence = occurrence;
        }

        public string FieldKey { get; private set; }

        public int Occurrence { get; private set; }

        public LORLANIX.ClassInterfaces.IFieldElement Element { get; private set; }

        public bool IsBlank
        {
            get
            {
                return (this.Validate?.Length ?? 0) == 0;
            }
        }

        /// <summary>
        /// Each access goes to the record and nothing is cached. Writes made through another
        /// ScuField for the same key and occurrence are therefore seen at once.
        /// </summary>
        public string System
        {
            get { return record.GetSystemValue(FieldKey, Occurrence); }
            set { record.SetSystemValue(FieldKey, Occurrence, value); }
        }

        public string Validate
        {
            get { return record.GetValidateValue(FieldKey, Occurrence); }
        }

        public string InterfaceIn
        {
            get { return record.GetInterfaceInValue(FieldKey, Occurrence); }
            set { record.SetInterfaceInValue(FieldKey, Occurrence, value); }
        }
    }

    /// <summary>
    /// The ScuField forms test the field's system-layer value.
    /// </summary>
    public static class ScuExtensions
    {
        public static bool IsDate(this ScuField field)
        {
            return cCommonMethods.IsDate(field.System);
        }

        public static bool IsDate(this string value)
        {
            return cCommonMethods.IsDate(value);
        }

        public static bool IsTime(this ScuField field)
        {
            return cCommonMethods.IsTime(field.System);
        }

        public static bool IsTime(this string value)
        {
            return cCommonMethods.IsTime(value);
        }
    }
}
