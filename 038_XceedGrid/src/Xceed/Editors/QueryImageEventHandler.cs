/*
 * Declares the handler type for events that carry QueryImageEventArgs.
 */
namespace Xceed.Editors
{
  public delegate void QueryImageEventHandler( object sender, QueryImageEventArgs e );
}
