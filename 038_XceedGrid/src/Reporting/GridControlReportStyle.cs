/*
 * Extends the grid report style with two optional row styles, one for a GridControl's fixed header
 * rows and one for its fixed footer rows. Each is kept in the inherited Properties collection
 * under a private static key object. The collection is filled lazily by the public getter, queried
 * by the Is...Defined property and cleared by Reset. A paired Xml... property lets XML
 * serialization see only styles that were actually set. Obsolete RowLayout members remain as inert
 * stubs, and KeepTogether and PageBreak are re-declared only to hide them from designers while
 * passing values to the base class.
 */
namespace Xceed.Grid.Reporting
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    using System.Drawing.Printing;
    using System.Resources;
    using Xceed.Grid.Reporting.Design;

    using System.Xml;
    using System.Xml.Serialization;

    #endregion

    /// <summary>
    /// Adds no fields of its own, so all state lives in the base class, including the two row
    /// styles stored in Properties.
    /// </summary>
    public class GridControlReportStyle : GridReportStyle
    {
        #region Constructors

        public GridControlReportStyle()
            : base()
        {
        }

        /// <summary>
        /// Passes the source straight to the base copy constructor, so the clone holds whatever the
        /// base class copies, including any row styles it carries over from Properties.
        /// </summary>
        protected GridControlReportStyle( GridControlReportStyle gridControlReportStyle )
            : base( gridControlReportStyle )
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a GridControlReportStyle rather than a base instance, so a cloned style keeps
        /// the FixedHeaderRow and FixedFooterRow members.
        /// </summary>
        public override object Clone()
        {
            return new GridControlReportStyle( this );
        }

        #endregion
        #region Public Properties

        #region FixedFooterRow Property

        /// <summary>
        /// A private object instance used as a dictionary key; because it is compared by reference,
        /// no other key in Properties can clash with it.
        /// </summary>
        private static readonly object FixedFooterRowPropertyKey = new object();

        /// <summary>
        /// Gets the <see cref="Xceed.Grid.Reporting.RowReportStyle">RowReportStyle</see> used to customize the
        /// report style of the rows contained in a GridControl's
        /// <see cref="Xceed.Grid.GridControl.FixedFooterRows">FixedFooterRows</see> section.
        /// </summary>
        [Xceed.Grid.Reporting.Design.EndUserBrowsable( false )]
        [XmlIgnore]
        [Description( "The report style of the rows contained in a GridControl's FixedFooterRows section." )]
        [Category( "Appearance" )]
        [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public RowReportStyle FixedFooterRow
        {
            get
            {
                // The key's presence, not the value, means the footer style is defined;
                // IsFixedFooterRowDefined and the XML property both rely on this.
                if( this.Properties.Contains( GridControlReportStyle.FixedFooterRowPropertyKey ) )
                {
                    return ( RowReportStyle )this.Properties[ GridControlReportStyle.FixedFooterRowPropertyKey ];
                }
                else
                {
                    // Reading the property creates and stores a default style, so even a plain
                    // read, such as a designer showing the value, makes IsFixedFooterRowDefined
                    // true from then on and causes XmlFixedFooterRow to emit it.
                    RowReportStyle newRowReportStyle = new RowReportStyle();
                    this.Properties[ GridControlReportStyle.FixedFooterRowPropertyKey ] = newRowReportStyle;
                    return newRowReportStyle;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the
        /// <see cref="Xceed.Grid.Reporting.RowReportStyle">RowReportStyle</see>
        /// used to customize the report style of the rows contained in a GridControl's
        /// <see cref="Xceed.Grid.GridControl.FixedFooterRows">FixedFooterRows</see> section has been
        /// set.
        /// </summary>
        [Browsable( false )]
        public bool IsFixedFooterRowDefined
        {
            get
            {
                // Checks only the key and never calls the getter, so asking whether the style is
                // defined does not define it.
                return this.Properties.Contains( GridControlReportStyle.FixedFooterRowPropertyKey );
            }
        }

        /// <summary>
        /// Resets the <see cref="Xceed.Grid.Reporting.RowReportStyle">RowReportStyle</see>
        /// used to customize the report style of the rows contained in a GridControl's
        /// <see cref="Xceed.Grid.GridControl.FixedFooterRows">FixedFooterRows</see> section to its default value.
        /// </summary>
        public void ResetFixedFooterRow()
        {
            // Removing the key returns the style to undefined, and the next read of FixedFooterRow
            // creates a fresh default instance; edits to the old instance are no longer seen
            // through this style.
            if( this.Properties.Contains( GridControlReportStyle.FixedFooterRowPropertyKey ) )
                this.Properties.Remove( GridControlReportStyle.FixedFooterRowPropertyKey );
        }

        /// <summary>
        /// Serialization-only view of FixedFooterRow, hidden from the property grid, editors and
        /// designer code, which instead use FixedFooterRow with its content serialization.
        /// </summary>
        [XmlElement( "FixedFooterRow" )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public RowReportStyle XmlFixedFooterRow
        {
            get
            {
                // Returns null when no style is set, so the getter does not create one. The
                // serializer then leaves out the null element rather than writing a default style.
                if( !this.IsFixedFooterRowDefined )
                    return null;

                return this.FixedFooterRow;
            }

            set
            {
                // A null assignment, or the value the serializer writes back when the element was
                // absent, undefines the style through ResetFixedFooterRow.
                if( value == null )
                {
                    this.ResetFixedFooterRow();
                }
                else
                {
                    // Stores the given instance itself, so later changes made through that
                    // reference show up in FixedFooterRow.
                    this.Properties[ GridControlReportStyle.FixedFooterRowPropertyKey ] = value;
                }
            }
        }

        #endregion

        #region FixedHeaderRow Property

        /// <summary>
        /// A separate key object for the header style, so the header and footer entries in
        /// Properties stay apart.
        /// </summary>
        private static readonly object FixedHeaderRowPropertyKey = new object();

        /// <summary>
        /// Gets the <see cref="Xceed.Grid.Reporting.RowReportStyle">RowReportStyle</see> used to customize the
        /// report style of the rows contained in a GridControl's
        /// <see cref="Xceed.Grid.GridControl.FixedHeaderRows">FixedHeaderRows</see> section.
        /// </summary>
        [Xceed.Grid.Reporting.Design.EndUserBrowsable( false )]
        [XmlIgnore]
        [Description( "The report style of the rows contained in a GridControl's FixedHeaderRows section." )]
        [Category( "Appearance" )]
        [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public RowReportStyle FixedHeaderRow
        {
            get
            {
                // Works like FixedFooterRow: the key's presence marks the header style as defined.
                if( this.Properties.Contains( GridControlReportStyle.FixedHeaderRowPropertyKey ) )
                {
                    return ( RowReportStyle )this.Properties[ GridControlReportStyle.FixedHeaderRowPropertyKey ];
                }
                else
                {
                    // The first read stores a new default style, making IsFixedHeaderRowDefined
                    // true even if nothing is changed on it.
                    RowReportStyle newRowReportStyle = new RowReportStyle();
                    this.Properties[ GridControlReportStyle.FixedHeaderRowPropertyKey ] = newRowReportStyle;
                    return newRowReportStyle;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether or not the <see cref="Xceed.Grid.Reporting.RowReportStyle">RowReportStyle</see>
        /// used to customize the report style of the rows contained in a GridControl's
        /// <see cref="Xceed.Grid.GridControl.FixedHeaderRows">FixedHeaderRows</see> section has been
        /// set.
        /// </summary>
        [Browsable( false )]
        public bool IsFixedHeaderRowDefined
        {
            get
            {
                return this.Properties.Contains( GridControlReportStyle.FixedHeaderRowPropertyKey );
            }
        }

        /// <summary>
        /// Resets the <see cref="Xceed.Grid.Reporting.RowReportStyle">RowReportStyle</see>
        /// used to customize the report style of the rows contained in a GridControl's
        /// <see cref="Xceed.Grid.GridControl.FixedHeaderRows">FixedHeaderRows</see> section to its default value.
        /// </summary>
        public void ResetFixedHeaderRow()
        {
            // After removal, XmlFixedHeaderRow returns null and FixedHeaderRow builds a new
            // default on its next read.
            if( this.Properties.Contains( GridControlReportStyle.FixedHeaderRowPropertyKey ) )
                this.Properties.Remove( GridControlReportStyle.FixedHeaderRowPropertyKey );
        }

        [XmlElement( "FixedHeaderRow" )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public RowReportStyle XmlFixedHeaderRow
        {
            get
            {
                // The check keeps serialization from creating a header style as a side effect of
                // writing XML.
                if( !this.IsFixedHeaderRowDefined )
                    return null;

                return this.FixedHeaderRow;
            }

            set
            {
                // The null path mirrors XmlFixedFooterRow, so a missing element leaves the header
                // style undefined.
                if( value == null )
                {
                    this.ResetFixedHeaderRow();
                }
                else
                {
                    this.Properties[ GridControlReportStyle.FixedHeaderRowPropertyKey ] = value;
                }
            }
        }

        #endregion

        #region RowLayout Obsolete Property

        /// <summary>
        /// Marked obsolete with the error flag, so any code using it fails to compile; it is kept
        /// only so the member still exists.
        /// </summary>
        [XmlIgnore]
        [Description( "Indicates how rows which surpass the available page width are printed." )]
        [Category( "Appearance" )]
        [Obsolete( "The RowLayout property is obsolete and has been replaced by the ReportSettings.ColumnLayout property.", true )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public RowLayout RowLayout
        {
            get
            {
                // Always reports PageSpanning, whatever was assigned before.
                return Xceed.Grid.Reporting.RowLayout.PageSpanning;
            }
            // The setter discards the value, so nothing is stored in Properties.
            set
            {
            }
        }

        [Obsolete( "The IsRowLayoutDefined property is obsolete and has been replaced by the ReportSettings.IsColumnLayoutDefined property.", true )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public bool IsRowLayoutDefined
        {
            get
            {
                // Always false, since RowLayout stores nothing that could be defined.
                return false;
            }
        }

        [Obsolete( "The ResetRowLayout method is obsolete and has been replaced by the ReportSettings.ResetColumnLayout method.", true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public void ResetRowLayout()
        {
        }

        /// <summary>
        /// Always returns false, so design-time serialization never writes RowLayout.
        /// </summary>
        [Obsolete( "The ShouldSerializeRowLayout property is obsolete and has been replaced by the ReportSettings.ShouldSerializeColumnLayout property.", true )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public bool ShouldSerializeRowLayout()
        {
            return false;
        }

        /// <summary>
        /// Unlike the other RowLayout members, this event is obsolete without the error flag, so
        /// code using it still compiles with a warning.
        /// </summary>
        [Description( "Raised when the value of the RowLayout property is changed" )]
        [Category( "Property Changed" )]
        [Obsolete( "The RowLayoutChanged event is obsolete." )]
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        public event EventHandler RowLayoutChanged;

        /// <summary>
        /// The error flag stops any derived class from calling or overriding this method at compile
        /// time.
        /// </summary>
        [Obsolete( "The OnRowLayoutChanged method is obsolete.", true )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        protected virtual void OnRowLayoutChanged( EventArgs e )
        {
            EventHandler temp = RowLayoutChanged;
        }

        #endregion

        #region KeepTogether Redefined Property

        /// <summary>
        /// Hides the base property with new so it stays out of the property grid, IntelliSense and
        /// generated designer code. Reads and writes still go to base.KeepTogether, so the
        /// behaviour is the same as the base class.
        /// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        public new bool KeepTogether
        {
            get
            {
                return base.KeepTogether;
            }
            set
            {
                base.KeepTogether = value;
            }
        }

        #endregion

        #region PageBreak Redefined Property

        /// <summary>
        /// Same hiding pattern as KeepTogether: values pass straight to base.PageBreak, and only
        /// the designer and editor visibility differs.
        /// </summary>
        [Browsable( false )]
        [EditorBrowsable( EditorBrowsableState.Never )]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
        new public PageBreak PageBreak
        {
            get
            {
                return base.PageBreak;
            }
            set
            {
                base.PageBreak = value;
            }
        }
        #endregion

        #endregion Public Properties
    }
}
