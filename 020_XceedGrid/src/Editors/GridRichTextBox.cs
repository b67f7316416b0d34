/*
 * Turns a WinForms RichTextBox into a grid cell editor. The control implements ICellEditor
 * explicitly and forwards every member to a private RichTextBoxCellEditor, which keeps a
 * back-reference to the control, so one object is both the control and the editor it reports.
 * Values go in as text, converted with the caller's format provider. They come back as that text,
 * except that a still-empty text turns back into null or DBNull. The editor reports itself as not
 * in place and as not handling the activation click, and it activates on any non-control
 * character.
 */
namespace Xceed.Grid.Editors
{
  ///<summary>
  /// The GridRichTextBox class is a specialized RichTextBox (modified version of the RichTextBox of the .NET framework) that
  /// can be used to edit the content of cells.
  ///</summary>
  [System.ComponentModel.ToolboxItem( false )]
  [System.ComponentModel.EditorBrowsable( System.ComponentModel.EditorBrowsableState.Never )]
  public class GridRichTextBox : System.Windows.Forms.RichTextBox, ICellEditor
  {
    /// <summary>
    /// Sets up a bordered, word-wrapping multiline box with both scroll bars at 250 by 125 pixels;
    /// the nested editor is created last, holding a reference to the configured instance.
    /// </summary>
    public GridRichTextBox()
    {
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.AutoSize = true;
      this.WordWrap = true;
      this.Multiline = true;
      this.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Both;

      this.Width = 250;
      this.Height = 125;

      m_cellEditor = new RichTextBoxCellEditor( this );
    }

    #region SelectOnFocus Property

    [System.ComponentModel.Description( "Indicates if the entire content of the GridRichTextBox should be selected when it gets focus." )]
    [System.ComponentModel.Category( "Behavior" )]
    [System.ComponentModel.DefaultValue( false )]
    public bool SelectOnFocus
    {
      get
      {
        return m_selectOnFocus;
      }

      set
      {
        // Returns early on an unchanged value so SelectOnFocusChanged fires only on a real change.
        if( m_selectOnFocus == value )
          return;

        m_selectOnFocus = value;
        this.OnSelectOnFocusChanged( System.EventArgs.Empty );
      }
    }
    [System.ComponentModel.Category( "Property Changed" )]
    [System.ComponentModel.Description( "Raised when the value of the SelectOnFocus property is changed." )]
    public event System.EventHandler SelectOnFocusChanged;

    bool m_selectOnFocus;
    #endregion SelectOnFocus Property

    protected virtual void OnSelectOnFocusChanged( System.EventArgs e )
    {
      if( this.SelectOnFocusChanged != null )
        this.SelectOnFocusChanged( this, e );
    }

    protected override void OnGotFocus( System.EventArgs e )
    {
      // After the base handling, either selects the whole text or collapses the selection to a
      // caret at its current start, so no earlier partial range stays selected.
      base.OnGotFocus( e );

      if( m_selectOnFocus )
      {
        this.SelectAll();
      }
      else
        this.SelectionLength = 0;
    }

    /// <summary>
    /// Bridges the protected IsInputKey and IsInputChar to internal callers; the nested editor
    /// answers its own IsInputKey and IsInputChar through these two methods.
    /// </summary>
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
    #endregion Internal Interface ICellEditor Members

    RichTextBoxCellEditor m_cellEditor;

    private class RichTextBoxCellEditor : ICellEditor
    {
      public RichTextBoxCellEditor( GridRichTextBox gridRichTextBox )
      {
        m_gridRichTextBox = gridRichTextBox;
      }

      #region ICellEditor Members

      public void SetControlValue( object value, System.IFormatProvider customFormatProvider )
      {
        // Both flags are cleared first so they describe only the latest value. Null and DBNull
        // both show as empty text but are remembered separately; any other value goes through
        // XceedConvert to a string with the given provider.
        m_valueWasNull = false;
        m_valueWasDBNull = false;

        if( value == null )
        {
          m_valueWasNull = true;
          m_gridRichTextBox.Text = string.Empty;
          return;
        }

        if( value == System.DBNull.Value )
        {
          m_valueWasDBNull = true;
          m_gridRichTextBox.Text = string.Empty;
          return;
        }

        m_gridRichTextBox.Text = Xceed.Utils.XceedConvert.ChangeType( value, Xceed.Utils.SystemTypes.StringType, customFormatProvider ) as string;
      }

      public object GetControlValue()
      {
        // The original null kind comes back only while the text is still empty: after
        // SetControlValue(DBNull.Value) an untouched box returns DBNull.Value, typing "abc"
        // returns "abc", and clearing a box that started as "x" returns an empty string because
        // neither flag was set.
        if( m_gridRichTextBox.Text == string.Empty )
        {
          if( m_valueWasNull || m_valueWasDBNull )
          {
            if( m_valueWasDBNull )
              return System.DBNull.Value;

            return null;
          }
        }

        return m_gridRichTextBox.Text;
      }

      public void ActivateControl( Cell cell )
      {
      }

      public bool IsActivationKey( System.Windows.Forms.Keys keyData )
      {
        return false;
      }

      /// <summary>
      /// Any printable character activates, e.g. 'a' gives true and backspace '\b' gives false;
      /// IsActivationKey above answers false for every key.
      /// </summary>
      public bool IsActivationChar( char charCode )
      {
        return !char.IsControl( charCode );
      }

      public bool IsInputKey( System.Windows.Forms.Keys keyData )
      {
        return m_gridRichTextBox.InternalIsInputKey( keyData );
      }

      public bool IsInputChar( char charCode )
      {
        return m_gridRichTextBox.InternalIsInputChar( charCode );
      }

      public System.Windows.Forms.Control Control
      {
        get
        {
          return m_gridRichTextBox;
        }
      }

      public bool InPlace
      {
        get
        {
          return false;
        }
      }

      public bool HandleActivationClick
      {
        get
        {
          return false;
        }
      }

      /// <summary>
      /// No fitted size is measured; both fitting methods return -1 whatever the mode.
      /// </summary>
      public int GetFittedWidth()
      {
        return -1;
      }

      public int GetFittedHeight( AutoHeightMode mode )
      {
        return -1;
      }

      #endregion

      GridRichTextBox m_gridRichTextBox;
      bool m_valueWasNull;
      bool m_valueWasDBNull;
    }

  }
}
