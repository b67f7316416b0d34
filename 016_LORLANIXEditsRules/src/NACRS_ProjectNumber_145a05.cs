using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// History:    2024-10-17	Code Update for V24-25/
    ///             2024-07-30  Adjusted to the Edit Redesign since the code will now have an extra FY depended class. The Edit logic should be in one place per FY - X+1.
    /// </summary>
    /// <remarks>
    /// Encounter_Cntr(Store MR_NUMBER),LANGUAGE,NAME_LAST,NAME_FIRST,NAME_MIDDLE,ADMIT_DTE,ADMIT_TIME,DISCH_DT,DISCH_TME,BIRTH_DT,SEX,CLIENTID,POSTAL_CD,ADDRESS,CHART_NUM,PROVIDERID,
    /// </remarks>
    public class NACRS_ProjectNumber_145a05 : cEdit
    {
        public NACRS_ProjectNumber_145a05(IModule module, bool externalOccurrence) : base(module, "145a05", externalOccurrence) { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The argument order differs from the single-field rules: the activity code comes
            // first, then messages and the occurrence number. FieldEdits, in the plural form,
            // passes the field's values rather than a single one. With no rule set for the year,
            // nothing is reported.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProjectNumber_145a05(Module.ModuleElement.RecordElement[eRecordSettingKey.NACRS_ActivityCode], messages, occurrenceNumber, Module.Fields["FK31203"].FieldEdits());
        }

    }
}
