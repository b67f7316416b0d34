/*
 * Defines the abstract base for grid elements that are drawn on screen and take input. Appearance
 * values such as background image, alignment, gradient and hot style live in a sparse store
 * indexed by static key objects. When a value is unset, the getter falls back to an overridable
 * default. Each change raises a keyed event and, for visual values, calls Invalidate to repaint
 * the element's bounds. Geometry, coordinate conversion and mouse capture are passed on to the
 * owning GridControl and its PaintManager. Painting goes through GetDisplayVisualStyle, which
 * picks the style for a state (idle, selection, error, hot), then PaintBackground or
 * PaintHotState, PaintBorders and the Paint event.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Grid.Editors;
using Xceed.Grid.Reporting;
using Xceed.Utils.Drawing;

namespace Xceed.Grid
{
  /// <summary>
  /// An element with no GridControl still works as a value holder: geometry getters return empty
  /// values, Invalidate does nothing, and Capture, DoDragDrop and the screen conversions throw.
  /// Subclasses tune behavior mainly through the Default* properties, CalculateStringFormat, the
  /// paint hooks and IsInputKey/IsInputChar.
  /// </summary>
  [DefaultEvent ("Click")]
  public abstract class VisualGridElement : GridElement
  {
    #region VisualGridElement PRIVATE STATIC CONST MEMBERS

    /// <summary>
    /// Each key is a unique object instance, so only its identity matters. Property keys index the
    /// sparse value store (GetPropertyValue, SetPropertyValue, RemovePropertyValue). Event keys
    /// index the handler store (AddHandler, RemoveHandler, RaiseEvent). A property and its Changed
    /// event use separate keys, so they never collide.
    /// </summary>
    private static readonly object AllowDropPropertyKey = new object();
    private static readonly object AllowDropChangedEventKey = new object();
    private static readonly object BackgroundImagePropertyKey = new object();
    private static readonly object BackgroundImageChangedEventKey = new object();
    private static readonly object BackgroundImageAlignmentPropertyKey = new object();
    private static readonly object BackgroundImageAlignmentChangedEventKey = new object();
    private static readonly object BackgroundImageStylePropertyKey = new object();
    private static readonly object BackgroundImageStyleChangedEventKey = new object();
    /// <summary>
    /// Unlike most keys here, GradientMap has no matching event key, because its Changed event is a
    /// plain field-backed event and not part of the keyed handler store.
    /// </summary>
    private static readonly object GradientMapPropertyKey = new object();
    private static readonly object HotVisualStylePropertyKey = new object();
    private static readonly object HotVisualStyleChangedEventKey = new object();
    private static readonly object DragDropEventKey = new object();
    private static readonly object DragEnterEventKey = new object();
    private static readonly object DragLeaveEventKey = new object();
    private static readonly object DragOverEventKey = new object();
    private static readonly object GiveFeedbackEventKey = new object();
    private static readonly object QueryContinueDragEventKey = new object();
    private static readonly object MouseDownEventKey = new object();
    private static readonly object MouseUpEventKey = new object();
    private static readonly object MouseMoveEventKey = new object();
    private static readonly object MouseEnterEventKey = new object();
    private static readonly object MouseLeaveEventKey = new object();
    private static readonly object ClickEventKey = new object();
    private static readonly object DoubleClickEventKey = new object();
    private static readonly object KeyDownEventKey = new object();
    private static readonly object KeyPressEventKey = new object();
    private static readonly object KeyUpEventKey = new object();
    /// <summary>
    /// Only the presence of this key is used: a stored entry means the pointer is over the element,
    /// and removing it means it is not. The stored value itself is never read.
    /// </summary>
    private static readonly object IsMouseOverPropertyKey = new object();

    private static readonly object PaintEventKey = new object();

    #endregion
    #region VisualGridElement PRIVATE STATIC METHODS

    /// <summary>
    /// Does the reverse of the GetStringFormat mappings: it turns a StringFormat back into grid
    /// alignment, wrap, clip and trimming settings. Horizontal and vertical alignment are preset to
    /// Left and Top, so any StringAlignment outside Near, Center and Far still gives a defined
    /// result.
    /// </summary>
    private static void ExtractStringFormat( StringFormat stringFormat, out HorizontalAlignment horizontalAlignment,
      out VerticalAlignment verticalAlignment, out bool wordWrap, out bool clipPartialLine, out StringTrimming trimming )
    {
      StringFormatFlags stringFormatFlags = stringFormat.FormatFlags;

      // Word wrap is on when the NoWrap flag is absent, and clipping is on when LineLimit is
      // present. For example, a format built with only LineLimit gives wordWrap = true and
      // clipPartialLine = true.
      wordWrap = ( stringFormatFlags & StringFormatFlags.NoWrap ) == 0;
      clipPartialLine = ( stringFormatFlags & StringFormatFlags.LineLimit ) != 0;
      trimming = stringFormat.Trimming;

      horizontalAlignment = HorizontalAlignment.Left;
      verticalAlignment = VerticalAlignment.Top;

      switch( stringFormat.Alignment )
      {
        case StringAlignment.Near: horizontalAlignment = HorizontalAlignment.Left; break;
        case StringAlignment.Center: horizontalAlignment = HorizontalAlignment.Center; break;
        case StringAlignment.Far: horizontalAlignment = HorizontalAlignment.Right; break;
      }

      switch( stringFormat.LineAlignment )
      {
        case StringAlignment.Near: verticalAlignment = VerticalAlignment.Top; break;
        case StringAlignment.Center: verticalAlignment = VerticalAlignment.Center; break;
        case StringAlignment.Far: verticalAlignment = VerticalAlignment.Bottom; break;
      }
    }

    /// <summary>
    /// Builds a new StringFormat from a ContentAlignment plus wrap, clip and trimming settings. The
    /// caller owns the returned object and must dispose it. The vertical part of the alignment goes
    /// to LineAlignment and the horizontal part goes to Alignment.
    /// </summary>
    internal static StringFormat GetStringFormat(
      ContentAlignment alignment,
      bool wordWrap,
      bool clipPartialLine,
      StringTrimming trimming )
    {
      StringAlignment lineAlignment = StringAlignment.Near;
      StringAlignment alignmentToSet = StringAlignment.Near;

      // For example, BottomRight gives LineAlignment Far (bottom) and Alignment Far (right). A
      // value matching none of the nine cases leaves both at Near, which gives top-left text.
      switch( alignment )
      {
        case ContentAlignment.BottomCenter:
          lineAlignment = StringAlignment.Far;
          alignmentToSet = StringAlignment.Center;
          break;
        case ContentAlignment.BottomLeft:
          lineAlignment = StringAlignment.Far;
          alignmentToSet = StringAlignment.Near;
          break;
        case ContentAlignment.BottomRight:
          lineAlignment = StringAlignment.Far;
          alignmentToSet = StringAlignment.Far;
          break;
        case ContentAlignment.MiddleCenter:
          lineAlignment = StringAlignment.Center;
          alignmentToSet = StringAlignment.Center;
          break;
        case ContentAlignment.MiddleLeft:
          lineAlignment = StringAlignment.Center;
          alignmentToSet = StringAlignment.Near;
          break;
        case ContentAlignment.MiddleRight:
          lineAlignment = StringAlignment.Center;
          alignmentToSet = StringAlignment.Far;
          break;
        case ContentAlignment.TopCenter:
          lineAlignment = StringAlignment.Near;
          alignmentToSet = StringAlignment.Center;
          break;
        case ContentAlignment.TopLeft:
          lineAlignment = StringAlignment.Near;
          alignmentToSet = StringAlignment.Near;
          break;
        case ContentAlignment.TopRight:
          lineAlignment = StringAlignment.Near;
          alignmentToSet = StringAlignment.Far;
          break;
      }

      // The variable is declared outside the try so the catch can dispose a half-configured
      // StringFormat if a property assignment throws, instead of leaking the GDI+ handle.
      StringFormat stringFormat = null;

      try
      {
        // The flags start empty. Turning wrap off adds NoWrap, and clipping adds LineLimit, so
        // wordWrap = true with clipPartialLine = false passes no flags at all.
        StringFormatFlags flags = 0;

        if( !wordWrap )
          flags |= StringFormatFlags.NoWrap;

        if( clipPartialLine )
          flags |= StringFormatFlags.LineLimit;

        stringFormat = new StringFormat( flags );

        stringFormat.LineAlignment = lineAlignment;
        stringFormat.Alignment = alignmentToSet;
        stringFormat.Trimming = trimming;

        return stringFormat;
      }
      catch
      {
        if( stringFormat != null )
          stringFormat.Dispose();

        // Rethrows the original exception after cleanup, so callers still see the failure.
        throw;
      }
    }

    /// <summary>
    /// Turns a cell value into display text. Null, DBNull and values equal to formatInfo.NullValue
    /// all become NullText. Any other value is formatted with the provider and specifier from
    /// formatInfo. FormatSpecifier must not be null, because its Length is read directly.
    /// </summary>
    internal static string FormatValue( object value, CellTextFormatInfo formatInfo )
    {
      string text;

      // The null and DBNull checks come first, so value.Equals is never called on a null
      // reference. If NullValue is itself null, Equals returns false, and only real null or DBNull
      // map to NullText.
      if( ( value == null ) || ( value == DBNull.Value ) || ( value.Equals( formatInfo.NullValue ) ) )
      {
        text = formatInfo.NullText;
      }
      else
      {
        IFormatProvider formatProvider = formatInfo.FormatProvider;
        string formatSpecifier = formatInfo.FormatSpecifier;

        // With a provider, the specifier is wrapped into a composite format. For example,
        // specifier "N2" and value 3.14159 become "{0:N2}", which gives "3.14" using the
        // provider's number rules.
        if( formatProvider != null )
        {
          if( formatSpecifier.Length > 0 )
            text = String.Format( formatProvider, "{0:" + formatSpecifier + "}", value );
          else
            text = String.Format( formatProvider, "{0}", value );
        }
        else
        {
          // Without a provider, a specifier is applied with the current culture. With no specifier
          // either, the text falls back to the value's own ToString.
          if( formatSpecifier.Length > 0 )
            text = String.Format( System.Globalization.CultureInfo.CurrentCulture, "{0:" + formatSpecifier + "}", value );
          else
            text = value.ToString();
        }
      }

      return text;
    }

    #endregion

    #region VisualGridElement CONSTRUCTORS

    /// <summary>
    /// Creates an element whose appearance values all come from the Default* properties until they
    /// are set.
    /// </summary>
    protected VisualGridElement()
      : base()
    {
    }

    /// <summary>
    /// Passes the template to the base. The GradientMap and HotVisualStyle getters later read
    /// this.Template to clone values the template defines.
    /// </summary>
    protected VisualGridElement( VisualGridElement template )
      : base( template )
    {
    }

    #endregion

    #region AllowDrop PUBLIC PROPERTY

    [Description( "Indicates whether the grid element can accept data that the user drags onto it." )]
    [Category( "Behavior" )]
    public bool AllowDrop
    {
      // Reads the sparse store. PropertyNotSetObject means no local value exists, so the
      // overridable default is returned instead.
      get
      {
        object propertyValue = this.GetPropertyValue( VisualGridElement.AllowDropPropertyKey );
        if( propertyValue != GridElementBase.PropertyNotSetObject )
          return (bool)propertyValue;
        return this.DefaultAllowDrop;
      }

      set
      {
        // Skips storing and raising the event only when a local value already exists and equals
        // the new one. Setting a value equal to the default on an unset element still stores it,
        // so that value is then serialized.
        if( ( this.IsPropertyDefined( VisualGridElement.AllowDropPropertyKey ) ) && ( value.Equals( this.GetPropertyValue( VisualGridElement.AllowDropPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( VisualGridElement.AllowDropPropertyKey, value );
        this.OnAllowDropChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Elements reject drops unless a subclass or an explicit setting says otherwise.
    /// </summary>
    protected virtual bool DefaultAllowDrop
    {
      get { return false; }
    }

    /// <summary>
    /// Removes the local value so the getter falls back to DefaultAllowDrop. The event is raised
    /// only if there was something to remove.
    /// </summary>
    public void ResetAllowDrop()
    {
      if( this.IsPropertyDefined( VisualGridElement.AllowDropPropertyKey ) )
      {
        this.RemovePropertyValue( VisualGridElement.AllowDropPropertyKey );
        this.OnAllowDropChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Found by the designer serializer through the ShouldSerialize naming pattern. AllowDrop is
    /// written out only when it was set locally.
    /// </summary>
    private bool ShouldSerializeAllowDrop()
    {
      return this.IsPropertyDefined( VisualGridElement.AllowDropPropertyKey );
    }

    #region AllowDrop CHANGED EVENT

    [Description( "Raised when the value of the AllowDrop property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler AllowDropChanged
    {
      // Handlers are kept in the element's keyed handler store instead of a delegate field, so
      // elements with no subscribers carry no per-event storage.
      add
      {
        this.AddHandler( VisualGridElement.AllowDropChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.AllowDropChangedEventKey, value );
      }
    }

    /// <summary>
    /// Subclasses can override this to react to the change. They should call the base so
    /// subscribers are still notified.
    /// </summary>
    protected virtual void OnAllowDropChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.AllowDropChangedEventKey, e );
    }

    #endregion

    #endregion

    #region BackgroundImage PUBLIC PROPERTY

    /// <summary>
    /// Specifies the background image for the grid element.
    /// </summary>
    /// <remarks>
    /// Code sample:
    /// VS.NET C# code example. Building a Grid programmatically and assigning a BackgroundImage to the first VisualGridElement found (i.e.: a Cell).
    /// <code>
    /// // Generate the columns and rows
    /// grid1.Columns.AddRange( new Column[] { new Column(), new Column(), new Column() } );
    /// grid1.Rows.Add( new Row[] { new Row(), new Row(), new Row(), new Row(), new Row() } );
    /// 
    /// // Assign a set of BackgroundImages
    /// grid1.Columns[ 0 ][ 0 ].BackgroundImage = Image.FromFile( "Image1.bmp" );
    /// grid1.Columns[ 1 ][ 1 ].BackgroundImage = Image.FromFile( "Image2.bmp" );
    /// grid1.Columns[ 2 ][ 2 ].BackgroundImage = Image.FromFile( "Image3.bmp" );
    /// grid1.Rows[ 3 ][ 3 ].BackgroundImage = Image.FromFile( "Image4.bmp" );
    /// grid1.Rows[ 4 ][ 0 ].BackgroundImage = Image.FromFile( "Image5.bmp" );
    /// </code>
    /// VB.NET code example. Building a Grid programmatically and assigning the BackgroundImage of a few cells.
    /// <code>
    /// ' Generate the columns and rows
    /// grid1.Columns.AddRange( New Column( ) { New Column(), New Column(), New Column() } )
    /// grid1.Rows.Add( New Row( ) { New Row(), New Row(), New Row(), New Row(), New Row() } )
    /// 
    /// ' Assign a set of BackgroundImages
    /// grid1.Columns( 0 ).Item( 0 ).BackgroundImage = Image.FromFile( "Image1.bmp" )
    /// grid1.Columns( 1 ).Item( 1 ).BackgroundImage = Image.FromFile( "Image2.bmp" )
    /// grid1.Columns( 2 ).Item( 2 ).BackgroundImage = Image.FromFile( "Image3.bmp" )
    /// grid1.Rows( 3 ).Item( 3 ).BackgroundImage = Image.FromFile( "Image4.bmp" )
    /// grid1.Rows( 4 ).Item( 0 ).BackgroundImage = Image.FromFile( "Image5.bmp" )
    /// </code>
    /// </remarks>
    /// <seealso cref="VisualGridElement"/>
    /// <seealso cref="VisualGridElement.BackgroundImageAlignment"/>
    /// <seealso cref="VisualGridElement.BackgroundImageStyle"/>
    [AditionalInformation( ApplyToDesigner = true )]
    [Description( "The background image of the grid element." )]
    [Category( "Appearance" )]
    [AmbientValue( null )]
    [Localizable( true )]
    public Image BackgroundImage
    {
      // Uses the same store-then-default lookup as AllowDrop. The default is null, meaning no
      // image.
      get
      {
        object propertyValue = this.GetPropertyValue( VisualGridElement.BackgroundImagePropertyKey );
        if( propertyValue != GridElementBase.PropertyNotSetObject )
          return (Image)propertyValue;
        return this.DefaultBackgroundImage;
      }

      set
      {
        // Assigning null is treated as a reset, which removes the local value instead of storing
        // null. This matches the AmbientValue(null) attribute on the property.
        if( value == null )
        {
          this.ResetBackgroundImage();
          return;
        }

        // Uses reference comparison, so assigning a different Image instance with identical pixels
        // still counts as a change and repaints.
        if( this.IsPropertyDefined( VisualGridElement.BackgroundImagePropertyKey ) && this.GetPropertyValue( VisualGridElement.BackgroundImagePropertyKey ) == value )
          return;

        this.SetPropertyValue( VisualGridElement.BackgroundImagePropertyKey, value );

        // The element is invalidated before the event is raised, so any handler that queries the
        // grid sees a repaint already queued.
        this.Invalidate();
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// With no image set, AmbientBackColor falls back to the base back color instead of
    /// Transparent.
    /// </summary>
    protected virtual Image DefaultBackgroundImage
    {
      get { return null; }
    }

    /// <summary>
    /// Invalidates and notifies only when a local image existed. Resetting an element that was
    /// never given an image does nothing.
    /// </summary>
    public void ResetBackgroundImage()
    {
      if( this.IsPropertyDefined( VisualGridElement.BackgroundImagePropertyKey ) )
      {
        this.RemovePropertyValue( VisualGridElement.BackgroundImagePropertyKey );
        this.Invalidate();
        this.OnBackgroundImageChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeBackgroundImage()
    {
      return this.IsPropertyDefined( VisualGridElement.BackgroundImagePropertyKey );
    }

    #region BackgroundImage CHANGED EVENT

    [Description( "Raised when the value of the BackgroundImage property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.BackgroundImageChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.BackgroundImageChangedEventKey, value );
      }
    }

    /// <summary>
    /// Raises through the keyed handler store under BackgroundImageChangedEventKey.
    /// </summary>
    protected virtual void OnBackgroundImageChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.BackgroundImageChangedEventKey, e );
    }

    #endregion

    #endregion

    #region BackgroundImageAlignment PUBLIC PROPERTY

    /// <summary>
    /// Specifies how the grid element BackgroundImage is aligned inside the element.
    /// </summary>
    /// <remarks>
    /// Code sample:
    /// VS.NET C# code example. Building a Grid programmatically and assigning a BackgroundImage to the first VisualGridElement found (i.e.: a Cell).
    /// <code>
    /// // Generate the columns and rows
    /// grid1.Columns.AddRange( new Column[] { new Column(), new Column(), new Column() } );
    /// grid1.Rows.Add( new Row[] { new Row(), new Row(), new Row(), new Row(), new Row() } );
    /// 
    /// // Assign a set of BackgroundImages
    /// grid1.Columns[ 0 ][ 0 ].BackgroundImage = Image.FromFile( "Image1.bmp" );
    /// grid1.Columns[ 1 ][ 1 ].BackgroundImage = Image.FromFile( "Image2.bmp" );
    /// grid1.Columns[ 2 ][ 2 ].BackgroundImage = Image.FromFile( "Image3.bmp" );
    /// grid1.Rows[ 3 ][ 3 ].BackgroundImage = Image.FromFile( "Image4.bmp" );
    /// grid1.Rows[ 4 ][ 0 ].BackgroundImage = Image.FromFile( "Image5.bmp" );
    /// 
    /// // Assign a BackgroundImageAlignment
    /// grid1.Columns[ 0 ][ 0 ].BackgroundImageAlignment = ContentAlignment.TopLeft;
    /// grid1.Columns[ 1 ][ 1 ].BackgroundImageAlignment = ContentAlignment.TopCenter;
    /// grid1.Columns[ 2 ][ 2 ].BackgroundImageAlignment = ContentAlignment.TopRight;
    /// grid1.Rows[ 3 ][ 3 ].BackgroundImageAlignment = ContentAlignment.BottomLeft;
    /// grid1.Rows[ 4 ][ 0 ].BackgroundImageAlignment = ContentAlignment.BottomRight;
    /// </code>
    /// VB.NET code example. Building a Grid programmatically and assigning the BackgroundImageAlignment of a single cell.
    /// <code>
    /// ' Generate the columns and rows
    /// grid1.Columns.AddRange( New Column( ) { New Column(), New Column(), New Column() } )
    /// grid1.Rows.Add( New Row( ) { New Row(), New Row(), New Row(), New Row(), New Row() } )
    /// 
    /// ' Assign a set of BackgroundImages
    /// grid1.Columns( 0 ).Item( 0 ).BackgroundImage = Image.FromFile( "Image1.bmp" )
    /// grid1.Columns( 1 ).Item( 1 ).BackgroundImage = Image.FromFile( "Image2.bmp" )
    /// grid1.Columns( 2 ).Item( 2 ).BackgroundImage = Image.FromFile( "Image3.bmp" )
    /// grid1.Rows( 3 ).Item( 3 ).BackgroundImage = Image.FromFile( "Image4.bmp" )
    /// grid1.Rows( 4 ).Item( 0 ).BackgroundImage = Image.FromFile( "Image5.bmp" )
    /// 
    /// ' Assign a BackgroundImageAlignment
    /// grid1.Columns( 0 ).Item( 0 ).BackgroundImageAlignment = ContentAlignment.TopLeft
    /// grid1.Columns( 1 ).Item( 1 ).BackgroundImageAlignment = ContentAlignment.TopCenter
    /// grid1.Columns( 2 ).Item( 2 ).BackgroundImageAlignment = ContentAlignment.TopRight
    /// grid1.Rows( 3 ).Item( 3 ).BackgroundImageAlignment = ContentAlignment.BottomLeft
    /// grid1.Rows( 4 ).Item( 0 ).BackgroundImageAlignment = ContentAlignment.BottomRight
    /// </code>
    /// </remarks>
    /// <seealso cref="VisualGridElement"/>
    /// <seealso cref="VisualGridElement.BackgroundImage"/>
    /// <seealso cref="VisualGridElement.BackgroundImageStyle"/>
    [AditionalInformation( ApplyToDesigner = true )]
    [Description( "The alignment of the grid element's background image." )]
    [Category( "Appearance" )]
    [AmbientValue( (ContentAlignment)( -1 ) )]
    [Localizable( true )]
    public ContentAlignment BackgroundImageAlignment
    {
      get
      {
        // Returns the stored ContentAlignment, or DefaultBackgroundImageAlignment when none was
        // set locally.
        object propertyValue = this.GetPropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey );
        if( propertyValue != GridElementBase.PropertyNotSetObject )
          return (ContentAlignment)propertyValue;
        return this.DefaultBackgroundImageAlignment;
      }

      set
      {
        // The value -1, which is not a real ContentAlignment, is the reset sentinel. It matches
        // the AmbientValue attribute above and clears the local value instead of storing it.
        if( value == (ContentAlignment)( -1 ) )
        {
          this.ResetBackgroundImageAlignment();
          return;
        }

        // The enum is boxed, so Equals compares by value against the stored boxed alignment.
        if( ( this.IsPropertyDefined( VisualGridElement.BackgroundImageAlignmentPropertyKey ) ) && ( value.Equals( this.GetPropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey ) ) ) )
          return;

        this.SetPropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey, value );

        this.Invalidate();
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Centers the image unless a subclass or an explicit setting picks another alignment.
    /// </summary>
    protected virtual ContentAlignment DefaultBackgroundImageAlignment
    {
      get { return ContentAlignment.MiddleCenter; }
    }

    /// <summary>
    /// Removes only an existing local value, then repaints and raises
    /// BackgroundImageAlignmentChanged.
    /// </summary>
    public void ResetBackgroundImageAlignment()
    {
      if( this.IsPropertyDefined( VisualGridElement.BackgroundImageAlignmentPropertyKey ) )
      {
        this.RemovePropertyValue( VisualGridElement.BackgroundImageAlignmentPropertyKey );
        this.Invalidate();
        this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeBackgroundImageAlignment()
    {
      return this.IsPropertyDefined( VisualGridElement.BackgroundImageAlignmentPropertyKey );
    }

    #region BackgroundImageAlignment CHANGED EVENT

    [Description( "Raised when the value of the BackgroundImageAlignment property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageAlignmentChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.BackgroundImageAlignmentChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.BackgroundImageAlignmentChangedEventKey, value );
      }
    }

    protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.BackgroundImageAlignmentChangedEventKey, e );
    }

    #endregion

    #endregion

    #region BackgroundImageStyle PUBLIC PROPERTY

    /// <summary>
    /// Specifies a ImageStyle to use with the BackgroundImage.
    /// </summary>
    /// <remarks>
    /// Code sample:
    /// VS.NET C# code example. Building a Grid programmatically and assigning a BackgroundImage to the first VisualGridElement found (i.e.: a Cell).
    /// <code>
    /// // Generate the columns and rows
    /// grid1.Columns.AddRange( new Column[] { new Column(), new Column(), new Column() } );
    /// grid1.Rows.Add( new Row[] { new Row(), new Row(), new Row(), new Row(), new Row() } );
    /// 
    /// // Assign a set of BackgroundImages
    /// grid1.Columns[ 0 ][ 0 ].BackgroundImage = Image.FromFile( "Image1.bmp" );
    /// grid1.Columns[ 1 ][ 1 ].BackgroundImage = Image.FromFile( "Image2.bmp" );
    /// grid1.Columns[ 2 ][ 2 ].BackgroundImage = Image.FromFile( "Image3.bmp" );
    /// grid1.Rows[ 3 ][ 3 ].BackgroundImage = Image.FromFile( "Image4.bmp" );
    /// grid1.Rows[ 4 ][ 0 ].BackgroundImage = Image.FromFile( "Image5.bmp" );
    /// 
    /// // Assign a set of BackgroundImageStyles
    /// grid1.Columns[ 0 ][ 0 ].BackgroundImageStyle = ImageStyle.Align;
    /// grid1.Columns[ 1 ][ 1 ].BackgroundImageStyle = ImageStyle.Center;
    /// grid1.Columns[ 2 ][ 2 ].BackgroundImageStyle = ImageStyle.Fit;
    /// grid1.Rows[ 3 ][ 3 ].BackgroundImageStyle = ImageStyle.Normal;
    /// grid1.Rows[ 4 ][ 0 ].BackgroundImageStyle = ImageStyle.Tile;
    /// </code>
    /// VB.NET code example. Building a Grid programmatically and assigning the BackgroundImageStyle of a single cell.
    /// <code>
    /// ' Generate the columns and rows
    /// grid1.Columns.AddRange( New Column( ) { New Column(), New Column(), New Column() } )
    /// grid1.Rows.Add( New Row( ) { New Row(), New Row(), New Row(), New Row(), New Row() } )
    /// 
    /// ' Assign a set of BackgroundImages
    /// grid1.Columns( 0 ).Item( 0 ).BackgroundImage = Image.FromFile( "Image1.bmp" )
    /// grid1.Columns( 1 ).Item( 1 ).BackgroundImage = Image.FromFile( "Image2.bmp" )
    /// grid1.Columns( 2 ).Item( 2 ).BackgroundImage = Image.FromFile( "Image3.bmp" )
    /// grid1.Rows( 3 ).Item( 3 ).BackgroundImage = Image.FromFile( "Image4.bmp" )
    /// grid1.Rows( 4 ).Item( 0 ).BackgroundImage = Image.FromFile( "Image5.bmp" )
    /// 
    /// ' Assign a set of BackgroundImageStyles
    /// grid1.Columns( 0 ).Item( 0 ).BackgroundImageStyle = ImageStyle.Align
    /// grid1.Columns( 1 ).Item( 1 ).BackgroundImageStyle = ImageStyle.Center
    /// grid1.Columns( 2 ).Item( 2 ).BackgroundImageStyle = ImageStyle.Fit
    /// grid1.Rows( 3 ).Item( 3 ).BackgroundImageStyle = ImageStyle.Normal
    /// grid1.Rows( 4 ).Item( 0 ).BackgroundImageStyle = ImageStyle.Tile
    /// </code>
    /// </remarks>
    /// <seealso cref="VisualGridElement"/>
    /// <seealso cref="VisualGridElement.BackgroundImage"/>
    /// <seealso cref="VisualGridElement.BackgroundImageAlignment"/>
    [AditionalInformation( ApplyToDesigner = true )]
    [Description( "The style of the grid element's background image." )]
    [Category( "Appearance" )]
    [AmbientValue( (ImageStyle)( -1 ) )]
    [Localizable( true )]
    public ImageStyle BackgroundImageStyle
    {
      get
      {
        // Returns the stored ImageStyle, or DefaultBackgroundImageStyle when none was set locally.
        object propertyValue = this.GetPropertyValue( VisualGridElement.BackgroundImageStylePropertyKey );
        if( propertyValue != GridElementBase.PropertyNotSetObject )
          return (ImageStyle)propertyValue;
        return this.DefaultBackgroundImageStyle;
      }

      set
      {
        // As with the alignment, the value -1 matches the AmbientValue attribute and acts as a
        // reset request.
        if( value == (ImageStyle)( -1 ) )
        {
          this.ResetBackgroundImageStyle();
          return;
        }

        if( ( this.IsPropertyDefined( VisualGridElement.BackgroundImageStylePropertyKey ) ) && ( value.Equals( this.GetPropertyValue( VisualGridElement.BackgroundImageStylePropertyKey ) ) ) )
          return;

        this.SetPropertyValue( VisualGridElement.BackgroundImageStylePropertyKey, value );

        this.Invalidate();
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    protected virtual ImageStyle DefaultBackgroundImageStyle
    {
      // The default style is Align, so with the default MiddleCenter alignment an unscaled image
      // is drawn centered.
      get { return ImageStyle.Align; }
    }

    /// <summary>
    /// Removes only an existing local value, then repaints and raises BackgroundImageStyleChanged.
    /// </summary>
    public void ResetBackgroundImageStyle()
    {
      if( this.IsPropertyDefined( VisualGridElement.BackgroundImageStylePropertyKey ) )
      {
        this.RemovePropertyValue( VisualGridElement.BackgroundImageStylePropertyKey );
        this.Invalidate();
        this.OnBackgroundImageStyleChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeBackgroundImageStyle()
    {
      return this.IsPropertyDefined( VisualGridElement.BackgroundImageStylePropertyKey );
    }

    #region BackgroundImageStyle CHANGED EVENT

    [Description( "Raised when the value of the BackgroundImageStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler BackgroundImageStyleChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.BackgroundImageStyleChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.BackgroundImageStyleChangedEventKey, value );
      }
    }

    protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.BackgroundImageStyleChangedEventKey, e );
    }

    #endregion

    #endregion

    #region GradientMap PUBLIC PROPERTY

    [XmlIgnore]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "Represents the GradientMap of the visual grid element." )]
    [Category( "Appearance" )]
    [AditionalInformation( ApplyToDesigner = true )]
    [Localizable( true )]
    public GradientMap GradientMap
    {
      // Every read checks the GradientMap feature license, through the owning grid when there is
      // one, or through Licenser when the element is detached.
      get
      {
        GridControl gridControl = this.GridControl;
        if( gridControl != null )
        {
          gridControl.VerifyLicense( FeatureID.GradientMap );
        }
        else
        {
          Licenser.VerifyLicense( FeatureID.GradientMap );
        }

        // GetEntryValue yields the locally stored map or null. A stored map is returned as-is, so
        // edits made through the returned object apply to this element.
        object obj = this.GetEntryValue( VisualGridElement.GradientMapPropertyKey );
        if( obj != null )
          return (GradientMap)obj;

        // When only the template defines a map, the template's map is cloned. Edits made through
        // this getter then stay on this element and do not leak into the template or its other
        // users.
        if( this.IsTemplatePropertyDefined( VisualGridElement.GradientMapPropertyKey ) )
        {
          VisualGridElement visualGridElementTemplate = this.Template as VisualGridElement;
          Debug.Assert( visualGridElementTemplate != null );

          obj = visualGridElementTemplate.GetGradientMapCore().Clone() as GradientMap;
        }
        else
          obj = this.DefaultGradientMap;

        // The map is stored before it is returned, so repeated reads hand back the same instance
        // and in-place edits persist. Serialization still skips it while it deep-equals the
        // default.
        this.SetPropertyValue( VisualGridElement.GradientMapPropertyKey, obj );

        // The stored object is returned, so the caller and this element share the same map
        // instance.
        return (GradientMap)obj;
      }
      set
      {
        GridControl gridControl = this.GridControl;
        if( gridControl != null )
        {
          gridControl.VerifyLicense( FeatureID.GradientMap );
        }
        else
        {
          Licenser.VerifyLicense( FeatureID.GradientMap );
        }

        // The setter applies the same license check as the getter, then delegates to
        // SetGradientMapCore.
        this.SetGradientMapCore( value );
      }
    }

    /// <summary>
    /// Gives internal callers such as painting and style building the effective map without a
    /// license check and without storing a default in the sparse store.
    /// </summary>
    internal GradientMap GetGradientMapCore()
    {
      object propertyValue = this.GetPropertyValue( VisualGridElement.GradientMapPropertyKey );
      if( propertyValue != GridElementBase.PropertyNotSetObject )
        return (GradientMap)propertyValue;
      return this.DefaultGradientMap;
    }

    internal void SetGradientMapCore( GradientMap gradientMap )
    {
      // Null is rejected. Clearing must go through ResetGradientMap, unlike BackgroundImage, where
      // null means reset.
      if( gradientMap == null )
        throw new ArgumentNullException( "value", "GradientMap cannot be null." );

      // Same-reference assignment is ignored, which avoids a redundant event when code reassigns
      // the map it got from the getter.
      if( ( this.IsPropertyDefined( VisualGridElement.GradientMapPropertyKey ) ) && ( (GradientMap)this.GetPropertyValue( VisualGridElement.GradientMapPropertyKey ) == gradientMap ) )
        return;

      // With no template value in play, a map equal to the default is not stored. A reset is done
      // instead, so the element stays on the default and nothing is serialized.
      if( ( !this.IsTemplatePropertyDefined( VisualGridElement.GradientMapPropertyKey ) ) && ( gradientMap.Equals( this.DefaultGradientMap ) ) )
      {
        this.ResetGradientMap();
        return;
      }

      this.SetPropertyValue( VisualGridElement.GradientMapPropertyKey, gradientMap );

      this.OnGradientMapChanged( EventArgs.Empty );
    }

    /// <summary>
    /// Returns a fresh instance on every call, so callers comparing against it rely on
    /// GradientMap's deep Equals, not on reference equality.
    /// </summary>
    protected virtual GradientMap DefaultGradientMap
    {
      get { return new GradientMap(); }
    }

    /// <summary>
    /// Removes and notifies only when ShouldSerializeGradientMap is true. A stored map that still
    /// deep-equals the default is left in place and no event is raised.
    /// </summary>
    public void ResetGradientMap()
    {
      if( ( this.ShouldSerializeGradientMap() ) )
      {
        this.RemovePropertyValue( VisualGridElement.GradientMapPropertyKey );
        this.OnGradientMapChanged( EventArgs.Empty );
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeGradientMap()
    {
      // Never serialize the GradientMap if it has the same value as the
      // default GradientMap (a deep comparison is being done in the background).
      if( ( this.IsPropertyDefined( VisualGridElement.GradientMapPropertyKey ) ) &&
          ( !this.GetPropertyValue( VisualGridElement.GradientMapPropertyKey ).Equals( this.DefaultGradientMap ) ) )
        return true;

      return false;
    }

    #region GradientMap CHANGED EVENT

    [Description( "Raised when the value of the GradientMap property is changed" )]
    [Category( "Property Changed" )]
    public event EventHandler GradientMapChanged;

    /// <summary>
    /// GradientMapChanged is a field-backed event, so this invokes the delegate directly instead of
    /// going through RaiseEvent.
    /// </summary>
    protected virtual void OnGradientMapChanged( EventArgs e )
    {
      if( this.GradientMapChanged != null )
        this.GradientMapChanged( this, e );
    }

    #endregion

    /// <summary>
    /// Gives GradientMap, which is marked XmlIgnore, an XML-serializable wrapper under the element
    /// name "GradientMap".
    /// </summary>
    [XmlElement( "GradientMap" )]
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public XmlGradientMap XmlGradientMap
    {
      get
      {
        // Reads through the public GradientMap property, so XML serialization runs the license
        // check and stores the map if it was not stored yet.
        return new XmlGradientMap( this.GradientMap );
      }
      set
      {
        // Converts the deserialized wrapper back and assigns it through the public property, which
        // runs the license check and the default/reset logic in SetGradientMapCore.
        this.GradientMap = (GradientMap)value.ToGradientMap();
      }
    }

    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public bool ShouldSerializeXmlGradientMap()
    {
      // Uses the same logic as GradientMap's ShouldSerialize...
      return this.ShouldSerializeGradientMap();
    }

    #endregion

    #region Bounds PUBLIC PROPERTY

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public Rectangle Bounds
    {
      // Asks the grid's PaintManager for the element's bounds. A detached element returns
      // Rectangle.Empty, which makes Invalidate skip the repaint.
      get
      {
        GridControl gridControl = this.GridControl;
        if( gridControl == null )
          return Rectangle.Empty;

        return gridControl.PaintManager.GetVisualElementBounds( this );
      }
    }

    #endregion

    #region ClientRectangle PUBLIC PROPERTY

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public Rectangle ClientRectangle
    {
      // Asks the PaintManager for the client rectangle. Detached elements return Rectangle.Empty.
      get
      {
        GridControl gridControl = this.GridControl;
        if( gridControl == null )
          return Rectangle.Empty;

        return gridControl.PaintManager.GetVisualElementClientRectangle( this );
      }
    }

    #endregion

    #region DisplayRectangle PUBLIC PROPERTY

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    public Rectangle DisplayRectangle
    {
      // Asks the PaintManager for the display rectangle. Detached elements return Rectangle.Empty.
      get
      {
        GridControl gridControl = this.GridControl;
        if( gridControl == null )
          return Rectangle.Empty;

        return gridControl.PaintManager.GetVisualElementDisplayRectangle( this );
      }
    }

    #endregion

    #region ReportStyle PUBLIC PROPERTY

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "The report style of the grid element." )]
    [Category( "Appearance" )]
    public new Xceed.Grid.Reporting.VisualGridElementReportStyle ReportStyle
    {
      // Narrows the base ReportStyle to the subclass type. The cast holds because
      // CreateReportStyle below is what builds that object for this class.
      get
      {
        return (Xceed.Grid.Reporting.VisualGridElementReportStyle)base.ReportStyle;
      }
    }

    // Called by GridElement ReportStyle property when required.
    internal override GridElementReportStyle CreateReportStyle()
    {
      return new Xceed.Grid.Reporting.VisualGridElementReportStyle();
    }

    #endregion

    #region HotVisualStyle PUBLIC PROPERTY

    /// <summary>
    /// Represents the style of a <see cref="VisualGridElement"/> in a hot state.
    /// </summary>
    /// <remarks>
    /// Code sample:
    /// VS.NET C# code example.
    /// Building a Grid programmatically and assigning a few styles.
    /// <code>
    /// // Generate the columns and rows
    /// grid1.BeginInit( );
    /// 
    /// grid1.Columns.AddRange( new Column[] { new Column(), new Column(), new Column() } );
    /// grid1.Rows.Add( new Row[] { new Row(), new Row(), new Row(), new Row(), new Row() } );
    /// 
    /// grid1.SelectionBackColor = Color.GreenYellow;
    /// grid1.SelectionForeColor = Color.Black;
    /// 
    /// grid1.Columns[ 0 ].DefaultCellStyles.Cell.HotVisualStyle.BackColor = Color.PaleGreen;
    /// 
    /// Font oldFont = grid1.Columns[ 1 ].DefaultCellStyles.Cell.HotVisualStyle.Font;
    /// grid1.Columns[ 1 ].DefaultCellStyles.Cell.HotVisualStyle.Font = new Font( oldFont, FontStyle.Bold );
    /// 
    /// grid1.Columns[ 2 ].DefaultCellStyles.Cell.HotVisualStyle.HorizontalAlignment = HorizontalAlignment.Center;
    /// 
    /// grid1.EndInit( );
    /// </code>
    /// VB.NET code example.
    /// Building a Grid programmatically and assigning a few styles.
    /// <code>
    /// ' Generate the columns and rows
    /// grid1.BeginInit()
    /// 
    /// grid1.Columns.AddRange(New Column() {New Column(), New Column(), New Column()})
    /// grid1.Rows.Add(New Row() {New Row(), New Row(), New Row(), New Row(), New Row()})
    /// 
    /// grid1.SelectionBackColor = Color.GreenYellow
    /// grid1.SelectionForeColor = Color.Black
    /// 
    /// grid1.Columns(0).DefaultCellStyles.Cell.HotVisualStyle.BackColor = Color.PaleGreen
    /// 
    /// Dim oldFont As Font = grid1.Columns(1).DefaultCellStyles.Cell.HotVisualStyle.Font
    /// grid1.Columns(1).DefaultCellStyles.Cell.HotVisualStyle.Font = New Font(oldFont, FontStyle.Bold)
    /// 
    /// grid1.Columns(2).DefaultCellStyles.Cell.HotVisualStyle.HorizontalAlignment = HorizontalAlignment.Center
    /// 
    /// grid1.EndInit()
    /// </code>
    /// </remarks>
    /// <seealso cref="VisualGridElement"/>
    /// <seealso cref="StatelessVisualGridElementStyle"/>
    [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
    [Description( "Represents the style of a VisualGridElement in a hot state." )]
    [Category( "Appearance" )]
    [AditionalInformation( ApplyToDesigner = false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
    public StatelessVisualGridElementStyle HotVisualStyle
    {
      // Same lazy resolution as GradientMap: a local entry wins, then a clone of the template's
      // style, then a new default. The result is stored so later reads and in-place edits refer to
      // one instance.
      get
      {
        object obj = this.GetEntryValue( VisualGridElement.HotVisualStylePropertyKey );
        if( obj != null )
          return (StatelessVisualGridElementStyle)obj;

        if( this.IsTemplatePropertyDefined( VisualGridElement.HotVisualStylePropertyKey ) )
        {
          VisualGridElement visualGridElementTemplate = this.Template as VisualGridElement;
          Debug.Assert( visualGridElementTemplate != null );

          // Cloning keeps edits made through this element's getter from changing the template's
          // hot style.
          obj = visualGridElementTemplate.GetHotVisualStyleCore().Clone() as StatelessVisualGridElementStyle;
        }
        else
          obj = this.DefaultHotVisualStyle;

        this.SetPropertyValue( VisualGridElement.HotVisualStylePropertyKey, obj );

        return (StatelessVisualGridElementStyle)obj;
      }
      set
      {
        // Null is rejected. ResetHotVisualStyle is the way to go back to the default.
        if( value == null )
          throw new ArgumentNullException( "value", "HotVisualStyle cannot be null." );

        // The default check runs before the equality check. A style equal to the default, with no
        // template value, resets the element instead of being stored, even if a different style is
        // currently stored.
        if( ( !this.IsTemplatePropertyDefined( VisualGridElement.HotVisualStylePropertyKey ) ) && ( value.Equals( this.DefaultHotVisualStyle ) ) )
        {
          this.ResetHotVisualStyle();
          return;
        }

        // An equal stored style means nothing changes visually, so no repaint or event follows.
        if( ( this.IsPropertyDefined( VisualGridElement.HotVisualStylePropertyKey ) ) && ( value.Equals( this.GetPropertyValue( VisualGridElement.HotVisualStylePropertyKey ) ) ) )
          return;

        this.SetPropertyValue( VisualGridElement.HotVisualStylePropertyKey, value );

        // The repaint comes before the event, as in the other visual setters.
        this.Invalidate();
        this.OnHotVisualStyleChanged( EventArgs.Empty );
      }
    }

    /// <summary>
    /// Returns the effective hot style without storing anything. GetDisplayVisualStyle uses this,
    /// so painting a hot element does not fill the sparse store.
    /// </summary>
    internal StatelessVisualGridElementStyle GetHotVisualStyleCore()
    {
      object propertyValue = this.GetPropertyValue( VisualGridElement.HotVisualStylePropertyKey );

      if( propertyValue != GridElementBase.PropertyNotSetObject )
        return (StatelessVisualGridElementStyle)propertyValue;

      return this.DefaultHotVisualStyle;
    }

    /// <summary>
    /// Returns a new, empty style on every call. With nothing defined, the hot state shows that
    /// style's own back and fore colors.
    /// </summary>
    protected virtual StatelessVisualGridElementStyle DefaultHotVisualStyle
    {
      get { return new StatelessVisualGridElementStyle(); }
    }

    /// <summary>
    /// Removes, repaints and notifies only when the stored style differs from the default, which
    /// mirrors ResetGradientMap.
    /// </summary>
    public void ResetHotVisualStyle()
    {
      if( ( this.ShouldSerializeHotVisualStyle() ) )
      {
        this.RemovePropertyValue( VisualGridElement.HotVisualStylePropertyKey );
        this.Invalidate();
        this.OnHotVisualStyleChanged( EventArgs.Empty );
      }
    }

    private bool ShouldSerializeHotVisualStyle()
    {
      // Never serialize the HotVisualStyle if it has the same value as the
      // default HotVisualStyle (a deep comparison is being done in the background).
      if( ( this.IsPropertyDefined( VisualGridElement.HotVisualStylePropertyKey ) ) &&
          ( !this.HotVisualStyle.Equals( this.DefaultHotVisualStyle ) ) )
        return true;

      return false;
    }

    #region HotVisualStyle CHANGED EVENT

    [Description( "Raised when the value of the HotVisualStyle property is changed." )]
    [Category( "Property Changed" )]
    public event EventHandler HotVisualStyleChanged
    {
      add
      {
        this.AddHandler( VisualGridElement.HotVisualStyleChangedEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.HotVisualStyleChangedEventKey, value );
      }
    }

    protected virtual void OnHotVisualStyleChanged( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.HotVisualStyleChangedEventKey, e );
    }

    #endregion

    #endregion

    #region DragDrop PUBLIC EVENT

    /// <summary>
    /// The drag events share the keyed handler store. They are raised by the matching OnDrag*
    /// methods, which the grid calls while routing a drag operation to this element.
    /// </summary>
    [Description( "Raised when a drag-and-drop operation is completed." )]
    [Category( "Drag Drop" )]
    public event DragEventHandler DragDrop
    {
      add
      {
        this.AddHandler( VisualGridElement.DragDropEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.DragDropEventKey, value );
      }
    }

    #endregion

    #region DragEnter PUBLIC EVENT

    /// <summary>
    /// DragEnter uses the same keyed handler store under its own key.
    /// </summary>
    [Description( "Raised when an object is dragged into the grid element's bounds." )]
    [Category( "Drag Drop" )]
    public event DragEventHandler DragEnter
    {
      add
      {
        this.AddHandler( VisualGridElement.DragEnterEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.DragEnterEventKey, value );
      }
    }

    #endregion

    #region DragLeave PUBLIC EVENT

    [Description( "Raised when an object is dragged out of the grid element's bounds." )]
    [Category( "Drag Drop" )]
    public event EventHandler DragLeave
    {
      add
      {
        this.AddHandler( VisualGridElement.DragLeaveEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.DragLeaveEventKey, value );
      }
    }

    #endregion

    #region DragOver PUBLIC EVENT

    [Description( "Raised when an object is dragged over the grid element's bounds." )]
    [Category( "Drag Drop" )]
    public event DragEventHandler DragOver
    {
      add
      {
        this.AddHandler( VisualGridElement.DragOverEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.DragOverEventKey, value );
      }
    }

    #endregion

    #region GiveFeedback PUBLIC EVENT

    [Description( "Raised during a drag operation." )]
    [Category( "Drag Drop" )]
    public event GiveFeedbackEventHandler GiveFeedback
    {
      add
      {
        this.AddHandler( VisualGridElement.GiveFeedbackEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.GiveFeedbackEventKey, value );
      }
    }

    #endregion

    #region QueryContinueDrag PUBLIC EVENT

    /// <summary>
    /// A QueryContinueDrag handler can set the action on the event args to cancel or drop the
    /// current drag.
    /// </summary>
    [Description( "Allows the drag operations to be cancelled." )]
    [Category( "Drag Drop" )]
    public event QueryContinueDragEventHandler QueryContinueDrag
    {
      add
      {
        this.AddHandler( VisualGridElement.QueryContinueDragEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.QueryContinueDragEventKey, value );
      }
    }

    #endregion

    #region MouseDown PUBLIC EVENT

    /// <summary>
    /// Mouse and click events are raised by the matching On* methods below, which the grid calls
    /// with the pointer data.
    /// </summary>
    [Description( "Raised when the mouse pointer is over the grid element and a  mouse button is pressed." )]
    [Category( "Mouse" )]
    public event MouseEventHandler MouseDown
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseDownEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.MouseDownEventKey, value );
      }
    }

    #endregion

    #region MouseUp PUBLIC EVENT

    [Description( "Raised when the mouse pointer is over the grid element and a mouse button is released." )]
    [Category( "Mouse" )]
    public event MouseEventHandler MouseUp
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseUpEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.MouseUpEventKey, value );
      }
    }

    #endregion

    #region MouseMove PUBLIC EVENT

    [Description( "Raised when the mouse pointer is moved over the grid element." )]
    [Category( "Mouse" )]
    public event MouseEventHandler MouseMove
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseMoveEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.MouseMoveEventKey, value );
      }
    }

    #endregion

    #region MouseEnter PUBLIC EVENT

    /// <summary>
    /// OnMouseEnter and OnMouseLeave also update IsMouseOver before raising these events, so the
    /// hot state tracks them.
    /// </summary>
    [Description( "Raised when the mouse pointer enters the grid element." )]
    [Category( "Mouse" )]
    public event EventHandler MouseEnter
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseEnterEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.MouseEnterEventKey, value );
      }
    }

    #endregion

    #region MouseLeave PUBLIC EVENT

    [Description( "Raised when the mouse pointer leaves the grid element." )]
    [Category( "Mouse" )]
    public event EventHandler MouseLeave
    {
      add
      {
        this.AddHandler( VisualGridElement.MouseLeaveEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.MouseLeaveEventKey, value );
      }
    }

    #endregion

    #region Click PUBLIC EVENT

    /// <summary>
    /// Click is the class's DefaultEvent, so a designer double-click on an element wires up this
    /// event.
    /// </summary>
    [Description( "Raised when the grid element is clicked." )]
    [Category( "Action" )]
    public event EventHandler Click
    {
      add
      {
        this.AddHandler( VisualGridElement.ClickEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.ClickEventKey, value );
      }
    }

    #endregion

    #region DoubleClick PUBLIC EVENT

    [Description( "Raised when the grid element is double clicked." )]
    [Category( "Action" )]
    public event EventHandler DoubleClick
    {
      add
      {
        this.AddHandler( VisualGridElement.DoubleClickEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.DoubleClickEventKey, value );
      }
    }

    #endregion

    #region KeyDown PUBLIC EVENT

    /// <summary>
    /// Key events are raised by OnKeyDown, OnKeyPress and OnKeyUp while this element has keyboard
    /// focus.
    /// </summary>
    [Description( "Raised when a key is pressed while the grid element has focus." )]
    [Category( "Key" )]
    public event KeyEventHandler KeyDown
    {
      add
      {
        this.AddHandler( VisualGridElement.KeyDownEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.KeyDownEventKey, value );
      }
    }

    #endregion

    #region KeyPress PUBLIC EVENT

    [Description( "Raised when a key is pressed while the grid element has focus." )]
    [Category( "Key" )]
    public event KeyPressEventHandler KeyPress
    {
      add
      {
        this.AddHandler( VisualGridElement.KeyPressEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.KeyPressEventKey, value );
      }
    }

    #endregion

    #region KeyUp PUBLIC EVENT

    [Description( "Raised when a key is released while the grid element has focus." )]
    [Category( "Key" )]
    public event KeyEventHandler KeyUp
    {
      add
      {
        this.AddHandler( VisualGridElement.KeyUpEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.KeyUpEventKey, value );
      }
    }

    #endregion

    #region IsMouseOver PUBLIC PROPERTY

    /// <summary>
    /// True only while the IsMouseOver key is present in the sparse store. GetHotUIState uses it by
    /// default to decide whether the element is hot.
    /// </summary>
    protected internal bool IsMouseOver
    {
      get { return this.IsPropertyDefined( VisualGridElement.IsMouseOverPropertyKey ); }
    }

    /// <summary>
    /// Repaints only on a real transition. Repeated enter or leave notifications return early, so
    /// they cause no extra invalidation.
    /// </summary>
    internal void SetIsMouseOver( bool isMouseOver )
    {
      if( isMouseOver )
      {
        if( this.IsPropertyDefined( VisualGridElement.IsMouseOverPropertyKey ) )
          return;

        this.SetPropertyValue( VisualGridElement.IsMouseOverPropertyKey, true );
      }
      else
      {
        if( !this.IsPropertyDefined( VisualGridElement.IsMouseOverPropertyKey ) )
          return;

        this.RemovePropertyValue( VisualGridElement.IsMouseOverPropertyKey );
      }

      // Repainting here lets the hot style appear or disappear as soon as the pointer crosses the
      // element.
      this.Invalidate();
    }

    #endregion

    #region Paint PUBLIC EVENT

    /// <summary>
    /// Raised by OnPaint, which the painting code calls after the element's background and
    /// foreground have been drawn.
    /// </summary>
    [Description( "Raised after the grid element's background and foreground have been painted." )]
    [Category( "Appearance" )]
    public event GridPaintEventHandler Paint
    {
      add
      {
        this.AddHandler( VisualGridElement.PaintEventKey, value );
      }

      remove
      {
        this.RemoveHandler( VisualGridElement.PaintEventKey, value );
      }
    }

    #endregion

    #region Invalidate PUBLIC METHOD

    /// <summary>
    /// Queues a repaint of this element's bounds on the owning grid. A detached element does
    /// nothing.
    /// </summary>
    public void Invalidate()
    {
      GridControl gridControl = this.GridControl;
      if( gridControl == null )
        return;

      // When the PaintManager already reports itself dirty, no per-element rectangle is queued.
      if( !gridControl.PaintManager.IsDirty )
      {
        Rectangle visualElementBounds = this.Bounds;

        // Empty bounds, such as for an element that is not laid out, queue nothing.
        if( !visualElementBounds.IsEmpty )
          gridControl.Invalidate( visualElementBounds );
      }
    }

    #endregion

    #region ResetStyle PUBLIC METHOD

    /// <summary>
    /// Clears the appearance values kept at this level, each raising its own event if it was set,
    /// then lets the base clear its own values.
    /// </summary>
    public override void ResetStyle()
    {
      this.ResetBackgroundImage();
      this.ResetBackgroundImageAlignment();
      this.ResetBackgroundImageStyle();
      this.ResetGradientMap();
      this.ResetHotVisualStyle();

      base.ResetStyle();
    }

    #endregion

    #region READ-ONLY PROPERTIES

    #region Capture PUBLIC PROPERTY

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public bool Capture
    {
      // True only when the grid's current capture is this exact element. A detached element never
      // holds capture.
      get
      {
        GridControl gridControl = this.GridControl;
        return ( ( gridControl != null ) && ( gridControl.CurrentCapture == this ) );
      }

      // Moving capture needs a grid, so a detached element throws instead of silently ignoring the
      // request.
      set
      {
        GridControl gridControl = this.GridControl;
        if( gridControl == null )
          throw new InvalidOperationException( "An attempt was made to set the mouse capture on a grid element that does not belong to a grid." );

        // Setting the state that already holds does nothing. Passing false while another element
        // holds capture also does nothing, so this element never clears someone else's capture.
        if( ( value && ( gridControl.CurrentCapture == this ) ) ||
            ( !value && ( gridControl.CurrentCapture != this ) ) )
          return;

        // true takes capture for this element, and false releases it by clearing the grid's
        // current capture.
        gridControl.CurrentCapture = value ? this : null;
      }
    }

    #endregion

    #endregion

    #region DoDragDrop PUBLIC METHOD

    /// <summary>
    /// Starts a drag through the owning grid with this element as the source and returns the effect
    /// the grid reports. A detached element throws.
    /// </summary>
    public DragDropEffects DoDragDrop( object data, DragDropEffects allowedEffects )
    {
      GridControl gridControl = this.GridControl;
      if( gridControl == null )
        throw new InvalidOperationException( "An attempt was made to initiate the drag & drop operation on a grid element that does not belong to a grid." );

      return gridControl.DoGridElementDragDrop( this, data, allowedEffects );
    }

    #endregion

    #region PointToClient PUBLIC METHOD

    /// <summary>
    /// Turns screen coordinates into grid-control client coordinates, then into element
    /// coordinates. For example, with ClientPosition (100, 40), a point mapping to grid (130, 55)
    /// becomes (30, 15).
    /// </summary>
    public Point PointToClient( Point point )
    {
      GridControl gridControl = this.GridControl;
      if( gridControl == null )
        throw new InvalidOperationException( "An attempt was made to convert screen coordinates for an element that does not belong to a grid." );

      return this.GridPointToClient( gridControl.PointToClient( point ) );
    }

    #endregion

    #region PointToScreen PUBLIC METHOD

    /// <summary>
    /// The reverse of PointToClient: element coordinates are offset into grid coordinates, then the
    /// grid control maps them to the screen.
    /// </summary>
    public Point PointToScreen( Point point )
    {
      Control gridControl = this.GridControl;
      if( gridControl == null )
        throw new InvalidOperationException( "An attempt was made to convert screen coordinates for an element that does not belong to a grid." );

      return gridControl.PointToScreen( this.ClientPointToGrid( point ) );
    }

    #endregion

    #region RectangleToClient PUBLIC METHOD

    /// <summary>
    /// Only the location is converted and the size is kept. Both conversions assume no scaling
    /// between the coordinate spaces.
    /// </summary>
    public Rectangle RectangleToClient( Rectangle rectangle )
    {
      return new Rectangle( this.PointToClient( rectangle.Location ), rectangle.Size );
    }

    #endregion

    #region RectangleToScreen PUBLIC METHOD

    /// <summary>
    /// Converts the location to screen coordinates and keeps the size unchanged.
    /// </summary>
    public Rectangle RectangleToScreen( Rectangle rectangle )
    {
      return new Rectangle( this.PointToScreen( rectangle.Location ), rectangle.Size );
    }

    #endregion

    #region GridPointToClient PUBLIC METHOD

    /// <summary>
    /// Subtracts the element's client position. With ClientPosition (100, 40), the grid point (130,
    /// 55) becomes (30, 15). A detached element has ClientPosition Point.Empty, so nothing changes.
    /// </summary>
    public Point GridPointToClient( Point point )
    {
      Point clientPosition = this.ClientPosition;
      return new Point( point.X - clientPosition.X, point.Y - clientPosition.Y );
    }

    #endregion

    #region ClientPointToGrid PUBLIC METHOD

    /// <summary>
    /// Adds the client position back. With ClientPosition (100, 40), the element point (30, 15)
    /// becomes (130, 55).
    /// </summary>
    public Point ClientPointToGrid( Point point )
    {
      Point clientPosition = this.ClientPosition;
      return new Point( clientPosition.X + point.X, clientPosition.Y + point.Y );
    }

    #endregion

    #region GridRectangleToClient PUBLIC METHOD

    /// <summary>
    /// Shifts only the location into element coordinates and keeps the size.
    /// </summary>
    public Rectangle GridRectangleToClient( Rectangle rectangle )
    {
      return new Rectangle( this.GridPointToClient( rectangle.Location ), rectangle.Size );
    }

    #endregion

    #region ClientRectangleToGrid PUBLIC METHOD

    /// <summary>
    /// Shifts only the location into grid coordinates and keeps the size.
    /// </summary>
    public Rectangle ClientRectangleToGrid( Rectangle rectangle )
    {
      return new Rectangle( this.ClientPointToGrid( rectangle.Location ), rectangle.Size );
    }

    #endregion

    #region Borders PUBLIC PROPERTY

    [Browsable( false )]
    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    public virtual Borders Borders
    {
      // Builds border widths from the grid's grid-line pen, with two sides at zero and two at the
      // pen width. A detached element gets Borders.Empty.
      get
      {
        GridControl gridControl = this.GridControl;
        if( gridControl != null )
        {
          // The float pen width is truncated by the int cast. For example, a width of 1.6 gives
          // borders of 1, and a width under 1 gives 0, so those sides are not drawn.
          int i = (int)gridControl.GridLinePen.Width;
          return new Borders( 0, 0, i, i );
        }

        return Xceed.Grid.Borders.Empty;
      }
    }

    #endregion

    #region INTERNALS

    /// <summary>
    /// Returns Transparent while an image or a non-empty gradient is present. An inherited ambient
    /// fill is not painted underneath, where it would cover the image or gradient layers in
    /// PaintVisualStyle.
    /// </summary>
    protected override Color AmbientBackColor
    {
      get
      {
        // If there is an image behind or a gradient map, make sure that we
        // do not paint the background color, otherwise, we would wipe out the painting. 
        return ( ( this.BackgroundImage != null ) || ( this.GetGradientMapCore().GradientStops.Count > 0 ) ) ? Color.Transparent : base.AmbientBackColor;
      }
    }

    #region ClientPosition INTERNAL PROPERTY

    /// <summary>
    /// Gives the element's origin in grid-control client coordinates, taken from the PaintManager.
    /// All of the grid/client point conversions in this class depend on it.
    /// </summary>
    internal Point ClientPosition
    {
      get
      {
        GridControl gridControl = this.GridControl;
        if( gridControl == null )
          return Point.Empty;

        return gridControl.PaintManager.GetVisualElementClientPosition( this );
      }
    }

    #endregion

    #region GetBackColorToPaint INTERNAL METHOD

    /// <summary>
    /// Kept for compatibility. It just returns BackColor, and GetDisplayBackColor passes through
    /// it, so an override of either method changes what the other returns.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete( "The GetBackColorToPaint method is obsolete and has been replaced by GetDisplayVisualStyle.", false )]
    public virtual Color GetBackColorToPaint()
    {
      return this.BackColor;
    }

    [Obsolete( "The GetDisplayBackColor method is obsolete and has been replaced by GetDisplayVisualStyle.", false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Color GetDisplayBackColor()
    {
      return this.GetBackColorToPaint();
    }

    /// <summary>
    /// Builds a new style that snapshots this element's resolved idle appearance.
    /// GetDisplayVisualStyle returns it when no state-specific style applies.
    /// </summary>
    private StatelessVisualGridElementStyle GetIdleDisplayVisualStyle()
    {
      StatelessVisualGridElementStyle style = new StatelessVisualGridElementStyle();

      style.BackColor = this.BackColor;
      style.ForeColor = this.ForeColor;
      style.Font = this.Font;
      style.WordWrap = this.WordWrap;
      style.ClipPartialLine = this.ClipPartialLine;
      style.Trimming = this.Trimming;

      HorizontalAlignment horizontalAlignment = this.HorizontalAlignment;
      VerticalAlignment verticalAlignment = this.VerticalAlignment;

      // Default alignments are resolved here, so the snapshot never carries
      // HorizontalAlignment.Default or VerticalAlignment.Default to the painter.
      if( horizontalAlignment == HorizontalAlignment.Default )
        horizontalAlignment = this.GetDefaultHorizontalAlignment();

      if( verticalAlignment == VerticalAlignment.Default )
        verticalAlignment = this.GetDefaultVerticalAlignment();

      style.HorizontalAlignment = horizontalAlignment;
      style.VerticalAlignment = verticalAlignment;

      style.BackgroundImage = this.BackgroundImage;
      style.BackgroundImageAlignment = this.BackgroundImageAlignment;
      style.BackgroundImageStyle = this.BackgroundImageStyle;
      // The effective map is copied without a license check or storing a default, because it goes
      // through GetGradientMapCore and not the GradientMap property.
      style.SetGradientMapCore( this.GetGradientMapCore() );
      style.OverrideUIStyle = this.OverrideUIStyle;

      return style;
    }

    /// <summary>
    /// Picks the style for the requested state and returns a new style object. Selection,
    /// InactiveSelection and Error need a parent grid. Any other state, or no parent grid, falls
    /// through to the idle snapshot.
    /// </summary>
    public virtual StatelessVisualGridElementStyle GetDisplayVisualStyle( VisualGridElementState visualGridElementState )
    {
      StatelessVisualGridElementStyle displayVisualStyle = new StatelessVisualGridElementStyle();
      StatelessVisualGridElementStyle visualGridElementStyle = null;

      switch( visualGridElementState )
      {
        // Each state reads the parent grid's style for that state. A color defined on that style
        // wins, otherwise the grid's own state color is used, so for example a selection style
        // with only a font keeps SelectionBackColor.
        case VisualGridElementState.Selection:
          {
            DetailGrid parentGrid = this.ParentGrid;
            if( parentGrid != null )
            {
              visualGridElementStyle = parentGrid.GetSelectionVisualStyleCore();
              displayVisualStyle.BackColor = ( visualGridElementStyle.IsBackColorDefined ) ? visualGridElementStyle.BackColor : parentGrid.SelectionBackColor;
              displayVisualStyle.ForeColor = ( visualGridElementStyle.IsForeColorDefined ) ? visualGridElementStyle.ForeColor : parentGrid.SelectionForeColor;
            }
            break;
          }

        case VisualGridElementState.InactiveSelection:
          {
            DetailGrid parentGrid = this.ParentGrid;
            if( parentGrid != null )
            {
              visualGridElementStyle = parentGrid.GetInactiveSelectionVisualStyleCore();
              displayVisualStyle.BackColor = ( visualGridElementStyle.IsBackColorDefined ) ? visualGridElementStyle.BackColor : parentGrid.InactiveSelectionBackColor;
              displayVisualStyle.ForeColor = ( visualGridElementStyle.IsForeColorDefined ) ? visualGridElementStyle.ForeColor : parentGrid.InactiveSelectionForeColor;
            }
            break;
          }

        case VisualGridElementState.Error:
          {
            DetailGrid parentGrid = this.ParentGrid;
            if( parentGrid != null )
            {
              visualGridElementStyle = parentGrid.GetErrorVisualStyleCore();
              displayVisualStyle.BackColor = ( visualGridElementStyle.IsBackColorDefined ) ? visualGridElementStyle.BackColor : parentGrid.ErrorBackColor;
              displayVisualStyle.ForeColor = ( visualGridElementStyle.IsForeColorDefined ) ? visualGridElementStyle.ForeColor : parentGrid.ErrorForeColor;
            }
          }
          break;

        // The hot state reads the element's own effective hot style and copies its colors without
        // checking whether they are defined.
        case VisualGridElementState.Hot:
          {
            visualGridElementStyle = this.GetHotVisualStyleCore();
            displayVisualStyle.BackColor = visualGridElementStyle.BackColor;
            displayVisualStyle.ForeColor = visualGridElementStyle.ForeColor;
            break;
          }
      }

      // visualGridElementStyle stays null only when no state branch found a style to apply.
      if( visualGridElementStyle == null )
        return this.GetIdleDisplayVisualStyle();

      // For the state styles, only members the style defines are copied. Every other member keeps
      // the value of a new StatelessVisualGridElementStyle, and nothing from the idle style is
      // merged in.
      if( visualGridElementStyle.IsFontDefined )
        displayVisualStyle.Font = visualGridElementStyle.Font;

      if( visualGridElementStyle.IsHorizontalAlignmentDefined )
        displayVisualStyle.HorizontalAlignment = visualGridElementStyle.HorizontalAlignment;

      if( visualGridElementStyle.IsVerticalAlignmentDefined )
        displayVisualStyle.VerticalAlignment = visualGridElementStyle.VerticalAlignment;

      if( visualGridElementStyle.IsWordWrapDefined )
        displayVisualStyle.WordWrap = visualGridElementStyle.WordWrap;

      if( visualGridElementStyle.IsClipPartialLineDefined )
        displayVisualStyle.ClipPartialLine = visualGridElementStyle.ClipPartialLine;

      if( visualGridElementStyle.IsTrimmingDefined )
        displayVisualStyle.Trimming = visualGridElementStyle.Trimming;

      // The image alignment and image style are copied only together with a defined image, so they
      // always describe the image they belong to.
      if( visualGridElementStyle.IsBackgroundImageDefined )
      {
        displayVisualStyle.BackgroundImage = visualGridElementStyle.BackgroundImage;
        displayVisualStyle.BackgroundImageAlignment = visualGridElementStyle.BackgroundImageAlignment;
        displayVisualStyle.BackgroundImageStyle = visualGridElementStyle.BackgroundImageStyle;
      }

      if( visualGridElementStyle.IsGradientMapDefined )
        displayVisualStyle.SetGradientMapCore( visualGridElementStyle.GetGradientMapCore() );

      if( visualGridElementStyle.IsOverrideUIStyleDefined )
        displayVisualStyle.OverrideUIStyle = visualGridElementStyle.OverrideUIStyle;

      return displayVisualStyle;
    }

    #endregion

    #region GetForeColorToPaint INTERNAL METHOD

    /// <summary>
    /// Kept for compatibility. It returns ForeColor, and GetDisplayForeColor passes through it.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    [Obsolete( "The GetForeColorToPaint method is obsolete and has been replaced by GetDisplayVisualStyle.", false )]
    public virtual Color GetForeColorToPaint()
    {
      return this.ForeColor;
    }

    [Obsolete( "The GetDisplayForeColor method is obsolete and has been replaced by GetDisplayVisualStyle.", false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual Color GetDisplayForeColor()
    {
      return this.GetForeColorToPaint();
    }

    #endregion

    #region GetStringFormatToPaint INTERNAL METHOD

    /// <summary>
    /// Builds a new StringFormat from the ContentAlignment-based Alignment and the wrap, clip and
    /// trimming settings. It skips CalculateStringFormat, and the caller must dispose the result.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual StringFormat GetStringFormatToPaint()
    {
      return VisualGridElement.GetStringFormat( this.Alignment, this.WordWrap, this.ClipPartialLine, this.Trimming );
    }

    /// <summary>
    /// GetDisplayStringFormat just returns GetStringFormatToPaint, so overriding either one changes
    /// both results.
    /// </summary>
    [Obsolete( "The GetDisplayStringFormat method is obsolete and has been replaced by GetDisplayVisualStyle.", false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    public virtual StringFormat GetDisplayStringFormat()
    {
      return this.GetStringFormatToPaint();
    }

    /// <summary>
    /// Like the static GetStringFormat, but takes separate horizontal and vertical alignments and
    /// runs the result through the CalculateStringFormat hook. The caller owns and disposes the
    /// returned format.
    /// </summary>
    internal StringFormat GetStringFormat( HorizontalAlignment horizontalAlignment, VerticalAlignment verticalAlignment, bool wordWrap, bool clipPartialLine, StringTrimming trimming )
    {
      // Default alignments are resolved first, using the element's GetDefault* methods. The
      // switches below therefore only need to handle concrete values, and anything else stays
      // Near.
      if( horizontalAlignment == HorizontalAlignment.Default )
        horizontalAlignment = this.GetDefaultHorizontalAlignment();

      if( verticalAlignment == VerticalAlignment.Default )
        verticalAlignment = this.GetDefaultVerticalAlignment();

      StringAlignment lineAlignment = StringAlignment.Near;
      StringAlignment alignmentToSet = StringAlignment.Near;

      // For example, Center and Bottom give Alignment Center and LineAlignment Far, which is
      // bottom-centered text.
      switch( horizontalAlignment )
      {
        case HorizontalAlignment.Left: alignmentToSet = StringAlignment.Near; break;
        case HorizontalAlignment.Center: alignmentToSet = StringAlignment.Center; break;
        case HorizontalAlignment.Right: alignmentToSet = StringAlignment.Far; break;
      }

      switch( verticalAlignment )
      {
        case VerticalAlignment.Top: lineAlignment = StringAlignment.Near; break;
        case VerticalAlignment.Center: lineAlignment = StringAlignment.Center; break;
        case VerticalAlignment.Bottom: lineAlignment = StringAlignment.Far; break;
      }

      StringFormat stringFormat = null;

      try
      {
        StringFormatFlags flags = 0;

        if( !wordWrap )
          flags |= StringFormatFlags.NoWrap;

        if( clipPartialLine )
          flags |= StringFormatFlags.LineLimit;

        stringFormat = new StringFormat( flags );

        stringFormat.LineAlignment = lineAlignment;
        stringFormat.Alignment = alignmentToSet;
        stringFormat.Trimming = trimming;

        // Subclasses may adjust or replace the format here. If the hook throws, the catch disposes
        // the format assigned to the variable so far.
        stringFormat = this.CalculateStringFormat( stringFormat );

        return stringFormat;
      }
      catch
      {
        if( stringFormat != null )
          stringFormat.Dispose();

        throw;
      }
    }

    /// <summary>
    /// The default hook returns the format unchanged.
    /// </summary>
    protected virtual StringFormat CalculateStringFormat( StringFormat stringFormat )
    {
      return stringFormat;
    }

    #endregion

    #region IsHotUIState INTERNAL METHOD

    [System.Security.Permissions.StrongNameIdentityPermission( System.Security.Permissions.SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
    internal virtual bool GetHotUIState()
    {
      // By default the element is hot while the pointer is over it. Subclasses can widen or narrow
      // the hot condition by overriding this method.
      return this.IsMouseOver;
    }

    #endregion

    #region PaintBorders INTERNAL METHOD

    /// <summary>
    /// Draws the element's grid lines around the display rectangle using the Borders widths. It
    /// prefers the grid from the event args and falls back to the element's own grid, and does
    /// nothing if neither exists.
    /// </summary>
    protected internal virtual void PaintBorders( GridPaintEventArgs e )
    {
      GridControl gridControl = e.GridControl;
      if( gridControl == null )
      {
        gridControl = this.GridControl;
        if( gridControl == null )
          return;
      }

      PaintManager paintManager = gridControl.PaintManager;

      Rectangle displayRectangle = e.DisplayRectangle;

      Borders borders = this.Borders;
      // Border edges lie outside the display rectangle, and right and bottom are inclusive. For
      // example, X = 10, width 50 (Right = 60), left border 0, right border 1 gives left = 10 and
      // right = 60, so the top line is 51 pixels long.
      int left = displayRectangle.Left - borders.Left;
      int right = displayRectangle.Right + borders.Right - 1;
      int top = displayRectangle.Top - borders.Top;
      int bottom = displayRectangle.Bottom + borders.Bottom - 1;

      // The final argument passes the PaintManager a position built from e.ClientPosition, the
      // display rectangle offset and the line start.
      if( borders.Top > 0 )
        paintManager.DrawHorizontalGridLine( e.Graphics, left, top, ( right - left + 1 ), ( e.ClientPosition.X + displayRectangle.X + left ) );

      // The bottom line uses a length supplied by the event args instead of the computed span. A
      // zero BottomBorderWidth skips the bottom line even when borders.Bottom is set.
      int bottomBorderWidth = e.BottomBorderWidth;
      if( borders.Bottom > 0 && bottomBorderWidth > 0 )
        paintManager.DrawHorizontalGridLine( e.Graphics, left, bottom, bottomBorderWidth, ( e.ClientPosition.X + displayRectangle.X + left ) );

      // Vertical lines span from top to bottom inclusive, so their length is bottom - top + 1.
      if( borders.Left > 0 )
        paintManager.DrawVerticalGridLine( e.Graphics, left, top, ( bottom - top + 1 ), ( e.ClientPosition.Y + displayRectangle.Y + top ) );

      if( borders.Right > 0 )
        paintManager.DrawVerticalGridLine( e.Graphics, right, top, ( bottom - top + 1 ), ( e.ClientPosition.Y + displayRectangle.Y + top ) );
    }

    #endregion

    #region PaintBackground INTERNAL METHOD

    /// <summary>
    /// Draws the idle background with PaintVisualStyle. The state comes entirely from
    /// e.DisplayVisualStyle, which the caller supplies.
    /// </summary>
    protected internal virtual void PaintBackground( GridPaintEventArgs e )
    {
      this.PaintVisualStyle( e );
    }

    #endregion

    #region PaintForeground INTERNAL METHOD

    /// <summary>
    /// Draws nothing at this level. Subclasses that show text or content override it.
    /// </summary>
    protected internal virtual void PaintForeground( GridPaintEventArgs e )
    {
    }

    #endregion

    #region PaintHotState INTERNAL METHOD

    /// <summary>
    /// Uses the same layered drawing as PaintBackground. The caller is expected to pass a hot
    /// display style in e.DisplayVisualStyle.
    /// </summary>
    protected internal virtual void PaintHotState( GridPaintEventArgs e )
    {
      this.PaintVisualStyle( e );
    }

    #endregion

    #region PaintVisualStyle PRIVATE METHOD

    /// <summary>
    /// Paints three layers in order: a solid back color, a gradient, then the background image.
    /// Each layer draws over the earlier ones inside e.DisplayRectangle.
    /// </summary>
    internal void PaintVisualStyle( GridPaintEventArgs e )
    {
      StatelessVisualGridElementStyle displayVisualStyle = e.DisplayVisualStyle;
      Color backColor = displayVisualStyle.BackColor;
      Graphics graphics = e.Graphics;

      // Transparent and Empty both mean no fill. AmbientBackColor returns Transparent when an
      // image or gradient exists, so this layer is skipped in that case.
      if( backColor != Color.Transparent && backColor != Color.Empty )
      {
        using( Brush brush = new SolidBrush( backColor ) )
        {
          graphics.FillRectangle( brush, e.DisplayRectangle );
        }
      }

      // The map is read from the display style and not from the element, so state styles can
      // supply their own gradient.
      var gradientMap = displayVisualStyle.GetGradientMapCore();

      // If the elment has a background gradient to paint...
      if( gradientMap.GradientStops.Count > 0 )
      {
#pragma warning disable 612, 618
        Xceed.Utils.Drawing.GradientStyle gradientStyle;

        // Horizontal mode maps to a horizontal gradient, and every other mode falls back to
        // vertical.
        if( gradientMap.GradientMode == (UI.GradientMode)GradientMode.Horizontal )
          gradientStyle = Xceed.Utils.Drawing.GradientStyle.Horizontal;
        else
          gradientStyle = Xceed.Utils.Drawing.GradientStyle.Vertical;

        double[] gradientOffsets;
        Color[] gradientColors;

        // The map is flattened into parallel arrays of offsets and colors, which the drawing
        // helper takes in matching order.
        gradientMap.GetOffsetColorPairs( out gradientOffsets, out gradientColors );
#pragma warning restore 612, 618

        Xceed.Utils.Drawing.DrawTool.DrawGradientMap( graphics, e.DisplayRectangle, gradientStyle, gradientOffsets, gradientColors );
      }

      // The image is drawn last, over any fill and gradient, using the display style's alignment
      // and style. The ImageStyle value is cast to the drawing library's enum.
      Image backgroundImage = displayVisualStyle.BackgroundImage;

      if( backgroundImage != null )
        Xceed.Utils.Drawing.DrawTool.DrawImage( graphics, e.DisplayRectangle, backgroundImage,
          displayVisualStyle.BackgroundImageAlignment, (Xceed.Utils.Drawing.ImageStyle)displayVisualStyle.BackgroundImageStyle, true, 1d );
    }

    #endregion

    #region OnDragDrop INTERNAL METHOD

    /// <summary>
    /// The grid calls the OnDrag* methods for the element under the pointer. Overrides should call
    /// the base so subscribers still receive the event.
    /// </summary>
    protected internal virtual void OnDragDrop( DragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragDropEventKey, e );
    }

    #endregion

    #region OnDragEnter INTERNAL METHOD

    protected internal virtual void OnDragEnter( DragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragEnterEventKey, e );
    }

    #endregion

    #region OnDragLeave INTERNAL METHOD

    protected internal virtual void OnDragLeave( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragLeaveEventKey, e );
    }

    #endregion

    #region OnDragOver INTERNAL METHOD

    protected internal virtual void OnDragOver( DragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DragOverEventKey, e );
    }

    #endregion

    #region OnGiveFeedback INTERNAL METHOD

    protected internal virtual void OnGiveFeedback( GiveFeedbackEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.GiveFeedbackEventKey, e );
    }

    #endregion

    #region OnQueryContinueDrag INTERNAL METHOD

    protected internal virtual void OnQueryContinueDrag( QueryContinueDragEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.QueryContinueDragEventKey, e );
    }

    #endregion

    #region OnMouseDown INTERNAL METHOD

    /// <summary>
    /// The mouse On* methods are raised by the grid. Overrides in subclasses should call the base
    /// to keep the events flowing.
    /// </summary>
    protected internal virtual void OnMouseDown( MouseEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.MouseDownEventKey, e );
    }

    #endregion

    #region OnMouseUp INTERNAL METHOD

    protected internal virtual void OnMouseUp( MouseEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.MouseUpEventKey, e );
    }

    #endregion

    #region OnMouseMove INTERNAL METHOD

    protected internal virtual void OnMouseMove( MouseEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.MouseMoveEventKey, e );
    }

    #endregion

    #region OnMouseEnter INTERNAL METHOD

    /// <summary>
    /// IsMouseOver is set before the event is raised, so MouseEnter handlers already see the
    /// element as hot and the repaint is queued.
    /// </summary>
    protected internal virtual void OnMouseEnter( EventArgs e )
    {
      this.SetIsMouseOver( true );
      this.RaiseEvent( VisualGridElement.MouseEnterEventKey, e );
    }

    #endregion

    #region OnMouseLeave INTERNAL METHOD

    /// <summary>
    /// IsMouseOver is cleared before the event is raised, so MouseLeave handlers see the element as
    /// no longer hot.
    /// </summary>
    protected internal virtual void OnMouseLeave( EventArgs e )
    {
      this.SetIsMouseOver( false );
      this.RaiseEvent( VisualGridElement.MouseLeaveEventKey, e );
    }

    #endregion

    #region OnClick INTERNAL METHOD

    protected internal virtual void OnClick( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.ClickEventKey, e );
    }

    #endregion

    #region OnDoubleClick INTERNAL METHOD

    protected internal virtual void OnDoubleClick( EventArgs e )
    {
      this.RaiseEvent( VisualGridElement.DoubleClickEventKey, e );
    }

    #endregion

    #region OnKeyDown INTERNAL METHOD

    /// <summary>
    /// The key On* methods raise their events only. Whether keys reach the element at all depends
    /// on IsInputKey and IsInputChar.
    /// </summary>
    protected internal virtual void OnKeyDown( KeyEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.KeyDownEventKey, e );
    }

    #endregion

    #region OnKeyPress INTERNAL METHOD

    protected internal virtual void OnKeyPress( KeyPressEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.KeyPressEventKey, e );
    }

    #endregion

    #region OnKeyUp INTERNAL METHOD

    protected internal virtual void OnKeyUp( KeyEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.KeyUpEventKey, e );
    }

    #endregion

    #region OnPaint INTERNAL METHOD

    /// <summary>
    /// Raised after the element's own painting. Handlers can draw on top using the Graphics in the
    /// event args.
    /// </summary>
    protected internal virtual void OnPaint( GridPaintEventArgs e )
    {
      this.RaiseEvent( VisualGridElement.PaintEventKey, e );
    }

    #endregion

    #region IsInputKey INTERNAL METHOD

    /// <summary>
    /// Returns false by default, so the element claims no keys. Subclasses that handle keys such as
    /// arrows override this to return true for them.
    /// </summary>
    protected internal virtual bool IsInputKey( Keys keyData )
    {
      return false;
    }

    #endregion

    #region IsInputChar INTERNAL METHOD

    /// <summary>
    /// Returns false by default, so the element claims no characters. Subclasses that accept typed
    /// characters override this.
    /// </summary>
    protected internal virtual bool IsInputChar( char charCode )
    {
      return false;
    }

    #endregion

    #region PRIVATE CLASS ColorToPaint

    /// <summary>
    /// A mutable holder for the colors chosen for one element, tagged with which rule picked them.
    /// Reset lets one instance be reused across rows without allocating a new one.
    /// </summary>
    internal class ColorToPaint
    {
      internal enum ColorType
      {
        None,
        Custom,
        InactiveSelection,
        Selection,
        Error
      }

      /// <summary>
      /// The fields are public and mutable, so whoever holds an instance sets them directly.
      /// ElementColorType records which kind of color was chosen for the row.
      /// </summary>
      public ErrorBehaviors ErrorBehaviors;
      public Row Row;
      public ColorType ElementColorType;
      public Color ForeColor = Color.Empty;
      public Color BackColor = Color.Empty;

      public ColorToPaint()
      {
      }

      /// <summary>
      /// Binds the holder to a new row and error behaviors, and clears the colors to Empty and the
      /// type to None, so nothing from the previous row carries over.
      /// </summary>
      public void Reset( Row row, ErrorBehaviors errorBehaviors )
      {
        this.Row = row;
        this.ErrorBehaviors = errorBehaviors;
        this.ElementColorType = VisualGridElement.ColorToPaint.ColorType.None;
        this.ForeColor = Color.Empty;
        this.BackColor = Color.Empty;
      }
    }

    #endregion

    #endregion
  }
}
