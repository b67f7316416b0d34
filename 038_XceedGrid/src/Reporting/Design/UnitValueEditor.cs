/*
 * Property-grid editor that opens UnitValueForm as a modal dialog for an int value. It returns the
 * form's Value when the user clicks OK, and the original value on cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace Xceed.Grid.Reporting.Design
{
  /// <summary>
  /// Provides a modal editor for length values expressed in hundredths of an inch.
  /// </summary>
  internal class UnitValueEditor : UITypeEditor
  {
    #region Public methods

    public override object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
    {
      object returnValue = value;

      // Non-int values skip the dialog and are returned unchanged, since the form's constructor
      // requires an int.
      if( value is int )
      {
        using( UnitValueForm form = new UnitValueForm( value ) )
        {
          if( form.ShowDialog() == System.Windows.Forms.DialogResult.OK )
            returnValue = form.Value;
        }
      }

      return returnValue;
    }

    public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle( ITypeDescriptorContext context )
    {
      // A modal style makes the property grid show a button that calls EditValue.
      return System.Drawing.Design.UITypeEditorEditStyle.Modal;
    }

    #endregion Public methods
  }
}
