/*
 * Turns a WinForms TextBox into a borderless in-place cell editor. As with the rich text editor,
 * ICellEditor is implemented explicitly and forwarded to a private nested TextBoxCellEditor that
 * holds a back-reference to the control. ICellEditorPositioning shrinks the cell rectangle when
 * there is no border. Each activation may copy the cell's merged font and colours onto the
 * control, except those the control set itself, which is checked once per editor. Left and Right
 * are released at the text's ends and Up and Down always, so the editor does not claim them there.
 */
namespace Xceed.Grid.Editors
{
  ///<summary>
  /// The GridTextBox class is a specialized TextBox (modified version of the TextBox of the .NET framework) that
  /// can be used as a Template Control in the EditorCollection.
  ///</summary>
  [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
  [System.ComponentModel.ToolboxItem( false )]
  public class GridTextBox : System.Windows.Forms.TextBox, ICellEditor, ICellEditorPositioning
  {
    private const System.Windows.Forms.BorderStyle DefaultBorderStyle = System.Windows.Forms.BorderStyle.None;

    public GridTextBox()
    {
      // Starts borderless, fixed in size and without scroll bars, and with Return and Tab not
      // accepted as text.
      this.BorderStyle = System.Windows.Forms.BorderStyle.None;

      this.WordWrap = true;
      this.AutoSize = false;
      this.ScrollBars = System.Windows.Forms.ScrollBars.None;
      this.AcceptsReturn = false;
      this.AcceptsTab = false;

      m_cellEditor = new TextBoxCellEditor( this );
    }

    #region SelectOnFocus Property

    [System.ComponentModel.Description( "Indicates if the entire content of the GridTextBox should be selected when it gets focus." )]
    [System.ComponentModel.Category( "Behavior" )]
    [System.ComponentModel.DefaultValue( true )]
    public bool SelectOnFocus
    {
      get
      {
        return m_selectOnFocus;
      }

      set
      {
        // Skips unchanged values so the event fires only on a real change; the field starts true
        // to match DefaultValue(true).
        if( m_selectOnFocus == value )
          return;

        m_selectOnFocus = value;
        this.OnSelectOnFocusChanged( System.EventArgs.Empty );
      }
    }
    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the SelectOnFocus property is changed." )]
    public event System.EventHandler SelectOnFocusChanged;

    bool m_selectOnFocus = true;
    #endregion SelectOnFocus Property

    protected virtual void OnSelectOnFocusChanged( System.EventArgs e )
    {
      if( this.SelectOnFocusChanged != null )
        this.SelectOnFocusChanged( this, e );
    }

    /// <summary>
    /// Redeclared only to attach DefaultValue(None), which matches the constructor, so the designer
    /// treats a borderless box as the default; reads and writes go straight to the base property.
    /// </summary>
    [System.ComponentModel.DefaultValue( System.Windows.Forms.BorderStyle.None )]
    public new System.Windows.Forms.BorderStyle BorderStyle
    {
      get
      {
        return base.BorderStyle;
      }

      set
      {
        base.BorderStyle = value;
      }
    }

    protected override void OnGotFocus( System.EventArgs e )
    {
      // Uses the same selection rule that SetControlValue applies when a value is loaded: all text
      // selected, or the selection collapsed.
      base.OnGotFocus( e );

      if( m_selectOnFocus )
      {
        this.SelectAll();
      }
      else
        this.SelectionLength = 0;
    }

    internal bool InternalIsInputKey( System.Windows.Forms.Keys keyData )
    {
      return this.IsInputKey( keyData );
    }

    internal bool InternalIsInputChar( char charCode )
    {
      return this.IsInputChar( charCode );
    }

    #region Internal Interface ICellEditor Members

    internal ICellEditor CellEditor
    {
      get
      {
        return m_cellEditor;
      }
    }

    void ICellEditor.SetControlValue( object value, System.IFormatProvider customFormatProvider )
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

    bool ICellEditor.IsActivationKey( System.Windows.Forms.Keys keyData )
    {
      return m_cellEditor.IsActivationKey( keyData );
    }

    bool ICellEditor.IsActivationChar( char charCode )
    {
      return m_cellEditor.IsActivationChar( charCode );
    }

    bool ICellEditor.IsInputKey( System.Windows.Forms.Keys keyData )
    {
      return m_cellEditor.IsInputKey( keyData );
    }

    bool ICellEditor.IsInputChar( char charCode )
    {
      return m_cellEditor.IsInputChar( charCode );
    }

    System.Windows.Forms.Control ICellEditor.Control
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
    #endregion

    void ICellEditorPositioning.CalculateEditorBounds( Cell cell, ref System.Drawing.Rectangle bounds )
    {
      // Example with no border: a cell rectangle at (10, 20) sized 100 by 30 becomes (13, 21)
      // sized 93 by 28; any other border style leaves the rectangle as given.
      if( this.BorderStyle == System.Windows.Forms.BorderStyle.None )
      {
        // Decrease the height by 2 pixels for the top and bottom border
        bounds.Y++;
        bounds.Height -= 2;

        // Move the X by 3 for the left border and decrease the width by 7 to allow 4 for the right borders
        bounds.X += 3;

        // Inside the .NET WindowsForm, there is a default horizontal border part of 4 pixels
        bounds.Width -= 7;
      }
    }

    TextBoxCellEditor m_cellEditor;

    private class TextBoxCellEditor : ICellEditor
    {
      public TextBoxCellEditor( GridTextBox textBox )
      {
        m_textBox = textBox;
      }

      #region ICellEditor Members

      public void SetControlValue( object value, System.IFormatProvider customFormatProvider )
      {
        // Resets the null flags, shows null and DBNull as empty text, and converts anything else
        // to a string; the cast throws InvalidCastException if the conversion yields another type.
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == null )
        {
          m_valueWasNull = true;
          m_textBox.Text = string.Empty;
        }
        else if( value == System.DBNull.Value )
        {
          m_valueWasDBNull = true;
          m_textBox.Text = string.Empty;
        }
        else
        {
          m_textBox.Text = ( string )Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.StringType, customFormatProvider );
        }

        // The OnGotFocus selection rule is applied here too, so a newly loaded value starts fully
        // selected or unselected even when focus does not change.
        if( m_textBox.SelectOnFocus )
          m_textBox.SelectAll();
        else
          m_textBox.SelectionLength = 0;
      }

      public object GetControlValue()
      {
        // A still-empty text reverts to the remembered null kind (DBNull.Value first, then null);
        // otherwise the text itself is returned, so clearing a cell that held a value yields an
        // empty string.
        if( m_textBox.Text == string.Empty )
        {
          if( m_valueWasDBNull || m_valueWasNull )
          {
            if( m_valueWasDBNull )
              return System.DBNull.Value;

            return null;
          }
        }

        return m_textBox.Text;
      }

      public void ActivateControl( Cell cell )
      {
        // Only on the first activation: each of BackColor, ForeColor and Font for which
        // ShouldSerializeValue reports a set value stops being taken from the cell. The result
        // holds for the editor's lifetime, so setting those properties later is not picked up.
        if( m_ambientnessChecked == false )
        {
          m_ambientnessChecked = true;

          System.ComponentModel.PropertyDescriptor cabPropertyDescriptor;

          cabPropertyDescriptor = System.ComponentModel.TypeDescriptor.GetProperties( m_textBox )[ "BackColor" ];
          if( ( cabPropertyDescriptor != null ) && ( cabPropertyDescriptor.ShouldSerializeValue( m_textBox ) == true ) )
            m_useCellBackColor = false;

          cabPropertyDescriptor = System.ComponentModel.TypeDescriptor.GetProperties( m_textBox )[ "ForeColor" ];
          if( ( cabPropertyDescriptor != null ) && ( cabPropertyDescriptor.ShouldSerializeValue( m_textBox ) == true ) )
            m_useCellForeColor = false;

          cabPropertyDescriptor = System.ComponentModel.TypeDescriptor.GetProperties( m_textBox )[ "Font" ];
          if( ( cabPropertyDescriptor != null ) && ( cabPropertyDescriptor.ShouldSerializeValue( m_textBox ) == true ) )
            m_useCellFont = false;
        }

        // When all three belong to the control there is nothing to copy, so the merged style is
        // not even computed.
        if( ( m_useCellBackColor == false ) && ( m_useCellForeColor == false ) && ( m_useCellFont == false ) )
          return;

        StatelessVisualGridElementStyle elementStyle = cell.GetMergedDisplayVisualStyle();

        // An ArgumentException while assigning the font is ignored and the previous font stays.
        try
        {
          if( m_useCellFont && ( elementStyle.Font != null ) )
            m_textBox.Font = elementStyle.Font;
        }
        catch( System.ArgumentException )
        { }

        try
        {
          if( m_useCellBackColor )
          {
            System.Drawing.Color cellBackColor = elementStyle.BackColor;

            // A colour the control rejects with ArgumentException, such as a partly transparent
            // back colour, is retried with the same red, green and blue at alpha 255; if that also
            // fails, the outer catch drops it and the old colour stays.
            try
            {
              m_textBox.BackColor = cellBackColor;
            }
            catch( System.ArgumentException )
            {
              m_textBox.BackColor = System.Drawing.Color.FromArgb( 255, cellBackColor );
            }
          }

          if( m_useCellForeColor )
          {
            System.Drawing.Color cellForeColor = elementStyle.ForeColor;

            // Same opaque retry as for the back colour.
            try
            {
              m_textBox.ForeColor = cellForeColor;
            }
            catch( System.ArgumentException )
            {
              m_textBox.ForeColor = System.Drawing.Color.FromArgb( 255, cellForeColor );
            }
          }
        }
        catch( System.ArgumentException )
        { }
      }

      public bool IsActivationKey( System.Windows.Forms.Keys keyData )
      {
        return false;
      }

      public bool IsActivationChar( char charCode )
      {
        // Any non-control character activates, while IsActivationKey answers false for every key.
        return !char.IsControl( charCode );
      }

      public bool IsInputKey( System.Windows.Forms.Keys keyData )
      {
        // Make sure Up and Down arrow keys always navigates away from the editor, even for a multiple-line TextBox.
        if( ( keyData == System.Windows.Forms.Keys.Up ) || ( keyData == System.Windows.Forms.Keys.Down ) )
          return false;

        // if no selection, don't capture if at ends of string.
        if( m_textBox.SelectionLength == 0 )
        {
          // Example: with text "abc" and the caret at 0, Left returns false; with the caret at 3,
          // Right returns false; with any text selected, both fall through to the TextBox's own
          // answer.
          if( ( keyData == System.Windows.Forms.Keys.Left ) && ( m_textBox.SelectionStart == 0 ) )
            return false;

          if( ( keyData == System.Windows.Forms.Keys.Right ) && ( m_textBox.SelectionStart >= m_textBox.TextLength ) )
            return false;
        }

        return m_textBox.InternalIsInputKey( keyData );
      }

      public bool IsInputChar( char charCode )
      {
        return m_textBox.InternalIsInputChar( charCode );
      }

      public System.Windows.Forms.Control Control
      {
        get
        {
          return m_textBox;
        }
      }

      public bool InPlace
      {
        // Unlike the rich text editor, this one reports itself in place and as handling the
        // activation click.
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

      public int GetFittedWidth()
      {
        // Both fitting methods return -1 without measuring.
        return -1;
      }

      public int GetFittedHeight( AutoHeightMode mode )
      {
        return -1;
      }

      #endregion

      /// <summary>
      /// Set once the control's explicit appearance has been inspected; the three m_useCell flags
      /// start true and are only ever cleared.
      /// </summary>
      bool m_ambientnessChecked;
      GridTextBox m_textBox;
      bool m_valueWasNull;
      bool m_valueWasDBNull;
      bool m_useCellBackColor = true;
      bool m_useCellForeColor = true;
      bool m_useCellFont = true;
    }
  }
}
