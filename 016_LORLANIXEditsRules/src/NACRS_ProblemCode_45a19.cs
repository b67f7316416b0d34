/*
 * Runs edit 45a19 by looking up the fiscal year's method set in NACRS_EditMethodFactory. It calls
 * ProblemCode_45a19 with the client ID, the message sink, the occurrence number and every FK30704
 * field edit.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemCode_45a19 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// POST ADMISSION COMORBIDITY (NACRS_45a10) should not be the same as PROBLEM (NACRS_43a03)
        /// </summary>
        public NACRS_ProblemCode_45a19(IModule module, bool externalOccurrence) : base(module,  "45a19", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // occurrenceNumber reaches the method exactly as Validate received it. The ?. operator
            // turns a null factory result into no check and no message.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemCode_45a19(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30704"].FieldEdits());
        }
        #endregion
    }
}
