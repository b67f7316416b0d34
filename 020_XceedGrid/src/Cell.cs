/*
 * Defines the abstract grid cell. It ties a value store supplied by subclasses (GetValue/SetValue)
 * to a parent row and a parent column. Most settings resolve in three steps: a value stored in the
 * element's property bag, else an ambient value taken from the column (or row), else a per-class
 * default. Setters skip unchanged values, store, invalidate and raise a matching Changed event,
 * and Reset methods remove the stored entry so the ambient value returns. Editing runs through the
 * root grid's editor core, and EnterEdit can replay the activating click, key or character into
 * the in-place editor control. Error text on a cell drives tooltips, blinking and the row's
 * combined error display, and painting and fitting share a one-pixel text inset.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Win32;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Utils;

namespace Xceed.Grid
{
	/// <summary>
	/// The designer and serializer types are named by assembly-qualified strings, so this class
	/// compiles without a reference to the design-time assembly.
	/// </summary>
	[DesignerSerializer( "Xceed.Grid.Design.CellSerializer,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" )]
	[Designer( "Xceed.Grid.Design.CellDesigner,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
	public abstract class Cell : VisualGridElement
	{
		/// <summary>
		/// Row that owns this cell, assigned only through SetParentRow. While it is null,
		/// ParentGrid and AmbientParent return null and the paintable checks return false.
		/// </summary>
		private CellRow m_parentRow;
		/// <summary>
		/// Column this cell belongs to. When it is null, the cell keeps its field name in the
		/// property bag instead, and every Ambient getter below falls back to the class default.
		/// </summary>
		private Column m_parentColumn;

		protected internal abstract Cell CreateInstance();

		/// <summary>
		/// Subclasses own where the value is kept. Value wraps these two with the equality check,
		/// ValueChanging, type enforcement, repaint and ValueChanged, while InternalSetValue calls
		/// SetValue with none of that.
		/// </summary>
		protected abstract void SetValue( object value );
		protected abstract object GetValue();

		/// <summary>
		/// Leaves the cell with neither a column nor a field name, so Initialized stays false until
		/// Initialize or SetParentColumn supplies one.
		/// </summary>
		protected Cell()
		{
		}

		/// <summary>
		/// Used when only the field name is known. The column is linked later, and Initialize may
		/// also move the cell into a list queued for it in FuturContainingList.
		/// </summary>
		protected Cell( string fieldName )
		{
			this.Initialize( fieldName );
		}

		/// <summary>
		/// Binds the cell to its column at once, so FieldName and all ambient values come from that
		/// column and no field name is stored.
		/// </summary>
		protected Cell( Column parentColumn )
		{
			if( parentColumn == null )
				throw new ArgumentNullException( "parentColumn", "A Cell cannot be constructed without a parent column." );

			m_parentColumn = parentColumn;
		}

		/// <summary>
		/// Copies base state through the base constructor and shares the template's column. The
		/// parent row is not copied, so the copy has no row until SetParentRow is called.
		/// </summary>
		protected Cell( Cell template )
			: base( template )
		{
			m_parentColumn = template.m_parentColumn;
		}

		/// <summary>
		/// Calling it again with the same name on an initialized cell returns quietly, and a
		/// different name throws. For example, a cell built with "Price" accepts
		/// Initialize("Price") again but rejects Initialize("Cost").
		/// </summary>
		protected void Initialize( string fieldName )
		{
			// Read before anything is stored, since storing the field name below would itself make
			// Initialized true.
			bool wasInitialized = this.Initialized;

			if( wasInitialized && this.FieldName == fieldName )
				return;

			if( wasInitialized )
				throw new InvalidOperationException( "An attempt was made to call Initialize on an already initialized cell." );

			// An empty name is rejected just like null, with ArgumentNullException in both cases.
			if( fieldName == null || fieldName == String.Empty )
				throw new ArgumentNullException( "fieldName", "A Cell cannot be constructed without a field name." );

			//When the serializer call Initialize, m_parentColumn will be null until OnInitialized is called.
			if( m_parentColumn == null )
				this.SetPropertyValue( Cell.FieldNamePropertyKey, fieldName );

			// A list recorded for this cell in the static table receives the cell now. The entry
			// is then cleared so the table neither keeps the cell nor adds it a second time.
			CellList arrayList = this.FuturContainingList;
			if( arrayList != null )
			{
				arrayList.InternalAdd( this );
				this.FuturContainingList = null;
			}
		}

		internal bool Initialized
		{
			get
			{
				// True once the cell has either a parent column or a stored field name.
				// PropertyNotSetObject is the marker the property bag returns for a missing key.
				return ( m_parentColumn != null || ( this.GetPropertyValue( Cell.FieldNamePropertyKey ) != Cell.PropertyNotSetObject ) );
			}
		}

		/// <summary>
		/// Backed by a static Hashtable keyed by cell instance, so it is shared by all cells.
		/// Setting null removes the key instead of storing null, and the as-cast in the getter
		/// yields null when there is no entry.
		/// </summary>
		internal CellList FuturContainingList
		{
			get
			{
				return m_futurContainingList[this] as CellList;
			}
			set
			{
				if( value == null )
				{
					m_futurContainingList.Remove( this );
					return;
				}

				m_futurContainingList[this] = value;
			}
		}

		#region CellEditor Property

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public ICellEditor CellEditor
		{
			get
			{
				// The lookup order used by most properties here: an explicit value in the property
				// bag wins, otherwise the ambient value when nothing is stored, and the default
				// last. The final default branch serves overrides that make IsCellEditorAmbient
				// return false.
				object value = this.GetPropertyValue( Cell.CellEditorPropertyKey );
				if( value != PropertyNotSetObject )
					return (ICellEditor)value;

				if( this.IsCellEditorAmbient )
					return this.AmbientCellEditor;

				return this.DefaultCellEditor;
			}
			set
			{
				// Reference comparison. Assigning the same editor instance again does nothing,
				// while a different but equal instance is stored and rebuilds the manager.
				if( ( this.IsPropertyDefined( Cell.CellEditorPropertyKey ) ) && ( this.GetPropertyValue( Cell.CellEditorPropertyKey ) == value ) )
					return;

				this.SetPropertyValue( Cell.CellEditorPropertyKey, value );
				// Every editor assignment replaces the manager with a fresh CellEditorManager
				// wrapping it, so a manager set earlier through CellEditorManager is discarded.
				// Null is passed on to the manager setter as well.
				if( value == null )
					this.SetCellEditorManager( null );
				else
					this.SetCellEditorManager( new CellEditorManager( value ) );

				// Raised after the manager has been replaced, so handlers already see the new
				// manager.
				this.OnCellEditorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Base cells have no editor. Subclasses override this to supply one, and it also feeds
		/// DefaultCellEditorManager.
		/// </summary>
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		protected virtual ICellEditor DefaultCellEditor
		{
			get
			{
				return null;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		protected virtual ICellEditor AmbientCellEditor
		{
			get
			{
				// A cell without a column falls back to its own default editor.
				if( m_parentColumn != null )
					return m_parentColumn.CellEditor;

				return this.DefaultCellEditor;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public virtual bool IsCellEditorAmbient
		{
			get
			{
				// Virtual, so a subclass can redefine when the getter's ambient branch applies.
				return ( !this.IsPropertyDefined( Cell.CellEditorPropertyKey ) );
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public void ResetCellEditor()
		{
			// Removing the editor also removes any explicitly set manager, so both return to
			// ambient values. Nothing is raised when no editor was stored.
			if( this.IsPropertyDefined( Cell.CellEditorPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.CellEditorPropertyKey );
				this.ResetCellEditorManager();
				this.OnCellEditorChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Found by name through the component-model ShouldSerialize convention, so the editor is
		/// persisted only when one is stored on this cell.
		/// </summary>
		private bool ShouldSerializeCellEditor()
		{
			return ( this.IsPropertyDefined( Cell.CellEditorPropertyKey ) );
		}

		/// <summary>
		/// Each property and event key is a private object instance compared by reference, so keys
		/// of different properties cannot collide in the shared property bag or handler list.
		/// </summary>
		private static readonly object CellEditorPropertyKey = new object();

		[Description( "Raised when the value of the CellEditor property is changed" )]
		[Category( "Property Changed" )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler CellEditorChanged
		{
			add
			{
				this.AddHandler( Cell.CellEditorChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CellEditorChangedEventKey, value );
			}
		}

		private static readonly object CellEditorChangedEventKey = new object();
		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		protected virtual void OnCellEditorChanged( EventArgs e )
		{
			// RaiseEvent invokes the handlers that AddHandler stored under the same key.
			this.RaiseEvent( Cell.CellEditorChangedEventKey, e );
		}
		#endregion CellEditor Property

		#region CellEditorManager Property

		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public CellEditorManager CellEditorManager
		{
			get
			{
				// Same lookup order as CellEditor. The default manager reached at the end is a new
				// instance on every read.
				object value = this.GetPropertyValue( Cell.CellEditorManagerPropertyKey );
				if( value != PropertyNotSetObject )
					return (CellEditorManager)value;

				if( this.IsCellEditorManagerAmbient )
					return this.AmbientCellEditorManager;

				return this.DefaultCellEditorManager;
			}
			set
			{
				// Setting a manager first calls VerifyLicense for the CellEditorManager feature,
				// through the grid when the cell is attached and through the static Licenser
				// otherwise, before anything is stored.
				GridControl gridControl = this.GridControl;
				if( gridControl != null )
					gridControl.VerifyLicense( FeatureID.CellEditorManager );
				else
					Licenser.VerifyLicense( FeatureID.CellEditorManager );

				this.SetCellEditorManager( value );
			}
		}

		protected virtual CellEditorManager DefaultCellEditorManager
		{
			get
			{
				// Builds a new manager around the default editor on every read, so two reads
				// return different instances. Returns null when the class has no default editor.
				ICellEditor defaultEditor = this.DefaultCellEditor;

				if( defaultEditor != null )
					return new CellEditorManager( defaultEditor );
				else
					return null;
			}
		}

		protected virtual CellEditorManager AmbientCellEditorManager
		{
			get
			{
				// The column's manager is borrowed only while the editor itself is also ambient.
				// An explicit editor is paired with its own stored manager by the CellEditor
				// setter, so the else branch falls back to the default manager.
				if( this.IsCellEditorAmbient )
				{
					if( m_parentColumn != null )
						return m_parentColumn.CellEditorManager;

					return this.DefaultCellEditorManager;
				}
				else
				{
					//If the ICellEditor if not ambient, return the editor's manager
					return this.DefaultCellEditorManager;
				}
			}
		}

		[Browsable( false )]
		public virtual bool IsCellEditorManagerAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey ) );
			}
		}

		public void ResetCellEditorManager()
		{
			// Invalidation happens before the event, so handlers that query the cell already see
			// the ambient manager in effect.
			if( this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.CellEditorManagerPropertyKey );
				this.SmartInvalidate( true, true );
				this.OnCellEditorManagerChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeCellEditorManager()
		{
			return ( this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey ) );
		}

		private static readonly object CellEditorManagerPropertyKey = new object();

		[Description( "Raised when the value of the CellEditorManager property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler CellEditorManagerChanged
		{
			add
			{
				this.AddHandler( Cell.CellEditorManagerChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CellEditorManagerChangedEventKey, value );
			}
		}

		protected virtual void OnCellEditorManagerChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.CellEditorManagerChangedEventKey, e );
		}

		private static readonly object CellEditorManagerChangedEventKey = new object();

		private void SetCellEditorManager( CellEditorManager value )
		{
			// A reference check against the stored manager keeps the same instance from repainting
			// and raising the event again.
			if( ( this.IsPropertyDefined( Cell.CellEditorManagerPropertyKey ) ) && value == this.GetPropertyValue( Cell.CellEditorManagerPropertyKey ) )
				return;

			// The static default manager is never stored. Assigning it is treated as a reset, so
			// the cell reverts to the ambient manager and IsCellEditorManagerAmbient becomes true
			// again.
			if( value == CellEditorManager.DefaultCellEditorManager )
			{
				this.ResetCellEditorManager();
				return;
			}

			this.SetPropertyValue( Cell.CellEditorManagerPropertyKey, value );

			// A repaint is requested only for a null or in-place manager. Other managers are
			// stored and announced without invalidating the cell.
			if( ( value == null ) || ( value.InPlace ) )
				this.SmartInvalidate( true, true );

			this.OnCellEditorManagerChanged( EventArgs.Empty );
		}
		#endregion CellEditorManager Property

		#region CellViewer Property

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public ICellViewer CellViewer
		{
			get
			{
				object value = this.GetPropertyValue( Cell.CellViewerPropertyKey );
				if( value != PropertyNotSetObject )
					return (ICellViewer)value;

				if( this.IsCellViewerAmbient )
					return this.AmbientCellViewer;

				return this.DefaultCellViewer;
			}
			set
			{
				// Mirrors the CellEditor setter. A same-instance assignment is ignored, and any
				// other viewer replaces the viewer manager with a fresh wrapper, or passes null
				// on.
				if( ( this.IsPropertyDefined( Cell.CellViewerPropertyKey ) ) && ( this.GetPropertyValue( Cell.CellViewerPropertyKey ) == value ) )
					return;

				this.SetPropertyValue( Cell.CellViewerPropertyKey, value );
				if( value == null )
					this.SetCellViewerManager( null );
				else
					this.SetCellViewerManager( new CellViewerManager( value ) );

				this.OnCellViewerChanged( EventArgs.Empty );
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual ICellViewer DefaultCellViewer
		{
			get
			{
				return null;
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual ICellViewer AmbientCellViewer
		{
			get
			{
				if( m_parentColumn != null )
					return m_parentColumn.CellViewer;

				return this.DefaultCellViewer;
			}
		}

		[Browsable( false )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual bool IsCellViewerAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.CellViewerPropertyKey ) );
			}
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void ResetCellViewer()
		{
			// Clearing the viewer also clears an explicitly set viewer manager, which detaches
			// that manager's control.
			if( this.IsPropertyDefined( Cell.CellViewerPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.CellViewerPropertyKey );
				this.ResetCellViewerManager();
				this.OnCellViewerChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeCellViewer()
		{
			return ( this.IsPropertyDefined( Cell.CellViewerPropertyKey ) );
		}

		private static readonly object CellViewerPropertyKey = new object();

		[Description( "Raised when the value of the CellViewer property is changed" )]
		[Category( "Property Changed" )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		[Browsable( false )]
		public event EventHandler CellViewerChanged
		{
			add
			{
				this.AddHandler( Cell.CellViewerChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CellViewerChangedEventKey, value );
			}
		}

		private static readonly object CellViewerChangedEventKey = new object();
		[EditorBrowsable( EditorBrowsableState.Never )]
		protected virtual void OnCellViewerChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.CellViewerChangedEventKey, e );
		}
		#endregion CellViewer Property

		#region CellViewerManager Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public CellViewerManager CellViewerManager
		{
			get
			{
				object value = this.GetPropertyValue( Cell.CellViewerManagerPropertyKey );
				if( value != PropertyNotSetObject )
					return (CellViewerManager)value;

				if( this.IsCellViewerManagerAmbient )
					return this.AmbientCellViewerManager;

				return this.DefaultCellViewerManager;
			}
			set
			{
				GridControl gridControl = this.GridControl;
				if( gridControl != null )
					gridControl.VerifyLicense( FeatureID.CellViewerManager );
				else
					Licenser.VerifyLicense( FeatureID.CellViewerManager );

				this.SetCellViewerManager( value );
			}
		}

		protected virtual CellViewerManager DefaultCellViewerManager
		{
			get
			{
				// Like DefaultCellEditorManager, this creates a fresh manager on every read and
				// returns null when there is no default viewer.
				ICellViewer defaultEditor = this.DefaultCellViewer;

				if( defaultEditor != null )
					return new CellViewerManager( defaultEditor );
				else
					return null;
			}
		}

		protected virtual CellViewerManager AmbientCellViewerManager
		{
			get
			{
				// Like AmbientCellEditorManager, this borrows the column's viewer manager only
				// while the viewer itself is ambient.
				if( this.IsCellViewerAmbient )
				{
					if( m_parentColumn != null )
						return m_parentColumn.CellViewerManager;

					return this.DefaultCellViewerManager;
				}
				else
				{
					//If the ICellViewer if not ambient, return the viewer's manager
					return this.DefaultCellViewerManager;
				}
			}
		}

		[Browsable( false )]
		public virtual bool IsCellViewerManagerAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) );
			}
		}

		public void ResetCellViewerManager()
		{
			if( this.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) )
			{
				// A stored manager that hosts a control has that control's Parent set to null
				// before the entry is removed, so the control is no longer parented after the
				// reset.
				CellViewerManager manager = this.GetPropertyValue( Cell.CellViewerManagerPropertyKey ) as CellViewerManager;
				if( ( manager != null ) && ( manager.Control != null ) )
					manager.Control.Parent = null;

				this.RemovePropertyValue( Cell.CellViewerManagerPropertyKey );
				this.SmartInvalidate( true, true );
				this.OnCellViewerManagerChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeCellViewerManager()
		{
			return ( this.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) );
		}

		/// <summary>
		/// Internal rather than private, so other types in the assembly can use this key directly
		/// with the property bag.
		/// </summary>
		internal static readonly object CellViewerManagerPropertyKey = new object();

		[Description( "Raised when the value of the CellViewerManager property is changed" )]
		[Category( "Property Changed" )]
		public event EventHandler CellViewerManagerChanged
		{
			add
			{
				this.AddHandler( Cell.CellViewerManagerChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CellViewerManagerChangedEventKey, value );
			}
		}

		protected virtual void OnCellViewerManagerChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.CellViewerManagerChangedEventKey, e );
		}

		private static readonly object CellViewerManagerChangedEventKey = new object();

		private void SetCellViewerManager( CellViewerManager value )
		{
			// The outgoing manager's control is detached first, even when the new value turns out
			// to be the default manager and the call ends in a reset.
			if( this.IsPropertyDefined( Cell.CellViewerManagerPropertyKey ) )
			{
				object currentManager = this.GetPropertyValue( Cell.CellViewerManagerPropertyKey );
				if( currentManager == value )
					return;

				CellViewerManager cellViewerManager = currentManager as CellViewerManager;
				if( ( cellViewerManager != null ) && ( cellViewerManager.Control != null ) )
					cellViewerManager.Control.Parent = null;
			}


			// Assigning the static default manager resets instead of storing, as with the editor
			// manager.
			if( value == CellViewerManager.DefaultCellViewerManager )
			{
				this.ResetCellViewerManager();
				return;
			}

			this.SetPropertyValue( Cell.CellViewerManagerPropertyKey, value );
			// Unlike the editor manager setter, every stored viewer manager triggers a repaint.
			this.SmartInvalidate( true, true );
			this.OnCellViewerManagerChanged( EventArgs.Empty );
		}
		#endregion CellViewerManager Property

		#region NullValue Property

		[ApplyToDesigner( false )]
		[Description( "The null (Nothing in Visual Basic) value of the cell." )]
		[Category( "Behavior" )]
		public object NullValue
		{
			get
			{
				object value = this.GetPropertyValue( Cell.NullValuePropertyKey );
				if( value != PropertyNotSetObject )
					return value;

				if( this.IsNullValueAmbient )
					return this.AmbientNullValue;

				return this.DefaultNullValue;
			}
			set
			{
				// object.Equals treats two nulls as equal and otherwise uses the stored value's
				// Equals, so setting an equal boxed value again, such as 0 over 0, raises nothing.
				// Storing null while nothing is stored is allowed, and it makes the property
				// non-ambient.
				if( ( this.IsPropertyDefined( Cell.NullValuePropertyKey ) )
					&& ( object.Equals( value, this.GetPropertyValue( Cell.NullValuePropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.NullValuePropertyKey, value );
				this.SmartInvalidate( false, true );
				this.OnNullValueChanged( EventArgs.Empty );
			}
		}

		protected virtual object DefaultNullValue
		{
			get
			{
				return null;
			}
		}

		protected virtual object AmbientNullValue
		{
			get
			{
				// Without a column, the cell's own default null value applies.
				if( m_parentColumn != null )
					return m_parentColumn.NullValue;

				return this.DefaultNullValue;
			}
		}

		[Browsable( false )]
		public virtual bool IsNullValueAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.NullValuePropertyKey ) );
			}
		}

		public void ResetNullValue()
		{
			if( this.IsPropertyDefined( Cell.NullValuePropertyKey ) )
			{
				this.RemovePropertyValue( Cell.NullValuePropertyKey );
				this.SmartInvalidate( false, true );
				this.OnNullValueChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeNullValue()
		{
			return ( this.IsPropertyDefined( Cell.NullValuePropertyKey ) );
		}

		[Description( "Raised when the value of the NullValue property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler NullValueChanged
		{
			add
			{
				this.AddHandler( Cell.NullValueChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.NullValueChangedEventKey, value );
			}
		}

		protected virtual void OnNullValueChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.NullValueChangedEventKey, e );
		}

		private static readonly object NullValuePropertyKey = new object();
		private static readonly object NullValueChangedEventKey = new object();
		#endregion NullValue Property

		#region NullText Property

		[Description( "The text that is displayed when the cell contains a null reference." )]
		[Category( "Appearance" )]
		[AmbientValue( null )]
		[ApplyToDesigner( false )]
		[Localizable( true )]
		public string NullText
		{
			get
			{
				object value = this.GetPropertyValue( Cell.NullTextPropertyKey );
				if( value != PropertyNotSetObject )
					return (string)value;

				if( this.IsNullTextAmbient )
					return this.AmbientNullText;

				return this.DefaultNullText;
			}
			set
			{
				// Null is not stored. Assigning it resets, so the column's NullText shows through
				// again, whereas an empty string is stored and hides the column's text.
				if( value == null )
				{
					this.ResetNullText();
					return;
				}

				if( ( this.IsPropertyDefined( Cell.NullTextPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.NullTextPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.NullTextPropertyKey, value );
				this.SmartInvalidate( false, true );
				this.OnNullTextChanged( EventArgs.Empty );
			}
		}

		protected virtual string DefaultNullText
		{
			get
			{
				return string.Empty;
			}
		}

		protected virtual string AmbientNullText
		{
			get
			{
				if( m_parentColumn != null )
					return m_parentColumn.NullText;

				return this.DefaultNullText;
			}
		}

		[Browsable( false )]
		public virtual bool IsNullTextAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.NullTextPropertyKey ) );
			}
		}

		public void ResetNullText()
		{
			if( this.IsPropertyDefined( Cell.NullTextPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.NullTextPropertyKey );
				this.SmartInvalidate( false, true );
				this.OnNullTextChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeNullText()
		{
			return ( this.IsPropertyDefined( Cell.NullTextPropertyKey ) );
		}

		[Description( "Raised when the value of the NullText property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler NullTextChanged
		{
			add
			{
				this.AddHandler( Cell.NullTextChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.NullTextChangedEventKey, value );
			}
		}

		protected virtual void OnNullTextChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.NullTextChangedEventKey, e );
		}

		private static readonly object NullTextPropertyKey = new object();
		private static readonly object NullTextChangedEventKey = new object();
		#endregion NullText Property

		#region Value Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public object Value
		{
			get
			{
				// Reading goes straight to the subclass storage, and no NullValue substitution
				// happens here.
				return this.GetValue();
			}
			set
			{
				// Equal values return before ValueChanging is raised, so a no-op assignment fires
				// no events: setting 5 over 5 or null over null does nothing. Comparison uses the
				// current value's Equals, so a boxed int 5 and a boxed long 5 count as different.
				object valueAsIs = this.GetValue();

				if( ( value == null && valueAsIs == null )
					|| ( valueAsIs != null && valueAsIs.Equals( value ) ) )
					return;

				// Handlers may cancel the change or replace NewValue, and the value finally stored
				// is e.NewValue rather than the argument.
				ValueChangingEventArgs e = new ValueChangingEventArgs( value );
				this.OnValueChanging( e );
				if( e.Cancel )
					return;

				// Type enforcement is skipped for null. It applies only when the row enforces cell
				// data types, except when a DataRow or InsertionRow is paired with a
				// DataBoundColumn. For example, an int assigned to an unbound row's cell whose
				// column DataType is string throws ArgumentException after ValueChanging has
				// already run.
				if( m_parentRow != null && m_parentRow.EnforceCellDataTypes && value != null )
				{
					if( ( ( !( m_parentRow is DataRow ) ) && ( !( m_parentRow is Xceed.Grid.InsertionRow ) ) )
						|| ( !( m_parentColumn is DataBoundColumn ) ) )
					{
						if( ( m_parentColumn != null ) && ( !m_parentColumn.DataType.IsAssignableFrom( value.GetType() ) ) )
							throw new ArgumentException( "The value of the cell must be of type : " + m_parentColumn.DataType.ToString() + ".", "Value" );
					}
				}

				// Storage, repaint and notification happen in this order, so ValueChanged handlers
				// and the row's InvokeOnCellValueChanged see the new value.
				this.SetValue( e.NewValue );
				this.SmartInvalidate( false, true );
				this.InvokeOnValueChanged( true );
			}
		}

		[Description( "Raised when a cell's value is being changed." )]
		[Category( "Data" )]
		public event ValueChangingEventHandler ValueChanging
		{
			add
			{
				this.AddHandler( Cell.ValueChangingEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.ValueChangingEventKey, value );
			}
		}

		protected virtual void OnValueChanging( ValueChangingEventArgs e )
		{
			this.RaiseEvent( Cell.ValueChangingEventKey, e );
		}

		private static readonly object ValueChangingEventKey = new object();

		[Description( "Raised when a cell's value has been changed." )]
		[Category( "Property Changed" )]
		public event EventHandler ValueChanged
		{
			add
			{
				this.AddHandler( Cell.ValueChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.ValueChangedEventKey, value );
			}
		}

		protected virtual void OnValueChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.ValueChangedEventKey, e );
		}

		private static readonly object ValueChangedEventKey = new object();

		/// <summary>
		/// Writes the value with no equality check, no events, no type check and no repaint.
		/// Notification needs a separate InvokeOnValueChanged call.
		/// </summary>
		internal void InternalSetValue( object value )
		{
			this.SetValue( value );
		}

		/// <summary>
		/// With adviseParent false, only the cell's ValueChanged is raised. With true, the parent
		/// row is also told through InvokeOnCellValueChanged.
		/// </summary>
		internal void InvokeOnValueChanged( bool adviseParent )
		{
			this.OnValueChanged( EventArgs.Empty );

			if( adviseParent && m_parentRow != null )
				m_parentRow.InvokeOnCellValueChanged( true, this );
		}
		#endregion Value Property

		#region ParentRow Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public CellRow ParentRow
		{
			get
			{
				return m_parentRow;
			}
		}

		/// <summary>
		/// Stores the reference only. No event is raised and nothing is repainted.
		/// </summary>
		internal void SetParentRow( CellRow row )
		{
			m_parentRow = row;
		}
		#endregion ParentRow Property

		#region ParentColumn Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Column ParentColumn
		{
			get
			{
				return m_parentColumn;
			}
		}

		internal void SetParentColumn( Column column )
		{
			// Detaching copies the old column's field name into the property bag, so FieldName
			// keeps working and Initialized stays true. Any other change removes the stored name,
			// because FieldName then reads from the column. For example, moving from a "Price"
			// column to null leaves FieldName returning "Price".
			if( m_parentColumn == column )
				return;

			Column oldColumn = m_parentColumn;

			m_parentColumn = column;

			if( column == null && oldColumn != null )
			{
				//Store the actual field name in case the detached cell will be re-added.
				this.SetPropertyValue( Cell.FieldNamePropertyKey, oldColumn.FieldName );
			}
			else
			{
				this.RemovePropertyValue( Cell.FieldNamePropertyKey );
			}
		}
		#endregion ParentColumn Property

		#region FieldName Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public string FieldName
		{
			get
			{
				// The column is authoritative. The stored name is consulted only for cells without
				// a column, and an empty string comes back when neither exists.
				if( m_parentColumn != null )
					return m_parentColumn.FieldName;

				object fieldNameValue = this.GetPropertyValue( Cell.FieldNamePropertyKey );
				if( fieldNameValue != PropertyNotSetObject )
					return (string)fieldNameValue;

				return string.Empty;
			}
		}

		private static readonly object FieldNamePropertyKey = new object();
		#endregion FieldName Property

		#region FormatSpecifier Property

		[TypeConverter( "Xceed.Grid.Design.FormatSpecifierConverter,Xceed.Grid.v4.2.Design,Version=4.2.17275.15070,Culture=neutral,PublicKeyToken=ba83ff368b7563c6" )]
		[Localizable( true )]
		[Description( "The format that will be used to display cell's content." )]
		[Category( "Appearance" )]
		[ApplyToDesigner( false )]
		[AmbientValue( null )]
		public string FormatSpecifier
		{
			get
			{
				object value = this.GetPropertyValue( Cell.FormatSpecifierPropertyKey );
				if( value != PropertyNotSetObject )
					return (string)value;

				if( this.IsFormatSpecifierAmbient )
					return this.AmbientFormatSpecifier;

				return this.DefaultFormatSpecifier;
			}
			set
			{
				// As with NullText, null resets rather than being stored, which restores the
				// column's format.
				if( null == value )
				{
					this.ResetFormatSpecifier();
					return;
				}

				if( ( this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.FormatSpecifierPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.FormatSpecifierPropertyKey, value );
				this.SmartInvalidate( false, true );
				this.OnFormatSpecifierChanged( EventArgs.Empty );
			}
		}

		protected virtual string DefaultFormatSpecifier
		{
			get
			{
				return string.Empty;
			}
		}

		protected virtual string AmbientFormatSpecifier
		{
			get
			{
				if( m_parentColumn != null )
					return m_parentColumn.FormatSpecifier;

				return this.DefaultFormatSpecifier;
			}
		}

		[Browsable( false )]
		public virtual bool IsFormatSpecifierAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) );
			}
		}

		public void ResetFormatSpecifier()
		{
			if( this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.FormatSpecifierPropertyKey );
				this.SmartInvalidate( false, true );
				this.OnFormatSpecifierChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeFormatSpecifier()
		{
			return ( this.IsPropertyDefined( Cell.FormatSpecifierPropertyKey ) );
		}

		private static readonly object FormatSpecifierPropertyKey = new object();

		[Description( "Raised when the value of the FormatSpecifier property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler FormatSpecifierChanged
		{
			add
			{
				this.AddHandler( Cell.FormatSpecifierChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.FormatSpecifierChangedEventKey, value );
			}
		}

		protected virtual void OnFormatSpecifierChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.FormatSpecifierChangedEventKey, e );
		}

		private static readonly object FormatSpecifierChangedEventKey = new object();
		#endregion FormatSpecifier Property

		#region FormatProvider Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public IFormatProvider FormatProvider
		{
			get
			{
				object value = this.GetPropertyValue( Cell.FormatProviderPropertyKey );
				if( value != PropertyNotSetObject )
					return (IFormatProvider)value;

				if( this.IsFormatProviderAmbient )
					return this.AmbientFormatProvider;

				return this.DefaultFormatProvider;
			}
			set
			{
				// Reference comparison, so a different provider instance is stored and raises the
				// event even if it formats the same way.
				if( ( this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) ) && ( this.GetPropertyValue( Cell.FormatProviderPropertyKey ) == value ) )
					return;

				this.SetPropertyValue( Cell.FormatProviderPropertyKey, value );
				this.SmartInvalidate( false, true );
				this.OnFormatProviderChanged( EventArgs.Empty );
			}
		}

		protected virtual IFormatProvider DefaultFormatProvider
		{
			get
			{
				return null;
			}
		}

		protected virtual IFormatProvider AmbientFormatProvider
		{
			get
			{
				if( m_parentColumn != null )
					return m_parentColumn.FormatProvider;

				return this.DefaultFormatProvider;
			}
		}

		[Browsable( false )]
		public virtual bool IsFormatProviderAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) );
			}
		}

		public void ResetFormatProvider()
		{
			if( this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.FormatProviderPropertyKey );
				this.SmartInvalidate( false, true );
				this.OnFormatProviderChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeFormatProvider()
		{
			return ( this.IsPropertyDefined( Cell.FormatProviderPropertyKey ) );
		}

		private static readonly object FormatProviderPropertyKey = new object();

		[Description( "Raised when the value of the FormatProvider property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler FormatProviderChanged
		{
			add
			{
				this.AddHandler( Cell.FormatProviderChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.FormatProviderChangedEventKey, value );
			}
		}

		protected virtual void OnFormatProviderChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.FormatProviderChangedEventKey, e );
		}

		private static readonly object FormatProviderChangedEventKey = new object();
		#endregion FormatProvider Property

		#region ParentGrid Property

		/// <summary>
		/// A cell's grid is its row's grid, and it is null for a detached cell.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public sealed override DetailGrid ParentGrid
		{
			get
			{
				if( m_parentRow != null )
					return m_parentRow.ParentGrid;

				return null;
			}
		}
		#endregion ParentGrid Property

		#region IsBeingEdited Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsBeingEdited
		{
			get
			{
				// Editing is tracked on the root grid, so a cell in a detail grid is compared
				// against the master grid's EditingCell.
				MasterGrid masterGrid = this.GetRootGrid();
				return ( ( masterGrid != null )
					&& ( masterGrid.EditingCell == this ) );
			}
		}
		#endregion IsBeingEdited Property

		#region IsCurrent Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool IsCurrent
		{
			get
			{
				// The current cell is tracked by the grid control, whereas the editing cell is
				// tracked by the root grid.
				GridControl gridControl = this.GridControl;
				return ( ( gridControl != null )
					&& ( gridControl.CurrentCell == this ) );
			}
		}
		#endregion IsCurrent Property

		#region CanBeCurrent Property

		[ApplyToDesigner( false )]
		[Description( "Indicates if the cell can be the current cell." )]
		[Category( "Behavior" )]
		public bool CanBeCurrent
		{
			get
			{
				// There is no ambient step here. Only the stored flag or DefaultCanBeCurrent
				// (true) is used, and the column and row are not consulted.
				object value = this.GetPropertyValue( Cell.CanBeCurrentPropertyKey );
				if( value != PropertyNotSetObject )
					return (bool)value;

				return this.DefaultCanBeCurrent;
			}
			set
			{
				// The stored value is unboxed to bool for the comparison, so setting false twice
				// raises CanBeCurrentChanged once.
				if( ( this.IsPropertyDefined( Cell.CanBeCurrentPropertyKey ) )
					&& ( value == (bool)this.GetPropertyValue( Cell.CanBeCurrentPropertyKey ) ) )
					return;

				// CanBeCurrent changes raise the event but request no repaint here.
				this.SetPropertyValue( Cell.CanBeCurrentPropertyKey, value );
				this.OnCanBeCurrentChanged( EventArgs.Empty );
			}
		}

		protected virtual bool DefaultCanBeCurrent
		{
			get
			{
				return true;
			}
		}

		public void ResetCanBeCurrent()
		{
			if( this.IsPropertyDefined( Cell.CanBeCurrentPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.CanBeCurrentPropertyKey );
				this.OnCanBeCurrentChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeCanBeCurrent()
		{
			return ( this.IsPropertyDefined( Cell.CanBeCurrentPropertyKey ) );
		}

		private static readonly object CanBeCurrentPropertyKey = new object();

		[Description( "Raised when the value of the CanBeCurrent property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler CanBeCurrentChanged
		{
			add
			{
				this.AddHandler( Cell.CanBeCurrentChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CanBeCurrentChangedEventKey, value );
			}
		}

		protected virtual void OnCanBeCurrentChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.CanBeCurrentChangedEventKey, e );
		}

		private static readonly object CanBeCurrentChangedEventKey = new object();
		#endregion CanBeCurrent Property

		#region CurrentEditor Property

		[EditorBrowsable( EditorBrowsableState.Never )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		[Browsable( false )]
		public ICellEditor CurrentEditor
		{
			get
			{
				// Only an editor actually shown for this cell counts. A configured but inactive
				// editor gives null.
				EditorContainer container = this.EditorShown;
				if( container == null )
					return null;

				return container.CellEditorManager.CellEditor;
			}
		}
		#endregion CurrentEditor Property

		#region CellEditorDisplayConditions Property

		[ApplyToDesigner( true )]
		[Description( "Represents under what conditions a cell's editor is displayed." )]
		[Category( "Behavior" )]
		public CellEditorDisplayConditions CellEditorDisplayConditions
		{
			get
			{
				object valueAsIs = this.GetPropertyValue( Cell.CellEditorDisplayConditionsPropertyKey );
				if( valueAsIs != PropertyNotSetObject )
					return (CellEditorDisplayConditions)valueAsIs;

				if( this.IsCellEditorDisplayConditionsAmbient )
					return this.AmbientCellEditorDisplayConditions;

				return this.DefaultCellEditorDisplayConditions;
			}
			set
			{
				GridControl gridControl = this.GridControl;
				if( gridControl != null )
					gridControl.VerifyLicense( FeatureID.CellEditorDisplayConditions );
				else
					Licenser.VerifyLicense( FeatureID.CellEditorDisplayConditions );

				// The license check runs even for unchanged values. After it, Equals on the enum
				// compares against the boxed stored value, so equal conditions are ignored.
				if( ( this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.CellEditorDisplayConditionsPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.CellEditorDisplayConditionsPropertyKey, value );
				this.SmartInvalidate( true, true );
				this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
			}
		}

		protected virtual CellEditorDisplayConditions DefaultCellEditorDisplayConditions
		{
			get
			{
				return CellEditorDisplayConditions.None;
			}
		}

		protected virtual CellEditorDisplayConditions AmbientCellEditorDisplayConditions
		{
			get
			{
				// The column wins only when it has an explicitly set value, so a row-level setting
				// is not hidden by a column that merely inherits. Without a column or row value,
				// the default None is used.
				if( m_parentColumn != null && m_parentColumn.ShouldSerializeCellEditorDisplayConditions() )
					return m_parentColumn.CellEditorDisplayConditions;

				CellRow cellRow = this.AmbientParent as CellRow;
				if( cellRow != null )
					return cellRow.CellEditorDisplayConditions;

				return this.DefaultCellEditorDisplayConditions;
			}
		}

		[Browsable( false )]
		public virtual bool IsCellEditorDisplayConditionsAmbient
		{
			get
			{
				return ( !this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey ) );
			}
		}

		public void ResetCellEditorDisplayConditions()
		{
			if( this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey ) )
			{
				this.RemovePropertyValue( Cell.CellEditorDisplayConditionsPropertyKey );
				this.SmartInvalidate( true, true );
				this.OnCellEditorDisplayConditionsChanged( EventArgs.Empty );
			}
		}

		internal bool ShouldSerializeCellEditorDisplayConditions()
		{
			return ( this.IsPropertyDefined( Cell.CellEditorDisplayConditionsPropertyKey ) );
		}

		private static readonly object CellEditorDisplayConditionsPropertyKey = new object();

		[Description( "Raised when the value of the CellEditorDisplayConditions property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler CellEditorDisplayConditionsChanged
		{
			add
			{
				this.AddHandler( Cell.CellEditorDisplayConditionsChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CellEditorDisplayConditionsChangedEventKey, value );
			}
		}

		protected virtual void OnCellEditorDisplayConditionsChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.CellEditorDisplayConditionsChangedEventKey, e );
		}

		private static readonly object CellEditorDisplayConditionsChangedEventKey = new object();
		#endregion CellEditorDisplayConditions Property

		#region CellEditorControl Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public Control CellEditorControl
		{
			get
			{
				// Null unless an editor is shown for this cell.
				EditorContainer editorContainer = this.EditorShown;
				if( editorContainer == null )
					return null;

				return editorContainer.Control;
			}
		}
		#endregion CellEditorControl Property

		#region ErrorDescription Property

		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public string ErrorDescription
		{
			get
			{
				object value = this.GetPropertyValue( Cell.ErrorDescriptionPropertyKey );
				if( value != PropertyNotSetObject )
					return (string)value;

				return String.Empty;
			}
			set
			{
				GridControl gridControl = this.GridControl;
				if( gridControl != null )
					gridControl.VerifyLicense( FeatureID.ErrorDescription );
				else
					Licenser.VerifyLicense( FeatureID.ErrorDescription );

				// Null is rejected with ArgumentNullException, while an empty string clears the
				// error through ResetErrorDescription. The license check runs before both.
				if( value == null )
					throw new ArgumentNullException( "ErrorDescription" );

				if( value.Equals( string.Empty ) )
				{
					this.ResetErrorDescription();
					return;
				}

				if( ( this.IsPropertyDefined( Cell.ErrorDescriptionPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.ErrorDescriptionPropertyKey ) ) ) )
					return;

				// The row's combined error text is captured before storing, so the row and row
				// selector are updated only if storing this cell's error changes that text.
				string rowErrorDescriptionBefore = m_parentRow.ErrorDescription;

				this.SetPropertyValue( Cell.ErrorDescriptionPropertyKey, value );

				RowSelector rowSelector = m_parentRow.RowSelector;

				// Without a grid control, the value is stored and the event raised, but no
				// tooltips, blinking or repaint are set up.
				if( gridControl != null )
				{
					ErrorBehaviors errorBehaviors = gridControl.ErrorBehaviors;

					// The cell's tooltip is shown only if the mouse is over the cell (checkMouse
					// true), and the cell is registered with the grid's blinking elements.
					SetErrorToolTips( value, true );
					gridControl.SetBlinkingErrorElement( this );

					string rowErrorDescriptionAfter = m_parentRow.ErrorDescription;
					if( rowErrorDescriptionBefore != rowErrorDescriptionAfter )
					{
						m_parentRow.SetErrorToolTips( rowErrorDescriptionAfter, true );
						rowSelector.SetErrorToolTips( rowErrorDescriptionAfter, true );

						// An empty combined row error means no error remains on the row, so the
						// row and its selector stop blinking. Otherwise both are registered to
						// blink.
						if( rowErrorDescriptionAfter == string.Empty )
						{
							gridControl.RemoveBlinkingErrorElement( rowSelector );
							gridControl.RemoveBlinkingErrorElement( m_parentRow );
						}
						else
						{
							gridControl.SetBlinkingErrorElement( rowSelector );
							gridControl.SetBlinkingErrorElement( m_parentRow );
						}

						// The selector and row are repainted only when the grid's ErrorBehaviors
						// use them. For example, a grid with only CellColor set repaints neither.
						if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
							rowSelector.Invalidate();

						if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
							m_parentRow.Invalidate();
					}

					this.Invalidate();
				}

				this.OnErrorDescriptionChanged( EventArgs.Empty );
			}
		}

		/// <summary>
		/// Does nothing if no error is stored. Otherwise it mirrors the setter's row and selector
		/// bookkeeping, with removal in place of registration.
		/// </summary>
		public void ResetErrorDescription()
		{
			if( this.IsPropertyDefined( Cell.ErrorDescriptionPropertyKey ) )
			{
				string rowErrorDescriptionBefore = m_parentRow.ErrorDescription;

				this.RemovePropertyValue( Cell.ErrorDescriptionPropertyKey );

				RowSelector rowSelector = m_parentRow.RowSelector;

				GridControl gridControl = this.GridControl;
				if( gridControl != null )
				{
					ErrorBehaviors errorBehaviors = gridControl.ErrorBehaviors;

					// Tooltips are removed immediately here, not through the Idle-delayed path
					// used on mouse leave.
					RemoveErrorToolTips( null, null );
					gridControl.RemoveBlinkingErrorElement( this );

					string rowErrorDescriptionAfter = m_parentRow.ErrorDescription;
					if( rowErrorDescriptionBefore != rowErrorDescriptionAfter )
					{
						rowSelector.SetErrorToolTips( rowErrorDescriptionAfter, true );
						m_parentRow.SetErrorToolTips( rowErrorDescriptionAfter, true );

						if( rowErrorDescriptionAfter == string.Empty )
						{
							gridControl.RemoveBlinkingErrorElement( rowSelector );
							gridControl.RemoveBlinkingErrorElement( m_parentRow );
						}
						else
						{
							gridControl.SetBlinkingErrorElement( rowSelector );
							gridControl.SetBlinkingErrorElement( m_parentRow );
						}

						if( ( errorBehaviors & ( ErrorBehaviors.RowSelectorBlink | ErrorBehaviors.RowSelectorIcon ) ) != 0 )
							rowSelector.Invalidate();

						if( ( errorBehaviors & ( ErrorBehaviors.RowBlink | ErrorBehaviors.RowColor ) ) != 0 )
							m_parentRow.Invalidate();
					}

					this.SmartInvalidate( false, false );
				}

				this.OnErrorDescriptionChanged( EventArgs.Empty );
			}
		}

		private bool ShouldSerializeErrorDescription()
		{
			return ( this.IsPropertyDefined( Cell.ErrorDescriptionPropertyKey ) );
		}

		private static readonly object ErrorDescriptionPropertyKey = new object();

		[Description( "Raised when the value of the ErrorDescription property is changed." )]
		[Category( "Property Changed" )]
		public event EventHandler ErrorDescriptionChanged
		{
			add
			{
				this.AddHandler( Cell.ErrorDescriptionChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.ErrorDescriptionChangedEventKey, value );
			}
		}

		protected virtual void OnErrorDescriptionChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.ErrorDescriptionChangedEventKey, e );
		}

		private static readonly object ErrorDescriptionChangedEventKey = new object();
		#endregion ErrorDescription Property

		#region ValidationExpression Property

		[EditorBrowsable( EditorBrowsableState.Never )]
		public object GetValidationExpression()
		{
			// Opaque value handed to the validation delegate as its third argument, and null when
			// none is stored.
			object value = this.GetPropertyValue( Cell.ValidationExpressionPropertyKey );
			if( value != PropertyNotSetObject )
				return value;

			return null;
		}

		[EditorBrowsable( EditorBrowsableState.Never )]
		public void SetValidationExpression( object value )
		{
			// Null removes the stored expression instead of storing null, so
			// GetValidationExpression returns null either way. No event is raised and nothing is
			// repainted.
			if( value == null )
			{
				this.RemovePropertyValue( Cell.ValidationExpressionPropertyKey );
			}
			else
			{
				this.SetPropertyValue( Cell.ValidationExpressionPropertyKey, value );
			}
		}

		private static readonly object ValidationExpressionPropertyKey = new object();

		[EditorBrowsable( EditorBrowsableState.Never )]
		public bool InputValidatorValidateAndSetErrorParameters( Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements, Icon errorIcon, int blinkRate, ErrorBlinkStyle blinkStyle )
		{
			// When invisible elements are excluded, a cell that could not be painted even with a
			// paintable parent counts as valid.
			if( ( !validateInvisibleElements ) && ( !this.GetCanBePaintableAssumingParentIsPaintable() ) )
				return true;

			MasterGrid masterGrid = this.GetRootGrid();
			if( masterGrid != null )
			{
				// The blink rate, icon and style are written to the master grid for every
				// validated cell, so the last call's parameters apply grid-wide.
				masterGrid.ErrorBlinkRate = blinkRate;
				masterGrid.ErrorIcon = errorIcon;
				masterGrid.ErrorBlinkStyle = blinkStyle;

				bool foundNeverValidateObject = false;
				if( ignoredElements != null )
				{
					Type t = this.GetType();
					// An ignored entry matches either this very cell or its exact runtime type.
					// Equals on a Type does not match base types, so listing typeof(Cell) does not
					// skip an instance of a subclass.
					for( int j = 0; j < ignoredElements.Length; j++ )
					{
						if( ( ignoredElements[j].Equals( this ) ) || ( ignoredElements[j].Equals( t ) ) )
						{
							foundNeverValidateObject = true;
							break;
						}
					}
				}

				if( !foundNeverValidateObject )
					return this.InputValidatorValidate( validationDelegate, validateChildren, validateInvisibleElements, ignoredElements );
			}

			// Without a master grid, or when the cell is ignored, it reports success.
			return true;
		}

		internal bool InputValidatorValidate( Delegate validationDelegate, bool validateChildren, bool validateInvisibleElements, object[] ignoredElements )
		{
			string valueStr = string.Empty;

			object cellValue = null;
			Control control = this.CellEditorControl;
			CellEditorManager manager = this.CellEditorManager;

			// While an editor is open, the editor control's content is validated rather than the
			// committed Value. The manager converts it to the column's DataType only when the row
			// enforces types, and to object otherwise.
			if( ( manager != null ) && ( control != null ) )
			{
				Type enforcingType = ( m_parentRow.EnforceCellDataTypes ) ? m_parentColumn.DataType : Xceed.Utils.SystemTypes.ObjectType;
				cellValue = manager.GetControlValue( control, this, enforcingType );
			}
			else
			{
				cellValue = this.Value;
			}

			if( cellValue != null )
				valueStr = cellValue.ToString();

			// The delegate reports its error text through this one-element array, filled like an
			// out parameter. The four arguments must fit the delegate's signature or DynamicInvoke
			// throws.
			object[] outErrorDescription = new object[ 1 ];

			// The result is unboxed to bool, so the delegate must return bool.
			bool result =
				(bool)validationDelegate.DynamicInvoke(
				new object[] { this,
				valueStr,
				this.GetValidationExpression(),
				outErrorDescription } );

			string errorString = (string)outErrorDescription[ 0 ];
			// A null error becomes an empty string, which clears any earlier error through the
			// ErrorDescription setter. A non-empty string stores the error and starts tooltips and
			// blinking.
			this.ErrorDescription = ( errorString == null ) ? string.Empty : errorString;

			return result;
		}
		#endregion ValidationExpression Property

		#region Accessibility properties

		#region AccessibleDefaultActionDescription Property
		[Description( "The default action description of the element for use by accessibility client applications." )]
		[Category( "Accessibility" )]
		[Localizable( true )]
		public string AccessibleDefaultActionDescription
		{
			get
			{
				object value = this.GetPropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey );
				if( value != PropertyNotSetObject )
					return (string)value;

				return this.DefaultAccessibleDefaultActionDescription;
			}
			set
			{
				// Accessibility strings follow the NullText pattern without events or repaint:
				// null resets, equal values are ignored, and anything else is stored.
				if( null == value )
				{
					this.ResetAccessibleDefaultActionDescription();
					return;
				}

				if( ( this.IsPropertyDefined( Cell.AccessibleDefaultActionDescriptionPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey, value );
			}
		}

		protected virtual string DefaultAccessibleDefaultActionDescription
		{
			get
			{
				// Fixed default returned while no description is stored.
				return "Edit";
			}
		}

		public void ResetAccessibleDefaultActionDescription()
		{
			if( this.IsPropertyDefined( Cell.AccessibleDefaultActionDescriptionPropertyKey ) )
				this.RemovePropertyValue( Cell.AccessibleDefaultActionDescriptionPropertyKey );
		}

		internal bool ShouldSerializeAccessibleDefaultActionDescription()
		{
			return ( this.IsPropertyDefined( Cell.AccessibleDefaultActionDescriptionPropertyKey ) );
		}

		private static readonly object AccessibleDefaultActionDescriptionPropertyKey = new object();
		#endregion AccessibleDefaultActionDescription Property

		#region AccessibleDescription Property

		[Description( "The description of the element used by accessibility client applications." )]
		[Category( "Accessibility" )]
		[Localizable( true )]
		public string AccessibleDescription
		{
			get
			{
				object value = this.GetPropertyValue( Cell.AccessibleDescriptionPropertyKey );
				if( value != PropertyNotSetObject )
					return (string)value;

				return this.DefaultAccessibleDescription;
			}
			set
			{
				if( null == value )
				{
					this.ResetAccessibleDescription();
					return;
				}

				if( ( this.IsPropertyDefined( Cell.AccessibleDescriptionPropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.AccessibleDescriptionPropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.AccessibleDescriptionPropertyKey, value );
			}
		}

		protected virtual string DefaultAccessibleDescription
		{
			get
			{
				return string.Empty;
			}
		}

		public void ResetAccessibleDescription()
		{
			if( this.IsPropertyDefined( Cell.AccessibleDescriptionPropertyKey ) )
				this.RemovePropertyValue( Cell.AccessibleDescriptionPropertyKey );
		}

		internal bool ShouldSerializeAccessibleDescription()
		{
			return ( this.IsPropertyDefined( Cell.AccessibleDescriptionPropertyKey ) );
		}

		private static readonly object AccessibleDescriptionPropertyKey = new object();
		#endregion AccessibleDescription Property

		#region AccessibleName Property

		[Description( "The name of the element used by accessibility client applications." )]
		[Category( "Accessibility" )]
		[Localizable( true )]
		public string AccessibleName
		{
			get
			{
				object value = this.GetPropertyValue( Cell.AccessibleNamePropertyKey );
				if( value != PropertyNotSetObject )
					return (string)value;

				return this.DefaultAccessibleName;
			}
			set
			{
				if( null == value )
				{
					this.ResetAccessibleName();
					return;
				}

				if( ( this.IsPropertyDefined( Cell.AccessibleNamePropertyKey ) )
					&& ( value.Equals( this.GetPropertyValue( Cell.AccessibleNamePropertyKey ) ) ) )
					return;

				this.SetPropertyValue( Cell.AccessibleNamePropertyKey, value );
			}
		}

		protected virtual string DefaultAccessibleName
		{
			get
			{
				// The default name follows FieldName. It reads the column's field name when
				// attached and the stored name otherwise.
				return this.FieldName;
			}
		}

		public void ResetAccessibleName()
		{
			if( this.IsPropertyDefined( Cell.AccessibleNamePropertyKey ) )
				this.RemovePropertyValue( Cell.AccessibleNamePropertyKey );
		}

		internal bool ShouldSerializeAccessibleName()
		{
			return ( this.IsPropertyDefined( Cell.AccessibleNamePropertyKey ) );
		}

		private static readonly object AccessibleNamePropertyKey = new object();
		#endregion AccessibleName Property

		#region QueryAccessibilityHelp Property
		[Description( "Raised when an Accessibility client invokes help for that element" )]
		[Category( "Behavior" )]
		public event QueryAccessibilityHelpEventHandler QueryAccessibilityHelp
		{
			add
			{
				this.AddHandler( Cell.QueryAccessibilityHelpEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.QueryAccessibilityHelpEventKey, value );
			}
		}

		protected internal virtual void OnQueryAccessibilityHelp( QueryAccessibilityHelpEventArgs e )
		{
			this.RaiseEvent( Cell.QueryAccessibilityHelpEventKey, e );
		}

		private static readonly object QueryAccessibilityHelpEventKey = new object();
		#endregion QueryAccessibilityHelp Property

		/// <summary>
		/// The demand applies to classes that override this member, which must be signed with the
		/// given strong-name key. Callers are not affected.
		/// </summary>
		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override GridElementAccessibleObject CreateAccessibilityInstance()
		{
			// Each call creates a new accessible object bound to this cell.
			return new CellAccessibleObject( this );
		}

		#endregion Accessibility properties

		#region SiblingValueChanged Event

		[Description( "Raised when the value of the Value property of one of the cell's siblings is changed." )]
		[Category( "Data" )]
		public event EventHandler SiblingValueChanged
		{
			add
			{
				this.AddHandler( Cell.SiblingValueChangedEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.SiblingValueChangedEventKey, value );
			}
		}

		private static readonly object SiblingValueChangedEventKey = new object();
		/// <summary>
		/// Protected internal, so other types in the assembly can raise SiblingValueChanged on this
		/// cell.
		/// </summary>
		protected internal virtual void OnSiblingValueChanged( EventArgs e )
		{
			this.RaiseEvent( Cell.SiblingValueChangedEventKey, e );
		}
		#endregion SiblingValueChanged Event

		#region EnterEdit Method

		public void EnterEdit()
		{
			// Programmatic and keyboard entry. With no mouse button, no click is replayed into the
			// editor.
			this.EnterEdit( MouseButtons.None, new Point( 0, 0 ) );
		}

		public void EnterEdit( MouseButtons mouseButton, Point mousePosition )
		{
			// A cell outside any grid raises InvalidOperationException, and a grid whose editor
			// core is gone raises ObjectDisposedException.
			MasterGrid grid = this.GetRootGrid();
			if( grid == null )
				throw new InvalidOperationException( "An attempt was made to edit a cell that does not belong to a grid." );

			CellEditorManagerCore editorManager = grid.CellEditorManagerCore;
			if( editorManager == null )
				throw new ObjectDisposedException( "The grid control is disposed." );

			// After BeginEdit, FocusedEditor may be null or may be the editor for this cell. The
			// replay below checks it before use.
			editorManager.BeginEdit( this );
			EditorContainer container = editorManager.FocusedEditor;

			// The click is replayed only for a mouse-started edit with an in-place editor, when
			// the control's screen bounds contain the click and the manager's
			// HandleActivationClick accepts it.
			if( ( mouseButton != MouseButtons.None ) && ( container != null ) && ( container.CellEditorManager.InPlace ) )
			{
				if( container.Control.Parent.RectangleToScreen( container.Control.Bounds ).Contains( mousePosition ) )
				{
					if( container.CellEditorManager.HandleActivationClick( container.Control, container.Cell, mousePosition ) )
					{
						// Pending messages are processed first, so the freshly shown editor has
						// handled its queue before synthetic input arrives.
						Application.DoEvents();

						//Release the mouse capture before sending input to the inplace editor.
						grid.GridControl.Capture = false;

						//When the button is already released, a full click must be sent to the inplace control.
						bool clicked = ( ( mouseButton & Control.MouseButtons ) == 0 );

						//Suspend forwarding of mouse messages while the input is sent.
						EditorMessageFilter.SuspendForwarding();

						try
						{
							//Send a mouse move to move the mouse pointer to the right place for the application. Maybe 
							//the user moved the mouse during the cell center process.
							System.Drawing.Point position = Control.MousePosition;
							// The current pointer position, converted to SendInput's absolute
							// coordinates, is where the pointer is put back after the replayed
							// click.
							int screenX;
							int screenY;
							Xceed.Utils.Win32.UserInput.ScreenPointToMouseInput( position.X, position.Y, out screenX, out screenY );

							int inputCount;
							// Array size: a down at the click point, an optional up, then a move
							// back. For example, clicked true gives [down, up, move] with 3
							// entries, and clicked false gives [down, move] with 2.
							if( clicked )
								inputCount = 3;
							else
								inputCount = 2;

							Xceed.Utils.Win32.UserInput.INPUT[] inputs = new Xceed.Utils.Win32.UserInput.INPUT[ inputCount ];
							// Reused as the write index. After the optional up it is 1 or 2, which
							// is the last slot in each case, where the final move goes.
							inputCount = 0;

							Xceed.Utils.Win32.UserInput.INPUT input = new Xceed.Utils.Win32.UserInput.INPUT();
							Xceed.Utils.Win32.UserInput.MOUSEINPUT mouseInput = new Xceed.Utils.Win32.UserInput.MOUSEINPUT();
							// The down event carries MOVE and ABSOLUTE, so the pointer jumps to
							// the original click point before the button is pressed.
							Xceed.Utils.Win32.UserInput.ScreenPointToMouseInput( mousePosition.X, mousePosition.Y, out mouseInput.dx, out mouseInput.dy );
							mouseInput.dwFlags = Xceed.Utils.Win32.UserInput.MOUSEEVENTF_ABSOLUTE
								| Xceed.Utils.Win32.UserInput.MOUSEEVENTF_MOVE
								| Xceed.Utils.Win32.UserInput.MOUSEEVENTF_LEFTDOWN;

							input.type = Xceed.Utils.Win32.UserInput.INPUT_MOUSE;
							input.mi = mouseInput;
							inputs[ inputCount ] = input;
							inputCount++;

							if( clicked )
							{
								// Only LEFTUP is set, so the release is sent without another move.
								mouseInput.dwFlags = Xceed.Utils.Win32.UserInput.MOUSEEVENTF_LEFTUP;
								input.mi = mouseInput;
								inputs[ inputCount ] = input;
								inputCount++;
							}

							mouseInput.dwFlags = Xceed.Utils.Win32.UserInput.MOUSEEVENTF_ABSOLUTE
								| Xceed.Utils.Win32.UserInput.MOUSEEVENTF_MOVE;
							mouseInput.dx = screenX;
							mouseInput.dy = screenY;

							input.mi = mouseInput;
							inputs[ inputCount ] = input;

							// Marshal.SizeOf of one element gives the INPUT structure size that
							// SendInput needs as its size argument. All entries go in a single
							// call.
							Xceed.Utils.Win32.UserInput.SendInput( (uint)inputs.Length, inputs, Marshal.SizeOf( inputs[ 0 ] ) );

							Application.DoEvents();
						}
						finally
						{
							// Forwarding is resumed in finally, so an exception while synthesizing
							// input cannot leave the filter suspended.
							EditorMessageFilter.ResumeForwarding();
						}
					}
				}
			}
		}
		#endregion EnterEdit Method

		#region EnteringEdit Event

		[Description( "Raised before editing a cell." )]
		[Category( "Data" )]
		public event EnteringEditEventHandler EnteringEdit
		{
			add
			{
				this.AddHandler( Cell.EnteringEditEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.EnteringEditEventKey, value );
			}
		}

		private static readonly object EnteringEditEventKey = new object();
		/// <summary>
		/// Protected internal, so other types in the assembly can raise EnteringEdit directly.
		/// </summary>
		protected internal virtual void OnEnteringEdit( EnteringEditEventArgs e )
		{
			this.RaiseEvent( Cell.EnteringEditEventKey, e );
		}
		#endregion EnteringEdit Event

		#region EditEntered Event

		[Description( "Raised when the cell has entered edit mode." )]
		[Category( "Data" )]
		public event EventHandler EditEntered
		{
			add
			{
				this.AddHandler( Cell.EditEnteredEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.EditEnteredEventKey, value );
			}
		}

		private static readonly object EditEnteredEventKey = new object();
		protected virtual void OnEditEntered( EventArgs e )
		{
			this.RaiseEvent( Cell.EditEnteredEventKey, e );
		}
		#endregion EditEntered Event

		#region InvokeEditEntered Method

		/// <summary>
		/// Internal entry point for raising EditEntered from outside, since OnEditEntered is only
		/// protected.
		/// </summary>
		internal void InvokeEditEntered( EventArgs e )
		{
			this.OnEditEntered( e );
		}
		#endregion InvokeEditEntered Method

		#region LeaveEdit Method

		public void LeaveEdit( bool commit )
		{
			MasterGrid grid = this.GetRootGrid();
			if( grid == null )
				throw new InvalidOperationException( "An attempt was made to call LeaveEdit when the cell does not belong to a grid." );

			CellEditorManagerCore editorManager = grid.CellEditorManagerCore;
			if( editorManager == null )
				throw new ObjectDisposedException( "The grid control is disposed." );

			EditorContainer container = editorManager.FocusedEditor;
			// Only the cell that owns the focused editor may leave edit. Calling it on any other
			// cell throws, even while another cell is being edited.
			if( container == null || container.Cell != this )
				throw new InvalidOperationException( "An attempt was made to call LeaveEdit when the cell is not being edited." );

			// commit is passed to EndEdit, which decides whether the editor's value is written to
			// the cell.
			editorManager.EndEdit( commit );
		}
		#endregion LeaveEdit Method

		#region LeavingEdit Event

		[Description( "Raised after a cell has been edited to validate the content of the cell." )]
		[Category( "Data" )]
		public event LeavingEditEventHandler LeavingEdit
		{
			add
			{
				this.AddHandler( Cell.LeavingEditEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.LeavingEditEventKey, value );
			}
		}

		private static readonly object LeavingEditEventKey = new object();
		protected internal virtual void OnLeavingEdit( LeavingEditEventArgs e )
		{
			this.RaiseEvent( Cell.LeavingEditEventKey, e );
		}
		#endregion LeavingEdit Event

		#region EditLeft Event

		[Description( "Raised when the cell has exited edit mode." )]
		[Category( "Data" )]
		public event EditLeftEventHandler EditLeft
		{
			add
			{
				this.AddHandler( Cell.EditLeftEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.EditLeftEventKey, value );
			}
		}

		private static readonly object EditLeftEventKey = new object();
		protected virtual void OnEditLeft( EditLeftEventArgs e )
		{
			this.RaiseEvent( Cell.EditLeftEventKey, e );
		}

		/// <summary>
		/// Internal entry point for raising EditLeft from outside, since OnEditLeft is only
		/// protected.
		/// </summary>
		internal void InvokeEditLeft( EditLeftEventArgs e )
		{
			this.OnEditLeft( e );
		}
		#endregion EditLeft Event

		#region ValidationError Event

		[Description( "Raised when the value of the cell does not pass the validation process." )]
		[Category( "Data" )]
		public event CellValidationErrorEventHandler ValidationError
		{
			add
			{
				this.AddHandler( Cell.CellValidationErrorEventKey, value );
			}
			remove
			{
				this.RemoveHandler( Cell.CellValidationErrorEventKey, value );
			}
		}

		protected internal virtual void OnValidationError( CellValidationErrorEventArgs e )
		{
			this.RaiseEvent( Cell.CellValidationErrorEventKey, e );
		}

		private static readonly object CellValidationErrorEventKey = new object();
		#endregion ValidationError Event

		#region VisualStyle AmbientValues

		protected override bool AmbientOverrideUIStyle
		{
			get
			{
				// A column-level visual setting applies only when it is explicitly set on the
				// column. Otherwise the base class's ambient value is used, and the overrides
				// below follow the same rule.
				if( m_parentColumn != null && !m_parentColumn.IsOverrideUIStyleAmbient )
					return m_parentColumn.OverrideUIStyle;

				return base.AmbientOverrideUIStyle;
			}
		}

		public override GridElement AmbientParent
		{
			get
			{
				// Base-class ambient inheritance goes to the parent row, not the column. It is
				// null for a detached cell.
				return m_parentRow;
			}
		}

		protected override Font AmbientFont
		{
			get
			{
				if( ( m_parentColumn != null ) && ( m_parentColumn.IsFontAmbient == false ) )
					return m_parentColumn.Font;

				return base.AmbientFont;
			}
		}

		protected override Color AmbientForeColor
		{
			get
			{
				if( ( m_parentColumn != null ) && ( m_parentColumn.IsForeColorAmbient == false ) )
					return m_parentColumn.ForeColor;

				return base.AmbientForeColor;
			}
		}

		protected override Color AmbientBackColor
		{
			get
			{
				if( ( m_parentColumn != null ) && ( m_parentColumn.IsBackColorAmbient == false ) )
					return m_parentColumn.BackColor;

				return base.AmbientBackColor;
			}
		}

		protected override bool AmbientClipPartialLine
		{
			get
			{
				if( ( m_parentColumn != null ) && !m_parentColumn.IsClipPartialLineAmbient )
					return m_parentColumn.ClipPartialLine;

				return base.AmbientClipPartialLine;
			}
		}

		protected override bool AmbientWordWrap
		{
			get
			{
				if( ( m_parentColumn != null ) && !m_parentColumn.IsWordWrapAmbient )
					return m_parentColumn.WordWrap;

				return base.AmbientWordWrap;
			}
		}

		protected override HorizontalAlignment AmbientHorizontalAlignment
		{
			get
			{
				if( ( m_parentColumn != null ) && !m_parentColumn.IsHorizontalAlignmentAmbient )
					return m_parentColumn.HorizontalAlignment;

				return base.AmbientHorizontalAlignment;
			}
		}

		protected override VerticalAlignment AmbientVerticalAlignment
		{
			get
			{
				if( ( m_parentColumn != null ) && !m_parentColumn.IsVerticalAlignmentAmbient )
					return m_parentColumn.VerticalAlignment;

				return base.AmbientVerticalAlignment;
			}
		}

		protected override StringTrimming AmbientTrimming
		{
			get
			{
				if( ( m_parentColumn != null ) && !m_parentColumn.IsTrimmingAmbient )
					return m_parentColumn.Trimming;

				return base.AmbientTrimming;
			}
		}

		protected override bool AmbientReadOnly
		{
			get
			{
				if( m_parentColumn != null && !m_parentColumn.IsReadOnlyAmbient )
					return m_parentColumn.ReadOnly;

				return base.AmbientReadOnly;
			}
		}
		#endregion VisualStyle AmbientValues

		#region BringIntoView Meth

		/// <summary>
		/// Throws InvalidOperationException when the cell has no grid control. The paint manager
		/// does the scrolling.
		/// </summary>
		public sealed override void BringIntoView()
		{
			GridControl gridControl = this.GridControl;
			if( gridControl == null )
				throw new InvalidOperationException( "An attempt was made to bring into view a cell that does not belong to a grid." );

			gridControl.PaintManager.BringCellIntoView( this );
		}
		#endregion BringIntoView Meth

		#region Borders Property

		public override Borders Borders
		{
			get
			{
				// Cells in fixed footer rows get only a right and a top line, each as wide as the
				// grid line pen truncated to int. For example, a 1.0 pen gives Right=1 and Top=1,
				// with Left and Bottom 0. Every other cell, or one without a row or list, uses the
				// base borders.
				IStructuredList collection = ( m_parentRow == null ) ? null : m_parentRow.ContainingList;

				if( collection == null || collection.ListType != StructuredListType.FixedFooter )
					return base.Borders;
				Borders borders = Xceed.Grid.Borders.Empty;

				GridControl gridControl = this.GridControl;
				if( gridControl != null )
				{
					int gridLineWidth = (int)gridControl.GridLinePen.Width;
					borders.Right = gridLineWidth;
					borders.Top = gridLineWidth;
				}

				return borders;
			}
		}
		#endregion Borders Property

		#region GetTextToPaint Methods

		[Obsolete( "The GetTextToPaint method is obsolete. If the GetTextToPaint method was overridden, then the GetDisplayTextCore method should be used. If the GetTextToPaint method was used directly, then the GetDisplayText method should be used." )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public virtual string GetTextToPaint()
		{
			// Formats Value with a CellTextFormatInfo built from this cell's format settings.
			return Xceed.Grid.VisualGridElement.FormatValue( this.Value, Xceed.Grid.CellTextFormatInfo.CreateFromCell( this ) );
		}

		/// <summary>
		/// Overriding point for subclasses. Its default goes through GetTextToPaint, so existing
		/// overrides of that method still take effect.
		/// </summary>
		protected internal virtual string GetDisplayTextCore()
		{
			return this.GetTextToPaint();
		}

		public string GetDisplayText()
		{
			// A viewer manager, when present, produces the text and bypasses GetDisplayTextCore.
			// Painting and fitting below call GetDisplayTextCore directly, not this method.
			CellViewerManager viewerManager = this.CellViewerManager;

			if( viewerManager != null )
				return viewerManager.GetText( this.Value, CellTextFormatInfo.CreateFromCell( this ), this );

			return this.GetDisplayTextCore();
		}

		#endregion GetTextToPaint Methods

		internal StatelessVisualGridElementStyle GetMergedDisplayVisualStyle()
		{
			GridControl gridControl = this.GridControl;

			// Without a grid or a row, only the cell's idle style is used.
			if( ( gridControl == null ) || ( m_parentRow == null ) )
				return this.GetDisplayVisualStyle( VisualGridElementState.Idle );

			// Merge order onto one accumulator: row idle, cell idle, row selection, row error,
			// cell error, row hot, cell hot.
			StatelessVisualGridElementStyle mergedVisualStyle = new StatelessVisualGridElementStyle();

			// row visual style state idle
			StatelessVisualGridElementStyle.FullyMergeVisualStyles( m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Idle ), mergedVisualStyle );

			// cell visual style state idle
			StatelessVisualGridElementStyle.FullyMergeVisualStyles( this.GetDisplayVisualStyle( VisualGridElementState.Idle ), mergedVisualStyle );

			// a current cell overrides all other cell state except when it's rows is clipped
			if( !this.IsCurrent ||
				( this.IsCurrent && !gridControl.ClipCurrentCellSelection ) )
			{
				// selection
				Xceed.UI.SelectionUIState uiState = m_parentRow.GetSelectionUIState();

				// The condition above reduces to not (current and ClipCurrentCellSelection), so
				// only a current cell in a grid that clips it skips the selection style. Active
				// and inactive selection use different row styles.
				if( uiState.IsActive )
					StatelessVisualGridElementStyle.FullyMergeVisualStyles( m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Selection ), mergedVisualStyle );
				else if( uiState.IsInactive )
					StatelessVisualGridElementStyle.FullyMergeVisualStyles( m_parentRow.GetDisplayVisualStyle( VisualGridElementState.InactiveSelection ), mergedVisualStyle );
			}

			// row error
			CellRow cellRow = m_parentRow;
			if( ( cellRow != null ) && cellRow.GetErrorUIState() )
				StatelessVisualGridElementStyle.FullyMergeVisualStyles( m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Error ), mergedVisualStyle );

			// cell error
			if( this.GetErrorUIState() )
				StatelessVisualGridElementStyle.FullyMergeVisualStyles( this.GetDisplayVisualStyle( VisualGridElementState.Error ), mergedVisualStyle );

			// hot
			if( m_parentRow.GetHotUIState() )
				StatelessVisualGridElementStyle.FullyMergeVisualStyles( m_parentRow.GetDisplayVisualStyle( VisualGridElementState.Hot ), mergedVisualStyle );

			// Cell hot state requires CanBeCurrent and a hot row; see GetHotUIState.
			if( this.GetHotUIState() )
				StatelessVisualGridElementStyle.FullyMergeVisualStyles( this.GetDisplayVisualStyle( VisualGridElementState.Hot ), mergedVisualStyle );

			return mergedVisualStyle;
		}

		#region GetDisplayForeColor Method

		[Obsolete( "The GetDisplayForeColor method is obsolete and has been repaced by the GetDisplayVisualStyle method" )]
		[EditorBrowsable( EditorBrowsableState.Never )]
		public override Color GetDisplayForeColor()
		{
			GridControl gridControl = this.GridControl;

			if( gridControl != null )
			{
				// The paint manager keeps one ColorToPaint cache for a row. When it refers to this
				// cell's row, the error behaviors, colour type and colours are reused across that
				// row's cells instead of recomputed.
				VisualGridElement.ColorToPaint colorToPaint = gridControl.PaintManager.RowColorToPaintCache;
				Color cachedColor = Color.Empty;

				ErrorBehaviors errorBehaviors;

				if( colorToPaint.Row == m_parentRow )
					errorBehaviors = colorToPaint.ErrorBehaviors;
				else
					errorBehaviors = gridControl.ErrorBehaviors;

				bool isErrorBlinking = false;

				// Error colouring needs the CellBlink or CellColor behaviour and a non-empty
				// error. With blinking, odd remaining counts show the error colour and even counts
				// the normal one (3 shows error, 2 normal). CellColor shows the error colour
				// steadily once the count reaches 0.
				if( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) != 0 && this.ErrorDescription.Length > 0 )
				{
					int blinkingCount = this.ErrorBlinkingRemaining;
					isErrorBlinking = ( blinkingCount != 0 );

					if( ( ( errorBehaviors & ErrorBehaviors.CellColor ) != 0 && !isErrorBlinking ) ||
						( ( errorBehaviors & ErrorBehaviors.CellBlink ) != 0 && blinkingCount % 2 == 1 ) )
					{
						DetailGrid parentGrid = this.ParentGrid;

						if( parentGrid != null )
						{
							// The error visual style's fore color takes precedence over the grid's
							// ErrorForeColor when it is defined.
							if( parentGrid.ErrorVisualStyle.IsForeColorDefined )
								return parentGrid.ErrorVisualStyle.ForeColor;
							else
								return parentGrid.ErrorForeColor;
						}
					}
				}

				if( m_parentRow != null )
				{
					VisualGridElement.ColorToPaint.ColorType colorType;

					if( colorToPaint.Row == m_parentRow )
					{
						colorType = colorToPaint.ElementColorType;

						// None marks a colour type not yet computed for this row. The first cell
						// computes it and stores it for the rest.
						if( colorType == VisualGridElement.ColorToPaint.ColorType.None )
						{
							colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );
							colorToPaint.ElementColorType = colorType;
						}
					}
					else
						colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );

					// These cases fall back to the element's own colour: custom row colouring, a
					// current cell in a selected row, and an error row while this cell is still
					// blinking.
					if( colorType == VisualGridElement.ColorToPaint.ColorType.Custom ||
						( ( colorType == VisualGridElement.ColorToPaint.ColorType.Selection ) && this.IsCurrent ) ||
						( ( colorType == VisualGridElement.ColorToPaint.ColorType.Error ) && isErrorBlinking ) )
						return base.GetDisplayForeColor();

					if( colorToPaint.Row == m_parentRow )
					{
						cachedColor = colorToPaint.ForeColor;

						// Color.Empty doubles as the not-yet-cached marker.
						if( cachedColor != Color.Empty )
							return cachedColor;

						cachedColor = m_parentRow.GetDisplayForeColor( colorToPaint, colorType );
						colorToPaint.ForeColor = cachedColor;
					}
					else
						cachedColor = m_parentRow.GetDisplayForeColor( colorToPaint, colorType );

					return cachedColor;
				}
			}

			return base.GetDisplayForeColor();
		}
		#endregion GetDisplayForeColor Method

		#region GetDisplayBackColor Method

		[EditorBrowsable( EditorBrowsableState.Never )]
		[Obsolete( "OBSOLETE: The GetDisplayBackColor method is obsolete and has been replaced by the GetDisplayVisualStyle(VisualGridElementState) method." )]
		public override Color GetDisplayBackColor()
		{
			GridControl gridControl = this.GridControl;

			if( gridControl != null )
			{
				VisualGridElement.ColorToPaint colorToPaint = gridControl.PaintManager.RowColorToPaintCache;
				Color cachedColor = Color.Empty;

				ErrorBehaviors errorBehaviors;

				if( colorToPaint.Row == m_parentRow )
					errorBehaviors = colorToPaint.ErrorBehaviors;
				else
					errorBehaviors = gridControl.ErrorBehaviors;

				bool isErrorBlinking = false;

				// Same blink rule as GetDisplayForeColor, but the back colour comes straight from
				// ErrorBackColor with no visual style check.
				if( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) != 0 && this.ErrorDescription.Length > 0 )
				{
					int blinkingCount = this.ErrorBlinkingRemaining;
					isErrorBlinking = ( blinkingCount != 0 );

					if( ( ( errorBehaviors & ErrorBehaviors.CellColor ) != 0 && !isErrorBlinking ) ||
						( ( errorBehaviors & ErrorBehaviors.CellBlink ) != 0 && blinkingCount % 2 == 1 ) )
					{
						DetailGrid parentGrid = this.ParentGrid;

						if( parentGrid != null )
							return parentGrid.ErrorBackColor;
					}
				}

				if( m_parentRow != null )
				{
					VisualGridElement.ColorToPaint.ColorType colorType;

					if( colorToPaint.Row == m_parentRow )
					{
						colorType = colorToPaint.ElementColorType;

						if( colorType == VisualGridElement.ColorToPaint.ColorType.None )
						{
							colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );
							colorToPaint.ElementColorType = colorType;
						}
					}
					else
						colorType = m_parentRow.CalculateColorType( gridControl, errorBehaviors );

					if( colorType == VisualGridElement.ColorToPaint.ColorType.Custom ||
						( ( colorType == VisualGridElement.ColorToPaint.ColorType.Selection ) && this.IsCurrent ) ||
						( ( colorType == VisualGridElement.ColorToPaint.ColorType.Error ) && isErrorBlinking ) )
						return base.GetDisplayBackColor();

					if( colorToPaint.Row == m_parentRow )
					{
						cachedColor = colorToPaint.BackColor;

						if( cachedColor != Color.Empty )
							return cachedColor;

						cachedColor = m_parentRow.GetDisplayBackColor( colorToPaint, colorType );
						colorToPaint.BackColor = cachedColor;
					}
					else
						cachedColor = m_parentRow.GetDisplayBackColor( colorToPaint, colorType );

					return cachedColor;
				}
			}

			return base.GetDisplayBackColor();
		}
		#endregion GetDisplayBackColor Method

		#region GetFittedWidth Methods

		public int GetFittedWidth()
		{
			PaintManager paintManager = null;
			GridControl gridControl = this.GridControl;
			Graphics graphics = null;

			// The graphics object is borrowed from the paint manager and released in finally.
			// Without a grid or paint manager there is nothing to measure with, so the call
			// throws.
			if( gridControl != null )
			{
				paintManager = gridControl.PaintManager;
				if( paintManager != null )
					graphics = paintManager.GetGraphics();
			}

			if( graphics == null )
				throw new InvalidOperationException( "The cell must be associated with a GridControl." );

			try
			{
				Borders borders = this.Borders;
				// Borders are added to the content width. For example, content 40 with a left
				// border of 0 and a right border of 1 returns 41.
				return this.GetFittedDisplayWidth( AutoWidthMode.None, graphics, false ) + ( borders.Left + borders.Right );
			}
			finally
			{
				paintManager.ReleaseGraphics();
			}
		}

		protected internal virtual int GetFittedDisplayWidth( AutoWidthMode mode, Graphics graphics, bool printing )
		{
			if( graphics == null )
				throw new ArgumentNullException( "graphics" );

			SizeF textSize = SizeF.Empty;
			int fittedWidth = -1;

			CellViewerManager viewerManager = this.CellViewerManager;
			// A viewer manager can answer with its own width. A result of -1 means it declines,
			// and the text is measured instead.
			if( viewerManager != null )
				fittedWidth = viewerManager.GetFittedWidth( this, AutoWidthMode.None, graphics, printing );

			if( fittedWidth == -1 )
			{
				string text = this.GetDisplayTextCore();
				// Empty text, or a cell without a row, measures as zero width, so the result is
				// just the 2-pixel padding.
				if( text.Length != 0 && m_parentRow != null )
				{
					StatelessVisualGridElementStyle style = this.GetMergedDisplayVisualStyle();
					using( StringFormat format = this.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
					{
						textSize = graphics.MeasureString( text, style.Font, PointF.Empty, format );
					}
				}

				// Adds back the 2 pixels that PaintForeground removes from the text rectangle. For
				// example, a measured width of 37.2 becomes 38 + 2 = 40.
				fittedWidth = (int)Math.Ceiling( textSize.Width ) + 2;
			}

			return fittedWidth;
		}
		#endregion GetFittedWidth Methods

		#region GetFittedHeight Methods

		public int GetFittedHeight( AutoHeightMode mode )
		{
			PaintManager paintManager = null;
			GridControl gridControl = this.GridControl;
			Graphics graphics = null;

			if( gridControl != null )
			{
				paintManager = gridControl.PaintManager;
				if( paintManager != null )
					graphics = paintManager.GetGraphics();
			}

			if( graphics == null )
				throw new InvalidOperationException( "The cell must be associated with a GridControl." );

			try
			{
				Borders borders = this.Borders;
				// Height is fitted against the column width minus the left and right borders, then
				// the top and bottom borders are added.
				return this.GetFittedDisplayHeight( mode, this.GetDisplayWidth( borders ), graphics, false ) + ( borders.Top + borders.Bottom );
			}
			finally
			{
				paintManager.ReleaseGraphics();
			}
		}

		protected internal virtual int GetFittedDisplayHeight( AutoHeightMode mode, int cellDisplayWidth, Graphics graphics, bool printing )
		{
			if( graphics == null )
				throw new ArgumentNullException( "graphics" );

			// None has no fitted height and is rejected up front. Any mode other than Minimum and
			// AllContent reaches the GridInternalException branch below.
			if( mode == AutoHeightMode.None )
				throw new ArgumentException( "GetFittedHeight cannot be called with AutoHeightMode.None.", "mode" );

			SizeF textSize = SizeF.Empty;
			int fittedHeight = -1;

			CellViewerManager viewerManager = this.CellViewerManager;
			if( viewerManager != null )
				fittedHeight = viewerManager.GetFittedHeight( this, mode, cellDisplayWidth, graphics, printing );

			if( fittedHeight == -1 )
			{
				if( mode == AutoHeightMode.Minimum )
				{
					// Minimum is one line of the cell's Font, independent of the text. For
					// example, a height of 13.6 becomes 14 + 2 = 16.
					textSize.Height = this.Font.GetHeight( graphics );
				}
				else if( mode == AutoHeightMode.AllContent )
				{
					string text = this.GetDisplayTextCore();
					if( text.Length != 0 )
					{
						StatelessVisualGridElementStyle style = this.GetMergedDisplayVisualStyle();
						using( StringFormat format = this.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
						{
							// The measuring width is the display width minus the 2-pixel text
							// inset, so wrapping matches what PaintForeground draws.
							int textWidth = cellDisplayWidth - 2;
							textSize = graphics.MeasureString( text, style.Font, new SizeF( textWidth, -1f ), format );
						}
					}
					else
					{
						// Empty text falls back to a single-line height instead of zero.
						return this.GetFittedDisplayHeight( AutoHeightMode.Minimum, cellDisplayWidth, graphics, printing );
					}
				}
				else
				{
					throw new GridInternalException( "An unexpected value was passed as the AutoHeightMode parameter : " + mode.ToString() + "." );
				}

				fittedHeight = (int)Math.Ceiling( textSize.Height ) + 2;
			}

			// When the row fits heights to editors, an in-place editor that reports a height other
			// than -1 can raise the result but never lower it. For example, text 16 and editor 21
			// give 21.
			if( m_parentRow != null && m_parentRow.FitHeightToEditors )
			{
				CellEditorManager editorManager = this.CellEditorManager;
				if( editorManager != null && editorManager.InPlace )
				{
					int editorHeight = editorManager.GetFittedHeight( this.CellEditorControl, this, mode, cellDisplayWidth, graphics, printing );
					if( editorHeight != -1 )
						fittedHeight = Math.Max( fittedHeight, editorHeight );
				}
			}

			return fittedHeight;
		}
		#endregion GetFittedHeight Methods

		#region Paint Methods

		/// <summary>
		/// Uses the event's grid control, falling back to the cell's own, and paints nothing when
		/// neither exists.
		/// </summary>
		protected internal override void PaintBorders( GridPaintEventArgs e )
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

			// Lines sit just outside the display rectangle. For example, Top 10 and Bottom 30 with
			// a top border of 1 and a bottom border of 0 give top 9 and bottom 29, a 21-pixel
			// line. Only the vertical left and right lines are drawn here.
			int top = displayRectangle.Top - borders.Top;
			int bottom = displayRectangle.Bottom + borders.Bottom - 1;
			int left = displayRectangle.Left - borders.Left;
			int right = displayRectangle.Right + borders.Right - 1;

			if( borders.Left > 0 )
				paintManager.DrawVerticalGridLine( e.Graphics, left, top, bottom - top + 1, e.ClientPosition.Y + displayRectangle.Y + top );

			if( borders.Right > 0 )
				paintManager.DrawVerticalGridLine( e.Graphics, right, top, bottom - top + 1, e.ClientPosition.Y + displayRectangle.Y + top );
		}

		internal void PaintErrorState( GridPaintEventArgs e )
		{
			// Layers the error style's back colour, gradient and background image in that order. A
			// transparent or empty back colour skips the fill, which covers the client rectangle,
			// while the gradient and image use the display rectangle.
			StatelessVisualGridElementStyle style = e.DisplayVisualStyle;
			Color backColor = style.BackColor;
			Graphics graphics = e.Graphics;

			if( backColor != Color.Transparent && backColor != Color.Empty )
			{
				using( Brush brush = new SolidBrush( backColor ) )
				{
					graphics.FillRectangle( brush, e.ClientRectangle );
				}
			}

			GradientMap gradientMap = style.GetGradientMapCore();

			Xceed.Utils.Drawing.GradientStyle gradientStyle;
			// Any gradient mode other than Horizontal is drawn vertically.
			if( gradientMap.GradientMode == Xceed.UI.GradientMode.Horizontal )
				gradientStyle = Xceed.Utils.Drawing.GradientStyle.Horizontal;
			else
				gradientStyle = Xceed.Utils.Drawing.GradientStyle.Vertical;

			double[] offsets;
			Color[] colors;
			gradientMap.GetOffsetColorPairs( out offsets, out colors );
			Xceed.Utils.Drawing.DrawTool.DrawGradientMap( graphics, e.DisplayRectangle, gradientStyle, offsets, colors );

			Image backgroundImage = style.BackgroundImage;
			if( backgroundImage != null )
				Xceed.Utils.Drawing.DrawTool.DrawImage( graphics, e.DisplayRectangle, backgroundImage, style.BackgroundImageAlignment, (Xceed.Utils.Drawing.ImageStyle)style.BackgroundImageStyle, true, 1d );
		}

		protected internal override void PaintForeground( GridPaintEventArgs e )
		{
			// Empty display text draws nothing.
			string text = this.GetDisplayTextCore();
			if( text.Length == 0 )
				return;

			StatelessVisualGridElementStyle style = e.DisplayVisualStyle;
			Rectangle textRectangle = e.DisplayRectangle;

			using( Brush brush = new SolidBrush( style.ForeColor ) )
			{
				using( StringFormat format = this.GetStringFormat( style.HorizontalAlignment, style.VerticalAlignment, style.WordWrap, style.ClipPartialLine, style.Trimming ) )
				{
					// Text is inset by one pixel on each side, which is why the fitted sizes add
					// 2.
					textRectangle.Width -= 2;
					textRectangle.X += 1;
					textRectangle.Height -= 2;
					textRectangle.Y += 1;
					e.Graphics.DrawString( text, style.Font, brush, textRectangle, format );
				}
			}
		}
		#endregion Paint Methods

		#region SetVisible Method

		#region SetVisibleProtectedMethod

		/// <summary>
		/// Paintability is compared before and after, so the detail grid recomputes its rectangles
		/// only when the change really alters it.
		/// </summary>
		protected sealed override void SetVisibleCore( GridElement.AmbientBool visible )
		{
			bool visibleStateBefore = this.GetPaintable();

			base.SetVisibleCore( visible );

			bool visibleStateAfter = this.GetPaintable();

			if( visibleStateBefore != visibleStateAfter )
			{
				DetailGrid grid = this.ParentGrid;
				if( grid != null )
					grid.UpdateRectangles();
			}
		}

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetPaintable()
		{
			// A cell is paintable only if its column is, whatever the cell's own state.
			if( m_parentColumn == null || ( !m_parentColumn.GetPaintableAssumingParentIsPaintable() ) )
				return false;

			return base.GetPaintable();
		}

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetPaintableAssumingParentIsPaintable()
		{
			// Without both a column and a row, the cell is never considered paintable.
			if( m_parentColumn == null || m_parentRow == null )
				return false;

			return base.GetPaintableAssumingParentIsPaintable();
		}

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetCanBePaintable()
		{
			// Same column gate as GetPaintable, using the column's
			// GetCanBePaintableAssumingParentIsPaintable.
			if( m_parentColumn == null || !m_parentColumn.GetCanBePaintableAssumingParentIsPaintable() )
				return false;

			return base.GetCanBePaintable();
		}

		#endregion SetVisibleProtectedMethod
		#endregion SetVisible Method

		#region Error Blink Property

		/// <summary>
		/// Remaining blink phases. A missing entry reads as 0, and setting 0 removes the entry
		/// rather than storing it. The paint code treats odd counts as the error phase.
		/// </summary>
		internal int ErrorBlinkingRemaining
		{
			get
			{
				if( this.IsPropertyDefined( Cell.ErrorBlinkingRemainingPropertyKey ) )
					return (int)this.GetPropertyValue( Cell.ErrorBlinkingRemainingPropertyKey );

				return 0;
			}
			set
			{
				if( value == 0 )
				{
					this.RemovePropertyValue( Cell.ErrorBlinkingRemainingPropertyKey );
				}
				else
				{
					this.SetPropertyValue( Cell.ErrorBlinkingRemainingPropertyKey, value );
				}
			}
		}

		private static readonly object ErrorBlinkingRemainingPropertyKey = new object();
		#endregion

		#region OnMouseDown Method
		protected internal override void OnMouseDown( MouseEventArgs e )
		{
			MasterGrid masterGrid = this.GetRootGrid();
			if( masterGrid != null )
			{
				GridControl gridControl = masterGrid.GridControl;
				if( gridControl != null )
				{
					// Selection happens only when the grid cannot take focus at all or the
					// mouse-down focus attempt succeeded. A click that failed to focus a focusable
					// grid selects nothing.
					bool canHaveFocus = ( ( gridControl.CanFocus ) && ( gridControl.CanSelect ) );
					if( !canHaveFocus || ( gridControl.MouseDownFocusSucceeded ) )
					{
						// SelectWithMouse takes screen coordinates, so the cell-relative point is
						// converted first.
						Point sp = this.PointToScreen( new Point( e.X, e.Y ) );
						masterGrid.SelectWithMouse( this, e.Button, sp, gridControl.MouseDownFocusSucceeded );
					}
				}
			}

			// The base handler runs after selection, so it sees the cell already selected.
			base.OnMouseDown( e );
		}
		#endregion OnMouseDown Method

		#region IsInputKey Method

		protected internal override bool IsInputKey( Keys keyData )
		{
			// While editing, key routing is left to the base class. Otherwise a key counts as
			// input only if it is F2 or an activation key of the relevant editor manager.
			if( this.IsBeingEdited )
				return base.IsInputKey( keyData );

			//F2 is always an input key since it enters edit mode.
			if( keyData == Keys.F2 )
				return true;

			CellEditorManager manager = null;
			EditorContainer editorContainer = this.EditorShown;

			// A shown editor's manager takes precedence over the configured one.
			if( editorContainer != null )
				manager = editorContainer.CellEditorManager;
			else
				manager = this.CellEditorManager;

			return ( ( manager != null ) && ( manager.IsActivationKey( this, keyData ) ) );
		}
		#endregion IsInputKey Method

		#region OnKeyDown Method
		protected internal override void OnKeyDown( KeyEventArgs e )
		{
			// Base handling comes first, and any handler that marks the key handled stops edit
			// activation.
			base.OnKeyDown( e );

			if( e.Handled )
				return;

			// F2 enters edit without forwarding the key. If EnterEdit throws, the exception is
			// caught and the key stays unhandled.
			if( e.KeyData == Keys.F2 )
			{
				try
				{
					this.EnterEdit();
					e.Handled = true;
				}
				catch( Exception )
				{
				}

				return;
			}

			// Activation keys enter edit, then the same key is reposted to the editor's window so
			// the editor acts on it as if it had been typed there.
			if( !this.IsBeingEdited )
			{
				CellEditorManager manager = this.CellEditorManager;
				if( ( manager != null ) && ( manager.IsActivationKey( this, e.KeyData ) ) )
				{
					try
					{
						this.EnterEdit();

						Control controlEditor = this.CellEditorControl;
						if( controlEditor != null )
						{
							Keys key = e.KeyCode;
							// MapVirtualKey with map type 0 converts the virtual key to its scan
							// code.
							short scanCode = (short)Xceed.Utils.Win32.UserInput.MapVirtualKey( (uint)key, 0 );
							uint message = Xceed.Utils.Win32.Messages.WM_KEYDOWN;
							// lParam is built in its low bits and shifted into place at the end.
							// The scan code lands in bits 16 to 23, the 0x100 flag in bit 24,
							// 0x2000 in bit 29, and a repeat count of 1 in bit 0. For example,
							// scan code 0x48 for an extended key without Alt gives 0x148 << 16 | 1
							// = 0x01480001.
							int lParam = (int)scanCode;
							if( e.Alt )
							{
								message = Xceed.Utils.Win32.Messages.WM_SYSKEYDOWN;
								lParam |= 0x2000; // (1 << 29) once shifted : bit 29 : alt key pressed
							}

							switch( key )
							{
								case Keys.Up:
								case Keys.Down:
								case Keys.Left:
								case Keys.Right:
								case Keys.Insert:
								case Keys.Delete:
								case Keys.Home:
								case Keys.End:
								case Keys.Prior:
								case Keys.Next:
								case Keys.NumLock:
								case Keys.Divide:
								case Keys.Snapshot:
								case Keys.Cancel:
								case Keys.RMenu:
								case Keys.RControlKey:
									lParam |= 0x100; // (1 << 24) once shifted : bit 24 : extended key if set
									break;
							}

							lParam <<= 16;
							lParam |= 1;

							// PostMessage queues the key rather than delivering it at once, so the
							// editor handles it after this handler returns. wParam is the virtual
							// key code.
							Xceed.Utils.Win32.Messages.PostMessage( controlEditor.Handle, message, (int)e.KeyCode, lParam );
							e.Handled = true;
						}
					}
					catch( Exception )
					{
					}
				}
			}
		}
		#endregion OnKeyDown Method

		#region IsInputChar Method

		/// <summary>
		/// Same structure as IsInputKey without the F2 rule. While editing it defers to base;
		/// otherwise it asks the shown or configured manager whether the character activates
		/// editing.
		/// </summary>
		protected internal override bool IsInputChar( char charCode )
		{
			if( this.IsBeingEdited )
				return base.IsInputChar( charCode );

			CellEditorManager manager = null;
			EditorContainer editorContainer = this.EditorShown;

			if( editorContainer != null )
				manager = editorContainer.CellEditorManager;
			else
				manager = this.CellEditorManager;

			return ( ( manager != null ) && ( manager.IsActivationChar( this, charCode ) ) );
		}
		#endregion IsInputChar Method

		#region OnKeyPress Method
		protected internal override void OnKeyPress( KeyPressEventArgs e )
		{
			// Base handling first, so a handled key press never activates the editor.
			base.OnKeyPress( e );

			if( e.Handled )
				return;

			//Ctrl + a key does not activate the editor
			if( Control.ModifierKeys == Keys.Control )
				return;

			// The modifier test above is an exact comparison: only Ctrl alone blocks activation,
			// and a character typed with Ctrl+Shift can still activate the editor.
			if( !this.IsBeingEdited )
			{
				CellEditorManager manager = this.CellEditorManager;
				if( ( manager != null ) && ( manager.IsActivationChar( this, e.KeyChar ) ) )
				{
					try
					{
						this.EnterEdit();
						Control controlEditor = this.CellEditorControl;
						if( controlEditor != null )
						{
							// Characters are posted as WM_CHAR with scan code 0 and repeat count
							// 1, so lParam is exactly 1. wParam carries the character code.
							short scanCode = 0;
							int lParam = (int)scanCode;
							lParam <<= 16;
							lParam |= 1;
							Xceed.Utils.Win32.Messages.PostMessage( controlEditor.Handle, Xceed.Utils.Win32.Messages.WM_CHAR, (int)e.KeyChar, lParam );
							e.Handled = true;
						}
					}
					catch( Exception )
					{
					}
				}
			}
		}
		#endregion OnKeyPress Method

		#region ErrorToolTip

		#region MouseEnter

		protected internal override void OnMouseEnter( EventArgs e )
		{
			// Entering shows the cell and row error tooltips immediately (checkMouse false). It
			// also cancels any pending Idle removal, because SetErrorToolTips unsubscribes it.
			this.SetErrorToolTips( this.ErrorDescription, false );

			if( m_parentRow != null )
			{
				m_parentRow.SetErrorToolTips( m_parentRow.ErrorDescription, false );
				m_parentRow.SetIsMouseOver( true );
			}

			base.OnMouseEnter( e );
		}
		#endregion MouseEnter

		#region MouseLeave

		protected internal override void OnMouseLeave( EventArgs e )
		{
			// Leaving does not remove the tooltips at once. Removal waits for Application.Idle,
			// and a SetErrorToolTips call before then cancels it.
			this.DelayedRemoveErrorToolTips();

			if( m_parentRow != null )
			{
				m_parentRow.DelayedRemoveErrorToolTips();
				m_parentRow.SetIsMouseOver( false );
			}

			base.OnMouseLeave( e );
		}
		#endregion MouseLeave

		internal void SetErrorToolTips( string errorDescription, bool checkMouse )
		{
			// Unsubscribing first cancels a delayed removal queued by mouse leave. Removing a
			// handler that is not subscribed has no effect.
			Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

			GridControl gridControl = this.GridControl;

			// A tooltip needs a created grid handle, the CellToolTip behaviour and a non-empty
			// description. With checkMouse, the mouse must also be inside the cell's visible
			// rectangle. If any condition fails, the existing tooltip is removed.
			if( ( gridControl != null )
				&& ( gridControl.IsHandleCreated )
				&& ( ( gridControl.ErrorBehaviors & ErrorBehaviors.CellToolTip ) != 0 )
				&& ( errorDescription != string.Empty )
				&& ( !checkMouse || ( gridControl.PaintManager.GetVisualElementVisibleRectangle( this ).Contains( this.PointToClient( Control.MousePosition ) ) ) ) )
			{
				ToolTip toolTipManager;

				// One ToolTip component per cell, created on first use and kept in the property
				// bag until RemoveErrorToolTips disposes it.
				if( this.IsPropertyDefined( Cell.ToolTipPropertyKey ) )
				{
					toolTipManager = this.GetPropertyValue( Cell.ToolTipPropertyKey ) as ToolTip;
				}
				else
				{
					toolTipManager = new ToolTip();
					toolTipManager.InitialDelay = 80;
					toolTipManager.AutoPopDelay = 0;
					toolTipManager.ShowAlways = true;
					this.SetPropertyValue( Cell.ToolTipPropertyKey, toolTipManager );
				}

				// The tip is attached to the whole grid control and rewritten only when its text
				// changes.
				string previousToolTip = toolTipManager.GetToolTip( gridControl );

				if( previousToolTip != errorDescription )
					toolTipManager.SetToolTip( gridControl, errorDescription );

				Control control = this.CellEditorControl;
				// The same text is also attached to the shown editor control and, recursively, to
				// all its children, so it appears while hovering the editor.
				this.PropagateToolTip( toolTipManager, control, errorDescription );
			}
			else
			{
				this.RemoveErrorToolTips( null, null );
			}
		}

		private void PropagateToolTip( ToolTip toolTip, Control control, string errorDescription )
		{
			// Depth-first walk over the control tree, where a null control ends the recursion.
			if( control == null )
				return;

			toolTip.SetToolTip( control, errorDescription );

			for( int i = 0; i < control.Controls.Count; i++ )
			{
				this.PropagateToolTip( toolTip, control.Controls[ i ], errorDescription );
			}
		}

		internal void DelayedRemoveErrorToolTips()
		{
			// Removing before adding keeps at most one Idle subscription, however often the mouse
			// leaves.
			Application.Idle -= new EventHandler( this.RemoveErrorToolTips );
			Application.Idle += new EventHandler( this.RemoveErrorToolTips );
		}

		internal bool HaveErrorToolTips
		{
			get
			{
				// Reports the conditions for an error tooltip without the handle and
				// mouse-position checks of SetErrorToolTips.
				GridControl gridControl = this.GridControl;

				if( gridControl != null
				  && ( ( gridControl.ErrorBehaviors & ErrorBehaviors.CellToolTip ) != 0 )
				  && ( ErrorDescription != string.Empty )
				  )
				{
					return true;
				}

				return false;
			}
		}

		private void RemoveErrorToolTips( object sender, EventArgs e )
		{
			// Unsubscribes itself, so an Idle-triggered removal runs once. A direct call also
			// cancels a pending one.
			Application.Idle -= new EventHandler( this.RemoveErrorToolTips );

			if( !this.IsPropertyDefined( Cell.ToolTipPropertyKey ) )
				return;

			ToolTip tip = this.GetPropertyValue( Cell.ToolTipPropertyKey ) as ToolTip;
			// The ToolTip is cleared and disposed rather than reused, so the next SetErrorToolTips
			// creates a new one.
			tip.RemoveAll();
			tip.Dispose();
			this.RemovePropertyValue( Cell.ToolTipPropertyKey );
		}

		private static readonly object ToolTipPropertyKey = new object();
		#endregion ErrorToolTip

		#region EditorShown Property

		internal EditorContainer EditorShown
		{
			get
			{
				// Null means no editor is shown for this cell. CurrentEditor, CellEditorControl,
				// IsInputKey and IsInputChar all read it.
				if( this.IsPropertyDefined( Cell.EditorShownPropertyKey ) )
					return this.GetPropertyValue( Cell.EditorShownPropertyKey ) as EditorContainer;

				return null;
			}
			set
			{
				if( value == null )
					this.RemovePropertyValue( Cell.EditorShownPropertyKey );
				else
					this.SetPropertyValue( Cell.EditorShownPropertyKey, value );
			}
		}

		private static readonly object EditorShownPropertyKey = new object();
		#endregion

		#region internal GetDisplayWidth Method

		internal int GetDisplayWidth( Borders borders )
		{
			if( m_parentColumn == null )
				return 0;

			// For example, a column 100 pixels wide with a left border of 0 and a right border of
			// 1 gives 99. Without a column the width is 0.
			return ( m_parentColumn.Width - borders.Left - borders.Right );
		}
		#endregion

		#region internal GetParentVisible Method

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetParentVisible()
		{
			// A hidden column hides the cell regardless of the row.
			if( m_parentColumn != null && !m_parentColumn.Visible )
				return false;

			return base.GetParentVisible();
		}
		#endregion internal GetParentVisible Method

		#region internal GetHotUIState Method

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override bool GetHotUIState()
		{
			// Cells that cannot become current never show the hot state. Otherwise both the row
			// and the cell must be hot.
			if( !this.CanBeCurrent )
				return false;

			return m_parentRow.GetHotUIState() && base.GetHotUIState();
		}
		#endregion internal GetHotUIState Method

		#region internal GetErrorUIState Method

		internal bool GetErrorUIState()
		{
			// Mirrors the blink rule of GetDisplayForeColor: true while the count is odd with
			// CellBlink, or once it reaches 0 with CellColor. For example, CellBlink alone with a
			// count of 0 gives false.
			if( this.ErrorDescription == string.Empty )
				return false;

			GridControl gridControl = this.GridControl;

			ErrorBehaviors errorBehaviors = gridControl.ErrorBehaviors;

			if( ( errorBehaviors & ( ErrorBehaviors.CellBlink | ErrorBehaviors.CellColor ) ) == 0 )
				return false;

			bool isErrorBlinkingCompleted = false;
			int blinkingCount = this.ErrorBlinkingRemaining;
			isErrorBlinkingCompleted = ( blinkingCount == 0 );

			if( ( ( errorBehaviors & ErrorBehaviors.CellColor ) != 0 && isErrorBlinkingCompleted ) ||
				( ( errorBehaviors & ErrorBehaviors.CellBlink ) != 0 && blinkingCount % 2 == 1 ) )
				return true;

			return false;
		}
		#endregion internal GetErrorUIState Method

		#region internal OnEntriesCleared Method

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override void OnEntriesCleared()
		{
			// Only cells attached to both a row and a column take part in this bookkeeping.
			if( ( m_parentRow == null ) || ( m_parentColumn == null ) )
				return;

			MasterGrid masterGrid = this.GetRootGrid();
			if( masterGrid != null )
			{
				// Only in cell-level UI virtualization is the row list's slot at this column's
				// Index passed to DemoteToWeakRef when the cell's entries are cleared.
				if( masterGrid.UIVirtualizationMode == UIVirtualizationMode.Cells )
				{
					CellList cells = m_parentRow.Cells;
					cells.DemoteToWeakRef( m_parentColumn.Index );
				}
			}
		}
		#endregion internal OnEntriesCleared Method

		#region internal OnEntriesCreated Method

		[StrongNameIdentityPermission( SecurityAction.InheritanceDemand,
			 PublicKey = "002400000480000094000000060200000024000052534131000400000100010071E9D3E8FB4B521B04EA8F76D94C5FE657793FF51E88DD9DD1AD6D056525454770A74B63478A1B63ED2AD979E65BEE25DE44BA686242CE430F0C7DF1475C18BEB5467555F740961A969E5E411CA4567C73B471F32815041356C9A106309D46EF9F232CB4BB0B0746475B5DB8CE1D4FCF17D99A80A0F7205DFD03D43B109583C2" )]
		internal override void OnEntriesCreated()
		{
			if( ( m_parentRow == null ) || ( m_parentColumn == null ) )
				return;

			// Promotion happens in every virtualization mode, undoing an earlier demotion of this
			// cell's slot.
			CellList cells = m_parentRow.Cells;
			cells.PromoteToStrongRef( m_parentColumn.Index );
		}
		#endregion internal OnEntriesCreated Method

		#region Static Data members

		/// <summary>
		/// Shared by all cells. It maps a cell not yet initialized to the CellList that should
		/// receive it once Initialize runs, and entries are removed when used.
		/// </summary>
		private static System.Collections.Hashtable m_futurContainingList = new System.Collections.Hashtable( 8 );
		private static Hashtable _cachedFontHeight = new Hashtable();
		private static Hashtable m_enhancedCellEditorWrapper = new Hashtable();
		#endregion Static Data members
	}
}
