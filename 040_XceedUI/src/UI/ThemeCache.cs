/*
 * Lazily creates and hands out one shared Theme per style. Each static property looks up its
 * private key in a static LightHashtable and returns the stored theme when it is there. Otherwise
 * it builds the theme, stores it under that key and returns it, so later reads get the same
 * instance. The keys are private object instances, so entries can be reached only through these
 * properties.
 */
namespace Xceed.UI
{
  // ThemeCache

  public abstract class ThemeCache
  {
    /// <summary>
    /// The only constructor is private, so the abstract class can be neither instantiated nor
    /// derived from outside itself; it serves only as a holder of static members.
    /// </summary>
    private ThemeCache() { }

    // StaticCache Key

    private static readonly object WindowsClassicKey = new object();

    // Public API

    public static Theme WindowsClassic
    {
      get
      {
        // On the first read the else branch runs: the assignment expression evaluates to the newly
        // stored ClassicTheme, which the as cast then returns.
        if( IsPropertyDefined( ThemeCache.WindowsClassicKey ) )
          return ThemeCache.GetPropertyValue( ThemeCache.WindowsClassicKey );
        else
          return ( ThemeCache.m_properties[ ThemeCache.WindowsClassicKey ] = new Xceed.UI.Classic.ClassicTheme() ) as Theme;
      }
    }

    // StaticCache Key

    private static readonly object WindowsXPKey = new object();

    // Public API

    public static Theme WindowsXP
    {
      get
      {
        if( IsPropertyDefined( ThemeCache.WindowsXPKey ) )
          return ThemeCache.GetPropertyValue( ThemeCache.WindowsXPKey );
        else
          return ( ThemeCache.m_properties[ ThemeCache.WindowsXPKey ] = new Xceed.UI.Adaptive.UserPreferenceXPTheme() ) as Theme;
      }
    }

    // StaticCache Key

    private static readonly object WindowsXPBlueKey = new object();

    // Public API

    public static Theme WindowsXPBlue
    {
      get
      {
        if( IsPropertyDefined( ThemeCache.WindowsXPBlueKey ) )
          return ThemeCache.GetPropertyValue( ThemeCache.WindowsXPBlueKey );
        else
          return ( ThemeCache.m_properties[ ThemeCache.WindowsXPBlueKey ] = new Xceed.UI.WindowsXP.WindowsXPTheme() ) as Theme;
      }
    }

    private static readonly object SystemKey = new object();

    // Public API

    public static Theme System
    {
      get
      {
        if( IsPropertyDefined( ThemeCache.SystemKey ) )
          return ThemeCache.GetPropertyValue( ThemeCache.SystemKey );
        else
          return ( ThemeCache.m_properties[ ThemeCache.SystemKey ] = new Xceed.UI.Adaptive.UserPreferenceTheme() ) as Theme;
      }
    }

    // Properties collection

    private static Utils.Collections.LightHashtable m_properties = new Utils.Collections.LightHashtable();

    // Properties collection access

    private static bool IsPropertyDefined( object key )
    {
      // A key counts as defined when the table's IndexOf finds it, that is, does not return -1.
      return ThemeCache.m_properties.IndexOf( key ) != -1;
    }

    private static void RemovePropertyValue( object key )
    {
      ThemeCache.m_properties.Remove( key );

      if( ThemeCache.m_properties.Count == 0 )
        ThemeCache.m_properties = null;
    }

    private static Theme GetPropertyValue( object key )
    {
      return ThemeCache.m_properties[ key ] as Theme;
    }
  }
}
