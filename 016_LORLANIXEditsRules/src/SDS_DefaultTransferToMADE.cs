/*
 * Picks a default transfer facility for FK20607 from the institution code in occurrence 1 of
 * FK20404, and passes it to cDefaultTransferFacilityMADE.Execute.
 */
namespace LORLANIX.EditsRules
{
    public class SDS_DefaultTransferToMADE : cFunction
    {
        public SDS_DefaultTransferToMADE(LORLANIX.ClassInterfaces.IModule module)
            : base(module, "SDS_DefTransToMADE")
        {
        }

        /// <summary>
        /// Returns true only when the code exactly equals one of fourteen listed strings. String ==
        /// is an ordinal comparison, so padded or reformatted codes do not match.
        /// </summary>
        private bool CheckInstitutions_Generic(LORLANIX.ClassInterfaces.IFieldEdit cihiInst)
        {
            if (cihiInst.ValidateValue == "60999" || cihiInst.ValidateValue == "61999" || cihiInst.ValidateValue == "62999" || cihiInst.ValidateValue == "63999" || cihiInst.ValidateValue == "64900" || cihiInst.ValidateValue == "65999" || cihiInst.ValidateValue == "66999" || cihiInst.ValidateValue == "69999" || cihiInst.ValidateValue == "69399" || cihiInst.ValidateValue == "69499" || cihiInst.ValidateValue == "69599" || cihiInst.ValidateValue == "69699" || cihiInst.ValidateValue == "69799" || cihiInst.ValidateValue == "69899")
            {
                return (true);
            }
            else
            {
                return (false);
            }
        }

        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 changes nothing.
            if (occurrenceNumber == 0)
            {
                return;
            }

            LORLANIX.ClassInterfaces.IFieldEdit se = this.Module.Fields["FK20404"].FieldEdit(1);
            LORLANIX.ClassInterfaces.IField sf = this.Module.Fields["FK20607"];

            // This test runs first, so these ten codes always get facility "9999".
            if (se.ValidateValue == "61999" || se.ValidateValue == "62996" || se.ValidateValue == "69599" || se.ValidateValue == "69399" || se.ValidateValue == "69498" || se.ValidateValue == "69496" || se.ValidateValue == "69798" || se.ValidateValue == "69799" || se.ValidateValue == "69899" || se.ValidateValue == "69699")
            {
                cDefaultTransferFacilityMADE.Execute(sf.FieldElements[1], "9999");
            }
            else if (se.ValidateValue == "60999" || se.ValidateValue == "61999" || (se.Left(2) != "60" && se.Left(2) != "61" && se.Left(2) != "68"))
            {
                // Code 60999, and any code whose first two characters are not 60, 61 or 68, gets
                // no default, and FK20607 is left untouched.
                return;
            }
            else
            {
                // Otherwise a zero is put in front of the last three characters, so 68123 yields
                // "0123".
                cDefaultTransferFacilityMADE.Execute(sf.FieldElements[1], "0" + se.Right(3));
            }
        }
    }
}
