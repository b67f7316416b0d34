/*
 * Spreads the inpatient day total from the InpatLevelServiceDay record key, which DAD_CalculateLOS
 * writes, across the repeated FK10905 occurrences. From occurrence 2 on, a row's days come from
 * its FK10908 and FK10910 begin and end dates when both are dates; otherwise they come from its
 * own FK10905 value. That row count is then subtracted from the running total. Whatever remains is
 * written to occurrence 1.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules;

public class DAD_CalculatePatientServiceLOS : cFunction
{
    public DAD_CalculatePatientServiceLOS(LORLANIX.ClassInterfaces.IModule module) : base(module, "DAD_CalcPatServLOS")
    {
        Order = 92;
    }

    public override void Execute(int occurrenceNumber)
    {
        long los = cCommonMethods.ParseLong(Module.ModuleElement.RecordElement[eRecordSettingKey.InpatLevelServiceDay]);

        var sLOS = Module.Fields["FK10903"].FieldEdits();
        var sDays = Module.Fields["FK10905"].FieldEdits();
        var sBgnTim = Module.Fields["FK10908"].FieldEdits();
        var sEndTim = Module.Fields["FK10910"].FieldEdits();

        foreach (var fieldEdit in sDays)
        {
            var fe = fieldEdit;
            if (fe.OccurrenceNumber > 1)
            {
                long ivl = cCommonMethods.ParseLong(fe.ValidateValue);

                // Indexing by OccurrenceNumber - 1 relies on the edit lists being zero-based and
                // in occurrence order.
                if (cCommonMethods.IsDate(sBgnTim[fe.OccurrenceNumber - 1].ValidateValue) && cCommonMethods.IsDate(sEndTim[fe.OccurrenceNumber - 1].ValidateValue))
                {
                    var a = cCommonMethods.ParseDateTime(sEndTim[fe.OccurrenceNumber - 1].ValidateValue);
                    var b = cCommonMethods.ParseDateTime(sBgnTim[fe.OccurrenceNumber - 1].ValidateValue);

                    var tmSpan = a.Subtract(b);
                    ivl = tmSpan.Days;
                }

                // A row whose FK10903 value starts with 99 counts as at least one day, unless the
                // Ministry key is MB.
                if (sLOS[fe.OccurrenceNumber - 1].Left(2) == "99" && ivl == 0 && Module.ModuleElement.RecordElement[eRecordSettingKey.Ministry] != "MB")
                {
                    ivl = 1;
                }

                // A row longer than the remaining total is set to zero instead of driving the
                // total negative. For example, a total of 5 with rows of 3 and then 4 keeps the 3,
                // zeroes the 4 and leaves 2.
                if (los >= ivl)
                {
                    los = los - ivl;
                }
                else
                {
                    ivl = 0;
                }

                // The row is left blank instead of 0 when both its days and its FK10903 System
                // value are zero.
                if (ivl == 0 && cCommonMethods.ParseLong(sLOS[fe.OccurrenceNumber - 1].SystemValue) == 0)
                {
                    Module.Fields["FK10905"].FieldElements[fe.OccurrenceNumber][eFieldValueKey.System] = "";
                }
                else
                {
                    Module.Fields["FK10905"].FieldElements[fe.OccurrenceNumber][eFieldValueKey.System] = ivl.ToString();
                }
            }
        }

        Module.Fields["FK10905"].FieldElements[1][eFieldValueKey.System] = los.ToString();

    }
}
