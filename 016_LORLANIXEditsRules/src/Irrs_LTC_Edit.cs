/*
 * Specializes BaseEdit for IRRS_LTC_EditMethodsBase, passing its constructor arguments to the base
 * unchanged and building fiscal-year edit methods through IRRS_LTC_EditMethodFactory.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class Irrs_LTC_Edit: BaseEdit<IRRS_LTC_EditMethodsBase>
    {
        public Irrs_LTC_Edit(IModule module, string messageKey, NewEditMethodGetterDelegate<IRRS_LTC_EditMethodsBase> editMethodGetter, bool externalOccurrence) 
            : base(module, messageKey, editMethodGetter, externalOccurrence)
        {
        }

        /// <summary>
        /// Returns whatever the factory builds for the given fiscal year.
        /// </summary>
        protected override IRRS_LTC_EditMethodsBase CreateFiscalEdits(int fiscalYear)
        {
            return IRRS_LTC_EditMethodFactory.Create(fiscalYear);
        }
    }
}
