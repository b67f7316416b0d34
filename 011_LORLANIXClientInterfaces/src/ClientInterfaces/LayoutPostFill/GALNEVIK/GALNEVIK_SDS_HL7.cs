/*
 * Post-fill step for the SDS HL7 layout that only applies the SDS variant of the HL7 basic options
 * to boxes FK21513 to FK21515, with no project logic.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    public class GALNEVIK_SDS_HL7 : LayoutPostFill
    {
        public GALNEVIK_SDS_HL7()
        {
        }
        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var keys = new GalnevikBasicOptionsHl7Keys(
                "FK21513",
                "FK21514",
                "FK21515");
            GalnevikBasicOptionsHl7Sds options = new GalnevikBasicOptionsHl7Sds(keys);
            options.Execute(layout, record, transmission);
        }
    }
}
