/*
 * Shows a cell value as a check box. GetCheckState turns the value into a CheckState. GetImageCore
 * paints that state through a Theme into a 13 by 13 bitmap and keeps it in a static table, keyed
 * by theme and state, that every CheckBoxViewer shares. SetControlValueCore and
 * SetControlAppearanceCore give the same state and the cell's look to a WinCheckBox control. The
 * Image* properties and events only forward to the base members.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;
using Xceed.Utils;

namespace Xceed.Grid.Viewers
{
  public class CheckBoxViewer : CellViewerManager
  {
    internal static readonly Type CheckBoxViewerType = typeof( Xceed.Grid.Viewers.CheckBoxViewer );

    /// <summary>
    /// Default image size, equal to the 13 by 13 bitmap that GetImageCore paints.
    /// </summary>
    private static readonly Size StaticDefaultImageSize = new Size( 13, 13 );
    /// <summary>
    /// Static cache from CachedCheckBoxKey to painted Bitmap, shared by all instances. This class
    /// adds entries and never removes them, so it holds one bitmap for each theme and check state
    /// pair that has been drawn.
    /// </summary>
    private static System.Collections.Hashtable m_cachedCheckBox = new System.Collections.Hashtable( 6 );

    #region Constructors
    public CheckBoxViewer()
    {
    }

    public CheckBoxViewer( WinCheckBox control )
      : base( control, string.Empty )
    {
    }
    #endregion

    #region Control Property

    [Browsable( false )]
    public WinCheckBox Control
    {
      get
      {
        // The "as" cast yields null when the base control is not a WinCheckBox.
        return base.Control as WinCheckBox;
      }
    }
    #endregion

    #region ImageAlignment Property

    /// <summary>
    /// This property and each Image* member below only forward to the base class. The new
    /// declarations add attributes that hide them from the property browser and from designer
    /// serialization.
    /// </summary>
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Browsable( false )]
    [Description( "The alignment of the image in the ImageArea." )]
    public new ViewerImageAlignment ImageAlignment
    {
      get
      {
        return base.ImageAlignment;
      }
      set
      {
        base.ImageAlignment = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageAlignment property is changed." )]
    public new event EventHandler ImageAlignmentChanged
    {
      add
      {
        base.ImageAlignmentChanged += value;
      }
      remove
      {
        base.ImageAlignmentChanged -= value;
      }
    }
    #endregion

    #region ImageArea Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "The area where the viewer's image is displayed." )]
    public new ImageArea ImageArea
    {
      get
      {
        return base.ImageArea;
      }
      set
      {
        base.ImageArea = value;
      }
    }

    protected override ImageArea DefaultImageArea
    {
      get
      {
        return Xceed.Grid.ImageArea.AllContent;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageArea property is changed." )]
    public new event EventHandler ImageAreaChanged
    {
      add
      {
        base.ImageAreaChanged += value;
      }
      remove
      {
        base.ImageAreaChanged -= value;
      }
    }
    #endregion

    #region ImagePadding Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "The padding surrounding the viewer's image." )]
    public new Xceed.UI.Margins ImagePadding
    {
      get
      {
        return base.ImagePadding;
      }
      set
      {
        base.ImagePadding = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImagePadding property is changed." )]
    public new event EventHandler ImagePaddingChanged
    {
      add
      {
        base.ImagePaddingChanged += value;
      }
      remove
      {
        base.ImagePaddingChanged -= value;
      }
    }
    #endregion

    #region ImageSize Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "The size of the viewer's image." )]
    public new Size ImageSize
    {
      get
      {
        return base.ImageSize;
      }
      set
      {
        base.ImageSize = value;
      }
    }

    protected override Size DefaultImageSize
    {
      get
      {
        return Xceed.Grid.Viewers.CheckBoxViewer.StaticDefaultImageSize;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageSize property is changed." )]
    public new event EventHandler ImageSizeChanged
    {
      add
      {
        base.ImageSizeChanged += value;
      }
      remove
      {
        base.ImageSizeChanged -= value;
      }
    }
    #endregion

    #region ImageStyle Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Localizable( true )]
    [Browsable( false )]
    [Description( "Indicates the style with which the image is displayed." )]
    public new ImageStyle ImageStyle
    {
      get
      {
        return base.ImageStyle;
      }
      set
      {
        base.ImageStyle = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the ImageStyle property is changed." )]
    public new event EventHandler ImageStyleChanged
    {
      add
      {
        base.ImageStyleChanged += value;
      }
      remove
      {
        base.ImageStyleChanged -= value;
      }
    }
    #endregion

    #region PreserveImageAspectRatio Property

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Category( "Appearance" )]
    [Browsable( false )]
    [Description( "Indicates if the image should preserve its aspect ratio." )]
    public new bool PreserveImageAspectRatio
    {
      get
      {
        return base.PreserveImageAspectRatio;
      }
      set
      {
        base.PreserveImageAspectRatio = value;
      }
    }

    [Browsable( false )]
    [Category( "Property Changed" )]
    [Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )]
    public new event EventHandler PreserveImageAspectRatioChanged
    {
      add
      {
        base.PreserveImageAspectRatioChanged += value;
      }
      remove
      {
        base.PreserveImageAspectRatioChanged -= value;
      }
    }
    #endregion

    #region Protected Methods
    /// <summary>
    /// Fills in default colors and theme, computes the check state, and returns the cached bitmap
    /// for that theme and state when one exists. Otherwise it paints a new one and caches it. The
    /// key holds only the theme and state, so a cached bitmap keeps the fore and back colors of the
    /// call that first painted it.
    /// </summary>
    protected override Image GetImageCore(
      object value,
      CellImageFormatInfo formatInfo,
      GridElement gridElement )
    {
      Theme theme = formatInfo.Theme;
      Color backColor = formatInfo.BackColor;
      Color foreColor = formatInfo.ForeColor;

      // Color.Empty means the format info set no color, so the system window colors are used. A
      // null theme becomes WindowsClassic, which also keeps CachedCheckBoxKey.GetHashCode from
      // calling into a null theme.
      if( backColor == Color.Empty )
        backColor = SystemColors.Window;
      if( foreColor == Color.Empty )
        foreColor = SystemColors.WindowText;
      if( theme == null )
        theme = ThemeCache.WindowsClassic;

      // The key is built after the theme default is applied, so a null theme and WindowsClassic
      // share one cache entry.
      CachedCheckBoxKey key =
        new CachedCheckBoxKey( theme, this.GetCheckState( value, formatInfo, gridElement ) );

      // A Hashtable indexer returns null for a missing key, so a cache miss leaves bmp null and
      // falls through to painting.
      Bitmap bmp = ( Bitmap )m_cachedCheckBox[ key ];
      if( bmp != null )
        return bmp;

      CheckBoxUIState state;
      // Indeterminate is drawn as the Mixed UI state. Unchecked, and any other value, uses the
      // zero state.
      switch( key.CheckState )
      {
        case CheckState.Checked:
          state = new CheckBoxUIState( CheckBoxUIState.Checked );
          break;
        case CheckState.Indeterminate:
          state = new CheckBoxUIState( CheckBoxUIState.Mixed );
          break;
        default:
          state = new CheckBoxUIState( 0 );
          break;
      }

      // The bitmap is returned to every caller with the same key. Disposing or drawing on it would
      // change what later calls get from the cache.
      bmp = new Bitmap( 13, 13 );
      bmp.MakeTransparent( Color.Black );

      using( Graphics g = Graphics.FromImage( bmp ) )
      {
        // Paints over the whole 13 by 13 rectangle at scale 1.0.
        theme.PaintCheckBox( g, new Rectangle( 0, 0, 13, 13 ), state, foreColor, backColor, 1.0 );
      }

      // Stored only after painting is complete, so later calls with the same theme and state
      // return this bitmap without painting.
      m_cachedCheckBox[ key ] = bmp;

      return bmp;
    }

    /// <summary>
    /// The control's check state follows the same GetCheckState rules as the painted image, with
    /// format info built from the cell. Both therefore map a given value to the same state.
    /// </summary>
    protected override void SetControlValueCore( Cell cell )
    {
      this.Control.CheckState = this.GetCheckState(
        cell.Value,
        CellTextFormatInfo.CreateFromCell( cell ),
        cell );
    }

    /// <summary>
    /// Maps a value to a check state. null, DBNull, the empty string, or a value equal to
    /// formatInfo.NullValue give Indeterminate. Any other value goes through Convert.ToBoolean. For
    /// example, a cell holding DBNull shows the mixed box, and one holding true shows a checked
    /// box.
    /// </summary>
    protected virtual CheckState GetCheckState(
      Object value,
      CellTextFormatInfo formatInfo,
      GridElement gridElement )
    {
      if( ( value == null )
        || ( value == System.DBNull.Value )
        || ( string.Empty.Equals( value ) )
        || ( value.Equals( formatInfo.NullValue ) ) )
      {
        return CheckState.Indeterminate;
      }

      // Convert.ToBoolean maps a nonzero number to true, so 5 gives Checked and 0 gives Unchecked.
      // A string must read "True" or "False" in any case, or a FormatException is thrown. A value
      // that is not IConvertible throws InvalidCastException.
      if( Convert.ToBoolean( value, formatInfo.FormatProvider ) )
        return CheckState.Checked;

      return CheckState.Unchecked;
    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      // Uses the same appearance routine that CheckBoxEditor uses for its control.
      CheckBoxEditor.CommonSetControlAppearance( this.Control, cell );
    }
    #endregion

    #region CachedCheckBoxKey Internal Struct
    /// <summary>
    /// Cache key. The Hashtable boxes it, so Equals and GetHashCode are overridden to give value
    /// equality. Two keys built separately from the same theme and state then find the same entry.
    /// </summary>
    private struct CachedCheckBoxKey
    {
      public Theme Theme;
      public CheckState CheckState;

      public CachedCheckBoxKey( Theme theme, System.Windows.Forms.CheckState checkState )
      {
        this.Theme = theme;
        this.CheckState = checkState;
      }

      public override int GetHashCode()
      {
        // The state is shifted into the upper bits before the XOR. With the WinForms values,
        // Checked (1) adds 65536 and Indeterminate (2) adds 131072. Unchecked (0) leaves the
        // theme's hash unchanged.
        return this.Theme.GetHashCode() ^ ( ( int )this.CheckState << 16 );
      }

      public override bool Equals( object obj )
      {
        if( ! ( obj is CachedCheckBoxKey ) )
          return false;

        CachedCheckBoxKey key = ( CachedCheckBoxKey )obj;

        // Compares themes with !=, which is reference equality unless Theme overloads the
        // operator.
        if( this.Theme != key.Theme )
          return false;

        if( this.CheckState != key.CheckState )
          return false;

        return true;
      }
    }
    #endregion
  }
}
