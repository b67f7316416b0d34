/*
 * Derives the record's fiscal year by formatting its SearchDate as yyyy/MM/dd text, passing that
 * to cCommonMethods.GetFiscalYear and storing the result in FiscalYear.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class IRRS_LTC_SetFiscalYear : cFunction
    {
        #region Methods

        #region Constructors

        public IRRS_LTC_SetFiscalYear(IModule module) : base(module, "IRRS_LTC_DischDate_FiscalYear")
        {
        }

        #endregion

        public override void Execute(int occurrenceNumber)
        {
            Module.ModuleElement.RecordElement.FiscalYear = cCommonMethods.GetFiscalYear(Module.ModuleElement.RecordElement.SearchDate.ToString("yyyy/MM/dd"));
        }

        #endregion
    }
}
