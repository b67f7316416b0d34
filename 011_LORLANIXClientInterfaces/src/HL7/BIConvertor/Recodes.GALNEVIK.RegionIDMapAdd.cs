namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {

        public static partial class GALNEVIK
        {

            static partial class GALNEVIKRegionIDMap
            {
                /// <summary>
                /// Adds each code to the map under the region named first in the call.
                /// </summary>
                private static void asv(string region, string[] codes)
                {
                    foreach (var code in codes)
                    {
                        ((Dictionary<string, string>)map)[code] = region;
                    }
                }
            }
        }
    }
}
