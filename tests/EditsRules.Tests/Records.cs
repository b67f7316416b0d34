using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace EditsRules.Tests
{
    /// <summary>Records for the edit tests, built from test doubles (Fake) as a module hands them to its edits.</summary>
    internal static class Records
    {
        /// <summary>A field holding the value at occurrence 1, read whole and by its leading characters.</summary>
        internal static IField Field(string value)
        {
            var values = new Dictionary<string, object> { ["ValidateValue"] = value, ["DisplayValue"] = value, ["SystemValue"] = value, ["OccurrenceNumber"] = 1 };
            for (int i = 1; i <= 5; i++)
                values["Left:" + i] = value.Length > i ? value.Substring(0, i) : value;
            IFieldEdit edit = Fake<IFieldEdit>.With(values);
            return Fake<IField>.With(new Dictionary<string, object> { ["FieldEdit"] = edit, ["FieldEdits"] = new List<IFieldEdit> { edit } });
        }

        /// <summary>
        /// A current record of the module and fiscal year with the given fields and settings, with no profile links, opened by a
        /// user with an empty profile; every other field is blank.
        /// </summary>
        internal static IModule Record(eModuleID moduleID, int fiscalYear, Dictionary<string, string> fieldValues, Dictionary<string, object> settings = null)
        {
            var fields = new Dictionary<string, object> { ["*"] = Field("") };
            foreach (var field in fieldValues)
                fields[field.Key] = Field(field.Value);
            var record = settings ?? new Dictionary<string, object>();
            record["FiscalYear"] = fiscalYear;
            record["RecordState"] = eRecordState.Edit;
            return Fake<IModule>.With(new Dictionary<string, object> { ["Fields"] = Fake<IFields>.With(fields), ["ModuleOwner"] = eModuleOwner.Module,
                ["ModuleElement"] = Fake<IModuleElement>.With(new Dictionary<string, object> { ["RecordElement"] = Fake<IRecordElement>.With(record), ["ModuleID"] = moduleID,
                                                                                               ["RecordProfileLinks"] = Fake<IRecordProfileLinks>.With(new Dictionary<string, object>()) }),
                ["CoreController"] = Fake<ICoreController>.With(new Dictionary<string, object> { ["CoreControlDetail"] = Fake<ICoreControlDetail>.With(new Dictionary<string, object> {
                    ["Profile"] = Fake<IProfile>.With(new Dictionary<string, object>()) }) }) });
        }
    }
}
