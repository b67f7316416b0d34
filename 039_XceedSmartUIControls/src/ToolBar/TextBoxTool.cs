/*
 * A toolbar item that hosts a virtual text box, with an optional caption on its left.
 * CalculateSize reserves 100 pixels plus the caption width, unless a Width other than -1 replaces
 * that width. Setting Width recomputes the ideal size and raises WidthChanged. At paint time,
 * PaintForeground splits the item bounds between the caption and the text box, then draws a border
 * that depends on the UI style. It then fills the background and places the virtual text box, made
 * by CreateVirtualControl, with SetVirtualControlBounds.
 */
namespace Xceed.SmartUI.Controls.ToolBar
{
    [System.ComponentModel.Description("Represents a SmartItem designed to be used as a textbox tool for the SmartToolBar SmartControl.")]
    public class TextBoxTool : Tool
    {
        public TextBoxTool ()
        {
        }


        public TextBoxTool (string text)
            : base(text)
        {
        }


        public TextBoxTool (int imageIndex)
            : base(imageIndex)
        {
        }


        public TextBoxTool (string text, int imageIndex)
            : base(text, imageIndex)
        {
        }

        /// <summary>
        /// The item is selectable when it is both visible and enabled; in smart design mode it is
        /// selectable regardless of either.
        /// </summary>
        public override bool CanBeSelected
        {
            get
            {
                return (this.IsVisible && this.IsEnabled) || this.SmartDesignMode;
            }
        }

        #region protected string DefaultAccessibleDefaultActionDescription { get; }

        /// <summary>
        /// A fixed "Edit" string is returned as the accessible default action description.
        /// </summary>
        protected override string DefaultAccessibleDefaultActionDescription
        {
            get
            {
                return "Edit";
            }
        }

        #endregion

        #region WidthChanged Event

        /// <summary>
        /// Backing delegate for WidthChanged; the add and remove accessors below change it only
        /// through CompareExchange loops.
        /// </summary>
        private System.EventHandler m_widthChangedHandler;

        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.Description( "Raised when the value of the Width property is changed." )]
        [System.ComponentModel.Category( "Property Changed" )]
        public event System.EventHandler WidthChanged
        {
            // The new handler is combined into a snapshot, which is then published with
            // CompareExchange. If another thread changed the field in between, the returned value
            // differs from the snapshot, and the loop retries from that fresh value so neither
            // change is lost.
            add
            {
                System.EventHandler oldHandler = this.m_widthChangedHandler;
                System.EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    System.EventHandler newHandler = ( System.EventHandler )System.Delegate.Combine( assumedHandler, value );
                    oldHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                      ref this.m_widthChangedHandler, newHandler, assumedHandler );
                } while( oldHandler != assumedHandler );
            }
            // Same retry loop as add; Delegate.Remove returns the list unchanged when the handler
            // is not in it.
            remove
            {
                System.EventHandler oldHandler = this.m_widthChangedHandler;
                System.EventHandler assumedHandler;
                do
                {
                    assumedHandler = oldHandler;
                    System.EventHandler newHandler = ( System.EventHandler )System.Delegate.Remove( assumedHandler, value );
                    oldHandler = System.Threading.Interlocked.CompareExchange<System.EventHandler>(
                      ref this.m_widthChangedHandler, newHandler, assumedHandler );
                } while( oldHandler != assumedHandler );
            }
        }

        /// <summary>
        /// Raises WidthChanged with this item as sender; nothing happens when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnWidthChanged( System.EventArgs e )
        {
            if( this.m_widthChangedHandler != null )
            {
                this.m_widthChangedHandler( this, e );
            }
        }

        #endregion

        #region public int Width { get; set; }

        /// <summary>
        /// Key for Width in the item's property store; when nothing is stored under it, the getter
        /// yields -1.
        /// </summary>
        private static readonly object WidthPropertyKey = new object();

        [System.ComponentModel.DefaultValue( -1 )]
        [System.ComponentModel.Category( "Appearance" )]
        [System.ComponentModel.Description( "The width of the TextBoxTool." )]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.MergableProperty( true )]
        [System.ComponentModel.Localizable( false )]
        public int Width
        {
            get
            {
                // -1 means automatic width, so CalculateSize computes the width itself.
                return ( int )this.GetPropertyValue( TextBoxTool.WidthPropertyKey, -1 );
            }
            set
            {
                // -1 is accepted; any lower value, such as -2, throws ArgumentOutOfRangeException.
                if( ( value < -1 ) )
                {
                    throw new System.ArgumentOutOfRangeException( "Width", value, "Width must be greater than or equal to -1." );
                }
                // Assigning the current value does nothing, with no resize and no event. The value
                // is stored before CalculateIdealSize runs, so the new width is used in the size
                // calculation.
                if( this.Width != value )
                {
                    this.SetPropertyValue( TextBoxTool.WidthPropertyKey, value );
                    this.CalculateIdealSize();
                    this.OnWidthChanged( System.EventArgs.Empty );
                }
            }
        }

        #endregion

        #region protected override SmartItemAccessibleObject CreateAccessibilityInstance()

        [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
        protected override SmartItemAccessibleObject CreateAccessibilityInstance()
        {
            return new TextBoxToolAccessibleObject( this );
        }

        #endregion

        #region public Xceed.SmartUI.VirtualControls.VirtualTextBox VirtualTextBox { get; }

        [System.ComponentModel.Browsable( false )]
        public Xceed.SmartUI.VirtualControls.VirtualTextBox VirtualTextBox
        {
            get
            {
                // The cast relies on VirtualControl being the VirtualTextBox returned by
                // CreateVirtualControl.
                return ( Xceed.SmartUI.VirtualControls.VirtualTextBox )this.VirtualControl;
            }
        }

        #endregion

        /// <summary>
        /// Tab stops are allowed whatever item is selected and in either direction.
        /// </summary>
        protected override bool AllowTabStop( SmartItem selectedSmartItem, bool forward )
        {
            return true;
        } // AllowTabStop( SmartItem selectedSmartItem, bool forward )

        protected override Xceed.SmartUI.VirtualControls.VirtualControl CreateVirtualControl()
        {
            return new Xceed.SmartUI.VirtualControls.VirtualTextBox();
        }

        protected override void PaintForeground( SmartItemPaintEventArgs e )
        {
            System.Drawing.Size captionSize = this.SizeNeededForCaption( e.Graphics, e.SmartPaint.Font, e.SmartPaint.StringFormat );
            // The text box gets whatever width the caption leaves.
            int cumputeTextBoxWidth = e.Bounds.Width - captionSize.Width;
            // At 4 pixels or less, negatives included, the caption is dropped and the box takes
            // the full width. Example: bounds 120, caption 118 leaves 2, so the caption width
            // becomes 0 and the box width becomes 120.
            if( ( cumputeTextBoxWidth < 0 ) || ( cumputeTextBoxWidth <= 4 ) )
            {
                cumputeTextBoxWidth = e.Bounds.Width;
                captionSize.Width = 0;
            }

            // The same preferred height + 7 is the minimum height in CalculateSize. Integer
            // division centres the box; for example, bounds height 30 and box height 27 give a top
            // offset of 1.
            int computeTextBoxHeight = this.VirtualTextBox.PreferredHeight + 7;
            // The box is right-aligned at X + Width - boxWidth, leaving the left part for the
            // caption.
            System.Drawing.Rectangle textBoxBounds = new System.Drawing.Rectangle( e.Bounds.X + e.Bounds.Width - cumputeTextBoxWidth, e.Bounds.Y + ( e.Bounds.Height - computeTextBoxHeight ) / 2, cumputeTextBoxWidth, computeTextBoxHeight );

            // The background fill area starts inset by 2 pixels on each side; the style branches
            // below may widen it.
            System.Drawing.Rectangle innerTextBoxBounds = new System.Drawing.Rectangle( textBoxBounds.Left + 2, textBoxBounds.Top + 2, textBoxBounds.Width - 4, textBoxBounds.Height - 4 );

            switch( e.SmartPaint.UIStyle )
            {
                case Xceed.SmartUI.UIStyle.UIStyle.Office2000:
                case Xceed.SmartUI.UIStyle.UIStyle.Office2003:
                    // Office styles draw a combo box theme part, and the fill is widened to a
                    // 1-pixel inset.
                    e.SmartPaint.DrawThemePart( Xceed.SmartUI.UIStyle.ThemePart.ComboBox, textBoxBounds );
                    innerTextBoxBounds.Inflate( 1, 1 );
                    break;

                case Xceed.SmartUI.UIStyle.UIStyle.NetSimple:
                    // Two nested 3D borders are drawn. The rectangle is shrunk for the inner
                    // border and then restored, so later placement uses the outer box. The fill
                    // keeps its 2-pixel inset.
                    e.SmartPaint.DrawBorder( System.Drawing.SystemColors.ControlDark, System.Drawing.SystemColors.ControlLightLight, textBoxBounds );
                    textBoxBounds.Inflate( -1, -1 );
                    e.SmartPaint.DrawBorder( System.Drawing.SystemColors.ControlDarkDark, System.Drawing.SystemColors.ControlLight, textBoxBounds );
                    textBoxBounds.Inflate( 1, 1 );
                    break;

                case Xceed.SmartUI.UIStyle.UIStyle.NetExplorer:
                default:
                    // Color.Empty means no border. A hot theme border is used when the item is
                    // enabled, hovered or focused, and not in design mode; a dark grey border is
                    // used when it is disabled.
                    System.Drawing.Color borderColor = System.Drawing.Color.Empty;
                    if( this.IsEnabled )
                    {
                        if( ( this.HasMouseOver || this.Focused ) && ( !this.DesignMode ) )
                        {
                            borderColor = e.SmartPaint.GetColorFromTheme( Xceed.SmartUI.UIStyle.ThemeColor.ButtonCheckedHotBorder );
                        }
                    }
                    else
                    {
                        borderColor = System.Drawing.SystemColors.ControlDark;
                    }

                    if( borderColor != System.Drawing.Color.Empty )
                    {
                        e.SmartPaint.DrawRectangle( borderColor, textBoxBounds );
                    }
                    innerTextBoxBounds.Inflate( 1, 1 );
                    break;
            }

            System.Drawing.Color bgColor = this.VirtualTextBox.BackColor;

            // A disabled item fills with the system Control colour instead of the text box's
            // BackColor.
            if( !this.IsEnabled )
            {
                bgColor = System.Drawing.SystemColors.Control;
            }

            e.SmartPaint.FillRectangle( bgColor, innerTextBoxBounds );

            // The virtual text box sits 4 pixels in from each side and is vertically centred at
            // its preferred height. Example: box height 27 and preferred height 20 give a top
            // offset of 3.
            this.SetVirtualControlBounds( new System.Drawing.Rectangle( textBoxBounds.Left + 4, textBoxBounds.Top + ( textBoxBounds.Height - this.VirtualTextBox.PreferredHeight ) / 2, textBoxBounds.Width - 8, this.VirtualTextBox.PreferredHeight ) );

            // Paint the Caption
            System.Drawing.Rectangle captionBounds = new System.Drawing.Rectangle( e.Bounds.X, e.Bounds.Y, captionSize.Width, e.Bounds.Height );
            // The caption spans the full item height with the measured caption width, which is
            // zero if it was dropped above.
            this.PaintCaption( captionBounds, e );
        }

        protected override System.Drawing.Size CalculateSize( System.Drawing.Graphics graphics, System.Drawing.Font font, System.Drawing.StringFormat format )
        {
            // Width starts at 100 and height at the font height rounded up, plus 4. Checked
            // arithmetic throws OverflowException instead of wrapping.
            System.Drawing.Size size = new System.Drawing.Size( 100, checked( ( int )System.Math.Ceiling( font.GetHeight( graphics ) ) ) );
            size.Height = checked( size.Height + 4 );

            System.Drawing.Size captionSize = this.SizeNeededForCaption( graphics, font, format );
            size.Width = checked( size.Width + captionSize.Width );
            size.Height = System.Math.Max( size.Height, captionSize.Height );
            // Height also covers the caption and preferred height + 7, so the box drawn in
            // PaintForeground fits.
            size.Height = System.Math.Max( size.Height, checked( this.VirtualTextBox.PreferredHeight + 7 ) );

            // A set Width replaces the whole computed width, caption included; the height is still
            // computed.
            if( this.Width != -1 )
                size.Width = this.Width;

            return size;
        } // CalculateSize( System.Drawing.Graphics graphics, System.Drawing.Font font, System.Drawing.StringFormat format )
    }
}
