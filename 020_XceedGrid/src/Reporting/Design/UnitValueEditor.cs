/*
 * A modal property-grid editor for integer lengths in hundredths of an inch. It opens
 * UnitValueForm with the current value and returns the form's Value only when the user confirms
 * with OK.
 */
using System;
using System.Drawing.Design;
using System.ComponentModel;

namespace Xceed.Grid.Reporting.Design
{
  internal class UnitValueEditor : System.Drawing.Design.UITypeEditor
  {
    public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
    {
      object v = value;

      // Values that are not int, and cancelled dialogs, return the incoming value unchanged.
      if( value is int )
      {    
        using( UnitValueForm form = new UnitValueForm( value ) )
        {
          if( form.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            v = form.Value;
        }
      }
      return v;
    }

    public override UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
    {
      return UITypeEditorEditStyle.Modal;
    }
  }
}
