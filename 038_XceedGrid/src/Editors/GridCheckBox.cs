/*
 * Provides a check box that serves a grid both as an in-place editor and as a painter of cell
 * values. Cell values map onto CheckState: true and false become Checked and Unchecked, and null
 * and DBNull become Indeterminate. The nested CheckBoxCellEditor remembers DBNull so that reading
 * back an indeterminate box returns the same kind of empty value. GetEditorDisplayRectangle either
 * fills the cell or places a 13x13 box according to the cell's alignment, and both editing and
 * painting use it. ApplyCellStyle copies the cell's colours and alignment onto the control, but
 * only for properties the user has not set explicitly, which it checks once.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Xceed.Utils;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Validation;

namespace Xceed.Grid.Editors
{
  [EditorBrowsable( EditorBrowsableState.Never )]
  [ToolboxItem( false )]
  public class GridCheckBox : Xceed.Grid.Controls.ThemedCheckBox, ICellEditor, ICellViewer, ICellEditorPositioning
  {
    /// <summary>
    /// Creates the nested editor that does all value conversion; the ICellEditor members below
    /// forward to it.
    /// </summary>
    public GridCheckBox()
    {
      this.FlatStyle = FlatStyle.Flat;

      m_cellEditor = new GridCheckBox.CheckBoxCellEditor( this );
    }

    /// <summary>
    /// When true (the default) the control fills the cell minus a one-pixel margin; when false it
    /// is a 13x13 box placed according to the cell's alignment.
    /// </summary>
    public bool FitToCell
    {
      get
      {
        return m_fitToCell;
      }
      set
      {
        m_fitToCell = value;
      }
    }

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

    #region ICellEditor Members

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

    #endregion ICellEditor Members

    #region ICellEditorPositioning Members

    void ICellEditorPositioning.CalculateEditorBounds( Cell cell, ref Rectangle bounds )
    {
      // The grid's proposed bounds are replaced by the rectangle derived from the cell's bounds
      // and alignment.
      bounds = GetEditorDisplayRectangle( bounds, cell.Alignment );
    }

    ///<summary>
    ///Calculate and return the correct display rectangle for the control.
    ///When FitToCell is false, the control is 13x13 pixels. Depending on the cellAlignment,
    ///the rectangle's X and/or Y values will be adjusted to ensure that
    ///it is shown at the correct location.
    ///</summary>

    private Rectangle GetEditorDisplayRectangle( Rectangle cellDisplayRectangle, ContentAlignment cellAlignment )
    {
      // One pixel is trimmed from each side first, e.g. a 100x20 cell at (0,0) becomes 98x18 at
      // (1,1).
      cellDisplayRectangle.Inflate( -1, -1 );

      if( m_fitToCell )
        return cellDisplayRectangle;
      else
      {
        Rectangle displayRectangle = new Rectangle( cellDisplayRectangle.X, cellDisplayRectangle.Y, 13, 13 );
        // TopLeft and any value not listed leave the box in the top-left corner. E.g. MiddleCenter
        // in a 98x18 area at (1,1) gives X = 1 + (98 - 13) / 2 = 43 and Y = 1 + (18 - 13) / 2 = 3
        // with integer division.
        switch( cellAlignment )
        {
          case ContentAlignment.TopCenter:
            displayRectangle.X = cellDisplayRectangle.X + ( cellDisplayRectangle.Width - displayRectangle.Width ) / 2;
            break;
          case ContentAlignment.TopRight:
            displayRectangle.X = cellDisplayRectangle.Right - displayRectangle.Width;
            break;
          case ContentAlignment.MiddleLeft:
            displayRectangle.Y = cellDisplayRectangle.Y + ( cellDisplayRectangle.Height - displayRectangle.Height ) / 2;
            break;
          case ContentAlignment.MiddleCenter:
            displayRectangle.X = cellDisplayRectangle.X + ( cellDisplayRectangle.Width - displayRectangle.Width ) / 2;
            displayRectangle.Y = cellDisplayRectangle.Y + ( cellDisplayRectangle.Height - displayRectangle.Height ) / 2;
            break;
          case ContentAlignment.BottomCenter:
            displayRectangle.X = cellDisplayRectangle.X + ( cellDisplayRectangle.Width - displayRectangle.Width ) / 2;
            displayRectangle.Y = cellDisplayRectangle.Bottom - displayRectangle.Height;
            break;
          case ContentAlignment.BottomLeft:
            displayRectangle.Y = cellDisplayRectangle.Bottom - displayRectangle.Height;
            break;
          case ContentAlignment.BottomRight:
            displayRectangle.X = cellDisplayRectangle.Right - displayRectangle.Width;
            displayRectangle.Y = cellDisplayRectangle.Bottom - displayRectangle.Height;
            break;
          case ContentAlignment.MiddleRight:
            displayRectangle.X = cellDisplayRectangle.Right - displayRectangle.Width;
            displayRectangle.Y = cellDisplayRectangle.Y + ( cellDisplayRectangle.Height - displayRectangle.Height ) / 2;
            break;
        }

        return displayRectangle;
      }
    }

    #endregion ICellEditorPositioning Members

    #region ICellViewer Members

    bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
    {
      // One control paints every cell: each call loads that cell's value and style into it,
      // resizes it, then paints, so nothing from the previous cell survives. Any exception makes
      // the method return false.
      try
      {
        ((ICellEditor)this).SetControlValue( cell.Value, cell.FormatProvider );
        this.ApplyCellStyle( cell );

        Rectangle displayRectangle;
        displayRectangle = GetEditorDisplayRectangle( e.DisplayRectangle, cell.Alignment );
        // Resizing to the target rectangle makes PaintCheckBox draw at that size; the translation
        // moves the drawing origin to the rectangle's corner, and the finally block undoes it so
        // later painting on the shared Graphics is not shifted.
        this.Size = displayRectangle.Size;

        e.Graphics.TranslateTransform( displayRectangle.X, displayRectangle.Y );
        try
        {
          this.PaintCheckBox( e.Graphics, true, this.Theme );
        }
        finally
        {
          e.Graphics.TranslateTransform( -displayRectangle.X, -displayRectangle.Y );
        }

        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// The viewer reports -1 for both its fitted width and its fitted height.
    /// </summary>
    int ICellViewer.GetFittedWidth( Cell cell )
    {
      return -1;
    }
    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      return -1;
    }

    #endregion ICellViewer Members

    private void ApplyCellStyle( Cell cell )
    {
      // The check for user-set properties runs only on the first call: ShouldSerializeValue
      // reports whether BackColor, ForeColor or CheckAlign was set explicitly, and any that was is
      // left alone for every later cell.
      if( !m_ambientnessChecked )
      {
        m_ambientnessChecked = true;

        PropertyDescriptor property = TypeDescriptor.GetProperties( this )[ "BackColor" ];
        if( property != null )
        {
          if( property.ShouldSerializeValue( this ) )
            m_useCellBackColor = false;
        }

        property = TypeDescriptor.GetProperties( this )[ "ForeColor" ];
        if( property != null )
        {
          if( property.ShouldSerializeValue( this ) )
            m_useCellForeColor = false;
        }

        property = TypeDescriptor.GetProperties( this )[ "CheckAlign" ];
        if( property != null )
        {
          if( property.ShouldSerializeValue( this ) )
            m_useCellAlignment = false;
        }
      }

      // When all three were set by the user there is nothing to copy, so the merged style is never
      // computed.
      if( !m_useCellBackColor && !m_useCellForeColor && !m_useCellAlignment )
        return;

      StatelessVisualGridElementStyle style = cell.GetMergedDisplayVisualStyle();

      try
      {
        if( m_useCellBackColor )
        {
          Color backcolor = style.BackColor;
          // If assigning the colour throws ArgumentException, it is retried with alpha forced to
          // 255, e.g. a half-transparent red becomes opaque red.
          try
          {
            this.BackColor = backcolor;
          }
          catch( ArgumentException )
          {
            this.BackColor = Color.FromArgb( 255, backcolor );
          }
        }

        if( m_useCellForeColor )
        {
          Color forecolor = style.ForeColor;
          try
          {
            this.ForeColor = forecolor;
          }
          catch( ArgumentException )
          {
            this.ForeColor = Color.FromArgb( 255, forecolor );
          }
        }

        // Maps the style's horizontal and vertical alignment to a ContentAlignment, with Default
        // counting as Center on both axes, e.g. Left with Bottom gives BottomLeft and Default with
        // Top gives TopCenter.
        ContentAlignment checkAlignment = ContentAlignment.MiddleCenter;

        switch( style.HorizontalAlignment )
        {
          case HorizontalAlignment.Default:
          case HorizontalAlignment.Center:
            switch( style.VerticalAlignment )
            {
              case VerticalAlignment.Default:
              case VerticalAlignment.Center:
                checkAlignment = ContentAlignment.MiddleCenter;
                break;
              case VerticalAlignment.Top:
                checkAlignment = ContentAlignment.TopCenter;
                break;
              case VerticalAlignment.Bottom:
                checkAlignment = ContentAlignment.BottomCenter;
                break;
            }
            break;
          case HorizontalAlignment.Left:
            switch( style.VerticalAlignment )
            {
              case VerticalAlignment.Default:
              case VerticalAlignment.Center:
                checkAlignment = ContentAlignment.MiddleLeft;
                break;
              case VerticalAlignment.Top:
                checkAlignment = ContentAlignment.TopLeft;
                break;
              case VerticalAlignment.Bottom:
                checkAlignment = ContentAlignment.BottomLeft;
                break;
            }
            break;
          case HorizontalAlignment.Right:
            switch( style.VerticalAlignment )
            {
              case VerticalAlignment.Default:
              case VerticalAlignment.Center:
                checkAlignment = ContentAlignment.MiddleRight;
                break;
              case VerticalAlignment.Top:
                checkAlignment = ContentAlignment.TopRight;
                break;
              case VerticalAlignment.Bottom:
                checkAlignment = ContentAlignment.BottomRight;
                break;
            }
            break;
        }

        // CheckAlign follows the cell only while the user has not set it.
        if( m_useCellAlignment )
          this.CheckAlign = checkAlignment;
      }
      catch( ArgumentException )
      {
        //this could be thrown if you put weird values in the ForeColor or BackColor style properties
      }
    }

    /// <summary>
    /// Converts between cell values and CheckState and answers the grid's key and sizing questions
    /// for the check box.
    /// </summary>
    private class CheckBoxCellEditor : ICellEditor
    {
      public CheckBoxCellEditor( GridCheckBox gridCheckBox )
      {
        m_gridCheckBox = gridCheckBox;
      }

      public void SetControlValue( object value, IFormatProvider customFormatProvider )
      {
        // Only DBNull is remembered: null and DBNull both show as Indeterminate, and this flag
        // lets GetControlValue tell them apart afterwards.
        m_valueWasDBNull = false;

        if( ( value == null ) || ( value == DBNull.Value ) )
        {
          m_gridCheckBox.CheckState = CheckState.Indeterminate;

          if( value == DBNull.Value )
            m_valueWasDBNull = true;

          return;
        }

        // Any other value is converted to bool with the cell's format provider; exceptions from
        // the conversion or the cast are not caught here.
        bool val = (bool)XceedConvert.ChangeType( value,
          SystemTypes.BooleanType, customFormatProvider );

        m_gridCheckBox.CheckState = ( val ? CheckState.Checked : CheckState.Unchecked );
      }
      public object GetControlValue()
      {
        // Checked and Unchecked map to true and false; an indeterminate box returns DBNull if that
        // is what was loaded, and null otherwise.
        CheckState state = m_gridCheckBox.CheckState;
        switch( state )
        {
          case CheckState.Unchecked:
            return false;
          case CheckState.Checked:
            return true;
        }

        // If here, the CheckState is Indeterminate
        if( m_valueWasDBNull )
          return System.DBNull.Value;

        return null;
      }
      public void ActivateControl( Cell cell )
      {
        // Se déplacer ici sinon, la première valeur pour le ForeColor, BackColor et Alignment
        // ne sont pas utilisés.
        m_gridCheckBox.ApplyCellStyle( cell );
      }
      public bool IsActivationKey( Keys keyData )
      {
        // Only Space activates the editor from the keyboard, and no character does.
        return ( keyData == Keys.Space );
      }
      public bool IsActivationChar( char charCode )
      {
        return false;
      }
      public bool IsInputKey( Keys keyData )
      {
        return m_gridCheckBox.InternalIsInputKey( keyData );
      }
      public bool IsInputChar( char charCode )
      {
        return m_gridCheckBox.InternalIsInputChar( charCode );
      }

      public Control Control
      {
        get
        {
          return m_gridCheckBox;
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
      /// Reports the fixed 13-pixel box size for both width and height.
      /// </summary>
      public int GetFittedWidth()
      {
        return 13;
      }
      public int GetFittedHeight( AutoHeightMode mode )
      {
        return 13;
      }

      //Non ICell members
      private GridCheckBox m_gridCheckBox;
      private bool m_valueWasDBNull;
    }

    // Implieds wether or not the GridCheckbox properties which may need to be set from the cell's style
    // have been setted by user code. If they are, then they are considered to be ambiant, and the cell's style's
    // values don't apply.
    private bool m_ambientnessChecked;
    /// <summary>
    /// All three start true; ApplyCellStyle turns each one off once, on its first call, if the
    /// matching property was set explicitly.
    /// </summary>
    private bool m_useCellBackColor = true;
    private bool m_useCellForeColor = true;
    private bool m_useCellAlignment = true;
    /// <summary>
    /// Defaults to filling the cell; setting it false switches both editing and painting to the
    /// 13x13 aligned box.
    /// </summary>
    private bool m_fitToCell = true;
    private GridCheckBox.CheckBoxCellEditor m_cellEditor;
  }
}
