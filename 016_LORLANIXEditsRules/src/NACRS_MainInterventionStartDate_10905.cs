/*
 * Runs edit 10905 by handing messages and the whole Module to the same-named method of the
 * fiscal-year object, which reads whatever fields it needs from the Module itself.
 */
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;

namespace LORLANIX.EditsRules
{
    public class NACRS_MainInterventionStartDate_10905 : cEdit
    {
        public NACRS_MainInterventionStartDate_10905(IModule module, bool externalOccurrence) : base(module, "10905", externalOccurrence) { }
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            NACRS_EditMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.MainInterventionStartDate_10905(messages, this.Module);
        }
    }
}
