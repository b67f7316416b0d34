/*
 * Defines the argument objects the grid hands to handlers of its editing, painting, grouping, row,
 * printing and validation events. Each class copies its constructor arguments into private fields
 * and exposes them through properties. Most of these properties are read-only. A few settable
 * members (NewValue, IsPageSelected, CancelEdit, the editor properties and the inherited Cancel)
 * let a handler pass a decision back to the code that raised the event. Null checks appear only
 * where an argument is required: the cell editor manager or editor, graphics, affected rows and
 * the editor control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
	/// <summary>
	/// Provides data for the RowsChanged event.
	/// </summary>
	internal class DataRowsChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Stores the change kind together with the row before and after the change; neither row is
		/// null-checked, so either may be null.
		/// </summary>
		public DataRowsChangedEventArgs( DataRowsChangedType dataRowsChangedType,
			DataRow oldDataRow, DataRow newDataRow )
		{
			m_dataRowsChangedType = dataRowsChangedType;
			m_oldDataRow = oldDataRow;
			m_newDataRow = newDataRow;
		}

		public DataRowsChangedType DataRowsChangedType
		{
			get
			{
				return m_dataRowsChangedType;
			}
		}

		public DataRow OldDataRow
		{
			get
			{
				return m_oldDataRow;
			}
		}

		public DataRow NewDataRow
		{
			get
			{
				return m_newDataRow;
			}
		}

		private DataRow m_oldDataRow;
		private DataRow m_newDataRow;

		/// <summary>
		/// The Reset initializer runs before the constructor body, and that body always overwrites
		/// it, so every instance holds the type passed in.
		/// </summary>
		private DataRowsChangedType m_dataRowsChangedType = DataRowsChangedType.Reset;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.EditLeft"/> event.
	/// </summary>
	public class EditLeftEventArgs : EventArgs
	{
		/// <summary>
		/// commited is fixed at construction, so handlers can read whether the editor value was
		/// committed but cannot change it.
		/// </summary>
		public EditLeftEventArgs( bool commited )
			: base()
		{
			m_commited = commited;
		}

		/// <summary>
		/// Get a value indicating whether to commit the value of the CellEditor
		/// to its parent Cell.
		/// </summary>
		public bool Commited
		{
			get
			{
				return m_commited;
			}
		}

		private bool m_commited;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.EnteringEdit"/> event.
	/// </summary>
	public class EnteringEditEventArgs : CancelEventArgs
	{
		/// <summary>
		/// The base constructor seeds the inherited Cancel flag from cancel, so a caller can raise
		/// the event already cancelled and a handler may clear it.
		/// </summary>
		public EnteringEditEventArgs( CellEditorManager cellEditorManager,
			bool cancel )
			: base( cancel )
		{
			if( cellEditorManager == null )
				throw new ArgumentNullException( "cellEditorManager" );

			// CellEditor is read from the manager once, here; the CellEditor property keeps
			// returning this captured editor.
			m_editor = cellEditorManager.CellEditor;
			m_cellEditorManager = cellEditorManager;
		}

		/// <summary>
		/// Wraps the bare editor in a new CellEditorManager so both constructors share one body and
		/// its null check.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public EnteringEditEventArgs( ICellEditor editor, bool cancel )
			: this( new CellEditorManager( editor ), cancel )
		{
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public ICellEditor CellEditor
		{
			get
			{
				return m_editor;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "CellEditor" );

				// Setting the editor also builds a fresh manager around it, so CellEditor and
				// CellEditorManager refer to the same editor afterwards.
				m_editor = value;
				m_cellEditorManager = new CellEditorManager( value );
			}
		}

		public CellEditorManager CellEditorManager
		{
			get
			{
				return m_cellEditorManager;
			}
			set
			{
				if( value == null )
					throw new ArgumentNullException( "CellEditorManager" );

				// Only the manager is replaced; the CellEditor property keeps returning the editor
				// captured earlier.
				m_cellEditorManager = value;
			}
		}

		private ICellEditor m_editor;
		private CellEditorManager m_cellEditorManager;
	}

	/// <summary>
	/// Provides data for the Paint Events of all the ExelRow classes.
	/// </summary>
	[ CLSCompliant( false ) ]
	public class GridPaintEventArgs : EventArgs
	{
		/// <summary>
		/// With no style given, a new StatelessVisualGridElementStyle is supplied, so
		/// DisplayVisualStyle is never null on this path.
		/// </summary>
		public GridPaintEventArgs( Graphics graphics, Point clientPosition, Rectangle clientRectangle,
			Rectangle displayRectangle,
			int bottomBorderWidth, bool printing )
			: this( graphics, clientPosition, clientRectangle, displayRectangle, new StatelessVisualGridElementStyle(), bottomBorderWidth, printing )
		{
		}

		public GridPaintEventArgs( Graphics graphics, Point clientPosition, Rectangle clientRectangle,
			Rectangle displayRectangle, StatelessVisualGridElementStyle displayVisualStyle,
			int bottomBorderWidth, bool printing )
		{
			if( graphics == null )
				throw new ArgumentNullException( "graphics" );

			m_graphics = graphics;
			m_clientPosition = clientPosition;
			m_clientRectangle = clientRectangle;
			m_displayRectangle = displayRectangle;
			// The style is stored as passed and, unlike graphics, is not null-checked.
			m_displayVisualStyle = displayVisualStyle;
			m_bottomBorderWidth = bottomBorderWidth;
			m_printing = printing;

			// Public construction leaves the grid unset; only the internal overload or the
			// internal setter attaches a GridControl.
			m_gridControl = null;
		}

		internal GridPaintEventArgs( Graphics graphics, Point clientPosition, Rectangle clientRectangle,
			Rectangle displayRectangle, StatelessVisualGridElementStyle displayVisualStyle,
			int bottomBorderWidth, bool printing, GridControl gridControl )
			: this( graphics, clientPosition, clientRectangle, displayRectangle, displayVisualStyle, bottomBorderWidth, printing )
		{
			m_gridControl = gridControl;
		}

		public Graphics Graphics
		{
			get
			{
				return m_graphics;
			}
		}

		public Point ClientPosition
		{
			get
			{
				return m_clientPosition;
			}
		}

		public Rectangle ClientRectangle
		{
			get
			{
				return m_clientRectangle;
			}
		}

		public Rectangle DisplayRectangle
		{
			get
			{
				return m_displayRectangle;
			}
		}

		public StatelessVisualGridElementStyle DisplayVisualStyle
		{
			get
			{
				return m_displayVisualStyle;
			}
		}

		public int BottomBorderWidth
		{
			get
			{
				return m_bottomBorderWidth;
			}
		}

		public bool Printing
		{
			get
			{
				return m_printing;
			}
		}

		/// <summary>
		/// Internal and settable so grid code can attach the owning grid after construction, as
		/// needed when the public constructors were used.
		/// </summary>
		internal GridControl GridControl
		{
			get
			{
				return m_gridControl;
			}
			set
			{
				m_gridControl = value;
			}
		}

		private Graphics m_graphics;
		private Point m_clientPosition;
		private Rectangle m_clientRectangle;
		private Rectangle m_displayRectangle;

		private int m_bottomBorderWidth;
		private bool m_printing;
		private GridControl m_gridControl;

		private StatelessVisualGridElementStyle m_displayVisualStyle;
	}


	internal class FixedColumnSplitterPaintEventArgs : GridPaintEventArgs
	{
		public FixedColumnSplitterPaintEventArgs( Graphics graphics, Point clientPosition,
			Rectangle clientRectangle, Rectangle displayRectangle, StatelessVisualGridElementStyle displayVisualStyle,
			int bottomBorderWidth, bool printing, GridControl gridControl,
			VisibleRowList affectedRows )
			: base( graphics, clientPosition, clientRectangle, displayRectangle, displayVisualStyle,
			bottomBorderWidth, printing, gridControl )
		{
			// Casting to object forces a reference comparison, so the check does not depend on any
			// == overload that VisibleRowList may have.
			if( ( object )affectedRows == null )
				throw new ArgumentNullException( "affectedRows" );

			m_affectedRows = affectedRows;
		}

		public VisibleRowList AffectedRows
		{
			get
			{
				return m_affectedRows;
			}
		}

		private VisibleRowList m_affectedRows;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.GroupAdded"/> event.
	/// </summary>
	[ CLSCompliant( false ) ]
	public class GroupAddedEventArgs : EventArgs
	{
		/// <summary>
		/// Group and row are stored exactly as given, with no null checks.
		/// </summary>
		public GroupAddedEventArgs( Group group, DataRow dataRow )
			: base()
		{
			m_group = group;
			m_dataRow = dataRow;
		}

		public Group Group
		{
			get
			{
				return m_group;
			}
		}

		public DataRow DataRow
		{
			get
			{
				return m_dataRow;
			}
		}

		private Group m_group;
		private DataRow m_dataRow;
	}

	/// <summary>
	/// Provides data for the InitializingDetailGrid event.
	/// </summary>
	[ CLSCompliant( false ) ]
	public class InitializingDetailGridEventArgs : EventArgs
	{
		public InitializingDetailGridEventArgs( DetailGrid grid )
			: base()
		{
			m_grid = grid;
		}

		public DetailGrid Grid
		{
			get
			{
				return m_grid;
			}
		}

		private DetailGrid m_grid;
	}

	/// <summary>
	/// Defines data for the <see cref="GridControl.InitializingNewDataRow"/> Event.
	/// </summary>
	[ CLSCompliant( false ) ]
	public class InitializingNewDataRowEventArgs : EventArgs
	{
		public InitializingNewDataRowEventArgs( DataRow dataRow )
			: base()
		{
			m_dataRow = dataRow;
		}

		public DataRow DataRow
		{
			get
			{
				return m_dataRow;
			}
		}

		private DataRow m_dataRow;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.LeavingEdit"/> event.
	/// </summary>
	public class LeavingEditEventArgs : CancelEventArgs
	{
		/// <summary>
		/// The base constructor leaves Cancel false. CellEditor stays null on this path because
		/// only the control is given.
		/// </summary>
		public LeavingEditEventArgs( Control editorControl, object newValue )
			: base()
		{
			if( editorControl == null )
			{
				throw new ArgumentNullException( "editorControl" );
			}

			m_editorControl = editorControl;
			m_newValue = newValue;
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public LeavingEditEventArgs( ICellEditor editor, object newValue )
			: base()
		{
			if( editor == null )
			{
				throw new ArgumentNullException( "editor" );
			}

			m_editor = editor;
			// The control is taken from the editor itself, so it is never passed in separately on
			// this path.
			m_editorControl = editor.Control;
			m_newValue = newValue;
		}

		/// <summary>
		/// Chains to the control-based constructor for its null check, then records the editor,
		/// which is not checked here.
		/// </summary>
		internal LeavingEditEventArgs( ICellEditor editor, Control editorControl, object newValue )
			: this( editorControl, newValue )
		{
			m_editor = editor;
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public ICellEditor CellEditor
		{
			get
			{
				return m_editor;
			}
		}

		public Control CellEditorControl
		{
			get
			{
				return m_editorControl;
			}
		}

		public object NewValue
		{
			get
			{
				return m_newValue;
			}
			// Settable so a handler can replace the value the caller reads back after the event.
			set
			{
				m_newValue = value;
			}
		}

		private ICellEditor m_editor;
		private object m_newValue;
		private Control m_editorControl;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.QueryGroupKeys"/> event
	/// </summary>
	[ CLSCompliant( false ) ]
	public class QueryGroupKeysEventArgs : EventArgs
	{
		/// <summary>
		/// Both values are kept as passed; handlers read the row and work with the keys object the
		/// caller supplied.
		/// </summary>
		public QueryGroupKeysEventArgs( DataRow dataRow, GroupKeyList groupKeys )
			: base()
		{
			m_dataRow = dataRow;
			m_groupKeys = groupKeys;
		}

		public DataRow DataRow
		{
			get
			{
				return m_dataRow;
			}
		}

		public GroupKeyList GroupKeys
		{
			get
			{
				return m_groupKeys;
			}
		}

		private DataRow m_dataRow;
		private GroupKeyList m_groupKeys;
	}

	/// <summary>
	/// Provides data for <see cref="GridControl.QueryPrintPage"/>.
	/// </summary>
	[ CLSCompliant( false ) ]
	public class QueryPrintPageEventArgs : EventArgs
	{
		/// <summary>
		/// currentPrintingPage is exposed as CurrentPageNumber. IsPageSelected starts at the
		/// caller's value, and a handler may change it for the caller to read back.
		/// </summary>
		public QueryPrintPageEventArgs( PrintPageEventArgs printPageEventArgs, int currentPrintingPage, bool isPageSelected )
			: base()
		{
			m_printPageEventArgs = printPageEventArgs;
			m_isPageSelected = isPageSelected;
			m_currentPageNumber = currentPrintingPage;
		}

		public int CurrentPageNumber
		{
			get
			{
				return m_currentPageNumber;
			}
		}

		public bool IsPageSelected
		{
			get
			{
				return m_isPageSelected;
			}
			set
			{
				m_isPageSelected = value;
			}
		}

		public PrintPageEventArgs PrintPageEventArgs
		{
			get
			{
				return m_printPageEventArgs;
			}
		}

		private bool m_isPageSelected;
		private PrintPageEventArgs m_printPageEventArgs;
		private int m_currentPageNumber;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.RowInserted"/> event.
	/// </summary>
	[ CLSCompliant( false ) ]
	public class RowInsertedEventArgs : EventArgs
	{
		public RowInsertedEventArgs( DataRow dataRow )
			: base()
		{
			m_dataRow = dataRow;
		}

		public DataRow DataRow
		{
			get
			{
				return m_dataRow;
			}
		}

		private DataRow m_dataRow;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.RowValidationError"/> event.
	/// </summary>
	public class RowValidationErrorEventArgs : EventArgs
	{
		/// <summary>
		/// Only the exception comes from the caller; CancelEdit is not a constructor input.
		/// </summary>
		public RowValidationErrorEventArgs( Exception exception )
			: base()
		{
			m_exception = exception;
		}

		public Exception Exception
		{
			get
			{
				return m_exception;
			}
		}

		public bool CancelEdit
		{
			get
			{
				return m_cancelEdit;
			}
			set
			{
				m_cancelEdit = value;
			}
		}

		private Exception m_exception;
		/// <summary>
		/// Starts true, so a handler that leaves CancelEdit alone hands back true.
		/// </summary>
		private bool m_cancelEdit = true;
	}

	/// <summary>
	/// Provides data for the <see cref="GridControl.ValueChanging"/> event.
	/// </summary>
	public class ValueChangingEventArgs : CancelEventArgs
	{
		/// <summary>
		/// Cancel starts false. NewValue starts as the proposed value and can be overwritten by a
		/// handler.
		/// </summary>
		public ValueChangingEventArgs( object newValue )
			: base()
		{
			m_newValue = newValue;
		}

		public object NewValue
		{
			get
			{
				return m_newValue;
			}
			set
			{
				m_newValue = value;
			}
		}

		private object m_newValue;
	}
}
