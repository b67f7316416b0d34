/*
 * Same HL7 basic-option step as for DAD records, but aimed at the NACRS fields FK31913, FK31914
 * and FK31915; box 13 is not written here either.
 */
using LORLANIX.ClientInterfaces.Plugin;

namespace LORLANIX.ClientInterfaces.LayoutPostFill.GALNEVIK
{
    public class GALNEVIK_NACRS_HL7 : LayoutPostFill
    {
        public GALNEVIK_NACRS_HL7()
        {
        }

        public override void Execute(ILayout layout, IWinRecsRecord record, ITransmission transmission)
        {
            var galnevikBasicOptionsHl7 = new GalnevikBasicOptionsHl7(new GalnevikBasicOptionsHl7Keys("FK31913", "FK31914", "FK31915"));
            galnevikBasicOptionsHl7.Execute(layout, record, transmission);
        }
    }
}
