/*
 * Check "M00 00B" resolves the fiscal year's edit methods and passes the messages, a chart prefix
 * and FK10024's FieldEdit(1).
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_DAD_MaternalNewbornChartNumber_M00_00_B : cEdit
    {
        public MADE_DAD_MaternalNewbornChartNumber_M00_00_B(IModule module, bool externalOccurrence) : base(module, "M00 00B", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // The prefix comes from the current user's profile through CoreController, not from a
            // record field, so the result can differ by user.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.MaternalNewbornChartNumber_M00_00_B(messages, Module.CoreController.CoreControlDetail.User.UserProfile.ChartPrefix, Module.Fields["FK10024"].FieldEdit(1));
        }
    }
}
