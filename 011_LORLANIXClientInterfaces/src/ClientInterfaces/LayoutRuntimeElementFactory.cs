/*
 * Maps runtime element ids 1, 2 and 3 to a primary-address runtime element that carries the same
 * id. Any other id gives null, and LayoutElement then falls back to itself.
 */
namespace LORLANIX.ClientInterfaces
{
    internal class LayoutRuntimeElementFactory
    {
        public ILayoutRuntimeElement Create( int runtimeElementId )
        {
            switch( runtimeElementId )
            {
                case 1:
                case 2:
                case 3:
                  return new LayoutRuntimeElementPrimaryAddress( runtimeElementId );
                default:
                  return null;
            }
        }
    }
	   
}
