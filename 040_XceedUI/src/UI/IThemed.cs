/*
 * Implemented by themed objects: a settable UIStyle, a reset method, a change event, and a
 * read-only Theme hidden from designers and serialization.
 */
using System;
using System.ComponentModel;

namespace Xceed.UI
{
  public interface IThemed
  {
    UIStyle UIStyle
    {
      get;
      set;
    }

    void ResetUIStyle();

    event EventHandler UIStyleChanged;

    [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
    [Browsable( false )]
    Theme Theme
    {
      get;
    }
  }
}
