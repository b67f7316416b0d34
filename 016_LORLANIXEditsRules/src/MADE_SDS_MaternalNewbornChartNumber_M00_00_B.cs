/*
 * Passes the current user's profile ChartPrefix and field FK20024 to
 * MaternalNewbornChartNumber_M00_00_B on the fiscal-year rule set.
 */
using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    public class MADE_SDS_MaternalNewbornChartNumber_M00_00_B : cEdit
    {


        public MADE_SDS_MaternalNewbornChartNumber_M00_00_B(IModule module, bool externalOccurrence) : base(module, "M00 00B", externalOccurrence)
        { }


        public override void Validate(int occurrenceNumber, IMessages messages)
        {

            // Only this edit also reads a value from outside Module.Fields: the ChartPrefix,
            // reached through CoreController's user profile and passed before the field.
            MADE_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)?.
                    MaternalNewbornChartNumber_M00_00_B(
                        messages,
		                Module.CoreController.CoreControlDetail.User.UserProfile.ChartPrefix,
		                Module.Fields["FK20024"].FieldEdit(1)
                    );


        }

    }
}       
