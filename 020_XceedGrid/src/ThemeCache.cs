/*
 * Lazily creates one instance of each of four UI themes and keeps them in a static LightHashtable
 * keyed by private objects, so later accesses return the same instance. Each getter checks for its
 * key, creates and stores its theme on first use, and returns it.
 */
using System;
using System.Windows.Forms;
using Xceed.Utils.Data;

using Xceed.UI;
using Xceed.UI.Adaptive;
using Xceed.Utils.Collections;

namespace Xceed.Grid
{
  internal abstract class ThemeCache
  {
    public static Theme WindowsClassic
    {
      get
      {
        if( ThemeCache.IsPropertyDefined( WindowsClassicKey ) )
          return ThemeCache.GetPropertyValue( WindowsClassicKey );

        Xceed.UI.Theme theme = new Xceed.UI.Classic.ClassicTheme();
        ThemeCache.m_properties[ WindowsClassicKey ] = theme;

        return theme;
      }
    }
    private static readonly object WindowsClassicKey = new object();

    public static Theme WindowsXP
    {
      get
      {
        if( ThemeCache.IsPropertyDefined( WindowsXPKey ) )
          return ThemeCache.GetPropertyValue( WindowsXPKey );

        Xceed.UI.Theme theme = new Xceed.UI.Adaptive.UserPreferenceXPTheme();
        ThemeCache.m_properties[ WindowsXPKey ] = theme;

        return theme;
      }
    }
    private static readonly object WindowsXPKey = new object();

    public static Theme WindowsXPBlue
    {
      get
      {
        if( ThemeCache.IsPropertyDefined( WindowsXPBlueKey ) )
          return ThemeCache.GetPropertyValue( WindowsXPBlueKey );

        Xceed.UI.Theme theme = new Xceed.UI.WindowsXP.WindowsXPTheme();
        ThemeCache.m_properties[ WindowsXPBlueKey ] = theme;

        return theme;
      }
    }
    private static readonly object WindowsXPBlueKey = new object();

    public static Theme System
    {
      get
      {
        if( ThemeCache.IsPropertyDefined( SystemKey ) )
          return ThemeCache.GetPropertyValue( SystemKey );

        Xceed.UI.Theme theme = new Xceed.UI.Adaptive.UserPreferenceTheme();
        ThemeCache.m_properties[ SystemKey ] = theme;

        return theme;
      }
    }
    private static readonly object SystemKey = new object();

    private static bool IsPropertyDefined( object key )
    {
      // IndexOf returns -1 for a key that has not been stored yet.
      return ( ThemeCache.m_properties.IndexOf( key ) != -1 );
    }
    private static Theme GetPropertyValue( object key )
    {
      return ThemeCache.m_properties[ key ] as Theme;
    }
    /// <summary>
    /// Shared by all callers for the life of the process; this class never removes an entry.
    /// </summary>
    private static LightHashtable m_properties = new LightHashtable();
  }
}
