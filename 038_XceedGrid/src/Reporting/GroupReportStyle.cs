/*
 * Holds the report-printing settings for a grid group: borders, margins, row heights, page breaks,
 * collapse and keep-together flags, and nested styles for header, footer, group-manager and
 * summary rows. Each setting lives in the base class's Properties collection under a private
 * static key, and a missing entry means the default applies. Value settings follow one pattern:
 * the getter falls back to a default, the setter ignores a repeated value and raises a change
 * event, Reset removes the entry, and IsXDefined or ShouldSerializeX reports whether an entry
 * exists. Nested-style getters create and store a default object on first read. Xml-prefixed twins
 * feed XML serialization, where null stands for "not defined".
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Xml.Serialization;
using Xceed.Grid.Reporting.Design;

namespace Xceed.Grid.Reporting
{
   /// <summary>
   /// Keeps no instance fields of its own. Every setting is an entry in Properties, so state that
   /// the base class copies or inspects covers all of it.
   /// </summary>
   public class GroupReportStyle : GridElementReportStyle
   {
      #region Public Constructor

      /// <summary>
      /// A new instance has no entries for any of its keys, so each value getter returns its
      /// default until a setter or nested-style getter runs.
      /// </summary>
      public GroupReportStyle()
      {
      }

      #endregion

      #region Protected Constructor

      /// <summary>
      /// Adds nothing to the base copy constructor, which receives the source style. Any copying of
      /// Properties entries happens there.
      /// </summary>
      protected GroupReportStyle( GroupReportStyle groupReportStyle )
         : base( groupReportStyle )
      {
      }

      #endregion

      #region Methods

      #region Clone Method

      /// <summary>
      /// Goes through the protected copy constructor so that the result is a GroupReportStyle and
      /// not just the base type. Subclasses need their own override to keep their type.
      /// </summary>
      public override object Clone()
      {
         // return a copy of the GroupReportStyle object
         return new GroupReportStyle( this );
      }

      #endregion Clone Method

      #region TopBorder Property

      /// <summary>
      /// The key is a unique object instance shared by all GroupReportStyle objects. Only reference
      /// identity matters, so no other key in the collection can equal it.
      /// </summary>
      private static readonly object TopBorderPropertyKey = new object();

      [Description( "The report style of the group's top border." )]
      [Category( "Appearance" )]
      [TypeConverter( typeof( Design.ReportLineConverter ) )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [EndUserDisplayName( "Line Above" )]
      [EndUserGlobalBrowsable( false )]
      [XmlIgnore]
      public ReportLine TopBorder
      {
         // Reading this property has a side effect. On a fresh instance it stores a new
         // ReportLine, so IsTopBorderDefined turns true after the first read. Later reads return
         // that same stored object, so callers edit the border in place through it.
         get
         {
            // see if the property is contained in the Properties collection
            if( this.Properties.Contains( GroupReportStyle.TopBorderPropertyKey ) )
               // return the property value
               return ( ReportLine )this.Properties[ GroupReportStyle.TopBorderPropertyKey ];

            // create a new default ReportLine object
            ReportLine newReportLine = new ReportLine();
            // store the new default ReportLine object in the Properties collection
            this.Properties[ GroupReportStyle.TopBorderPropertyKey ] = newReportLine;

            // return the property value
            return newReportLine;
         }
      }

      /// <summary>
      /// Only checks whether an entry exists. A ReportLine that was merely created by reading
      /// TopBorder still counts as defined.
      /// </summary>
      [Browsable( false )]
      public bool IsTopBorderDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.TopBorderPropertyKey );
         }
      }

      /// <summary>
      /// Raises no event. Unlike the value settings, this property has no change event. A
      /// ReportLine obtained earlier stays usable but is no longer stored, and the next read of
      /// TopBorder creates a fresh default one.
      /// </summary>
      public void ResetTopBorder()
      {
         if( this.Properties.Contains( GroupReportStyle.TopBorderPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.TopBorderPropertyKey );
         }
      }

      /// <summary>
      /// Checks IsTopBorderDefined before reading TopBorder, because reading it first would create
      /// and store a ReportLine as a side effect. Example: on a fresh style where TopBorder was
      /// only read, all three IsDefined checks on the ReportLine are false, so this returns false
      /// and the border is not serialized.
      /// </summary>
      private bool ShouldSerializeTopBorder()
      {
         if( !this.IsTopBorderDefined )
            return false;
         ReportLine value = this.TopBorder;
         return value.IsDashStyleDefined || value.IsForeColorDefined || value.IsThicknessDefined;
      }

      /// <summary>
      /// Stands in for TopBorder during XML serialization, since TopBorder itself carries
      /// XmlIgnore. Null means the element is left out.
      /// </summary>
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [XmlElement( "TopBorder" )]
      public ReportLine XmlTopBorder
      {
         get
         {
            // Returns null unless the border has at least one defined sub-setting, so a lazily
            // created, untouched ReportLine produces no TopBorder element.
            if( !this.ShouldSerializeTopBorder() )
               return null;

            return this.TopBorder;
         }
         set
         {
            // A null from the deserializer or a caller clears the entry through ResetTopBorder
            // rather than storing null, so the TopBorder getter's cast never meets a null entry.
            if( value == null )
            {
               this.ResetTopBorder();
               return;
            }
            // Stores the given instance itself, replacing any ReportLine that callers may still
            // hold from an earlier TopBorder read.
            this.Properties[ GroupReportStyle.TopBorderPropertyKey ] = value;
         }
      }

      #endregion TopBorder Property

      #region BottomBorder Property

      /// <summary>
      /// Key for BottomBorder, which repeats the TopBorder scheme exactly with its own entry.
      /// </summary>
      private static readonly object BottomBorderPropertyKey = new object();

      [Description( "The report style of the group's bottom border." )]
      [Category( "Appearance" )]
      [TypeConverter( typeof( Design.ReportLineConverter ) )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [EndUserDisplayName( "Line Below" )]
      [EndUserGlobalBrowsable( false )]
      [XmlIgnore]
      public ReportLine BottomBorder
      {
         // Same lazy creation as TopBorder: the first read stores a new default ReportLine and
         // marks BottomBorder as defined.
         get
         {
            // see if the property is contained in the Properties collection
            if( this.Properties.Contains( GroupReportStyle.BottomBorderPropertyKey ) )
               // return the property value
               return ( ReportLine )this.Properties[ GroupReportStyle.BottomBorderPropertyKey ];

            // create a new default ReportLine object
            ReportLine newReportLine = new ReportLine();
            // store the new default ReportLine object in the Properties collection
            this.Properties[ GroupReportStyle.BottomBorderPropertyKey ] = newReportLine;

            // return the property value
            return newReportLine;
         }
      }

      [Browsable( false )]
      public bool IsBottomBorderDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.BottomBorderPropertyKey );
         }
      }

      /// <summary>
      /// Removes the entry without raising any event. The next BottomBorder read builds a new
      /// default line.
      /// </summary>
      public void ResetBottomBorder()
      {
         if( this.Properties.Contains( GroupReportStyle.BottomBorderPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.BottomBorderPropertyKey );
         }
      }

      /// <summary>
      /// The defined check must come first, because reading BottomBorder would otherwise store a
      /// new line just by asking whether to serialize it.
      /// </summary>
      private bool ShouldSerializeBottomBorder()
      {
         if( !this.IsBottomBorderDefined )
            return false;
         ReportLine value = this.BottomBorder;
         return value.IsDashStyleDefined || value.IsForeColorDefined || value.IsThicknessDefined;
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [XmlElement( "BottomBorder" )]
      public ReportLine XmlBottomBorder
      {
         get
         {
            // Null leaves out the BottomBorder element when no dash style, color or thickness has
            // been set on the line.
            if( !this.ShouldSerializeBottomBorder() )
               return null;

            return this.BottomBorder;
         }
         set
         {
            // Null resets the entry, and any other value is stored as the same instance.
            if( value == null )
            {
               this.ResetBottomBorder();
               return;
            }
            this.Properties[ GroupReportStyle.BottomBorderPropertyKey ] = value;
         }
      }

      #endregion BottomBorder Property

      #region Collapsed Property

      /// <summary>
      /// Key for Collapsed. A missing entry reads as false.
      /// </summary>
      private static readonly object CollapsedPropertyKey = new object();

      [Description( "Indicates if the group is collapsed when it is printed in the report." )]
      [Category( "Appearance" )]
      [EndUserGlobalBrowsable( false )]
      public bool Collapsed
      {
         // The && short-circuits, so the cast runs only when an entry exists. With no entry the
         // result is false without touching the collection.
         get
         {
            // return if the Collapsed property is contained in the Properties collection otherwise
            // return default value
            return this.Properties.Contains( GroupReportStyle.CollapsedPropertyKey )
               && ( bool )this.Properties[ GroupReportStyle.CollapsedPropertyKey ];
         }
         // Skips the write and the event only when an entry already holds the same value. With no
         // entry, setting false still stores false and raises CollapsedChanged even though the
         // visible value stays false, and from then on IsCollapsedDefined is true.
         set
         {
            if( this.Properties.Contains( GroupReportStyle.CollapsedPropertyKey )
               && ( bool )this.Properties[ GroupReportStyle.CollapsedPropertyKey ] == value )
               return;

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.CollapsedPropertyKey ] = value;

            // raise the CollapsedChanged event
            this.OnCollapsedChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsCollapsedDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.CollapsedPropertyKey );
         }
      }

      /// <summary>
      /// Raises CollapsedChanged only when an entry was actually removed, so resetting an undefined
      /// value stays silent.
      /// </summary>
      public void ResetCollapsed()
      {
         // remove the Collapsed property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.CollapsedPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.CollapsedPropertyKey );

            // raise the CollapsedChanged event
            this.OnCollapsedChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Follows the ShouldSerialize-plus-property naming that component-model designers look for.
      /// A stored false is still serialized, because the test is existence and not a comparison
      /// with the default.
      /// </summary>
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeCollapsed()
      {
         return this.IsCollapsedDefined;
      }

      [Description( "Raised when the value of the Collapsed property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler CollapsedChanged;

      // this is called when the CollapsedChanged event is raised
      protected virtual void OnCollapsedChanged( EventArgs e )
      {
         // Subclasses that override this must call the base method, or handlers attached to
         // CollapsedChanged never run.
         if( this.CollapsedChanged != null )
            this.CollapsedChanged( this, e );
      }

      #endregion Collapsed Property

      #region FooterRow Property

      /// <summary>
      /// Key for the footer-row style. The FooterRow, HeaderRow and GroupManagerRow entries each
      /// hold a separate RowReportStyle.
      /// </summary>
      private static readonly object FooterRowPropertyKey = new object();

      [EndUserBrowsable( false )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [Description( "The report style of the rows contained in a group's FooterRows section." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [XmlIgnore]
      public RowReportStyle FooterRow
      {
         // The first read stores a new RowReportStyle so that edits made through the returned
         // object persist. As a result, IsFooterRowDefined becomes true on any read.
         get
         {
            if( this.Properties.Contains( GroupReportStyle.FooterRowPropertyKey ) )
               return ( RowReportStyle )this.Properties[ GroupReportStyle.FooterRowPropertyKey ];

            RowReportStyle newRowReportStyle = new RowReportStyle();
            this.Properties[ GroupReportStyle.FooterRowPropertyKey ] = newRowReportStyle;

            return newRowReportStyle;
         }
      }

      [Browsable( false )]
      public bool IsFooterRowDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.FooterRowPropertyKey );
         }
      }

      /// <summary>
      /// Raises no event. A RowReportStyle held by a caller is detached, and the next FooterRow
      /// read creates a new one.
      /// </summary>
      public void ResetFooterRow()
      {
         if( this.Properties.Contains( GroupReportStyle.FooterRowPropertyKey ) )
            this.Properties.Remove( GroupReportStyle.FooterRowPropertyKey );
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [XmlElement( "FooterRow" )]
      public RowReportStyle XmlFooterRow
      {
         // Unlike the border twins, this checks only that an entry exists and not whether anything
         // inside it was set. A RowReportStyle created just by reading FooterRow is therefore
         // serialized.
         get
         {
            if( !this.IsFooterRowDefined )
               return null;

            return this.FooterRow;
         }
         set
         {
            // Null clears the entry through ResetFooterRow, and any other value replaces the
            // stored instance directly.
            if( value == null )
            {
               this.ResetFooterRow();
               return;
            }

            this.Properties[ GroupReportStyle.FooterRowPropertyKey ] = value;
         }
      }

      #endregion FooterRow Property

      #region HeaderRow Property

      /// <summary>
      /// Key for the header-row style, which follows the FooterRow scheme.
      /// </summary>
      private static readonly object HeaderRowPropertyKey = new object();

      [Description( "The report style of the rows contained in a group's HeaderRows section." )]
      [Category( "Appearance" )]
      [EndUserBrowsable( false )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [XmlIgnore]
      public RowReportStyle HeaderRow
      {
         // Creating and storing the default on first read keeps a single shared instance, so
         // changes made through HeaderRow stick.
         get
         {
            // see if the property is contained in the Properties collection
            if( this.Properties.Contains( GroupReportStyle.HeaderRowPropertyKey ) )
               // return the property value
               return ( RowReportStyle )this.Properties[ GroupReportStyle.HeaderRowPropertyKey ];

            // create a new default RowReportStyle object
            RowReportStyle newRowReportStyle = new RowReportStyle();
            // store the new default RowReportStyle object in the Properties collection
            this.Properties[ GroupReportStyle.HeaderRowPropertyKey ] = newRowReportStyle;

            // return the property value
            return newRowReportStyle;
         }
      }

      [Browsable( false )]
      public bool IsHeaderRowDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.HeaderRowPropertyKey );
         }
      }

      public void ResetHeaderRow()
      {
         if( this.Properties.Contains( GroupReportStyle.HeaderRowPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.HeaderRowPropertyKey );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [XmlElement( "HeaderRow" )]
      public RowReportStyle XmlHeaderRow
      {
         get
         {
            // Emits a HeaderRow element whenever an entry exists, even one that holds only
            // defaults.
            if( !this.IsHeaderRowDefined )
               return null;

            return this.HeaderRow;
         }
         set
         {
            // Null resets the entry, and any other instance is stored as given.
            if( value == null )
            {
               this.ResetHeaderRow();
               return;
            }

            this.Properties[ GroupReportStyle.HeaderRowPropertyKey ] = value;
         }
      }

      #endregion HeaderRow Property

      #region GroupManagerRow Property

      /// <summary>
      /// Key for the group-manager-row style, which follows the same lazy-creation scheme as
      /// HeaderRow.
      /// </summary>
      private static readonly object GroupManagerRowPropertyKey = new object();

      [Description( "The report style of the GroupManagerRows contained in the group." )]
      [Category( "Appearance" )]
      [EndUserBrowsable( false )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [XmlIgnore]
      public RowReportStyle GroupManagerRow
      {
         // Like HeaderRow, a read on a fresh instance stores a new RowReportStyle and marks the
         // setting as defined.
         get
         {
            // see if the property is contained in the Properties collection
            if( this.Properties.Contains( GroupReportStyle.GroupManagerRowPropertyKey ) )
               // return the property value
               return ( RowReportStyle )this.Properties[ GroupReportStyle.GroupManagerRowPropertyKey ];

            // create a new default RowReportStyle object
            RowReportStyle newRowReportStyle = new RowReportStyle();
            // store the new default RowReportStyle object in the Properties collection
            this.Properties[ GroupReportStyle.GroupManagerRowPropertyKey ] = newRowReportStyle;

            // return the property value
            return newRowReportStyle;
         }
      }

      [Browsable( false )]
      public bool IsGroupManagerRowDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.GroupManagerRowPropertyKey );
         }
      }

      public void ResetGroupManagerRow()
      {
         if( this.Properties.Contains( GroupReportStyle.GroupManagerRowPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.GroupManagerRowPropertyKey );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [XmlElement( "GroupManagerRow" )]
      public RowReportStyle XmlGroupManagerRow
      {
         get
         {
            // Null keeps the element out of the XML only when the entry is absent.
            if( !this.IsGroupManagerRowDefined )
               return null;

            return this.GroupManagerRow;
         }
         set
         {
            // Null resets the entry, and any other value is stored as given.
            if( value == null )
            {
               this.ResetGroupManagerRow();
               return;
            }

            this.Properties[ GroupReportStyle.GroupManagerRowPropertyKey ] = value;
         }
      }

      #endregion GroupManagerRow Property

      #region KeepTogether Property

      /// <summary>
      /// Key for KeepTogether. When absent, the value comes from the overridable
      /// DefaultKeepTogether.
      /// </summary>
      private static readonly object KeepTogetherPropertyKey = new object();

      [Description( "Indicates if the content of the group should be kept together when it is printed in a report." )]
      [Category( "Appearance" )]
      [EndUserGlobalBrowsable( false )]
      [EndUserDisplayName( "Avoid Splitting Groups" )]
      public bool KeepTogether
      {
         get
         {
            // A stored value wins over DefaultKeepTogether. Otherwise the virtual default is read
            // again on every call, so a subclass default takes effect with nothing stored.
            if( this.Properties.Contains( GroupReportStyle.KeepTogetherPropertyKey ) )
               return ( bool )this.Properties[ GroupReportStyle.KeepTogetherPropertyKey ];

            return this.DefaultKeepTogether;
         }
         set
         {
            // Same equality guard as Collapsed. With no entry, any assignment stores a value and
            // raises KeepTogetherChanged, including one equal to DefaultKeepTogether.
            if( this.Properties.Contains( GroupReportStyle.KeepTogetherPropertyKey )
               && ( bool )this.Properties[ GroupReportStyle.KeepTogetherPropertyKey ] == value )
               return;

            this.Properties[ GroupReportStyle.KeepTogetherPropertyKey ] = value;
            this.OnKeepTogetherChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// Overriding this changes what an undefined KeepTogether reads as, without adding an entry.
      /// ShouldSerializeKeepTogether ignores it and looks only at whether an entry exists.
      /// </summary>
      protected virtual bool DefaultKeepTogether
      {
         get
         {
            return false;
         }
      }

      [Browsable( false )]
      public bool IsKeepTogetherDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.KeepTogetherPropertyKey );
         }
      }

      public void ResetKeepTogether()
      {
         // Raises KeepTogetherChanged only if an entry was removed. After removal, the getter
         // returns DefaultKeepTogether.
         if( this.Properties.Contains( GroupReportStyle.KeepTogetherPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.KeepTogetherPropertyKey );
            this.OnKeepTogetherChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeKeepTogether()
      {
         return this.IsKeepTogetherDefined;
      }

      [Description( "Raised when the value of the KeepTogether property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler KeepTogetherChanged;

      // this is called when the KeepTogetherChanged event is raised
      protected virtual void OnKeepTogetherChanged( EventArgs e )
      {
         // Overrides must call the base method for KeepTogetherChanged subscribers to be notified.
         if( this.KeepTogetherChanged != null )
            this.KeepTogetherChanged( this, e );
      }

      #endregion KeepTogether Property

      #region SideMarginWidth Property

      /// <summary>
      /// One key serves both SideMarginWidth and the MarginWidth alias, so the two can never
      /// disagree.
      /// </summary>
      private static readonly object SideMarginWidthPropertyKey = new object();

      [Description( "The width of the group's margin, in hundredths of an inch." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Left Margin Width" )]
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Obsolete( "The MarginWidth property is obsolete and has been replaced by the SideMarginWidth property." )]
      public int MarginWidth
      {
         // Reads through SideMarginWidth and so gets the same value and default.
         get
         {
            return this.SideMarginWidth;
         }
         set
         {
            // Forwards to SideMarginWidth, which validates, stores and raises both change events.
            this.SideMarginWidth = value;
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Obsolete( "The IsMarginWidthDefined property is obsolete and has been "
         + "replaced by the IsSideMarginWidthDefined property." )]
      public bool IsMarginWidthDefined
      {
         get
         {
            // True exactly when IsSideMarginWidthDefined is true.
            return this.IsSideMarginWidthDefined;
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Obsolete( "The ResetMarginWidth method is obsolete and has been replaced by the ResetSideMarginWidth method." )]
      public void ResetMarginWidth()
      {
         // Resetting through the alias raises only SideMarginWidthChanged, because
         // ResetSideMarginWidth does not call OnMarginWidthChanged.
         this.ResetSideMarginWidth();
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Obsolete( "The ShouldSerializeMarginWidth method is obsolete and has been "
         + "replaced by the ShouldSerializeSideMarginWidth method." )]
      public bool ShouldSerializeMarginWidth()
      {
         // Gives the same answer as ShouldSerializeSideMarginWidth, since both test the shared
         // key.
         return this.IsSideMarginWidthDefined;
      }

      [Description( "Raised when the value of the MarginWidth property is changed" )]
      [Category( "Property Changed" )]
      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [Obsolete( "The MarginWidthChanged event is obsolete and has been replaced by the SideMarginWidthChanged event." )]
      public event EventHandler MarginWidthChanged;

      [EditorBrowsable( EditorBrowsableState.Never )]
      [Obsolete( "The OnMarginWidthChanged method is obsolete "
         + "and has been replaced by the OnSideMarginWidthChanged method." )]
      protected virtual void OnMarginWidthChanged( EventArgs e )
      {
         // Overrides must call the base method, or handlers on MarginWidthChanged stop firing.
         if( this.MarginWidthChanged != null )
            this.MarginWidthChanged( this, e );
      }

      /// <summary>
      /// Values are hundredths of an inch and must be zero or more. Unlike TopMargin, the fallback
      /// is a fixed constant, not a virtual property.
      /// </summary>
      [Description( "The width of the group's side margin, in hundredths of an inch." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Left Margin Width" )]
      [EndUserGlobalBrowsable( false )]
      public int SideMarginWidth
      {
         get
         {
            // return if the SideMarginWidth property is contained in the Properties 
            // collection otherwise return default value
            if( this.Properties.Contains( GroupReportStyle.SideMarginWidthPropertyKey ) )
               return ( int )this.Properties[ GroupReportStyle.SideMarginWidthPropertyKey ];

            // Ten hundredths of an inch, which is one tenth of an inch, applies whenever no entry
            // exists.
            return /* 1/10in */ 10;
         }
         set
         {
            // The equality guard runs before the range check. A stored value is never negative, so
            // a negative value always reaches the check below and throws.
            if( this.Properties.Contains( GroupReportStyle.SideMarginWidthPropertyKey )
               && ( int )this.Properties[ GroupReportStyle.SideMarginWidthPropertyKey ] == value )
               return;

            // check the validity of the passed in value
            if( value < 0 )
               throw new ArgumentOutOfRangeException( "SideMarginWidth",
                  value, "SideMarginWidth must be greater than or equal to zero." );

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.SideMarginWidthPropertyKey ] = value;

            // raise the MarginWidthChanged event
            this.OnMarginWidthChanged( EventArgs.Empty );

            // raise the SideMarginWidthChanged event
            this.OnSideMarginWidthChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsSideMarginWidthDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.SideMarginWidthPropertyKey );
         }
      }

      /// <summary>
      /// After removal the getter falls back to 10. The event fires only if an entry existed.
      /// </summary>
      public void ResetSideMarginWidth()
      {
         // remove the SideMarginWidth property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.SideMarginWidthPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.SideMarginWidthPropertyKey );

            // raise the SideMarginWidthChanged event
            this.OnSideMarginWidthChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeSideMarginWidth()
      {
         // Returns true even when the stored value is 10, because the test is existence and not a
         // comparison with 10.
         return this.IsSideMarginWidthDefined;
      }

      [Description( "Raised when the value of the SideMarginWidth property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler SideMarginWidthChanged;

      // this is called when the SideMarginWidthChanged event is raised
      protected virtual void OnSideMarginWidthChanged( EventArgs e )
      {
         // Overrides must call the base method for SideMarginWidthChanged subscribers to be
         // notified.
         if( this.SideMarginWidthChanged != null )
            this.SideMarginWidthChanged( this, e );
      }

      #endregion SideMarginWidth Property

      #region TopMargin Property

      /// <summary>
      /// Key for TopMargin, in hundredths of an inch. When absent, the value comes from
      /// DefaultTopMargin.
      /// </summary>
      private static readonly object TopMarginPropertyKey = new object();

      [Description( "The height of the group's top margin, in hundredths of an inch." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Margin Above" )]
      [EndUserGlobalBrowsable( false )]
      public int TopMargin
      {
         get
         {
            // see if the property is contained in the Properties collection
            // otherwise return default value
            if( this.Properties.Contains( GroupReportStyle.TopMarginPropertyKey ) )
               return ( int )this.Properties[ GroupReportStyle.TopMarginPropertyKey ];

            // Read on every call without an entry, so an override of DefaultTopMargin applies to
            // any style that has no stored top margin.
            return this.DefaultTopMargin;
         }
         set
         {
            // An equal stored value returns early. A negative value cannot match a stored one, so
            // it always reaches the range check and throws ArgumentOutOfRangeException before
            // anything changes.
            if( this.Properties.Contains( GroupReportStyle.TopMarginPropertyKey )
               && ( int )this.Properties[ GroupReportStyle.TopMarginPropertyKey ] == value )
               return;

            // check the validity of the passed in value
            if( value < 0 )
               throw new ArgumentOutOfRangeException( "TopMargin",
                  value, "TopMargin must be greater than or equal to zero." );

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.TopMarginPropertyKey ] = value;

            // raise the TopMarginChanged event
            this.OnTopMarginChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsTopMarginDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.TopMarginPropertyKey );
         }
      }

      /// <summary>
      /// Zero hundredths of an inch unless a subclass overrides it. The override affects only what
      /// the getter returns and not serialization.
      /// </summary>
      protected virtual int DefaultTopMargin
      {
         get
         {
            return 0;
         }
      }

      /// <summary>
      /// Only a removal raises TopMarginChanged, after which the getter returns DefaultTopMargin.
      /// </summary>
      public void ResetTopMargin()
      {
         // remove the TopMargin property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.TopMarginPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.TopMarginPropertyKey );

            // raise the TopMarginChanged event
            this.OnTopMarginChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeTopMargin()
      {
         return this.IsTopMarginDefined;
      }

      [Description( "Raised when the value of the TopMargin property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler TopMarginChanged;

      // this is called when the TopMarginChanged event is raised
      protected virtual void OnTopMarginChanged( EventArgs e )
      {
         // Overrides must call the base method, or TopMarginChanged handlers stop running.
         if( this.TopMarginChanged != null )
            this.TopMarginChanged( this, e );
      }

      #endregion TopMargin Property

      #region BottomMargin Property

      /// <summary>
      /// Key for BottomMargin, in hundredths of an inch. When absent, the value comes from
      /// DefaultBottomMargin.
      /// </summary>
      private static readonly object BottomMarginPropertyKey = new object();

      [Description( "The height of the group's bottom margin, in hundredths of an inch." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Margin Below" )]
      [EndUserGlobalBrowsable( false )]
      public int BottomMargin
      {
         get
         {
            // see if the property is contained in the Properties collection
            // otherwise return default value
            if( this.Properties.Contains( GroupReportStyle.BottomMarginPropertyKey ) )
               return ( int )this.Properties[ GroupReportStyle.BottomMarginPropertyKey ];

            // The virtual default is consulted on each read that finds no entry.
            return this.DefaultBottomMargin;
         }
         set
         {
            // Same order as TopMargin: the equality guard comes first, then negative values throw,
            // then the value is stored and BottomMarginChanged is raised.
            if( this.Properties.Contains( GroupReportStyle.BottomMarginPropertyKey )
               && ( int )this.Properties[ GroupReportStyle.BottomMarginPropertyKey ] == value )
               return;

            // check the validity of the passed in value
            if( value < 0 )
               throw new ArgumentOutOfRangeException( "BottomMargin",
                  value, "BottomMargin must be greater than or equal to zero." );

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.BottomMarginPropertyKey ] = value;

            // raise the BottomMarginChanged event
            this.OnBottomMarginChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsBottomMarginDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.BottomMarginPropertyKey );
         }
      }

      /// <summary>
      /// Zero unless overridden. The serialization check ignores this and tests only for an entry.
      /// </summary>
      protected virtual int DefaultBottomMargin
      {
         get
         {
            return 0;
         }
      }

      /// <summary>
      /// Removes the entry and raises BottomMarginChanged only when one was present.
      /// </summary>
      public void ResetBottomMargin()
      {
         // remove the BottomMargin property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.BottomMarginPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.BottomMarginPropertyKey );

            // raise the BottomMarginChanged event
            this.OnBottomMarginChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeBottomMargin()
      {
         return this.IsBottomMarginDefined;
      }

      [Description( "Raised when the value of the BottomMargin property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler BottomMarginChanged;

      // this is called when the BottomMarginChanged event is raised
      protected virtual void OnBottomMarginChanged( EventArgs e )
      {
         // Overrides must call the base method for BottomMarginChanged subscribers to be notified.
         if( this.BottomMarginChanged != null )
            this.BottomMarginChanged( this, e );
      }

      #endregion BottomMargin Property

      #region PageBreak Property

      /// <summary>
      /// Key for PageBreak. When absent, the value comes from DefaultPageBreak.
      /// </summary>
      private static readonly object PageBreakPropertyKey = new object();

      [Description( "Indicates when a page break should be applied." )]
      [Category( "Appearance" )]
      [EndUserGlobalBrowsable( false )]
      [EndUserDisplayName( "Insert Page Breaks" )]
      public PageBreak PageBreak
      {
         get
         {
            // return if the PageBreak property is contained in the Properties collection otherwise
            // return default value
            if( this.Properties.Contains( GroupReportStyle.PageBreakPropertyKey ) )
               return ( PageBreak )this.Properties[ GroupReportStyle.PageBreakPropertyKey ];

            // With no entry, each read returns DefaultPageBreak, which a subclass can change.
            return this.DefaultPageBreak;
         }
         set
         {
            // Enum values compare by their underlying number. The setter does no range check, so
            // any value cast to PageBreak is stored as given.
            if( this.Properties.Contains( GroupReportStyle.PageBreakPropertyKey )
               && ( PageBreak )this.Properties[ GroupReportStyle.PageBreakPropertyKey ] == value )
               return;

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.PageBreakPropertyKey ] = value;

            // raise the PageBreakChanged event
            this.OnPageBreakChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// None unless a subclass overrides it.
      /// </summary>
      protected virtual Xceed.Grid.Reporting.PageBreak DefaultPageBreak
      {
         get
         {
            return Xceed.Grid.Reporting.PageBreak.None;
         }
      }

      [Browsable( false )]
      public bool IsPageBreakDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.PageBreakPropertyKey );
         }
      }

      /// <summary>
      /// Raises PageBreakChanged only when an entry was removed.
      /// </summary>
      public void ResetPageBreak()
      {
         // remove the PageBreak property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.PageBreakPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.PageBreakPropertyKey );

            // raise the PageBreakChanged event
            this.OnPageBreakChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializePageBreak()
      {
         return this.IsPageBreakDefined;
      }

      [Description( "Raised when the value of the PageBreak property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler PageBreakChanged;

      // this is called when the PageBreakChanged event is raised
      protected virtual void OnPageBreakChanged( EventArgs e )
      {
         // Overrides must call the base method, or PageBreakChanged handlers never run.
         if( this.PageBreakChanged != null )
            this.PageBreakChanged( this, e );
      }

      #endregion PageBreak Property

      #region RowHeight Property

      /// <summary>
      /// Key for RowHeight, in hundredths of an inch, where 0 means rows size to their content.
      /// </summary>
      private static readonly object RowHeightPropertyKey = new object();

      [Description( "The height in hundredths of an inch of the rows contained in the group. "
         + "If set to 0, automatically sized to the row content." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Row Height" )]
      public int RowHeight
      {
         get
         {
            // see if the property is contained in the Properties collection
            // otherwise return default value
            if( this.Properties.Contains( GroupReportStyle.RowHeightPropertyKey ) )
               return ( int )this.Properties[ GroupReportStyle.RowHeightPropertyKey ];

            // With no entry the height is 0, the auto-size case named in the property description.
            return 0;
         }
         // Here the range check comes before the equality guard, so a negative value throws
         // whether or not an entry exists. Example: setting 0 on a fresh style stores 0 and raises
         // RowHeightChanged, although the getter already returned 0.
         set
         {
            // check the validity of the passed in value
            if( value < 0 )
               throw new ArgumentOutOfRangeException( "RowHeight",
                  value, "RowHeight must be greater than or equal to zero." );

            if( this.Properties.Contains( GroupReportStyle.RowHeightPropertyKey )
               && ( int )this.Properties[ GroupReportStyle.RowHeightPropertyKey ] == value )
               return;

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.RowHeightPropertyKey ] = value;

            // raise the RowHeightChanged event
            this.OnRowHeightChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsRowHeightDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.RowHeightPropertyKey );
         }
      }

      /// <summary>
      /// After removal RowHeight reads as 0 again. The event fires only if an entry existed.
      /// </summary>
      public void ResetRowHeight()
      {
         // remove the RowHeight property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.RowHeightPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.RowHeightPropertyKey );

            // raise the RowHeightChanged event
            this.OnRowHeightChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeRowHeight()
      {
         return this.IsRowHeightDefined;
      }

      [Description( "Raised when the value of the RowHeight property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler RowHeightChanged;

      // this is called when the RowHeightChanged event is raised
      protected virtual void OnRowHeightChanged( EventArgs e )
      {
         // Overrides must call the base method for RowHeightChanged subscribers to be notified.
         if( this.RowHeightChanged != null )
            this.RowHeightChanged( this, e );
      }

      #endregion RowHeight Property

      #region RowHeightExpansion Property

      /// <summary>
      /// Key for RowHeightExpansion. When absent, the value is NeverExpand.
      /// </summary>
      private static readonly object RowHeightExpansionPropertyKey = new object();

      [Description( "Indicates how the height of the rows in the group expands to their content." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Row Height Expansion" )]
      public RowHeightExpansion RowHeightExpansion
      {
         get
         {
            // return if the RowHeightExpansion property is contained in the Properties 
            // collection otherwise return default value
            if( this.Properties.Contains( GroupReportStyle.RowHeightExpansionPropertyKey ) )
               return ( RowHeightExpansion )this.Properties[ GroupReportStyle.RowHeightExpansionPropertyKey ];

            // A fixed fallback, with no virtual default a subclass could override.
            return RowHeightExpansion.NeverExpand;
         }
         set
         {
            // Repeated values return early. Any value cast to the enum, defined member or not, is
            // stored without checking and raises RowHeightExpansionChanged.
            if( this.Properties.Contains( GroupReportStyle.RowHeightExpansionPropertyKey )
               && ( RowHeightExpansion )this.Properties[ GroupReportStyle.RowHeightExpansionPropertyKey ] == value )
               return;

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.RowHeightExpansionPropertyKey ] = value;

            // raise the RowHeightExpansionChanged event
            this.OnRowHeightExpansionChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsRowHeightExpansionDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.RowHeightExpansionPropertyKey );
         }
      }

      /// <summary>
      /// Only a removal raises RowHeightExpansionChanged, and the getter then returns NeverExpand.
      /// </summary>
      public void ResetRowHeightExpansion()
      {
         // remove the RowHeightExpansion property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.RowHeightExpansionPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.RowHeightExpansionPropertyKey );

            // raise the RowHeightExpansionChanged event
            this.OnRowHeightExpansionChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeRowHeightExpansion()
      {
         return this.IsRowHeightExpansionDefined;
      }

      [Description( "Raised when the value of the RowHeightExpansion property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler RowHeightExpansionChanged;

      // this is called when the RowHeightExpansionChanged event is raised
      protected virtual void OnRowHeightExpansionChanged( EventArgs e )
      {
         // Overrides must call the base method, or RowHeightExpansionChanged handlers stop
         // running.
         if( this.RowHeightExpansionChanged != null )
            this.RowHeightExpansionChanged( this, e );
      }

      #endregion RowHeightExpansion Property

      #region RowHeightExpansionLimit Property

      /// <summary>
      /// Key for RowHeightExpansionLimit, in hundredths of an inch, where 0 means no limit.
      /// </summary>
      private static readonly object RowHeightExpansionLimitPropertyKey = new object();

      [Description( "The height limit, in hundredths of an inch, of the rows "
         + "contained in the group. A value of 0 indicates there is no height limit." )]
      [Category( "Appearance" )]
      [Editor( "Xceed.Grid.Reporting.Design.UnitValueEditor, Xceed.Grid.v4.3,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      [EndUserDisplayName( "Row Height Expansion Limit" )]
      public int RowHeightExpansionLimit
      {
         get
         {
            // see if the property is contained in the Properties collection
            // otherwise return default value
            if( this.Properties.Contains( GroupReportStyle.RowHeightExpansionLimitPropertyKey ) )
               return ( int )this.Properties[ GroupReportStyle.RowHeightExpansionLimitPropertyKey ];

            // With no entry the limit is 0, which the property description defines as unlimited.
            return 0;
         }
         // As with RowHeight, negative values throw before the equality guard. Example: setting
         // 150 stores a limit of one and a half inches and raises RowHeightExpansionLimitChanged,
         // and a second 150 does nothing.
         set
         {
            // check the validity of the passed in value
            if( value < 0 )
               throw new ArgumentOutOfRangeException( "RowHeightExpansionLimit",
                  value, "RowHeightExpansionLimit must by greater than or equal to 0." );

            if( this.Properties.Contains( GroupReportStyle.RowHeightExpansionLimitPropertyKey )
               && ( int )this.Properties[ GroupReportStyle.RowHeightExpansionLimitPropertyKey ] == value )
               return;

            // store the passed in value in the Properties collection
            this.Properties[ GroupReportStyle.RowHeightExpansionLimitPropertyKey ] = value;

            // raise the RowHeightExpansionLimitChanged event
            this.OnRowHeightExpansionLimitChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      public bool IsRowHeightExpansionLimitDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.RowHeightExpansionLimitPropertyKey );
         }
      }

      /// <summary>
      /// Removes the entry, so the limit reads as 0 again, and raises the event only when something
      /// was removed.
      /// </summary>
      public void ResetRowHeightExpansionLimit()
      {
         // remove the RowHeightExpansionLimit property from the Properties collection
         if( this.Properties.Contains( GroupReportStyle.RowHeightExpansionLimitPropertyKey ) )
         {
            this.Properties.Remove( GroupReportStyle.RowHeightExpansionLimitPropertyKey );

            // raise the RowHeightExpansionLimitChanged event
            this.OnRowHeightExpansionLimitChanged( EventArgs.Empty );
         }
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      public bool ShouldSerializeRowHeightExpansionLimit()
      {
         return this.IsRowHeightExpansionLimitDefined;
      }

      [Description( "Raised when the value of the RowHeightExpansionLimit property is changed" )]
      [Category( "Property Changed" )]
      public event System.EventHandler RowHeightExpansionLimitChanged;

      // this is called when the RowHeightExpansionLimitChanged event is raised
      protected virtual void OnRowHeightExpansionLimitChanged( EventArgs e )
      {
         // Overrides must call the base method for RowHeightExpansionLimitChanged subscribers to
         // be notified.
         if( this.RowHeightExpansionLimitChanged != null )
            this.RowHeightExpansionLimitChanged( this, e );
      }

      #endregion RowHeightExpansionLimit Property

      #region SummaryRow Property

      /// <summary>
      /// Key for the summary-row style, which holds a SummaryRowReportStyle rather than a plain
      /// RowReportStyle.
      /// </summary>
      private static readonly object SummaryRowPropertyKey = new object();

      [Description( "The report style of the SummaryRows contained in the group." )]
      [Category( "Appearance" )]
      [EndUserBrowsable( false )]
      [TypeConverter( "Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.3.Design,Version=4.3.20077.03500,"
      + "Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [XmlIgnore]
      public SummaryRowReportStyle SummaryRow
      {
         // The first read stores a new SummaryRowReportStyle and marks the setting as defined, so
         // edits made through the returned object persist.
         get
         {
            // see if the property is contained in the Properties collection
            if( this.Properties.Contains( GroupReportStyle.SummaryRowPropertyKey ) )
               // return the property value
               return ( SummaryRowReportStyle )
                  this.Properties[ GroupReportStyle.SummaryRowPropertyKey ];

            // create a new default SummaryRowReportStyle object
            SummaryRowReportStyle newSummaryRowReportStyle = new SummaryRowReportStyle();
            // store the new default SummaryRowReportStyle object in the Properties collection
            this.Properties[ GroupReportStyle.SummaryRowPropertyKey ] = newSummaryRowReportStyle;

            // return the property value
            return newSummaryRowReportStyle;
         }
      }

      [Browsable( false )]
      public bool IsSummaryRowDefined
      {
         get
         {
            return this.Properties.Contains( GroupReportStyle.SummaryRowPropertyKey );
         }
      }

      /// <summary>
      /// Raises no event. The next SummaryRow read creates a fresh default style.
      /// </summary>
      public void ResetSummaryRow()
      {
         if( this.Properties.Contains( GroupReportStyle.SummaryRowPropertyKey ) )
            this.Properties.Remove( GroupReportStyle.SummaryRowPropertyKey );
      }

      [Browsable( false )]
      [EditorBrowsable( EditorBrowsableState.Never )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      [XmlElement( "SummaryRow" )]
      public SummaryRowReportStyle XmlSummaryRow
      {
         get
         {
            // Serializes the summary-row style whenever an entry exists, including one created
            // only by reading SummaryRow.
            if( !this.IsSummaryRowDefined )
               return null;

            return this.SummaryRow;
         }
         set
         {
            // Null resets the entry, and any other instance replaces the stored one directly.
            if( value == null )
            {
               this.ResetSummaryRow();
               return;
            }

            this.Properties[ GroupReportStyle.SummaryRowPropertyKey ] = value;
         }
      }
      #endregion SummaryRow Property

      #endregion Methods
   }
}
