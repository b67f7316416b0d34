/*
 * Implements a combobox editor whose list is a dropdown grid, filled from a bound data source or
 * from the Items collection. The chosen row is kept as one DataRow reference, and SelectedIndex,
 * SelectedItem and SelectedValue are all derived from it. Most settings live in the inherited
 * property bag under private static keys and fall back to overridable Default members when absent.
 * Setting SelectedIndex goes through SetSelectedIndexCore, which updates that row, aligns the
 * grid, rewrites the text from DisplayFormat and QueryItemText, then raises the index, item and
 * value events. EndInit builds the grid columns from the ColumnInfo list and re-derives the
 * selection from the current text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Viewers;
using Xceed.UI;


namespace Xceed.Editors
{
   /// <summary>
   /// A WinTextBox with a drop-down side button whose dropdown is a GridControl (a ListBoxGrid by
   /// default). The text area shows the selected row formatted through DisplayFormat. Each property
   /// below follows the same scheme: a private static key in the inherited property bag, a Default
   /// member used while the key is absent, a Reset method, a ShouldSerialize method for the
   /// designer, and a Changed event stored in Events under its own key.
   /// </summary>
   [DefaultEvent( "SelectedItemChanged" )]
   [DefaultProperty( "SelectedItem" )]
   [ToolboxBitmap( typeof( GridControl ), "Xceed.Editors.WinComboBox.bmp" )]
   [Designer( "Xceed.Editors.Design.WinComboBoxDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
   [ToolboxItem( true )]
   public class WinComboBox : WinTextBox
   {
      #region Associated types

      /// <summary>
      /// Chooses how the Find overloads compare text: matched at the start, at the end, anywhere
      /// inside, or as the whole string.
      /// </summary>
      public enum SearchPattern
      {
         StartsWith,
         EndsWith,
         Contains,
         /// <summary>
         /// In the column-based Find overload this value falls into the default branch, so it
         /// compares the whole string, and so does any value outside the other three.
         /// </summary>
         Exact
      }

      #endregion Associated types

      #region Constructors

		/// <summary>
		/// A constructor used by the InitializeComponent method generated  
		/// by the visual designers of Visual Studio.NET.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      public WinComboBox( Type callerType, EnhancedBorderStyle borderStyle ) : base( callerType, borderStyle )
      {
         // Creates and registers the drop-down side button. Every constructor except the copy
         // constructor runs this before anything else, so the button exists before data binding or
         // formatting is applied.
         this.Initialize();
      }

      /// <summary>
      /// Designer-only overload that binds at construction time. ValueMember is set before the data
      /// binding, so it is already known when the grid columns are created.
      /// </summary>
      [EditorBrowsable( EditorBrowsableState.Never )]
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      public WinComboBox( Type callerType, EnhancedBorderStyle borderStyle, object dataSource, string dataMember, string valueMember ) : base( callerType, borderStyle )
      {
         // Initialize must come first: InitializeDataBinding touches DropDownControl and the
         // property bag, and both must already be set up.
         this.Initialize();
         this.InitializeDataBinding( dataSource, dataMember, valueMember );
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      public WinComboBox( Type callerType, EnhancedBorderStyle borderStyle, object dataSource, string dataMember, string valueMember, string displayFormat ) : base( callerType, borderStyle )
      {
         this.Initialize();
         this.InitializeDataBinding( dataSource, dataMember, valueMember );
         // DisplayFormat is stored before the column list is pruned, and the same string is then
         // parsed again to decide which ColumnInfo entries survive. displayFormat must not be null
         // here, because InitializeColumnInfoList calls IndexOf on it directly.
         this.DisplayFormat = displayFormat;
         this.InitializeColumnInfoList( displayFormat );
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      public WinComboBox( Type callerType, EnhancedBorderStyle borderStyle, object dataSource, string dataMember, string valueMember, string imageMember, ImagePosition imagePosition, Size imageSize, string displayFormat ) : base( callerType, borderStyle )
      {
         this.Initialize();
         this.InitializeDataBinding( dataSource, dataMember, valueMember );
         this.DisplayFormat = displayFormat;
         // The image settings are stored before InitializeColumnInfoList runs, so the column named
         // by ImageMember is kept even when DisplayFormat does not mention it.
         this.ImageMember = imageMember;
         this.ImagePosition = imagePosition;
         this.ImageSize = imageSize;
         this.InitializeColumnInfoList( displayFormat );
         // Runs last because it needs the column named by ImageMember to still exist, and it reads
         // ImageSize and ImagePosition, which are set just above.
         this.InitializeDropDownImageColumn();
      }

		/// <summary>
		/// Initializes a new instance of the WinComboBox class.
		/// </summary>
		public WinComboBox()
      {
         // The parameterless path adds only the drop-down button; columns, items and binding are
         // supplied later, usually between BeginInit and EndInit.
         this.Initialize();
      }

      public WinComboBox( EnhancedBorderStyle borderStyle )
      {
         this.Initialize();
         // The border style is applied after Initialize, so it overrides whatever the base
         // constructor chose.
         this.BorderStyle = borderStyle;
      }

      /// <summary>
      /// Public form of the designer overload above. It binds to dataSource/dataMember and records
      /// valueMember, without any column pruning.
      /// </summary>
      public WinComboBox( object dataSource, string dataMember, string valueMember )
      {
         this.Initialize();
         this.InitializeDataBinding( dataSource, dataMember, valueMember );
      }

      /// <summary>
      /// Binds, then keeps only the columns named between percent pairs in displayFormat, plus the
      /// ValueMember column (hidden) and the ImageMember column.
      /// </summary>
      public WinComboBox( object dataSource, string dataMember, string valueMember, string displayFormat )
      {
         this.Initialize();
         this.InitializeDataBinding( dataSource, dataMember, valueMember );
         this.DisplayFormat = displayFormat;
         this.InitializeColumnInfoList( displayFormat );
      }

      /// <summary>
      /// Full overload: binds, formats, keeps the image column, and turns that column into an image
      /// cell column placed first or last according to imagePosition.
      /// </summary>
      public WinComboBox( object dataSource, string dataMember, string valueMember, string imageMember, ImagePosition imagePosition, Size imageSize, string displayFormat )
      {
         this.Initialize();
         this.InitializeDataBinding( dataSource, dataMember, valueMember );
         this.DisplayFormat = displayFormat;
         this.ImageMember = imageMember;
         this.ImagePosition = imagePosition;
         this.ImageSize = imageSize;
         this.InitializeColumnInfoList( displayFormat );
         this.InitializeDropDownImageColumn();
      }

		/// <summary>
		/// Initializes a new instance of the WinComboBox class
		/// as a copy of another WinComboBox.
		/// </summary>
		/// <param name="template">An existing WinComboBox instance that is copied.</param>
		protected WinComboBox( WinComboBox template ) : base( template )
      {
         // Copy constructor used by Clone. The base constructor copies the general editor state.
         // Here the ColumnInfo entries are rebuilt so that each one points at a column in this
         // copy's grid instead of the template's grid.
         ListBoxGrid listBoxGrid = this.DropDownControl as ListBoxGrid;

         if( template.m_columnInfoList != null )
         {
            this.m_columnInfoList = new ColumnInfoList( this );

            for( int i = 0, count = template.m_columnInfoList.Count; i < count; i++ )
            {
               ColumnInfo columnInfo = template.m_columnInfoList[ i ];

               Xceed.Grid.Column column = null;

               // The matching column is picked by the template column's Index, so the copy's grid
               // is expected to keep the template's column order. An entry with no column, or a
               // grid that is not a ListBoxGrid, gets a null column.
               if( ( listBoxGrid != null ) && ( columnInfo.Column != null ) )
               {
                  column = listBoxGrid.Columns[ columnInfo.Column.Index ];
               }

               this.m_columnInfoList.ArrayAdd( new ColumnInfo( columnInfo, column ) ); ;
            }
         }

         // The selection is carried over by position, not by reference: the template's selected
         // index is looked up in this control's own DataRows.
         int selectedIndex = template.SelectedIndex;

         if( selectedIndex != -1 )
         {
            // Assigned directly to the field, so no selection events fire while the copy is being
            // built.
            this.m_selectedRow = this.DropDownControl.DataRows[ selectedIndex ];
         }
      }

		/// <summary>
		/// Builds the drop-down button between SuspendLayout and ResumeLayout, so adding it to
		/// SideButtons triggers only one layout pass.
		/// </summary>
		private void Initialize()
		{
			// Suspend layout to optimize performances.
         this.SuspendLayout();

         // The button is created for this control's runtime type, so a subclass gets a button tied
         // to the subclass.
         WinButton button = new WinButton( this.GetType() );

         // The defaults, including the GrowOnly sizing set by the override in this class, are
         // applied before the button is added and before it becomes the DropDownButton.
         this.SetDropDownButtonDefaults( button );
         this.SideButtons.Add( button );
         this.DropDownButton = button;

			this.ResumeLayout();
		}

      /// <summary>
      /// ValueMember is recorded before the data binding, so anything that reacts to the new
      /// binding can already see which field supplies SelectedValue.
      /// </summary>
      private void InitializeDataBinding( object dataSource, string dataMember, string valueMember )
      {
         this.ValueMember = valueMember;
         this.SetDataBinding( dataSource, dataMember );
      }

      /// <summary>
      /// Collects every name written between a pair of percent signs, then prunes the column list.
      /// Trace for "%Name% - %Code%": the first '%' is at 0, the pair (0,5) yields "Name", the pair
      /// (9,14) yields "Code", and the search after index 15 finds nothing, so the loop ends. An
      /// adjacent "%%" yields an empty name.
      /// </summary>
      private void InitializeColumnInfoList( string displayFormat )
      {
         ArrayList displayNameList = new ArrayList();

         int previousPercent = 0;
         int nextPercent = displayFormat.IndexOf( '%' );

         while( nextPercent != -1 )
         {
            // previousPercent now points just after an opening '%'. The following IndexOf finds
            // the closing one. If no closing '%' exists, the trailing text is ignored and the loop
            // stops.
            previousPercent = nextPercent + 1;
            nextPercent = displayFormat.IndexOf( '%', previousPercent );

            if( nextPercent != -1 )
            {
               displayNameList.Add( displayFormat.Substring( previousPercent, nextPercent - previousPercent ) );
               previousPercent = nextPercent + 1;
               nextPercent = displayFormat.IndexOf( '%', previousPercent );
            }
         }

         string valueMember = this.ValueMember;
         string imageMember = this.ImageMember;

         // Walks backwards so that RemoveAt(i) only shifts entries that have already been visited.
         for( int i = this.Columns.Count - 1; i > -1; i-- )
         {
            string columnName = this.Columns[ i ].Name;

            if( !displayNameList.Contains( columnName ) )
            {
               // The ValueMember column is kept but hidden, because SelectedValue and the
               // SelectedValue setter look it up by name in the grid's columns.
               if( columnName == valueMember )
               {
                  this.Columns[ columnName ].Visible = false;
               }
               else if( columnName != imageMember )
               {
                  // Any column that is not displayed, not the value column and not the image
                  // column is dropped from the ColumnInfo list. If ImageMember is empty, a column
                  // with an empty name would also be kept.
                  this.Columns.RemoveAt( i );
               }
            }
         }
      }

      /// <summary>
      /// Turns the ImageMember column of the dropdown grid into an image column. It does nothing
      /// when the dropdown is not a ListBoxGrid or when no column has that name.
      /// </summary>
      private void InitializeDropDownImageColumn()
      {
         ListBoxGrid listBoxGrid = this.DropDownControl as ListBoxGrid;

         if( listBoxGrid == null )
            return;

         Xceed.Grid.Column imageColumn = listBoxGrid.Columns[ this.ImageMember ];

         if( imageColumn == null )
            return;

         ImageViewer imageViewer = new ImageViewer();

         imageViewer.ImageSize = this.ImageSize;

         // One pixel wider than the image; for example, a 16-pixel ImageSize gives a 17-pixel
         // column.
         imageColumn.Width = ( this.ImageSize.Width + 1 );

         if( this.ImagePosition == Editors.ImagePosition.Right )
         {
            // A VisibleIndex equal to the column count puts the image column after every other
            // column. Any other position, including None, puts it first.
            imageColumn.VisibleIndex = listBoxGrid.Columns.Count;
         }
         else
         {
            imageColumn.VisibleIndex = 0;
         }

         // The viewer is sized from ImageSize before it is attached, so cells are drawn at that
         // size from their first paint.
         imageColumn.CellViewerManager = imageViewer;
      }

      #endregion Constructors

      #region AllowFreeText Property

      /// <summary>
      /// Keys into the inherited Events and Properties stores. They are static, so every instance
      /// uses the same key objects.
      /// </summary>
      private static readonly object AllowFreeTextChangedEventKey = new object();
      private static readonly object AllowFreeTextKey = new object();

      [Category( "Behavior" )]
      [Description( "Indicates if text other than combobox values can be entered into the combobox." )]
      public bool AllowFreeText
      {
         // Reads the stored flag only when the key is defined; otherwise it falls back to
         // DefaultAllowFreeText, which is true unless a subclass overrides it.
         get
         {
            if( this.IsPropertyDefined( AllowFreeTextKey ) )
               return (bool)this.Properties[ AllowFreeTextKey ];

            return DefaultAllowFreeText;
         }
         set
         {
            // Compares against the stored value, not the effective one. When nothing is stored the
            // comparison is against null, so setting the default on a fresh control still runs the
            // rest of the setter and raises the event.
            if( value.Equals( this.GetPropertyValue( AllowFreeTextKey ) ) )
               return;

            // Only non-default values are kept in the bag, which is what
            // ShouldSerializeAllowFreeText relies on.
            if( value == this.DefaultAllowFreeText )
            {
               this.RemovePropertyValue( AllowFreeTextKey );
            }
            else
            {
               this.Properties[ AllowFreeTextKey ] = value;
            }

            if( value )
            {
               this.TextBoxArea.ReadOnly = false;
               this.TextBoxArea.HideCaret = false;
            }
            else
            {
               // The back color is captured before ReadOnly is set and written back through
               // SetBackColorCore afterwards, so a read-only text area keeps the color it had
               // while editable.
               Color backColor = this.TextBoxArea.BackColor;

               this.TextBoxArea.ReadOnly = true;
               // With free text off, the text area accepts no typing and shows no caret; its text
               // then comes only from SynchTextBoxArea.
               this.TextBoxArea.HideCaret = true;
               this.TextBoxArea.SetBackColorCore( backColor );
            }

            // Repaints the text area so the change in caret and read-only state shows at once,
            // before listeners run.
            this.TextBoxArea.Invalidate();

            this.OnAllowFreeTextChanged( EventArgs.Empty );
         }
      }

      [Description( "Raised when the value of the AllowFreeText property is changed." )]
      [Category( "Property Changed")]
      public event EventHandler AllowFreeTextChanged
      {
         add
         {
            this.Events.AddHandler( AllowFreeTextChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( AllowFreeTextChangedEventKey, value );
         }
      }

      /// <summary>
      /// Goes through the setter, so the text area state is applied again and AllowFreeTextChanged
      /// is raised even if the flag was already at its default.
      /// </summary>
      public void ResetAllowFreeText()
      {
         this.AllowFreeText = this.DefaultAllowFreeText;
      }

      protected virtual bool DefaultAllowFreeText
      {
         get
         {
            return true;
         }
      }

      protected virtual void OnAllowFreeTextChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.AllowFreeTextChangedEventKey, e );
      }

      private bool ShouldSerializeAllowFreeText()
      {
         // Compares the effective value with the default instead of checking the key, so an
         // explicitly stored default value is not serialized.
         return ( this.AllowFreeText != this.DefaultAllowFreeText );
      }

      #endregion AllowFreeText Property

      #region Columns Property

      [Category( "Data" )]
      [Description( "The collection of the columns contained in the WinComboBox." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      public ColumnInfoList Columns
      {
         get
         {
            // Created lazily and owned by this control, so reading Columns on a new control never
            // returns null.
            if( this.m_columnInfoList == null )
            {
               this.m_columnInfoList = new ColumnInfoList( this );
            }

            return this.m_columnInfoList;
         }
      }

      #endregion Columns Property

      #region ColumnWidthAdjustment Property

      private static readonly object ColumnWidthAdjustmentPropertyKey = new object();
      private static readonly object ColumnWidthAdjustmentChangedEventKey = new object();

      protected internal virtual ColumnWidthAdjustment DefaultColumnWidthAdjustment
      {
         get
         {
            // By default the last column of the dropdown is stretched; a subclass can return
            // another value.
            return Editors.ColumnWidthAdjustment.ExtendLastColumn;
         }
      }

      public void ResetColumnWidthAdjustment()
      {
         // Raises ColumnWidthAdjustmentChanged only when a stored value is actually removed, so
         // resetting an unset property is silent.
         if( this.IsPropertyDefined( ColumnWidthAdjustmentPropertyKey ) )
         {
            this.RemovePropertyValue( ColumnWidthAdjustmentPropertyKey );

            this.OnColumnWidthAdjustmentChanged( EventArgs.Empty );
         }
      }

      private bool ShouldSerializeColumnWidthAdjustment()
      {
         return this.IsPropertyDefined( ColumnWidthAdjustmentPropertyKey );
      }

      [Category("Property Changed")]
      [Description("Raised when the value of the ColumnWidthAdjustment property is changed.")]
      public event EventHandler ColumnWidthAdjustmentChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ColumnWidthAdjustmentChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ColumnWidthAdjustmentChangedEventKey, value );
         }
      }

      protected virtual void OnColumnWidthAdjustmentChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ColumnWidthAdjustmentChangedEventKey, e );
      }

      [Category( "Appearance" )]
      [Description("Defines how the widths of the columns in the combobox's dropdown are adjusted.")]
      public ColumnWidthAdjustment ColumnWidthAdjustment
      {
         get
         {
            object o = this.GetPropertyValue( WinComboBox.ColumnWidthAdjustmentPropertyKey );

            if( o != null )
               return (ColumnWidthAdjustment)o;

            return this.DefaultColumnWidthAdjustment;
         }
         set
         {
            // An undefined enum value is not rejected: it resets the property, like assigning the
            // default, so only valid non-default values are ever stored.
            if ( ( !Enum.IsDefined( typeof( ColumnWidthAdjustment ), value ) ) || ( value == this.DefaultColumnWidthAdjustment ) )
            {
               this.ResetColumnWidthAdjustment();
            }
            else
            {
               // Skips storing and raising the event when the same non-default value is assigned
               // twice.
               if ( value.Equals( this.GetPropertyValue( WinComboBox.ColumnWidthAdjustmentPropertyKey ) ) )
                  return;

               this.Properties[ WinComboBox.ColumnWidthAdjustmentPropertyKey ] = value;

               this.OnColumnWidthAdjustmentChanged( EventArgs.Empty );
            }
         }
      }

      #endregion ColumnWidthAdjustment Property

      #region CompareType Property

      private static readonly object CompareTypeChangedEventKey = new object();
      private static readonly object CompareTypeKey = new object();

      /// <summary>
      /// Compares effective values, so CompareType is serialized only when it differs from
      /// DefaultCompareType.
      /// </summary>
      private bool ShouldSerializeCompareType()
      {
         return ( this.CompareType != this.DefaultCompareType );
      }

      public void ResetCompareType()
      {
         // Goes through the setter, so resetting also runs the default branch that clears ReadOnly
         // on the text area.
         this.CompareType = this.DefaultCompareType;
      }

      protected virtual CompareType DefaultCompareType
      {
         get
         {
            // Case-insensitive comparison is the default. CompareType holds flags that the Find
            // overloads test bit by bit.
            return CompareType.CaseInsensitive;
         }
      }

      [Category("Behavior")]
      [Description("Indicates how string representations of items contained in the combobox are considered.")]
      public CompareType CompareType
      {
         get
         {
            if( this.IsPropertyDefined( WinComboBox.CompareTypeKey ) )
            {
               return (CompareType)this.Properties[ WinComboBox.CompareTypeKey ];
            }

            return this.DefaultCompareType;
         }
         set
         {
            // As with AllowFreeText, the early return compares with the stored value, so assigning
            // the default while nothing is stored still raises CompareTypeChanged.
            if( value.Equals( this.GetPropertyValue( WinComboBox.CompareTypeKey ) ) )
               return;

            // Assigning the default removes any stored value and sets ReadOnly to false on the
            // text area. Non-default values are stored without touching the text area.
            if( value == this.DefaultCompareType )
            {
               if( this.IsPropertyDefined( WinComboBox.CompareTypeKey ) )
               {
                  this.RemovePropertyValue( WinComboBox.CompareTypeKey );
               }

               this.TextBoxArea.ReadOnly = false;
            }
            else
            {
               this.Properties[ WinComboBox.CompareTypeKey ] = value;
            }

            this.OnCompareTypeChanged( EventArgs.Empty );
         }
      }

      [Description( "Raised when the value of the CompareType property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler CompareTypeChanged
      {
         add
         {
            this.Events.AddHandler( CompareTypeChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( CompareTypeChangedEventKey, value );
         }
      }

      protected virtual void OnCompareTypeChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.CompareTypeChangedEventKey, e );
      }

      #endregion CompareType Property

      #region DataMember Property

      private static readonly object DataMemberChangedEventKey = new object();

      [Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
      [DefaultValue("")]
      [Category( "Data" )]
      [Description( "The table to bind to within the object returned by the DataSource property.")]
      public string DataMember
      {
         get
         {
            // DataMember belongs to the dropdown grid; this control stores no copy.
            return this.DropDownControl.DataMember;
         }
         set
         {
            // When a data source is bound, the existing grid columns are cleared before the member
            // changes, so the grid can build columns for the new table.
            if( this.DataSource != null )
            {
               this.DropDownControl.Columns.Clear();
            }

            this.DropDownControl.DataMember = value;
         }
      }

      [Description( "Raised when the value of the DataMember property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler DataMemberChanged
      {
         add
         {
            this.Events.AddHandler( DataMemberChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( DataMemberChangedEventKey, value );
         }
      }

      protected internal virtual void OnDataMemberChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.DataMemberChangedEventKey, e );
      }

      #endregion DataMember Property

      #region DataSource Property

      private static readonly object DataSourceChangedEventKey = new object();

      [Description("The data source used to populate the combobox.")]
      [Category( "Data" )]
      [DefaultValue( null )]
      public object DataSource
      {
         get
         {
            // The data source belongs to the dropdown grid. This control has no field of its own
            // for it.
            return this.DropDownControl.DataSource;
         }
         set
         {
            GridControl dropDownGrid = this.DropDownControl;

            // If columns have already been created
            if( dropDownGrid.Columns.Count != 0 )
            {
               // No previous data source means the rows came from the Items collection. Those
               // items are cleared as the control switches to bound mode.
               if( this.DataSource == null )
               {
                  // Clears the items collection.
                  this.Items.Clear();
               }

               dropDownGrid.Columns.Clear();
            }

            // Assigned last, after Items and columns have been cleared, so the grid starts from an
            // empty column set.
            dropDownGrid.DataSource = value;
         }
      }

      [Description("Raised when the value of the DataSource property is changed.")]
      [Category("Property Changed")]
      public event EventHandler DataSourceChanged
      {
         add
         {
            this.Events.AddHandler( DataSourceChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( DataSourceChangedEventKey, value );
         }
      }

      protected internal virtual void OnDataSourceChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.DataSourceChangedEventKey, e );
      }

      #endregion DataSource Property

      #region DisplayFormat Property

      private static readonly object DisplayFormatPropertyKey = new object();
      private static readonly object DisplayFormatChangedEventKey = new object();

      /// <summary>
      /// Builds "%A%, %B%, ..." from the ColumnInfo list, leaving out data-bound columns whose
      /// Linked flag is false. A column that is not a DataBoundColumn, or an entry with no column,
      /// is always included. With columns Id and Name linked and Extra unlinked, the result is
      /// "%Id%, %Name%". With no usable column, the result is an empty string.
      /// </summary>
      protected virtual string DefaultDisplayFormat
      {
         get
         {
            string defaultDisplayFormat = string.Empty;
            int columnCount = this.Columns.Count;
            int columnIndex = 0;
            Xceed.Grid.DataBoundColumn dataBoundColumn = null;

            // The first loop finds the first column that is included and writes it without a
            // leading separator.
            while( ( columnCount > 0 ) && ( columnIndex < columnCount ) )
            {
               dataBoundColumn = this.Columns[ columnIndex ].Column as Xceed.Grid.DataBoundColumn;
               columnIndex++;

               if( ( dataBoundColumn != null && !dataBoundColumn.Linked ) )
               {
                  continue;
               }

               // The first placeholder uses the column the loop stopped at. The later loop
               // continues from the column after the one that was actually found.
               defaultDisplayFormat = "%" + this.Columns[ columnIndex - 1 ].Name + "%";
               break;
            }

            // The second loop appends ", %Name%" for every later column that is included, so the
            // separator appears only between names.
            while( columnIndex < columnCount )
            {
               dataBoundColumn = this.Columns[ columnIndex ].Column as Xceed.Grid.DataBoundColumn;

               if( dataBoundColumn != null && !dataBoundColumn.Linked )
               {
                  columnIndex++;
                  continue;
               }

               defaultDisplayFormat += ", %" + this.Columns[ columnIndex ].Name + "%";
               columnIndex++;
            }

            return defaultDisplayFormat;
         }
      }

      public void ResetDisplayFormat()
      {
         // Does nothing when no format is stored, so no event and no text refresh happen in that
         // case.
         if( this.IsPropertyDefined( WinComboBox.DisplayFormatPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.DisplayFormatPropertyKey );

            this.OnDisplayFormatChanged( EventArgs.Empty );

            // The text is refreshed from the selection unless free text is allowed and nothing is
            // selected; in that case the user's typed text is left in place.
            if( !( ( this.AllowFreeText ) && ( this.m_selectedRow == null ) ) )
            {
               this.SynchTextBoxArea();
            }
         }
      }

      internal bool ShouldSerializeDisplayFormat()
      {
         return this.IsPropertyDefined( WinComboBox.DisplayFormatPropertyKey );
      }

      [Category( "Appearance" )]
      [Description( "The format with which the SelectedItem is displayed in the combobox." )]
      public string DisplayFormat
      {
         get
         {
            // Falls back to DefaultDisplayFormat, which is rebuilt from the current columns on
            // every read while no format is stored.
            object o = this.GetPropertyValue( WinComboBox.DisplayFormatPropertyKey );

            if( o != null )
               return (string)o;

            return this.DefaultDisplayFormat;
         }
         set
         {
            // null means "use the default" and goes through ResetDisplayFormat instead of storing
            // null.
            if( value == null )
            {
               this.ResetDisplayFormat();
            }
            else if( value.Equals( this.GetPropertyValue( WinComboBox.DisplayFormatPropertyKey ) ) )
            {
               return;
            }
            else
            {
               // Counts every '%' in the new format. An odd count such as "%Name" (one sign)
               // throws. "100%% %Name%" (four signs) is accepted, and FormatComboBoxItem later
               // renders the "%%" as a single literal percent sign.
               int percentCount = 0;

               foreach( char c in value.ToCharArray() )
               {
                  if( c == '%' )
                     percentCount++;
               }

               // The parity check matches FormatComboBoxItem, which pairs percent signs in order
               // and throws InvalidExpressionException when one is left unpaired.
               if( ( percentCount % 2 ) != 0 )
               {
                  throw new ArgumentException( "The DisplayFormat property must contain an even number of percent (%) characters.", "DisplayFormat" );
               }

               this.Properties[ WinComboBox.DisplayFormatPropertyKey ] = value;

               // The same condition as in ResetDisplayFormat: typed free text with no selection is
               // not overwritten. Here the text is refreshed before DisplayFormatChanged is
               // raised.
               if( !( ( this.AllowFreeText ) && ( this.m_selectedRow == null ) ) )
               {
                  this.SynchTextBoxArea();
               }

               this.OnDisplayFormatChanged( EventArgs.Empty );
            }
         }
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the DisplayFormat property is changed." )]
      public event EventHandler DisplayFormatChanged
      {
         add
         {
            this.Events.AddHandler( DisplayFormatChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( DisplayFormatChangedEventKey, value );
         }
      }

      protected virtual void OnDisplayFormatChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.DisplayFormatChangedEventKey, e );
      }

      #endregion DisplayFormat Property

      #region DropDownControl Property

      [Category("DropDown")]
      [Description( "The Xceed.Grid.GridControl used as the WinComboBox control's dropdown.")]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [MergableProperty( false )]
      [TypeConverter("Xceed.Grid.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
      public new GridControl DropDownControl
      {
         get
         {
            // Hides the base property with a GridControl-typed view of the same dropdown. It
            // yields null if the base dropdown is not a GridControl.
            return base.DropDownControl as GridControl;
         }
      }

      protected override void SetDropDownControlCore( Control control )
      {
         // The dropdown cannot be replaced through the base class's public path; any attempt
         // throws InvalidOperationException naming the runtime type.
         throw new InvalidOperationException( "A DropDownControl cannot be assigned to a " + this.GetType().ToString() + "." );
      }

      internal void SetDropDownControl( Control control )
      {
         // Internal route that bypasses the override above by calling the base implementation
         // directly.
         base.SetDropDownControlCore( control );
      }

      protected override Control CreateDefaultDropDownControl()
      {
         // The default dropdown is a ListBoxGrid. IntegralHeight, SetDataBinding and the image
         // column code cast to that type and depend on it.
         GridControl dropDownControl = new ListBoxGrid();
         dropDownControl.Name = "DropDownGrid";

         return dropDownControl;
      }

      #endregion DropDownControl Property

      #region ImageMemember Property

      private static readonly object ImageMemberPropertyKey = new object();
      private static readonly object ImageMemberChangedEventKey = new object();

      [TypeConverter( "Xceed.Editors.Design.ImageMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      [MergableProperty( false )]
      public string ImageMember
      {
         get
         {
            // Falls back to DefaultImageMember, an empty string, so no column is used as the image
            // column until a name is set.
            object o = this.GetPropertyValue( WinComboBox.ImageMemberPropertyKey );

            if( o != null )
               return (string)o;

            return this.DefaultImageMember;
         }
         set
         {
            // null is rejected. To clear ImageMember, use ResetImageMember or assign an empty
            // string.
            if( value == null )
            {
               throw new ArgumentNullException( "ImageMember" );
            }
            else if ( value.Equals( this.GetPropertyValue( WinComboBox.ImageMemberPropertyKey ) ) )
            {
               return;
            }
            else
            {
               this.Properties[ WinComboBox.ImageMemberPropertyKey ] = value;

               // Re-lays out the docked parts after the new name is stored, so the image area
               // reflects the new member before ImageMemberChanged is raised.
               this.UpdateDockedComponentsPosition();

               this.OnImageMemberChanged( EventArgs.Empty );
            }
         }
      }

      protected virtual string DefaultImageMember
      {
         get
         {
            return string.Empty;
         }
      }

      public void ResetImageMember()
      {
         if( this.IsPropertyDefined( WinComboBox.ImageMemberPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ImageMemberPropertyKey );

            this.OnImageMemberChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeImageMember()
      {
         return this.IsPropertyDefined( WinComboBox.ImageMemberPropertyKey );
      }

      [Category("Property Changed")]
      [Description( "Raised when the value of the ImageMember property is changed." )]
      public event EventHandler ImageMemberChanged
      {
         add
         {
            this.Events.AddHandler( ImageMemberChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( ImageMemberChangedEventKey, value );
         }
      }

      protected virtual void OnImageMemberChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ImageMemberChangedEventKey, e );
      }

      #endregion ImageMemberPropertyKey Property

      #region ImageAlignment Property

      private static readonly object ImageAlignmentPropertyKey = new object();
      private static readonly object ImageAlignmentChangedEventKey = new object();

      [Browsable( false )]
      [Category("Appearance")]
      [Description( "The alignment of the WinComboBox's image." )]
      [Localizable( true )]
      public ContentAlignment ImageAlignment
      {
         get
         {
            // Like the other image properties, the getter uses the stored value when there is one
            // and otherwise the overridable default.
            object o = this.GetPropertyValue( WinComboBox.ImageAlignmentPropertyKey );

            if( o != null )
               return (ContentAlignment)o;

            return this.DefaultImageAlignment;
         }
         set
         {
            // Skips work when the same value is stored again. A value equal to the default is
            // still stored, so ShouldSerializeImageAlignment then reports true.
            if ( value.Equals( this.GetPropertyValue( WinComboBox.ImageAlignmentPropertyKey ) ) )
               return;

            this.Properties[ WinComboBox.ImageAlignmentPropertyKey ] = value;

            // The layout is updated before the event is raised, so handlers see the new position.
            this.UpdateDockedComponentsPosition();
            this.OnImageAlignmentChanged( EventArgs.Empty );
         }
      }

      protected virtual ContentAlignment DefaultImageAlignment
      {
         get
         {
            return ContentAlignment.TopLeft;
         }
      }

      public void ResetImageAlignment()
      {
         // Re-lays out and raises the event only when a value was actually stored.
         if( this.IsPropertyDefined( WinComboBox.ImageAlignmentPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ImageAlignmentPropertyKey );

            this.UpdateDockedComponentsPosition();
            this.OnImageAlignmentChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeImageAlignment()
      {
         return this.IsPropertyDefined( WinComboBox.ImageAlignmentPropertyKey );
      }

      [Browsable( false )]
      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ImageAlignment property is changed." )]
      public event EventHandler ImageAlignmentChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ImageAlignmentChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ImageAlignmentChangedEventKey, value );
         }
      }

      protected virtual void OnImageAlignmentChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ImageAlignmentChangedEventKey, e );
      }

      #endregion ImageAlignment Property

      #region ImageStyle Property

      private static readonly object ImageStylePropertyKey = new object();
      private static readonly object ImageStyleChangedEventKey = new object();

      [Browsable(false)]
      [Category("Appearance")]
      [Description("The style with which the image is displayed.")]
      [Localizable(true)]
      public UI.ImageStyle ImageStyle
      {
         get
         {
            object o = this.GetPropertyValue( WinComboBox.ImageStylePropertyKey );

            if( o != null )
               return (UI.ImageStyle)o;

            return this.DefaultImageStyle;
         }
         set
         {
            // Same pattern as ImageAlignment: store, re-lay out the docked components, then raise
            // ImageStyleChanged.
            if ( value.Equals( this.GetPropertyValue( WinComboBox.ImageStylePropertyKey ) ) )
               return;

            this.Properties[ WinComboBox.ImageStylePropertyKey ] = value;

            this.UpdateDockedComponentsPosition();
            this.OnImageStyleChanged( EventArgs.Empty );
         }
      }

      protected virtual UI.ImageStyle DefaultImageStyle
      {
         get
         {
#pragma warning disable CS0618
            return UI.ImageStyle.Stretch;
#pragma warning restore CS0618
         }
      }

      public void ResetImageStyle()
      {
         if( this.IsPropertyDefined( WinComboBox.ImageStylePropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ImageStylePropertyKey );

            this.UpdateDockedComponentsPosition();
            this.OnImageStyleChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeImageStyle()
      {
         return this.IsPropertyDefined( WinComboBox.ImageStylePropertyKey );
      }

      [Browsable( false )]
      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ImageStyle property is changed." )]
      public event EventHandler ImageStyleChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ImageStyleChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ImageStyleChangedEventKey, value );
         }
      }

      protected virtual void OnImageStyleChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ImageStyleChangedEventKey, e );
      }

      #endregion ImageStyle Property

      #region ImagePadding Property

      private static readonly object ImagePaddingPropertyKey = new object();
      private static readonly object ImagePaddingChangedEventKey = new object();

      [Browsable( false )]
      [Category( "Appearance" )]
      [Description( "The padding surrounding the image.." )]
      public Margins ImagePadding
      {
         get
         {
            object o = this.GetPropertyValue( WinComboBox.ImagePaddingPropertyKey );

            if( o != null )
               return (Margins)o;

            return this.DefaultImagePadding;
         }
         set
         {
            // Same store / re-lay out / notify sequence as the other image properties.
            if ( value.Equals( this.GetPropertyValue( WinComboBox.ImagePaddingPropertyKey ) ) )
               return;

            this.Properties[ WinComboBox.ImagePaddingPropertyKey ] = value;

            this.UpdateDockedComponentsPosition();
            this.OnImagePaddingChanged( EventArgs.Empty );
         }
      }

      protected virtual Margins DefaultImagePadding
      {
         get
         {
            // Computed on every read, so while no padding is stored it follows later changes to
            // TextPadding. Top and Bottom come from TextPadding, and the other two arguments are
            // fixed at 1.
            Margins padding = this.TextPadding;
            return new Margins( 1, 1, padding.Top, padding.Bottom );
         }
      }

      public void ResetImagePadding()
      {
         if( this.IsPropertyDefined( WinComboBox.ImagePaddingPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ImagePaddingPropertyKey );

            this.UpdateDockedComponentsPosition();
            this.OnImagePaddingChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeImagePadding()
      {
         // Compares against the computed default rather than checking the key, so a stored value
         // equal to the current default is not serialized.
         return ( this.ImagePadding != this.DefaultImagePadding );
      }

      [Category("Property Changed")]
      [Description( "Raised when the value of the ImagePadding property is changed." )]
      public event EventHandler ImagePaddingChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ImagePaddingChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ImagePaddingChangedEventKey, value );
         }
      }

      protected virtual void OnImagePaddingChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ImagePaddingChangedEventKey, e );
      }

      #endregion ImagePadding Property

      #region ImagePosition Property

      private static readonly object ImagePositionPropertyKey = new object();
      private static readonly object ImagePositionChangedEventKey = new object();

      [Browsable( false )]
      [Category( "Appearance" )]
      [Description("The position of the image in the WinComboBox.")]
      public ImagePosition ImagePosition
      {
         get
         {
            // ImagePosition controls both CalculatePadding and where InitializeDropDownImageColumn
            // places the image column.
            object o = this.GetPropertyValue( WinComboBox.ImagePositionPropertyKey );

            if( o != null )
               return (ImagePosition)o;

            return this.DefaultImagePosition;
         }
         set
         {
            // Skips work for a repeated value. The layout update below is what makes
            // CalculatePadding take effect.
            if ( value.Equals( this.GetPropertyValue( WinComboBox.ImagePositionPropertyKey ) ) )
               return;

            this.Properties[ WinComboBox.ImagePositionPropertyKey ] = value;

            this.UpdateDockedComponentsPosition();
            this.OnImagePositionChanged( EventArgs.Empty );
         }
      }

      protected virtual ImagePosition DefaultImagePosition
      {
         get
         {
            // None means no image space is reserved: CalculatePadding returns the base padding
            // unchanged.
            return Editors.ImagePosition.None;
         }
      }

      public void ResetImagePosition()
      {
         if( this.IsPropertyDefined( WinComboBox.ImagePositionPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ImagePositionPropertyKey );

            this.UpdateDockedComponentsPosition();
            this.OnImagePositionChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeImagePosition()
      {
         // Effective values are compared, so an explicitly stored None is not serialized.
         return ( this.ImagePosition != this.DefaultImagePosition );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ImagePosition property is changed." )]
      public event EventHandler ImagePositionChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ImagePositionChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ImagePositionChangedEventKey, value );
         }
      }

      protected virtual void OnImagePositionChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ImagePositionChangedEventKey, e );
      }

      #endregion ImagePosition Property

      #region ImageSize Property

      private static readonly object ImageSizePropertyKey = new object();
      private static readonly object ImageSizeChangedEventKey = new object();

      [Browsable( false )]
      [Category( "Appearance" )]
      [Description( "The size of the image." )]
      public Size ImageSize
      {
         get
         {
            // ImageSize sets the width reserved by CalculatePadding and the size and width of the
            // dropdown image column.
            object o = this.GetPropertyValue( WinComboBox.ImageSizePropertyKey );

            if( o != null )
               return (Size)o;

            return this.DefaultImageSize;
         }
         set
         {
            if ( value.Equals( this.GetPropertyValue( WinComboBox.ImageSizePropertyKey ) ) )
               return;

            this.Properties[ WinComboBox.ImageSizePropertyKey ] = value;

            this.UpdateDockedComponentsPosition();

            this.OnImageSizeChanged( EventArgs.Empty );
         }
      }

      protected virtual Size DefaultImageSize
      {
         get
         {
            // Size.Empty has zero width, so with the default size only ImagePadding is added when
            // an image position is set.
            return Size.Empty;
         }
      }

      public void ResetImageSize()
      {
         if( this.IsPropertyDefined( WinComboBox.ImageSizePropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ImageSizePropertyKey );

            this.UpdateDockedComponentsPosition();
            this.OnImageSizeChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeImageSize()
      {
         // Effective values are compared, so a stored Size.Empty is not serialized.
         return ( this.ImageSize != this.DefaultImageSize );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ImageSize property is changed." )]
      public event EventHandler ImageSizeChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ImageSizeChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ImageSizeChangedEventKey, value );
         }
      }

      protected virtual void OnImageSizeChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ImageSizeChangedEventKey, e );
      }

      #endregion ImageSize Property

      #region PreserveImageAspectRatio

      private static readonly object PreserveImageAspectRatioPropertyKey = new object();
      private static readonly object PreserveImageAspectRatioChangedEventKey = new object();

      [Category("Appearance")]
      [Description("Indicates if the image should preserve its aspect ratio.")]
      public bool PreserveImageAspectRatio
      {
         get
         {
            // The stored flag is read as a bool; with no stored value, the default is true.
            object o = this.GetPropertyValue( WinComboBox.PreserveImageAspectRatioPropertyKey );

            if( o != null )
               return (bool)o;

            return this.DefaultPreserveImageAspectRatio;
         }
         set
         {
            if ( value.Equals( this.GetPropertyValue( WinComboBox.PreserveImageAspectRatioPropertyKey ) ) )
               return;

            this.Properties[ WinComboBox.PreserveImageAspectRatioPropertyKey ] = value;

            // Like the other image properties, the layout is refreshed before
            // PreserveImageAspectRatioChanged is raised.
            this.UpdateDockedComponentsPosition();
            this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
         }
      }

      protected internal virtual bool DefaultPreserveImageAspectRatio
      {
         get
         {
            return true;
         }
      }

      public void ResetPreserveImageAspectRatio()
      {
         if( this.IsPropertyDefined( WinComboBox.PreserveImageAspectRatioPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.PreserveImageAspectRatioPropertyKey );

            this.UpdateDockedComponentsPosition();
            this.OnPreserveImageAspectRatioChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializePreserveImageAspectRatio()
      {
         return this.IsPropertyDefined( WinComboBox.PreserveImageAspectRatioPropertyKey );
      }

      [Browsable( false )]
      [Category( "Property Changed" )]
      [Description( "Raised when the value of the PreserveImageAspectRatio property is changed." )]
      public event EventHandler PreserveImageAspectRatioChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.PreserveImageAspectRatioChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.PreserveImageAspectRatioChangedEventKey, value );
         }
      }

      protected virtual void OnPreserveImageAspectRatioChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.PreserveImageAspectRatioChangedEventKey, e );
      }

      #endregion PreserveImageAspectRatio

      #region IntegralHeight Property

      private static readonly object IntegralHeightChangedEventKey = new object();

      [Category("Behavior")]
      [DefaultValue(true)]
      [Description("Indicates if the height of the control should be adjusted to completely display the last visible item in the dropdown.")]
      public bool IntegralHeight
      {
         get
         {
            // The value lives on the ListBoxGrid itself, not in this control's property bag. The
            // cast assumes the default ListBoxGrid dropdown.
            return ( this.DropDownControl as ListBoxGrid ).IntegralHeight;
         }
         set
         {
            bool integralHeight = ( this.DropDownControl as ListBoxGrid ).IntegralHeight;

            // IntegralHeightChanged is raised only when the grid's flag actually changes.
            if( integralHeight != value )
            {
               ( this.DropDownControl as ListBoxGrid ).IntegralHeight = value;

               this.OnIntegralHeightChanged( EventArgs.Empty );
            }
         }
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the IntegralHeight property is changed." )]
      public event EventHandler IntegralHeightChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.IntegralHeightChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.IntegralHeightChangedEventKey, value );
         }
      }

      protected virtual void OnIntegralHeightChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.IntegralHeightChangedEventKey, e );
      }

      #endregion IntegralHeight Property

      #region ItemHeight Property

      private static readonly object ItemHeightPropertyKey = new object();
      private static readonly object ItemHeightChangedEventKey = new object();

      [Category("Appearance")]
      [Description( "The height, in pixels, of each item in the combobox." )]
      [Localizable( true )]
      [AmbientValue( int.MinValue )]
      public int ItemHeight
      {
         get
         {
            // Item height is the height of the grid's data row template.
            return this.DropDownControl.DataRowTemplate.Height;
         }
         set
         {
            // The template only shapes rows created later, so each existing row is also given the
            // new height to keep all rows the same.
            this.DropDownControl.DataRowTemplate.Height = value;

            foreach( Xceed.Grid.DataRow dataRow in this.DropDownControl.DataRows )
            {
               dataRow.Height = value;
            }
         }
      }

      protected virtual int DefaultItemHeight
      {
         get
         {
            // With AutoHeightMode.None the default is 17 clamped to the template's range. For
            // example, MaxHeight 15 gives 15, MinHeight 20 gives 20, and otherwise 17 is used.
            // With any other mode the template's fitted height is used.
            Xceed.Grid.DataRow templateRow = this.DropDownControl.DataRowTemplate;
            AutoHeightMode autoHeightMode = templateRow.AutoHeightMode;

            if( autoHeightMode == AutoHeightMode.None )
            {
               if( templateRow.MaxHeight < 17 )
                  return templateRow.MaxHeight;

               if( templateRow.MinHeight > 17 )
                  return templateRow.MinHeight;

               return 17;
            }

            return templateRow.GetFittedHeight( autoHeightMode );
         }
      }

      public void ResetItemHeight()
      {
         // Resets only the template's height.
         this.DropDownControl.DataRowTemplate.ResetHeight();
      }

      internal bool ShouldSerializeItemHeight()
      {
         // Compares against the computed default, which can change with the template's
         // AutoHeightMode or its height limits.
         return ( this.ItemHeight != this.DefaultItemHeight );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ItemHeight property is changed" )]
      public event EventHandler ItemHeightChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.ItemHeightChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.ItemHeightChangedEventKey, value );
         }
      }

      protected virtual void OnItemHeightChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ItemHeightChangedEventKey, e );
      }

      #endregion ItemHeight Property

      #region Items property

      [Category( "Data" )]
      [Description( "The collection of the items contained in the WinComboBox." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [Editor( "Xceed.Editors.Design.ItemsUIEditor,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", typeof( UITypeEditor ) )]
      public ComboBoxItemList Items
      {
         get
         {
            // Created lazily and owned by this control. DataSource and SetDataBinding clear it
            // when switching from unbound items to a data source.
            if( this.m_items == null )
            {
               this.m_items = new ComboBoxItemList( this );
            }

            return this.m_items;
         }
      }

      #endregion Items property

      #region MaxDropDownItems Property

      private static readonly object MaxDropDownItemsPropertyKey = new object();
      private static readonly object MaxDropDownItemsChangedEventKey = new object();

      [Category( "DropDown" )]
      [Description( "The maximum number of items that can be shown in the combobox's dropdown." )]
      public int MaxDropDownItems
      {
         get
         {
            // Reads the bag directly; a missing entry yields null and the default of -1.
            object maxItems = this.Properties[ WinComboBox.MaxDropDownItemsPropertyKey ];

            if( maxItems != null )
            {
               return (int)maxItems;
            }

            return this.DefaultMaxDropDownItems;
         }
         set
         {
            // Zero is rejected. The message describes -1, the default, as showing all items.
            if( value == 0 )
            {
               throw new ArgumentException( "MaxDropDownItems must be greater than 0 or equal to -1 (all items are displayed).", "MaxDropDownItems" );
            }
            else if( this.MaxDropDownItems.Equals( value ) )
            {
               return;
            }
            else
            {
               // When the new value equals the default, any stored entry is removed first. The
               // value is then stored and MaxDropDownItemsChanged is raised.
               if( value.Equals(this.DefaultMaxDropDownItems) )
               {
                  this.RemovePropertyValue( WinComboBox.MaxDropDownItemsPropertyKey );
               }

               this.Properties[ WinComboBox.MaxDropDownItemsPropertyKey ] = value;

               this.OnMaxDropDownItemsChanged( EventArgs.Empty );
            }
         }
      }

      protected virtual int DefaultMaxDropDownItems
      {
         get
         {
            return -1;
         }
      }

      public void ResetMaxDropDownItems()
      {
         // Checks the bag directly and raises the event only when an entry was present.
         if( this.Properties[ WinComboBox.MaxDropDownItemsPropertyKey ] != null )
         {
            this.RemovePropertyValue(WinComboBox.MaxDropDownItemsPropertyKey);

            this.OnMaxDropDownItemsChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeMaxDropDownItems()
      {
         return ( this.MaxDropDownItems != this.DefaultMaxDropDownItems );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the MaxDropDownItems property is changed" )]
      public event EventHandler MaxDropDownItemsChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.MaxDropDownItemsChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.MaxDropDownItemsChangedEventKey, value );
         }
      }

      protected virtual void OnMaxDropDownItemsChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.MaxDropDownItemsChangedEventKey, e );
      }

      #endregion MaxDropDownItems Property

      #region SearchMode Property

      private static readonly object SearchModeChangedEventKey = new object();
      private static readonly object SearchModeKey = new object();

      private bool ShouldSerializeSearchMode()
      {
         return ( this.SearchMode != this.DefaultSearchMode );
      }

      public void ResetSearchMode()
      {
         // Goes through the setter, so resetting also clears ReadOnly on the text area, as the
         // default branch below does.
         this.SearchMode = this.DefaultSearchMode;
      }

      protected virtual SearchMode DefaultSearchMode
      {
         get
         {
            // FirstChar is the default search mode.
            return SearchMode.FirstChar;
         }
      }

      [Category("Behavior")]
      [Description("Indicates the mode to use when searching for items in the combobox.")]
      public SearchMode SearchMode
      {
         get
         {
            if( this.IsPropertyDefined( WinComboBox.SearchModeKey ) )
            {
               return (SearchMode)this.Properties[ WinComboBox.SearchModeKey ];
            }

            return this.DefaultSearchMode;
         }
         set
         {
            // The early return compares with the stored value. Assigning the default while nothing
            // is stored still runs the default branch and raises SearchModeChanged.
            if( value.Equals( this.GetPropertyValue( WinComboBox.SearchModeKey ) ) )
               return;

            if( value == this.DefaultSearchMode )
            {
               if( this.IsPropertyDefined( WinComboBox.SearchModeKey ) )
               {
                  this.RemovePropertyValue( WinComboBox.SearchModeKey );
               }

               this.TextBoxArea.ReadOnly = false;
            }
            else
            {
				// The Licenser check runs before the value is stored, so if it throws, the
				// previous mode stays in effect and no event is raised.
				if( value == Editors.SearchMode.FullText )
				{
					Licenser.CheckWinComboBoxFullTextSearchMode();
				}

				 this.Properties[ WinComboBox.SearchModeKey ] = value;
			 }

			 this.OnSearchModeChanged( EventArgs.Empty );
		 }
      }

      [Description("Raised when the value of the SearchMode property is changed.")]
      [Category("Property Changed")]
      public event EventHandler SearchModeChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.SearchModeChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.SearchModeChangedEventKey, value );
         }
      }

      protected virtual void OnSearchModeChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.SearchModeChangedEventKey, e );
      }

      #endregion SearchMode Property

      #region SelectedItem Property

      private static readonly object SelectedItemChangedEventKey = new object();

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public ComboBoxItem SelectedItem
      {
         get
         {
            // Indexes Items with the grid row index. An index outside Items yields null rather
            // than an exception.
            int selectedIndex = this.SelectedIndex;

            if( ( selectedIndex >= 0 ) && ( selectedIndex < this.Items.Count ) )
            {
               return this.Items[ selectedIndex ];
            }

            return null;
         }
         set
         {
            // null clears the selection through the SelectedIndex setter, which raises the change
            // events if a row was selected.
            if( value == null )
            {
               this.SelectedIndex = -1;
            }
            else
            {
               GridControl ddGrid = this.DropDownControl;
               Xceed.Grid.DataRow dataRow = value.DataRow;

               // An item tied to a row must belong to this dropdown grid; an item from another
               // control throws ArgumentException.
               if( dataRow != null )
               {
                  if( !ddGrid.DataRows.Contains( dataRow ) )
                  {
                     throw new ArgumentException( "An attempt was made to select a ComboBoxItem which does not belong to this WinComboBox control.", "SelectedItem" );
                  }

                  // Selecting the row that is already selected does nothing, so no events are
                  // raised.
                  if( !value.DataRow.Index.Equals( this.SelectedIndex ) )
                  {
                     this.SelectedIndex = value.DataRow.Index;
                  }
               }
               else
               {
                  // An item with no DataRow is matched cell by cell against every row. The
                  // comparison uses Object.Equals, so boxed values and equal strings match.
                  int selectedIndex = -1;
                  // The first row in DataRows order whose every cell equals the item's value at
                  // the same position wins. A row with no cells matches at once. If no row
                  // matches, ArgumentException is thrown and the selection is unchanged.
                  foreach( Xceed.Grid.DataRow row in ddGrid.DataRows )
                  {
                     selectedIndex = row.Index;

                     for( int i = 0; i < row.Cells.Count; i++ )
                     {
                        if( !Object.Equals( row.Cells[ i ].Value, value[ i ] ) )
                        {
                           selectedIndex = -1;
                           break;
                        }
                     }

                     if( selectedIndex >= 0 )
                     {
                        break;
                     }
                  }

                  if( selectedIndex >= 0 )
                  {
                     this.SelectedIndex = selectedIndex;
                  }
                  else
                  {
                     throw new ArgumentException( "This item is not in the item list and could not be selected." );
                  }
               }
            }
         }
      }

      [Description("Raised when the value of the SelectedItem property is changed.")]
      [Category("Property Changed")]
      public event EventHandler SelectedItemChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.SelectedItemChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.SelectedItemChangedEventKey, value );
         }
      }

      protected internal virtual void OnSelectedItemChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.SelectedItemChangedEventKey, e );
      }

      #endregion SelectedItem Property

      #region SelectedIndex Property

      private static readonly object SelectedIndexChangedEventKey = new object();

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public int SelectedIndex
      {
         get
         {
            // The index is not stored; it is the current Index of the selected row, so it follows
            // the row if the grid reorders DataRows.
            if( this.m_selectedRow == null )
               return -1;

            return this.m_selectedRow.Index;
         }
         set
         {
            // Only the upper bound is checked. With three rows, 3 throws, while -1 (and any other
            // negative value) clears the selection in SetSelectedIndexCore.
            if( value >= this.DropDownControl.DataRows.Count )
            {
               throw new ArgumentOutOfRangeException( "SelectedIndex", "SelectedIndex must be greater than or equal to -1 and less than or equal to the number of items in the Items collection." );
            }

            ComboBoxTextBoxArea ComboBoxTextBoxArea = this.TextBoxArea;

            if( ComboBoxTextBoxArea != null )
            {
               // PreventModifiedAffectation is raised around the core call and Modified is cleared
               // afterwards, so a selection made in code leaves the text area unmodified. The
               // finally block lowers the flag even if a change handler throws.
               ComboBoxTextBoxArea.PreventModifiedAffectation = true;
            }

            try
            {
               this.SetSelectedIndexCore( value );

               if (ComboBoxTextBoxArea != null)
               {
                  ComboBoxTextBoxArea.Modified = false;
               }
            }
            finally
            {
               if( ComboBoxTextBoxArea != null )
               {
                  ComboBoxTextBoxArea.PreventModifiedAffectation = false;
               }
            }
         }
      }

      /// <summary>
      /// Applies a selection without the Modified bookkeeping; the SelectedIndex setter wraps it.
      /// If the value is already selected, the grid is only re-synchronized and no events are
      /// raised, with one exception described below.
      /// </summary>
      internal void SetSelectedIndexCore( int value )
      {
         GridControl listBoxGrid = this.DropDownControl;

         // If value equals the already selected index.
         if( value.Equals( this.SelectedIndex ) )
         {
            // SelectedIndex can be -1 while a row is still held when that row's Index has become
            // -1. The stale row is dropped, and the events fire because the effective selection
            // changed.
            if( ( value == -1 ) && ( this.m_selectedRow != null ) )
            {
               this.m_selectedRow = null;

               // Synchronize the ListBoxGrid with the SelectedIndex property.
               this.SynchListBoxGrid();

               // Raise events.
               this.OnSelectedIndexChanged( EventArgs.Empty );
               this.OnSelectedItemChanged( EventArgs.Empty );
               this.OnSelectedValueChanged( EventArgs.Empty );
            }
            else
            {
               // Synchronize the ListBoxGrid with the SelectedIndex property.
               this.SynchListBoxGrid();
            }
         }
         else
         {
            // Any negative value clears the selection; for example, -5 behaves like -1.
            if( value < 0 )
            {
               this.m_selectedRow = null;
            }
            else
            {
               this.m_selectedRow = listBoxGrid.DataRows[ value ];
            }

            // Synchronize the ListBoxGrid with the SelectedIndex property.
            this.SynchListBoxGrid();

            // If there isn't a valid item selected.
            if( ( ( this.AllowFreeText ) && ( this.m_selectedRow == null ) ) == false )
            {
               // The text area is rewritten from the new selection, except when free text is
               // allowed and nothing is selected, which keeps the typed text.
               this.SynchTextBoxArea();
            }

            // Mark the arbitrary area of the control as dirty , this area being the edit
            // area (diplaying the combobox item).
            ComboBoxTextBoxArea ddTextBoxArea = this.TextBoxArea;
            // The text area's display rectangle is converted to screen coordinates and then to
            // this control's client coordinates, so only the edit area is repainted, child
            // controls included.
            this.Invalidate( this.RectangleToClient( ddTextBoxArea.RectangleToScreen( ddTextBoxArea.DisplayRectangle ) ), true );

            // Raise events.
            this.OnSelectedIndexChanged( EventArgs.Empty );
            // The three events are always raised in this order: index, item, value. Handlers of
            // SelectedIndexChanged therefore see SelectedItem and SelectedValue already updated.
            this.OnSelectedItemChanged( EventArgs.Empty );
            this.OnSelectedValueChanged( EventArgs.Empty );
         }
      }

      [Description( "Raised when the value of the SelectedIndex property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler SelectedIndexChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.SelectedIndexChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.SelectedIndexChangedEventKey, value );
         }
      }

      protected internal virtual void OnSelectedIndexChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.SelectedIndexChangedEventKey, e );
      }

      #endregion SelectedIndex Property

      #region SelectedValue Property

      private static readonly object SelectedValueChangedEventKey = new object();

      [Browsable( false )]
      [Bindable( true )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public object SelectedValue
      {
         get
         {
            // Returns null when ValueMember is empty, when no grid column has that name, when
            // nothing is selected, or when the selected row has no cell for that column.
            string valueMember = this.ValueMember;

            if( valueMember.Length == 0 )
               return null;

            Xceed.Grid.Column valuedColumn = this.DropDownControl.Columns[ valueMember ];

            if( valuedColumn == null )
               return null;

            if( this.m_selectedRow == null )
               return null;

            Xceed.Grid.Cell valuedCell = this.m_selectedRow.Cells[ valuedColumn.Index ];

            if( valuedCell == null )
               return null;

            return valuedCell.Value;
         }
         set
         {
            string valueMember = this.ValueMember;

            // Unlike the getter, the setter throws when ValueMember is empty or names no column,
            // so a misconfiguration is not silently ignored.
            if( valueMember.Length == 0 )
            {
               throw new InvalidOperationException( "The ValueMember property must first be specified when setting the SelectedValue property." );
            }

            GridControl dropDownGrid = this.DropDownControl;

            Xceed.Grid.Column valuedColumn = dropDownGrid.Columns[ valueMember ];

            if( valuedColumn == null )
            {
               throw new InvalidOperationException( "An attempt was made to set the SelectedValue property while the ValueMember property does not correspond to one of the columns in the combobox." );
            }

            if( value != null )
            {
               // Scans rows in DataRows order and selects the first row whose value cell matches
               // and that can become the current row. No match, or a null value, clears the
               // selection instead of throwing.
               foreach( Xceed.Grid.DataRow dataRow in dropDownGrid.DataRows )
               {
                  if( WinComboBox.CheckDataForEquality( valuedColumn.DataComparer, dataRow.Cells[ valuedColumn.Index ].Value, value ) && ( dataRow.CanBeCurrent ) )
                  {
                     this.SelectedIndex = dataRow.Index;

                     return;
                  }
               }
            }

            this.SelectedIndex = -1;
         }
      }

      /// <summary>
      /// Decides equality for SelectedValue. A column comparer, when present, decides alone, after
      /// a reference-equality shortcut. Otherwise null and DBNull count as equal to each other:
      /// null against DBNull.Value is true, "a" against null is false. Then x's IComparable is
      /// used, then y's, then Object.Equals.
      /// </summary>
      internal static bool CheckDataForEquality( IComparer dataComparer, object x, object y )
      {
         if( dataComparer != null )
         {
            if( ( x == y ) || ( dataComparer.Compare( x, y ) == 0 ) )
               return true;
            else
               return false;
         }

         if( ( x == null ) || ( x == System.DBNull.Value ) )
         {
            if( ( y == null ) || ( y == System.DBNull.Value ) )
               return true;
            else
               return false;
         }
         else
         {
            if( ( y == null ) || ( y == System.DBNull.Value ) )
               return false;
         }

         // x's CompareTo is used before y's, so the comparison follows x's rules; x is the cell
         // value when called from SelectedValue.
         IComparable xComparable = x as IComparable;

         if( xComparable != null )
         {
            if( xComparable.CompareTo( y ) == 0 )
               return true;
            else
               return false;
         }

         IComparable yComparable;

         yComparable = y as IComparable;

         if( yComparable != null )
         {
            if( yComparable.CompareTo( x ) == 0 )
               return true;
            else
               return false;
         }

         return Object.Equals( x, y );
      }

      [Description( "Raised when the value of the SelectedValue property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler SelectedValueChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.SelectedValueChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.SelectedValueChangedEventKey, value );
         }
      }

      protected internal virtual void OnSelectedValueChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.SelectedValueChangedEventKey, e );
      }

      #endregion SelectedValue Property

      #region TextBoxArea Property

      protected override TextBoxArea CreateTextBoxArea()
      {
         // Supplies the combobox-specific text area; the TextBoxArea property below casts back to
         // that type.
         return new ComboBoxTextBoxArea();
      }

      [Category("Data")]
      [Description( "The ComboBoxTextBoxArea responsible for the text area of the WinComboBox control." )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
      [ReadOnly( true )]
      [TypeConverter("Xceed.Editors.Design.BlankExpandableObjectConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6")]
      public new ComboBoxTextBoxArea TextBoxArea
      {
         get
         {
            // Hides the base property with the ComboBoxTextBoxArea type. It yields null if the
            // base area is some other type.
            return base.TextBoxArea as ComboBoxTextBoxArea;
         }
      }

      #endregion TextBoxArea Property

      #region ValueMember Property

      private static readonly object ValueMemberPropertyKey = new object();
      private static readonly object ValueMemberChangedEventKey = new object();

      [Category("Data")]
      [Description("Specifies the field of the data source from which to draw the value.")]
      [MergableProperty( false )]
      [TypeConverter( "Xceed.Editors.Design.ValueMemberConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
      public string ValueMember
      {
         get
         {
            // Falls back to DefaultValueMember, an empty string, which makes SelectedValue return
            // null and its setter throw.
            object o = this.GetPropertyValue( WinComboBox.ValueMemberPropertyKey );

            if( o != null)
               return (string) o;

            return this.DefaultValueMember;
         }
         set
         {
            // null is rejected; use ResetValueMember to return to the empty default.
            if( value == null )
            {
               throw new ArgumentNullException( "ValueMember" );
            }
            else if( value.Equals( this.GetPropertyValue( WinComboBox.ValueMemberPropertyKey ) ) )
            {
               return;
            }
            else
            {
               this.Properties[ WinComboBox.ValueMemberPropertyKey ] = value;

               this.OnValueMemberChanged( EventArgs.Empty );
            }
         }
      }

      protected virtual string DefaultValueMember
      {
         get
         {
            return string.Empty;
         }
      }

      public void ResetValueMember()
      {
         if( this.IsPropertyDefined( WinComboBox.ValueMemberPropertyKey ) )
         {
            this.RemovePropertyValue( WinComboBox.ValueMemberPropertyKey );

            this.OnValueMemberChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeValueMember()
      {
         return this.IsPropertyDefined( WinComboBox.ValueMemberPropertyKey );
      }

      [Category( "Property Changed" )]
      [Description( "Raised when the value of the ValueMember property is changed." )]
      public event EventHandler ValueMemberChanged
      {
         add
         {
            this.Events.AddHandler( ValueMemberChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( ValueMemberChangedEventKey, value );
         }
      }

      protected virtual void OnValueMemberChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.ValueMemberChangedEventKey, e );
      }

      #endregion ValueMember Property

      #region ICloneable overrides

      public override object Clone()
      {
         // Cloning goes through the protected copy constructor, which re-points column infos and
         // the selection at the copy's own grid.
         return new WinComboBox( this );
      }

      #endregion ICloneable overrides

      #region ISupportInitialize overrides
      public override void BeginInit()
      {
         base.BeginInit();

         // Items is told that initialization has begun, after the base bookkeeping, and the
         // matching end is signalled in EndInit.
         this.Items.InitializationBegun();
      }

      public override void EndInit()
      {
         base.EndInit();

         // Nested BeginInit/EndInit pairs finish only at the outermost EndInit; inner calls leave
         // the column and selection work for that one.
         if( !this.InBatchInitialization )
         {
            // Initializes columns
            this.InitializeColumns();
            // Columns are built first, so item initialization and the Find below work against the
            // final column set.
            this.Items.InitializationEnded();

            int index = -1;
            if( this.TextBoxArea != null )
            {
               // Force the validation even if the text is empty
               ComboBoxTextBoxArea comboBoxTextBoxArea = this.TextBoxArea;
               // Validation is forced on the current edit text even when it is empty. Find then
               // resolves that text to a row: empty text matches the empty formatted text of "no
               // selection" and gives -1.
               string text = comboBoxTextBoxArea.GetEditText( comboBoxTextBoxArea.RawText );
               comboBoxTextBoxArea.InternalValidateText( text, true );

               index = this.Find( text );
            }

            //Resets the selected index
            this.SelectedIndex = index;
         }
      }

      #endregion ISupportInitialize Members

      #region Methods

      public void SetDataBinding( object dataSource, string dataMember )
      {
         // Same clearing rule as the DataSource setter, applied before binding both source and
         // member in one call. It assumes the dropdown is a ListBoxGrid.
         ListBoxGrid listBoxGrid = this.DropDownControl as ListBoxGrid;

         // If columns have already been created.
         if( listBoxGrid.Columns.Count != 0 )
         {
            if( this.DataSource == null )
            {
               // Clears the items collection.
               this.Items.Clear();
            }

            listBoxGrid.Columns.Clear();
         }

         // Sets the data binding source.
         listBoxGrid.SetDataBinding( dataSource, dataMember );
      }

      /// <summary>
      /// Searches in the grid's displayed sort order but returns the row's DataRows index, not its
      /// sorted position. Cells are matched with Equals on the cell value, so a boxed int 5 does
      /// not match a long 5. Null cells are skipped, and -1 means no match.
      /// </summary>
      public int Find( object value, string columnName )
      {
         GridControl dropDownGrid = this.DropDownControl;
         int valueColumnIndex = dropDownGrid.Columns.IndexOf( dropDownGrid.Columns[ columnName ] );

         // A name that matches no column gives a negative index and throws ArgumentException.
         if( valueColumnIndex < 0 )
         {
            throw new ArgumentException( "The column with the specified column name could not be found.", "columnName" );
         }

         ReadOnlyDataRowList rows = dropDownGrid.GetSortedDataRows( true );
         int dataRowCount = rows.Count;

         for( int i = 0; i < dataRowCount; i++ )
         {
            Xceed.Grid.DataRow dataRow = rows[ i ];

            // Cell values are compared with Equals on the cell value. A null cell is skipped.
            if( ( dataRow.Cells[ valueColumnIndex ].Value != null ) && dataRow.Cells[ valueColumnIndex ].Value.Equals( value ) )
            {
               return dataRow.Index;
            }
         }

         return -1;
      }

      /// <summary>
      /// Like the overload above, but starts at the sorted position of the row at
      /// DataRows[startIndex] and runs to the end of the sorted list without wrapping around.
      /// </summary>
      public int Find( object value, int startIndex, string columnName )
      {
         GridControl dropDownGrid = this.DropDownControl;
         int valueColumnIndex = dropDownGrid.Columns.IndexOf( dropDownGrid.Columns[ columnName ] );

         if( valueColumnIndex < 0 )
         {
            throw new ArgumentException( "The column with the specified column name could not be found.", "columnName" );
         }

         ReadOnlyDataRowList rows = dropDownGrid.GetSortedDataRows( true );
         int dataRowCount = rows.Count;

         // startIndex is a DataRows index; IndexOf turns it into a position in the sorted list so
         // the scan follows display order.
         int startingSortedIndex = rows.IndexOf( this.DropDownControl.DataRows[ startIndex ] );

         for( int i = startingSortedIndex; i < dataRowCount; i++ )
         {
            Xceed.Grid.DataRow dataRow = rows[ i ];

            if( ( dataRow.Cells[ valueColumnIndex ].Value != null ) && dataRow.Cells[ valueColumnIndex ].Value.Equals( value ) )
            {
               return dataRow.Index;
            }
         }

         return -1;
      }

      /// <summary>
      /// Text search over one column in display order, starting at the row given by startIndex.
      /// Cell values are compared through ToString, null cells are skipped, and the result is a
      /// DataRows index or -1.
      /// </summary>
      public int Find(
         string text,
         int startIndex,
         string columnName,
         SearchPattern pattern,
         CompareType compareType )
      {

         // CompareType is tested as flags, so case and accent insensitivity can be combined.
         bool caseInsensitive = ( compareType & CompareType.CaseInsensitive )
            == CompareType.CaseInsensitive;

         bool accentInsensitive = ( compareType & CompareType.AccentInsensitive )
            == CompareType.AccentInsensitive;

         if( text == null )
         {
            throw new ArgumentNullException("text");
         }

         GridControl dropDownGrid = this.DropDownControl;
         int valueColumnIndex = dropDownGrid.Columns.IndexOf( dropDownGrid.Columns[ columnName ] );

         if( valueColumnIndex < 0 )
         {
            throw new ArgumentException( "The column with the specified column name could not be found.", "columnName" );
         }

         ReadOnlyDataRowList rows = dropDownGrid.GetSortedDataRows( true );
         int dataRowCount = rows.Count;

         int startingSortedIndex = rows.IndexOf( this.DropDownControl.DataRows[ startIndex ] );

         // For accent-insensitive searches, the search text and every cell string pass through the
         // same round trip: encoded with this code page, then decoded as ASCII. Only the converted
         // forms are compared.
         Encoding iso = Encoding.GetEncoding( 1251 );

         switch( pattern )
         {
            case SearchPattern.StartsWith:
               {
                  if( accentInsensitive )
                  {
                     text = System.Text.Encoding.ASCII.GetString( iso.GetBytes( text ) );
                  }

                  for( int i = startingSortedIndex; i < dataRowCount; i++ )
                  {
                     Xceed.Grid.DataRow dataRow = rows[ i ];
                     object dataValue = dataRow.Cells[ valueColumnIndex ].Value;

                     if( dataValue != null )
                     {
                        string valueString = dataValue.ToString();

                        if( accentInsensitive )
                        {
                           valueString = System.Text.Encoding.ASCII.GetString( iso.GetBytes( valueString ) );
                        }

                        // Compares the first text.Length characters of both strings. A value
                        // shorter than the text cannot match: value "Ab" against text "Abc"
                        // compares "Ab" with "Abc".
                        if( string.Compare(
                           valueString, 0,
                           text, 0,
                           text.Length,
                           caseInsensitive ) == 0 )
                        {
                           return dataRow.Index;
                        }
                     }
                  }
               }
               break;

            case SearchPattern.Contains:
               {
                  if( accentInsensitive )
                  {
                     text = System.Text.Encoding.ASCII.GetString( iso.GetBytes( text ) );
                  }

                  // Case insensitivity is done by upper-casing both sides once each, because
                  // IndexOf below has no ignore-case flag.
                  if( caseInsensitive )
                  {
                     text = text.ToUpper();
                  }

                  for( int i = startingSortedIndex; i < dataRowCount; i++ )
                  {
                     Xceed.Grid.DataRow dataRow = rows[ i ];
                     object dataValue = dataRow.Cells[ valueColumnIndex ].Value;

                     if( dataValue != null )
                     {
                        string valueString = dataValue.ToString();

                        if( accentInsensitive )
                        {
                           valueString = System.Text.Encoding.ASCII.GetString( iso.GetBytes( valueString ) );
                        }

                        if( caseInsensitive )
                        {
                           valueString = valueString.ToUpper();
                        }

                        if( valueString.IndexOf( text ) >= 0 )
                        {
                           return dataRow.Index;
                        }
                     }
                  }
               }
               break;

            case SearchPattern.EndsWith:
               {
                  if( accentInsensitive )
                  {
                     text = System.Text.Encoding.ASCII.GetString( iso.GetBytes( text ) );
                  }

                  for( int i = startingSortedIndex; i < dataRowCount; i++ )
                  {
                     Xceed.Grid.DataRow dataRow = rows[ i ];
                     object dataValue = dataRow.Cells[ valueColumnIndex ].Value;

                     if( dataValue != null )
                     {
                        string valueString = dataValue.ToString();

                        if( accentInsensitive )
                        {
                           valueString = System.Text.Encoding.ASCII.GetString( iso.GetBytes( valueString ) );
                        }

                        // The length check keeps the start offset valid; value "Hello" against
                        // text "lo" compares from offset 3.
                        if( ( valueString.Length >= text.Length ) && ( string.Compare(
                           valueString, valueString.Length - text.Length,
                           text, 0,
                           text.Length,
                           caseInsensitive ) == 0 ) )
                        {
                           return dataRow.Index;
                        }
                     }
                  }
               }
               break;

            default:
               {
                  if( accentInsensitive )
                  {
                     text = System.Text.Encoding.ASCII.GetString( iso.GetBytes( text ) );
                  }

                  for( int i = startingSortedIndex; i < dataRowCount; i++ )
                  {
                     Xceed.Grid.DataRow dataRow = rows[ i ];
                     object dataValue = dataRow.Cells[ valueColumnIndex ].Value;

                     if( dataValue != null )
                     {
                        string valueString = dataValue.ToString();

                        if( accentInsensitive )
                        {
                           valueString = System.Text.Encoding.ASCII.GetString( iso.GetBytes( valueString ) );
                        }

                        // Exact and any unlisted pattern compare the whole strings, with
                        // ignore-case taken from the flags.
                        if( string.Compare(
                           valueString,
                           text,
                           caseInsensitive ) == 0 )
                        {
                           return dataRow.Index;
                        }
                     }
                  }
               }
               break;
         }


         return -1;
      }

      /// <summary>
      /// Exact, case-sensitive match against each item's formatted display text.
      /// </summary>
      public int Find( string displayText )
      {
         return this.Find( displayText, SearchPattern.Exact );
      }

      /// <summary>
      /// Applies the chosen pattern with CompareType.ExactMatch, that is, no case or accent
      /// folding.
      /// </summary>
      public int Find( string displayText, SearchPattern searchPattern )
      {
         return this.Find( displayText, searchPattern, CompareType.ExactMatch );
      }

      /// <summary>
      /// Matches against the text each item shows under the current DisplayFormat, not against raw
      /// cell values. The current selection is checked first, and then every row in display order.
      /// </summary>
      public int Find( string displayText, SearchPattern searchPattern, CompareType compareType )
      {
         Encoding iso = Encoding.GetEncoding( 1251 );
         bool caseInsensitive = ( compareType & CompareType.CaseInsensitive ) == CompareType.CaseInsensitive;
         bool accentInsensitive = ( compareType & CompareType.AccentInsensitive ) == CompareType.AccentInsensitive;

         string currentDisplayFormat = this.DisplayFormat;

         if( accentInsensitive )
         {
            displayText = System.Text.Encoding.ASCII.GetString( iso.GetBytes( displayText ) );
         }

         // With no selection the formatted text is empty, so an empty displayText returns -1 at
         // once through SelectedIndex.
         string currentItemText = this.FormatComboBoxItem( this.SelectedItem, currentDisplayFormat );
         if( accentInsensitive )
         {
            currentItemText = System.Text.Encoding.ASCII.GetString( iso.GetBytes( currentItemText ) );
         }

         // We first consider the selected index before looking in the whole items list.
         if( string.Compare( displayText, currentItemText, caseInsensitive, CultureInfo.CurrentCulture ) == 0 )
         {
            return this.SelectedIndex;
         }

         GridControl dropDownGrid = this.DropDownControl;
         ReadOnlyDataRowList dataRows = dropDownGrid.GetSortedDataRows( true );
         int dataRowCount = dataRows.Count;

         for( int i = 0; i < dataRowCount; i++ )
         {
            Xceed.Grid.DataRow row = dataRows[ i ];

            // Itemcollection doesn't have to be in the same order as items are displayed, therefore no shortcut is possible
            ComboBoxItem comboBoxItem = this.Items[ row.Index ];
            string itemText = this.FormatComboBoxItem( comboBoxItem, currentDisplayFormat );
            if( accentInsensitive )
            {
               itemText = System.Text.Encoding.ASCII.GetString( iso.GetBytes( itemText ) );
            }

            switch( searchPattern )
            {
               case SearchPattern.Exact:
                  if( string.Compare(
                     itemText,
                     displayText,
                     caseInsensitive, CultureInfo.CurrentCulture ) == 0 )
                  {
                     return row.Index;
                  }
                  break;

               case SearchPattern.StartsWith:
                  if( itemText.StartsWith( displayText, caseInsensitive, CultureInfo.CurrentCulture ) )
                  {
                     return row.Index;
                  }
                  break;

               case SearchPattern.EndsWith:
                  if( itemText.EndsWith( displayText, caseInsensitive, CultureInfo.CurrentCulture ) )
                  {
                     return row.Index;
                  }
                  break;

               case SearchPattern.Contains:
                  // Contains has no ignore-case overload here, so both strings are upper-cased
                  // before the check. displayText stays upper-cased for later rows, which gives
                  // the same result.
                  if( caseInsensitive )
                  {
                     itemText = itemText.ToUpper();
                     displayText = displayText.ToUpper();
                  }

                  if( itemText.Contains( displayText ) )
                  {
                     return row.Index;
                  }
                  break;
            }
         }

         return -1;
      }

      #endregion Methods

      #region PublicEvents

      private static readonly object DataBindingChangedEventKey = new object();

      [Description("Raised when the values of the DataSource or DataMember properties are changed, or when the SetDataBinding method is called.")]
      [Category( "Data" )]
      public event EventHandler DataBindingChanged
      {
         add
         {
            this.Events.AddHandler( WinComboBox.DataBindingChangedEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.DataBindingChangedEventKey, value );
         }
      }

      #endregion PublicEvents

      #region QueryImage Event

      private static readonly object QueryImageEventKey = new object();

      [Category("Paint")]
      [Description("Raised when the ImagePosition property is set to ImagePosition.Left or ImagePosition.Right and allows the image that is to be painted to be changed or modified.")]
      public event QueryImageEventHandler QueryImage
      {
         add
         {
            this.Events.AddHandler( WinComboBox.QueryImageEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.QueryImageEventKey, value );
         }
      }

      /// <summary>
      /// Raises QueryImage so that handlers can change the image that is painted.
      /// </summary>
      protected internal virtual void OnQueryImage( QueryImageEventArgs e )
      {
         this.RaiseEvent( WinComboBox.QueryImageEventKey, e );
      }

      #endregion QueryImage Event

      #region Protected Virtual Methods

      public override void SetDropDownButtonDefaults( WinButton button )
      {
         // Called from Initialize before the button is added. The base defaults are applied first
         // and then sizing is switched to GrowOnly.
         base.SetDropDownButtonDefaults( button );

         // Changes the size mode of the button to AutoSize
         button.AutoSizeMode = Editors.AutoSizeMode.GrowOnly;
      }

      [EditorBrowsable( EditorBrowsableState.Never )]
      [StrongNameIdentityPermission( SecurityAction.LinkDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      protected override Margins CalculatePadding()
      {
         // Adds room for the image next to the text: image width plus ImagePadding left and right,
         // on the right side for Right and on the left side for any other position except None.
         // Example: width 16, padding 1 and 1, base Left 2, position Left gives Left 20.
         Margins basePadding = base.CalculatePadding();

         if( this.ImagePosition == ImagePosition.None )
            return basePadding;

         int imageWidth = this.ImageSize.Width;
         Margins padding = this.ImagePadding;
         int totalHorizontal = imageWidth + padding.Left + padding.Right;
         if( this.ImagePosition == ImagePosition.Right )
         {
            basePadding.Right += totalHorizontal;
         }
         else
         {
            basePadding.Left += totalHorizontal;
         }

         return basePadding;
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing )
			 {
            // Closes the dropdown before the base dispose tears the control down.
            this.DroppedDown = false;
			 }

         base.Dispose( disposing );
      }

      /// <summary>
      /// Raises DataBindingChanged; its description covers DataSource, DataMember and
      /// SetDataBinding changes.
      /// </summary>
      protected internal virtual void OnDataBindingChanged( EventArgs e )
      {
         this.RaiseEvent( WinComboBox.DataBindingChangedEventKey, e );
      }

      protected override void OnDroppedDownChanged( EventArgs e )
      {
         // Opening with no selection scrolls the grid to the top and clears its current row.
         // SynchListBoxGrid does neither while the dropdown is open, so this step is needed when
         // opening.
         if( this.DroppedDown )
         {
            if( this.SelectedIndex == -1 )
            {
               // Scroll to the top of the dropdown
               this.DropDownControl.Scroll( ScrollDirection.TopPage );

               // Selects no row
               this.DropDownControl.CurrentRow = null;
            }

            // Aligns the grid's selected and current row with the selection before the base
            // handling of the change runs.
            this.SynchListBoxGrid();
         }

         base.OnDroppedDownChanged( e );
      }

      /// <summary>
      /// Resolves one DisplayFormat placeholder. A null item gives "(null)", a name with no
      /// ColumnInfo gives null (FormatComboBoxItem then keeps "%name%" as written), and a null cell
      /// value gives "(null)".
      /// </summary>
      internal virtual string GetVariableText( ComboBoxItem comboBoxItem, string variableName )
      {
         string text = null;

         if( comboBoxItem != null )
         {
            ColumnInfo columnInfo = this.Columns[ variableName ];
            if( columnInfo != null )
            {
               object value = comboBoxItem[ variableName ];
               text = ( value != null ) ? value.ToString() : "(null)";
            }
         }
         else
         {
            text = "(null)";
         }

         return text;
      }

      internal void SynchTextBoxArea()
      {
         // The default text is produced in OnQueryItemText from the selected item and
         // DisplayFormat, and QueryItemText handlers may replace it before it is written.
         QueryItemTextEventArgs queryItemTextEventArgs = new QueryItemTextEventArgs( this.SelectedItem, this.DisplayFormat );

         this.OnQueryItemText( queryItemTextEventArgs );

         // Uses the raw-text setter of the area, and then selects all the text so that typing
         // replaces it.
         this.TextBoxArea.SetRawTextCore( queryItemTextEventArgs.Text );

         // Selects all the text.
         this.TextBoxArea.SelectAll();
      }

      /// <summary>
      /// Makes the dropdown grid reflect m_selectedRow. It is skipped during batch initialization,
      /// because EndInit assigns SelectedIndex at the end, which synchronizes once.
      /// </summary>
      internal void SynchListBoxGrid()
      {
         if( this.InBatchInitialization )
            return;

         GridControl dropDownGrid = this.DropDownControl;

         bool dropDownVisible = this.DroppedDown;

         // Selects this Xceed.Grid.DataRow
         dropDownGrid.SelectedRows.ResetTo( this.m_selectedRow );

         if( !dropDownVisible )
         {
            // While closed, a missing selection scrolls the grid to the top and clears its current
            // row; otherwise the held row becomes current.
            if( this.SelectedIndex == -1 )
            {
               // Scrolls to the top of the dropdown
               dropDownGrid.Scroll( ScrollDirection.TopPage );

               // Selects no row
               dropDownGrid.CurrentRow = null;
            }
            else
            {
               dropDownGrid.CurrentRow = this.m_selectedRow;
            }
         }
         else
         {
            // While open, a missing selection only resets the selected rows above;
            // OnDroppedDownChanged handles scrolling when the dropdown opens.
            if( this.SelectedIndex != -1 )
            {
               // Sometimes the grid is in layout suspended state and the 
               // BringIntoView will set m_VerticalScrollValue instead of 
               // the scrollbar.
               dropDownGrid.CurrentRow = this.m_selectedRow;

               if( dropDownGrid.PaintManager.LayoutSuspended == false )
                  this.m_selectedRow.BringIntoView();
            }
         }
      }

      internal bool GetDesignMode()
      {
         // Exposes the protected DesignMode flag to internal callers.
         return base.DesignMode;
      }

      #endregion Protected Virtual Methods

      #region Private Methods

      /// <summary>
      /// Reconciles the ColumnInfo list with the grid's columns after a binding change. The work
      /// sits between BeginInit and EndInit, so the outermost EndInit then rebuilds the grid
      /// columns and recomputes the selection, even if an exception is thrown.
      /// </summary>
      internal void UpdateColumnsWithNewDataBinding()
      {
         try
         {
            this.BeginInit();

            // Deleting old columns
            if( this.DropDownControl.DataSource != null )
            {
               ColumnList dropDownColumns = this.DropDownControl.Columns;
               ColumnInfoList columnInfos = this.Columns;
               int columnInfoCount = columnInfos.Count;

               // Backwards so that RemoveAt(i) does not skip entries. Entries without a column are
               // left alone.
               for( int i = columnInfoCount - 1; i >= 0; i-- )
               {
                  ColumnInfo columnInfo = columnInfos[ i ];
                  Xceed.Grid.Column column = columnInfo.Column;

                  if( column != null )
                  {
                     Xceed.Grid.DataBoundColumn dataBoundColumn = column as Xceed.Grid.DataBoundColumn;

                     // If the column does not exist anymore or the linked property is no more set to true
                     // the column should be removed from the Columns collection
                     if( ( !dropDownColumns.Contains( column ) ) ||
                        ( ( dataBoundColumn != null ) && ( dataBoundColumn.Linked == false ) ||
                        ( column.FieldName != columnInfo.Name ) ||
                        ( column.DataType != columnInfo.DataType ) ) )
                     {
                        columnInfos.RemoveAt( i );
                     }
                  }
               }

               // Adding new columns
               int columnsCount = dropDownColumns.Count;

               // Every grid column whose FieldName has no entry gets a new ColumnInfo with that
               // name and type, so new fields from the source appear in Columns.
               for( int i = 0; i < columnsCount; i++ )
               {
                  Xceed.Grid.Column column = dropDownColumns[ i ];
                  ColumnInfo ColumnInfo = this.Columns[ column.FieldName ];

                  if( ColumnInfo == null )
                  {
                     this.Columns.Add( new ColumnInfo( column.FieldName, column.DataType ) );
                  }
               }
            }
         }
         finally
         {
            this.EndInit();
         }
      }

      /// <summary>
      /// Builds or updates the grid's columns from the ColumnInfo list, then rebuilds the grid's
      /// sort from the entries that carry a sort direction.
      /// </summary>
      internal void InitializeColumns()
      {
         if( this.DropDownControl == null )
            return;

         GridControl dropDownGrid = this.DropDownControl;
         ColumnList columns = dropDownGrid.Columns;
         ArrayList sortedColumnInfos = new ArrayList();

         if( this.DropDownControl.DataSource == null )
         {
            // Unbound mode: the grid columns are rebuilt from scratch on every call, and each
            // entry is pointed at its new column.
            columns.Clear();

            foreach( ColumnInfo columnInfo in this.Columns )
            {
               Xceed.Grid.Column column = new Xceed.Grid.Column( columnInfo.Name, columnInfo.DataType );

               column.Width = columnInfo.Width;
               column.Visible = columnInfo.Visible;
               columns.Add( column );

               if( columnInfo.SortDirection != ColumnSortDirection.None )
               {
                  sortedColumnInfos.Add( columnInfo );
               }

               columnInfo.Column = column;
            }
         }
         else
         {
            // Loop through the columns of the dropdowngrid.
            foreach( Xceed.Grid.Column column in columns )
            {
               ColumnInfo columnInfo = this.Columns[ column.FieldName ];
               if( columnInfo != null )
               {
                  column.Width = columnInfo.Width;
                  Type columnDataType = column.DataType;

                  if( ( columnDataType != null ) &&
                     typeof( IList ).IsAssignableFrom(columnDataType) &&
                     !typeof( byte[] ).IsAssignableFrom( columnDataType ) )
                  {
                     column.Visible = false;
                  }
                  else
                  {
                     column.Visible = columnInfo.Visible;
                  }
               }
               else
               {
                  column.Visible = false;
               }
            }

            {
               ColumnInfoList columnInfos = this.Columns;
               int columnInfoCount = columnInfos.Count;

               // Entries missing from the grid get a DataBoundColumn by name. Every column's
               // VisibleIndex is set to the entry's position, so the order of Columns sets the
               // display order.
               for( int i = 0; i < columnInfoCount; i++ )
               {
                  ColumnInfo columnInfo = columnInfos[ i ];
                  Xceed.Grid.Column column = columns[ columnInfo.Name ];

                  if( column == null )
                  {
                     column = new Xceed.Grid.DataBoundColumn( columnInfo.Name );
                     column.Width = columnInfo.Width;
                     column.VisibleIndex = i;
                     column.Visible = columnInfo.Visible;
                     columns.Add( column );
                  }
                  else
                  {
                     column.VisibleIndex = i;
                  }

                  if( columnInfo.SortDirection != ColumnSortDirection.None )
                  {
                     sortedColumnInfos.Add( columnInfo );
                  }

                  columnInfo.Column = column;
               }
            }
         }

         // SortedColumns is rebuilt inside the grid's own BeginInit/EndInit, and the finally block
         // makes sure the grid leaves initialization mode.
         dropDownGrid.BeginInit();

         try
         {
            // The sort entries are ordered with ColumnSortedIndexComparer before being added, so
            // the first one added is the primary sort key.
            sortedColumnInfos.Sort( new ColumnSortedIndexComparer() );

            SortedColumnList sortedColumns = dropDownGrid.SortedColumns;
            sortedColumns.Clear();
            foreach( ColumnInfo columnInfo in sortedColumnInfos )
            {
               sortedColumns.Add( columnInfo.Column,
                  (columnInfo.InternalSortDirection == ColumnSortDirection.Ascending) );
            }
         }
         finally
         {
            dropDownGrid.EndInit();
         }
      }

      /// <summary>
      /// Expands DisplayFormat for one item. Trace for "100%% %Name%": "100" is copied, "%%"
      /// becomes a literal '%', " " is copied, and %Name% is replaced by the item's Name value. A
      /// null item gives an empty string, and an unpaired '%' throws InvalidExpressionException.
      /// </summary>
      private string FormatComboBoxItem( ComboBoxItem comboBoxItem, string displayFormat )
      {
         if( comboBoxItem == null )
            return string.Empty;

         if( displayFormat == null )
         {
            displayFormat = string.Empty;
         }

         // The format length is only an initial capacity; the builder grows as values are
         // appended.
         StringBuilder stringBuilder = new StringBuilder( displayFormat.Length );

         int previousPercent = 0;
         int nextPercent = displayFormat.IndexOf( '%' );

         while( nextPercent != -1 )
         {
            stringBuilder.Append( displayFormat.Substring( previousPercent, nextPercent - previousPercent ) );

            previousPercent = nextPercent + 1;
            nextPercent = displayFormat.IndexOf( '%', previousPercent );

            if( nextPercent == -1 )
            {
               throw new InvalidExpressionException( "The value of the DisplayFormat property is invalid : " + displayFormat + "." );
            }
            else if( nextPercent == previousPercent )
            {
               stringBuilder.Append( '%' );
            }
            else
            {
               string variableText = displayFormat.Substring( previousPercent, nextPercent - previousPercent );
               string variableValueText = this.GetVariableText( comboBoxItem, variableText );

               // A placeholder with no matching column is copied back with its percent signs, for
               // example "%Unknown%".
               stringBuilder.Append( ( variableValueText != null ) ? variableValueText : ( "%" + variableText + "%" ) );
            }


            previousPercent = nextPercent + 1;
            nextPercent = displayFormat.IndexOf( '%', previousPercent );
         }

         // Appends the text after the last closing percent sign, or the whole format when it
         // contains no percent sign.
         stringBuilder.Append( displayFormat.Substring( previousPercent ) );

         return stringBuilder.ToString();
      }

      #endregion Private Methods

      #region QueryItemText Event Members

      private static readonly object QueryItemTextEventKey = new object();

      protected virtual void OnQueryItemText( QueryItemTextEventArgs e )
      {
         // The default text is filled in before the event is raised, so QueryItemText handlers can
         // read it and overwrite e.Text.
         e.Text = this.FormatComboBoxItem( e.Item, e.DisplayFormat );

         this.RaiseEvent( WinComboBox.QueryItemTextEventKey, e );
      }

      [Description("Raised when the value of the QueryItemText property is changed.")]
      [Category( "Property Changed" )]
      public event QueryItemTextEventHandler QueryItemText
      {
         add
         {
            this.Events.AddHandler( WinComboBox.QueryItemTextEventKey, value );
         }
         remove
         {
            this.Events.RemoveHandler( WinComboBox.QueryItemTextEventKey, value );
         }
      }

      #endregion QueryItemText Event Members

      #region Data Members

      /// <summary>
      /// Lazily created by the Columns getter; the copy constructor fills it with entries
      /// re-pointed at the copy's grid.
      /// </summary>
      private ColumnInfoList m_columnInfoList;
      private ComboBoxItemList m_items;
      /// <summary>
      /// The single record of the selection; null means nothing is selected. SelectedIndex,
      /// SelectedItem and SelectedValue are all computed from it.
      /// </summary>
      private Xceed.Grid.DataRow m_selectedRow;

      #endregion Data Members

      /// <summary>
      /// Stretches the last dropdown column over the width the other columns leave free. Example:
      /// columns 50, 60 and 40 in a 200-pixel grid give the last column 200 - 110 = 90.
      /// </summary>
      private void DropDownControl_Resize(object sender, EventArgs e)
      {
         //Col autosize
         ColumnList col = this.DropDownControl.Columns;

         int maxcol = col.Count - 1;

         //find the total width of all the columns before the last columns
         int colwidth = 0;
         // With only one column the sum stays 0, so that column takes the whole display width.
         if(maxcol > 0 )
         {
            for (int i = 0; i < maxcol; i++)
            {
               colwidth += col[i].Width;
            }
         }

         //find the size of the control
         int gridwidth = this.DropDownControl.DisplayRectangle.Width;

         if (maxcol >= 0)
         {
            Xceed.Grid.Column lastCol = col[maxcol];
            int newWidth = gridwidth - colwidth;

            // When the other columns already fill or exceed the width, the last column keeps its
            // width.
            if( newWidth > 0 )
            {
               lastCol.Width = gridwidth - colwidth;
            }
         }
      }
   }
}
