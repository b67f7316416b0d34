/*
 * Declares the handler type for events that carry QueryItemTextEventArgs.
 */
using System.Security.Permissions;

namespace Xceed.Editors
{
  public delegate void QueryItemTextEventHandler( object sender, QueryItemTextEventArgs e );

}
