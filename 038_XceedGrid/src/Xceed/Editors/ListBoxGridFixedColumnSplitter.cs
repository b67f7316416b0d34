/*
 * Fixed column splitter for the combo drop-down list that is hidden by default, and whose
 * CreateInstance copies keep that type and default.
 */
using Xceed.Grid;

namespace Xceed.Editors
{
  internal class ListBoxGridFixedColumnSplitter : FixedColumnSplitter
  {
    public ListBoxGridFixedColumnSplitter()
    {
    }

    protected ListBoxGridFixedColumnSplitter( ListBoxGridFixedColumnSplitter template )
      : base( template )
    {
    }

    protected internal override FixedColumnSplitter CreateInstance()
    {
      return new ListBoxGridFixedColumnSplitter( this );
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
