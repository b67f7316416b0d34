/*
 * Shows a cell's value as a check box, either as a painted image or through a WinCheckBox control.
 * GetCheckState turns any value into Checked, Unchecked or Indeterminate, and both GetImageCore
 * and SetControlValueCore go through it, so the image and the control agree for the same value.
 * Painted images are 13 by 13 bitmaps kept in a static table shared by every viewer and keyed by
 * theme and check state, so each pair is drawn once. The image properties are re-declared only to
 * forward to the base class while hiding them from the designer and property browser.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;
using Xceed.Grid.Editors;

namespace Xceed.Grid.Viewers
{
  public class CheckBoxViewer : CellViewerManager
  {
    public CheckBoxViewer()
    {
    }

    public CheckBoxViewer( WinCheckBox control )
      : base( control, string.Empty )
    {
    }

    #region Control Property

    /// <summary>
    /// Because of the as cast, this returns null when the base control is not a WinCheckBox.
    /// </summary>
    [Browsable( false )]
    public WinCheckBox Control
    {
      get
      {
        return base.Control as WinCheckBox;
      }
    }

    #endregion

    #region ImageAlignment Property

    /// <summary>
    /// Each re-declared property and event below only forwards to the base member; the attributes
    /// keep it out of the property browser and out of designer serialization.
    /// </summary>
    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    Category( "Appearance" ),
    Description( "The alignment of the image in the ImageArea." ),
    Localizable( true )
    ]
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

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageAlignment property is changed." )
    ]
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

    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    Category( "Appearance" ),
    Description( "The area where the viewer's image is displayed." )
    ]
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
        return ImageArea.AllContent;
      }
    }

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageArea property is changed." )
    ]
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

    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    Category( "Appearance" ),
    Description( "The padding surrounding the viewer's image." )
    ]
    public new Margins ImagePadding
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

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImagePadding property is changed." )
    ]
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

    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    Category( "Appearance" ),
    Description( "The size of the viewer's image." )
    ]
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

    /// <summary>
    /// Equals the 13 by 13 size of the bitmaps GetImageCore draws, so the default image size
    /// matches the drawn image.
    /// </summary>
    protected override Size DefaultImageSize
    {
      get
      {
        return CheckBoxViewer.StaticDefaultImageSize;
      }
    }

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageSize property is changed." )
    ]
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

    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    Category( "Appearance" ),
    Description( "Indicates the style with which the image is displayed." ),
    Localizable( true )
    ]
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

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the ImageStyle property is changed." )
    ]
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

    [
    DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ),
    Browsable( false ),
    Category( "Appearance" ),
    Description( "Indicates if the image should preserve its aspect ratio." )
    ]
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

    [
    Browsable( false ),
    Category( "Property Changed" ),
    Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )
    ]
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


    /// <summary>
    /// Empty colors fall back to the system window colors, and a missing theme falls back to the
    /// classic Windows theme, before the cache lookup, so the key always names a real theme.
    /// </summary>
    protected override Image GetImageCore( object value, CellImageFormatInfo formatInfo, GridElement gridElement )
    {
      Theme theme = formatInfo.Theme;
      Color backColor = formatInfo.BackColor;
      Color foreColor = formatInfo.ForeColor;

      if( backColor == Color.Empty )
        backColor = SystemColors.Window;

      if( foreColor == Color.Empty )
        foreColor = SystemColors.WindowText;

      if( theme == null )
        theme = ThemeCache.WindowsClassic;

      // The key holds only the theme and the check state, not the colors, so once a bitmap exists
      // for a pair, later calls get it as is, whatever fore and back colors they carry.
      CachedCheckBoxKey key = new CachedCheckBoxKey( theme, this.GetCheckState( value, formatInfo, gridElement ) );
      Bitmap checkBox = m_cachedCheckBox[ key ] as Bitmap;

      if( checkBox != null )
        return checkBox;

      CheckBoxUIState checkBoxUIState;

      // Checked maps to the Checked UI state and Indeterminate to Mixed; Unchecked, and any other
      // value, falls to the default state 0.
      switch( key.CheckState )
      {
        case CheckState.Checked:
          checkBoxUIState = new CheckBoxUIState( CheckBoxUIState.Checked );
          break;
        case CheckState.Indeterminate:
          checkBoxUIState = new CheckBoxUIState( CheckBoxUIState.Mixed );
          break;
        default:
          checkBoxUIState = new CheckBoxUIState( 0 );
          break;
      }

      checkBox = new Bitmap( CheckBoxViewer.CheckSize, CheckBoxViewer.CheckSize );
      // This is applied to the still blank bitmap before the theme paints, so it acts only on the
      // initial pixels and not on black drawn by PaintCheckBox afterwards.
      checkBox.MakeTransparent( Color.Black );

      using( Graphics gfx = Graphics.FromImage( checkBox ) )
      {
        theme.PaintCheckBox( gfx, new Rectangle( 0, 0, CheckBoxViewer.CheckSize, CheckBoxViewer.CheckSize ), checkBoxUIState, foreColor, backColor, 1.0 );
      }

      // Stored in the static table, the bitmap is shared by every CheckBoxViewer and handed to
      // every caller, so callers must not dispose it or draw on it.
      m_cachedCheckBox[ key ] = checkBox;

      return checkBox;
    }

    protected override void SetControlValueCore( Cell cell )
    {
      // Builds the text format info from the cell, so the control's state follows the same
      // null-value and format-provider rules as the painted image.
      this.Control.CheckState = this.GetCheckState( cell.Value, CellTextFormatInfo.CreateFromCell( cell ), cell );
    }

    /// <summary>
    /// Null, DBNull, an empty string, or a value equal to the format's NullValue give
    /// Indeterminate; anything else goes through Convert.ToBoolean with the format provider. For
    /// example, true or 1 give Checked, false or 0 give Unchecked, and the string "True" gives
    /// Checked, while a string such as "yes" makes Convert.ToBoolean throw a FormatException.
    /// </summary>
    protected virtual CheckState GetCheckState( object value, CellTextFormatInfo formatInfo, GridElement gridElement )
    {
      //if value is one defined by the user as a Null value, return Indeterminate
      //else, return the boolean value according to value being equal to true, false or not
      if( ( value == null )
            || ( value == DBNull.Value )
            || ( string.Empty.Equals( value ) )
            || ( value.Equals( formatInfo.NullValue ) ) )
        return CheckState.Indeterminate;
      else
      {
        if( Convert.ToBoolean( value, formatInfo.FormatProvider ) )
          return CheckState.Checked;
        else
          return CheckState.Unchecked;
      }

    }

    protected override void SetControlAppearanceCore( Cell cell )
    {
      CheckBoxEditor.CommonSetControlAppearance( this.Control, cell );
    }

    internal static readonly Type CheckBoxViewerType = typeof( CheckBoxViewer );

    private const int CheckSize = 13;
    private static readonly Size StaticDefaultImageSize = new Size( CheckBoxViewer.CheckSize, CheckBoxViewer.CheckSize );

    /// <summary>
    /// The number is only an initial capacity, and the table grows as new theme and state pairs are
    /// drawn. Nothing removes entries, so each bitmap lives as long as the process.
    /// </summary>
    private static Hashtable m_cachedCheckBox = new Hashtable( 6 );

    /// <summary>
    /// This value-type cache key overrides Equals and GetHashCode, so two keys built separately
    /// from the same theme and state find the same entry.
    /// </summary>
    private struct CachedCheckBoxKey
    {
      public CachedCheckBoxKey( Theme theme, CheckState checkState )
      {
        Theme = theme;
        CheckState = checkState;
      }

      public override int GetHashCode()
      {
        // Shifts the state into the upper bits before the XOR with the theme's hash: Unchecked (0)
        // leaves the hash unchanged, Checked (1) flips bit 16, and Indeterminate (2) flips bit 17.
        return Theme.GetHashCode() ^ ( ( int )CheckState << 16 );
      }

      public override bool Equals( object obj )
      {
        if( !( obj is CachedCheckBoxKey ) )
          return false;

        CachedCheckBoxKey cachedCheckBoxKey = ( CachedCheckBoxKey )obj;

        // Themes are matched with the != operator, so two keys agree only when that operator
        // treats their themes as equal, as with the shared ThemeCache.WindowsClassic instance.
        if( this.Theme != cachedCheckBoxKey.Theme )
          return false;

        if( this.CheckState != cachedCheckBoxKey.CheckState )
          return false;

        return true;
      }

      public Theme Theme;
      public CheckState CheckState;
    }
  }
}
