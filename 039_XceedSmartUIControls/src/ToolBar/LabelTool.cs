/*
 * A toolbar label built on Tool. It hides the inherited image and fore-color members from the
 * property grid, IntelliSense and designer serialization by redeclaring them, and every redeclared
 * accessor only forwards to the base, so stored values and behaviour are unchanged. It adds its
 * own Width, kept in the item's property store with -1 meaning "use the measured width". Setting
 * Width stores the value, recalculates the ideal size and then raises WidthChanged, in that order.
 * CalculateSize later reads that value back to replace the measured width, and PaintForeground
 * draws an optional image followed by the text, left-aligned.
 */
namespace Xceed.SmartUI.Controls.ToolBar {
    using System;
    using System.ComponentModel;
    using System.Drawing;

    #region LabelTool

    /// <summary>
    /// Represents a SmartItem designed to be used as a label tool for the SmartToolBar SmartControl.
    /// </summary>
    [Description( "Represents a SmartItem designed to be used as a label tool for the SmartToolBar SmartControl." )]
    public class LabelTool : Tool {

        #region CONSTRUCTORS

        public LabelTool( ) {
        }

        /// <summary>
        /// Each constructor only forwards to the matching Tool constructor, so no label-specific
        /// state is set up and Width starts at its -1 default.
        /// </summary>
        public LabelTool( String text )
            : base( text ) {
        }

        public LabelTool( int imageIndex )
            : base( imageIndex ) {
        }

        public LabelTool( String text, int imageIndex )
            : base( text, imageIndex ) {
        }

        #endregion

        #region DisabledImageIndex

        /// <summary>
        /// This and the following regions redeclare inherited members only to attach
        /// EditorBrowsable(Never), Browsable(false) and, on properties, hidden serialization; add
        /// and remove go straight to the base event, so a handler attached through either type
        /// lands on the same base event.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler DisabledImageIndexChanged {
            add {
                base.DisabledImageIndexChanged += value;
            }
            remove {
                base.DisabledImageIndexChanged -= value;
            }
        }

        /// <summary>
        /// DesignerSerializationVisibility.Hidden keeps the designer from writing this value into
        /// generated code; assigning it in code still sets the base property.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new int DisabledImageIndex {
            get {
                return base.DisabledImageIndex;
            }
            set {
                base.DisabledImageIndex = value;
            }
        }

        /// <summary>
        /// The override adds nothing but the attribute; it calls the base so the base event is
        /// still raised.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override void OnDisabledImageIndexChanged( EventArgs e ) {
            base.OnDisabledImageIndexChanged( e );
        }

        #endregion

        #region DownImageIndex

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler DownImageIndexChanged {
            add {
                base.DownImageIndexChanged += value;
            }
            remove {
                base.DownImageIndexChanged -= value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new int DownImageIndex {
            get {
                return base.DownImageIndex;
            }
            set {
                base.DownImageIndex = value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override void OnDownImageIndexChanged( EventArgs e ) {
            base.OnDownImageIndexChanged( e );
        }

        #endregion

        #region ForeColor

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler ForeColorChanged {
            add {
                base.ForeColorChanged += value;
            }
            remove {
                base.ForeColorChanged -= value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new Color ForeColor {
            get {
                return base.ForeColor;
            }
            set {
                base.ForeColor = value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new void ResetForeColor( ) {
            base.ResetForeColor( );
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        protected override void OnForeColorChanged( EventArgs e ) {
            base.OnForeColorChanged( e );
        }

        /// <summary>
        /// Returns the base default unchanged; the override exists only to carry the hiding
        /// attributes.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        protected override Color DefaultForeColor {
            get {
                return base.DefaultForeColor;
            }
        }

        /// <summary>
        /// Declared with new rather than override, so a call made through a Tool reference reaches
        /// the base method directly; this one only forwards to it.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        protected new bool ShouldSerializeForeColor( ) {
            return base.ShouldSerializeForeColor( );
        }

        #endregion

        #region Image

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler ImageChanged {
            add {
                base.ImageChanged += value;
            }
            remove {
                base.ImageChanged -= value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new Image Image {
            get {
                return base.Image;
            }
            set {
                base.Image = value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override void OnImageChanged( EventArgs e ) {
            base.OnImageChanged( e );
        }

        #endregion

        #region ImageIndex

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler ImageIndexChanged {
            add {
                base.ImageIndexChanged += value;
            }
            remove {
                base.ImageIndexChanged -= value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new int ImageIndex {
            get {
                return base.ImageIndex;
            }
            set {
                base.ImageIndex = value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override void OnImageIndexChanged( EventArgs e ) {
            base.OnImageIndexChanged( e );
        }

        #endregion

        #region OverForeColor

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler OverForeColorChanged {
            add {
                base.OverForeColorChanged += value;
            }
            remove {
                base.OverForeColorChanged -= value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new Color OverForeColor {
            get {
                return base.OverForeColor;
            }
            set {
                base.OverForeColor = value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        protected override void OnOverForeColorChanged( EventArgs e ) {
            base.OnOverForeColorChanged( e );
        }

        #endregion

        #region OverImageIndex

        [EditorBrowsable( EditorBrowsableState.Never )]
        [Browsable( false )]
        public new event EventHandler OverImageIndexChanged {
            add {
                base.OverImageIndexChanged += value;
            }
            remove {
                base.OverImageIndexChanged -= value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden ), Browsable( false )]
        public new int OverImageIndex {
            get {
                return base.OverImageIndex;
            }
            set {
                base.OverImageIndex = value;
            }
        }

        [EditorBrowsable( EditorBrowsableState.Never )]
        protected override void OnOverImageIndexChanged( EventArgs e ) {
            base.OnOverImageIndexChanged( e );
        }

        #endregion

        #region Width

        /// <summary>
        /// A unique object instance used as the key for Width in the item's property store, shared
        /// by all LabelTool instances since it is static.
        /// </summary>
        private static readonly Object WidthPropertyKey = new Object( );

        /// <summary>
        /// Unlike the forwarded events above, this is a field-like event of LabelTool itself,
        /// raised only through OnWidthChanged.
        /// </summary>
        [Category( "Property Changed" ),
        Description( "Raised when the value of the Width property is changed." ),
        Browsable( true )]
        public event EventHandler WidthChanged;

        /// <summary>
        /// Raises the WidthChanged event.
        /// </summary>
        /// <param name="e">
        /// An EventArgs that contains the event data.
        /// </param>
        protected virtual void OnWidthChanged( EventArgs e ) {
            // With no subscribers the event field is null and nothing is raised.
            if( WidthChanged != null )
                WidthChanged( this, e );
        }

        /// <summary>
        /// Gets or sets the width of this LabelTool.
        /// </summary>
        /// <value>
        /// The width of this LabelTool. The default is -1, which uses the preferred width.
        /// </value>
        /// <exception cref="System.ArgumentOutOfRangeException">
        /// The new value is less than -1.
        /// </exception>
        [Localizable( false ), Browsable( true ), MergableProperty(true),
        Description( "The width of the LabelTool." ),
        Category( "Appearance" ),
        DefaultValue( -1 )]
        public int Width {
            // Until a value has been stored, -1 is passed as the fallback, which matches
            // DefaultValue(-1).
            get {
                return ( int )GetPropertyValue( WidthPropertyKey, -1 );
            }
            set {
                // -1 is the only negative value accepted; for example -2 throws before anything is
                // stored. 0 is allowed and makes CalculateSize report a zero width.
                if( value < -1 )
                    throw new ArgumentOutOfRangeException( "Width", value, "Width must be greater than or equal to -1." );

                // Assigning the current value again does nothing: no recalculation and no event.
                if( this.Width != value ) {
                    SetPropertyValue( WidthPropertyKey, value );

                    // Recalculation comes after the store because CalculateSize reads Width back;
                    // the event is raised last, after the size has been recalculated.
                    this.CalculateIdealSize( );
                    this.OnWidthChanged( EventArgs.Empty );
                }
            }
        }

        #endregion

        #region OVERRIDES

        /// <summary>
        /// The drawing area starts 3 pixels from the left and is 3 pixels narrower, so its right
        /// edge is unchanged. With 80x20 bounds and a 16-pixel image, the image is drawn
        /// middle-left in (3,0,77,20) and the text then starts at x=19.
        /// </summary>
        protected override void PaintForeground( SmartItemPaintEventArgs e ) {
            Rectangle bounds = new Rectangle( 3, 0, e.Bounds.Width - 3, e.Bounds.Height );

            if( this.HasImage ) {
                e.SmartPaint.DrawImage( bounds, ContentAlignment.MiddleLeft );
                bounds.X += this.ImageSize.Width;
            }

            string text = Text;
            // The shortcut is appended after a single space only when it is non-empty and
            // ShowShortcut is on; "Find" with "Ctrl+F" is drawn as "Find Ctrl+F".
            if( this.ShortcutText.Length > 0 && this.ShowShortcut )
                text += " " + this.ShortcutText;

            e.SmartPaint.DrawString( text, bounds, ContentAlignment.MiddleLeft );
        }

        /// <summary>
        /// Only the width is replaced and the measured height is kept; with Width set to 120, the
        /// size is 120 wide whatever the text measures, and with -1 the base width is used.
        /// </summary>
        protected override Size CalculateSize( Graphics graphics, Font font, StringFormat format ) {
            Size size = base.CalculateSize( graphics, font, format );

            if( this.Width != -1 )
                size.Width = this.Width;

            return size;
        }

        #endregion
    }

    #endregion
}
