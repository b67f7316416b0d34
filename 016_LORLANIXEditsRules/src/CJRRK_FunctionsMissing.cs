using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    // CJRRK functions that CJRRK_Common_FunctionsFactory.cs includes but that exist nowhere in the repository (the MHRS/IRRS/DAD
    // siblings read other profile elements and field keys, so their logic is not evident for CJRRK). Written from their callers
    // only, as no-ops (same decision as DAD_FunctionsMissing.cs / SDS_FunctionsMissing.cs). Lead to confirm.
    public class CJRRK_FormatFixChartNumber : cFunction
    {
        public CJRRK_FormatFixChartNumber(IModule module) : base(module, "CJRRK_FormatFixChartNumber") { }
        public override void Execute(int occurrenceNumber) { }
    }
    public class CJRRK_SetProvinceCode : cFunction
    {
        public CJRRK_SetProvinceCode(IModule module) : base(module, "CJRRK_SetProvinceCode") { }
        public override void Execute(int occurrenceNumber) { }
    }
}
