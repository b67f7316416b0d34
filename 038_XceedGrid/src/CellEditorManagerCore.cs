using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using Xceed.Grid.Editors;
using Xceed.Utils;


namespace Xceed.Grid
{
	// Provides advanced behavior for display of cell editors. It maintains a cache
	// of active editors for cells containing a ICellEditorManager and
	// show/hide editors as the current cell and the cells change. Any user control
	// can be used as long as it is declared as a cell editor
	// via CellEditorFactoryManager.AddCellEditor method and a ICellEditorManager
	// is created for that control. This ICellEditorManager is whats provides addional
	// services like showing an editor when the mouse is over a cell.
	internal class CellEditorManagerCore : IDisposable
	{
		//We keep a reference of the System.Type that we use when we want to
		//return a null type. In Fact, the ModelBinder can't support a null type so
		//we return this one.
		internal static readonly
			Type NullType = typeof(NullClass);

		internal class NullClass
		{
			public NullClass()
			{ }
		}

		internal static readonly
			Type ImageType = typeof(System.Drawing.Image);

		internal static readonly
			Type GridTextBoxType = typeof(Xceed.Grid.Editors.GridTextBox);

		internal static readonly
			Type GridCheckBoxType = typeof(Xceed.Grid.Editors.GridCheckBox);

		internal static readonly
			Type GridDateTimePickerType = typeof(Xceed.Grid.Editors.GridDateTimePicker);

		internal static bool SupportsCellEditorManager( GridControl gridControl )
		{
			if( gridControl != null )
				return gridControl.AllowCellEditorManager;
				
			return Xceed.Grid.Licenser.AllowCellEditorManager;
		}

		//Used when a property is read/writen to.... we need a return value that is not null, otherwise
		//Designer.Serialize receives "Null" for a value.
		private static readonly Object ReplacementCellEditor = new Object();

		internal static CellEditorManager CreateDefaultICellEditorManager( System.Type type )
		{
			CellEditorManager defaultCellEditorManager = null;

			System.Type underlyingNullableType = null;

			if( type != null )	
			{
				underlyingNullableType = Nullable.GetUnderlyingType(type);
			}

			if( underlyingNullableType != null )
				type = underlyingNullableType;

			if( type == SystemTypes.BooleanType )
				defaultCellEditorManager = new CellEditorManager( new GridCheckBox() { BindingContext = new BindingContext() } );
			else if( type == SystemTypes.DateTimeType )
				defaultCellEditorManager = new CellEditorManager( new GridDateTimePicker() { BindingContext = new BindingContext() } );
			else
				defaultCellEditorManager = new CellEditorManager( new GridTextBox() { BindingContext = new BindingContext() } );

			return defaultCellEditorManager;
		}

		internal static CellEditorManager CreateDefaultCellEditorManager( System.Type type, GridControl gridControl )
		{
			CellEditorManager cellEditorManager;

			System.Type underlyingNullableType = null;

			if( type != null )	
			{
				underlyingNullableType = Nullable.GetUnderlyingType(type);
			}

			if( underlyingNullableType != null )
				type = underlyingNullableType;

			if( ( type == SystemTypes.BooleanType ) )
				cellEditorManager = new CheckBoxEditor();
			else if( ( type == SystemTypes.DateTimeType ) )
				cellEditorManager = new DateEditor();
			else if( ( type == SystemTypes.ByteType ) ||
						(type == SystemTypes.DecimalType) ||
						(type == SystemTypes.DoubleType) ||
						(type == SystemTypes.Int16Type) ||
						(type == SystemTypes.Int32Type) ||
						(type == SystemTypes.Int64Type) ||
						(type == SystemTypes.SByteType) ||
						(type == SystemTypes.SingleType) ||
						(type == SystemTypes.UInt16Type) ||
						(type == SystemTypes.UInt32Type) ||
						(type == SystemTypes.UInt64Type) )
				cellEditorManager = new NumericEditor();
			else if( ImageType.IsAssignableFrom( type ) )
				cellEditorManager = null;
			else
				cellEditorManager = new TextEditor();

			return cellEditorManager;
		}

		internal static System.Type GetDefaultIEditorManagerType( System.Type type )
		{

			System.Type underlyingNullableType = null;

			if( type != null )	
			{
				underlyingNullableType = Nullable.GetUnderlyingType(type);
			}

			if( underlyingNullableType != null )
				type = underlyingNullableType;


			System.Type editorManagerType;

			if( ( type == SystemTypes.BooleanType ) )
				editorManagerType = GridCheckBoxType;
			else if( ( type == SystemTypes.DateTimeType ) )
				editorManagerType = GridDateTimePickerType;
			else
				editorManagerType = GridTextBoxType;

			return editorManagerType;
		}
		internal static System.Type GetDefaultEditorManagerType( System.Type type )
		{

			System.Type underlyingNullableType = null;

			if( type != null )	
			{
				underlyingNullableType = Nullable.GetUnderlyingType(type);
			}

			if( underlyingNullableType != null )
				type = underlyingNullableType;


			System.Type editorManagerType;

			if( type == SystemTypes.BooleanType )
				editorManagerType = CheckBoxEditor.CheckBoxEditorType;
			else if( type == SystemTypes.DateTimeType )
				editorManagerType = DateEditor.DateEditorType;
			else if( ( type == SystemTypes.ByteType ) ||
						(type == SystemTypes.DecimalType) ||
						(type == SystemTypes.DoubleType) ||
						(type == SystemTypes.Int16Type) ||
						(type == SystemTypes.Int32Type) ||
						(type == SystemTypes.Int64Type) ||
						(type == SystemTypes.SByteType) ||
						(type == SystemTypes.SingleType) ||
						(type == SystemTypes.UInt16Type) ||
						(type == SystemTypes.UInt32Type) ||
						(type == SystemTypes.UInt64Type) )
				editorManagerType = NumericEditor.NumericEditorType;
			else if( ImageType.IsAssignableFrom( type ) )
				editorManagerType = null;
			else
				editorManagerType = TextEditor.TextEditorType;

			return editorManagerType;
		}

		// We need an hashtable that can compare its keys andvalues instead of
		// comparing references.
		private Hashtable m_allocatedEditors = new Hashtable();

		// We need an hashtable that can compare its keys andvalues instead of
		// comparing references.
		private Hashtable m_allocatedEditorsByControl = new Hashtable();

		// Creates an instance.
		public CellEditorManagerCore( GridControl gridControl )
		{
			if( gridControl == null )
				throw new ArgumentNullException( "gridControl" );

			m_gridControl = gridControl;
			m_unusedCellEditorsManager = new UnusedCellEditorsManager( gridControl );
		}

		// Destroys an instance
		~CellEditorManagerCore()
		{
			this.Dispose( false );
		}

		// Calls Dispose on allocated cells.
		public void Dispose()
		{
			this.Dispose( true );
			GC.SuppressFinalize( this );
		}

		public EditorContainer FocusedEditor
		{
			get
			{
				return m_focusedEditor;
			}
		}

		public void RefreshEditors( Graphics graphics )
		{
			PaintManager paintManager = m_gridControl.PaintManager;

			if( paintManager == null )
				return;

			EditorContainer[] editors = new EditorContainer[ m_allocatedEditors.Count ];
			m_allocatedEditors.Values.CopyTo( editors, 0 );
			Rectangle gridClientRectangle = paintManager.GetGridClientRectangle();

			for( int i = 0; i < editors.Length; i++ )
			{
				EditorContainer editor = editors[ i ];

				if( editor != m_focusedEditor && !this.ShouldShowEditor( editor.Cell, editor.CellEditorManager ) )
				{
					//We need to hide the editor in that case
					this.HideEditor( editor.Cell );
				}
				else
				{
					AdjustBounds( editor, editor.Cell.ClientRectangleToGrid( editor.Cell.DisplayRectangle ), editor.Cell.ClientRectangleToGrid( editor.Cell.ClientRectangle ), graphics, gridClientRectangle );
				}
			}

			// RefreshEditors the actives editors
			this.RefreshEditor( paintManager.FixedHeaderVisibleRows, graphics, gridClientRectangle );
			this.RefreshEditor( paintManager.FixedFooterVisibleRows, graphics, gridClientRectangle );
			this.RefreshEditor( paintManager.BodyVisibleRows, graphics, gridClientRectangle );
		}

		//This function loops through the editors of a row and updates
		// the cell value. It removes unused editors at the same time.
		public void RemoveUnusedEditorAndUpdateValueOfOthers( CellRow row )
		{
			if( row == null )
				throw new ArgumentNullException( "row" );

			// Remove all unused editors.
			CellList cells = row.Cells;
			int cellCount = cells.Count;

			for( int cellIndex = 0; cellIndex < cellCount; cellIndex++ )
			{
				// Get the cell
				Cell cell = cells.GetRawItem( cellIndex ) as Cell;

				if( cell == null )
					continue;

				EditorContainer container = cell.EditorShown;
				if( container != null )
				{
					//check if this is the currently edited cell

					// Is this editor still being used?
					if( ( container != m_focusedEditor ) )
					{
						CellEditorManager manager = container.CellEditorManager;

						//This cell wasn't the cell being edited, so it may need to update
						//its value.

						cell = container.Cell;
						if( this.ShouldShowEditor( cell, manager ) )
						{
							//The editor for this cell should still not needs to stay around, reflect
							//any changes in the cell editor back in the cell value.
							manager.SetControlValue( container.Control, cell );
						}
						else
						{
							//We need to hide the editor in that case
							this.HideEditor( container.Cell );
						}
					}
				}
			}
		}

		//This function removes all the editors from the internal collections,
		//clearing also any references to those editors in the cells.
		public void RemoveAllEditors()
		{
			//Iterate over a copy, since HideEditor removes the editor
			//from the collections.

			foreach( DictionaryEntry entry in m_allocatedEditors.Clone() as Hashtable )
			{
				EditorContainer container = entry.Value as EditorContainer;

				//can't have an editor that isn't assigned to a cell.
				if( container.Cell == null )
					continue;

				this.HideEditor( container.Cell );
			}
		}

		// This remove a single unused editor.
		public void RemoveUnusedEditor( Cell cell )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			EditorContainer container = cell.EditorShown;
			if( container != null )
			{
				//check if this is the currently edited cell
				// Is this editor still being used?
				if( ( container != m_focusedEditor ) && ( !this.ShouldShowEditor( container.Cell, container.CellEditorManager ) ) )
				{
					this.HideEditor( cell );
				}
			}
		}


		// Indicates if an editor should be shown for the selected cell.
		public bool ShouldShowEditor( Cell cell, CellEditorManager cellEditorManager )
		{
			if( cellEditorManager == null )
				return false;

			if( !cellEditorManager.InPlace )
				return false;

			if( !cell.CanBeCurrent || cell.ReadOnly )
				return false;

			Column column = cell.ParentColumn;

			if( column == null )
				return false;

			DataBoundColumn dataBoundColumn = column as DataBoundColumn;

			if( ( dataBoundColumn != null ) && ( dataBoundColumn.ReadOnlyDataSource ) )
				return false;

			CellRow cellRow = cell.ParentRow;

			//The ParentRow can be null when the editor is being asked for
			//a GridTextBox for the File Explorer DropDown (ComboBox)
			if( ( cellRow == null ) || !cellRow.CanBeCurrent )
				return false;

			CellEditorDisplayConditions displayConditions = cell.CellEditorDisplayConditions;

			if( ( ( displayConditions & CellEditorDisplayConditions.CellIsCurrent ) != 0 ) && ( cell == m_gridControl.CurrentCell ) )
				return true;

			if( ( ( displayConditions & CellEditorDisplayConditions.RowIsCurrent ) != 0 ) && ( cell.ParentRow == m_gridControl.CurrentRow ) )
				return true;

			// cell.ParentRow is known to be non-null here because the check above already returned
			// false for a null row.
			if( ( ( displayConditions & CellEditorDisplayConditions.RowIsBeingEdited ) != 0 ) && ( cell.ParentRow.IsBeingEdited ) )
				return true;

			//Other ways of showing an editor only apply when we are using a
			//clone so we don't mess up the rendering of the controls.
			if( cellEditorManager.CreateControlMode == CreateControlMode.ClonedInstance )
			{
				if( ( displayConditions & CellEditorDisplayConditions.Always ) != 0 )
					return true;

				if( ( ( displayConditions & CellEditorDisplayConditions.MouseOverCell ) != 0 ) && ( m_gridControl.LastMouseMoveTarget == cell ) )
					return true;

				if( ( displayConditions & CellEditorDisplayConditions.MouseOverRow ) != 0 )
				{
					//check if the last mouse move target was the actual cell or row.
					VisualGridElement lastMouseMoveTarget = m_gridControl.LastMouseMoveTarget;

					Cell targetCell = lastMouseMoveTarget as Cell;

					if( targetCell != null )
					{
						if( targetCell.ParentRow == cell.ParentRow )
							return true;
					}
					else
					{
						Row targetRow = lastMouseMoveTarget as Row;

						if( ( targetRow != null ) && ( targetRow == cell.ParentRow ) )
							return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// A nested call made while this one runs, for instance through control_Enter when the new
		/// editor takes focus, returns at once. A different focused cell is committed before the
		/// new edit starts, and its validation errors propagate. If the editor cannot be shown, a
		/// row edit started here is cancelled, so the row is left in the state it had before.
		/// </summary>
		public void BeginEdit( Cell cell )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			if( m_inBeginEdit )
				return;

			m_inBeginEdit = true;

			bool beginEditSucceeded = false;

			try
			{
				Cell focusedCell = null;

				if( m_focusedEditor != null )
					focusedCell = m_focusedEditor.Cell;

				if( ( cell == focusedCell ) && ( cell != null ) )
					throw new InvalidOperationException( "An attempt was made to edit a cell that is already being edited." );

				if( cell.ReadOnly )
					throw new InvalidOperationException( "An attempt was made to edit a cell that is readonly." );

				Column column = cell.ParentColumn;

				if( ( column == null ) || ( cell.GetRootGrid() != m_gridControl.RootGrid ) )
					throw new InvalidOperationException( "An attempt was made to edit a cell that does not belong to a grid." );

				DataBoundColumn dataBoundColumn = column as DataBoundColumn;

				if( ( dataBoundColumn != null ) && ( dataBoundColumn.ReadOnlyDataSource ) )
					throw new InvalidOperationException( "An attempt was made to edit a cell whose parent column is linked to a readonly field." );

				if( ( cell != focusedCell ) && ( focusedCell != null ) )
					this.EndEdit( true );

				m_gridControl.CurrentCell = cell;

				// If the row is not already being edited, let's put it in edit mode
				bool rowWasMadeInEditMode = false;

				CellRow row = cell.ParentRow;
				if( ( row != null ) && ( !row.IsBeingEdited ) )
				{
					row.BeginEdit();
					rowWasMadeInEditMode = true;
				}

				try
				{
					cell.BringIntoView();

					if( cell.Bounds.IsEmpty )
						throw new InvalidOperationException( "An attempt was made to edit a cell that is not visible." );

					Graphics graphics = m_gridControl.PaintManager.GetGraphics();

					try
					{
						EditorContainer cellEditor = this.ShowEditor( cell, graphics, m_gridControl.PaintManager.GetGridClientRectangle() );
						FocusEditor( cellEditor );
					}
					finally
					{
						m_gridControl.PaintManager.ReleaseGraphics();
					}

					beginEditSucceeded = true;
				}
				catch
				{
					if( rowWasMadeInEditMode )
						row.CancelEdit();

					throw;
				}
			}
			finally
			{
				m_inBeginEdit = false;
			}

			// EditEntered is raised outside the try/finally, after m_inBeginEdit is cleared, so
			// handlers can start another edit.
			if( ( beginEditSucceeded ) && ( m_focusedEditor != null ) )
			{
				m_focusedEditor.Cell.InvokeEditEntered( EventArgs.Empty );
			}

		}

		/// <summary>
		/// Nested calls return at once. When commit is true, the value is validated, passed through
		/// LeavingEdit, converted and stored. On failure ValidationError is raised, and unless its
		/// handler sets CancelEdit, a GridValidationException is thrown and the editor stays
		/// focused. If the handler sets CancelEdit, the edit ends as not committed. EditLeft is
		/// raised only after a normal exit.
		/// </summary>
		public void EndEdit( bool commit )
		{
			if( m_inEndEdit )
				return;

			if( m_focusedEditor == null )
				throw new InvalidOperationException( "EndEdit cannot be called when no cell is currently being edited." );

			//Make a copy to avoid errors if the FocusedEditor gets set to null while we are still using it.
			EditorContainer focusedEditor = m_focusedEditor;
			Cell cell = focusedEditor.Cell;

			m_inEndEdit = true;

			try
			{
				// If commit is true, trasnfer the editor value(s) to the corresponding cell(s)
				// (Cell values transfer)
				// validate the control and commit the editor value to the cell value
				if( commit )
				{
					Object editValue = null;

					Column column = cell.ParentColumn;
					DetailGrid dg = cell.ParentGrid;

					if( ( column == null ) || ( dg == null ) )
						throw new InvalidOperationException( "An attempt was made to stop editing a cell that does not belong to a grid." );

					Control focusedControl = focusedEditor.Control;
					CellEditorManager cellEditorManager = focusedEditor.CellEditorManager;

					try
					{
						if( !cellEditorManager.Validate( focusedControl, cell ) )
							throw new GridException( "The content of the editor of the cell currently being edited did not validate properly (Validating event) and must stay in edit mode." );

						// When the row does not enforce data types, the editor is asked for an
						// Object, and the value is stored without conversion below.
						Type editValueType = ( cell.ParentRow.EnforceCellDataTypes ) ? column.DataType : SystemTypes.ObjectType;

						editValue = cellEditorManager.GetControlValue( focusedControl, cell, editValueType );

						LeavingEditEventArgs leavingEditEventArgs = new LeavingEditEventArgs( cellEditorManager.CellEditor, focusedControl, editValue );
						cell.OnLeavingEdit( leavingEditEventArgs );
						editValue = leavingEditEventArgs.NewValue;

						// Was value set to Undefined
						if( leavingEditEventArgs.Cancel )
							throw new GridException( "The cell's attempt to leave edit mode has been cancelled." );

						// A null value that the cell rejects with ArgumentException is stored as
						// DBNull instead.
						if( editValue == null )
						{
							try
							{
								cell.Value = editValue;
							}
							catch( ArgumentException )
							{
								cell.Value = DBNull.Value;
							}
						}
						else
						{
                            if (editValue == DBNull.Value)
                            {
                                cell.Value = editValue;
                            }
                            else if (cell.ParentRow.EnforceCellDataTypes && (!column.DataType.IsAssignableFrom(editValue.GetType())))
                            {
                                cell.Value = XceedConvert.ChangeType(editValue, column.DataType, cell.FormatProvider);
                            }
                            else
                            {
                                cell.Value = editValue;
                            }
						}
					}
					catch( Exception ex )
					{
						CellValidationErrorEventArgs errorEventArgs = new CellValidationErrorEventArgs( editValue, ex );
						cell.OnValidationError( errorEventArgs );
						if( !errorEventArgs.CancelEdit )
							throw new GridValidationException( ex );
						commit = false;
					}
				}

				// Make sure to handle case where the cell is not current, but may still be in edit mode.
				// Could be if someone called Grid.EndingEdit.
				if( this.ShouldShowEditor( cell, m_focusedEditor.CellEditorManager ) )
				{
					m_focusedEditor.CellEditorManager.SetControlValue( m_focusedEditor.Control, cell );
					this.FocusEditor( null );
				}
				else
				{
					EditorContainer currentEditor = cell.EditorShown;
					Control currentControl = ( ( currentEditor == null ) ? null : currentEditor.Control );
					this.HideEditor( cell );
					this.FocusEditor( null );

					// The released control is moved off-screen by its size plus 20 pixels so it
					// can no longer receive input while it waits for reuse.
					if( currentControl != null )
						currentControl.Location = new Point( -( currentControl.Width + 20 ), -( currentControl.Height + 20 ) );
				}
			}
			catch( GridValidationException )
			{
				// When commiting a value, and the editor has an invalid content, 
				// make sure to scroll back into view when disclosing the exception to the user. Invalid content 
				// can occur in data grid editors, because there is no validation until we leave the row.
				// The focused editor must NOT be null, because this method returns immediately if that is the case.
				if( ( commit ) && ( !m_gridControl.PaintManager.LayoutSuspended ) && ( m_focusedEditor != null ) )
					m_focusedEditor.Cell.BringIntoView();

				throw;
			}
			finally
			{
				m_inEndEdit = false;
			}

			cell.InvokeEditLeft( new EditLeftEventArgs( commit ) );
			return;
		}

		void RefreshEditor( Xceed.Grid.Collections.VisibleRowList visibleRows, Graphics graphics, Rectangle gridClientRectangle )
		{
			int visibleRowCount = visibleRows.Count;

			for( int i = 0; i < visibleRowCount; i++ )
			{
				Xceed.Grid.Collections.VisibleCellList visibleCells = visibleRows[ i ].VisibleCells;
				int visibleCellCount = visibleCells.Count;

				for( int j = 0; j < visibleCellCount; j++ )
				{
					Cell cell = visibleCells[ j ].Cell;

					// ShowEditor failures are swallowed here so that one bad cell does not stop
					// the refresh of the other cells.
					if( ( cell.EditorShown == null ) && this.ShouldShowEditor( cell, cell.CellEditorManager ) )
					{
						try
						{
							this.ShowEditor( cell, graphics, gridClientRectangle );
						}
						catch
						{ }	
					}
				}
			}
		}

		public EditorContainer GetEditorFromControl( Control control )
		{
			return m_allocatedEditorsByControl[ control ] as EditorContainer;
		}

		/// <summary>
		/// Reuses a pooled editor for the same manager when one exists. Otherwise it creates a
		/// control and throws if the manager returns null. The editor is registered in both tables
		/// and linked to the cell, so ReleaseEditor must undo all three.
		/// </summary>
		EditorContainer AllocateEditor( Cell cell, CellEditorManager cellEditorManager )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			if( cellEditorManager == null )
				throw new ArgumentNullException( "cellEditorManager" );

			//We first check if there is an unused adjacent cell. If there is, reuse it
			//instead of creating a new one.

			EditorContainer container = m_unusedCellEditorsManager.GetUnusedEditor( cellEditorManager );

			if( container != null )
			{
				//Let the manager know on which cell it should work on.
				container.Cell = cell;
			}
			else
			{
				//No unused cell editors available; create a new one.
				Control control = cellEditorManager.CreateControl();

				if( control == null )
					throw new InvalidOperationException( cellEditorManager.GetType().ToString() + " must return a control via its implementation of CreateControl." );

				container = new EditorContainer( m_gridControl, cellEditorManager, control, cell );
			}

			// Each container is used as its own key so it can be removed by reference in
			// ReleaseEditor.
			m_allocatedEditors[ container ] = container;
			m_allocatedEditorsByControl[ container.Control ] = container;

			cell.EditorShown = container;
			return container;
		}

		void ReleaseEditor( EditorContainer editor )
		{
			if( editor == null )
				throw new ArgumentNullException( "editor" );

			m_allocatedEditors.Remove( editor );
			m_allocatedEditorsByControl.Remove( editor.Control );

			editor.Cell.EditorShown = null;
			m_unusedCellEditorsManager.AddUnusedEditor( editor );
		}

		/// <summary>
		/// EnteringEdit may cancel the edit or replace the manager before allocation. The container
		/// stays hidden until its value, parent and bounds are set. Any failure releases it back to
		/// the pool and is rethrown as a GridException.
		/// </summary>
		EditorContainer ShowEditor( Cell cell, Graphics graphics, Rectangle gridClientRectangle )
		{
			EditorContainer editorContainer;

			// Just exit if there is already an editor displayed
			editorContainer = cell.EditorShown;
			if( editorContainer != null )
				return editorContainer;

			// Request the editor for this cell from the Factory
			EnteringEditEventArgs enteringEditEventArgs = new EnteringEditEventArgs( cell.CellEditorManager, false );
			cell.OnEnteringEdit( enteringEditEventArgs );

			if( enteringEditEventArgs.Cancel )
				throw new GridException( "The cell's attempt to enter into edit mode has been cancelled." );

			editorContainer = this.AllocateEditor( cell, enteringEditEventArgs.CellEditorManager );

			// Get the cell editor UI control
			Control control = editorContainer.Control;

			// Hide the control
			editorContainer.Visible = false;

			// Set properties
			try
			{
				CellEditorManager manager = editorContainer.CellEditorManager;

				// Initialize appearance of the editor
				manager.SetControlAppearance( control, cell );

				// Initialize value of the cell 
				try
				{
					manager.SetControlValue( control, cell );
				}
				catch( Exception e )
				{
					throw new GridException( "The current value of the cell cannot be handled by the associated cell editor.", e );
				}

				// The editor container does not tab stop.
				editorContainer.TabStop = false;

				// Make sure the cell is not validated.
				// Cells are validated by the cellContainer class which knows how cells are parent
				// to rows and how to actually cancel edition of the row rather than the cell when
				// validation fails
				editorContainer.CausesValidation = false;

				// Position the cell editor over the cell 
				editorContainer.Parent = m_gridControl;

				this.AdjustBounds( editorContainer, cell.ClientRectangleToGrid( cell.DisplayRectangle ), cell.ClientRectangleToGrid( cell.ClientRectangle ), graphics, gridClientRectangle );
				editorContainer.Visible = true;
				// HideEditor removes this handler, and a pooled control that is shown again gets
				// it once more, so every show must be matched by a hide.
				control.Enter += new EventHandler( control_Enter );

				// Hack on combobox, because DropDown event is not generated on a control hold in a container
				ComboBox combo = control as ComboBox;

				if( combo != null )
					combo.DropDown += new EventHandler( control_DropDown );
			}
			catch( Exception e )
			{
				editorContainer.Visible = false;

				if( editorContainer != null )
					this.ReleaseEditor( editorContainer );

				throw new GridException( "The cell's editor could not be activated.", e );
			}

			// RefreshEditors the UI
			cell.Invalidate();
			return editorContainer;
		}

		/// <summary>
		/// Deactivates the previous editor before the new one is activated. Passing null ends focus
		/// and moves focus back to the grid only if the grid already contains focus, so focus is
		/// not taken from other windows.
		/// </summary>
		void FocusEditor( EditorContainer editor )
		{
			if( m_focusedEditor != null )
			{
				Control focusedControl = m_focusedEditor.Control;
				m_focusedEditor.CellEditorManager.DeactivateControl( focusedControl, m_focusedEditor.Cell );
			}

			if( editor != null )
			{	// Focus on the editor
				Control control = editor.Control;
				editor.CellEditorManager.ActivateControl( control, editor.Cell );
				m_focusedEditor = editor;
				control.Focus();
			}
			else
			{
				m_focusedEditor = editor;

				if( m_gridControl.ContainsFocus )
					m_gridControl.Focus();
			}
		}

		bool ValidateControl( Control control )
		{
			bool succeeded;

			try
			{
				CancelEventArgs validatingEventArgs = new CancelEventArgs();

				// OnValidating is invoked through reflection because it is protected on Control.
				// Any reflection or handler failure counts as success.
				control.GetType().GetMethod( "OnValidating", BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( control, new object[] { validatingEventArgs } );

				succeeded = !validatingEventArgs.Cancel;
			}
			catch
			{
				// Consider it succeeded if the control doesn't support the Validating event.
				succeeded = true;
			}

			return succeeded;
		}

		/// <summary>
		/// The handlers are removed before release so a pooled control does not start an edit on
		/// the old cell.
		/// </summary>
		void HideEditor( Cell cell )
		{
			if( cell == null )
				throw new ArgumentNullException( "cell" );

			EditorContainer editorContainer;

			// Just exit if there isn't an editor displayed
			editorContainer = cell.EditorShown;
			if( editorContainer == null )
				return;

			// RefreshEditors the UI
			cell.Invalidate();

			Control control = editorContainer.Control;
			editorContainer.CausesValidation = false;
			editorContainer.TabStop = false;
			control.Enter -= new EventHandler( control_Enter );

			// Hack on combobox, because DropDown event is not generated on a control hold in a container
			ComboBox combo = control as ComboBox;

			if( combo != null )
				combo.DropDown -= new EventHandler( control_DropDown );

			this.ReleaseEditor( editorContainer );
		}

		/// <summary>
		/// An in-place editor covers the display rectangle and is clipped to the client rectangle.
		/// Any other editor drops below the cell and is flipped left or above when it would leave
		/// the grid. The inner control keeps its full size, offset inside the clipped container.
		/// For example, a 100-wide editor clipped to start 10 pixels in gets the inner X of -10.
		/// </summary>
		void AdjustBounds( EditorContainer editor, Rectangle cellDisplayRectInGridPoint, Rectangle cellClientRectInGridPoint, Graphics graphics, Rectangle gridClientRectangle )
		{
			if( editor == null )
				throw new ArgumentNullException( "editor" );

			Cell cell = editor.Cell;
			CellEditorManager cellEditorManager = editor.CellEditorManager;

			if( ( ( cellClientRectInGridPoint.Width <= 0 ) || ( cellClientRectInGridPoint.Height <= 0 ) ) )
			{
				// The cell is not visible right now
				//
				// Move the editor out of view so that a KeyDown 'VK_RETURN' event won't be processed either.
				editor.Location = new Point( -editor.Width, -editor.Height );
				return;
			}

			Control control = editor.Control;

			// Compute the bounds of the editor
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

				// Fit editor to screen width
				int rightAlignment = cellDisplayRectInGridPoint.Right - editorBounds.Width;
				if( ( editorBounds.Right > gridClientRectangle.Right ) && ( rightAlignment > 0 ) )
					editorBounds.X = rightAlignment;

				// Fit editor to screen height
				int topAlignment = cellDisplayRectInGridPoint.Top - editorBounds.Height;
				if( editorBounds.Bottom > gridClientRectangle.Bottom && topAlignment > 0 )
					editorBounds.Y = topAlignment;
			}

			// Let cellManager calculate Bounds of editor
			cellEditorManager.CalculateEditorBounds( control, cell, ref editorBounds );

			// Clip Editor if in place.
			Rectangle realEditorBounds = editorBounds;

			if( cellEditorManager.InPlace )
				editorBounds.Intersect( cellClientRectInGridPoint );

			// Bounds are compared before they are set so an unchanged layout does not cause a
			// relayout or repaint.
			if( editor.Bounds != editorBounds )
				editor.Bounds = editorBounds;

			// Update bounds of internal control
			realEditorBounds.Location = new Point( realEditorBounds.X - editorBounds.X, realEditorBounds.Y - editorBounds.Y );

			if( control.Bounds != realEditorBounds )
				control.Bounds = realEditorBounds;
		}

		// When a child control has focus and the user interacts with the grid
		// again, the grid regains focus but the editing stops. This has the
		// additional advantage that it doesn't require the control to implement
		// Validating/Validated events.
		void control_Enter( object sender, EventArgs e )
		{
			// Reaching an editor that is not the focused one, by mouse or tab, starts its edit. If
			// that fails, focus returns to the grid so the control does not keep focus outside an
			// edit.
			if( ( m_focusedEditor == null ) || ( m_focusedEditor.Control != sender ) )
			{
				EditorContainer editor = m_allocatedEditorsByControl[ sender ] as EditorContainer;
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

		void control_DropDown( object sender, EventArgs e )
		{
			// Make sure the focused editor is an inplace editor
			if( ( m_focusedEditor != null ) && ( m_focusedEditor.Control == sender ) && ( m_focusedEditor.CellEditorManager.InPlace ) )
				m_focusedEditor.Cell.DelayedRemoveErrorToolTips();
		}

		protected virtual void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( m_allocatedEditors != null )
				{
					foreach( DictionaryEntry entry in m_allocatedEditors )
					{
						EditorContainer editor = entry.Value as EditorContainer;

						// Only cloned controls are owned and disposed here. Other controls are
						// just detached from the container.
						if( editor.CellEditorManager.CreateControlMode == CreateControlMode.ClonedInstance )
							editor.Control.Dispose();

						editor.Controls.Remove( editor.Control );
						editor.Dispose();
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

		private GridControl m_gridControl;

		private UnusedCellEditorsManager m_unusedCellEditorsManager;

		// Only one cell can be edited at any given time
		private EditorContainer m_focusedEditor;

		// prevent re-entrant BeginEdit calls
		private bool m_inBeginEdit;

		// prevent re-entrant EndEdit calls
		private bool m_inEndEdit;
	} // End of CellEditorManagerCore
} // End of namespace Xceed.Grid
