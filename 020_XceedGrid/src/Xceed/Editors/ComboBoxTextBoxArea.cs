/*
 * Serves as the text-entry part of a WinComboBox. Arrow, page and wheel input move the current row
 * of the drop-down ListBoxGrid, and typed or pasted characters run first-character or prefix
 * searches, so the caret stays in the text while the selection changes. It also paints the
 * selected item's image inside the border area and rejects text that matches no item when free
 * text is off. Members reach the combo box through ParentWinTextBox and write its selection with
 * SetSelectedIndexCore. The drop-down's CurrentRow is copied back into that selection by
 * SynchComboBoxSelectedIndex.
 */
namespace Xceed.Editors
{
	using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Xceed.UI;
    using Xceed.Utils.Drawing;

    /// <summary>
    /// Cloneable through the protected copy constructor; masking is switched off at construction
    /// and the mask can only be set through InternalSetMask.
    /// </summary>
    public class ComboBoxTextBoxArea : TextBoxArea, ICloneable
    {
        /// <summary>
        /// Win32 paste message, intercepted in WndProc so a full-text search can run on the text as
        /// it is after the paste.
        /// </summary>
        private const int WM_PASTE = 0x0302;

        /// <summary>
        /// The argument is ignored; the owning combo box is always found later through Parent, not
        /// stored here.
        /// </summary>
        [Obsolete( "The ComboBoxTextBoxArea( WinComboBox ) constructor is obsolete and has been replaced by the ComboBoxTextBoxArea() constructor." )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public ComboBoxTextBoxArea( WinComboBox winComboBox ) : this()
        {
        }
        public ComboBoxTextBoxArea()
            : base()
        {
            // Turns off mask support for this area; the owning assembly can still assign a mask
            // through InternalSetMask.
            this.SetSupportsMasking( false );
        }

        /// <summary>
        /// Copy constructor used by Clone; all state copying is left to the TextBoxArea template
        /// constructor.
        /// </summary>
        protected ComboBoxTextBoxArea( ComboBoxTextBoxArea template )
            : base( template )
        {
        }

        #region Clone implementation

        /// <summary>
        /// Always builds a ComboBoxTextBoxArea from this instance, whatever the runtime type of the
        /// caller.
        /// </summary>
        public override object Clone()
        {
            return new ComboBoxTextBoxArea( this );
        }

        #endregion Clone implementation

        #region Mask Property

        /// <summary>
        /// Redeclares Mask as get-only and hides it from the property grid and designer
        /// serialization, so code typed against this class can only read it.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        new public string Mask
        {
            get
            {
                return base.Mask;
            }
        }

        /// <summary>
        /// Any mask change that routes through this override fails; InternalSetMask calls the base
        /// implementation directly to get past it.
        /// </summary>
        protected override void SetMaskCore( string mask )
        {
            throw new System.InvalidOperationException( "The mask of the TextBoxArea of the WinComboBox cannot be modified." );
        }

        /// <summary>
        /// Only route the owning assembly has to change the mask, since it skips the throwing
        /// override.
        /// </summary>
        internal void InternalSetMask( string mask )
        {
            base.SetMaskCore( mask );
        }

        /// <summary>
        /// Read-only and hidden like Mask, for the same reason.
        /// </summary>
        [Browsable( false )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        new public char MaskPromptChar
        {
            get
            {
                return base.MaskPromptChar;
            }
        }

        #endregion Mask Property

        /// <summary>
        /// Returning true makes WinForms deliver these keys to OnKeyDown instead of treating them
        /// as dialog navigation keys. keyData carries modifier bits, so only the unmodified arrow
        /// and page keys match the cases below; a combination such as Ctrl+PageUp falls through to
        /// the base answer.
        /// </summary>
        protected override bool IsInputKey( Keys keyData )
        {
            if( this.IsDropDownCommandKey( keyData ) )
            {
                return true;
            }

            switch( keyData )
            {
                case Keys.Down:
                case Keys.Up:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
            }

            return base.IsInputKey( keyData );
        }

        protected override void WndProc( ref System.Windows.Forms.Message m )
        {
            switch( m.Msg )
            {
                // lParam packs the screen point as low word X and high word Y, which the
                // Point(int) constructor unpacks; it is then mapped to client coordinates. The
                // wheel delta is the signed high word of wParam: a wParam of 0xFF880000 gives
                // 0xFF88, which is -120 as a short. The base procedure is not called, so only the
                // synthesized OnMouseWheel handles the wheel, and a zero result reports the
                // message as processed.
                case Xceed.Utils.Win32.Constants.WM_MOUSEWHEEL:
                    Point location = new Point( unchecked( ( int )( long )m.LParam ) );
                    location = this.PointToClient( location );
                    int scrollValue = unchecked( ( int )( long )m.WParam );
                    scrollValue = unchecked( ( short )( ( scrollValue >> 16 ) & 0xFFFF ) );
                    this.OnMouseWheel( new MouseEventArgs( System.Windows.Forms.MouseButtons.None, 0, location.X, location.Y, scrollValue ) );
                    m.Result = IntPtr.Zero;
                    break;

                // Whether the selection reaches the end of the text must be read before the paste,
                // since the base paste changes SelectionStart and SelectionLength. A search only
                // follows when text is pasted at the end, in FullText mode with free text allowed.
                // This path dereferences the parent without a null check, so it requires a
                // WinComboBox host.
                case WM_PASTE:
                    {
                        WinComboBox winComboBox = this.ParentWinTextBox;
                        bool performSearchFullText =
                            ( winComboBox.SearchMode == SearchMode.FullText ) &&
                            ( winComboBox.AllowFreeText ) &&
                            ( this.SelectionStart + this.SelectionLength == this.Text.Length );

                        base.WndProc( ref m );

                        if( performSearchFullText )
                            this.PerformSearchFullText( this.Text );
                    }
                    break;

                default:
                    base.WndProc( ref m );
                    break;
            }
        }

        /// <summary>
        /// Draws the selected item's image over the already painted border area. It stops early
        /// when ImagePosition is None, when no image is returned, or when the computed area is
        /// empty.
        /// </summary>
        protected override void PaintBordersCore( System.Drawing.Graphics graphics, System.Drawing.Rectangle windowRectangle )
        {
            base.PaintBordersCore( graphics, windowRectangle );
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( ( winComboBox.ImagePosition == ImagePosition.None ) )
                return;

            System.Drawing.Image image = this.GetImageToPaint();
            if( image == null )
                return;

            System.Drawing.Rectangle imageAreaRectangle = this.CalculateImageArea( windowRectangle );

            if( imageAreaRectangle.IsEmpty )
                return;
            // The container restores the clip and transform in the finally block even if
            // PaintImage throws. The translation lets PaintImage draw in local coordinates
            // starting at (0,0).
            System.Drawing.Drawing2D.GraphicsContainer container = graphics.BeginContainer();

            try
            {
                graphics.SetClip( imageAreaRectangle, System.Drawing.Drawing2D.CombineMode.Intersect );
                graphics.TranslateTransform( imageAreaRectangle.Left, imageAreaRectangle.Top );

                this.PaintImage( graphics, new System.Drawing.Rectangle( System.Drawing.Point.Empty, imageAreaRectangle.Size ), image );
            }
            finally
            {
                graphics.EndContainer( container );
            }
        }

        /// <summary>
        /// Picks the size handed to DrawTool. When ImageSize is set and the style isn't Align, it
        /// uses ImageSize, fitted to the image's proportions if PreserveImageAspectRatio is on.
        /// Otherwise it uses the image's own size. The Xceed.UI style is cast straight to the
        /// drawing library's ImageStyle enum.
        /// </summary>
        protected virtual void PaintImage( System.Drawing.Graphics graphics, System.Drawing.Rectangle destinationRectangle, System.Drawing.Image image )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            Size imageSize = winComboBox.ImageSize;
            Margins imagePadding = winComboBox.ImagePadding;
            Size originalImageSize = image.Size;

            Xceed.UI.ImageStyle imageStyle = winComboBox.ImageStyle;
            ContentAlignment imageAlignment = winComboBox.ImageAlignment;
            bool preserveImageAspectRatio = winComboBox.PreserveImageAspectRatio;

            if( ( imageSize.IsEmpty == false ) && ( imageStyle != Xceed.UI.ImageStyle.Align ) )
            {
                if( preserveImageAspectRatio == true )
                {
                    originalImageSize = DrawTool.GetAspectRatioSize( imageSize, image.Size );
                }
                else
                {
                    originalImageSize = imageSize;
                }
            }

            DrawTool.DrawImage( graphics, destinationRectangle, image, imageAlignment, ( Xceed.Utils.Drawing.ImageStyle )imageStyle, true, 1.0, preserveImageAspectRatio, originalImageSize );
        }

        /// <summary>
        /// With the list closed, this first syncs SelectedIndex to the typed text, then moves the
        /// current row one step per 120 units of delta: positive moves up, negative moves down. A
        /// delta of 240 gives two steps up. A delta of 60 still gives one step, because the loop
        /// runs once before the remainder drops below zero. With the list open, the same counting
        /// scrolls the grid instead of moving the current row. The base is called in every case, so
        /// the MouseWheel event is still raised.
        /// </summary>
        protected override void OnMouseWheel( System.Windows.Forms.MouseEventArgs e )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
            {
                base.OnMouseWheel( e );
                return;
            }
            ListBoxGrid dropDownControl = ParentWinTextBox.DropDownControl as ListBoxGrid;
            if( !winComboBox.DroppedDown )
            {
                if( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 )
                {
                    string proposedSelectedItem = this.FormatToEditText( this.RawText );
                    winComboBox.SetSelectedIndexCore( winComboBox.Find( proposedSelectedItem ) );

                    int sDelta = e.Delta;

                    while( sDelta > 0 )
                    {
                        // When there is no current row, that step selects the first sorted row
                        // instead of moving.
                        if( dropDownControl.CurrentRow == null )
                        {
                            dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
                        }
                        else
                        {
                            dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Up, Xceed.Grid.GridSection.Current );
                        }

                        sDelta -= 120;

                        dropDownControl.SynchComboBoxSelectedIndex();
                        this.SelectAll();
                    }

                    while( sDelta < 0 )
                    {
                        if( dropDownControl.CurrentRow == null )
                        {
                            dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
                        }
                        else
                        {
                            dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Down, Xceed.Grid.GridSection.Current );
                        }

                        sDelta += 120;

                        dropDownControl.SynchComboBoxSelectedIndex();
                        this.SelectAll();
                    }
                }
            }
            else
            {
                if( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 )
                {
                    int sDelta = e.Delta;

                    while( sDelta > 0 )
                    {
                        dropDownControl.Scroll( Xceed.Grid.ScrollDirection.Up );
                        sDelta -= 120;
                    }

                    while( sDelta < 0 )
                    {
                        dropDownControl.Scroll( Xceed.Grid.ScrollDirection.Down );
                        sDelta += 120;
                    }
                }
            }

            base.OnMouseWheel( e );
        }

        /// <summary>
        /// After the base handler, the key is ignored if it was already handled, if it is a
        /// drop-down command key, or if Alt is held. KeyCode has the modifiers stripped, so
        /// Ctrl+PageUp still reaches the PageUp case, where e.Control turns a page move into a jump
        /// to the top. Each case follows the same order. It resyncs SelectedIndex from the text,
        /// positions the current row, pushes that row back into the combo box with
        /// SynchComboBoxSelectedIndex, selects all the text, and marks the key handled.
        /// </summary>
        protected override void OnKeyDown( System.Windows.Forms.KeyEventArgs e )
        {
            base.OnKeyDown( e );
            if( e.Handled )
                return;

            if( this.IsDropDownCommandKey( e.KeyData ) || ( e.Alt == true ) )
                return;

            switch( e.KeyCode )
            {
                case Keys.PageUp:
                    {
                        WinComboBox winComboBox = this.ParentWinTextBox;
                        if( winComboBox == null )
                            return;

                        string proposedSelectedItem = this.FormatToEditText( this.RawText );
                        winComboBox.SetSelectedIndexCore( winComboBox.Find( proposedSelectedItem ) );

                        ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;

                        //The following code will select first visible row if none are already selected
                        if( ( dropDownControl.CurrentRow == null ) && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
                        {
                            dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
                        }
                        else
                        {
                            // While the list is open, the move is measured from the first
                            // highlighted row rather than from the previous current row.
                            if( winComboBox.DroppedDown && ( dropDownControl.SelectedRows.Count > 0 ) )
                            {
                                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];
                            }
                            // Ctrl+PageUp jumps to the first row; a plain PageUp moves one page.
                            if( e.Control )
                            {
                                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Top, Xceed.Grid.GridSection.Current );
                            }
                            else
                            {
                                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.PageUp, Xceed.Grid.GridSection.Current );
                            }
                        }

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

                        string proposedSelectedItem = this.FormatToEditText( this.RawText );
                        winComboBox.SetSelectedIndexCore( winComboBox.Find( proposedSelectedItem ) );

                        ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;

                        //The following code will select first visible row if none are already selected
                        if( ( dropDownControl.CurrentRow == null ) && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
                        {
                            dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
                        }
                        else
                        {
                            if( winComboBox.DroppedDown && ( dropDownControl.SelectedRows.Count > 0 ) )
                            {
                                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];
                            }
                            // Ctrl+PageDown jumps to the last row; a plain PageDown moves one
                            // page.
                            if( e.Control )
                            {
                                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.Bottom, Xceed.Grid.GridSection.Current );
                            }
                            else
                            {
                                dropDownControl.MoveCurrentRow( Xceed.Grid.VerticalDirection.PageDown, Xceed.Grid.GridSection.Current );
                            }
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

                        string proposedSelectedItem = this.FormatToEditText( this.RawText );
                        winComboBox.SetSelectedIndexCore( winComboBox.Find( proposedSelectedItem ) );

                        ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;

                        //The following code will select first visible row if none are already selected
                        if( ( dropDownControl.CurrentRow == null ) && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
                        {
                            dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
                        }
                        else
                        {
                            if( winComboBox.DroppedDown && ( dropDownControl.SelectedRows.Count > 0 ) )
                            {
                                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];
                            }
                            // A press that only had to pick the first row, in the branch above,
                            // does not also move.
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

                        string proposedSelectedItem = this.FormatToEditText( this.RawText );
                        winComboBox.SetSelectedIndexCore( winComboBox.Find( proposedSelectedItem ) );

                        ListBoxGrid dropDownControl = winComboBox.DropDownControl as ListBoxGrid;

                        //The following code will select first visible row if none are already selected
                        if( ( dropDownControl.CurrentRow == null ) && ( dropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) > 0 ) )
                        {
                            dropDownControl.CurrentRow = dropDownControl.GetSortedDataRows( true )[ 0 ];
                        }
                        else
                        {
                            if( winComboBox.DroppedDown && ( dropDownControl.SelectedRows.Count > 0 ) )
                            {
                                dropDownControl.CurrentRow = dropDownControl.SelectedRows[ 0 ];
                            }
                            // Same positioning rule as Up, moving one row down.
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
        /// There are two paths. When the base already handled the character, a printable character
        /// in FullText mode with free text allowed triggers a prefix search on the resulting Text.
        /// When it was not handled, free text is off and search is on, this method runs the search
        /// itself and marks the key handled. Both paths skip the work when the drop-down has no
        /// sorted data rows, which the searches below rely on, since they index the first sorted
        /// row.
        /// </summary>
        protected override void OnKeyPress( System.Windows.Forms.KeyPressEventArgs e )
        {
            base.OnKeyPress( e );

            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
                return;

            if( e.Handled )
            {
                if( ( winComboBox.SearchMode != SearchMode.FullText )
                    || ( winComboBox.AllowFreeText == false )
                    || ( Char.IsControl( e.KeyChar ) == true )
                    || ( winComboBox.DropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) == 0 ) )
                    return;

                // Text is read after the base handler, so the search includes the character just
                // processed.
                this.PerformSearchFullText( this.Text );
                return;
            }


            //Do not do anything if we are not searching on keypress 
            if( ( winComboBox.SearchMode == SearchMode.None )
                || ( winComboBox.AllowFreeText == true )
                || ( Char.IsControl( e.KeyChar ) == true && e.KeyChar != '\b' )
                || ( winComboBox.DropDownControl.RowSelectorPane.ParentGrid.GetSortedDataRowCount( false ) == 0 ) )
                return;

            if( e.KeyChar == ' ' && winComboBox.SelectedIndex == -1 )
            {
                // Select first item even if selectfullonspace is false, or we can't select undropped
                Xceed.Grid.Collections.ReadOnlyDataRowList sortedRows = winComboBox.DropDownControl.GetSortedDataRows( true );
                winComboBox.SetSelectedIndexCore( sortedRows[ 0 ].Index );
                e.Handled = true;
                return;
            }

            // remove one char from the end of the string
            if( e.KeyChar == '\b' && winComboBox.SearchMode == SearchMode.FullText )
            {
                // Backspace shortens the search text rather than the visible text. With Text
                // "Apple" and "ple" highlighted (start 2, length 3), it searches "A", dropping the
                // character before the highlight. With nothing highlighted, "App" becomes "Ap". It
                // searches the empty string when the highlight starts at 0 or the text is empty.
                string newFullText = string.Empty;
                if ( this.SelectionLength > 0 )
                {
                    if ( this.SelectionStart > 0 )
                        newFullText = this.Text.Substring( 0, this.SelectionStart - 1 );
                }
                else if ( this.Text.Length > 0 )
                {
                    newFullText = this.Text.Substring( 0, this.Text.Length - 1 );
                }
                this.PerformSearchFullText( newFullText );
                e.Handled = true;
                return;
            }

            switch( winComboBox.SearchMode )
            {
                case SearchMode.FirstChar:
                    this.PerformSearchFirstChar( e.KeyChar );
                    break;
                case SearchMode.FullText:
                    // The typed character replaces the highlighted suffix: with Text "Apple",
                    // "ple" highlighted and 'r' typed, the search text is "Apr". With no
                    // highlight, or a highlight starting at 0, the search uses the typed character
                    // alone.
                    string newFullText = e.KeyChar.ToString();

                    if ( this.SelectionLength > 0 && this.SelectionStart > 0 )
                        newFullText = this.Text.Substring( 0, this.SelectionStart ) + e.KeyChar.ToString();

                    this.PerformSearchFullText( newFullText );
                    break;
            }

            // Set on every path that reaches the switch, including a search that found nothing.
            e.Handled = true;
        }

        /// <summary>
        /// Every raw text change resets SelectedIndex to the item matching the edit-formatted text
        /// exactly. The result can be -1 when nothing matches. The selection is updated before the
        /// base raises the change, so listeners see a consistent index.
        /// </summary>
        protected override void OnRawTextChanged( EventArgs e )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
            {
                base.OnRawTextChanged( e );
                return;
            }

            int match = winComboBox.Find( this.FormatToEditText( this.RawText ), WinComboBox.SearchPattern.Exact, winComboBox.CompareType );
            winComboBox.SetSelectedIndexCore( match );
            base.OnRawTextChanged( e );
        }

        /// <summary>
        /// Validation is skipped when the area is not hosted in a WinComboBox and while the combo
        /// box is in batch initialization. After base validation, a full validation with free text
        /// off accepts only the empty string or text that Find matches. For example, "Pear" with no
        /// such item throws, while an empty string passes.
        /// </summary>
        protected override void ValidateTextCore( string editText, bool fullValidation )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
                return;

            if( winComboBox.InBatchInitialization == true )
                return;

            base.ValidateTextCore( editText, fullValidation );

            if( fullValidation == true )
            {
                if( ( winComboBox.AllowFreeText == true ) || ( editText == string.Empty ) )
                    return;

                int match = winComboBox.Find( editText );
                if( match == -1 )
                    throw new System.InvalidOperationException( "When AllowFreeText is set to False, the text can only be set to an empty string or to a matching ComboBoxItem, formatted using the current DisplayFormat." );
            }
        }

        #region ParentWinTextBox Internal Property

        /// <summary>
        /// Null when the parent is not a WinComboBox. Painting, GetImageToPaint, CalculateImageArea
        /// and the paste path dereference it without checking, so they require a WinComboBox host.
        /// </summary>
        internal WinComboBox ParentWinTextBox
        {
            get
            {
                return this.Parent as WinComboBox;
            }
        }

        #endregion

        #region GetDisplayText ( string rawText ) Internal Method

        /// <summary>
        /// Exposes the protected display formatting to the owning assembly without changing it.
        /// </summary>
        internal string GetDisplayText( string rawText )
        {
            return this.FormatToDisplayText( rawText );
        }

        #endregion

        #region GetEditText ( string rawText ) Internal Method

        /// <summary>
        /// Exposes the protected edit formatting to the owning assembly without changing it.
        /// </summary>
        internal string GetEditText( string rawText )
        {
            return this.FormatToEditText( rawText );
        }

        #endregion

        #region GetImageToPaint Internal Method

        /// <summary>
        /// Reads the selected item's ImageMember field and converts it with ImageViewer when a
        /// member is named and an item is selected. QueryImage is always raised afterwards, so
        /// handlers can supply, replace or clear the image even when no member is set. A null
        /// result makes PaintBordersCore draw nothing.
        /// </summary>
        internal System.Drawing.Image GetImageToPaint()
        {
            WinComboBox winComboBox = this.ParentWinTextBox;

            System.Drawing.Image image = null;

            string imageMember = winComboBox.ImageMember;
            if( imageMember != string.Empty )
            {
                ComboBoxItem selectedItem = winComboBox.SelectedItem;
                if( selectedItem != null )
                    image = Xceed.Grid.Viewers.ImageViewer.GetImageFromObject( selectedItem[ imageMember ] );
            }

            QueryImageEventArgs e = new QueryImageEventArgs( image );
            winComboBox.OnQueryImage( e );
            image = e.Image;

            return image;
        }

        #endregion

        #region InternalValidateText Internal Method

        /// <summary>
        /// Internal entry point to the protected ValidateText.
        /// </summary>
        internal void InternalValidateText( string editText, bool fullValidation )
        {
            this.ValidateText( editText, fullValidation );
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Height follows the window and width follows ImageSize. For a window at (0,0,200,24) with
        /// padding left 2, top 3, right 4, bottom 3 and ImageSize 16x16, Right gives x = 200-4-16 =
        /// 180. Left gives x = 2. Both give y = 3, width 16 and height 24-3-3 = 18.
        /// </summary>
        private Rectangle CalculateImageArea( System.Drawing.Rectangle windowRectangle )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            ImagePosition imagePosition = winComboBox.ImagePosition;
            if ( imagePosition == ImagePosition.None )
                return Rectangle.Empty;

            Margins imagePadding = winComboBox.ImagePadding;
            Size imageSize = winComboBox.ImageSize;

            int x;

            if( imagePosition == ImagePosition.Right )
            {
                x = windowRectangle.Right - imagePadding.Right - imageSize.Width;
            }
            else
            {
                x = windowRectangle.Left + imagePadding.Left;
            }

            int y = windowRectangle.Top + imagePadding.Top;
            int width = imageSize.Width;
            int height = windowRectangle.Height - imagePadding.Bottom - imagePadding.Top;
            return new Rectangle( x, y, width, height );
        }

        /// <summary>
        /// Scans DisplayFormat for text between % signs and returns the first piece that names an
        /// existing drop-down column. With "%Code%" the first candidate is "Code". Adjacent signs
        /// ("%%") are skipped, and an exception from the column lookup counts as no match. The
        /// result is null when there is no parent, no drop-down, or no matching name.
        /// </summary>
        private string getFirstDisplayColumnName()
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
                return null;

            Xceed.Grid.GridControl dropControl = this.ParentWinTextBox.DropDownControl;
            if( dropControl == null )
                return null;

            string format = winComboBox.DisplayFormat;
            var length = format.Length;
            for( int from = 0; ( from < length ) && ( from >= 0 ); from++ )
            {
                int left = format.IndexOf( "%", from );
                if( ( left < 0 ) || ( ( left + 1 ) > length ) )
                    break;

                int right = format.IndexOf( "%", left + 1 );
                if( right < 0 )
                    break;

                if( ( left + 1 ) != right )
                {
                    string columnName = format.Substring( left + 1, ( right - left - 1 ) );
                    try
                    {
                        if( dropControl.Columns[ columnName ] != null )
                        {
                            return columnName;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Cycles through items by first character. The search starts at the sorted row after the
        /// selected one, and starts over at the first sorted row when it finds nothing. Suppose the
        /// sorted rows carry Index 4, 1, 7 and SelectedIndex is 1. The position is then 1+1 = 2, so
        /// the search begins at Index 7 and retries from 4 on a miss. If SelectedIndex is 7, the
        /// position 3 equals Count, so the only search starts at 4. SelectedIndex is used as a
        /// DataRows index, and row Index values go back into Find and SetSelectedIndexCore, so both
        /// share one numbering.
        /// </summary>
        private void PerformSearchFirstChar( char firstChar )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
                return;

            string columnName = this.getFirstDisplayColumnName();
            if( ( columnName != null ) && ( columnName.Length > 0 ) )
            {
                Xceed.Grid.GridControl dropControl = winComboBox.DropDownControl;
                Xceed.Grid.Collections.ReadOnlyDataRowList sorteDataRows = dropControl.GetSortedDataRows( true );

                int startDataRow_index = winComboBox.SelectedIndex;
                // lastDataRow_index holds the first sorted row's Index and is both the default
                // start and the wraparound start.
                int lastDataRow_index = sorteDataRows[ 0 ].Index;
                int foundIndex_index = lastDataRow_index;
                // Calculate at what index to start the search.
                if( startDataRow_index > -1 )
                {
                    int startDataRowPos = sorteDataRows.IndexOf( dropControl.DataRows[ startDataRow_index ] ) + 1;
                    if( startDataRowPos < sorteDataRows.Count )
                    {
                        foundIndex_index = sorteDataRows[ startDataRowPos ].Index;
                    }
                    else
                    {
                        foundIndex_index = lastDataRow_index;
                    }
                }

                int searchItemIndex = winComboBox.Find( firstChar.ToString(),
                  foundIndex_index, columnName, WinComboBox.SearchPattern.StartsWith, winComboBox.CompareType );

                // The retry runs only when the first search started elsewhere, which avoids
                // searching the same range twice.
                if( ( foundIndex_index != lastDataRow_index ) && ( searchItemIndex < 0 ) )
                {
                    searchItemIndex = winComboBox.Find( firstChar.ToString(),
                      lastDataRow_index, columnName, WinComboBox.SearchPattern.StartsWith, winComboBox.CompareType );
                }

                if( searchItemIndex >= 0 )
                {
                    winComboBox.SetSelectedIndexCore( searchItemIndex );
                }
            }
        }

        /// <summary>
        /// Prefix search that leaves the selection and text untouched when nothing matches. On a
        /// match it selects the item, then measures Text, as it stands after that change, against
        /// the search string. If Text is "Apple" and the search was "Ap", selCount is 3, the caret
        /// goes to 2 and "ple" is highlighted, so the next keystroke replaces the completed part.
        /// </summary>
        private void PerformSearchFullText( string text )
        {
            WinComboBox winComboBox = this.ParentWinTextBox;
            if( winComboBox == null )
                return;

            int foundIndex = winComboBox.Find( text, WinComboBox.SearchPattern.StartsWith, winComboBox.CompareType );
            if( foundIndex == -1 )
                return;

            winComboBox.SetSelectedIndexCore( foundIndex );
            int selCount = this.Text.Length - text.Length;
            if( selCount > 0 )
                this.SelectionStart = text.Length;
            this.SelectionLength = selCount;
        }

        #endregion Private Methods
    }
}
