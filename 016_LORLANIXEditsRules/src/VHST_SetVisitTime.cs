/*
 * Copies the display value of FK2050206 into FK2050204 only when FK2050204 fails IsTime and
 * FK2050206 passes it, so a valid time already present is kept.
 */
namespace LORLANIX.EditsRules
{
    public class VHST_SetVisitTime : cFunction
    {
        public VHST_SetVisitTime(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "VHST_AdmitTime_SetVisit")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            if (! LORLANIX.Common.cCommonMethods.IsTime(Module.Fields["FK2050204"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display]) 
                && LORLANIX.Common.cCommonMethods.IsTime(Module.Fields["FK2050206"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display]))
            {
                Module.Fields["FK2050204"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display] = Module.Fields["FK2050206"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Display];
            }
        }
    }
}
