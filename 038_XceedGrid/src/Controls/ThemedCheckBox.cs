/*
 * Paints a check box glyph through the grid's Theme on top of the standard check box painting. The
 * theme comes from an EditorContainer parent when there is one, and otherwise from the system
 * theme. PaintCheckBox builds a CheckBoxUIState from Enabled, CheckState, the live mouse position
 * and buttons, and FlatStyle. It then asks the theme where the glyph belongs and draws it there.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.UI;

namespace Xceed.Grid.Controls
{

  [ToolboxItem( false )]
  public class ThemedCheckBox : CheckBox
  {
    internal ThemedCheckBox()
    {
      // Double buffering avoids flicker between the base paint and the themed glyph drawn over it.
      this.SetStyle( ControlStyles.DoubleBuffer, true );
    }

    internal Theme Theme
    {
      get
      {
        return this.AmbientTheme;
      }
    }

    /// <summary>
    /// Looked up on each access, so moving the box into or out of an EditorContainer changes the
    /// theme at the next paint.
    /// </summary>
    internal Theme AmbientTheme
    {
      get
      {
        if( ( this.Parent != null ) && ( this.Parent is EditorContainer ) )
        {
          EditorContainer container = ( EditorContainer )this.Parent;

          return container.Theme;
        }
        return this.DefaultTheme;
      }
    }

    internal Theme DefaultTheme
    {
      get
      {
        return ThemeCache.System;
      }
    }

    protected override void OnPaint( PaintEventArgs e )
    {
      base.OnPaint( e );

      // The base has already painted the background, so the back color is not filled again.
      this.PaintCheckBox( e.Graphics, false, this.Theme );
    }

    /// <summary>
    /// Also callable with another Graphics and Theme, with paintBackColor true to fill the client
    /// area first. The state comes from the live mouse rather than from events. Disabled takes
    /// priority; a mouse outside the client area gives the plain check state; a held left button
    /// with mouse capture gives Down; otherwise the state is Hot. Unchecked adds no check flag, so
    /// checked and hovered gives Checked | Hot.
    /// </summary>
    internal void PaintCheckBox( Graphics graphics, bool paintBackColor, Theme theme )
    {
      int state = 0;


      if( this.Enabled == false )
      {
        switch( this.CheckState )
        {
        case CheckState.Checked:
          state = CheckBoxUIState.Checked | CheckBoxUIState.Disabled;
          break;
        case CheckState.Indeterminate:
          state = CheckBoxUIState.Mixed | CheckBoxUIState.Disabled;
          break;
        default:
          state = CheckBoxUIState.Disabled;
          break;
        }
      }
      else if( this.ClientRectangle.Contains( this.PointToClient( MousePosition ) ) == false )
      {
        switch( this.CheckState )
        {
        case CheckState.Checked:
          state = CheckBoxUIState.Checked;
          break;
        case CheckState.Indeterminate:
          state = CheckBoxUIState.Mixed;
          break;
        }
      }
      else if( ( MouseButtons == MouseButtons.Left ) && this.Capture )
      {
        switch( this.CheckState )
        {
        case CheckState.Checked:
          state = CheckBoxUIState.Checked | CheckBoxUIState.Down;
          break;
        case CheckState.Indeterminate:
          state = CheckBoxUIState.Mixed | CheckBoxUIState.Down;
          break;
        default:
          state = CheckBoxUIState.Down;
          break;
        }
      }
      else
      {
        switch( this.CheckState )
        {
        case CheckState.Checked:
          state = CheckBoxUIState.Checked | CheckBoxUIState.Hot;
          break;
        case CheckState.Indeterminate:
          state = CheckBoxUIState.Mixed | CheckBoxUIState.Hot;
          break;
        default:
          state = CheckBoxUIState.Hot;
          break;
        }
      }

      Rectangle glyphRectangle = Rectangle.Empty;
      FlatStyle flatStyle = this.FlatStyle;
      Color backColor = this.BackColor;

      Rectangle clientRectangle = this.ClientRectangle;

      if( paintBackColor )
      {
        using( SolidBrush backgroundBrush = new SolidBrush( backColor ) )
        {
          graphics.FillRectangle( backgroundBrush, clientRectangle );
        }
      }

      // Flat and Popup each add a style flag, while Standard and System add none.
      switch( flatStyle )
      {
      case FlatStyle.Flat:
        state |= CheckBoxUIState.Flat;
        break;
      case FlatStyle.Popup:
        state |= CheckBoxUIState.Popup;
        break;
      }

      CheckBoxUIState checkBoxUIState = new CheckBoxUIState( state );

      Rectangle imageRectangle;

      // The glyph position depends on CheckAlign and on right-to-left layout. Only the glyph
      // rectangle is used for painting.
      theme.CalculateCheckBoxRectangles( clientRectangle, checkBoxUIState,
        this.CheckAlign, ( this.RightToLeft == RightToLeft.Yes ),
        out glyphRectangle, out imageRectangle );

      theme.PaintCheckBox( graphics, glyphRectangle, checkBoxUIState,
        this.ForeColor, backColor, this.BackgroundImage, ContentAlignment.MiddleCenter,
        ImageStyle.Stretch, 1.0f );
    }
  }
}
