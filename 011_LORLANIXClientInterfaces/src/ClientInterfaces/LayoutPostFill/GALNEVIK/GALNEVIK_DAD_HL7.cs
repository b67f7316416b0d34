/*
 * Runs the shared HL7 basic-option step for DAD records with box fields FK11513, FK11514 and
 * FK11515, using the base variant, which does not write box 13.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    public class GALNEVIK_DAD_HL7 : LayoutPostFill
    {
        public GALNEVIK_DAD_HL7()
        {
        }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var galnevikBasicOptionsHl7 = new GalnevikBasicOptionsHl7(new GalnevikBasicOptionsHl7Keys("FK11513", "FK11514", "FK11515"));
            galnevikBasicOptionsHl7.Execute(layout, record, transmission);
        }
    }
}
