/*
 * Wraps a DateTimePicker as an in-place grid cell editor, forwarding every ICellEditor member to
 * the nested DateTimePickerCellEditor. Null and DBNull have no date form, so the editor shows them
 * as a displayed but unchecked check box. SetControlValue records the configured ShowCheckBox
 * setting and whether the value was DBNull, which lets GetControlValue restore the setting and
 * return the same kind of empty value, so the two are expected to be called in that order. Editing
 * starts only from a fixed set of keys and never from typed characters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;

namespace Xceed.Grid.Editors
{
  [ToolboxItem( false )]
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class GridDateTimePicker : DateTimePicker, ICellEditor
  {
    /// <summary>
    /// Exposes the protected key and character tests of the base picker to the nested editor.
    /// </summary>
    internal bool InternalIsInputKey( Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    internal bool InternalIsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    private DateTimePickerCellEditor m_cellEditor;

    public GridDateTimePicker()
    {
      m_cellEditor = new DateTimePickerCellEditor( this );
    }

    internal ICellEditor CellEditor
    {
      get { return m_cellEditor; }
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
      get { return m_cellEditor.Control; }
    }

    bool ICellEditor.InPlace
    {
      get { return m_cellEditor.InPlace; }
    }

    bool ICellEditor.HandleActivationClick
    {
      get { return m_cellEditor.HandleActivationClick; }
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
      private GridDateTimePicker m_gridDateTimePicker;
      /// <summary>
      /// ShowCheckBox as configured before SetControlValue may force it on; GetControlValue puts it
      /// back.
      /// </summary>
      private bool m_showCheckBox;

      /// <summary>
      /// Compared by exact equality in IsActivationKey, so modifier bits must match.
      /// </summary>
      private static readonly Keys[] ActivationKeys = new Keys[] {
        Keys.Back | Keys.Space | Keys.Alt,
        Keys.Space };

      private bool m_valueWasDBNull;

      public DateTimePickerCellEditor( GridDateTimePicker gridDateTimePicker )
      {
        m_gridDateTimePicker = gridDateTimePicker;
        m_showCheckBox = m_gridDateTimePicker.ShowCheckBox;
      }

      /// <summary>
      /// Saves ShowCheckBox before changing it. Null and DBNull both show an unchecked check box,
      /// and only DBNull sets the flag. Any other value is checked and converted to DateTime with
      /// the given format provider.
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
          m_gridDateTimePicker.Value = (DateTime)Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.DateTimeType, customFormatProvider );
        }
      }

      /// <summary>
      /// Restores the configured ShowCheckBox first but tests the setting used while editing. If a
      /// check box was shown and is unchecked, the result is DBNull when the original was DBNull
      /// and null otherwise. For example, a DBNull loaded into a picker without a check box shows
      /// one unchecked; if it is left that way, the check box is hidden again and DBNull is
      /// returned.
      /// </summary>
      public object GetControlValue()
      {
        bool backupShowCheckBox = m_gridDateTimePicker.ShowCheckBox;
        m_gridDateTimePicker.ShowCheckBox = m_showCheckBox;

        if( backupShowCheckBox && m_gridDateTimePicker.Checked == false )
        {
          if( m_valueWasDBNull )
            return DBNull.Value;

          return null;
        }

        return m_gridDateTimePicker.Value;
      }

      public void ActivateControl( Cell cell )
      {
      }

      public bool IsActivationKey( Keys keyData )
      {
        return( Array.IndexOf<Keys>( ActivationKeys, keyData ) != -1 );
      }

      public bool IsActivationChar( char charCode )
      {
        // Typing a character never starts editing a date.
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
        get { return m_gridDateTimePicker; }
      }

      public bool InPlace
      {
        get { return true; }
      }

      public bool HandleActivationClick
      {
        get { return true; }
      }

      public int GetFittedWidth()
      {
        return -1;
      }

      public int GetFittedHeight( AutoHeightMode mode )
      {
        // Uses the picker's preferred height with no extra padding.
        return m_gridDateTimePicker.PreferredHeight;
      }
    }
  }
}
