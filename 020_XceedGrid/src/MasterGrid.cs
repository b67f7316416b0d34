/*
 * MasterGrid is the root grid of a GridControl. It extends DetailGrid with the state that exists
 * once per control: the current row, cell and column, the selected rows, the fixed header and
 * footer row lists, cached line pens, error display settings and the cell editor and viewer
 * mappings. Most properties keep their value in a keyed property store, fall back to a default
 * read from the GridControl, and on change raise their own event and call the control's matching
 * On... method. Font, back color, fore color and background image are mirrored both ways with the
 * control, and lock keys stop the mirroring from feeding back on itself. Current-position changes
 * go through SetCurrentRow, SetCurrentCell and SetCurrentColumn, which roll back their fields on
 * an exception and push the row into each level's DataManager. ChangePaintableRowState and the
 * Begin/End batch pair move the current row when the row it points at stops being paintable.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Reporting;

namespace Xceed.Grid
{
   /// <summary>
   /// The finalizer only calls Dispose(false), and all cleanup sits in the disposing branch. The
   /// editor manager and the cached pens are therefore released only when Dispose() is called
   /// explicitly.
   /// </summary>
   internal class MasterGrid : DetailGrid, IDisposable
   {
      /// <summary>
      /// This is the full constructor for a live grid. grid must not be null. rowSelectorPane must
      /// not be null either, because InitMasterGrid calls SetParentGroup on it straight away.
      /// </summary>
      public MasterGrid( GridControl grid, RowSelectorPane rowSelectorPane, GroupMargin sideMargin, SpacerRow topMargin, SpacerRow bottomMargin, FixedColumnSplitter fixedColumnSplitter )
         : base( true, sideMargin, topMargin, bottomMargin, fixedColumnSplitter )
      {
         if( grid == null )
            throw new ArgumentNullException( "grid" );

         m_rowSelectorPane = rowSelectorPane;

         // The base constructor receives these margin rows first, so the instances hidden here are
         // the ones the base holds.
         topMargin.Visible = false;
         bottomMargin.Visible = false;

         m_gridControl = grid;
         // The mapping dictionaries are created empty here rather than in InitMasterGrid.
         // CopyMasterGridFrom also calls InitMasterGrid, but it fills these two fields from the
         // template instead.
         m_cellEditorManagerDictionary = new CellEditorManagerDictionary();
         m_cellViewerManagerDictionary = new CellViewerManagerDictionary();

         // InitMasterGrid holds the setup shared with CopyMasterGridFrom. InitEvents is called
         // only on this path, so the DataManager subscription for a copied grid depends on
         // InitEvents being called wherever that copy is finished.
         this.InitMasterGrid();
         this.InitEvents();
      }

      /// <summary>
      /// This lightweight constructor only stores the GridControl. The row lists, editor core,
      /// selection list and control event subscriptions do not exist until CopyMasterGridFrom runs.
      /// Until then EditingCell reads null, and members that touch the fixed row lists dereference
      /// null fields.
      /// </summary>
      public MasterGrid( bool minimumContentForMasterGridClonning, GridControl grid )
         : base( minimumContentForMasterGridClonning )
      {
         m_gridControl = grid;
      }

      /// <summary>
      /// This is the second step of cloning after the lightweight constructor. It binds the given
      /// row selector pane and rebuilds the per-grid objects through InitMasterGrid. It then
      /// appends a new instance of each template fixed footer row and fixed header row, in template
      /// order. DetachFromTemplate later pairs these rows with the template's rows by index, so the
      /// order and the count must match.
      /// </summary>
      public void CopyMasterGridFrom( MasterGrid template, RowSelectorPane rowSelectorPane )
      {
         m_rowSelectorPane = rowSelectorPane;

         this.InitMasterGrid();

         RowList srcRows = template.m_fixedFooterRows;
         int count = srcRows.Count;

         for( int index = 0; index < count; index++ )
         {
            // CreateInstance produces a new row from the template row, and InternalAdd appends it.
            // Row i of the copy therefore corresponds to row i of the template.
            m_fixedFooterRows.InternalAdd( srcRows[ index ].CreateInstance() );
         }

         srcRows = template.m_fixedHeaderRows;
         count = srcRows.Count;

         for( int index = 0; index < count; index++ )
         {
            m_fixedHeaderRows.InternalAdd( srcRows[ index ].CreateInstance() );
         }

         // The internal SynchronizeDetailGridsToUse flag is copied as a raw field. No change event
         // is raised for it.
         m_synchronizeDetailGridsToUse = template.m_synchronizeDetailGridsToUse;
         // The mappings are set from Clone() on the template's dictionaries, replacing the empty
         // dictionaries that the full constructor would create.
         m_cellEditorManagerDictionary = template.m_cellEditorManagerDictionary.Clone() as CellEditorManagerDictionary;
         m_cellViewerManagerDictionary = template.m_cellViewerManagerDictionary.Clone() as CellViewerManagerDictionary;

      }

      /// <summary>
      /// This inheritance demand limits overriding of this member to assemblies signed with the
      /// strong-name key given in the attribute.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override void DetachFromTemplate( GridElementBase origin, bool copyEvents, Hashtable clonedTemplateList, bool cloningTemplate )
      {
         // The base detaches the shared grid parts first. Each fixed footer row and fixed header
         // row is then detached from the origin's row at the same index. The loop counts come from
         // the origin, so this grid must hold at least as many fixed rows as the origin.
         base.DetachFromTemplate( origin, copyEvents, clonedTemplateList, cloningTemplate );

         // The cast assumes origin is a MasterGrid. Any other GridElementBase throws
         // InvalidCastException here.
         MasterGrid masterGridOrigin = (MasterGrid)origin;
         RowList srcRows = masterGridOrigin.m_fixedFooterRows;
         int count = srcRows.Count;

         for( int index = 0; index < count; index++ )
         {
            m_fixedFooterRows[ index ].DetachFromTemplate( srcRows[ index ], copyEvents, clonedTemplateList, cloningTemplate );
         }

         srcRows = masterGridOrigin.m_fixedHeaderRows;
         count = srcRows.Count;

         for( int index = 0; index < count; index++ )
         {
            m_fixedHeaderRows[ index ].DetachFromTemplate( srcRows[ index ], copyEvents, clonedTemplateList, cloningTemplate );
         }
      }

      internal void InitEvents()
      {
         // When the DataManager reports a new current data row, DataManager_CurrentDataRowChanged
         // tries to make that row this grid's CurrentRow. SetCurrentRow suppresses this event
         // while it pushes rows into the DataManagers itself.
         this.DataManager.CurrentDataRowChanged += new EventHandler( this.DataManager_CurrentDataRowChanged );
      }

      private void InitMasterGrid()
      {
         // Makes this grid the parent group of whichever row selector pane the constructor or
         // CopyMasterGridFrom supplied.
         m_rowSelectorPane.SetParentGroup( this );

         // Each call creates new objects: the editor core bound to the control, the selection
         // list, and the two fixed row lists. The lists are typed FixedHeader and FixedFooter, and
         // GetNextGridRow and GetPreviousGridRow use that type to tell them apart.
         m_cellEditorManagerCore = new CellEditorManagerCore( m_gridControl );
         m_selectedRows = new SelectedRowList( this );
         m_fixedFooterRows = new StructuredRowList( StructuredListType.FixedFooter, this );
         m_fixedHeaderRows = new StructuredRowList( StructuredListType.FixedHeader, this );

         // These handlers copy the control's appearance changes back into this grid. They read the
         // lock keys to tell a change made through BeginGridControlSet from an ambient change, and
         // to skip changes this grid is pushing itself.
         m_gridControl.BackColorChanged += new EventHandler( this.Grid_BackColorChanged );
         m_gridControl.ForeColorChanged += new EventHandler( this.Grid_ForeColorChanged );
         m_gridControl.BackgroundImageChanged += new EventHandler( this.Grid_BackgroundImageChanged );
         m_gridControl.FontChanged += new EventHandler( this.Grid_FontChanged );

         // These snapshots of the control's colors and font serve as ambient values (AmbientFont,
         // AmbientForeColor) until a Grid_*Changed handler refreshes them.
         m_gridControlBackColor = m_gridControl.BackColor;
         m_gridControlForeColor = m_gridControl.ForeColor;
         m_gridControlFont = m_gridControl.Font;
      }

      /// <summary>
      /// This runs only when Dispose() was not called, because Dispose() suppresses finalization.
      /// Dispose(false) performs no cleanup.
      /// </summary>
      ~MasterGrid()
      {
         this.Dispose( false );
      }

      public GridControl InternalGridControl
      {
         get
         {
            return m_gridControl;
         }
      }

      /// <summary>
      /// The image lives in the property store. An unset value reads as DefaultBackgroundImage,
      /// which is null here.
      /// </summary>
      public Image BackgroundImage
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.BackgroundImagePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (Image)extProperties;

            return this.DefaultBackgroundImage;
         }
         set
         {
            // Assigning null removes the stored image through ResetBackgroundImage instead of
            // storing null.
            if( value == null )
            {
               this.ResetBackgroundImage();
               return;
            }

            // The == comparison is between object references. Assigning the same Image instance is
            // a no-op, while an equal but distinct Image counts as a change and raises the event.
            if( this.IsPropertyDefined( MasterGrid.BackgroundImagePropertyKey ) && ( this.GetPropertyValue( MasterGrid.BackgroundImagePropertyKey ) == value ) )
               return;

            this.SetPropertyValue( MasterGrid.BackgroundImagePropertyKey, value );
            this.Invalidate();
            this.OnBackgroundImageChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// With no stored image the grid has no background image. A subclass can override this to
      /// supply one.
      /// </summary>
      protected virtual Image DefaultBackgroundImage
      {
         get
         {
            return null;
         }
      }
      /// <summary>
      /// Nothing is invalidated and no event is raised when no image is stored. The event fires
      /// only on an actual removal.
      /// </summary>
      public void ResetBackgroundImage()
      {
         if( this.IsPropertyDefined( MasterGrid.BackgroundImagePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.BackgroundImagePropertyKey );
            this.Invalidate();
            this.OnBackgroundImageChanged( EventArgs.Empty );
         }
      }

      /// <summary>
      /// OnBackgroundImageChanged uses this test to decide whether to push the stored image or null
      /// to the control.
      /// </summary>
      internal bool ShouldSerializeBackgroundImage()
      {
         return this.IsPropertyDefined( MasterGrid.BackgroundImagePropertyKey );
      }
      public event EventHandler BackgroundImageChanged
      {
         add
         {
            this.AddHandler( MasterGrid.BackgroundImageChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.BackgroundImageChangedEventKey, value );
         }
      }

      /// <summary>
      /// The image is pushed to the control unless the change came from the control through
      /// BeginGridControlSet, or this method is already pushing. After a reset the control receives
      /// null rather than DefaultBackgroundImage.
      /// </summary>
      protected virtual void OnBackgroundImageChanged( EventArgs e )
      {
         #region Set background image to GridControl (when not cloning)

         if( ( !this.IsPropertyDefined( MasterGrid.InGridControlBackgroundImageSetKey ) ) && ( !this.IsPropertyDefined( MasterGrid.InBackgroundImageChangedKey ) ) )
         {
            // The key object is stored as its own value because only its presence matters. It is
            // set before assigning to the control because Grid_BackgroundImageChanged fires from
            // that assignment and must not write the image back.
            this.SetPropertyValue( MasterGrid.InBackgroundImageChangedKey, InBackgroundImageChangedKey );

            try
            {
               if( this.ShouldSerializeBackgroundImage() )
               {
                  m_gridControl.BackgroundImage = this.BackgroundImage;
               }
               else
               {
                  m_gridControl.BackgroundImage = null;
               }
            }
            finally
            {
               // The guard is removed in finally, so a throwing control setter does not leave
               // image syncing switched off.
               this.RemovePropertyValue( MasterGrid.InBackgroundImageChangedKey );
            }
         }

         #endregion

         // The grid's own event is raised whether or not the sync to the control ran.
         this.RaiseEvent( MasterGrid.BackgroundImageChangedEventKey, e );
      }

      public ContentAlignment BackgroundImageAlignment
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.BackgroundImageAlignmentPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (ContentAlignment)extProperties;

            return this.DefaultBackgroundImageAlignment;
         }
         set
         {
            // The cast value -1 acts as a reset sentinel. No defined ContentAlignment member has
            // that value.
            if( value == (ContentAlignment)( -1 ) )
            {
               this.ResetBackgroundImageAlignment();
               return;
            }

            // Boxed enum values are compared with Equals. Storing the same alignment again does
            // not invalidate or raise the event.
            if( this.IsPropertyDefined( MasterGrid.BackgroundImageAlignmentPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.BackgroundImageAlignmentPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.BackgroundImageAlignmentPropertyKey, value );
            this.Invalidate();
            this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
         }
      }
      /// <summary>
      /// The default comes from the control, so m_gridControl must be set before an unset alignment
      /// is read.
      /// </summary>
      protected internal virtual ContentAlignment DefaultBackgroundImageAlignment
      {
         get
         {
            return m_gridControl.DefaultBackgroundImageAlignment;
         }
      }
      public void ResetBackgroundImageAlignment()
      {
         if( this.IsPropertyDefined( MasterGrid.BackgroundImageAlignmentPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.BackgroundImageAlignmentPropertyKey );
            this.Invalidate();
            this.OnBackgroundImageAlignmentChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeBackgroundImageAlignment()
      {
         return this.IsPropertyDefined( MasterGrid.BackgroundImageAlignmentPropertyKey );
      }
      public event EventHandler BackgroundImageAlignmentChanged
      {
         add
         {
            this.AddHandler( MasterGrid.BackgroundImageAlignmentChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.BackgroundImageAlignmentChangedEventKey, value );
         }
      }

      /// <summary>
      /// The grid's event is raised before the control is notified. The grid-line and error
      /// properties further down notify the control first.
      /// </summary>
      protected virtual void OnBackgroundImageAlignmentChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.BackgroundImageAlignmentChangedEventKey, e );

         m_gridControl.OnBackgroundImageAlignmentChanged( e );
      }

      public ImageStyle BackgroundImageStyle
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.BackgroundImageStylePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (ImageStyle)extProperties;

            return this.DefaultBackgroundImageStyle;
         }
         set
         {
            // The cast value -1 is the reset sentinel for the image style, as with the alignment.
            if( value == (ImageStyle)( -1 ) )
            {
               this.ResetBackgroundImageStyle();
               return;
            }

            if( this.IsPropertyDefined( MasterGrid.BackgroundImageStylePropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.BackgroundImageStylePropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.BackgroundImageStylePropertyKey, value );
            this.Invalidate();
            this.OnBackgroundImageStyleChanged( EventArgs.Empty );
         }
      }
      /// <summary>
      /// The fallback style is read from the control.
      /// </summary>
      protected internal virtual ImageStyle DefaultBackgroundImageStyle
      {
         get
         {
            return m_gridControl.DefaultBackgroundImageStyle;
         }
      }
      public void ResetBackgroundImageStyle()
      {
         if( this.IsPropertyDefined( MasterGrid.BackgroundImageStylePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.BackgroundImageStylePropertyKey );
            this.Invalidate();
            this.OnBackgroundImageStyleChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeBackgroundImageStyle()
      {
         return this.IsPropertyDefined( MasterGrid.BackgroundImageStylePropertyKey );
      }
      public event EventHandler BackgroundImageStyleChanged
      {
         add
         {
            this.AddHandler( MasterGrid.BackgroundImageStyleChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.BackgroundImageStyleChangedEventKey, value );
         }
      }
      /// <summary>
      /// The grid's event is raised first and the control is notified second, the same order as for
      /// the alignment.
      /// </summary>
      protected virtual void OnBackgroundImageStyleChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.BackgroundImageStyleChangedEventKey, e );

         m_gridControl.OnBackgroundImageStyleChanged( e );
      }

      public GradientMap GradientMap
      {
         get
         {
            // Reading the map needs the GradientMap licence feature. It is checked through the
            // control when there is one, and through Licenser otherwise.
            if( m_gridControl != null )
               m_gridControl.VerifyLicense( FeatureID.GradientMap );
            else
               Licenser.VerifyLicense( FeatureID.GradientMap );

            // GetEntryValue is tested against null, unlike the PropertyNotSetObject tests used
            // elsewhere.
            object value = this.GetEntryValue( MasterGrid.GradientMapPropertyKey );

            if( value != null )
               return (GradientMap)value;

            // A read with no stored map stores one: a Clone() of the template's map when the
            // template defines one, or DefaultGradientMap otherwise. The returned object is then
            // the stored one, so changes made to it through the getter stay with this grid. After
            // any read the property counts as defined.
            if( this.IsTemplatePropertyDefined( MasterGrid.GradientMapPropertyKey ) )
            {
               value = ( (VisualGridElement)this.Template ).GetGradientMapCore().Clone() as GradientMap;
            }
            else
            {
               value = this.DefaultGradientMap;
            }

            this.SetPropertyValue( MasterGrid.GradientMapPropertyKey, value );

            return (GradientMap)value;
         }
         set
         {
            // Writing needs the same licence check as reading. The actual store logic sits in
            // SetGradientMapCore.
            if( m_gridControl != null )
               m_gridControl.VerifyLicense( FeatureID.GradientMap );
            else
               Licenser.VerifyLicense( FeatureID.GradientMap );

            this.SetGradientMapCore( value );
         }
      }

      /// <summary>
      /// This reads the map without a licence check and without storing a value. An unset map
      /// returns DefaultGradientMap. AmbientBackColor relies on it.
      /// </summary>
      internal GradientMap GetGradientMapCore()
      {
         object extProperties = this.GetPropertyValue( MasterGrid.GradientMapPropertyKey );
         if( extProperties != PropertyNotSetObject )
            return (GradientMap)extProperties;

         return this.DefaultGradientMap;
      }

      internal void SetGradientMapCore( GradientMap gradientMap )
      {
         // Verify that the gradient map is non-null
         if( gradientMap == null )
            throw new ArgumentNullException( "value", "GradientMap cannot be null." );

         // Assigning the map that is already stored, by reference, does nothing and does not
         // invalidate.
         if( this.IsPropertyDefined( GradientMapPropertyKey ) && (GradientMap)this.GetPropertyValue( GradientMapPropertyKey ) == gradientMap )
            return;

         // When no template defines the map and the new map equals the default, the stored value
         // is removed instead of stored. An unset map and one set to the default then look the
         // same. Example: assigning a map equal to the control's default clears any earlier custom
         // map.
         if( ( !this.IsTemplatePropertyDefined( MasterGrid.GradientMapPropertyKey ) ) && ( gradientMap.Equals( DefaultGradientMap ) ) )
         {
            this.ResetGradientMap();
            return;
         }

         // Only Invalidate follows. No change event exists for the gradient map.
         this.SetPropertyValue( GradientMapPropertyKey, gradientMap );
         this.Invalidate();
      }

      protected virtual GradientMap DefaultGradientMap
      {
         get
         {
            return m_gridControl.DefaultGradientMap;
         }
      }

      /// <summary>
      /// The entry is removed only when ShouldSerializeGradientMap is true. A stored map equal to
      /// the default is left in place, and no invalidate happens either way.
      /// </summary>
      public void ResetGradientMap()
      {
         if( this.ShouldSerializeGradientMap() )
         {
            this.RemovePropertyValue( MasterGrid.GradientMapPropertyKey );
         }
      }

      public bool ShouldSerializeGradientMap()
      {
         if( ( this.IsPropertyDefined( MasterGrid.GradientMapPropertyKey ) ) && ( !this.GetPropertyValue( MasterGrid.GradientMapPropertyKey ).Equals( DefaultGradientMap ) ) )
            return true;

         // only when the value is different from the default
         return false;
      }

      /// <summary>
      /// The getter returns false whenever the licence does not allow single-click editing,
      /// whatever value is stored. It uses the base's GridControl property rather than
      /// m_gridControl.
      /// </summary>
      public bool SingleClickEdit
      {
         get
         {
            GridControl gridControl = this.GridControl;

            if( gridControl != null )
            {
               if( !gridControl.AllowSingleClickEdit )
                  return false;
            }
            else
            {
               if( !Licenser.AllowSingleClickEdit )
                  return false;
            }

            object extProperties = this.GetPropertyValue( MasterGrid.SingleClickEditPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (bool)extProperties;

            return this.DefaultSingleClickEdit;
         }
         set
         {
            // The licence is verified on set only when a control is attached. Without one the
            // value is stored unchecked.
            if( m_gridControl != null )
               m_gridControl.VerifyLicense( FeatureID.SingleClickEdit );

            if( this.IsPropertyDefined( MasterGrid.SingleClickEditPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.SingleClickEditPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.SingleClickEditPropertyKey, value );
            this.OnSingleClickEditChanged( EventArgs.Empty );
         }
      }
      /// <summary>
      /// The fallback value comes from the control.
      /// </summary>
      protected internal virtual bool DefaultSingleClickEdit
      {
         get
         {
            return m_gridControl.DefaultSingleClickEdit;
         }
      }
      public void ResetSingleClickEdit()
      {
         if( this.IsPropertyDefined( MasterGrid.SingleClickEditPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.SingleClickEditPropertyKey );
            this.OnSingleClickEditChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeSingleClickEdit()
      {
         return this.IsPropertyDefined( MasterGrid.SingleClickEditPropertyKey );
      }
      public event EventHandler SingleClickEditChanged
      {
         add
         {
            this.AddHandler( MasterGrid.SingleClickEditChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.SingleClickEditChangedEventKey, value );
         }
      }
      /// <summary>
      /// The grid's event is raised before the control is notified.
      /// </summary>
      protected virtual void OnSingleClickEditChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.SingleClickEditChangedEventKey, e );
         m_gridControl.OnSingleClickEditChanged( e );
      }

      public Row CurrentRow
      {
         get
         {
            return m_currentRow;
         }
         set
         {
            // Null clears the current row with paint index -1. SetCurrentRow's setCurrentCell
            // argument of true then clears the current cell too.
            if( value == null )
            {
               this.SetCurrentRow( value, -1, true );
            }
            else
            {
               IStructuredList structuredList = value.ContainingList;

               // The row must belong to this root grid and sit in either the grid body or a fixed
               // header or footer list. A row in a collapsed or detached list, or one from another
               // grid, throws ArgumentException.
               if( ( value.GetRootGrid() != this ) || ( structuredList == null ) || ( !structuredList.IsInGridBody() && !structuredList.IsInFixedHeaderFooter() ) )
                  throw new ArgumentException( "The specified row cannot be the current row because it does not belong to the grid.", "CurrentRow" );

               if( !value.GetPaintable() )
                  throw new ArgumentException( "The specified row cannot be the current row because it is not visible.", "CurrentRow" );

               // The PaintManager supplies the row's paint index, which SetCurrentRow records as
               // m_currentRowPaintIndex. Passing true moves the current cell to the current column
               // of the new row.
               this.SetCurrentRow( value, m_gridControl.PaintManager.GetRowPaintIndex( value, true ), true );
            }
         }
      }

      public event EventHandler CurrentRowChanged
      {
         add
         {
            this.AddHandler( CurrentRowChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( CurrentRowChangedEventKey, value );
         }
      }

      /// <summary>
      /// The grid's event is raised before the control is notified.
      /// </summary>
      protected virtual void OnCurrentRowChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.CurrentRowChangedEventKey, e );
         m_gridControl.OnCurrentRowChanged( e );
      }

      public Cell CurrentCell
      {
         get
         {
            return m_currentCell;
         }
         set
         {
            if( value == null )
            {
               // Null clears the cell. SetCurrentCell still ends any edit in progress and
               // invalidates the old cell's row.
               this.SetCurrentCell( value, true );
            }
            else
            {
               Row parentRow = value.ParentRow;
               IStructuredList structuredList = ( parentRow == null ) ? null : parentRow.ContainingList;
               // These checks mirror the CurrentRow setter but apply to the cell's parent row. A
               // cell whose ParentRow is null fails as not belonging to the grid.
               if( ( value.GetRootGrid() != this ) || ( structuredList == null ) || ( !structuredList.IsInGridBody() && !structuredList.IsInFixedHeaderFooter() ) )
                  throw new ArgumentException( "The specified cell cannot be the current cell because it does not belong to the grid.", "CurrentCell" );
               if( !value.GetPaintable() )
                  throw new ArgumentException( "The specified cell cannot be the current cell because it is not visible.", "CurrentCell" );
               if( !value.CanBeCurrent )
                  throw new ArgumentException( "The specified cell cannot be the current cell because its CanBeCurrent property is set to false.", "CurrentCell" );

               // SetCurrentCell also moves the current row to the cell's row, if it differs, and
               // the current column to the cell's column.
               this.SetCurrentCell( value, true );
            }
         }
      }

      public event EventHandler CurrentCellChanged
      {
         add
         {
            this.AddHandler( MasterGrid.CurrentCellChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.CurrentCellChangedEventKey, value );
         }
      }

      protected virtual void OnCurrentCellChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.CurrentCellChangedEventKey, e );
         m_gridControl.OnCurrentCellChanged( e );
      }

      public Column CurrentColumn
      {
         get
         {
            return m_currentColumn;
         }
         set
         {
            // Null clears the column. SetCurrentColumn then clears the current cell as well,
            // because setCurrentCell is true.
            if( value == null )
            {
               this.SetCurrentColumn( value, true );
            }
            else
            {
               // The column must belong to the SynchronizedRootGrid of CurrentGrid. CurrentGrid is
               // the current row's grid, or this grid when no row is current.
               if( value.ParentGrid != this.CurrentGrid.SynchronizedRootGrid )
                  throw new ArgumentException( "The specified column cannot be the current column because it does not belong to the current grid.", "CurrentColumn" );
               // Paintability is tested on the column alone, assuming its parent grid is
               // paintable.
               if( !value.GetPaintableAssumingParentIsPaintable() )
                  throw new ArgumentException( "The specified column cannot be the current column because it is not visible.", "CurrentColumn" );

               this.SetCurrentColumn( value, true );
            }
         }
      }

      public event EventHandler CurrentColumnChanged
      {
         add
         {
            this.AddHandler( MasterGrid.CurrentColumnChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.CurrentColumnChangedEventKey, value );
         }
      }

      protected virtual void OnCurrentColumnChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.CurrentColumnChangedEventKey, e );
         m_gridControl.OnCurrentColumnChanged( e );
      }

      /// <summary>
      /// This resolves to the grid of the current row, which may be a detail grid, and to the
      /// master grid itself when no row is current.
      /// </summary>
      public DetailGrid CurrentGrid
      {
         get
         {
            if( m_currentRow != null )
               return m_currentRow.ParentGrid;

            return this;
         }
      }

      public SelectionMode SelectionMode
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.SelectionModePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (SelectionMode)extProperties;

            return this.DefaultSelectionMode;
         }
         // Any SelectionMode value can be stored. There is no reset sentinel, so
         // ResetSelectionMode is the only way back to the control's default.
         set
         {
            if( this.IsPropertyDefined( MasterGrid.SelectionModePropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.SelectionModePropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.SelectionModePropertyKey, value );
            this.OnSelectionModeChanged( EventArgs.Empty );
         }
      }
      protected internal virtual SelectionMode DefaultSelectionMode
      {
         get
         {
            return m_gridControl.DefaultSelectionMode;
         }
      }
      public void ResetSelectionMode()
      {
         if( this.IsPropertyDefined( MasterGrid.SelectionModePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.SelectionModePropertyKey );
            this.OnSelectionModeChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeSelectionMode()
      {
         return this.IsPropertyDefined( MasterGrid.SelectionModePropertyKey );
      }
      public event EventHandler SelectionModeChanged
      {
         add
         {
            this.AddHandler( MasterGrid.SelectionModeChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.SelectionModeChangedEventKey, value );
         }
      }
      /// <summary>
      /// The grid's event is raised before the control is notified.
      /// </summary>
      protected virtual void OnSelectionModeChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.SelectionModeChangedEventKey, e );
         m_gridControl.OnSelectionModeChanged( e );
      }

      public UIVirtualizationMode UIVirtualizationMode
      {
         get
         {
            object extProperties = this.GetPropertyValue( UIVirtualizationModePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (UIVirtualizationMode)extProperties;

            return this.DefaultUIVirtualizationMode;
         }
         // Setting needs the CellsVirtualization licence feature when a control is attached.
         // Reading does not.
         set
         {
            if( m_gridControl != null )
               m_gridControl.VerifyLicense( FeatureID.CellsVirtualization );

            if( this.IsPropertyDefined( UIVirtualizationModePropertyKey ) && value.Equals( this.GetPropertyValue( UIVirtualizationModePropertyKey ) ) )
               return;

            this.SetPropertyValue( UIVirtualizationModePropertyKey, value );
            this.OnUIVirtualizationModeChanged( EventArgs.Empty );
         }
      }

      protected internal virtual UIVirtualizationMode DefaultUIVirtualizationMode
      {
         get
         {
            return m_gridControl.DefaultUIVirtualizationMode;
         }
      }
      public void ResetUIVirtualizationMode()
      {
         if( this.IsPropertyDefined( MasterGrid.UIVirtualizationModePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.UIVirtualizationModePropertyKey );
            this.OnUIVirtualizationModeChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeUIVirtualizationMode()
      {
         return this.IsPropertyDefined( MasterGrid.UIVirtualizationModePropertyKey );
      }
      public event EventHandler UIVirtualizationModeChanged
      {
         add
         {
            this.AddHandler( MasterGrid.UIVirtualizationModeChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.UIVirtualizationModeChangedEventKey, value );
         }
      }
      protected virtual void OnUIVirtualizationModeChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.UIVirtualizationModeChangedEventKey, e );

         m_gridControl.OnUIVirtualizationModeChanged( e );
      }

      public bool ClipCurrentCellSelection
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ClipCurrentCellSelectionPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (bool)extProperties;

            return this.DefaultClipCurrentCellSelection;
         }
         // Changing the value invalidates the grid before the event is raised, so the new clipping
         // appears on the next paint.
         set
         {
            if( this.IsPropertyDefined( MasterGrid.ClipCurrentCellSelectionPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ClipCurrentCellSelectionPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.ClipCurrentCellSelectionPropertyKey, value );
            this.Invalidate();
            this.OnClipCurrentCellSelectionChanged( EventArgs.Empty );
         }
      }

      protected internal virtual bool DefaultClipCurrentCellSelection
      {
         get
         {
            return m_gridControl.DefaultClipCurrentCellSelection;
         }
      }
      public void ResetClipCurrentCellSelection()
      {
         if( this.IsPropertyDefined( MasterGrid.ClipCurrentCellSelectionPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.ClipCurrentCellSelectionPropertyKey );
            this.Invalidate();
            this.OnClipCurrentCellSelectionChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeClipCurrentCellSelection()
      {
         return this.IsPropertyDefined( MasterGrid.ClipCurrentCellSelectionPropertyKey );
      }
      public event EventHandler ClipCurrentCellSelectionChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ClipCurrentCellSelectionChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ClipCurrentCellSelectionChangedEventKey, value );
         }
      }
      protected virtual void OnClipCurrentCellSelectionChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.ClipCurrentCellSelectionChangedEventKey, e );

         m_gridControl.OnClipCurrentCellSelectionChanged( e );
      }

      /// <summary>
      /// The selection list is created in InitMasterGrid, so it is null on a grid built by the
      /// lightweight constructor until CopyMasterGridFrom runs.
      /// </summary>
      public SelectedRowList SelectedRows
      {
         get
         {
            return m_selectedRows;
         }
      }

      public event EventHandler SelectedRowsChanged
      {
         add
         {
            this.AddHandler( MasterGrid.SelectedRowsChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.SelectedRowsChangedEventKey, value );
         }
      }

      /// <summary>
      /// The grid's event is raised before the control is notified. InvokeSelectedRowsChanged calls
      /// this and then checks whether SelectedValue moved.
      /// </summary>
      protected virtual void OnSelectedRowsChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.SelectedRowsChangedEventKey, e );
         m_gridControl.OnSelectedRowsChanged( e );
      }

      public RowSelectorPane RowSelectorPane
      {
         get
         {
            return m_rowSelectorPane;
         }
      }

      public string ValueMember
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ValueMemberPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (string)extProperties;

            return this.DefaultValueMember;
         }
         // Null throws ArgumentNullException. An empty string is accepted, and then SelectedValue
         // reads null and throws when set.
         set
         {
            if( value == null )
               throw new ArgumentNullException( "ValueMember" );

            if( this.IsPropertyDefined( MasterGrid.ValueMemberPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ValueMemberPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.ValueMemberPropertyKey, value );
            this.OnValueMemberChanged( EventArgs.Empty );
         }
      }
      protected internal virtual string DefaultValueMember
      {
         get
         {
            return m_gridControl.DefaultValueMember;
         }
      }
      public void ResetValueMember()
      {
         if( this.IsPropertyDefined( MasterGrid.ValueMemberPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.ValueMemberPropertyKey );
            this.OnValueMemberChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeValueMember()
      {
         return this.IsPropertyDefined( MasterGrid.ValueMemberPropertyKey );
      }
      public event EventHandler ValueMemberChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ValueMemberChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ValueMemberChangedEventKey, value );
         }
      }
      protected virtual void OnValueMemberChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.ValueMemberChangedEventKey, e );
         m_gridControl.OnValueMemberChanged( e );
      }

      public object SelectedValue
      {
         // The getter finds the column named by ValueMember in this grid's Columns. It walks the
         // selected rows in list order, skipping those that are not DataRows. For the first
         // DataRow, it returns the ValueMember cell of that row's RootParentDataRow. It returns
         // null when ValueMember is empty, names no column, or no selected DataRow yields a value.
         get
         {
            string valueMember = this.ValueMember;
            if( valueMember.Length == 0 )
               return null;
            Column valueColumn = this.Columns[ valueMember ];
            if( valueColumn == null )
               return null;

            int valueColumnIndex = valueColumn.Index;

            foreach( Row selectedRow in m_selectedRows )
            {
               DataRow selDataRow = selectedRow as DataRow;

               if( selDataRow != null )
               {
                  selDataRow = selDataRow.RootParentDataRow;
                  if( selDataRow != null )
                  {
                     return selDataRow.Cells[ valueColumnIndex ].Value;
                  }
               }
            }
            return null;
         }
         // Setting throws InvalidOperationException when ValueMember is empty or names no column.
         set
         {
            string valueMember = this.ValueMember;

            if( valueMember.Length == 0 )
               throw new InvalidOperationException( "An attempt was made to set SelectedValue without a ValueMember." );

            Column valueColumn = this.Columns[ valueMember ];

            if( valueColumn == null )
               throw new InvalidOperationException( "An attempt was made to set SelectedValue while ValueMember does not correspond to one of the grid's columns." );

            // SelectionMode.None is handled like One here, so setting SelectedValue selects a row
            // even when the selection mode is None.
            SelectionMode selectionMode = this.SelectionMode;
            bool singleSelection = ( selectionMode == SelectionMode.None ) || ( selectionMode == SelectionMode.One );
            int valueColumnIndex = valueColumn.Index;

            // DataRows are scanned in order. The first row whose cell compares equal to value
            // through the column's CompareData, and that can be selected, is used. It becomes
            // current only if it can be current. The selection is replaced by it in single modes,
            // or extended with it otherwise, and it is brought into view. No match leaves the
            // current row and the selection unchanged.
            foreach( DataRow row in this.DataRows )
            {
               if( ( valueColumn.CompareData( row.Cells[ valueColumnIndex ].Value, value ) == 0 ) && ( row.CanBeSelected ) )
               {
                  if( row.CanBeCurrent )
                  {
                     this.CurrentRow = row;
                  }

                  if( singleSelection )
                  {
                     m_selectedRows.ResetTo( row );
                  }
                  else
                  {
                     m_selectedRows.Add( row );
                  }

                  row.BringIntoView();
                  break;
               }
            }
         }
      }

      public event EventHandler SelectedValueChanged
      {
         add
         {
            this.AddHandler( MasterGrid.SelectedValueChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.SelectedValueChangedEventKey, value );
         }
      }

      /// <summary>
      /// This is raised only from InvokeSelectedRowsChanged, and only when the value differs from
      /// the last one raised.
      /// </summary>
      protected virtual void OnSelectedValueChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.SelectedValueChangedEventKey, e );
         m_gridControl.OnSelectedValueChanged( e );
      }

      public bool SynchronizeDetailGrids
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.SynchronizeDetailGridsPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (bool)extProperties;

            return this.DefaultSynchronizeDetailGrids;
         }
         // The public flag invalidates and raises events. The internal SynchronizeDetailGridsToUse
         // is a separate raw field with neither.
         set
         {
            if( this.IsPropertyDefined( MasterGrid.SynchronizeDetailGridsPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.SynchronizeDetailGridsPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.SynchronizeDetailGridsPropertyKey, value );
            this.Invalidate();
            this.OnSynchronizeDetailGridsChanged( EventArgs.Empty );
         }
      }
      protected virtual bool DefaultSynchronizeDetailGrids
      {
         get
         {
            return m_gridControl.DefaultSynchronizeDetailGrids;
         }
      }
      public void ResetSynchronizeDetailGrids()
      {
         if( this.IsPropertyDefined( MasterGrid.SynchronizeDetailGridsPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.SynchronizeDetailGridsPropertyKey );
            this.Invalidate();
            this.OnSynchronizeDetailGridsChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeSynchronizeDetailGrids()
      {
         return this.IsPropertyDefined( MasterGrid.SynchronizeDetailGridsPropertyKey );
      }
      public event EventHandler SynchronizeDetailGridsChanged
      {
         add
         {
            this.AddHandler( MasterGrid.SynchronizeDetailGridsChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.SynchronizeDetailGridsChangedEventKey, value );
         }
      }
      protected virtual void OnSynchronizeDetailGridsChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.SynchronizeDetailGridsChangedEventKey, e );

         m_gridControl.OnSynchronizeDetailGridsChanged( e );
      }

      /// <summary>
      /// GetFirstList, GetNextList and the row-walking methods place this list after the grid body.
      /// </summary>
      public RowList FixedFooterRows
      {
         get
         {
            return m_fixedFooterRows;
         }
      }

      /// <summary>
      /// The row-walking methods place this list before the grid body.
      /// </summary>
      public RowList FixedHeaderRows
      {
         get
         {
            return m_fixedHeaderRows;
         }
      }

      [ApplyToDesigner( true )]
      [Description( "The color of the treelines." )]
      [Category( "Appearance" )]
      public Color TreeLineColor
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.TreeLineColorPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (Color)extProperties;

            return this.DefaultTreeLineColor;
         }
         set
         {
            // An empty Color is treated as a reset rather than stored.
            if( value.IsEmpty )
            {
               this.ResetTreeLineColor();
               return;
            }

            if( this.IsPropertyDefined( MasterGrid.TreeLineColorPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.TreeLineColorPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.TreeLineColorPropertyKey, value );
            // Marking the pen dirty makes the next TreeLinePen read dispose the cached pen and
            // build one in the new color.
            this.m_treeLineDirty = true;
            this.Invalidate();
            this.OnTreeLineColorChanged( EventArgs.Empty );
         }
      }
      protected internal virtual Color DefaultTreeLineColor
      {
         get
         {
            return m_gridControl.DefaultTreeLineColor;
         }
      }
      public void ResetTreeLineColor()
      {
         if( this.IsPropertyDefined( MasterGrid.TreeLineColorPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.TreeLineColorPropertyKey );
            this.m_treeLineDirty = true;
            this.Invalidate();
            this.OnTreeLineColorChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeTreeLineColor()
      {
         return this.IsPropertyDefined( MasterGrid.TreeLineColorPropertyKey );
      }

      [Description( "Raised when the value of the TreeLineColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler TreeLineColorChanged
      {
         add
         {
            this.AddHandler( MasterGrid.TreeLineColorChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.TreeLineColorChangedEventKey, value );
         }
      }

      /// <summary>
      /// The control is notified before the grid's own event is raised, the reverse of the
      /// current-position events.
      /// </summary>
      protected virtual void OnTreeLineColorChanged( EventArgs e )
      {
         m_gridControl.OnTreeLineColorChanged( e );
         this.RaiseEvent( MasterGrid.TreeLineColorChangedEventKey, e );
      }

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public Pen TreeLinePen
      {
         // The pen is cached and owned by this grid, so callers must not dispose it. A dirty flag
         // disposes the old pen. The next read with no pen builds a dotted pen of TreeLineWidth in
         // TreeLineColor. The flag starts true, so the first read always builds a new pen.
         get
         {
            if( m_treeLineDirty )
            {
               if( m_treeLinePen != null )
               {
                  m_treeLinePen.Dispose();
                  m_treeLinePen = null;
               }

               m_treeLineDirty = false;
            }

            if( m_treeLinePen == null )
            {
               // Once the control is disposed or disposing, building a pen throws
               // ObjectDisposedException instead of creating a GDI object for a dead control.
               if( m_gridControl.IsDisposed || m_gridControl.Disposing )
                  throw new ObjectDisposedException( m_gridControl.GetType().FullName );

               m_treeLinePen = new Pen( this.TreeLineColor, TreeLineWidth );
               m_treeLinePen.DashStyle = DashStyle.Dot;
            }

            return m_treeLinePen;
         }
      }

      [ApplyToDesigner( true )]
      [Description( "The background color of the gridlines in the case where the gridline style is not solid." )]
      [Category( "Appearance" )]
      public Color GridLineBackColor
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.GridLineBackColorPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (Color)extProperties;

            return this.DefaultGridLineBackColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetGridLineBackColor();
               return;
            }

            if( this.IsPropertyDefined( MasterGrid.GridLineBackColorPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.GridLineBackColorPropertyKey ) ) )
               return;

            // Unlike the other line colors, the back pen is updated in place, or created, rather
            // than marked dirty. A pen created here has the Pen(Color) default width of 1, which
            // equals GridLineWidth.
            this.SetPropertyValue( MasterGrid.GridLineBackColorPropertyKey, value );

            if( m_gridLineBackPen == null )
            {
               m_gridLineBackPen = new Pen( value );
            }
            else
            {
               m_gridLineBackPen.Color = value;
            }
            this.Invalidate();
            this.OnGridLineBackColorChanged( EventArgs.Empty );
         }
      }
      protected internal virtual Color DefaultGridLineBackColor
      {
         get
         {
            return m_gridControl.DefaultGridLineBackColor;
         }
      }
      public void ResetGridLineBackColor()
      {
         if( this.IsPropertyDefined( MasterGrid.GridLineBackColorPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.GridLineBackColorPropertyKey );

            // A reset sets the back pen to DefaultGridLineBackColor directly, so the pen matches
            // the value the getter now reports.
            if( m_gridLineBackPen == null )
            {
               m_gridLineBackPen = new Pen( DefaultGridLineBackColor );
            }
            else
            {
               m_gridLineBackPen.Color = DefaultGridLineBackColor;
            }
            this.Invalidate();
            this.OnGridLineBackColorChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeGridLineBackColor()
      {
         return this.IsPropertyDefined( MasterGrid.GridLineBackColorPropertyKey );
      }

      [Description( "Raised when the value of the GridLineBackColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler GridLineBackColorChanged
      {
         add
         {
            this.AddHandler( MasterGrid.GridLineBackColorChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.GridLineBackColorChangedEventKey, value );
         }
      }

      /// <summary>
      /// The control is notified first, then the grid's own event is raised.
      /// </summary>
      protected virtual void OnGridLineBackColorChanged( EventArgs e )
      {
         m_gridControl.OnGridLineBackColorChanged( e );
         this.RaiseEvent( MasterGrid.GridLineBackColorChangedEventKey, e );
      }

      [ApplyToDesigner( true )]
      [Description( "The color of the gridlines." )]
      [Category( "Appearance" )]
      public Color GridLineColor
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.GridLineColorPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (Color)extProperties;

            return this.DefaultGridLineColor;
         }
         set
         {
            if( value.IsEmpty )
            {
               this.ResetGridLineColor();
               return;
            }

            if( this.IsPropertyDefined( MasterGrid.GridLineColorPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.GridLineColorPropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.GridLineColorPropertyKey, value );
            // A color change marks the shared grid-line pen dirty. GridLinePen rebuilds it with
            // both the new color and the current GridLineStyle.
            this.m_gridLineDirty = true;
            this.Invalidate();
            this.OnGridLineColorChanged( EventArgs.Empty );
         }
      }
      protected internal virtual Color DefaultGridLineColor
      {
         get
         {
            return m_gridControl.DefaultGridLineColor;
         }
      }
      public void ResetGridLineColor()
      {
         if( this.IsPropertyDefined( MasterGrid.GridLineColorPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.GridLineColorPropertyKey );
            this.m_gridLineDirty = true;
            this.Invalidate();
            this.OnGridLineColorChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeGridLineColor()
      {
         return this.IsPropertyDefined( MasterGrid.GridLineColorPropertyKey );
      }

      [Description( "Raised when the value of the GridLineColor property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler GridLineColorChanged
      {
         add
         {
            this.AddHandler( MasterGrid.GridLineColorChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.GridLineColorChangedEventKey, value );
         }
      }

      protected virtual void OnGridLineColorChanged( EventArgs e )
      {
         m_gridControl.OnGridLineColorChanged( e );
         this.RaiseEvent( MasterGrid.GridLineColorChangedEventKey, e );
      }

      [Browsable( false )]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
      public Pen GridLinePen
      {
         // This follows the same lazy cache as TreeLinePen. The pen is rebuilt after a color or
         // style change, takes its DashStyle from GridLineStyle, and is owned by this grid.
         get
         {
            if( m_gridLineDirty )
            {
               if( m_gridLinePen != null )
               {
                  m_gridLinePen.Dispose();
                  m_gridLinePen = null;
               }
               m_gridLineDirty = false;
            }

            if( m_gridLinePen == null )
            {
               if( m_gridControl.IsDisposed || m_gridControl.Disposing )
                  throw new ObjectDisposedException( m_gridControl.GetType().FullName );

               m_gridLinePen = new Pen( this.GridLineColor, GridLineWidth );
               m_gridLinePen.DashStyle = this.GridLineStyle;
            }

            return m_gridLinePen;
         }
      }

      [Description( "The style of the gridlines." )]
      [Category( "Appearance" )]
      [ApplyToDesigner( true )]
      public DashStyle GridLineStyle
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.GridLineStylePropertyKey );
            if( extProperties != PropertyNotSetObject )
               return (DashStyle)extProperties;

            return this.DefaultGridLineStyle;
         }
         set
         {
            // Does not support Custom GridLineStyle
            if( value == DashStyle.Custom )
               throw new ArgumentException( "Custom GridLineStyles are not supported.", "GridLineStyle" );

            // Every DashStyle except Custom can be stored. There is no reset sentinel, and a
            // stored value differing from the default stays stored.
            if( this.IsPropertyDefined( MasterGrid.GridLineStylePropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.GridLineStylePropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.GridLineStylePropertyKey, value );
            // A style change reuses the grid-line dirty flag, so the next GridLinePen read picks
            // up the new dash style.
            this.m_gridLineDirty = true;
            this.Invalidate();
            this.OnGridLineStyleChanged( EventArgs.Empty );
         }
      }
      protected internal virtual DashStyle DefaultGridLineStyle
      {
         get
         {
            return m_gridControl.DefaultGridLineStyle;
         }
      }
      public void ResetGridLineStyle()
      {
         if( this.IsPropertyDefined( MasterGrid.GridLineStylePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.GridLineStylePropertyKey );
            this.m_gridLineDirty = true;
            this.Invalidate();
            this.OnGridLineStyleChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeGridLineStyle()
      {
         return this.IsPropertyDefined( MasterGrid.GridLineStylePropertyKey );
      }

      [Description( "Raised when the value of the GridLineStyle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler GridLineStyleChanged
      {
         add
         {
            this.AddHandler( MasterGrid.GridLineStyleChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.GridLineStyleChangedEventKey, value );
         }
      }

      protected virtual void OnGridLineStyleChanged( EventArgs e )
      {
         m_gridControl.OnGridLineStyleChanged( e );
         this.RaiseEvent( MasterGrid.GridLineStyleChangedEventKey, e );
      }

      public ErrorBlinkStyle ErrorBlinkStyle
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ErrorBlinkStylePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (ErrorBlinkStyle)extProperties;

            return this.DefaultErrorBlinkStyle;
         }
         set
         {
            // The value is stored with no validation, and a change raises the event without
            // invalidating.
            if( this.IsPropertyDefined( MasterGrid.ErrorBlinkStylePropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ErrorBlinkStylePropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.ErrorBlinkStylePropertyKey, value );
            this.OnErrorBlinkStyleChanged( EventArgs.Empty );
         }
      }
      protected internal virtual ErrorBlinkStyle DefaultErrorBlinkStyle
      {
         get
         {
            return m_gridControl.DefaultErrorBlinkStyle;
         }
      }
      public void ResetErrorBlinkStyle()
      {
         if( this.IsPropertyDefined( MasterGrid.ErrorBlinkStylePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.ErrorBlinkStylePropertyKey );
            this.OnErrorBlinkStyleChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeErrorBlinkStyle()
      {
         return this.IsPropertyDefined( MasterGrid.ErrorBlinkStylePropertyKey );
      }

      [Description( "Raised when the value of the ErrorBlinkStyle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBlinkStyleChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ErrorBlinkStyleChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ErrorBlinkStyleChangedEventKey, value );
         }
      }

      protected virtual void OnErrorBlinkStyleChanged( EventArgs e )
      {
         m_gridControl.OnErrorBlinkStyleChanged( e );
         this.RaiseEvent( MasterGrid.ErrorBlinkStyleChangedEventKey, e );
      }

      public int ErrorBlinkRate
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ErrorBlinkRatePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (int)extProperties;

            return this.DefaultErrorBlinkRate;
         }
         set
         {
            // Zero and negative rates throw ArgumentOutOfRangeException. Example: 0 throws, 1 is
            // stored.
            if( value < 1 )
               throw new ArgumentOutOfRangeException( "ErrorBlinkRate", (object)value, "The ErrorBlinkRate must be greater than 0." );

            if( this.IsPropertyDefined( MasterGrid.ErrorBlinkRatePropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ErrorBlinkRatePropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.ErrorBlinkRatePropertyKey, value );
            this.OnErrorBlinkRateChanged( EventArgs.Empty );
         }
      }
      /// <summary>
      /// Unlike most defaults here, this one is a constant rather than a value read from the
      /// control.
      /// </summary>
      protected internal virtual int DefaultErrorBlinkRate
      {
         get
         {
            return 250; // ms
         }
      }

      public void ResetErrorBlinkRate()
      {
         if( this.IsPropertyDefined( MasterGrid.ErrorBlinkRatePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.ErrorBlinkRatePropertyKey );
            this.OnErrorBlinkRateChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeErrorBlinkRate()
      {
         return this.IsPropertyDefined( MasterGrid.ErrorBlinkRatePropertyKey );
      }

      [Description( "Raised when the value of the ErrorBlinkRate property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBlinkRateChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ErrorBlinkRateChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ErrorBlinkRateChangedEventKey, value );
         }
      }
      protected virtual void OnErrorBlinkRateChanged( EventArgs e )
      {
         m_gridControl.OnErrorBlinkRateChanged( e );
         this.RaiseEvent( MasterGrid.ErrorBlinkRateChangedEventKey, e );
      }

      public ErrorBehaviors ErrorBehaviors
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ErrorBehaviorsPropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (ErrorBehaviors)extProperties;

            return this.DefaultErrorBehaviors;
         }
         set
         {
            if( this.IsPropertyDefined( MasterGrid.ErrorBehaviorsPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ErrorBehaviorsPropertyKey ) ) )
               return;


            // ErrorBehaviors is stored as given. Equality is boxed Equals, so re-setting the same
            // flag combination raises nothing.
            this.SetPropertyValue( MasterGrid.ErrorBehaviorsPropertyKey, value );
            this.OnErrorBehaviorsChanged( EventArgs.Empty );
         }
      }
      protected internal virtual ErrorBehaviors DefaultErrorBehaviors
      {
         get
         {
            return m_gridControl.DefaultErrorBehaviors;
         }
      }

      public void ResetErrorBehaviors()
      {
         if( this.IsPropertyDefined( MasterGrid.ErrorBehaviorsPropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.ErrorBehaviorsPropertyKey );
            this.OnErrorBehaviorsChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeErrorBehaviors()
      {
         return this.IsPropertyDefined( MasterGrid.ErrorBehaviorsPropertyKey );
      }

      [Description( "Raised when the value of the ErrorBehaviors property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ErrorBehaviorsChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ErrorBehaviorsChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ErrorBehaviorsChangedEventKey, value );
         }
      }

      protected virtual void OnErrorBehaviorsChanged( EventArgs e )
      {
         m_gridControl.OnErrorBehaviorsChanged( e );
         this.RaiseEvent( MasterGrid.ErrorBehaviorsChangedEventKey, e );
      }

      public Icon ErrorIcon
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ErrorIconPropertyKey );
            if( extProperties != PropertyNotSetObject )
               return (Icon)extProperties;

            return this.DefaultErrorIcon;
         }
         set
         {
            // Null resets to the control's default icon rather than storing null.
            if( value == null )
            {
               this.ResetErrorIcon();
               return;
            }

            if( this.IsPropertyDefined( MasterGrid.ErrorIconPropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ErrorIconPropertyKey ) ) )
               return;

            // The cached bitmap is dropped before the new icon is stored, so GetDefaultErrorImage
            // converts the new icon on its next call.
            this.RemovePropertyValue( MasterGrid.DefaultErrorImagePropertyKey );
            this.SetPropertyValue( MasterGrid.ErrorIconPropertyKey, value );
            this.OnErrorIconChanged( EventArgs.Empty );
         }
      }
      protected internal virtual Icon DefaultErrorIcon
      {
         get
         {
            return m_gridControl.DefaultErrorIcon;
         }
      }
      public void ResetErrorIcon()
      {
         if( this.IsPropertyDefined( MasterGrid.ErrorIconPropertyKey ) )
         {
            // A reset clears the cached bitmap as well, so the image follows DefaultErrorIcon
            // afterwards.
            this.RemovePropertyValue( MasterGrid.DefaultErrorImagePropertyKey );
            this.RemovePropertyValue( MasterGrid.ErrorIconPropertyKey );
            this.OnErrorIconChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeErrorIcon()
      {
         return this.IsPropertyDefined( MasterGrid.ErrorIconPropertyKey );
      }
      public event EventHandler ErrorIconChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ErrorIconChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ErrorIconChangedEventKey, value );
         }
      }

      protected virtual void OnErrorIconChanged( EventArgs e )
      {
         this.RaiseEvent( MasterGrid.ErrorIconChangedEventKey, e );
         m_gridControl.OnErrorIconChanged( e );
      }

      /// <summary>
      /// This caches ErrorIcon.ToBitmap() in the property store. Presence is tested with
      /// IsPropertyDefined, so a cached null is returned as-is without reading ErrorIcon again.
      /// Example: with no icon the first call stores null, and later calls return that null until
      /// ErrorIcon is set or reset.
      /// </summary>
      internal Image GetDefaultErrorImage()
      {
         if( this.IsPropertyDefined( MasterGrid.DefaultErrorImagePropertyKey ) )
         {
            return (Image)this.GetPropertyValue( MasterGrid.DefaultErrorImagePropertyKey );
         }

         Icon icon = this.ErrorIcon;

         if( icon == null )
         {
            this.SetPropertyValue( MasterGrid.DefaultErrorImagePropertyKey, null );
            return null;
         }

         Image defaultErrorImage = icon.ToBitmap();
         this.SetPropertyValue( MasterGrid.DefaultErrorImagePropertyKey, defaultErrorImage );
         return defaultErrorImage;
      }

      [Description( "Indicates if the focus rectangle should be displayed around the CurrentRow and/or CurrentCell." )]
      [Category( "Appearance" )]
      public bool ShowFocusRectangle
      {
         get
         {
            object extProperties = this.GetPropertyValue( MasterGrid.ShowFocusRectanglePropertyKey );

            if( extProperties != PropertyNotSetObject )
               return (bool)extProperties;

            return this.DefaultShowFocusRectangle;
         }
         set
         {
            // Changing the value invalidates so the focus rectangle is drawn or removed on the
            // next paint.
            if( this.IsPropertyDefined( MasterGrid.ShowFocusRectanglePropertyKey ) && value.Equals( this.GetPropertyValue( MasterGrid.ShowFocusRectanglePropertyKey ) ) )
               return;

            this.SetPropertyValue( MasterGrid.ShowFocusRectanglePropertyKey, value );
            this.Invalidate();
            this.OnShowFocusRectangleChanged( EventArgs.Empty );
         }
      }
      protected internal virtual bool DefaultShowFocusRectangle
      {
         get
         {
            return m_gridControl.DefaultShowFocusRectangle;
         }
      }
      public void ResetShowFocusRectangle()
      {
         if( this.IsPropertyDefined( MasterGrid.ShowFocusRectanglePropertyKey ) )
         {
            this.RemovePropertyValue( MasterGrid.ShowFocusRectanglePropertyKey );
            this.m_gridLineDirty = true;
            this.Invalidate();
            this.OnShowFocusRectangleChanged( EventArgs.Empty );
         }
      }

      internal bool ShouldSerializeShowFocusRectangle()
      {
         return this.IsPropertyDefined( MasterGrid.ShowFocusRectanglePropertyKey );
      }

      [Description( "Raised when the value of the ShowFocusRectangle property is changed." )]
      [Category( "Property Changed" )]
      public event EventHandler ShowFocusRectangleChanged
      {
         add
         {
            this.AddHandler( MasterGrid.ShowFocusRectangleChangedEventKey, value );
         }
         remove
         {
            this.RemoveHandler( MasterGrid.ShowFocusRectangleChangedEventKey, value );
         }
      }
      /// <summary>
      /// The control is notified first, then the grid's own event is raised.
      /// </summary>
      protected virtual void OnShowFocusRectangleChanged( EventArgs e )
      {
         m_gridControl.OnShowFocusRectangleChanged( e );
         this.RaiseEvent( MasterGrid.ShowFocusRectangleChangedEventKey, e );
      }

      public CellEditorManagerDictionary CellEditorManagerMapping
      {
         get
         {
            return m_cellEditorManagerDictionary;
         }
      }

      public CellViewerManagerDictionary CellViewerManagerMapping
      {
         get
         {
            return m_cellViewerManagerDictionary;
         }
      }

      /// <summary>
      /// This hides the base ReportStyle with a typed view. The cast holds as long as
      /// CreateReportStyle, which delegates to the control, returns a GridControlReportStyle.
      /// </summary>
      public new GridControlReportStyle ReportStyle
      {
         get
         {
            return (GridControlReportStyle)base.ReportStyle;
         }
      }

      internal override GridElementReportStyle CreateReportStyle()
      {
         return m_gridControl.CreateReportStyle();
      }

      /// <summary>
      /// This and the Default overrides that follow read their value from the control. Properties
      /// this grid leaves unset therefore show the control's defaults, which requires m_gridControl
      /// to be non-null.
      /// </summary>
      protected override string DefaultTitle
      {
         get
         {
            return m_gridControl.DefaultTitle;
         }
      }

      protected override bool DefaultClipPartialLine
      {
         get
         {
            return m_gridControl.DefaultClipPartialLine;
         }
      }

      protected override CellEditorDisplayConditions DefaultCellEditorDisplayConditions
      {
         get
         {
            return m_gridControl.DefaultCellEditorDisplayConditions;
         }
      }

      protected override bool DefaultWordWrap
      {
         get
         {
            return m_gridControl.DefaultWordWrap;
         }
      }

      protected override HorizontalAlignment DefaultHorizontalAlignment
      {
         get
         {
            return m_gridControl.DefaultHorizontalAlignment;
         }
      }

      protected override VerticalAlignment DefaultVerticalAlignment
      {
         get
         {
            return m_gridControl.DefaultVerticalAlignment;
         }
      }

      protected override StringTrimming DefaultTrimming
      {
         get
         {
            return m_gridControl.DefaultTrimming;
         }
      }

      protected override bool DefaultReadOnly
      {
         get
         {
            return m_gridControl.DefaultReadOnly;
         }
      }

      protected internal override bool DefaultShowTreeLines
      {
         get
         {
            return m_gridControl.DefaultShowTreeLines;
         }
      }

      protected internal override bool DefaultShowUnlinkedColumns
      {
         get
         {
            return m_gridControl.DefaultShowUnlinkedColumns;
         }
      }

      protected internal override Color DefaultErrorBackColor
      {
         get
         {
            return m_gridControl.DefaultErrorBackColor;
         }
      }
      protected internal override Color DefaultErrorForeColor
      {
         get
         {
            return m_gridControl.DefaultErrorForeColor;
         }
      }
      protected internal override Color DefaultSelectionBackColor
      {
         get
         {
            return m_gridControl.DefaultSelectionBackColor;
         }
      }
      protected internal override Color DefaultSelectionForeColor
      {
         get
         {
            return m_gridControl.DefaultSelectionForeColor;
         }
      }
      protected internal override Color DefaultInactiveSelectionBackColor
      {
         get
         {
            return m_gridControl.DefaultInactiveSelectionBackColor;
         }
      }
      protected internal override Color DefaultInactiveSelectionForeColor
      {
         get
         {
            return m_gridControl.DefaultInactiveSelectionForeColor;
         }
      }

      protected internal override bool DefaultHideSelection
      {
         get
         {
            return m_gridControl.DefaultHideSelection;
         }
      }

      protected internal override bool DefaultAllowCellNavigation
      {
         get
         {
            return m_gridControl.DefaultAllowCellNavigation;
         }
      }

      protected internal override bool DefaultAutoCreateColumns
      {
         get
         {
            return m_gridControl.DefaultAutoCreateColumns;
         }
      }

      /// <summary>
      /// This returns the control's font snapshot, which Grid_FontChanged refreshes when the
      /// control's font changes outside a grid-driven set.
      /// </summary>
      protected override Font AmbientFont
      {
         get
         {
            return m_gridControlFont;
         }
      }

      /// <summary>
      /// This is a fixed system color rather than a value read from the control. OnBackColorChanged
      /// pushes it to the control after a reset.
      /// </summary>
      protected override Color DefaultBackColor
      {
         get
         {
            return MasterGrid.DefaultBackColorConst;
         }
      }

      protected override Color AmbientBackColor
      {
         // when the user is doing transparency we always show him the back color used is transparency,
         // otherwise it would be confusing at run-time when a backcolor is explicitelly give to a masterview
         get
         {
            // GetGradientMapCore is used instead of GradientMap, so this read neither checks the
            // licence nor stores a map. Example: a map with at least one gradient stop, or any
            // background image, makes the ambient back color Transparent.
            if( ( this.BackgroundImage != null ) || ( this.GetGradientMapCore().GradientStops.Count != 0 ) )
               return Color.Transparent;
            else
               return base.AmbientBackColor;
         }
      }

      protected override Color DefaultForeColor
      {
         get
         {
            return MasterGrid.DefaultForeColorConst;
         }
      }

      /// <summary>
      /// This returns the control's fore color snapshot, kept current by Grid_ForeColorChanged.
      /// </summary>
      protected override Color AmbientForeColor
      {
         get
         {
            return m_gridControlForeColor;
         }
      }

      protected override void OnFontChanged( EventArgs e )
      {
         #region Set font to GridControl (when not cloning)

         // This follows the same guard pattern as OnBackgroundImageChanged. The font is not pushed
         // when the change came from the control through BeginGridControlSet, or while a push is
         // already running.
         if( ( !this.IsPropertyDefined( MasterGrid.InGridControlFontSetKey ) ) && ( !this.IsPropertyDefined( MasterGrid.InFontChangedKey ) ) )
         {
            this.SetPropertyValue( MasterGrid.InFontChangedKey, InFontChangedKey );

            try
            {
               if( this.ShouldSerializeFont() )
               {
                  m_gridControl.Font = this.Font;
               }
               else
               {
                  // After a reset the control's Font is set to null, which WinForms treats as no
                  // explicit font for the control.
                  m_gridControl.Font = null;
               }
            }
            finally
            {
               this.RemovePropertyValue( MasterGrid.InFontChangedKey );
            }
         }

         #endregion

         base.OnFontChanged( e );
      }

      protected override void OnBackColorChanged( EventArgs e )
      {
         #region Set back color to GridControl (when not cloning)

         // The same two-key guard stops the control's BackColorChanged from writing the color
         // straight back into this grid.
         if( ( !this.IsPropertyDefined( MasterGrid.InGridControlBackColorSetKey ) ) && ( !this.IsPropertyDefined( MasterGrid.InBackColorChangedKey ) ) )
         {
            this.SetPropertyValue( MasterGrid.InBackColorChangedKey, InBackColorChangedKey );

            try
            {
               if( this.ShouldSerializeBackColor() )
               {
                  m_gridControl.BackColor = this.BackColor;
               }
               else
               {
                  // After a reset the control receives the fixed DefaultBackColor,
                  // SystemColors.Window, rather than having its own value cleared.
                  m_gridControl.BackColor = this.DefaultBackColor;
               }
            }
            finally
            {
               this.RemovePropertyValue( MasterGrid.InBackColorChangedKey );
            }
         }

         #endregion

         base.OnBackColorChanged( e );
      }

      protected override void OnForeColorChanged( EventArgs e )
      {
         #region Set fore color to GridControl (when not cloning)

         if( ( !this.IsPropertyDefined( MasterGrid.InGridControlForeColorSetKey ) ) && ( !this.IsPropertyDefined( MasterGrid.InForeColorChangedKey ) ) )
         {
            this.SetPropertyValue( MasterGrid.InForeColorChangedKey, InForeColorChangedKey );

            try
            {
               // Unlike font and back color, the fore color is pushed unconditionally, so after a
               // reset the control receives whatever ForeColor now reads.
               m_gridControl.ForeColor = this.ForeColor;
            }
            finally
            {
               this.RemovePropertyValue( MasterGrid.InForeColorChangedKey );
            }
         }

         #endregion

         base.OnForeColorChanged( e );
      }

      /// <summary>
      /// Changes are ignored while OnBackColorChanged is pushing to the control. When the control's
      /// change was wrapped in BeginGridControlSet with InGridControlBackColorSetKey, the color is
      /// copied into this grid's BackColor, and OnBackColorChanged then skips pushing it back.
      /// Otherwise only the ambient snapshot is refreshed.
      /// </summary>
      private void Grid_BackColorChanged( object sender, EventArgs e )
      {
         if( !this.IsPropertyDefined( MasterGrid.InBackColorChangedKey ) )
         {
            if( this.IsPropertyDefined( MasterGrid.InGridControlBackColorSetKey ) )
            {
               this.BackColor = m_gridControl.BackColor;
            }
            else
            {
               m_gridControlBackColor = m_gridControl.BackColor;
            }
         }
      }

      /// <summary>
      /// This uses the same three-way decision as Grid_BackColorChanged: ignore our own push, adopt
      /// a grid-driven set, or refresh the ambient snapshot.
      /// </summary>
      private void Grid_ForeColorChanged( object sender, EventArgs e )
      {
         if( !this.IsPropertyDefined( MasterGrid.InForeColorChangedKey ) )
         {
            if( this.IsPropertyDefined( MasterGrid.InGridControlForeColorSetKey ) )
            {
               this.ForeColor = m_gridControl.ForeColor;
            }
            else
            {
               m_gridControlForeColor = m_gridControl.ForeColor;
            }
         }
      }

      /// <summary>
      /// Only a grid-driven set is adopted. There is no ambient image snapshot, so any other
      /// control image change is not copied here.
      /// </summary>
      private void Grid_BackgroundImageChanged( object sender, EventArgs e )
      {
         if( ( !this.IsPropertyDefined( MasterGrid.InBackgroundImageChangedKey ) ) && ( this.IsPropertyDefined( MasterGrid.InGridControlBackgroundImageSetKey ) ) )
         {
            this.BackgroundImage = m_gridControl.BackgroundImage;
         }
      }

      /// <summary>
      /// This uses the same three-way decision as the color handlers. The font snapshot feeds
      /// AmbientFont.
      /// </summary>
      private void Grid_FontChanged( object sender, EventArgs e )
      {
         if( !this.IsPropertyDefined( MasterGrid.InFontChangedKey ) )
         {
            if( this.IsPropertyDefined( MasterGrid.InGridControlFontSetKey ) )
            {
               this.Font = m_gridControl.Font;
            }
            else
            {
               m_gridControlFont = m_gridControl.Font;
            }
         }
      }

      /// <summary>
      /// In this forwarder and the ones that follow, the control's handler runs before the base
      /// implementation. Handlers on the control therefore see each change first.
      /// </summary>
      protected override void OnTitleChanged( EventArgs e )
      {
         m_gridControl.OnTitleChanged( e );
         base.OnTitleChanged( e );
      }

      protected override void OnClipPartialLineChanged( EventArgs e )
      {
         m_gridControl.OnClipPartialLineChanged( e );
         base.OnClipPartialLineChanged( e );
      }

      protected override void OnCellEditorDisplayConditionsChanged( EventArgs e )
      {
         m_gridControl.OnCellEditorDisplayConditionsChanged( e );
         base.OnCellEditorDisplayConditionsChanged( e );
      }

      protected override void OnWordWrapChanged( EventArgs e )
      {
         m_gridControl.OnWordWrapChanged( e );
         base.OnWordWrapChanged( e );
      }

      protected override void OnHorizontalAlignmentChanged( EventArgs e )
      {
         m_gridControl.OnHorizontalAlignmentChanged( e );
         base.OnHorizontalAlignmentChanged( e );
      }

      protected override void OnVerticalAlignmentChanged( EventArgs e )
      {
         m_gridControl.OnVerticalAlignmentChanged( e );
         base.OnVerticalAlignmentChanged( e );
      }

      protected override void OnTrimmingChanged( EventArgs e )
      {
         m_gridControl.OnTrimmingChanged( e );
         base.OnTrimmingChanged( e );
      }

      protected override void OnReadOnlyChanged( EventArgs e )
      {
         m_gridControl.OnReadOnlyChanged( e );
         base.OnReadOnlyChanged( e );
      }

      protected override void OnDataBindingChanged( EventArgs e )
      {
         m_gridControl.OnDataBindingChanged( e );
         base.OnDataBindingChanged( e );
      }

      protected override void OnDataSourceChanged( EventArgs e )
      {
         m_gridControl.OnDataSourceChanged( e );
         base.OnDataSourceChanged( e );
      }

      protected override void OnAllowCellNavigationChanged( EventArgs e )
      {
         m_gridControl.OnAllowCellNavigationChanged( e );
         base.OnAllowCellNavigationChanged( e );
      }

      protected override void OnAutoCreateColumnsChanged( EventArgs e )
      {
         m_gridControl.OnAutoCreateColumnsChanged( e );
         base.OnAutoCreateColumnsChanged( e );
      }

      protected override void OnDataMemberChanged( EventArgs e )
      {
         m_gridControl.OnDataMemberChanged( e );
         base.OnDataMemberChanged( e );
      }

      protected override void OnSortedColumnsChanged( EventArgs e )
      {
         m_gridControl.OnSortedColumnsChanged( e );
         base.OnSortedColumnsChanged( e );
      }

      protected override void OnShowTreeLinesChanged( EventArgs e )
      {
         m_gridControl.OnShowTreeLinesChanged( e );
         base.OnShowTreeLinesChanged( e );
      }

      protected override void OnShowUnlinkedColumnsChanged( EventArgs e )
      {
         m_gridControl.OnShowUnlinkedColumnsChanged( e );
         base.OnShowUnlinkedColumnsChanged( e );
      }

      protected override void OnHideSelectionChanged( EventArgs e )
      {
         m_gridControl.OnHideSelectionChanged( e );
         base.OnHideSelectionChanged( e );
      }

      protected override void OnErrorBackColorChanged( EventArgs e )
      {
         m_gridControl.OnErrorBackColorChanged( e );
         base.OnErrorBackColorChanged( e );
      }

      protected override void OnErrorForeColorChanged( EventArgs e )
      {
         m_gridControl.OnErrorForeColorChanged( e );
         base.OnErrorForeColorChanged( e );
      }

      protected override void OnSelectionBackColorChanged( EventArgs e )
      {
         m_gridControl.OnSelectionBackColorChanged( e );
         base.OnSelectionBackColorChanged( e );
      }

      protected override void OnSelectionForeColorChanged( EventArgs e )
      {
         m_gridControl.OnSelectionForeColorChanged( e );
         base.OnSelectionForeColorChanged( e );
      }

      protected override void OnInactiveSelectionBackColorChanged( EventArgs e )
      {
         m_gridControl.OnInactiveSelectionBackColorChanged( e );
         base.OnInactiveSelectionBackColorChanged( e );
      }

      protected override void OnInactiveSelectionForeColorChanged( EventArgs e )
      {
         m_gridControl.OnInactiveSelectionForeColorChanged( e );
         base.OnInactiveSelectionForeColorChanged( e );
      }

      protected override void OnSorted( EventArgs e )
      {
         m_gridControl.OnSorted( e );
         base.OnSorted( e );
      }

      /// <summary>
      /// The same args object goes to the control and then to the base, so group keys the control's
      /// handlers set on e are visible to the grid's own handlers.
      /// </summary>
      protected override void OnQueryGroupKeys( QueryGroupKeysEventArgs e )
      {
         m_gridControl.OnQueryGroupKeys( e );
         base.OnQueryGroupKeys( e );
      }

      protected override void OnGroupAdded( GroupAddedEventArgs e )
      {
         m_gridControl.OnGroupAdded( e );
         base.OnGroupAdded( e );
      }

      /// <summary>
      /// The control's handlers see the AddingDataRow args before the base does, so changes they
      /// make to e reach the grid's own handlers.
      /// </summary>
      protected override void OnAddingDataRow( AddingDataRowEventArgs e )
      {
         m_gridControl.OnAddingDataRow( e );
         base.OnAddingDataRow( e );
      }

      protected override void OnColumnAdded( ColumnAddedEventArgs e )
      {
         m_gridControl.OnColumnAdded( e );
         base.OnColumnAdded( e );
      }

      protected override void OnColumnRemoved( ColumnRemovedEventArgs e )
      {
         m_gridControl.OnColumnRemoved( e );
         base.OnColumnRemoved( e );
      }

      protected override void OnDataRowsChanged( EventArgs e )
      {
         m_gridControl.OnDataRowsChanged( e );
         base.OnDataRowsChanged( e );
      }

      protected override void OnInitializingDetailGrid( InitializingDetailGridEventArgs e )
      {
         m_gridControl.OnInitializingDetailGrid( e );
         base.OnInitializingDetailGrid( e );
      }

      /// <summary>
      /// The control's handlers initialize the new data row first, and the base's handlers run
      /// second on the same args.
      /// </summary>
      protected internal override void OnInitializingNewDataRow( InitializingNewDataRowEventArgs e )
      {
         m_gridControl.OnInitializingNewDataRow( e );
         base.OnInitializingNewDataRow( e );
      }

      protected override void OnGroupingUpdated( EventArgs e )
      {
         m_gridControl.OnGroupingUpdated( e );
         base.OnGroupingUpdated( e );
      }

      protected override void OnOverrideUIStyleChanged( EventArgs e )
      {
         m_gridControl.OnOverrideUIStyleChanged( e );
         base.OnOverrideUIStyleChanged( e );
      }

      /// <summary>
      /// Dispose(true) releases the managed resources. SuppressFinalize then stops the finalizer
      /// from running Dispose(false).
      /// </summary>
      public void Dispose()
      {
         this.Dispose( true );
         GC.SuppressFinalize( this );
      }

      public override void Clear()
      {
         // The fixed header and footer lists belong to this class, so they are emptied here before
         // the base clears the rest of the grid.
         m_fixedHeaderRows.Clear();
         m_fixedFooterRows.Clear();

         // Base clear can clear anything because it has a access to them.
         base.Clear();
      }

      public override void ResetStyle()
      {
         // Only the grid-line color and style, the background image settings and the gradient map
         // are reset here. Tree-line color, grid-line back color and the error settings are left
         // as they are.
         this.ResetGridLineColor();
         this.ResetGridLineStyle();
         this.ResetBackgroundImage();
         this.ResetBackgroundImageAlignment();
         this.ResetBackgroundImageStyle();
         this.ResetGradientMap();

         // Base ResetStyle is called last so the PropertyItems have not yet been removed
         base.ResetStyle();
      }
      public override void ApplyStyleSheet( StyleSheet styleSheet )
      {
         // The base applies the sheet to the shared grid parts first. The fixed header and footer
         // lists then take the sheet's FixedHeader and FixedFooter styles.
         base.ApplyStyleSheet( styleSheet );

         styleSheet.ApplyToRowList( m_fixedHeaderRows, styleSheet.FixedHeader );
         styleSheet.ApplyToRowList( m_fixedFooterRows, styleSheet.FixedFooter );
      }

      public override void BeginInit()
      {
         // InBatchInitialization is read before base.BeginInit, so layout is suspended once on
         // entry to a batch and not again by nested calls.
         if( !this.InBatchInitialization )
         {
            m_gridControl.PaintManager.SuspendLayout();
         }

         base.BeginInit();
      }

      public override void EndInit()
      {
         try
         {
            // The post-batch work sits in finally, so layout is resumed even when base.EndInit
            // throws.
            base.EndInit();
         }
         finally
         {
            // At the end of a batch inititialization, update paintablecolumn/row and the current Row and Cell if needed.
            if( !this.InBatchInitialization )
            {
               // When no scrolling column is marked as first visible but some scrolling columns
               // are paintable, scrolling starts at column 0. Example: a grid that gained three
               // scrolling columns during initialization shows the first of them.
               if( ( m_gridControl.PaintManager.GetFirstVisibleScrollingColumnPaintIndex( this ) == -1 )
                   && ( this.Columns.PaintableScrollingColumnCount != 0 ) )
               {
                  m_gridControl.PaintManager.SetFirstVisibleColumn( 0 );
               }

               m_gridControl.PaintManager.ResumeLayout();

               // With no current column after initialization, the first paintable column becomes
               // current and the current cell is moved onto it.
               if( m_gridControl.CurrentColumn == null )
               {
                  m_gridControl.ResetCurrentColumnToFirstPaintableColumn();
                  m_gridControl.RootGrid.SetCurrentCellToCurrentColumn();
               }
            }
         }
      }

      /// <summary>
      /// This is the same inheritance demand as on DetachFromTemplate.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetCanBePaintable()
      {
         // Paintability depends only on having a control. A grid from the lightweight constructor
         // with a null control reports false.
         return ( m_gridControl != null );
      }

      /// <summary>
      /// This is the same inheritance demand as on DetachFromTemplate.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetCanBePaintableAssumingParentIsPaintable()
      {
         return ( m_gridControl != null );
      }

      /// <summary>
      /// This is the same inheritance demand as on DetachFromTemplate.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetPaintable()
      {
         // Actual paintability also needs the grid's own visibility flag, on top of a control
         // being present.
         return ( this.MySelfVisible && ( m_gridControl != null ) );
      }

      /// <summary>
      /// This is the same inheritance demand as on DetachFromTemplate.
      /// </summary>
      [StrongNameIdentityPermission( SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
      internal override bool GetPaintableAssumingParentIsPaintable()
      {
         return ( this.MySelfVisible && ( m_gridControl != null ) );
      }

      /// <summary>
      /// This is the raw internal flag copied by CopyMasterGridFrom. Setting it raises no event and
      /// does not invalidate, unlike SynchronizeDetailGrids.
      /// </summary>
      internal bool SynchronizeDetailGridsToUse
      {
         get
         {
            return m_synchronizeDetailGridsToUse;
         }
         set
         {
            m_synchronizeDetailGridsToUse = value;
         }
      }

      /// <summary>
      /// This reads null when there is no editor core, as after Dispose or before
      /// CopyMasterGridFrom, or when no editor has focus. Otherwise it returns the cell of the
      /// focused editor.
      /// </summary>
      internal Cell EditingCell
      {
         get
         {
            if( m_cellEditorManagerCore == null )
               return null;

            EditorContainer editorFocused = m_cellEditorManagerCore.FocusedEditor;

            if( editorFocused == null )
               return null;

            return editorFocused.Cell;
         }
      }

      /// <summary>
      /// The value is -1 when no row is current. GetNextGridRow and GetPreviousGridRow also report
      /// -1 for rows in the fixed header or footer lists.
      /// </summary>
      internal int CurrentRowPaintIndex
      {
         get
         {
            return m_currentRowPaintIndex;
         }
      }

      internal CellEditorManagerCore CellEditorManagerCore
      {
         get
         {
            return m_cellEditorManagerCore;
         }
      }

      internal Pen GridLineBackPen
      {
         get
         {
            // The pen is built lazily with GridLineBackWidth and cached. GridLineBackColor updates
            // this same pen in place, and it throws once the control is disposed.
            if( m_gridLineBackPen == null )
            {
               if( m_gridControl.IsDisposed || m_gridControl.Disposing )
                  throw new ObjectDisposedException( m_gridControl.GetType().FullName );

               m_gridLineBackPen = new Pen( this.GridLineBackColor, GridLineWidth );
            }

            return m_gridLineBackPen;
         }
      }

      /// <summary>
      /// When onlyBody is false, traversal starts at the fixed header list. When it is true, the
      /// base's body lists are used unchanged.
      /// </summary>
      internal override IStructuredList GetFirstList( bool onlyBody, bool includeCollapsedRows )
      {
         // include header and footer rows
         if( !onlyBody )
            return m_fixedHeaderRows;

         return base.GetFirstList( onlyBody, includeCollapsedRows );
      }

      /// <summary>
      /// When onlyBody is false, traversal ends at the fixed footer list.
      /// </summary>
      internal override IStructuredList GetLastList( bool onlyBody, bool includeCollapsedRows )
      {
         // include header and footer rows
         if( !onlyBody )
            return m_fixedFooterRows;

         return base.GetLastList( onlyBody, includeCollapsedRows );
      }

      /// <summary>
      /// The full order is the fixed headers, then the base's lists from its first to its last,
      /// then the fixed footers, then null. Example: the header list is followed by
      /// base.GetFirstList, and the base's last list is followed by the footer list.
      /// </summary>
      internal override IStructuredList GetNextList( IStructuredList list, bool onlyBody, bool includeCollapsedRows )
      {
         // don't include header and footer rows
         if( onlyBody )
            return base.GetNextList( list, onlyBody, includeCollapsedRows );

         if( list == m_fixedHeaderRows )
            return base.GetFirstList( onlyBody, includeCollapsedRows );

         if( list == m_fixedFooterRows )
            return null;

         if( list == base.GetLastList( onlyBody, includeCollapsedRows ) )
            return m_fixedFooterRows;

         return base.GetNextList( list, onlyBody, includeCollapsedRows );
      }

      /// <summary>
      /// This mirrors GetNextList. The footer list is preceded by the base's last list, the base's
      /// first list by the header list, and the header list by nothing.
      /// </summary>
      internal override IStructuredList GetPreviousList( IStructuredList list, bool onlyBody, bool includeCollapsedRows )
      {
         // don't include header and footer rows
         if( onlyBody )
            return base.GetPreviousList( list, onlyBody, includeCollapsedRows );

         if( list == m_fixedFooterRows )
            return base.GetLastList( onlyBody, includeCollapsedRows );

         if( list == m_fixedHeaderRows )
            return null;

         if( list == base.GetFirstList( onlyBody, includeCollapsedRows ) )
            return m_fixedHeaderRows;

         return base.GetPreviousList( list, onlyBody, includeCollapsedRows );
      }

      /// <summary>
      /// After the base reacts to the new data structure, every detail grid template at every depth
      /// rereads its rows.
      /// </summary>
      internal override void DataManager_DataStructureChanged()
      {
         base.DataManager_DataStructureChanged();

         this.RebindDetailGridTemplates( this );
      }

      /// <summary>
      /// The walk is depth-first. Each template gets ChangingBindingContext and then ReadDataRows,
      /// and then its own templates are visited.
      /// </summary>
      private void RebindDetailGridTemplates( DetailGrid detailGrid )
      {
         DetailGridList detailGridList = detailGrid.DetailGridTemplates;
         int count = detailGridList.Count;

         for( int index = 0; index < count; index++ )
         {
            detailGrid = detailGridList[ index ];

            detailGrid.DataManager.ChangingBindingContext();
            detailGrid.DataManager.ReadDataRows();

            RebindDetailGridTemplates( detailGrid );
         }
      }

      private void DataManager_CurrentDataRowChanged( object sender, EventArgs e )
      {
         // A change whose origin is DataRowList is ignored. For any other origin the DataManager's
         // current data row is recorded and made current if EnsureCurrentDataRow accepts it.
         DataManager datamanager = this.DataManager;

         // If we're not setting the CurrentDataRow to null
         if( datamanager.DataBoundModificationOrigin != DataBoundModificationOrigin.DataRowList )
         {
            m_newCurrentDataRow = datamanager.CurrentDataRow;
            this.SetCurrentRowToNewDataRow();
         }
      }

      /// <summary>
      /// This aligns CurrentRow with the DataManager's current data row, with the same conditions
      /// as EnsureCurrentDataRow.
      /// </summary>
      internal void EnsureCurrentRowMatchDataManager()
      {
         this.EnsureCurrentDataRow( this.DataManager.CurrentDataRow );
      }

      /// <summary>
      /// This steps forward across list boundaries: fixed headers, then body, then fixed footers.
      /// paintIndexOffset goes through the row's own GetNextRow and is forced to -1 for any row
      /// from a fixed list. Example: a header row at the end of its list with an empty body gives
      /// the first footer row with offset -1. With a non-empty body it gives the body's first row,
      /// starting from offset 0.
      /// </summary>
      internal Row GetNextGridRow( Row currentRow, RowState rowState, ref int paintIndexOffset )
      {
         if( currentRow == null )
            throw new ArgumentNullException( "currentRow" );

         IStructuredList initialList = currentRow.ContainingList;
         bool inFixedHeaderFooter = initialList.IsInFixedHeaderFooter();

         // Get the next row from the current list
         currentRow = currentRow.GetNextRow( rowState, ref paintIndexOffset );

         // Rows in fixed lists have no body paint index, so -1 is reported even when the next row
         // comes from the same fixed list.
         if( inFixedHeaderFooter )
         {
            paintIndexOffset = -1;
         }

         // Running off the end of the footer list falls through and returns null. That is the end
         // of the grid.
         if( currentRow == null )
         {
            // End of list, find the next list
            if( inFixedHeaderFooter )
            {
               Debug.Assert( ( initialList.ListType == StructuredListType.FixedHeader ) || ( initialList.ListType == StructuredListType.FixedFooter ),
                  "Invalid list type on IStructuredList. Are you using an derived class instead of StructuredRowList?" );

               if( initialList.ListType == StructuredListType.FixedHeader )
               {
                  paintIndexOffset = 0;
                  currentRow = this.GetFirstRow( rowState, ref paintIndexOffset );

                  if( currentRow == null )
                  {
                     currentRow = ( (IStructuredList)m_fixedFooterRows ).GetFirstRow( rowState, ref paintIndexOffset );
                     paintIndexOffset = -1;
                  }
               }
            }
            else
            {
               // After the last body row comes the first footer row. The offset is -1 even when
               // the footer list is empty and null is returned.
               currentRow = ( (IStructuredList)m_fixedFooterRows ).GetFirstRow( rowState, ref paintIndexOffset );

               paintIndexOffset = -1;
            }
         }

         return currentRow;
      }

      /// <summary>
      /// This mirrors GetNextGridRow. Leaving the start of the footer list goes to the body's last
      /// row with offset PaintableRowCount - 1, or to the last header row when the body is empty.
      /// Leaving the body start goes to the last header row, and leaving the header start returns
      /// null. Example: with 10 paintable body rows the offset starts at 9.
      /// </summary>
      internal Row GetPreviousGridRow( Row currentRow, RowState rowState, ref int paintIndexOffset )
      {
         if( currentRow == null )
            throw new ArgumentNullException( "currentRow" );

         IStructuredList initialList = currentRow.ContainingList;
         bool inFixedHeaderFooter = initialList.IsInFixedHeaderFooter();

         // Get the previous row from the current list
         currentRow = currentRow.GetPreviousRow( rowState, ref paintIndexOffset );

         if( inFixedHeaderFooter )
         {
            paintIndexOffset = -1;
         }

         if( currentRow == null )
         {
            // Beginning of list, find the next list
            if( inFixedHeaderFooter )
            {
               Debug.Assert( ( initialList.ListType == StructuredListType.FixedHeader )
                           || ( initialList.ListType == StructuredListType.FixedFooter ),
                              "Invalid list type on IStructuredList. Are you using an derived class instead of StructuredRowList?" );

               if( initialList.ListType == StructuredListType.FixedFooter )
               {
                  paintIndexOffset = this.PaintableRowCount - 1;

                  currentRow = this.GetLastRow( rowState, ref paintIndexOffset );

                  if( currentRow == null )
                  {
                     currentRow = ( (IStructuredList)m_fixedHeaderRows ).GetLastRow( rowState, ref paintIndexOffset );
                     paintIndexOffset = -1;
                  }
               }
            }
            else
            {
               currentRow = ( (IStructuredList)m_fixedHeaderRows ).GetLastRow( rowState, ref paintIndexOffset );
               paintIndexOffset = -1;
            }
         }

         return currentRow;
      }

      internal void SetCurrentCell( Cell cell, bool activateEditorIfNeeded )
      {
         // Setting the cell that is already current is a no-op and raises no event.
         if( m_currentCell == cell )
         {
            return;
         }

         // A cell in a row with AllowCellNavigation false throws InvalidOperationException before
         // any state changes.
         if( ( cell != null ) && ( !cell.ParentRow.AllowCellNavigation ) )
         {
            throw new InvalidOperationException( "An attempt was made to set CurrentCell while AllowCellNavigation is false." );
         }

         // The editing cell, cell, column, row and paint index are captured up front, so the outer
         // catch can put all of them back.
         Cell oldEditingcell = this.EditingCell;
         Cell oldCell = m_currentCell;
         Column oldColumn = m_currentColumn;
         Row oldRow = m_currentRow;
         int oldRowPaintIndex = m_currentRowPaintIndex;
         bool showEditor = false;

         // Whether the new cell will show an editor is decided before anything changes, using the
         // new cell's editor manager.
         if( ( activateEditorIfNeeded ) && ( cell != null ) )
         {
            showEditor = m_cellEditorManagerCore.ShouldShowEditor( cell, cell.CellEditorManager );
         }

         try
         {
            // Any edit in progress is ended before moving, but only on a row that can still be
            // painted.
            if( ( oldEditingcell != null ) && ( oldEditingcell.ParentRow.GetCanBePaintable() ) && ( m_cellEditorManagerCore != null ) )
            {
               m_cellEditorManagerCore.EndEdit( true );
            }

            m_currentCell = cell;

            // When the cell is in another row, SetCurrentRow moves the row and paint index. It is
            // called with setCurrentCell false so it does not call back into SetCurrentCell.
            if( ( m_currentCell != null ) && ( m_currentCell.ParentRow != m_currentRow ) )
            {
               // This will set the row and paint index in SetCurrentRow()
               try
               {
                  CellRow parent = m_currentCell.ParentRow;
                  this.SetCurrentRow( parent, m_gridControl.PaintManager.GetRowPaintIndex( parent, true ), false );
               }
               catch( Exception )
               {
                  // If m_currentCell no longer equals the requested cell, something during
                  // SetCurrentRow moved the position. The snapshot is retaken so the outer catch
                  // keeps that state instead of the values captured on entry.
                  if( m_currentCell != cell )
                  {
                     oldEditingcell = this.EditingCell;
                     oldCell = m_currentCell;
                     oldColumn = m_currentColumn;
                     oldRow = m_currentRow;
                     oldRowPaintIndex = m_currentRowPaintIndex;
                  }

                  throw;
               }
            }
            else
            {
               // When moving to or from no cell, the whole row is invalidated instead of a single
               // cell. The row painting then updates along with the cell.
               if( oldCell != null )
               {
                  if( m_currentCell == null )
                  {
                     Row parentRow = oldCell.ParentRow;
                     if( parentRow != null )
                     {
                        parentRow.Invalidate();
                     }
                  }
                  else
                  {
                     oldCell.Invalidate();
                  }
               }

               if( m_currentCell != null )
               {
                  if( oldCell == null )
                  {
                     Row parentRow = m_currentCell.ParentRow;
                     if( parentRow != null )
                     {
                        parentRow.Invalidate();
                     }
                  }
                  else
                  {
                     m_currentCell.Invalidate();
                  }
               }
            }

            if( m_currentCell != null )
            {
               // The current column follows the new cell's column. false stops SetCurrentColumn
               // from moving the cell again.
               this.SetCurrentColumn( m_currentCell.ParentColumn, false );

               if( m_cellEditorManagerCore != null )
               {
                  if( oldCell != null )
                  {
                     // The editor left on the old cell is released when it is no longer needed.
                     m_cellEditorManagerCore.RemoveUnusedEditor( oldCell );
                  }

                  // If the oldEditingCell was not null, we were about to edit, keep on editing
                  if( ( showEditor ) && ( oldEditingcell != null ) )
                  {
                     // Editing continues on the new cell only when an edit was open before the
                     // move and the new cell shows editors.
                     m_cellEditorManagerCore.BeginEdit( m_currentCell );
                  }
               }
            }
         }
         catch( Exception )
         {
            // Every current-position field is restored before rethrowing. The old edit is reopened
            // only if the restored cell shows editors and nothing is being edited any more.
            m_currentCell = oldCell;
            m_currentColumn = oldColumn;
            m_currentRow = oldRow;
            m_currentRowPaintIndex = oldRowPaintIndex;

            if( ( m_cellEditorManagerCore != null ) && ( m_currentCell != null ) && ( m_cellEditorManagerCore.ShouldShowEditor( m_currentCell, m_currentCell.CellEditorManager ) ) &&
                ( oldEditingcell != null ) && ( this.EditingCell == null ) )
            {
               m_cellEditorManagerCore.BeginEdit( oldEditingcell );
            }

            throw;
         }

         // The change event is raised only after a successful change, never from the failure path.
         this.OnCurrentCellChanged( EventArgs.Empty );
      }

      internal void SetCurrentRow( Row row, int paintIndex, bool setCurrentCell )
      {
         // The row is validated before the equality check, so re-setting the same row can still
         // throw when it has become non-currentable or cannot be painted.
         if( row != null )
         {
            if( !row.CanBeCurrent )
            {
               throw new ArgumentException( "The specified row cannot be the current row because its CanBeCurrent property is set to false.", "row" );
            }

            if( !row.GetCanBePaintable() )
            {
               throw new ArgumentException( "The specified row cannot be the current row because it cannot be brought into view.", "row" );
            }
         }

         // Re-setting the current row only updates its recorded paint index. No event is raised
         // and nothing is committed.
         if( m_currentRow == row )
         {
            // Not setting new current row, but only updating the position.
            m_currentRowPaintIndex = paintIndex;
            return;
         }

         Row oldRow = m_currentRow;
         int oldRowPaintIndex = m_currentRowPaintIndex;
         Column oldColumn = m_currentColumn;
         Cell oldCell = m_currentCell;

         DataManager dataManager = this.DataManager;
         // The DataManager's CurrentDataRowChanged is held back for the whole change and resumed
         // in finally. The data rows pushed below therefore do not come back through
         // DataManager_CurrentDataRowChanged during the change.
         dataManager.PreventCurrentDataRowChangedEvent();

         try
         {
            try
            {
               // The new row and index are stored before CommitCurrentRowAndCell commits the old
               // row.
               m_currentRow = row;
               m_currentRowPaintIndex = paintIndex;

               // Commit edition of the old row
               m_gridControl.CommitCurrentRowAndCell( oldRow );

               // If the editor had an error, it was reinitialized to the old value.
               if( m_currentRow != row )
               {
                  oldRow = m_currentRow;
                  oldRowPaintIndex = m_currentRowPaintIndex;
                  oldColumn = m_currentColumn;
                  oldCell = m_currentCell;

                  throw new ArgumentException( "The specified row cannot be the current row because it cannot be brought into view.", "row" );
               }

               // The current cell moves to the current column of the new row only when the caller
               // asked for it. SetCurrentCell passes false here to avoid recursion.
               if( setCurrentCell )
               {
                  this.SetCurrentCellToCurrentColumn();
               }

               // This walks up from the new DataRow through each grid's ParentDataRow, making each
               // row the current data row of its grid's DataManager. Example: a detail row under
               // master row M becomes current in the detail DataManager, and then M becomes
               // current in the master's.
               DataRow dataRow = m_currentRow as DataRow;

               if( dataRow != null )
               {
                  do
                  {
                     DetailGrid parentGrid = dataRow.ParentGrid;
                     parentGrid.DataManager.SetCurrentDataRow( dataRow );
                     dataRow = parentGrid.ParentDataRow;
                  }
                  while( dataRow != null );
               }

               // The old row loses unused editors, and other editors have their values updated. It
               // is repainted together with its row selector and told its IsCurrent state changed.
               if( oldRow != null )
               {
                  if( m_cellEditorManagerCore != null )
                  {
                     CellRow cellRow = oldRow as CellRow;

                     if( cellRow != null )
                        m_cellEditorManagerCore.RemoveUnusedEditorAndUpdateValueOfOthers( cellRow );
                  }

                  oldRow.Invalidate();

                  if( oldRow.RowSelector != null )
                  {
                     oldRow.RowSelector.Invalidate();
                  }

                  oldRow.InvokeOnIsCurrentChanged( EventArgs.Empty );
               }

               // The new row is repainted together with its row selector and raises its IsCurrent
               // change after the old row.
               if( m_currentRow != null )
               {
                  m_currentRow.Invalidate();

                  if( m_currentRow.RowSelector != null )
                  {
                     m_currentRow.RowSelector.Invalidate();
                  }

                  m_currentRow.InvokeOnIsCurrentChanged( EventArgs.Empty );
               }
            }
            catch( Exception )
            {
               // On any failure the four current-position fields return to the snapshot before
               // rethrowing. Edits already committed by CommitCurrentRowAndCell are not undone.
               m_currentRow = oldRow;
               m_currentRowPaintIndex = oldRowPaintIndex;
               m_currentColumn = oldColumn;
               m_currentCell = oldCell;

               throw;
            }
         }
         finally
         {
            dataManager.ResumeCurrentDataRowChangedEvent();
         }

         // The event is raised only when the change completed and the DataManager events have been
         // resumed.
         this.OnCurrentRowChanged( EventArgs.Empty );
      }

      internal void SetCurrentColumn( Column column, bool setCurrentCell )
      {
         // Setting the column that is already current is a no-op and raises no event.
         if( m_currentColumn == column )
         {
            return;
         }

         Cell oldCell = m_currentCell;
         Column oldColumn = m_currentColumn;

         try
         {
            // Any edit in progress on a paintable row ends before the column changes.
            if( ( this.EditingCell != null ) && ( this.EditingCell.ParentRow.GetCanBePaintable() ) && ( m_cellEditorManagerCore != null ) )
            {
               m_cellEditorManagerCore.EndEdit( true );
            }

            m_currentColumn = column;

            // With setCurrentCell true, the cell moves to the new column in the current row.
            // SetCurrentCell passes false because it sets the cell itself.
            if( setCurrentCell )
            {
               this.SetCurrentCellToCurrentColumn();
            }
         }
         catch( Exception )
         {
            // Only the column and cell are restored on failure. A row change made by
            // SetCurrentCellToCurrentColumn is not rolled back here.
            m_currentCell = oldCell;
            m_currentColumn = oldColumn;

            throw;
         }

         this.OnCurrentColumnChanged( EventArgs.Empty );
      }

      /// <summary>
      /// This starts a batch. While it runs, ChangePaintableRowState only flags that the current
      /// row must move, AdviseUnchangedPaintableRowState proposes a replacement, and
      /// EndChangePaintableRowState makes the final choice once.
      /// </summary>
      internal void BeginChangePaintableRowState()
      {
         m_inBatchChangePaintable = true;
         m_changeCurrentRow = false;
         m_newCurrentRow = null;
      }

      /// <summary>
      /// Only the first unchanged row reported after the current row was flagged becomes the
      /// candidate. Later reports are ignored.
      /// </summary>
      internal void AdviseUnchangedPaintableRowState( Row unchangedRow )
      {
         // Replace current row if needed
         if( m_changeCurrentRow && m_newCurrentRow == null )
         {
            m_newCurrentRow = unchangedRow;
         }
      }

      /// <summary>
      /// This chooses a replacement for the current row when the batch flagged it. Choices go in
      /// this order: the candidate, or the next currentable row after it. Next, the row around
      /// nextPaintableRow. With no next row, the previous side is used, or nothing is current when
      /// neither side exists.
      /// </summary>
      internal void EndChangePaintableRowState( Row previousPaintableRow, Row nextPaintableRow )
      {
         m_inBatchChangePaintable = false;

         if( m_changeCurrentRow )
         {
            // If new current row is not paintable anymore, search sibling || if the row was current, search in the grid
            // We need to do this even if the Row.CanBeCurrent is false or if the row is hidden due to I.e Group.
            int rowPaintIndex = m_currentRowPaintIndex;

            // A candidate that cannot be current is replaced by the next currentable row after it,
            // counting from the old paint index.
            if( ( m_newCurrentRow != null ) && ( !m_newCurrentRow.CanBeCurrent ) )
            {
               m_newCurrentRow = this.GetNextGridRow( m_newCurrentRow, RowState.Currentable, ref rowPaintIndex );
            }

            if( m_newCurrentRow != null )
            {
               this.SetCurrentRow( m_newCurrentRow, rowPaintIndex, true );
            }
            else if( nextPaintableRow == null )
            {
               // No siblings. Prev sibling || if none, keep on PaintableRow when deleted
               if( previousPaintableRow == null )
               {
                  // With no paintable neighbours on either side, the current row is cleared with
                  // index -1.
                  this.SetCurrentRow( null, -1, true );
               }
               else
               {
                  // The previous side is one slot above the old current index. Example: old index
                  // 4 gives index 3 for the previous row.
                  rowPaintIndex = m_currentRowPaintIndex - 1;
                  Row previousGoodRow = previousPaintableRow;

                  if( !previousGoodRow.CanBeCurrent )
                  {
                     previousGoodRow = this.GetPreviousGridRow( previousGoodRow, RowState.Currentable, ref rowPaintIndex );
                  }

                  this.SetCurrentRow( previousGoodRow, rowPaintIndex, true );
               }
            }
            else
            {
               // Get next sibling.
               rowPaintIndex = m_currentRowPaintIndex;
               Row nextGoodRow = nextPaintableRow;

               if( ( !nextGoodRow.CanBeCurrent ) )
               {
                  nextGoodRow = this.GetNextGridRow( nextGoodRow, RowState.Currentable, ref rowPaintIndex );

                  // If next row is in other list, try previous first
                  if( ( nextGoodRow == null ) || ( ( nextGoodRow.ContainingList.IsInFixedHeaderFooter() ) && ( !nextPaintableRow.ContainingList.IsInFixedHeaderFooter() ) ) )
                  {
                     if( previousPaintableRow != null )
                     {
                        Row nextGood = nextGoodRow;
                        int nextRowPaintIndex = rowPaintIndex;

                        nextGoodRow = previousPaintableRow;
                        rowPaintIndex = m_currentRowPaintIndex - 1;

                        if( ( !nextGoodRow.CanBeCurrent ) )
                        {
                           nextGoodRow = this.GetPreviousGridRow( nextGoodRow, RowState.Currentable, ref rowPaintIndex );
                        }

                        if( nextGoodRow == null )
                        {
                           nextGoodRow = nextGood;
                           rowPaintIndex = nextRowPaintIndex;
                        }
                     }
                  }
               }

               this.SetCurrentRow( nextGoodRow, rowPaintIndex, true );
            }
         }
      }

      /// <summary>
      /// This is called when changedRow becomes paintable or stops being paintable. It first works
      /// out where changedRow sits relative to the current row. It then either moves the current
      /// row away from a row that disappeared, or shifts the current paint index when a body row
      /// above it appeared or disappeared.
      /// </summary>
      internal void ChangePaintableRowState( Row changedRow, bool changedRowIsInFixedHeaderFooter, bool paintable, Row previousPaintableRow, Row nextPaintableRow, bool previousNextRowCalculated )
      {
         if( m_currentRow != null )
         {
            int currentPosition = 0;

            // A row that can still be painted is compared directly. A row that cannot be painted
            // any more is placed through its neighbours.
            if( changedRow.GetCanBePaintable() )
            {
               currentPosition = changedRow.CompareTo( m_currentRow );
            }
            else
            {
               if( m_currentRow == changedRow )
               {
                  currentPosition = 0;
               }
               else if( previousPaintableRow != null )
               {
                  // When the previous neighbour is the current row itself, the changed row lies
                  // just after it, so the position is set to 1.
                  currentPosition = previousPaintableRow.CompareTo( m_currentRow );
                  if( currentPosition == 0 )
                     currentPosition = 1;
               }
               else if( nextPaintableRow != null )
               {
                  // When the next neighbour is the current row itself, the changed row lies just
                  // before it, so the position is set to -1.
                  currentPosition = nextPaintableRow.CompareTo( m_currentRow );
                  if( currentPosition == 0 )
                     currentPosition = -1;
               }
            }

            // The change row is the current row
            if( currentPosition == 0 )
            {
               if( !paintable )
               {
                  // Inside a batch the move is deferred to EndChangePaintableRowState.
                  if( m_inBatchChangePaintable )
                  {
                     m_changeCurrentRow = true;
                  }
                  else
                  {
                     int rowPaintIndex;

                     // The neighbours are computed here only when the caller did not supply them.
                     // The index passed in is discarded, because the index used later comes from
                     // GetNextPaintIndex or GetPreviousPaintIndex.
                     if( ( previousNextRowCalculated == false ) && ( changedRow.GetCanBePaintable() ) )
                     {
                        rowPaintIndex = 0;
                        nextPaintableRow = this.GetNextGridRow( changedRow, RowState.Paintable, ref rowPaintIndex );
                        previousPaintableRow = this.GetPreviousGridRow( changedRow, RowState.Paintable, ref rowPaintIndex );
                        previousNextRowCalculated = true;
                     }

                     Row newRow = nextPaintableRow;
                     bool previousList = false;

                     // The index stays -1 when no neighbour exists, so SetCurrentRow then clears
                     // the current row.
                     rowPaintIndex = -1;

                     if( newRow == null )
                     {
                        newRow = previousPaintableRow;

                        if( newRow != null )
                        {
                           previousList = true;
                        }
                     }

                     if( newRow != null )
                     {
                        // (will search for the new current row in the list above).
                        if( previousList )
                        {
                           // The previous row is searched in the list above. Its index is derived
                           // from where the current row was.
                           rowPaintIndex = this.GetPreviousPaintIndex( changedRowIsInFixedHeaderFooter, m_currentRowPaintIndex, newRow );

                           if( ( !newRow.CanBeCurrent ) )
                           {
                              newRow = this.GetPreviousGridRow( newRow, RowState.Currentable, ref rowPaintIndex );
                           }

                           // If next row is in other list, try next first
                           if( ( newRow == null ) || ( ( ( newRow.ContainingList.IsInFixedHeaderFooter() ) && ( !changedRowIsInFixedHeaderFooter ) ) ) )
                           {
                              if( nextPaintableRow != null )
                              {
                                 // Get the first good row over in the other direction
                                 Row previousNewRow = newRow;
                                 int previousRowPaintIndex = rowPaintIndex;

                                 newRow = nextPaintableRow;
                                 rowPaintIndex = this.GetNextPaintIndex( changedRowIsInFixedHeaderFooter, m_currentRowPaintIndex, newRow );

                                 if( ( !newRow.CanBeCurrent ) )
                                 {
                                    newRow = this.GetNextGridRow( newRow, RowState.Currentable, ref rowPaintIndex );
                                 }

                                 if( newRow == null )
                                 {
                                    newRow = previousNewRow;
                                    rowPaintIndex = previousRowPaintIndex;
                                 }
                              }
                           }
                        }
                        else
                        {
                           // The next row takes over the current index, or 0 when coming from a
                           // fixed list into the body.
                           rowPaintIndex = this.GetNextPaintIndex( changedRowIsInFixedHeaderFooter, m_currentRowPaintIndex, newRow );

                           if( ( !newRow.CanBeCurrent ) )
                           {
                              newRow = this.GetNextGridRow( newRow, RowState.Currentable, ref rowPaintIndex );
                           }

                           // If next row is in other list, try previous first
                           if( ( newRow == null ) || ( ( ( newRow.ContainingList.IsInFixedHeaderFooter() ) && ( !changedRowIsInFixedHeaderFooter ) ) ) )
                           {
                              if( previousPaintableRow != null )
                              {
                                 // Get the first good row over in the other direction
                                 Row nextNewRow = newRow;
                                 int nextRowPaintIndex = rowPaintIndex;

                                 newRow = previousPaintableRow;
                                 rowPaintIndex = this.GetPreviousPaintIndex( changedRowIsInFixedHeaderFooter, m_currentRowPaintIndex, newRow );

                                 if( ( !newRow.CanBeCurrent ) )
                                 {
                                    newRow = this.GetPreviousGridRow( newRow, RowState.Currentable, ref rowPaintIndex );
                                 }

                                 if( newRow == null )
                                 {
                                    newRow = nextNewRow;
                                    rowPaintIndex = nextRowPaintIndex;
                                 }
                              }
                           }
                        }
                     }

                     try
                     {
                        this.SetCurrentRow( newRow, rowPaintIndex, true );
                     }
                     catch
                     {
                        throw;
                     }
                  }
               }
            }
            // The Row is just above the View, but the current row is still in the view
            else if( ( currentPosition < 0 ) && ( !changedRowIsInFixedHeaderFooter ) && ( m_currentRowPaintIndex != -1 ) )
            {
               if( paintable )
               {
                  this.m_currentRowPaintIndex++;
               }
               else
               {
                  this.m_currentRowPaintIndex--;
               }
            }
            // Deletion of a row under the current row don't modify anything, paintindex is still good
         }
      }

      /// <summary>
      /// The pending row stays stored while it is not in any list yet, so a later call can still
      /// make it current. It is cleared once it has a containing list.
      /// </summary>
      internal void SetCurrentRowToNewDataRow()
      {
         this.EnsureCurrentDataRow( m_newCurrentDataRow );

         if( ( m_newCurrentDataRow != null ) && ( m_newCurrentDataRow.ContainingList != null ) )
         {
            m_newCurrentDataRow = null;
         }
      }

      /// <summary>
      /// This acts only when no row is current, or when the current DataRow's RootParentDataRow
      /// differs from the target. A current row that is not a DataRow, such as a fixed row, is left
      /// alone. Example: when the current row is a detail row under the target master row, nothing
      /// changes.
      /// </summary>
      private void EnsureCurrentDataRow( DataRow newCurrentDataRow )
      {
         if( newCurrentDataRow != null )
         {
            DataRow currentDataRow = m_currentRow as DataRow;

            if( ( ( currentDataRow != null ) && ( currentDataRow.RootParentDataRow != newCurrentDataRow ) ) || ( m_currentRow == null ) )
            {
               // The target must be currentable, in a list and paintable. The CurrentRow setter
               // still performs its own checks and may throw.
               if( ( newCurrentDataRow.CanBeCurrent ) && ( newCurrentDataRow.ContainingList != null ) && ( newCurrentDataRow.GetPaintable() ) )
               {
                  this.CurrentRow = newCurrentDataRow;

                  if( m_currentRow != null )
                  {
                     m_currentRow.BringIntoView();
                  }
               }
            }
         }
      }

      /// <summary>
      /// Returns -1 for a target in a fixed list. When moving from a fixed list into the body it
      /// returns the body's last index, and otherwise one above the current index. Example: with 10
      /// paintable rows, leaving the footer gives 9, and a body row at 4 gives 3.
      /// </summary>
      private int GetPreviousPaintIndex( bool currentRowIsInFixedHeaderFooter, int currentRowPaintIndex, Row newRow )
      {
         if( newRow.ContainingList.IsInFixedHeaderFooter() )
         {
            return -1;
         }
         else if( currentRowIsInFixedHeaderFooter )
         {
            return this.PaintableRowCount - 1;
         }
         else
         {
            return currentRowPaintIndex - 1;
         }
      }

      /// <summary>
      /// Returns -1 for a target in a fixed list and 0 when entering the body from a fixed list.
      /// Otherwise it returns the same index, because the next row shifts up into the vacated slot.
      /// </summary>
      private int GetNextPaintIndex( bool currentRowIsInFixedHeaderFooter, int currentRowPaintIndex, Row newRow )
      {
         if( newRow.ContainingList.IsInFixedHeaderFooter() )
         {
            return -1;
         }
         else if( currentRowIsInFixedHeaderFooter )
         {
            return 0;
         }
         else
         {
            return currentRowPaintIndex;
         }
      }

      internal void SetCurrentCellToCurrentColumn()
      {
         // With no current row, or a row without a parent grid, the current cell is cleared.
         if( m_currentRow == null )
         {
            this.SetCurrentCell( null, true );
            return;
         }

         DetailGrid detailGrid = m_currentRow.ParentGrid;
         if( detailGrid == null )
         {
            this.SetCurrentCell( null, true );
            return;
         }

         // Verify that the current column is in the same master/detail as the current grid
         if( ( m_currentRow != null ) && ( m_currentColumn != null ) && ( detailGrid != m_currentColumn.ParentGrid ) )
         {
            // fixedcolumn
            if( m_currentColumn.Fixed )
            {
               // Verify the index
               int fixedCount = detailGrid.Columns.PaintableFixedColumnCount;
               int columnFixedPaintIndex = m_currentColumn.PaintIndex;

               // Verify if the the old column is beyond the new number of visible column
               if( columnFixedPaintIndex >= fixedCount )
               {
                  // Get the paintable column of the same type if there is some, otherwise, null
                  if( fixedCount == 0 )
                  {
                     this.SetCurrentColumn( null, false );
                  }
                  else
                  {
                     this.SetCurrentColumn( detailGrid.Columns.GetFixedColumnFromPaintIndex( fixedCount - 1 ), false );
                  }
               }
               else if( columnFixedPaintIndex == -1 )
               {
                  this.SetCurrentColumn( null, false );
               }
               else
               {
                  this.SetCurrentColumn( detailGrid.Columns.GetFixedColumnFromPaintIndex( m_currentColumn.PaintIndex ), false );
               }
            }
            // scroll column
            else
            {
               // Verify the index
               int scrollCount = detailGrid.Columns.PaintableScrollingColumnCount;
               int columnScrollPaintIndex = m_currentColumn.PaintIndex;

               // Verify if the the old column is beyond the new number of visible column
               if( columnScrollPaintIndex >= scrollCount )
               {
                  // Get the paintable column of the same type if there is some, otherwise, null
                  if( scrollCount == 0 )
                  {
                     this.SetCurrentColumn( null, false );
                  }
                  else
                  {
                     this.SetCurrentColumn( detailGrid.Columns.GetScrollingColumnFromPaintIndex( scrollCount - 1 ), false );
                  }
               }
               else if( columnScrollPaintIndex == -1 )
               {
                  this.SetCurrentColumn( null, false );
               }
               else
               {
                  this.SetCurrentColumn( detailGrid.Columns.GetScrollingColumnFromPaintIndex( m_currentColumn.PaintIndex ), false );
               }
            }
         }

         // Rows that are not CellRows, or that forbid cell navigation, get no current cell.
         CellRow currentCellRow = m_currentRow as CellRow;
         if( ( currentCellRow == null ) || ( !currentCellRow.AllowCellNavigation ) )
         {
            this.SetCurrentCell( null, true );
            return;
         }

         Cell newCurrentCell = null;
         if( m_currentColumn != null )
         {
            // The cell is looked up by the column's Index in the row's Cells. It is dropped when
            // it cannot be current or cannot be painted, and SetCurrentCell may then open an
            // editor on it.
            newCurrentCell = currentCellRow.Cells[ m_currentColumn.Index ];

            // Ensure that the new current cell not only exists but is also
            // really available to recieve the current focus. Will be if null
            // otherwise
            if( ( !newCurrentCell.CanBeCurrent ) || ( !newCurrentCell.GetPaintable() ) )
            {
               newCurrentCell = null;
            }
         }

         this.SetCurrentCell( newCurrentCell, true );
      }

      /// <summary>
      /// Modifier keys that the caller already handled are stripped before the selection update.
      /// Example: with Shift already processed, a Shift+Ctrl move reaches DoRowSelections as Ctrl
      /// only.
      /// </summary>
      internal void RefreshSelectionAfterMove( Keys modifiers, Keys alreadyProcessedModifiers, Row oldRow )
      {
         m_gridControl.DoRowSelections( oldRow, m_currentRow, ( modifiers & ~alreadyProcessedModifiers ), false );
      }

      /// <summary>
      /// This handles a left click without Alt. It resolves the clicked row and cell, moves the
      /// current row or cell, may start editing, and updates the row selection. Every path returns
      /// false.
      /// </summary>
      internal bool SelectWithMouse( VisualGridElement gridElement, MouseButtons button, Point mousePosition, bool allowCellEdition )
      {
         try
         {
            // ALT + Mouse click must results in a DblClick event
            if( ( button != MouseButtons.Left )
                || ( ( Control.ModifierKeys & Keys.Alt ) == Keys.Alt ) )
            {
               return false;
            }

            Cell cell = gridElement as Cell;
            Row cellRow = null;
            EditorContainer editor = null;

            // A click on a row element counts as a click on that row with no cell and no editor.
            if( cell == null )
            {
               Row row = gridElement as Row;
               if( row != null )
               {
                  cellRow = row;
               }
               editor = null;
            }
            else
            {
               editor = cell.EditorShown;
               cellRow = cell.ParentRow;
            }

            if( cellRow == null )
               return false;

            // Rows that can be neither selected nor current are ignored.
            if( ( !cellRow.CanBeSelected ) && ( !cellRow.CanBeCurrent ) )
               return false;

            // Remember position of current row in case when CurrentRow is changed
            Row oldCurrentRow = m_currentRow;

            gridElement.BringIntoView();

            bool currentCellChanged = false;

            // The paint index is read after BringIntoView, so it reflects the scrolled position.
            int rowPaintIndex = m_gridControl.PaintManager.GetRowPaintIndex( cellRow, true );

            if( cellRow.CanBeCurrent )
            {
               // The paintindex of the row is received when searching for the cell/row
               try
               {
                  if( ( cell != null ) && ( ( (CellRow)cellRow ).AllowCellNavigation ) )
                  {
                     // row can be current and cell can be current, select cell + row

                     if( cell.CanBeCurrent )
                     {
                        // The flag records whether this click moved the current cell. A click on
                        // the cell that was already current can start editing even without
                        // SingleClickEdit.
                        currentCellChanged = ( cell != m_currentCell );
                        this.SetCurrentCell( cell, false );
                     }
                     // row can be current and cell can not be current, only select row
                     else
                     {
                        // is done by setcurrentRow. setCurrentCell is only used to make
                        // sure the current cell is really changed to null
                        this.SetCurrentRow( cellRow, rowPaintIndex, false );
                        currentCellChanged = ( ( null ) != m_currentCell );

                        this.SetCurrentCell( null, false );
                     }
                  }
                  else
                  {
                     // row can be current and cell can not be current, only select row
                     currentCellChanged = ( ( null ) != m_currentCell );

                     // Either the row forbids cell navigation or the click was not on a cell. The
                     // row becomes current, and its current cell follows the current column.
                     this.SetCurrentRow( cellRow, rowPaintIndex, true );
                  }
               }
               catch
               {
                  // Exception while changing current row or current cell.
                  if( cellRow != m_currentRow )
                  {
                     // After a failed move, the selection is applied to the row that actually
                     // stayed current.
                     cellRow = m_currentRow;
                  }
               }
            }

            // Editing starts on a click that did not move the current cell, or on any click when
            // SingleClickEdit is on. It does not start with Shift or Ctrl held or for a read-only
            // cell.
            if( ( !currentCellChanged ) || ( this.SingleClickEdit ) )
            {
               if( ( m_currentCell != null ) && ( cell != null ) && ( ( Control.ModifierKeys & ( Keys.Shift | Keys.Control ) ) == 0 ) && ( !m_currentCell.ReadOnly ) )
               {
                  Column currentColumn = m_currentCell.ParentColumn;
                  DataBoundColumn currentDataBoundColumn = currentColumn as DataBoundColumn;

                  // Editing also needs allowCellEdition, a cell not already being edited, and a
                  // column whose data source is not read-only.
                  if( ( allowCellEdition ) && ( currentColumn != null ) && ( !m_currentCell.IsBeingEdited ) && ( ( currentDataBoundColumn == null ) || ( !currentDataBoundColumn.ReadOnlyDataSource ) ) )
                  {
                     // A click inside the editor control's screen rectangle is left to the editor.
                     // The comparison uses RectangleToScreen, so mousePosition is in screen
                     // coordinates.
                     bool clickedCellIsDifferentThanEditor = true;

                     if( editor != null )
                     {
                        Control controlEditor = editor.Control;
                        if( controlEditor != null )
                        {
                           Control editorParent = controlEditor.Parent;
                           if( editorParent != null )
                           {
                              clickedCellIsDifferentThanEditor = ( !editorParent.RectangleToScreen( controlEditor.Bounds ).Contains( mousePosition ) );
                           }
                        }
                     }

                     if( clickedCellIsDifferentThanEditor )
                     {
                        // Exceptions from EnterEdit are discarded, so a failed edit start still
                        // lets the selection below happen.
                        try
                        {
                           m_currentCell.EnterEdit( button, mousePosition );
                        }
                        catch( Exception )
                        {
                        }
                     }
                  }
               }
            }

            if( cellRow == null )
               return false;

            // Select it
            m_gridControl.DoRowSelections( oldCurrentRow, cellRow, Control.ModifierKeys, true );
         }
         catch( GridValidationException )
         {
            // No selection cannot be done
         }

         return false;
      }

      /// <summary>
      /// SelectedRowsChanged is raised on every call. SelectedValueChanged follows only when
      /// SelectedValue differs from the last value raised, compared with Equals, and null to null
      /// counts as no change. Example: moving the selection between two rows with the same value
      /// raises the value event once.
      /// </summary>
      internal void InvokeSelectedRowsChanged()
      {
         this.OnSelectedRowsChanged( EventArgs.Empty );

         object selValue = this.SelectedValue;

         if( selValue == null && m_lastRaisedSelectedValue == null ||
             ( selValue != null && selValue.Equals( m_lastRaisedSelectedValue ) ) )
         {
            return;
         }

         m_lastRaisedSelectedValue = selValue;

         this.OnSelectedValueChanged( EventArgs.Empty );
      }

      /// <summary>
      /// This is a reentrant counter stored under the lock key. The first Begin stores 1 and each
      /// nested Begin adds one. The On*Changed methods and Grid_*Changed handlers test only whether
      /// the key is present.
      /// </summary>
      internal void BeginGridControlSet( object propertyLockKey )
      {
         if( this.IsPropertyDefined( propertyLockKey ) )
         {
            this.SetPropertyValue( propertyLockKey, ((int  )this.GetPropertyValue( propertyLockKey )) + 1 );
         }
         else
         {
            this.SetPropertyValue( propertyLockKey, 1 );
         }
      }

      /// <summary>
      /// The count drops by one and the key is removed when it reaches 1, so the lock holds until
      /// the outermost End. Example: Begin, Begin, End leaves 1, and another End removes the key.
      /// An End without a Begin is ignored.
      /// </summary>
      internal void EndGridControlSet( object propertyLockKey )
      {
         if( this.IsPropertyDefined( propertyLockKey ) )
         {
            int currentValue = (int)this.GetPropertyValue( propertyLockKey );

            if( currentValue > 1 )
            {
               this.SetPropertyValue( propertyLockKey, currentValue - 1 );
            }
            else
            {
               this.RemovePropertyValue( propertyLockKey );
            }
         }
      }


      /// <summary>
      /// The order is: clear the body without events, unbind from the data source without events,
      /// empty both detail template lists, dispose the editor core, then dispose the pens. Each
      /// disposed field is set to null, so a repeated call skips those parts.
      /// </summary>
      private void Dispose( bool disposing )
      {
         if( disposing )
         {
            // Clear the grid body.
            this.ClearGridBodyWithoutRaisingEvent( true );

            // Unregister the events between the DataManager and the DetailGrids
            this.DataManager.UnbindFromDataSourceWithoutRaisingEvent();
            this.DetailGridTemplatesToUse.Clear();
            this.DetailGridTemplates.Clear();

            // Dispose edition manager, this will end all cell in edition without commiting them
            if( m_cellEditorManagerCore != null )
            {
               m_cellEditorManagerCore.Dispose();
               m_cellEditorManagerCore = null;
            }

            // Dispose the default pens
            if( m_gridLineBackPen != null )
            {
               m_gridLineBackPen.Dispose();
               m_gridLineBackPen = null;
            }

            if( m_gridLinePen != null )
            {
               m_gridLinePen.Dispose();
               m_gridLinePen = null;
            }

            if( m_treeLinePen != null )
            {
               m_treeLinePen.Dispose();
               m_treeLinePen = null;
            }
         }
      }

      /// <summary>
      /// These widths are used for the pens built by TreeLinePen, GridLinePen and GridLineBackPen.
      /// </summary>
      private const int TreeLineWidth = 1;
      private const int GridLineWidth = 1;

      /// <summary>
      /// This fixed default is returned by DefaultBackColor and pushed to the control after a back
      /// color reset.
      /// </summary>
      internal static readonly Color DefaultBackColorConst = SystemColors.Window;

      /// <summary>
      /// This fixed default is returned by DefaultForeColor.
      /// </summary>
      internal static readonly Color DefaultForeColorConst = SystemColors.WindowText;

      /// <summary>
      /// Each key is a distinct object compared by reference. It names one entry in the property
      /// store or in the event handler list.
      /// </summary>
      private static readonly object BackgroundImagePropertyKey = new object();

      private static readonly object BackgroundImageChangedEventKey = new object();
      /// <summary>
      /// This guard is present only while OnBackgroundImageChanged is pushing the image to the
      /// control.
      /// </summary>
      private static readonly object InBackgroundImageChangedKey = new object();
      /// <summary>
      /// This key is internal so code outside this class can pass it to BeginGridControlSet around
      /// setting the control's image.
      /// </summary>
      internal static readonly object InGridControlBackgroundImageSetKey = new object();

      private static readonly object BackgroundImageAlignmentPropertyKey = new object();
      private static readonly object BackgroundImageAlignmentChangedEventKey = new object();

      private static readonly object BackgroundImageStylePropertyKey = new object();
      private static readonly object BackgroundImageStyleChangedEventKey = new object();

      private static readonly object GradientMapPropertyKey = new object();
      private static readonly object SingleClickEditPropertyKey = new object();
      private static readonly object SingleClickEditChangedEventKey = new object();
      private static readonly object CurrentRowChangedEventKey = new object();
      private static readonly object CurrentCellChangedEventKey = new object();
      private static readonly object CurrentColumnChangedEventKey = new object();
      private static readonly object SelectionModePropertyKey = new object();
      private static readonly object SelectionModeChangedEventKey = new object();
      private static readonly object UIVirtualizationModePropertyKey = new object();
      private static readonly object UIVirtualizationModeChangedEventKey = new object();
      private static readonly object ClipCurrentCellSelectionPropertyKey = new object();
      private static readonly object ClipCurrentCellSelectionChangedEventKey = new object();
      private static readonly object SelectedRowsChangedEventKey = new object();
      private static readonly object ValueMemberPropertyKey = new object();
      private static readonly object ValueMemberChangedEventKey = new object();
      private static readonly object SelectedValueChangedEventKey = new object();
      private static readonly object SynchronizeDetailGridsPropertyKey = new object();
      private static readonly object SynchronizeDetailGridsChangedEventKey = new object();

      private static readonly object TreeLineColorPropertyKey = new object();
      private static readonly object TreeLineColorChangedEventKey = new object();
      private static readonly object GridLineBackColorPropertyKey = new object();
      private static readonly object GridLineBackColorChangedEventKey = new object();
      private static readonly object GridLineColorPropertyKey = new object();
      private static readonly object GridLineColorChangedEventKey = new object();
      private static readonly object GridLineStylePropertyKey = new object();
      private static readonly object GridLineStyleChangedEventKey = new object();
      private static readonly object ErrorBlinkStylePropertyKey = new object();
      private static readonly object ErrorBlinkStyleChangedEventKey = new object();
      private static readonly object ErrorBlinkRatePropertyKey = new object();
      private static readonly object ErrorBlinkRateChangedEventKey = new object();
      private static readonly object ErrorBehaviorsPropertyKey = new object();
      private static readonly object ErrorBehaviorsChangedEventKey = new object();
      private static readonly object ErrorIconPropertyKey = new object();
      private static readonly object ErrorIconChangedEventKey = new object();
      /// <summary>
      /// This key caches the bitmap converted from ErrorIcon. It is cleared whenever ErrorIcon is
      /// set or reset.
      /// </summary>
      private static readonly object DefaultErrorImagePropertyKey = new object();
      private static readonly object ShowFocusRectanglePropertyKey = new object();
      private static readonly object ShowFocusRectangleChangedEventKey = new object();
      /// <summary>
      /// The In*ChangedKey guards are present only while this grid pushes that value to the
      /// control. The internal InGridControl*SetKey keys are counted locks taken through
      /// BeginGridControlSet.
      /// </summary>
      private static readonly object InFontChangedKey = new object();
      internal static readonly object InGridControlFontSetKey = new object();
      private static readonly object InBackColorChangedKey = new object();
      internal static readonly object InGridControlBackColorSetKey = new object();
      private static readonly object InForeColorChangedKey = new object();
      internal static readonly object InGridControlForeColorSetKey = new object();

      /// <summary>
      /// Both flags start true, so the first pen read builds a pen instead of using a stale one.
      /// </summary>
      private bool m_treeLineDirty = true;
      private bool m_gridLineDirty = true;
      private GridControl m_gridControl;
      private Row m_currentRow;
      private Cell m_currentCell;
      private Column m_currentColumn;
      private SelectedRowList m_selectedRows;
      private StructuredRowList m_fixedFooterRows;
      private StructuredRowList m_fixedHeaderRows;
      /// <summary>
      /// The value is -1 while no row is current. SetCurrentRow keeps it paired with m_currentRow.
      /// </summary>
      private int m_currentRowPaintIndex = -1;

      /// <summary>
      /// These pens are owned by this grid and disposed in Dispose(true).
      /// </summary>
      private Pen m_treeLinePen;
      private Pen m_gridLineBackPen;
      private Pen m_gridLinePen;

      private RowSelectorPane m_rowSelectorPane;
      private bool m_synchronizeDetailGridsToUse;
      /// <summary>
      /// This holds a data row received from the DataManager that could not be made current yet.
      /// SetCurrentRowToNewDataRow clears it once the row is in a list.
      /// </summary>
      private DataRow m_newCurrentDataRow;
      private CellEditorManagerCore m_cellEditorManagerCore;
      private CellEditorManagerDictionary m_cellEditorManagerDictionary;
      private CellViewerManagerDictionary m_cellViewerManagerDictionary;
      /// <summary>
      /// This is the batch state for the Begin/Advise/End paintable-row methods: whether a batch is
      /// open, whether the current row must move, and the first candidate replacement.
      /// </summary>
      private bool m_inBatchChangePaintable;
      private bool m_changeCurrentRow;
      private Row m_newCurrentRow;
      /// <summary>
      /// This starts as null, so the first non-null SelectedValue raises SelectedValueChanged.
      /// </summary>
      private object m_lastRaisedSelectedValue;
      /// <summary>
      /// These are snapshots of the control's appearance, refreshed by the Grid_*Changed handlers
      /// for changes the grid did not drive.
      /// </summary>
      private Color m_gridControlBackColor;
      private Color m_gridControlForeColor;
      private Font m_gridControlFont;
   }
}
