namespace LORLANIX.HL7.BIConvertor
{
    public static partial class Recodes
    {

        public static partial class GALNEVIK
        {

            static partial class GALNEVIKRegionIDMap
            {
            }
        }
    }
}
