/*
 * Contracts through which the grid plugs in cell editors and viewers and lets an accessible object
 * navigate among its children. The editor and viewer interfaces are hidden from code completion.
 * ICellEditorPositioning is also marked obsolete with error set to false, so using it only warns
 * at compile time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Xceed.Grid
{
  /// <summary>
  /// Internal, so only this assembly can implement it.
  /// </summary>
  internal interface IAccessibleChildNavigationSupport
  {
    AccessibleObject ChildNavigate( AccessibleObject child, AccessibleNavigation navdir );
  }

  [EditorBrowsable( EditorBrowsableState.Never )]
  public interface ICellEditor
  {
    Control Control { get; }

    bool InPlace { get; }

    bool HandleActivationClick { get; }

    void SetControlValue( object value, IFormatProvider customFormatProvider );
    object GetControlValue();
    void ActivateControl( Cell cell );
    bool IsActivationKey( Keys keyData );
    bool IsActivationChar( char charCode );
    bool IsInputKey( Keys keyData );
    bool IsInputChar( char charCode );
    int GetFittedWidth();
    int GetFittedHeight( AutoHeightMode mode );
  }

  [Obsolete( "The ICellEditorPositioning interface is obsolete and has been replaced by the CellEditorManager class.", false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public interface ICellEditorPositioning
  {
    [EditorBrowsable( EditorBrowsableState.Never )]
    void CalculateEditorBounds( Cell cell, ref Rectangle bounds );
  }

  [EditorBrowsable( EditorBrowsableState.Never )]
  public interface ICellViewer
  {
    bool PaintCellValue( GridPaintEventArgs e, Cell cell );
    int GetFittedWidth( Cell cell );
    int GetFittedHeight( Cell cell, AutoHeightMode mode );
  }
}
