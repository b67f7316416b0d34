/*
 * Runs edit 43a07, the fiscal-year code check on the problem prefix. It takes a method set from
 * NACRS_EditMethodFactory by fiscal year and calls ProblemPrefix_43a07 with the client ID,
 * messages, the occurrence number and the FK30703 field edits.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class NACRS_ProblemPrefix_43a07 : cEdit
    {
        #region Interface Functions ***************************************************************
        /// <summary>
        /// PROBLEM (NACRS_43a03) must be an appropriate code for the fiscal year
        /// </summary>
        public NACRS_ProblemPrefix_43a07(IModule module, bool externalOccurrence) : base(module,  "43a07", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // FK30703 is read here, not the FK30704 used by the problem code edits. A null factory
            // result means no check runs.
            NACRS_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.ProblemPrefix_43a07(Module.ModuleElement.RecordElement[eRecordSettingKey.ClientID], messages, occurrenceNumber, Module.Fields["FK30703"].FieldEdits());
        }
        #endregion
    }
}
