/*
 * Paints a cell's value by reusing one WinForms control as a stamp. Each paint pushes the value
 * into the control, resizes it to the cell's display rectangle, copies the cell's colors and
 * renders it into the grid's Graphics. Values go first to SettingControlValue handlers and then,
 * if none handled them, into the property named in the constructor through reflection. UserPaint
 * controls are rendered by calling their protected OnPaint; other controls are sent a print
 * message into a bitmap, and child controls are then painted recursively. Because the single
 * control is shared, each paint overwrites the state left by the previous cell.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using Xceed.Utils;
using Xceed.Utils.Win32;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Xceed.Grid.Editors
{
  /// <summary>
  /// Fitted width and height are reported as -1, and any exception while painting makes
  /// PaintCellValue return false.
  /// </summary>
  [EditorBrowsable( EditorBrowsableState.Never )]
  public class ControlViewer : ICellViewer
  {
    // Fields
    private string m_propertyName = string.Empty;
    private Control m_control;
    /// <summary>
    /// Cached result of the control's protected GetStyle(UserPaint); it decides which rendering
    /// path PaintControl takes for the top-level control.
    /// </summary>
    private bool m_userPaint = true;
    /// <summary>
    /// These two flags are cleared when the control's BackColor or ForeColor was set explicitly, so
    /// the control's own color wins over the cell's.
    /// </summary>
    private bool m_useCellBackColor = true;
    private bool m_useCellForeColor = true;
    /// <summary>
    /// Resolved once from propertyName. It is null when the name is empty, and then only event
    /// handlers can supply the value.
    /// </summary>
    private PropertyInfo m_property;
    /// <summary>
    /// Protected OnPaint fetched by reflection; it is looked up only when m_userPaint is true.
    /// </summary>
    private MethodInfo m_onPaintMethod;
    /// <summary>
    /// Set by the first ApplyCellStyle call so the explicit-color check runs once per viewer.
    /// </summary>
    private bool m_ambientnessChecked;
    private static readonly Type PaintEventArgsType = typeof( PaintEventArgs );

    // Methods
    public ControlViewer( Control control, string propertyName )
    {
      if( control == null )
      {
        throw new ArgumentNullException( "control" );
      }
      if( propertyName == null )
      {
        throw new ArgumentNullException( "propertyName" );
      }

      // An empty name is allowed and skips the property lookup. A name the control lacks is
      // rejected here rather than at paint time.
      if( propertyName.Length > 0 )
      {
        this.m_property = control.GetType().GetProperty( propertyName );
        if( this.m_property == null )
        {
          throw new ArgumentException( "A property of the specified name does not exist on the control.", "propertyName" );
        }
      }
      this.m_control = control;
      this.m_propertyName = propertyName;

      try
      {
        // GetStyle is protected, so it is reached by reflection. If that fails for any reason, the
        // control is assumed to paint itself.
        MethodInfo getStyleMethodInfo = this.m_control.GetType().GetMethod( "GetStyle", BindingFlags.NonPublic | BindingFlags.Instance );
        this.m_userPaint = (bool)getStyleMethodInfo.Invoke( this.m_control, new object[] { ControlStyles.UserPaint } );
      }
      catch
      {
        this.m_userPaint = true;
      }

      if( this.m_userPaint )
        this.m_onPaintMethod = this.m_control.GetType().GetMethod( "OnPaint", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance );
    }

    /// <summary>
    /// Returns false when no handler or property took the value, or when anything throws, so no
    /// exception leaves this call.
    /// </summary>
    bool ICellViewer.PaintCellValue( GridPaintEventArgs e, Cell cell )
    {
      try
      {
        SettingControlValueEventArgs args1 = new SettingControlValueEventArgs( cell.Value, cell.FormatProvider );
        this.OnSettingControlValue( args1 );
        if( !args1.Handled )
        {
          return false;
        }
        // The control is painted at the cell's display rectangle.
        this.m_control.Size = e.DisplayRectangle.Size;
        // Colors are applied after resizing and before painting, so the rendered image reflects
        // this cell and not the previous one.
        this.ApplyCellStyle( cell );
        this.PaintControl( this.m_control, this.m_onPaintMethod, this.m_userPaint, e.Graphics, e.DisplayRectangle.Location );

        return true;
      }
      catch
      {
        return false;
      }
    }

    int ICellViewer.GetFittedWidth( Cell cell )
    {
      return -1;
    }

    int ICellViewer.GetFittedHeight( Cell cell, AutoHeightMode mode )
    {
      return -1;
    }

    /// <summary>
    /// For a UserPaint control, OnPaint is invoked directly on a translated and clipped Graphics
    /// inside a container. Any other control prints itself into a bitmap of its own size, which is
    /// drawn at controlLocation.
    /// </summary>
    private void PaintControl( Control control, MethodInfo onPaintMethod, bool userPaint, Graphics graphics, Point controlLocation )
    {
      GraphicsContainer gContainer = null;

      try
      {
        if( userPaint )
        {
          // The container isolates the translate and clip so the finally block can restore the
          // caller's Graphics state.
          gContainer = graphics.BeginContainer();
          graphics.TranslateTransform( controlLocation.X, controlLocation.Y );
          graphics.SetClip( new Rectangle( 0, 0, control.Width, control.Height ), CombineMode.Intersect );

          onPaintMethod.Invoke( control, new object[] { new PaintEventArgs( graphics, new Rectangle( 0, 0, control.Width, control.Height ) ) } );
        }
        else
        {
          using( Bitmap bitmap = new Bitmap( control.Width, control.Height ) )
          {
            using( Graphics controlGraphics = Graphics.FromImage( bitmap ) )
            {
              // The HDC is released in a finally before the bitmap is drawn, because GDI+ cannot
              // use the Graphics while its HDC is held.
              IntPtr gHdc = controlGraphics.GetHdc();
              try
              {
                // Send a WM_PRINT with the appropriate flags.
                Xceed.Utils.Win32.Messages.SendMessage( control.Handle, 791, gHdc.ToInt32(), 30 ); // WM_PRINT wParam, lParam
              }
              finally
              {
                controlGraphics.ReleaseHdc( gHdc );
              }
            }

            graphics.DrawImage( bitmap, controlLocation );
          }
        }

        // Each child is checked for UserPaint on its own and painted recursively at its own
        // Location. A failed lookup falls back to assuming the child paints itself.
        foreach( Control childControl in control.Controls )
        {
          Type childControlType = childControl.GetType();

          try
          {
            MethodInfo getStyleMethodInfo = childControlType.GetMethod( "GetStyle", BindingFlags.NonPublic | BindingFlags.Instance );
            userPaint = (bool)getStyleMethodInfo.Invoke( childControl, new object[] { ControlStyles.UserPaint } );
          }
          catch
          {
            userPaint = true;
          }

          if( userPaint )
          {
            // ExactBinding with the PaintEventArgs signature picks the single-argument OnPaint
            // overload.
            onPaintMethod = childControlType.GetMethod(
              "OnPaint",
              BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.ExactBinding,
              null,
              new Type[] { PaintEventArgsType }, new ParameterModifier[ 0 ] );
          }

          this.PaintControl( childControl, onPaintMethod, userPaint, graphics, childControl.Location );
        }
      }
      finally
      {
        if( gContainer != null )
        {
          graphics.EndContainer( gContainer );
        }
      }

    }

    private void ApplyCellStyle( Cell cell )
    {
      PropertyDescriptor descriptor;
      // Do a one-time ambient check.
      if( !this.m_ambientnessChecked )
      {
        // ShouldSerializeValue is true when the control's color was set explicitly rather than
        // inherited. Such colors are then left alone on every later paint.
        this.m_ambientnessChecked = true;

        // First the BackColor.
        descriptor = TypeDescriptor.GetProperties( this.m_control )[ "BackColor" ];

        if( ( descriptor != null ) && descriptor.ShouldSerializeValue( this.m_control ) )
        {
          this.m_useCellBackColor = false;
        }

        // Now the ForeColor.
        descriptor = TypeDescriptor.GetProperties( this.m_control )[ "ForeColor" ];

        if( ( descriptor != null ) && descriptor.ShouldSerializeValue( this.m_control ) )
        {
          this.m_useCellForeColor = false;
        }
      }

      if( !this.m_useCellBackColor && !this.m_useCellForeColor )
      {
        return;
      }

      StatelessVisualGridElementStyle displayVisualStyle = cell.GetMergedDisplayVisualStyle();

      // Under certain circumstances, it's possible to get an ArgumentException because the
      // style has a transparent color while the control doesn't support transparency.
      // In that case, we make the color opaque (but keep the RGB values).
      try
      {
        if( this.m_useCellBackColor )
        {
          Color backColor = displayVisualStyle.BackColor;

          // Example: a style color with alpha 0, on a control that rejects transparency, is
          // retried as the same RGB at alpha 255.
          try
          {
            this.m_control.BackColor = backColor;
          }
          catch( ArgumentException )
          {
            // Control doesn't support transparency, make the color opaque (but keep the RGB values)
            this.m_control.BackColor = Color.FromArgb( 255, backColor );
          }
        }

        if( this.m_useCellForeColor )
        {
          Color foreColor = displayVisualStyle.ForeColor;

          try
          {
            this.m_control.ForeColor = foreColor;
          }
          catch( ArgumentException )
          {
            // Control doesn't support transparency, make the color opaque (but keep the RGB values)
            this.m_control.ForeColor = Color.FromArgb( 255, foreColor );
          }
        }
      }
      catch( ArgumentException )
      {
      }
    }

    /// <summary>
    /// Handlers run first. The reflection fallback runs only if none of them set Handled and a
    /// property was resolved.
    /// </summary>
    protected virtual void OnSettingControlValue( SettingControlValueEventArgs e )
    {
      if( this.SettingControlValue != null )
      {
        this.SettingControlValue( this, e );
      }

      if( !e.Handled && ( this.m_property != null ) )
      {
        object value = e.Value;

        if( value == null )
        {
          this.m_property.SetValue( this.m_control, null, new object[ 0 ] );
        }
        else if( value == DBNull.Value )
        {
          // DBNull is tried as is; a property that rejects it gets null instead.
          try
          {
            this.m_property.SetValue( this.m_control, DBNull.Value, new object[ 0 ] );
          }
          catch
          {
            this.m_property.SetValue( this.m_control, null, new object[ 0 ] );
          }
        }
        else if( this.m_property.PropertyType.IsAssignableFrom( value.GetType() ) )
        {
          this.m_property.SetValue( this.m_control, value, new object[ 0 ] );
        }
        else
        {
          // Example: an int 42 going to a string property converts to "42" with the event's format
          // provider. A failed conversion throws out to PaintCellValue, which then returns false.
          this.m_property.SetValue( this.m_control, XceedConvert.ChangeType( e.Value, this.m_property.PropertyType, e.CustomFormatProvider ), new object[ 0 ] );
        }
        // Marking Handled tells PaintCellValue to go on and paint the control.
        e.Handled = true;
      }
    }


    // Events
    public event SettingControlValueEventHandler SettingControlValue;


    // Properties
    public Control Control
    {
      get
      {
        return this.m_control;
      }
    }

    public string PropertyName
    {
      get
      {
        return this.m_propertyName;
      }
    }
  }
}
