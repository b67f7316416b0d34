/*
 * Sets the care type field FK100104 to the fixed System value "100000" on every run, whatever the
 * occurrence number or the current value.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using System;

namespace LORLANIX.EditsRules
{
    public class VALREFEN_SetInstitutionCareType : cFunction
    {
        public VALREFEN_SetInstitutionCareType(IModule module) : base(module, "VALREFEN_SetInstCareType") { }

        public override void Execute(int occurrenceNumber)
        {
            Module.Fields["FK100104"].FieldElements[1][eFieldValueKey.System] = "100000";  //Care Type
        }
    }
}
