/*
 * Serves strings from the resource table embedded in this assembly under a fixed name, creating
 * one shared ResourceManager on first use; the private constructor leaves only the static members
 * usable.
 */
using System.Resources;
using System.Reflection;

namespace Xceed.DockingWindows
{
  internal class ResourceManagerExt : ResourceManager
  {
    private const string c_resourcePath = "Xceed.DockingWindows.Resources.resources";

    static ResourceManager m_resourceMan;

    ResourceManagerExt()
    {
    }

    static System.Resources.ResourceManager Manager
    {
      get
      {
        if( m_resourceMan == null )
        {
          m_resourceMan = new ResourceManager( c_resourcePath, Assembly.GetExecutingAssembly() );
        }
        return m_resourceMan;
      }
    }

    public static string GetString( string resourceID )
    {
      if( resourceID == null )
      {
        throw new System.ArgumentNullException( "resourceID" );
      }
      // ResourceManager.GetString returns null for a name it does not find, so callers get null
      // rather than an exception.
      string resourceString = ResourceManagerExt.Manager.GetString( resourceID );
      return resourceString;
    }
  }
}
