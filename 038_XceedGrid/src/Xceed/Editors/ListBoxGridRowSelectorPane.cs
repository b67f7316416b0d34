/*
 * Row selector pane for the combo drop-down list that is hidden by default; CreateInstance copies
 * it per parent group while keeping this type and default.
 */
using Xceed.Grid;

namespace Xceed.Editors
{
  internal class ListBoxGridRowSelectorPane : RowSelectorPane
  {
    public ListBoxGridRowSelectorPane()
    {
    }

    protected ListBoxGridRowSelectorPane( ListBoxGridRowSelectorPane template, GroupBase parentGroup )
      : base( template, parentGroup )
    {
    }

    protected internal override GroupMargin CreateInstance( GroupBase parentGroup )
    {
      return new ListBoxGridRowSelectorPane( this, parentGroup );
    }

    protected override bool DefaultVisible
    {
      get
      {
        return false;
      }
    }
  }
}
