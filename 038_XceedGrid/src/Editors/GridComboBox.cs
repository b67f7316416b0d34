/*
 * Provides a combo box that serves both as an in-place cell editor and as a cell painter for the
 * grid, optionally drawing an image from ImageList beside or instead of the item text. ImageMaps
 * is a table that maps a value to an image index. Every ICellEditor member is forwarded to the
 * nested ComboBoxCellEditor, which moves values between the cell and the control and decides which
 * keys start or stay in editing. The ICellViewer members paint and measure a cell while the
 * control is not active, finding text through GetTextToPaint and images through GetImageToDisplay,
 * and then drawing both through GridImageBase.PaintImage. The owner-draw overrides apply the same
 * image and text rules to each dropdown item, using the alignment and trimming that
 * ActivateControl copies from the cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;

namespace Xceed.Grid.Editors
{
  [ToolboxItem( false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class GridComboBox : Xceed.Grid.Controls.ThemedComboBox, ICellEditor, ICellViewer
  {
    /// <summary>
    /// Exposes the protected IsInputKey of the base control, so the nested editor, which holds only
    /// a reference to this combo box, can fall back on the control's own key handling.
    /// </summary>
    internal bool InternalIsInputKey( Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    /// <summary>
    /// Exposes the protected IsInputChar for the same reason as InternalIsInputKey.
    /// </summary>
    internal bool InternalIsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    /// <summary>
    /// Optional. When it is null, no image is painted, image sizes are left out of the fitted
    /// sizes, and OnMeasureItem sizes items from text alone.
    /// </summary>
    private ImageList m_imageList;
    private ComboBoxCellEditor m_cellEditor;
    /// <summary>
    /// Value-to-index pairs that GetImageToDisplay searches in order.
    /// </summary>
    private ImageMapList m_imageMaps = new ImageMapList();
    private ContentAlignment m_imageAlign = ContentAlignment.MiddleLeft;
    /// <summary>
    /// Changed only by ComboBoxCellEditor.ActivateControl from the active cell, and exposed
    /// read-only through TextAlign and Trimming for item drawing.
    /// </summary>
    private ContentAlignment m_textAlign = ContentAlignment.MiddleLeft;
    private StringTrimming m_textTrimming = StringTrimming.Character;
    private DisplayStyle m_displayStyle = DisplayStyle.TextAndImage;

    public GridComboBox()
    {
      // Variable owner-draw makes the control raise OnMeasureItem for each item and paint every
      // item through OnDrawItem, which is where item images are drawn.
      base.DrawMode = DrawMode.OwnerDrawVariable;
      // SetControlValue and GetControlValue branch on this style, and in DropDownList they select
      // items rather than typing free text.
      this.DropDownStyle = ComboBoxStyle.DropDownList;

      // The editor reads DropDownStyle, DataSource and ValueMember on each call rather than
      // caching them, so later changes to these properties still take effect.
      m_cellEditor = new ComboBoxCellEditor( this );
    }

    internal ICellEditor CellEditor
    {
      get { return m_cellEditor; }
    }

    /// <summary>
    /// The explicit interface members delegate to m_cellEditor, so the grid gets the same behaviour
    /// through this control or through the CellEditor property.
    /// </summary>
    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      m_cellEditor.SetControlValue( value, customFormatProvider );
    }

    object ICellEditor.GetControlValue()
    {
      return m_cellEditor.GetControlValue();
    }

    void ICellEditor.ActivateControl( Cell cell )
    {
      m_cellEditor.ActivateControl( cell );
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      return m_cellEditor.IsActivationKey( keyData );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      return m_cellEditor.IsActivationChar( charCode );
    }

    bool ICellEditor.IsInputKey( Keys keyData )
    {
      return m_cellEditor.IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return m_cellEditor.IsInputChar( charCode );
    }

    Control ICellEditor.Control
    {
      get { return m_cellEditor.Control; }
    }

    bool ICellEditor.InPlace
    {
      get { return m_cellEditor.InPlace; }
    }

    bool ICellEditor.HandleActivationClick
    {
      get { return m_cellEditor.HandleActivationClick; }
    }

    int ICellEditor.GetFittedWidth()
    {
      return m_cellEditor.GetFittedWidth();
    }

    int ICellEditor.GetFittedHeight( AutoHeightMode mode )
    {
      return m_cellEditor.GetFittedHeight( mode );
    }

    /// <summary>
    /// Paints the cell while it is not being edited. The image comes from the cell value, and the
    /// text is included unless DisplayStyle is Image. Both are laid out with the cell's display
    /// visual style, and the method returns true after painting.
    /// </summary>
    bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
    {
      Image image = this.GetImageToDisplay( cell.Value );

      ControlBindingsCollection bindings = this.DataBindings;
      CurrencyManager dataManager = this.DataManager;

      // An empty string makes PaintImage skip the text, so Image style draws the picture alone.
      string text = ( this.DisplayStyle != DisplayStyle.Image ) ? GetTextToPaint( cell ) : String.Empty;

      StatelessVisualGridElementStyle visualStyle = e.DisplayVisualStyle;

      // The StringFormat is built from the visual style's alignment, wrapping and trimming, and is
      // disposed when painting ends.
      using( StringFormat format = cell.GetStringFormat(
        visualStyle.HorizontalAlignment,
        visualStyle.VerticalAlignment,
        visualStyle.WordWrap,
        visualStyle.ClipPartialLine,
        visualStyle.Trimming ) )
      {
        // Insets the drawing area by one pixel on every side; a 100x20 cell at (0,0) is painted in
        // 98x18 at (1,1).
        Rectangle rectangle = e.DisplayRectangle;
        rectangle.Width -= 2;
        rectangle.X += 1;
        rectangle.Height -= 2;
        rectangle.Y += 1;

        GridImageBase.PaintImage(
          e.Graphics,
          rectangle,
          image,
          this.ImageAlign,
          text,
          visualStyle.Font,
          visualStyle.ForeColor,
          format );
      }


      return true;
    }

    /// <summary>
    /// Adds the image list's common image width when images may show, then the measured text width
    /// rounded up plus 2 pixels. For example, 16-pixel images and text measuring 40.3 give 16 + 41
    /// + 2 = 59. Empty text adds nothing, so Text style with empty text gives 0.
    /// </summary>
    int ICellViewer.GetFittedWidth( Cell cell )
    {
      int width = 0;

      if( ( this.DisplayStyle != DisplayStyle.Text ) && ( m_imageList != null ) )
      {
        width += m_imageList.ImageSize.Width;
      }

      if( this.DisplayStyle != DisplayStyle.Image )
      {
        string text = this.GetTextToPaint( cell );

        if( text.Length > 0 )
        {
          PaintManager paintManager = cell.GridControl.PaintManager;
          // The graphics is borrowed from the grid's paint manager and handed back in finally,
          // even when measuring throws.
          Graphics graphics = paintManager.GetGraphics();

          try
          {
            width += Size.Ceiling( graphics.MeasureString( text, cell.Font ) ).Width + 2;
          }
          finally
          {
            paintManager.ReleaseGraphics();
          }
        }
      }

      return width;
    }

    /// <summary>
    /// Returns the larger of one text line's height and the image list's image height. Each part
    /// starts at -1 when absent, so Image style with no image list yields -1.
    /// </summary>
    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      int imageHeight = -1;
      int textHeight = -1;

      if( this.DisplayStyle != DisplayStyle.Image )
      {
        PaintManager paintManager = cell.GridControl.PaintManager;
        Graphics graphics = paintManager.GetGraphics();

        try
        {
          // Measuring "W" gives one line's height for the cell font regardless of the cell's
          // actual text, with 2 pixels of padding.
          textHeight = Size.Ceiling( graphics.MeasureString( "W", cell.Font ) ).Height + 2;
        }
        finally
        {
          paintManager.ReleaseGraphics();
        }
      }

      if( ( this.DisplayStyle != DisplayStyle.Text ) && ( m_imageList != null ) )
      {
        imageHeight = m_imageList.ImageSize.Height;
      }
      return Math.Max( textHeight, imageHeight );
    }

    /// <summary>
    /// Shadows the base DrawMode with a private read-only member that is hidden from the designer,
    /// so the owner-draw mode set in the constructor is not offered on this type.
    /// </summary>
    [Browsable( false )]
    [EditorBrowsable( EditorBrowsableState.Never )]
    private new DrawMode DrawMode
    {
      get { return base.DrawMode; }
    }

    /// <summary>
    /// Sizes each dropdown item. Text style or no image list gives the text width and the font
    /// height. Image style gives the image size. Otherwise the width is image plus text and the
    /// height is the larger of the two; 16x16 images with text measuring 50x13 give 66x16.
    /// </summary>
    protected override void OnMeasureItem( MeasureItemEventArgs e )
    {
      // The text is measured before choosing a branch, and only the Text and TextAndImage branches
      // use it.
      SizeF textSize = e.Graphics.MeasureString( this.GetItemText( this.Items[ e.Index ] ), this.Font );

      if( ( this.DisplayStyle == DisplayStyle.Text ) || ( this.ImageList == null ) )
      {
        e.ItemHeight = this.FontHeight;
        e.ItemWidth = ( int )textSize.Width;
      }
      else if( this.DisplayStyle == DisplayStyle.Image )
      {
        e.ItemHeight = this.ImageList.ImageSize.Height;
        e.ItemWidth = this.ImageList.ImageSize.Width;
      }
      else
      {
        e.ItemHeight = ( int )Math.Max( ( float )this.ImageList.ImageSize.Height, textSize.Height );
        e.ItemWidth = ( int )( this.ImageList.ImageSize.Width + textSize.Width );
      }

      base.OnMeasureItem( e );
    }

    protected override void OnDrawItem( DrawItemEventArgs e )
    {
      // The background is drawn first so selection highlighting shows even when there is no item.
      e.DrawBackground();

      // Index -1 means no item to draw, so only the background is painted.
      if( e.Index == -1 )
        return;

      object item = this.Items[ e.Index ];

      object filteredItem = item;

      // With a ValueMember, the image lookup uses the item's value-member property, so ImageMaps
      // keys match the values stored in cells; the text still comes from the whole item through
      // GetItemText.
      if( ( this.ValueMember != null ) && ( this.ValueMember.Length > 0 ) )
      {
        filteredItem = this.FilterItemOnProperty( item, this.ValueMember );
      }

      Image image = this.GetImageToDisplay( filteredItem );

      string text = string.Empty;

      if( this.DisplayStyle != DisplayStyle.Image )
      {
        text = this.GetItemText( item );
      }

      using( StringFormat format = new StringFormat() )
      {
        // Maps the ContentAlignment copied from the active cell to StringAlignment. Left becomes
        // Near and Center becomes Center, and anything else becomes Far; the same applies to top,
        // middle and bottom for LineAlignment.
        format.Alignment = ( GridImageBase.IsLeftAlign( this.TextAlign ) ? StringAlignment.Near : ( GridImageBase.IsCenterAlign( this.TextAlign ) ? StringAlignment.Center : StringAlignment.Far ) );
        format.LineAlignment = ( GridImageBase.IsTopAlign( this.TextAlign ) ? StringAlignment.Near : ( GridImageBase.IsMiddleAlign( this.TextAlign ) ? StringAlignment.Center : StringAlignment.Far ) );
        format.Trimming = this.Trimming;

        // Unlike cell painting, items are drawn into the full item bounds with no inset.
        GridImageBase.PaintImage(
          e.Graphics,
          e.Bounds,
          image,
          this.ImageAlign,
          text,
          e.Font,
          e.ForeColor,
          format );
      }

      base.OnDrawItem( e );
    }

    [Category( "Behavior" )]
    [Description( "The list of images that will be used by the GridComboBox when needed." )]
    [DefaultValue( null )]
    public ImageList ImageList
    {
      get { return m_imageList; }
      set { m_imageList = value; }
    }

    /// <summary>
    /// Has no setter, so the list instance stays the same and is only edited through its own
    /// members.
    /// </summary>
    [Browsable( false )]
    public ImageMapList ImageMaps
    {
      get { return m_imageMaps; }
    }

    [Category( "Behavior" )]
    [Description( "The alignment of the images in the GridComboBox" )]
    [DefaultValue( ContentAlignment.MiddleLeft )]
    [Localizable( true )]
    public ContentAlignment ImageAlign
    {
      get { return m_imageAlign; }
      set { m_imageAlign = value; }
    }

    /// <summary>
    /// Read-only here; its value changes only when the editor is activated on a cell.
    /// </summary>
    [Browsable( false )]
    public ContentAlignment TextAlign
    {
      get { return m_textAlign; }
    }

    [Browsable( false )]
    public StringTrimming Trimming
    {
      get { return m_textTrimming; }
    }

    [Category( "Appearance" )]
    [Description( "Indicating how the content of the GridComboBox will be displayed." )]
    [DefaultValue( DisplayStyle.TextAndImage )]
    public DisplayStyle DisplayStyle
    {
      get { return m_displayStyle; }
      set { m_displayStyle = value; }
    }

    /// <summary>
    /// Returns null for Text style or when there is no image list. Otherwise it returns the first
    /// map whose Value equals the given value by Object.Equals, which makes boxed numbers compare
    /// by value and lets a null value match a map with a null Value. Maps whose index is negative
    /// or not below the image count are skipped rather than indexed.
    /// </summary>
    private Image GetImageToDisplay( object value )
    {
      if( ( m_imageList == null ) || ( this.DisplayStyle == DisplayStyle.Text ) )
        return null;

      int imageCount = m_imageList.Images.Count;

      foreach( ImageMap map in m_imageMaps )
      {
        int imageIndex = map.ImageIndex;

        if( ( imageIndex >= 0 ) && ( imageIndex < imageCount ) && Object.Equals( map.Value, value ) )
          return m_imageList.Images[ imageIndex ];
      }

      return null;
    }

    /// <summary>
    /// Finds the display text for a cell value. When bound with a ValueMember and a DisplayMember,
    /// it returns the text of the first item whose value-member property equals the cell value.
    /// When unbound in DropDownList with a DisplayMember, it looks the value up in Items directly.
    /// Any other case, or no match, falls back to the cell's own display text.
    /// </summary>
    private string GetTextToPaint( Cell cell )
    {
      if( ( this.DataSource != null ) && ( this.ValueMember.Length > 0 ) )
      {
        if( ( this.DisplayMember != null ) && ( this.DisplayMember.Length > 0 ) )
        {
          foreach( object item in this.Items )
          {
            if( Object.Equals( cell.Value, this.FilterItemOnProperty( item, this.ValueMember ) ) )
            {
              return this.GetItemText( item );
            }
          }
        }
      }
      else if( ( this.DropDownStyle == ComboBoxStyle.DropDownList ) && ( this.DisplayMember != null ) && ( this.DisplayMember.Length > 0 ) && ( cell.Value != null ) )
      {
        int index = this.Items.IndexOf( cell.Value );

        if( index >= 0 )
        {
          return this.GetItemText( this.Items[ index ] );
        }
      }

      return cell.GetDisplayTextCore();
    }

    /// <summary>
    /// Does the editing work for the combo box and records whether the incoming value was null or
    /// DBNull, so an editor left empty returns the same kind of empty value.
    /// </summary>
    private class ComboBoxCellEditor : ICellEditor
    {
      /// <summary>
      /// Keys that start editing in DropDown style. IsActivationKey compares keyData by exact
      /// equality, so modifier bits must match too.
      /// </summary>
      private static readonly Keys[] DropDownActivationKeys = new Keys[] {
        Keys.Back | Keys.Space | Keys.Alt,
        Keys.RButton | Keys.MButton | Keys.Space | Keys.Alt };


      /// <summary>
      /// DropDownList also accepts plain Space, because that style takes no typed characters to
      /// start editing.
      /// </summary>
      private static readonly Keys[] DropDownListActivationKeys = new Keys[] {
        Keys.Back | Keys.Space | Keys.Alt,
        Keys.RButton | Keys.MButton | Keys.Space | Keys.Alt,
        Keys.Space };

      private GridComboBox m_gridComboBox;
      private bool m_valueWasNull;
      private bool m_valueWasDBNull;

      public ComboBoxCellEditor( GridComboBox gridComboBox )
      {
        m_gridComboBox = gridComboBox;
      }

      /// <summary>
      /// Loads a value into the control. Both flags are reset first so an earlier null does not
      /// carry over. Null and DBNull clear both selection and text and set their flag. A bound
      /// ValueMember selects by SelectedValue, and DropDownList selects the equal item. Other
      /// styles show the value converted to a string with the given format provider.
      /// </summary>
      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == DBNull.Value )
        {
          m_valueWasDBNull = true;

          m_gridComboBox.SelectedItem = null;
          m_gridComboBox.Text = string.Empty;
        }
        else if( value == null )
        {
          m_valueWasNull = true;

          m_gridComboBox.SelectedItem = null;
          m_gridComboBox.Text = string.Empty;
        }
        else if( ( m_gridComboBox.DataSource != null ) && ( m_gridComboBox.ValueMember.Length > 0 ) )
        {
          m_gridComboBox.SelectedValue = value;
        }
        else if( m_gridComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
        {
          m_gridComboBox.SelectedItem = value;
        }
        else
        {
          m_gridComboBox.Text = (string)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.StringType, customFormatProvider );
        }
      }

      /// <summary>
      /// Returns a stored null or DBNull only while the text is still empty, so a DBNull cell left
      /// blank gives DBNull back rather than an empty string. Otherwise the value is read with the
      /// same precedence SetControlValue uses: SelectedValue when bound, SelectedItem in
      /// DropDownList, and otherwise the text.
      /// </summary>
      public object GetControlValue()
      {
        if( m_gridComboBox.Text == string.Empty && ( m_valueWasDBNull || m_valueWasNull ) )
        {
          if( m_valueWasNull )
            return null;
          else
            return DBNull.Value;
        }

        if( ( m_gridComboBox.DataSource != null ) && ( m_gridComboBox.ValueMember.Length > 0 ) )
          return m_gridComboBox.SelectedValue;

        if( m_gridComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
          return m_gridComboBox.SelectedItem;

        return m_gridComboBox.Text;
      }

      /// <summary>
      /// Copies the cell's alignment and trimming so OnDrawItem lays out dropdown text the way the
      /// cell does.
      /// </summary>
      public void ActivateControl( Cell cell )
      {
        m_gridComboBox.m_textAlign = cell.Alignment;
        m_gridComboBox.m_textTrimming = cell.Trimming;
      }

      public bool IsActivationKey( Keys keyData )
      {
        // Simple style never starts editing from a key, and DropDown and DropDownList each use
        // their own table.
        if( m_gridComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
        {
          return( Array.IndexOf<Keys>( DropDownListActivationKeys, keyData ) != -1 );
        }
        else if( m_gridComboBox.DropDownStyle == ComboBoxStyle.Simple )
        {
          return false;
        }

        return ( Array.IndexOf<Keys>( DropDownActivationKeys, keyData ) != -1 );
      }

      /// <summary>
      /// DropDownList takes no typed characters, so no character starts it. The other styles start
      /// on any character that Char.IsControl rejects.
      /// </summary>
      public bool IsActivationChar( char charCode )
      {
        if( m_gridComboBox.DropDownStyle == ComboBoxStyle.DropDownList )
          return false;

        return !Char.IsControl( charCode );
      }

      public bool IsInputKey( Keys keyData )
      {
        // Left and Right are always reported as not input keys here, whatever the combo box would
        // answer; other keys defer to the control.
        if( ( keyData == Keys.Left ) || ( keyData == Keys.Right ) )
          return false;

        return m_gridComboBox.InternalIsInputKey( keyData );
      }

      public bool IsInputChar( char charCode )
      {
        return m_gridComboBox.InternalIsInputChar( charCode );
      }

      public Control Control
      {
        get { return m_gridComboBox; }
      }

      public bool InPlace
      {
        get { return true; }
      }

      public bool HandleActivationClick
      {
        get { return true; }
      }

      public int GetFittedWidth()
      {
        return -1;
      }

      public int GetFittedHeight( AutoHeightMode mode )
      {
        // One pixel more than the control's preferred height.
        return ( m_gridComboBox.PreferredHeight + 1 );
      }
    }
  }
}
