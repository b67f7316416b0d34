namespace LORLANIX.EditsRules
{
    public class VHST_SetInstitutionCareType : cFunction
    {
        public VHST_SetInstitutionCareType(LORLANIX.ClassInterfaces.IModule module)
   : base(module, "VHST_SetInstCareType")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Clears any care type stored in the Extra value of FK2050202. The other values of the
            // field are left as they are.
            if (Module.Fields["FK2050202"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Extra].Length > 0)
                Module.Fields["FK2050202"].FieldElements[1][ LORLANIX.ClassInterfaces.eFieldValueKey.Extra] = "";
        }
    }
}
