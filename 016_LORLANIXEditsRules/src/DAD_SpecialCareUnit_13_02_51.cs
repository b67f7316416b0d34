using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// 13 02 51: Special Care Unit (Timely Medical Record Reviews) Recommendation
    /// 
    /// Related to 13 02 05a, 13 02 05b, 13 02 05c and 13 02 16.
    /// 
    /// If the [special care unit ] occupied is not blank and an expected admission in the ambulatory care(G5) file or in psychiatry (G7) file, <ol><li>[admit category - type 1-11] should be '106 At least one overnight stay in hospital'.</li>
    /// then
    /// </li>
    /// <li>[date at completion of medical service - type 1-11], [time at completion of medical service - type 1-11], [special care unit - discharge date], [special care unit - discharge time], [hospital service code - type 1-11], and [disposition] should be blank.</li>
    /// </ol>
    /// </summary>
    public class DAD_SpecialCareUnit_13_02_51 : cEdit
    {
        public DAD_SpecialCareUnit_13_02_51(IModule module, bool externalOccurrence) : base(module, "13 02 51", externalOccurrence)
        { }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK11403 goes in as an occurrence list indexed by occurrenceNumber. A fiscal year
            // without a rule set reports nothing.
            DAD_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?
                .SpecialCareUnit_13_02_51(messages, occurrenceNumber,
                    this.Module.Fields["FK11403"].FieldEdits());
        }
    }
}
