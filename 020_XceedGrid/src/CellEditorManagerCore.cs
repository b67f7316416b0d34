/*
 * Manages the editor controls that a grid lays over its cells. Static helpers choose a default
 * editor, or editor type, from a column's data type. An instance tracks which editors are
 * allocated, which one holds focus, and when each should be visible. Editors are taken from and
 * returned to an UnusedCellEditorsManager pool through AllocateEditor and ReleaseEditor, and two
 * hashtables index the live editors by container and by control. RefreshEditors repositions or
 * hides allocated editors and shows new ones for visible cells; BeginEdit shows and focuses an
 * editor for one cell, and EndEdit writes its value back and clears focus, with flags keeping
 * these two from nesting through focus events.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Utils;

namespace Xceed.Grid
{
	internal class CellEditorManagerCore : IDisposable
	{
		/// <summary>
		/// A given grid decides through its own AllowCellEditorManager setting; with a null grid,
		/// the Licenser setting is used instead.
		/// </summary>
		internal static bool SupportsCellEditorManager( GridControl gridControl )
		{
			if( gridControl != null )
				return gridControl.AllowCellEditorManager;

			return Licenser.AllowCellEditorManager;
		}

		/// <summary>
		/// Wraps a plain control in a CellEditorManager: GridCheckBox for bool, GridDateTimePicker
		/// for DateTime, and GridTextBox for every other type, including a null type. Each control
		/// gets a new BindingContext of its own.
		/// </summary>
		internal static Editors.CellEditorManager CreateDefaultICellEditorManager( Type type )
		{
			Editors.CellEditorManager result;

			// Nullable types are unwrapped first, so int? and int map the same way;
			// GetUnderlyingType returns null for non-nullable types, which leaves type unchanged.
			Type underlyingType = null;
			if( type != null )
				underlyingType = Nullable.GetUnderlyingType( type );

			if( underlyingType != null )
				type = underlyingType;

			if( type == SystemTypes.BooleanType )
			{
				GridCheckBox gridCheckBox = new GridCheckBox();
				gridCheckBox.BindingContext = new BindingContext();

				result = new Editors.CellEditorManager( gridCheckBox );
			}
			else if( ( type == SystemTypes.DateTimeType ) )
			{
				GridDateTimePicker gridDateTimePicker = new GridDateTimePicker();
				gridDateTimePicker.BindingContext = new BindingContext();

				result = new Editors.CellEditorManager( gridDateTimePicker );
			}
			else
			{
				GridTextBox gridTextBox = new GridTextBox();
				gridTextBox.BindingContext = new BindingContext();

				result = new Editors.CellEditorManager( gridTextBox );
			}

			return result;
		}

		/// <summary>
		/// Picks a specialized editor by data type: bool gives CheckBoxEditor, DateTime gives
		/// DateEditor, the eleven built-in numeric types give NumericEditor, any Image-derived type
		/// gives null (no editor), and anything else gives TextEditor. Example: typeof(int?)
		/// unwraps to Int32 and yields a NumericEditor; a null type fails every test, since
		/// IsAssignableFrom(null) is false, and yields a TextEditor.
		/// </summary>
		internal static Editors.CellEditorManager CreateDefaultCellEditorManager( Type type, GridControl gridControl )
		{
			Editors.CellEditorManager result;

			Type underlyingType = null;
			if( type != null )
				underlyingType = Nullable.GetUnderlyingType( type );

			if( underlyingType != null )
				type = underlyingType;

			if( type == SystemTypes.BooleanType )
			{
				result = new Editors.CheckBoxEditor();
			}
			else if( type == SystemTypes.DateTimeType )
			{
				result = new Editors.DateEditor();
			}
			else
				if( type == SystemTypes.ByteType || type == SystemTypes.DecimalType ||
					type == SystemTypes.DoubleType || type == SystemTypes.Int16Type ||
					type == SystemTypes.Int32Type || type == SystemTypes.Int64Type ||
					type == SystemTypes.SByteType || type == SystemTypes.SingleType ||
					type == SystemTypes.UInt16Type || type == SystemTypes.UInt32Type ||
					type == SystemTypes.UInt64Type )
			{
				result = new Editors.NumericEditor();
			}
			else
				if( ImageType.IsAssignableFrom( type ) )
				{
					result = null;
				}
				else
				{
					result = new Editors.TextEditor();
				}

			return result;
		}

		/// <summary>
		/// Returns the control type that CreateDefaultICellEditorManager would wrap, using the same
		/// three-way choice.
		/// </summary>
		internal static Type GetDefaultIEditorManagerType( Type type )
		{
			Type result;

			Type underlyingType = null;
			if( type != null )
				underlyingType = Nullable.GetUnderlyingType( type );

			if( underlyingType != null )
				type = underlyingType;

			if( type == SystemTypes.BooleanType )
			{
				result = GridCheckBoxType;
			}
			else
				if( type == SystemTypes.DateTimeType )
				{
					result = GridDateTimePickerType;
				}
				else
				{
					result = GridTextBoxType;
				}

			return result;
		}

		/// <summary>
		/// Returns the type of the editor CreateDefaultCellEditorManager would create, testing in
		/// the same order, with null for Image types.
		/// </summary>
		internal static Type GetDefaultEditorManagerType( Type type )
		{
			Type result;

			Type underlyingType = null;
			if( type != null )
				underlyingType = Nullable.GetUnderlyingType( type );

			if( underlyingType != null )
				type = underlyingType;

			if( type == SystemTypes.BooleanType )
			{
				result = CheckBoxEditor.CheckBoxEditorType;
			}
			else
				if( type == SystemTypes.DateTimeType )
				{
					result = DateEditor.DateEditorType;
				}
				else
					if( type == SystemTypes.ByteType || type == SystemTypes.DecimalType ||
						type == SystemTypes.DoubleType || type == SystemTypes.Int16Type ||
						type == SystemTypes.Int32Type || type == SystemTypes.Int64Type ||
						type == SystemTypes.SByteType || type == SystemTypes.SingleType ||
						type == SystemTypes.UInt16Type || type == SystemTypes.UInt32Type ||
						type == SystemTypes.UInt64Type )
				{
					result = NumericEditor.NumericEditorType;
				}
				else
					if( ImageType.IsAssignableFrom( type ) )
					{
						result = null;
					}
					else
					{
						result = TextEditor.TextEditorType;
					}

			return result;
		}

		internal static readonly Type NullType = typeof( NullClass );
		internal static readonly Type ImageType = typeof( System.Drawing.Image );
		internal static readonly Type GridTextBoxType = typeof( Xceed.Grid.Editors.GridTextBox );
		internal static readonly Type GridCheckBoxType = typeof( Xceed.Grid.Editors.GridCheckBox );
		internal static readonly Type GridDateTimePickerType = typeof( Xceed.Grid.Editors.GridDateTimePicker );

		private static readonly object ReplacementCellEditor = new object();

		/// <summary>
		/// The grid is required; the unused-editor pool is built for the same grid.
		/// </summary>
		public CellEditorManagerCore( GridControl gridControl )
		{
			if( gridControl == null )
				throw new ArgumentNullException( "gridControl" );

			m_gridControl = gridControl;
			m_unusedCellEditorsManager = new UnusedCellEditorsManager( gridControl );
		}

		/// <summary>
		/// The finalizer passes false, so Dispose(bool) touches no editors or controls on the
		/// finalizer thread.
		/// </summary>
		~CellEditorManagerCore()
		{
			Dispose( false );
		}

		public void Dispose()
		{
			Dispose( true );
			GC.SuppressFinalize( this );
		}

		public EditorContainer FocusedEditor
		{
			get
			{
				return m_focusedEditor;
			}
		}

		/// <summary>
		/// Does nothing when the grid has no PaintManager. Allocated editors that still qualify are
		/// repositioned and the rest are released; the focused editor is always kept. Then each
		/// visible row of the fixed header, fixed footer and body gets editors for cells that need
		/// one.
		/// </summary>
		public void RefreshEditors( Graphics graphics )
		{
			PaintManager paintManager = m_gridControl.PaintManager;

			if( paintManager != null )
			{
				// Works on a copy because HideEditor removes entries from m_allocatedEditors while
				// this loop runs.
				EditorContainer[] allocatedEditors = new EditorContainer[m_allocatedEditors.Count];
				m_allocatedEditors.Values.CopyTo( allocatedEditors, 0 );

				Rectangle gridClientRectangle = paintManager.GetGridClientRectangle();

				for( int i = 0; i < allocatedEditors.Length; i++ )
				{
					EditorContainer editor = allocatedEditors[i];

					if( editor == m_focusedEditor || this.ShouldShowEditor( editor.Cell, editor.CellEditorManager ) )
					{
						// Cell rectangles are converted to grid coordinates: the display rectangle
						// positions the editor and the client rectangle clips it.
						AdjustBounds( editor, editor.Cell.ClientRectangleToGrid( editor.Cell.DisplayRectangle ),
							editor.Cell.ClientRectangleToGrid( editor.Cell.ClientRectangle ), graphics, gridClientRectangle );
					}
					else
					{
						HideEditor( editor.Cell );
					}
				}

				this.RefreshEditor( paintManager.FixedHeaderVisibleRows, graphics, gridClientRectangle );
				this.RefreshEditor( paintManager.FixedFooterVisibleRows, graphics, gridClientRectangle );
				this.RefreshEditor( paintManager.BodyVisibleRows, graphics, gridClientRectangle );
			}
		}

		public void RemoveUnusedEditorAndUpdateValueOfOthers( CellRow row )
		{
			if( row == null )
				throw new ArgumentNullException( "row" );

			// If no editor is currently being shown for a cell, some cells
			// could be using an editor from a different editing cell row.
			// In that case, the editor must now be removed and the value
			// of all other cells verifed.

			// Take a snapshot of all cells of the row to avoid
			// problems with cells than do not belong to the grid
			// anymore (and thus are not in the row anymore).
			CellList cloneCells = row.Cells;

			int cellsCount = cloneCells.Count;

			for( int i = 0; i < cellsCount; i++ )
			{
				// GetRawItem entries that are not Cell instances give null here and are skipped.
				Cell tmpCell = cloneCells.GetRawItem( i ) as Cell;

				if( tmpCell != null )
				{
					EditorContainer editor = tmpCell.EditorShown;

					// Skip the editing cell and any non editor has not yet been allocated
					if( ( editor != null ) && ( editor != m_focusedEditor ) )
					{
						// The cell may not belong to the same row that the snapshot was made on.
						tmpCell = editor.Cell;

						if( this.ShouldShowEditor( tmpCell, editor.CellEditorManager ) )
						{
							// Update the value of the cell in the control
							editor.CellEditorManager.SetControlValue( editor.Control, tmpCell );
						}
						else
						{
							// Remove the control that has a stale value
							HideEditor( editor.Cell );
						}
					}
				}
			}
		}

		/// <summary>
		/// Iterates a clone because HideEditor removes entries from the table. The focused editor
		/// is released too, while m_focusedEditor itself is left as is.
		/// </summary>
		public void RemoveAllEditors()
		{
			Hashtable allocatedEditorsClone = m_allocatedEditors.Clone() as System.Collections.Hashtable;

			foreach( DictionaryEntry entry in allocatedEditorsClone )
			{
				EditorContainer editor = entry.Value as EditorContainer;

				if( editor.Cell != null )
					this.HideEditor( editor.Cell );
			}
		}

		/// <summary>
		/// Releases the cell's editor only when it is not the focused one and ShouldShowEditor no
		/// longer holds for it.
		/// </summary>
		public void RemoveUnusedEditor( Cell cell )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			EditorContainer editor = cell.EditorShown;

			if( ( editor != null ) &&
				( editor != m_focusedEditor ) &&
				!this.ShouldShowEditor( editor.Cell, editor.CellEditorManager ) )
			{
				HideEditor( cell );
			}
		}

		/// <summary>
		/// First rejects managers that are missing or not InPlace, cells that cannot be current or
		/// are read-only, cells without a column, read-only data sources, and rows that are missing
		/// or cannot be current. CellIsCurrent, RowIsCurrent and RowIsBeingEdited then apply to any
		/// manager, but Always, MouseOverCell and MouseOverRow apply only when CreateControlMode is
		/// ClonedInstance. Example: with RowIsCurrent and MouseOverCell set and a manager that is
		/// not cloned, the editor shows only while the cell's row is current.
		/// </summary>
		public bool ShouldShowEditor( Cell cell, Editors.CellEditorManager cellEditorManager )
		{
			// If we don't need a cell editor, stop there
			if( ( cellEditorManager == null ) || ( !cellEditorManager.InPlace ) )
				return false;

			if( !cell.CanBeCurrent || cell.ReadOnly )
				return false;

			Column parentColumn = cell.ParentColumn;

			if( parentColumn == null )
				return false;

			DataBoundColumn dataBoundColumn = parentColumn as DataBoundColumn;

			if( ( dataBoundColumn != null ) && ( dataBoundColumn.ReadOnlyDataSource ) )
				return false;

			CellRow parentRow = cell.ParentRow;

			if( ( parentRow == null ) || ( !parentRow.CanBeCurrent ) )
				return false;

			// If we need a "per cell" cell editor manager we are done
			CellEditorDisplayConditions cellEditorDisplayConditions = cell.CellEditorDisplayConditions;

			if( ( ( cellEditorDisplayConditions & CellEditorDisplayConditions.CellIsCurrent ) != 0 ) &&
				( ReferenceEquals( cell, m_gridControl.CurrentCell ) ) )
				return true;

			if( ( ( cellEditorDisplayConditions & CellEditorDisplayConditions.RowIsCurrent ) != 0 ) &&
				( ReferenceEquals( cell.ParentRow, m_gridControl.CurrentRow ) ) )
				return true;

			if( ( ( cellEditorDisplayConditions & CellEditorDisplayConditions.RowIsBeingEdited ) != 0 ) &&
				( cell.ParentRow.IsBeingEdited ) )
				return true;

			if( cellEditorManager.CreateControlMode == CreateControlMode.ClonedInstance )
			{
				if( ( ( cellEditorDisplayConditions & CellEditorDisplayConditions.Always ) != 0 ) )
					return true;

				if( ( ( cellEditorDisplayConditions & CellEditorDisplayConditions.MouseOverCell ) != 0 ) &&
					( ReferenceEquals( m_gridControl.LastMouseMoveTarget, cell ) ) )
				{
					return true;
				}


				// MouseOverRow matches when the mouse is over any cell of the same row or over the
				// row element itself.
				if( ( ( cellEditorDisplayConditions & CellEditorDisplayConditions.MouseOverRow ) != 0 ) )
				{
					VisualGridElement lastMouseMoveTarget = m_gridControl.LastMouseMoveTarget;
					Cell cellMouseMoveTarget = lastMouseMoveTarget as Cell;

					if( cellMouseMoveTarget != null )
					{
						if( object.ReferenceEquals( cellMouseMoveTarget.ParentRow, cell.ParentRow ) )
							return true;
					}
					else
					{
						Row rowMouseMoveTarget = lastMouseMoveTarget as Row;

						if( ( rowMouseMoveTarget != null ) && ( object.ReferenceEquals( rowMouseMoveTarget, cell.ParentRow ) ) )
							return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// m_inBeginEdit makes nested calls, such as the Enter handler firing while the editor is
		/// being focused, return at once. The cell is checked first. Any other editing cell is then
		/// committed, CurrentCell set, the row put in edit mode if needed, and the editor shown and
		/// focused. EditEntered is raised only after the flag is cleared and only if all of this
		/// succeeded.
		/// </summary>
		public void BeginEdit( Cell cell )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			if( m_inBeginEdit )
				return;

			m_inBeginEdit = true;

			bool entered = false;

			//We want to stop the row from beeing edited in case of error.
			try
			{
				Cell editingCell = null;

				if( m_focusedEditor != null )
					editingCell = m_focusedEditor.Cell;

				// Calling this again for the cell already being edited is an error, not a no-op.
				if( ReferenceEquals( cell, editingCell ) && ( cell != null ) )
					throw new InvalidOperationException( "An attempt was made to edit a cell that is already being edited." );

				if( cell.ReadOnly )
					throw new InvalidOperationException( "An attempt was made to edit a cell that is readonly." );

				Column column = cell.ParentColumn;

				// Comparing root grids rejects cells that are detached or belong to another grid.
				if( ( column == null ) || ( cell.GetRootGrid() != m_gridControl.RootGrid ) )
					throw new InvalidOperationException( "An attempt was made to edit a cell that does not belong to a grid." );

				DataBoundColumn dataBoundColumn = column as DataBoundColumn;

				if( dataBoundColumn != null && dataBoundColumn.ReadOnlyDataSource == true )
					throw new InvalidOperationException( "An attempt was made to edit a cell whose parent column is linked to a readonly field." );

				// The previous cell is committed with EndEdit(true); if that throws, this call
				// leaves before CurrentCell changes.
				if( !ReferenceEquals( cell, editingCell ) && ( editingCell != null ) )
					this.EndEdit( true );

				m_gridControl.CurrentCell = cell;
				// Records whether this call started the row edit, so only an edit begun here is
				// cancelled on failure.
				bool rowBeginEdit = false;
				CellRow cellRow = cell.ParentRow;
				if( cellRow != null && !cellRow.IsBeingEdited )
				{
					cellRow.BeginEdit();

					rowBeginEdit = true;
				}

				try
				{
					cell.BringIntoView();

					// Empty bounds after BringIntoView mean the cell still has no visible area, so
					// editing is refused.
					if( cell.Bounds.IsEmpty )
						throw new InvalidOperationException( "An attempt was made to edit a cell that is not visible." );


					// The paint manager's Graphics is released in the finally block whether
					// ShowEditor succeeds or throws.
					Graphics graphics = m_gridControl.PaintManager.GetGraphics();
					try
					{
						EditorContainer editor = this.ShowEditor( cell, graphics, m_gridControl.PaintManager.GetGridClientRectangle() );
						this.FocusEditor( editor );
					}
					finally
					{
						m_gridControl.PaintManager.ReleaseGraphics();
					}

					entered = true;
				}
				catch
				{
					if( rowBeginEdit )
						cellRow.CancelEdit();

					throw;
				}
			}
			finally
			{
				m_inBeginEdit = false;
			}

			if( entered && m_focusedEditor != null )
				m_focusedEditor.Cell.InvokeEditEntered( EventArgs.Empty );
		}

		/// <summary>
		/// When commit is true, the editor is validated and its value read, typed as the column's
		/// DataType or as object when EnforceCellDataTypes is off. LeavingEdit is raised, and its
		/// handler may replace the value or cancel. The value is then stored in the cell, converted
		/// when needed. Any failure goes to OnValidationError; unless its handler sets CancelEdit,
		/// a GridValidationException leaves the cell in edit mode, and otherwise commit turns false
		/// and editing ends without saving. EditLeft reports the final commit flag.
		/// </summary>
		public void EndEdit( bool commit )
		{
			// m_inEndEdit makes calls that arrive while focus moves during this method return
			// without effect.
			if( m_inEndEdit )
				return;

			// Unlike BeginEdit, calling this with nothing being edited throws instead of
			// returning.
			if( m_focusedEditor == null )
				throw new InvalidOperationException( "EndEdit cannot be called when no cell is currently being edited." );

			EditorContainer container = m_focusedEditor;

			Cell cell = container.Cell;

			m_inEndEdit = true;

			try
			{
				if( commit )
				{
					object value = null;

					Column currentColumn = cell.ParentColumn;
					DetailGrid parentGrid = cell.ParentGrid;

					if( ( currentColumn == null ) || ( parentGrid == null ) )
						throw new InvalidOperationException( "An attempt was made to stop editing a cell that does not belong to a grid." );

					Control editorControl = container.Control;
					Xceed.Grid.Editors.CellEditorManager cellEditorManager = container.CellEditorManager;

					try
					{
						// Verify if manual validation passes
						if( !cellEditorManager.Validate( editorControl, cell ) )
							throw new GridException( "The content of the editor of the cell currently being edited did not validate properly (Validating event) and must stay in edit mode." );

						// We use the current column.DataType when extracting the value from the editor, instead of
						// its cell's dataType, in case an Image is to be set in the cell.
						// If the cell's EnforceCellDataTypes flag is set to false then we force the cell control
						// to return a value of type object
						Type tmpCellValueType = cell.ParentRow.EnforceCellDataTypes ? currentColumn.DataType : SystemTypes.ObjectType;

						value = cellEditorManager.GetControlValue( editorControl, cell, tmpCellValueType );

						// Set the value in the cell
						LeavingEditEventArgs leavingEditEventArgs = new LeavingEditEventArgs( cellEditorManager.CellEditor, editorControl, value );
						// Handlers of LeavingEdit may replace NewValue or set Cancel; both are
						// read back just below.
						cell.OnLeavingEdit( leavingEditEventArgs );

						value = leavingEditEventArgs.NewValue;

						if( leavingEditEventArgs.Cancel )
							throw new GridException( "The cell's attempt to leave edit mode has been cancelled." );

						// Assigning null to a value-typed cell throws ArgumentException, so
						// DBNull.Value is stored instead.
						if( value == null )
						{
							try
							{
								cell.Value = value;
							}
							catch( ArgumentException )
							{
								// This issue appears only if the DataType of the cell is value type.
								cell.Value = DBNull.Value;
							}
						}
						else if( value == DBNull.Value )
						{
							cell.Value = value;
						}
						else if( cell.ParentRow.EnforceCellDataTypes && !currentColumn.DataType.IsAssignableFrom( value.GetType() ) )
						{
							// If editor returns a type that is different from the
							// column datatype, we try to convert it.
							cell.Value = XceedConvert.ChangeType( value, currentColumn.DataType, cell.FormatProvider );
						}
						else
						{
							cell.Value = value;
						}
					}
					catch( Exception e )
					{
						// If the tmpValue was set before the exception the tmpValue may be used or replaced
						//    in OnValidationError before retrying to edit the cell
						CellValidationErrorEventArgs cellValidationErrorEventArgs = new CellValidationErrorEventArgs( value, e );
						// The handler sees the value read so far, which may be null, and can set
						// CancelEdit to abandon the commit instead of staying in edit mode.
						cell.OnValidationError( cellValidationErrorEventArgs );

						if( !cellValidationErrorEventArgs.CancelEdit )
							throw new GridValidationException( e );

						// If exception is not cancelled, cancel the commit so as to re-enter the edit mode
						commit = false;
					}
				}

				// Conditions were modified after the editing mode was entered, hide editor
				if( !this.ShouldShowEditor( cell, m_focusedEditor.CellEditorManager ) )
				{
					// The control is captured before HideEditor clears cell.EditorShown. After
					// focus is dropped, it is moved above and left of the grid by its own width
					// and height plus 20 pixels.
					EditorContainer editorShown = cell.EditorShown;
					Control movedControl = ( editorShown == null ) ? null : editorShown.Control;

					this.HideEditor( cell );
					this.FocusEditor( null );

					if( movedControl != null )
						movedControl.Location = new Point( -movedControl.Width - 20, -movedControl.Height - 20 );
				}
				else
				{
					// An editor that still qualifies is reloaded with the cell's stored value,
					// which may differ from what was typed after conversion, and then simply loses
					// focus.
					m_focusedEditor.CellEditorManager.SetControlValue( m_focusedEditor.Control, cell );

					this.FocusEditor( null );
				}
			}
			catch( GridValidationException )
			{
				// The cell being edited is scrolled back into view unless layout is suspended, and
				// the exception goes on to the caller with editing still on that cell.
				if( ( commit )
					&& ( !m_gridControl.PaintManager.LayoutSuspended )
					&& ( m_focusedEditor != null ) )
				{
					m_focusedEditor.Cell.BringIntoView();
				}

				throw;
			}
			finally
			{
				m_inEndEdit = false;
			}

			// Raised only when no exception escaped, and after m_inEndEdit is cleared.
			cell.InvokeEditLeft( new EditLeftEventArgs( commit ) );
		}

		/// <summary>
		/// Allocates editors only for visible cells that have none and pass ShouldShowEditor.
		/// Exceptions from ShowEditor, such as a cancelled EnteringEdit, are swallowed so one cell
		/// does not stop the refresh of the others.
		/// </summary>
		private void RefreshEditor( VisibleRowList visibleRows, Graphics graphics, Rectangle gridClientRectangle )
		{
			int visibleRowsCount = visibleRows.Count;

			for( int i = 0; i < visibleRowsCount; i++ )
			{
				VisibleCellList visibleCells = visibleRows[i].VisibleCells;

				int visibleCellsCount = visibleCells.Count;

				for( int j = 0; j < visibleCellsCount; j++ )
				{
					VisibleCell visibleCell = visibleCells[j];
					Cell cell = visibleCell.Cell;

					EditorContainer editor = cell.EditorShown;

					if( editor == null )
					{
						if( this.ShouldShowEditor( cell, cell.CellEditorManager ) )
						{
							try
							{
								this.ShowEditor( cell, graphics, gridClientRectangle );
							}
							catch
							{
							}
						}
					}
				}
			}
		}

		public EditorContainer GetEditorFromControl( Control control )
		{
			// Returns null when the control is not one of the allocated editors' controls.
			return m_allocatedEditorsByControl[control] as EditorContainer;
		}

		/// <summary>
		/// Reuses a pooled container for this manager when one exists and creates a new control
		/// otherwise. The editor is then registered in both tables and linked through
		/// cell.EditorShown. A manager whose CreateControl returns null causes an
		/// InvalidOperationException.
		/// </summary>
		private EditorContainer AllocateEditor( Cell cell, Xceed.Grid.Editors.CellEditorManager cellEditorManager )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			if( cellEditorManager == null )
				throw new ArgumentNullException( "cellEditorManager" );

			EditorContainer editor = m_unusedCellEditorsManager.GetUnusedEditor( cellEditorManager );

			if( editor != null )
			{
				editor.Cell = cell;
			}
			else
			{
				Control editorControl = cellEditorManager.CreateControl();

				if( editorControl == null )
					throw new InvalidOperationException(
						cellEditorManager.GetType().ToString() +
						" must return a control via its implementation of CreateControl." );

				editor = new EditorContainer( m_gridControl, cellEditorManager, editorControl, cell );
			}

			// The container is both key and value, so this table works as a set of allocated
			// editors.
			m_allocatedEditors[editor] = editor;
			m_allocatedEditorsByControl[editor.Control] = editor;

			cell.EditorShown = editor;

			return editor;
		}

		/// <summary>
		/// Undoes AllocateEditor: removes the editor from both tables, unlinks its cell and returns
		/// the container to the pool for reuse.
		/// </summary>
		private void ReleaseEditor( EditorContainer editor )
		{
			if( editor == null )
				throw new ArgumentNullException( "editor" );

			m_allocatedEditors.Remove( editor );
			m_allocatedEditorsByControl.Remove( editor.Control );

			editor.Cell.EditorShown = null;

			m_unusedCellEditorsManager.AddUnusedEditor( editor );
		}

		/// <summary>
		/// Returns the cell's existing editor if there is one. Otherwise EnteringEdit may cancel,
		/// which throws a GridException, or swap in another manager. The editor stays invisible
		/// while its appearance, value, parent and bounds are set. Then it is shown, and Enter and,
		/// for combo boxes, DropDown handlers are attached; HideEditor detaches them. Any failure
		/// returns the editor to the pool and wraps the error in a GridException.
		/// </summary>
		private EditorContainer ShowEditor( Cell cell, Graphics graphics, Rectangle gridClientRectangle )
		{
			EditorContainer editor = cell.EditorShown;

			if( editor != null )
				return editor;

			EnteringEditEventArgs enteringEditEventArgs = new EnteringEditEventArgs( cell.CellEditorManager, false );

			cell.OnEnteringEdit( enteringEditEventArgs );

			if( enteringEditEventArgs.Cancel )
				throw new GridException( "The cell's attempt to enter into edit mode has been cancelled." );

			// the enterEditEvent could have changed the cellEditorManager, re-assigning it to be sure
			editor = this.AllocateEditor( cell, enteringEditEventArgs.CellEditorManager );

			Control editorControl = editor.Control;
			editor.Visible = false;

			// Use the editor
			try
			{
				// Setup editor
				Xceed.Grid.Editors.CellEditorManager tmpEditor = editor.CellEditorManager;
				tmpEditor.SetControlAppearance( editorControl, cell );
				try
				{
					tmpEditor.SetControlValue( editorControl, cell );
				}
				catch( Exception e )
				{
					throw new GridException( "The current value of the cell cannot be handled by the associated cell editor.", e );
				}

				// With TabStop off the Tab key skips the editor, and with CausesValidation off,
				// moving focus into it does not raise validation on the control losing focus.
				editor.TabStop = false;
				editor.CausesValidation = false;
				editor.Parent = m_gridControl;
				AdjustBounds( editor, cell.ClientRectangleToGrid( cell.DisplayRectangle ), cell.ClientRectangleToGrid( cell.ClientRectangle ), graphics, gridClientRectangle );
				editor.Visible = true;
				editorControl.Enter += new EventHandler( control_Enter );

				ComboBox comboBox = editorControl as ComboBox;
				if( comboBox != null )
				{
					comboBox.DropDown += new EventHandler( this.control_DropDown );
				}
			}
			catch( Exception e )
			{
				editor.Visible = false;

				if( editor != null )
					ReleaseEditor( editor );

				throw new GridException( "The cell's editor could not be activated.", e );
			}

			cell.Invalidate();

			return editor;
		}

		/// <summary>
		/// The previous editor is always deactivated first. A non-null editor is activated and
		/// focused. With null, focus is cleared, and if it was anywhere inside the grid it moves to
		/// the grid itself.
		/// </summary>
		private void FocusEditor( EditorContainer editor )
		{
			if( m_focusedEditor != null )
			{
				Control editorControl = m_focusedEditor.Control;
				m_focusedEditor.CellEditorManager.DeactivateControl( editorControl, m_focusedEditor.Cell );
			}

			if( editor != null )
			{
				Control editorControl = editor.Control;

				editor.CellEditorManager.ActivateControl( editorControl, editor.Cell );

				// m_focusedEditor is set before Focus() so the Enter handler sees this control as
				// the focused editor and does not start a second BeginEdit.
				m_focusedEditor = editor;

				editorControl.Focus();
			}
			else
			{
				m_focusedEditor = editor;

				if( m_gridControl.ContainsFocus )
					m_gridControl.Focus();
			}
		}

		/// <summary>
		/// Calls the control's protected OnValidating through reflection and reports false only
		/// when a handler set Cancel. Any failure, including a missing method, counts as valid.
		/// </summary>
		private bool ValidateControl( Control control )
		{
			bool result = true;

			try
			{
				System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
				System.Reflection.MethodInfo onValidating = control.GetType().GetMethod( "OnValidating",
					BindingFlags.Instance | BindingFlags.NonPublic );

				onValidating.Invoke( control, new object[] { e } );

				result = !e.Cancel;
			}
			catch
			{
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Does nothing for a cell without an editor. Otherwise it repaints the cell, detaches the
		/// handlers added by ShowEditor and returns the editor to the pool. Removing a new delegate
		/// instance works because delegates compare by target and method.
		/// </summary>
		private void HideEditor( Cell cell )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			EditorContainer editor = cell.EditorShown;

			if( editor == null )
				return;

			// the cell should re-paint itself
			cell.Invalidate();

			Control editorControl = editor.Control;

			editor.CausesValidation = false;
			editor.TabStop = false;

			editorControl.Enter -= new EventHandler( control_Enter );

			ComboBox comboBox = editorControl as ComboBox;

			if( comboBox != null )
				comboBox.DropDown -= new EventHandler( this.control_DropDown );

			ReleaseEditor( editor );
		}

		/// <summary>
		/// A client rectangle with zero or negative size moves the editor just off the grid's
		/// top-left corner. In-place editors take the cell's display rectangle and are clipped to
		/// its client rectangle. Other editors keep their control size and open below the cell,
		/// moving to the cell's right edge or above it when they would overrun the grid and the new
		/// coordinate stays positive. The manager's CalculateEditorBounds gets the final say before
		/// clipping.
		/// </summary>
		private void AdjustBounds(
			EditorContainer editor,
			Rectangle cellDisplayRectInGridPoint,
			Rectangle cellClientRectInGridPoint,
			Graphics graphics,
			Rectangle gridClientRectangle )
		{
			if( editor == null )
				throw new ArgumentNullException( "editor" );

			Cell cell = editor.Cell;
			Editors.CellEditorManager cellEditorManager = editor.CellEditorManager;

			if( cellClientRectInGridPoint.Width <= 0 || cellClientRectInGridPoint.Height <= 0 )
			{
				editor.Location = new Point( -editor.Width, -editor.Height );
				return;
			}

			Control control = editor.Control;
			Rectangle editorBounds;

			if( cellEditorManager.InPlace )
			{
				editorBounds = cellDisplayRectInGridPoint;
			}
			else
			{
				editorBounds = control.Bounds;
				editorBounds.X = cellDisplayRectInGridPoint.X;
				editorBounds.Y = cellDisplayRectInGridPoint.Y + cellDisplayRectInGridPoint.Height;

				// Example: a cell at X=300, Y=100, width 80, height 20, and a 150x120 control
				// start at (300,120). The right edge 450 passes a grid right of 400, so X becomes
				// 380-150=230. The bottom 240 passes a grid bottom of 200, but 100-120=-20 is not
				// positive, so Y stays 120.
				int test = cellDisplayRectInGridPoint.Right - editorBounds.Width;


				if( editorBounds.Right > gridClientRectangle.Right )
				{
					if( test > 0 )
					{
						editorBounds.X = test;
					}
				}

				test = cellDisplayRectInGridPoint.Top - editorBounds.Height;

				if( editorBounds.Bottom > gridClientRectangle.Bottom )
				{
					if( test > 0 )
					{
						editorBounds.Y = test;
					}
				}
			}

			cellEditorManager.CalculateEditorBounds( control, cell, ref editorBounds );

			Rectangle controlDisplayRect = editorBounds;

			if( cellEditorManager.InPlace )
				editorBounds.Intersect( cellClientRectInGridPoint );

			if( ( (Control)editor ).Bounds != editorBounds )
				( (Control)editor ).Bounds = editorBounds;

			// The inner control keeps the unclipped rectangle, placed relative to the clipped
			// container. Example: display (10,50,100,20) clipped to client (12,52,96,16) puts the
			// container at (12,52,96,16) and the control at (-2,-2,100,20), so the clipped margins
			// fall outside the container.
			controlDisplayRect.Location = new Point( controlDisplayRect.X - editorBounds.X, controlDisplayRect.Y - editorBounds.Y );
			if( control.Bounds != controlDisplayRect )
				control.Bounds = controlDisplayRect;
		}

		/// <summary>
		/// Fires when an editor control other than the focused one receives focus, for example by a
		/// mouse click, and starts editing its cell. If BeginEdit throws, focus is sent back to the
		/// grid.
		/// </summary>
		private void control_Enter( object sender, System.EventArgs e )
		{
			if( ( m_focusedEditor == null ) || ( m_focusedEditor.Control != sender ) )
			{
				EditorContainer editor = m_allocatedEditorsByControl[sender] as EditorContainer;

				if( editor != null )
				{
					try
					{
						this.BeginEdit( editor.Cell );
					}
					catch
					{
						m_gridControl.Select();
						m_gridControl.Focus();
					}
				}
			}
		}

		/// <summary>
		/// Acts only for the focused editor's own combo box when its manager is InPlace: opening
		/// the list schedules removal of the cell's error tooltips.
		/// </summary>
		private void control_DropDown( object sender, EventArgs e )
		{
			bool focusedEditor = ( m_focusedEditor != null ) && ( m_focusedEditor.Control == sender );

			if( focusedEditor && m_focusedEditor.CellEditorManager.InPlace )
			{
				m_focusedEditor.Cell.DelayedRemoveErrorToolTips();
			}
		}

		/// <summary>
		/// Only the disposing path does work. Controls of ClonedInstance managers are disposed,
		/// while those of other modes are only removed from their container. Each container is then
		/// disposed, followed by the pool.
		/// </summary>
		protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( m_allocatedEditors != null )
				{
					foreach( DictionaryEntry entry in m_allocatedEditors )
					{
						EditorContainer editorContainer = (EditorContainer)entry.Value;

						if( editorContainer.CellEditorManager.CreateControlMode == CreateControlMode.ClonedInstance )
						{
							editorContainer.Control.Dispose();
						}

						editorContainer.Controls.Remove( editorContainer.Control );
						editorContainer.Dispose();
					}

					m_allocatedEditors = null;
				}

				if( m_unusedCellEditorsManager != null )
				{
					m_unusedCellEditorsManager.Dispose();
					m_unusedCellEditorsManager = null;
				}
			}
		}

		#region class NullClass

		/// <summary>
		/// Marker type whose Type object is exposed as NullType.
		/// </summary>
		internal class NullClass
		{
			public NullClass()
			{
			}
		}

		#endregion

		private GridControl m_gridControl;
		/// <summary>
		/// Allocated editors keyed by the container itself; ReleaseEditor removes entries and
		/// AllocateEditor adds them.
		/// </summary>
		private Hashtable m_allocatedEditors = new Hashtable();
		/// <summary>
		/// Maps each allocated editor's control to its container so event handlers, which only
		/// receive the control, can find it.
		/// </summary>
		private Hashtable m_allocatedEditorsByControl = new Hashtable();
		private UnusedCellEditorsManager m_unusedCellEditorsManager;
		/// <summary>
		/// Editor of the cell currently in edit mode, or null; it changes only through FocusEditor.
		/// </summary>
		private EditorContainer m_focusedEditor;
		private bool m_inBeginEdit;
		private bool m_inEndEdit;
	}
}
