/*
 * Adapts a masked text box to serve as the editable text area of a WinComboBox, keeping the typed
 * text and the combo's selected index in step. Keyboard, mouse-wheel and paste input is turned
 * into moves or searches over the sorted rows of the drop-down ListBoxGrid, and each result is
 * written back through SetSelectedIndexCore and SynchComboBoxSelectedIndex. Searches either cycle
 * through items by first character or autocomplete on the full typed prefix, selecting the
 * suggested remainder. While painting borders it also draws the selected item's image, taken from
 * ImageMember or from the QueryImage event. Text validation rejects values that match no item
 * unless the parent allows free text.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Editors
{
  /// <summary>
  /// Nearly every member reads its settings from the parent WinComboBox and returns early or defers
  /// to the base when the control is not hosted in one.
  /// </summary>
  public class ComboBoxTextBoxArea : TextBoxArea, ICloneable
  {
    /// <summary>
    /// Message id for wheel rotation, handled in WndProc and forwarded to OnMouseWheel.
    /// </summary>
    private const int WM_MOUSEWHEEL = 0x020A;
    /// <summary>
    /// Message id for a clipboard paste, intercepted in WndProc so a full-text search can run after
    /// the pasted text is inserted.
    /// </summary>
    private const int WM_PASTE = 0x0302;

    /// <summary>
    /// Kept for compatibility; the combo argument is ignored, because the parent is always read
    /// from the Parent property.
    /// </summary>
    [Obsolete( "The ComboBoxTextBoxArea( WinComboBox ) constructor is obsolete and has been replaced by the ComboBoxTextBoxArea() constructor." )]
    [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
    public ComboBoxTextBoxArea/*cs ComboBoxTextBoxArea*/( WinComboBox winComboBox )
      : this()
    {
    }

    public ComboBoxTextBoxArea/*cs ComboBoxTextBoxArea*/()
      : base()
    {
      // Masking is switched off for this area; the mask can still be changed internally through
      // InternalSetMask.
      base.SetSupportsMasking( false );
    }

    /// <summary>
    /// Copy constructor used by Clone; the base constructor copies the template's state.
    /// </summary>
    protected ComboBoxTextBoxArea/*cs ComboBoxTextBoxArea*/( ComboBoxTextBoxArea template )
      : base( template )
    {
    }

    /// <summary>
    /// Returns a new instance built from this one through the protected copy constructor.
    /// </summary>
    public override object Clone()
    {
      return new ComboBoxTextBoxArea( this );
    }

    #region Mask Property

    /// <summary>
    /// Hides the base Mask with a read-only, non-browsable property so designers and callers cannot
    /// set it here.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    public string Mask
    {
      get
      {
        return base.Mask;
      }
    }

    /// <summary>
    /// Any mask change routed through the overridable core throws, so only InternalSetMask can
    /// alter the mask.
    /// </summary>
    protected override void SetMaskCore( string mask )
    {
      throw new System.InvalidOperationException( "The mask of the TextBoxArea of the WinComboBox cannot be modified." );
    }

    /// <summary>
    /// Calls the base core directly, bypassing the throwing override, so the owning combo can still
    /// set the mask.
    /// </summary>
    internal void InternalSetMask( string mask )
    {
      base.SetMaskCore( mask );
    }

    #endregion Mask Property

    #region MaskPromptChar Property

    /// <summary>
    /// Read-only and hidden from designers, like Mask.
    /// </summary>
    [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
    [System.ComponentModel.Browsable( false )]
    public char MaskPromptChar
    {
      get
      {
        return base.MaskPromptChar;
      }
    }
    #endregion MaskPromptChar Property

    /// <summary>
    /// Returning true makes the arrow and page keys reach OnKeyDown instead of being consumed as
    /// dialog navigation.
    /// </summary>
    protected override bool IsInputKey( System.Windows.Forms.Keys keyData )
    {
      // Handle the arrows and page up/ down buttons
      if( base.IsDropDownCommandKey( keyData ) )
        return true;

      switch( keyData )
      {
        case Keys.Up:
        case Keys.Down:
        case Keys.PageUp:
        case Keys.PageDown:
          return true;
      }

      return base.IsInputKey( keyData );
    }

    /// <summary>
    /// Wheel and paste messages get custom handling; every other message goes to the base procedure
    /// unchanged.
    /// </summary>
    protected override void WndProc( ref System.Windows.Forms.Message m )
    {
      int msg = (int)m.Msg;

      switch( msg )
      {
        // The wheel case does not call the base procedure, so the default handling for the message
        // does not run.
        case WM_MOUSEWHEEL:
          {
            // LParam contains the screen-position where the wheel movement occured.  
            // LParam is typically NOT in client-coordinates, thus we convert them manually.

            int positionLParam = (int)m.LParam;

            // The Point(int) constructor takes X from the low 16 bits and Y from the high 16 bits
            // of the packed value.
            Point point = new Point( positionLParam );

            // Convert to client-coords.
            point = this.PointToClient( point );

            // Process the wParam parameter.
            int wParam = (int)m.WParam;
            // The wheel delta is the high word of WParam; the Int16 cast keeps its sign, so 0xFF88
            // becomes -120, one notch toward the user.
            wParam = (Int16)( ( wParam >> 16 ) & 0xffff );

            // The converted client position and signed delta are packed into event args; no button
            // or click count applies.
            MouseEventArgs mouseEventArgs = new MouseEventArgs( MouseButtons.None, 0/*clicks*/, point.X, point.Y, wParam );

            this.OnMouseWheel( mouseEventArgs );
            // A zero result marks the message as processed.
            m.Result = IntPtr.Zero;
          }
          break;
        case WM_PASTE:
          WinComboBox winComboBox = this.ParentWinTextBox;
          // Evaluated before the paste, because inserting text moves the selection; searching
          // happens only when the selection or caret reaches the end of the text.
          bool shouldSearch = ( winComboBox.SearchMode == SearchMode.FullText ) && ( winComboBox.AllowFreeText ) && ( ( base.SelectionStart + this.SelectionLength ) == this.Text.Length );
          
          // The base procedure performs the actual paste, so Text already contains the pasted
          // characters when the search runs.
          base.WndProc( ref m );
          if( shouldSearch )
          {
            PerformSearchFullText( this.Text );
          }
          break;
        default:
          base.WndProc( ref m );
          break;
      }
    }

    /// <summary>
    /// Paints the base borders first, then overlays the image when a position is set, an image is
    /// available and the computed area is not empty.
    /// </summary>
    protected override void PaintBordersCore( Graphics graphics, Rectangle windowRectangle )
    {
      base.PaintBordersCore( graphics, windowRectangle );

      if( ParentWinTextBox.ImagePosition == ImagePosition.None )
        return;

      Image image = GetImageToPaint();

      if( image == null )
        return;

      Rectangle imageRectangle = this.CalculateImageArea( windowRectangle );
      if( imageRectangle.IsEmpty )
        return;

      // The container isolates the clip and transform changes below, and EndContainer in the
      // finally block restores them even if painting throws.
      System.Drawing.Drawing2D.GraphicsContainer graphicsContainer = graphics.BeginContainer();
      try
      {
        graphics.SetClip( imageRectangle, System.Drawing.Drawing2D.CombineMode.Intersect );
        // Translation moves the origin to the image area so PaintImage can draw into a rectangle
        // starting at (0,0).
        graphics.TranslateTransform( imageRectangle.Left, imageRectangle.Top );

        this.PaintImage( graphics, new Rectangle( Point.Empty, imageRectangle.Size ), image );
      }
      finally
      {
        graphics.EndContainer( graphicsContainer );
      }
    }

    /// <summary>
    /// Chooses the size to draw and delegates the drawing to DrawTool at full opacity, using the
    /// combo's image alignment and style.
    /// </summary>
    protected virtual void PaintImage( Graphics graphics, Rectangle destinationRectangle, Image image )
    {
      WinComboBox winComboBox = this.ParentWinTextBox;

      Size imageSize = winComboBox.ImageSize;
      Size imageSizeToUse = image.Size;
      Margins imagePadding = winComboBox.ImagePadding;
      Xceed.UI.ImageStyle imageStyle = winComboBox.ImageStyle;
      ContentAlignment imageAlignment = winComboBox.ImageAlignment;
      bool preserveImageAspectRatio = winComboBox.PreserveImageAspectRatio;

      const double newOpacity = 1;

      // ImageSize is used only when it is non-empty and a style is set; otherwise the image is
      // drawn at its natural size.
      if( ( !imageSize.IsEmpty ) && ( imageStyle != Xceed.UI.ImageStyle.None ) )
      {
        if( preserveImageAspectRatio )
        {
          // Fits the image's proportions into ImageSize rather than stretching it to that exact
          // size.
          imageSizeToUse = Xceed.Utils.Drawing.DrawTool.GetAspectRatioSize( imageSize, image.Size );
        }
        else
          imageSizeToUse = imageSize;
      }

      Xceed.Utils.Drawing.DrawTool.DrawImage( graphics, destinationRectangle, image, imageAlignment, imageStyle,
        true, newOpacity, preserveImageAspectRatio, imageSizeToUse );
    }

    /// <summary>
    /// Each 120-unit notch moves one row, and a partial notch still counts once: a delta of 240
    /// moves two rows, a delta of 60 moves one.
    /// </summary>
    protected override void OnMouseWheel( MouseEventArgs e )
    {
      WinComboBox winComboBox = this.ParentWinTextBox;

      if( winComboBox == null )
      {
        base.OnMouseWheel( e );
        return;
      }

      ListBoxGrid dropDownControl = this.ParentWinTextBox.DropDownControl as ListBoxGrid;

      // With the list closed, the wheel changes the selected item; with it open, it only scrolls
      // the list.
      if( !winComboBox.DroppedDown )
      {
        if( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 )
        {
          // Resolves the current text to an item index first, so the move starts from the item the
          // text names.
          string toValidate = this.FormatToEditText( this.RawText );
          winComboBox.SetSelectedIndexCore( winComboBox.Find( toValidate ) );

          int delta = e.Delta;

          // With no current row, the first sorted visible row becomes current instead of moving.
          while( delta > 0 )
          {
            if( dropDownControl.CurrentRow == null )
              dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
            else
              dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Up, Xceed.Grid.GridSection.Current );

            delta -= 120;

            dropDownControl.SynchComboBoxSelectedIndex();
            this.SelectAll();
          }

          while( delta < 0 )
          {
            if( dropDownControl.CurrentRow == null )
              dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
            else
              dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Down, Xceed.Grid.GridSection.Current );

            delta += 120;

            dropDownControl.SynchComboBoxSelectedIndex();
            this.SelectAll();
          }
        }
      }
      else
      {
        // Open list: scrolls one step per notch and leaves the current row and selection
        // untouched.
        if( ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
        {
          int delta = e.Delta;

          while( delta > 0 )
          {
            dropDownControl.Scroll( Xceed.Grid.ScrollDirection.Up );
            delta -= 120;
          }

          while( delta < 0 )
          {
            dropDownControl.Scroll( Xceed.Grid.ScrollDirection.Down );
            delta += 120;
          }
        }
      }

      // The base call raises the MouseWheel event after the list has been updated.
      base.OnMouseWheel( e );
    }

    /// <summary>
    /// Up, Down, PageUp and PageDown share one pattern: match the text to an item, pick a starting
    /// row, move, then push the row back to the combo and select all text.
    /// </summary>
    protected override void OnKeyDown( KeyEventArgs e )
    {
      base.OnKeyDown( e );

      if( e.Handled )
        return;

      // Handle non-input keys (Alt + Up/Down)
      if( ( this.IsDropDownCommandKey( e.KeyData ) ) || ( e.Alt ) )
        return;

      // Skipped when a handler has already consumed the key or when it is a drop-down command or
      // Alt combination, so the combo can open or close instead.
      string toValidate = null;

      switch( e.KeyCode )
      {
        case Keys.PageUp:
          {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
              return;

            toValidate = this.FormatToEditText( base.RawText );
            winComboBox.SetSelectedIndexCore( winComboBox.Find( toValidate ) );

            ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;
            // If no row is current yet and the list has rows, the first sorted visible row is used
            // and no move is made.
            if( ( dropDownControl.CurrentRow == null )
              && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
            {
              dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
            }
            else
            {
              // When the list is open, movement starts from its first selected row instead of the
              // previous current row.
              if( winComboBox.DroppedDown && dropDownControl.SelectedRows.Count > 0 )
                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];

              // Ctrl+PageUp jumps to the top row; PageUp alone moves up one page.
              if( e.Control )
                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Top, Xceed.Grid.GridSection.Current );
              else
                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.PageUp, Xceed.Grid.GridSection.Current );
            }

            // Copies the new current row into the combo's selected index, then selects all text so
            // typing replaces it.
            dropDownControl.SynchComboBoxSelectedIndex();
            this.SelectAll();

            e.Handled = true;
          }
          break;
        case Keys.PageDown:
          {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
              return;

            toValidate = this.FormatToEditText( base.RawText );
            winComboBox.SetSelectedIndexCore( winComboBox.Find( toValidate ) );

            ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;
            if( ( dropDownControl.CurrentRow == null )
              && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
            {
              dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
            }
            else
            {
              if( winComboBox.DroppedDown && dropDownControl.SelectedRows.Count > 0 )
                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];

              // Ctrl+PageDown jumps to the bottom row; PageDown alone moves down one page.
              if( e.Control )
                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Bottom, Xceed.Grid.GridSection.Current );
              else
                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.PageDown, Xceed.Grid.GridSection.Current );
            }

            dropDownControl.SynchComboBoxSelectedIndex();
            this.SelectAll();

            e.Handled = true;
          }
          break;
        case Keys.Up:
          {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
              return;

            toValidate = this.FormatToEditText( base.RawText );
            winComboBox.SetSelectedIndexCore( winComboBox.Find( toValidate ) );

            ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;
            if( ( dropDownControl.CurrentRow == null )
              && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
            {
              dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
            }
            else
            {
              if( winComboBox.DroppedDown && dropDownControl.SelectedRows.Count > 0 )
                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];

              dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Up, Xceed.Grid.GridSection.Current );
            }

            dropDownControl.SynchComboBoxSelectedIndex();
            this.SelectAll();

            e.Handled = true;
          }
          break;
        case Keys.Down:
          {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
              return;

            toValidate = this.FormatToEditText( base.RawText );
            winComboBox.SetSelectedIndexCore( winComboBox.Find( toValidate ) );

            ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;
            if( ( dropDownControl.CurrentRow == null )
              && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
            {
              dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
            }
            else
            {
              if( winComboBox.DroppedDown && dropDownControl.SelectedRows.Count > 0 )
                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];

              dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Down, Xceed.Grid.GridSection.Current );
            }

            dropDownControl.SynchComboBoxSelectedIndex();
            this.SelectAll();

            e.Handled = true;
          }
          break;
      }
    }

    /// <summary>
    /// Turns typed characters into item searches; once handled here, default insertion is
    /// suppressed and the text changes only through selection.
    /// </summary>
    protected override void OnKeyPress( KeyPressEventArgs e )
    {
      base.OnKeyPress( e );

      WinComboBox parent = this.ParentWinTextBox;
      if( parent == null )
        return;

      // Event already handled by the base implementation (should only happen in masking mode)
      if( e.Handled )
      {
        // Even when the base consumed the key, full-text mode with free text still autocompletes
        // on the updated text.
        if( ( parent.SearchMode == SearchMode.FullText )
          && ( parent.AllowFreeText )
          && ( !char.IsControl( e.KeyChar ) )
          && ( parent.DropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
        {
          PerformSearchFullText( this.Text );
        }
        return;
      }

      // No search when searching is off, free text is allowed, the key is a control character
      // other than Backspace, or the list has no rows.
      if( ( parent.SearchMode == SearchMode.None )
        || ( parent.AllowFreeText == true )
        || ( ( Char.IsControl( e.KeyChar ) ) && ( e.KeyChar != (char)Keys.Back ) )
        || ( parent.DropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) == 0 ) )
      {
        return;
      }

      // ' ' Show the list if it is closed and select the first item
      if( ( e.KeyChar == ' ' ) && ( parent.SelectedIndex == -1 ) )
      {
        // A space with nothing selected picks the first sorted visible row.
        Xceed.Grid.Collections.ReadOnlyDataRowList sortedRowList = parent.DropDownControl.GetSortedDataRows( true );

        parent.SetSelectedIndexCore( sortedRowList[ 0 ].Index );

        e.Handled = true;
        return;
      }

      // Backspace in full-text mode searches on the text one character shorter instead of deleting
      // directly.
      if( ( e.KeyChar == (char)Keys.Back ) && ( parent.SearchMode == SearchMode.FullText ) )
      {
        string searchText = String.Empty;

        // With "apple" shown and "ple" selected (start 2), the search text is "a"; with no
        // selection, it is "appl". A selection starting at 0 leaves the search text empty.
        if( this.SelectionLength > 0 )
        {
          if( base.SelectionStart > 0 )
            searchText = this.Text.Substring( 0, base.SelectionStart - 1 );
        }
        else if( this.Text.Length > 0 )
          searchText = this.Text.Substring( 0, this.Text.Length - 1 );

        this.PerformSearchFullText( searchText );

        e.Handled = true;
        return;
      }

      switch( parent.SearchMode )
      {
        case SearchMode.FirstChar:
          {
            PerformSearchFirstChar( e.KeyChar );
          }
          break;
        case SearchMode.FullText:
          {
            string toSearch = e.KeyChar.ToString();

            // Typing over a suggested suffix searches prefix plus key: "ap" with "ple" selected,
            // typing 'r', searches "apr". In every other case only the typed character is
            // searched.
            if( ( this.SelectionLength > 0 ) && ( base.SelectionStart > 0 ) )
              toSearch = this.Text.Substring( 0, base.SelectionStart ) + e.KeyChar.ToString();

            PerformSearchFullText( toSearch );
          }
          break;
      }

      // Marks the key handled so the character is not also inserted by the default text box
      // behavior.
      e.Handled = true;
    }

    protected override void OnRawTextChanged( EventArgs e )
    {
      WinComboBox parent = this.ParentWinTextBox;

      if( parent == null )
      {
        base.OnRawTextChanged( e );
        return;
      }

      // Every raw-text change while hosted resets the combo's selection to the exact match, or to
      // -1 when none matches.
      int foundIndex = parent.Find( base.FormatToEditText( base.RawText ),
        WinComboBox.SearchPattern.Exact, parent.CompareType );

      // The index is updated before the base raises its notification, so listeners already see the
      // matching selection.
      parent.SetSelectedIndexCore( foundIndex );

      base.OnRawTextChanged( e );
    }

    /// <summary>
    /// Skipped when not hosted in a combo or while the combo is in batch initialization.
    /// </summary>
    protected override void ValidateTextCore( string editText, bool fullValidation )
    {
      WinComboBox parent = this.ParentWinTextBox;

      if( parent == null )
        return;

      // Settings may be applied in any order during initialization, so matching against items is
      // deferred until it ends.
      if( parent.InBatchInitialization )
        return;

      base.ValidateTextCore( editText, fullValidation );

      if( fullValidation )
      {
        // AllowFreeText == true (no validation) OR 
        // The text is empty
        if( ( parent.AllowFreeText ) || ( editText == String.Empty ) )
          return;

        // Error! 'Strict' combo item only supports items
        // that exist in the list.
        if( parent.Find( editText ) == -1 )
        {
          // Reached only on full validation, with free text disallowed, a non-empty text, and no
          // item found by Find.
          throw new System.InvalidOperationException( "When AllowFreeText is set to False, the text can only be set to an empty string or to a matching ComboBoxItem, formatted using the current DisplayFormat." );
        }
      }
    }

    /// <summary>
    /// Null whenever the parent is not a WinComboBox; most callers test for this.
    /// </summary>
    internal WinComboBox ParentWinTextBox
    {
      get
      {
        return ( this.Parent as WinComboBox );
      }
    }

    internal string GetDisplayText( string rawText )
    {
      return this.FormatToDisplayText( rawText );
    }

    internal string GetEditText( string rawText )
    {
      return this.FormatToEditText( rawText );
    }

    /// <summary>
    /// Reads the selected item's ImageMember field when a member is set, then lets QueryImage
    /// handlers replace the image, including with null.
    /// </summary>
    internal Image GetImageToPaint()
    {
      WinComboBox winComboBox = this.ParentWinTextBox;
      Image image = null;

      string imageMember = winComboBox.ImageMember;

      // With an empty member name, no image is looked up, and the event starts from null.
      if( imageMember != String.Empty )
      {
        ComboBoxItem selectedItem = winComboBox.SelectedItem;

        if( selectedItem != null )
          image = Xceed.Grid.Viewers.ImageViewer.GetImageFromObject( selectedItem[ imageMember ] );
      }

      // The value left in args.Image after the event is the one painted.
      QueryImageEventArgs args = new QueryImageEventArgs( image );
      winComboBox.OnQueryImage( args );
      image = args.Image;

      return image;
    }

    internal void InternalValidateText( string editText, bool fullValidation )
    {
      // Validate the text using the object's actual DataType.
      // This should help make the object's validation more strict,
      // if needed.
      base.ValidateText( editText, fullValidation );
    }

    /// <summary>
    /// Builds a column ImageSize wide at the left or right edge, inset by padding. For a 200x24
    /// window at (0,0), padding 2 and width 16 on the right: x = 200-2-16 = 182, giving (182, 2,
    /// 16, 20).
    /// </summary>
    private Rectangle CalculateImageArea( Rectangle windowRectangle )
    {
      WinComboBox parent = this.ParentWinTextBox;

      ImagePosition imagePosition = parent.ImagePosition;
      if( imagePosition == ImagePosition.None )
        return Rectangle.Empty;

      Margins padding = parent.ImagePadding;
      Size imageSize = parent.ImageSize;
      int topLeftY = windowRectangle.Top + padding.Top;

      int topLeftX;
      if( imagePosition == ImagePosition.Right )
        topLeftX = windowRectangle.Right - padding.Right - imageSize.Width;
      else
        topLeftX = windowRectangle.Left + padding.Left;

      // The height comes from the window minus the top and bottom padding, not from
      // ImageSize.Height.
      Rectangle paddedRectangle = new Rectangle( topLeftX, topLeftY, imageSize.Width, windowRectangle.Height - padding.Bottom - padding.Top );

      return paddedRectangle;
    }

    /// <summary>
    /// Returns the first %name% token in DisplayFormat that names a drop-down column, or null when
    /// there is none or the combo or grid is missing.
    /// </summary>
    private string getFirstDisplayColumnName()
    {
      WinComboBox win = ParentWinTextBox;

      if( win == null )
        return null;

      Xceed.Grid.GridControl ctrl = ParentWinTextBox.DropDownControl;
      if( ctrl == null )
        return null;

      string txtFormat = win.DisplayFormat;
      int nbChar = txtFormat.Length;

      // The scan restarts from each position i, so text between a closing and the next opening
      // marker is also tried. For "%Name% - %Code%", i=1 tries " - " before i=6 reaches "Code".
      for( int i = 0; i < nbChar && i >= 0; i++ )
      {
        // find % ch % brut pour trouver le nom de la colonne
        int startCh = txtFormat.IndexOf( "%", i );
        // Stops when no further marker exists.
        if( startCh < 0 || startCh + 1 > nbChar )
          break;

        int endCh = txtFormat.IndexOf( "%", startCh + 1 );
        if( endCh < 0 )
          break;

        // Adjacent markers ("%%") give an empty name and are skipped.
        if( startCh + 1 != endCh )
        {
          string colName = txtFormat.Substring( startCh + 1, endCh - startCh - 1 );
          // A failed column lookup is swallowed, so scanning continues with the next token.
          try
          {
            if( ctrl.Columns[ colName ] != null )
              return colName;
          }
          catch
          {
          }
        }
      }

      return null;
    }

    /// <summary>
    /// Cycles through items whose display column starts with the typed character, beginning after
    /// the current selection in sorted visible order and wrapping to the first visible row.
    /// </summary>
    private void PerformSearchFirstChar( char firstChar )
    {
      WinComboBox win = ParentWinTextBox;
      if( win == null )
        return;

      string colName = getFirstDisplayColumnName();
      if( colName != null && colName.Length > 0 )
      {
        Xceed.Grid.GridControl ctrl = win.DropDownControl;
        Xceed.Grid.Collections.ReadOnlyDataRowList rowsVisibles = ctrl.GetSortedDataRows( true );

        int comboIdx = win.SelectedIndex;

        // The default starting point is the data index of the first sorted visible row.
        int idxOfVisible0 = rowsVisibles[ 0 ].Index;
        int idxOfComboChoiceSearch = idxOfVisible0;

        // With a selection, the search starts at the visible row after it; when the selection is
        // the last visible row, it starts at the first visible row again.
        if( comboIdx > -1 )
        {
          int idxOfCurrentValueInVisibles = rowsVisibles.IndexOf( ctrl.DataRows[ comboIdx ] );
          int idxOfPossibleCurrentValueSearch = idxOfCurrentValueInVisibles + 1;
          if( idxOfPossibleCurrentValueSearch < rowsVisibles.Count )
          {
            idxOfComboChoiceSearch = rowsVisibles[ idxOfPossibleCurrentValueSearch ].Index;
          }
          else
          {
            idxOfComboChoiceSearch = idxOfVisible0;
          }
        }

        int idx = win.Find( firstChar.ToString(), idxOfComboChoiceSearch, colName, WinComboBox.SearchPattern.StartsWith, win.CompareType );
        // Wraps to the top when nothing matched after the current item. For Apple, Avocado and
        // Banana with Avocado selected, 'a' finds nothing after Banana, so the second search
        // returns Apple.
        if( idxOfComboChoiceSearch != idxOfVisible0 && idx < 0 )
          idx = win.Find( firstChar.ToString(), idxOfVisible0, colName, WinComboBox.SearchPattern.StartsWith, win.CompareType );

        if( idx >= 0 )
          win.SetSelectedIndexCore( idx );
      }
    }

    /// <summary>
    /// Autocompletes by selecting the first item whose text starts with the given text; when
    /// nothing matches, the selection and text are left unchanged.
    /// </summary>
    private void PerformSearchFullText( string text )
    {
      WinComboBox win = ParentWinTextBox;
      if( win == null )
        return;

      int index = win.Find( text, WinComboBox.SearchPattern.StartsWith, win.CompareType );

      if( index == -1 )
        return;

      win.SetSelectedIndexCore( index );

      // The characters beyond the typed prefix become the selection: typed "ap" with Text now
      // "apple" selects from 2 for 3 characters, "ple", so the next keystroke replaces the
      // suggestion.
      int suggestSelectionLen = this.Text.Length - text.Length;

      if( suggestSelectionLen > 0 )
        base.SelectionStart = text.Length;

      this.SelectionLength = suggestSelectionLen;
    }
  }
}
