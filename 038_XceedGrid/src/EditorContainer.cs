/*
 * Wraps a single editor control for a cell. The constructor validates its arguments, creates the
 * control, gives it the grid's BindingContext and adds it as the only child, and the container
 * itself stays out of the tab order. Tab and Shift+Tab move between the editor's child controls.
 * The container's accessibility object reports the current cell's accessibility object as its
 * parent.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;
using Xceed.UI;
using Xceed.Grid.Editors;

namespace Xceed.Grid
{
  internal class EditorContainer : ThemedContainerControl
  {
    public EditorContainer( GridControl gridControl, CellEditorManager cellEditorManager, Control control, Cell cell )
    {
      if( gridControl == null )
        throw new ArgumentNullException( "gridControl" );

      if( cellEditorManager == null )
        throw new ArgumentNullException( "cellEditorManager" );

      if( control == null )
        throw new ArgumentNullException( "control" );

      if( cell == null )
        throw new ArgumentNullException( "cell" );

      m_gridControl = gridControl;
      m_cellEditorManager = cellEditorManager;
      m_control = control;

      // The control is created and given the grid's BindingContext before it is added, so it binds
      // through the same BindingContext as the grid.
      control.CreateControl();
      // Propagate the GridControl's BindingContext
      control.BindingContext = gridControl.BindingContext;

      this.Controls.Add( control );
      this.TabStop = false;
      m_cell = cell;
    }

    public GridControl gridControl
    {
      get
      {
        return m_gridControl;
      }
    }

    public CellEditorManager CellEditorManager
    {
      get
      {
        return m_cellEditorManager;
      }
    }

    public Control Control
    {
      get
      {
        return m_control;
      }
    }

    public Cell Cell
    {
      get
      {
        return m_cell;
      }

      // The cell can be reassigned after construction, and the accessibility parent follows the
      // new value.
      set
      {
        m_cell = value;
      }
    }

    // We must block Tab keys since the EditorContainer does not allow its
    // child controls to get focus.

    [ SecurityPermission( SecurityAction.InheritanceDemand, UnmanagedCode = true ) ]
    [ SecurityPermission( SecurityAction.LinkDemand, UnmanagedCode = true ) ]
    protected override bool ProcessCmdKey( ref Message msg, Keys keyData )
    {
      // Only plain Tab and Shift+Tab are handled: Tab moves forward and Shift+Tab moves backward
      // among tab-stop controls, nested ones included, without wrapping.
      if( ( keyData == Keys.Tab ) || ( keyData == ( Keys.Tab | Keys.Shift ) ) )
      {
        // When no next control gets selected, for example at the last control, the key falls
        // through to the base handling.
        if( this.SelectNextControl( this.ActiveControl, ( keyData == Keys.Tab ), true, true, false ) )
          return true;
      }

      return base.ProcessCmdKey( ref msg, keyData );
    }

    protected override AccessibleObject CreateAccessibilityInstance()
    {
      return new EditorContainerAccessibleObject( this );
    }

    private class EditorContainerAccessibleObject : Control.ControlAccessibleObject
    {
      public EditorContainerAccessibleObject( EditorContainer editorContainer )
        : base( editorContainer )
      {
      }

      public new EditorContainer Owner
      {
        get
        {
          return base.Owner as EditorContainer;
        }
      }

      public override AccessibleObject Parent
      {
        get
        {
          // Without a cell there is no accessibility parent.
          if( this.Owner.m_cell != null )
            return this.Owner.m_cell.AccessibilityObject;

          return null;
        }
      }

    }

    #region Private Fields

    private GridControl    m_gridControl;
    private CellEditorManager m_cellEditorManager;
    private Control m_control;
    private Cell m_cell;

    #endregion Private Fields
  }
}
