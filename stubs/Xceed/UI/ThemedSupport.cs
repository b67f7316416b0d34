// Stand-in (stubs/Xceed): Xceed.UI.StaticPropertyKeys (the property-bag keys ThemedControl and ThemedContainerControl
// share) and ThemedScrollableControl (a scrollable control that follows its parent's theme unless it has its own,
// restyled by ThemedControl.UpdateAmbientChildren). Called members only.
using System;
using System.Windows.Forms;

namespace Xceed.UI
{
  internal static class StaticPropertyKeys
  {
    public static readonly object ThemeKey = new object();
    public static readonly object UIStyleKey = new object();
    public static readonly object ResourceAssemblyKey = new object();
    public static readonly object UIStyleChangedEventKey = new object();
  }

  public class ThemedScrollableControl : ScrollableControl
  {
    /// <summary>The control's own theme; null follows the parent's (ambient) theme.</summary>
    public Theme Theme
    {
      get { return m_theme; }
      set
      {
        m_theme = value;
        this.UpdateSelfAndAmbientChildren();
      }
    }

    internal bool IsThemeAmbient
    {
      get { return m_theme == null; }
    }

    /// <summary>Repaints with the current theme and restyles the children that follow it.</summary>
    internal void UpdateSelfAndAmbientChildren()
    {
      this.UpdateStyles();
      this.Invalidate( true );
    }

    private Theme m_theme;
  }
}

namespace Xceed.Utils.Streams
{
  /// <summary>A stream that wraps another (the one it reads from or writes to).</summary>
  internal interface IPassThroughStream
  {
    System.IO.Stream InnerStream { get; }
  }
}
