/*
 * Copies the display value of FK2050205 into FK2050203 only when FK2050203 is not a valid date and
 * FK2050205 is, so a date already present is never overwritten.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetVisitDate : cFunction
    {
        public VHST_SetVisitDate(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_AdmitDate_SetVisit")
        {
            // 100 is the highest Order value set among these functions.
            Order = 100;
        }

        public override void Execute(int occurrenceNumber)
        {
            if (!LORLANIX.Common.cCommonMethods.IsDate(Module.Fields["FK2050203"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display]) 
                && LORLANIX.Common.cCommonMethods.IsDate(Module.Fields["FK2050205"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display]))
            {
                Module.Fields["FK2050203"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display] = Module.Fields["FK2050205"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display];
            }
        }
    }
}
