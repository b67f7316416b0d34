namespace LORLANIX.EditsRules
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
	/// Edit :  NACRS_AmbulanceCallNumber_Defect_0325
    /// User Story: 6564(Enh)
	/// Edit Description:   Ambulance Call Number 'n' equal '0' and '9'. Error(_E)
	/// Error/Warning Message:  Ambulance call number (X) is invalid.
    /// Fields Involved: Ambulance Call Number (30203)
    /// </summary>
    public class NACRS_AmbulanceCallNumber_Defect_0325 : cEdit
    {
        /// <summary>
        /// The suffix "_B" keeps this edit code distinct from the other "Defect 0325" edits.
        /// </summary>
        public NACRS_AmbulanceCallNumber_Defect_0325(IModule module, bool externalOccurrence) : base(module, "Defect 0325_B", externalOccurrence)
        {
        }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // Like the registration-number edit, only messages and one field are passed, without a
            // record ID. A null factory result skips the edit.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.AmbulanceCallNumber_Defect_0325(messages, Module.Fields["FK30203"].FieldEdit());
        }
    }
}
