/*
 * A null-object layout set named >Layout-Not-Applicable< that shares LayoutType.NotFound with the
 * not-found set.
 */
namespace LORLANIX.ClientInterfaces
{
    public class LayoutSetNotApplicable : LayoutEmpty
    {
        public LayoutSetNotApplicable() : base(LayoutType.NotFound, ">Layout-Not-Applicable<")
        {
        }
    }
}
