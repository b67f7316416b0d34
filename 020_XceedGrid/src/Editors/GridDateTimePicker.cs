/*
 * Wraps a WinForms DateTimePicker so a grid can use it as an in-place cell editor, sending every
 * ICellEditor call to a private nested editor object. That nested editor turns a null or DBNull
 * cell value into a shown but unchecked check box. Before doing so it saves the control's own
 * ShowCheckBox setting. GetControlValue puts that setting back and turns an unchecked box into
 * null or DBNull again. The nested editor therefore relies on SetControlValue having run before
 * GetControlValue for the same edit.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Runtime.CompilerServices;
using Xceed.Utils;
using Xceed.Editors;

namespace Xceed.Grid.Editors
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  [ToolboxItem( false )]
  public class GridDateTimePicker : DateTimePicker, ICellEditor
  {
    public GridDateTimePicker() : base()
    {
      m_cellEditor = new DateTimePickerCellEditor( this );
    }

    #region ICellEditor Members

    /// <summary>
    /// Created in the constructor and never replaced, so each explicit ICellEditor member can
    /// forward to it without a null check.
    /// </summary>
    private DateTimePickerCellEditor m_cellEditor;

    /// <summary>
    /// Exposes the protected Control.IsInputKey so the nested editor can ask the picker itself. The
    /// explicit ICellEditor.IsInputKey below travels through the nested editor and back to here.
    /// </summary>
    internal bool InternalIsInputKey( Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    internal bool InternalIsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    internal ICellEditor CellEditor
    {
      get
      {
        return m_cellEditor;
      }
    }

    void ICellEditor.SetControlValue( object value, IFormatProvider customFormatProvider )
    {
      m_cellEditor.SetControlValue( value, customFormatProvider );
    }

    object ICellEditor.GetControlValue()
    {
      return m_cellEditor.GetControlValue();
    }

    void ICellEditor.ActivateControl( Cell cell )
    {
      m_cellEditor.ActivateControl( cell );
    }

    bool ICellEditor.IsActivationKey( Keys keyData )
    {
      return m_cellEditor.IsActivationKey( keyData );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      return m_cellEditor.IsActivationChar( charCode );
    }

    bool ICellEditor.IsInputKey( Keys keyData )
    {
      return m_cellEditor.IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return m_cellEditor.IsInputChar( charCode );
    }

    Control ICellEditor.Control
    {
      get
      {
        return m_cellEditor.Control;
      }
    }

    bool ICellEditor.InPlace
    {
      get
      {
        return m_cellEditor.InPlace;
      }
    }

    bool ICellEditor.HandleActivationClick
    {
      get
      {
        return m_cellEditor.HandleActivationClick;
      }
    }

    int ICellEditor.GetFittedWidth()
    {
      return m_cellEditor.GetFittedWidth();
    }

    int ICellEditor.GetFittedHeight( AutoHeightMode mode )
    {
      return m_cellEditor.GetFittedHeight( mode );
    }

    private class DateTimePickerCellEditor : ICellEditor
    {
      /// <summary>
      /// m_showCheckBox holds the caller's ShowCheckBox setting so it can be put back after an
      /// edit. m_valueWasDBNull records which empty value to hand back.
      /// </summary>
      private GridDateTimePicker m_gridDateTimePicker;
      private bool m_showCheckBox;
      private bool m_valueWasDBNull;

      /// <summary>
      /// A key counts as an activation key only when it exactly equals one of these two entries;
      /// modifier combinations are not masked off.
      /// </summary>
      private static readonly Keys[] ActivationKeys = new Keys[]
        {
        Keys.Space | Keys.Alt | Keys.Back,
        Keys.Space
        };

      public DateTimePickerCellEditor( GridDateTimePicker gridDateTimePicker )
      {
        m_gridDateTimePicker = gridDateTimePicker;
        m_showCheckBox = m_gridDateTimePicker.ShowCheckBox;
      }

      /// <summary>
      /// A null or DBNull value forces the check box on and clears it, so an empty date can be
      /// shown. Any other value is converted with XceedConvert.ChangeType using the given provider.
      /// That conversion may throw if the value cannot become a DateTime.
      /// </summary>
      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        m_showCheckBox = m_gridDateTimePicker.ShowCheckBox;
        m_valueWasDBNull = false;

        if( value == null )
        {
          m_gridDateTimePicker.ShowCheckBox = true;
          m_gridDateTimePicker.Checked = false;
        }
        else if( value == DBNull.Value )
        {
          m_gridDateTimePicker.ShowCheckBox = true;
          m_gridDateTimePicker.Checked = false;
          m_valueWasDBNull = true;
        }
        else
        {
          m_gridDateTimePicker.Checked = true;
          m_gridDateTimePicker.Value = (DateTime)XceedConvert.ChangeType( value, SystemTypes.DateTimeType, customFormatProvider );
        }
      }

      /// <summary>
      /// Reads ShowCheckBox before putting back the saved setting, since restoring it could change
      /// the value read. For example, with ShowCheckBox originally false and a DBNull cell, the box
      /// is forced on and unchecked. This method then reads true, restores false and returns
      /// DBNull.Value. If the user checked the box, the picker's Value is returned instead.
      /// </summary>
      public object GetControlValue()
      {
        bool showCheck = m_gridDateTimePicker.ShowCheckBox;
        m_gridDateTimePicker.ShowCheckBox = m_showCheckBox;

        if( showCheck && ( !m_gridDateTimePicker.Checked ) )
        {
          if( m_valueWasDBNull )
            return DBNull.Value;
          else
            return null;
        }
        return m_gridDateTimePicker.Value;
      }

      public void ActivateControl( Cell cell )
      {
      }

      public bool IsActivationKey( Keys keyData )
      {
        return ( Array.IndexOf( GridDateTimePicker.DateTimePickerCellEditor.ActivationKeys, keyData ) != -1 );
      }

      public bool IsActivationChar( char charCode )
      {
        return false;
      }

      public bool IsInputKey( Keys keyData )
      {
        return m_gridDateTimePicker.InternalIsInputKey( keyData );
      }

      public bool IsInputChar( char charCode )
      {
        return m_gridDateTimePicker.InternalIsInputChar( charCode );
      }

      public Control Control
      {
        get
        {
          return m_gridDateTimePicker;
        }
      }

      public bool InPlace
      {
        get
        {
          return true;
        }
      }

      public bool HandleActivationClick
      {
        get
        {
          return true;
        }
      }

      /// <summary>
      /// Returns -1 rather than a measured width; the height below comes from the picker's
      /// PreferredHeight.
      /// </summary>
      public int GetFittedWidth()
      {
        return -1;
      }

      public int GetFittedHeight( AutoHeightMode mode )
      {
        return m_gridDateTimePicker.PreferredHeight;
      }
    }
    #endregion
  }
}
