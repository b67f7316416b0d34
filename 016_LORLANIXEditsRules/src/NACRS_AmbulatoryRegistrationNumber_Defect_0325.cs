namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_AmbulatoryRegistrationNumber_Defect_0325
    /// User Story: 6564(Enh)
	/// Edit Description:   Ambulatory Provincial Registration Number 'n' equal '0' and '9'. Error(_E)
	/// Error/Warning Message:  Ambulatory registration number (X) is invalid.
    /// Fields Involved: Ambulatory Registration Number (30403)
    /// </summary>
    public class NACRS_AmbulatoryRegistrationNumber_Defect_0325 : cEdit
    {
        /// <summary>
        /// The base receives "Defect 0325" as the edit code, shared in stem with the ambulance and
        /// chart-number edits, which add suffixes _B and _C to stay distinct.
        /// </summary>
        public NACRS_AmbulatoryRegistrationNumber_Defect_0325(IModule module, bool externalOccurrence) : base(module, "Defect 0325", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // No record ID or occurrence is passed, only messages and field 30403. A null factory
            // result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulatoryRegistrationNumber_Defect_0325(messages, Module.Fields["FK30403"].FieldEdit());
        }
    }
}
