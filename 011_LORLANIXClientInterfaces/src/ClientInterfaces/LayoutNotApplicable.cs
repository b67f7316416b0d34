/*
 * Empty layout of LayoutType.NotFound marked with the text >Layout-Not-Applicable<.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutNotApplicable : LayoutEmpty
    {
        public LayoutNotApplicable(RawTransmission transmission) : base(LayoutType.NotFound, ">Layout-Not-Applicable<")
        {
        }
    }
}
