using System;
using System.Windows.Forms;
using System.Collections;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
	internal class UnusedCellEditorsManager : IDisposable
	{
		#region Constructors & Destructor

		public UnusedCellEditorsManager( GridControl gridControl )
		{
			m_gridControl = gridControl;
			m_editorByManager = new Hashtable( 2 );
		}

		~UnusedCellEditorsManager()
		{
			// Call Dispose with false.  Since we're in the
			// destructor call, the managed resources will be
			// disposed of anyways.
			Dispose( false );
		}

		#endregion

		#region Public Methods

		#region Dispose Method

		public void Dispose()
		{
			// Call the private Dispose( bool ) helper and indicate
			// that we are explicitly disposing
			Dispose( true );

			// Tell the garbage collector to not call this object's
			// finalizer when the object gets collected
			GC.SuppressFinalize( this );
		}

		#endregion Dispose Method

		#region AddUnusedEditor Method

		public void AddUnusedEditor( EditorContainer unusedEditor )
		{
			if( unusedEditor == null )
				throw new ArgumentNullException( "unusedEditor" );

			object cellEditorManagerOrControl = unusedEditor.CellEditorManager;

			if( cellEditorManagerOrControl == null )
				cellEditorManagerOrControl = unusedEditor.Control;

			ArrayList unusedEditors = m_editorByManager[ cellEditorManagerOrControl ] as ArrayList;

			if( unusedEditors == null )
			{
				unusedEditors = new ArrayList( 2 );
				m_editorByManager[ cellEditorManagerOrControl ] = unusedEditors;
			}

			if( !unusedEditors.Contains( unusedEditor ) )
			{
				unusedEditors.Add( unusedEditor );

				if( m_timer == null )
				{
					m_timer = new Timer();
					m_timer.Interval = 1;
					m_timer.Tick += new EventHandler( this.Timer_Tick );
					m_timer.Start();
				}
			}
		}

		#endregion AddUnusedEditor Method

		#region GetUnusedEditor Method

		public EditorContainer GetUnusedEditor( CellEditorManager cellEditorManager )
		{
			ArrayList unusedEditors = m_editorByManager[ cellEditorManager ] as ArrayList;

			if( unusedEditors != null )
			{
				int unusedEditorIndex = unusedEditors.Count - 1;

				if( unusedEditorIndex >= 0 )
				{
					EditorContainer unusedEditor = unusedEditors[ unusedEditorIndex ] as EditorContainer;

					if( unusedEditorIndex == 0 )
					{
						m_editorByManager.Remove( cellEditorManager );
						return unusedEditor;
					}

					// Remove the editor from the pool.
					unusedEditors.RemoveAt( unusedEditorIndex );

					return unusedEditor;
				}
			}

			return null;
		}

		#endregion GetUnusedEditor Method

		#endregion Public Methods

		#region Private Methods And Data

		#region Dispose Method

		private void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Dispose the timer.
				if( m_timer != null )
				{
					m_timer.Dispose();
					m_timer = null;
				}

				// Remove all the unused editors.
				RemoveEditor();
			}
		}

		#endregion Dispose Method

		#region Timer_Tick Method

		private void Timer_Tick( object sender, EventArgs e )
		{
			m_timer.Dispose();
			m_timer = null;

			// Remove all the unused editors.
			RemoveEditor();
		}

		#endregion Tick Event Handler

		#region RemoveEditor Method

		private void RemoveEditor()
		{
			foreach( DictionaryEntry o in m_editorByManager )
			{
				ArrayList editorContainers = o.Value as ArrayList;

				if( editorContainers != null )
				{
					for( int i = editorContainers.Count - 1; i >= 0; i-- )
					{
						EditorContainer editorContainer = editorContainers[ i ] as EditorContainer;

						if( editorContainer != null )
						{
							// Remove the editor's container from the grid control''s collection of controls.
							m_gridControl.Controls.Remove( editorContainer );

							// Remove the contained editor from the collection of controls.
							Control editor = editorContainer.Control;

							if( editor != null )
							{
								// Make sure that the EditorContol will be properly Disposed.
								if( ( editorContainer.CellEditorManager != null )
									&& ( editorContainer.CellEditorManager.CreateControlMode == CreateControlMode.ClonedInstance ) )
								{
									editor.Dispose();
								}

								editorContainer.Controls.Remove( editor );
							}

							editorContainer.Dispose();
						}
					}
				}
			}

			m_editorByManager.Clear();
		}

		#endregion RemoveEditor Method

		#region Private Fields

		private GridControl m_gridControl;
		private Hashtable m_editorByManager;

		private Timer m_timer;

		#endregion Private Fields

		#endregion Private Methods And Data
	}
}
