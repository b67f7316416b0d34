/*
 * A layout group that arranges its children horizontally or vertically through the layout engine
 * with zero spacing. It serializes itself as a HorizontalGroup or VerticalGroup element carrying
 * its laid-out size, followed by its children in order. It is visible when any child is visible.
 * Its fixed-size rule depends on where the visible client host sits: a group holding it is not
 * fixed, while a group without it whose parent holds it is fixed. GetTotalChildMeasurements sums
 * figures over the visible, non-fixed children only.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using Xceed.DockingWindows.Layout;

namespace Xceed.DockingWindows
{
  internal class DockLayoutGroup : DockLayoutable
  {
    private Orientation m_orientation;
    private DockLayoutableCollection m_children;

    public DockLayoutGroup( DockLayoutManager dockLayoutManager, Orientation orientation )
      : base( dockLayoutManager )
    {
      m_orientation = orientation;
      m_children = new DockLayoutableCollection( this );
    }

    public Orientation Orientation
    {
      get
      {
        return m_orientation;
      }
    }

    public DockLayoutableCollection Children
    {
      get
      {
        return m_children;
      }
    }

    public bool ContainsClientHost( bool recursive )
    {
      // A direct DockLayoutClientHost ends the search with its own Visible value, so a hidden one
      // yields false even if a later nested group holds a visible one. Nested groups are searched
      // in child order only when recursive is true, and an empty group yields false.
      foreach( DockLayoutable layoutable in this.Children )
      {
        if( layoutable is DockLayoutClientHost )
        {
          return layoutable.Visible;
        }

        if( recursive )
        {
          DockLayoutGroup group = layoutable as DockLayoutGroup;
          if( group != null && group.ContainsClientHost( recursive ) )
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Only visible, non-fixed children count: their weights and laid-out widths and heights are
    /// summed, and minimumSize adds 30 per child, so three such children give 90. An empty group
    /// yields zero weight, Size.Empty and 0.
    /// </summary>
    public void GetTotalChildMeasurements( out float weight, out Size size, out int minimumSize )
    {
      weight = 0;
      size = Size.Empty;
      minimumSize = 0;

      foreach( DockLayoutable child in this.Children )
      {
        if( child.Visible && !child.IsFixedSize() )
        {
          weight += child.Weight;
          size.Width += child.LaidOutBounds.Width;
          size.Height += child.LaidOutBounds.Height;
          minimumSize += 30;
        }
      }
    }

    public override void SaveXml( XmlWriter writer )
    {
      switch( m_orientation )
      {
        case Orientation.Horizontal:
          writer.WriteStartElement( "HorizontalGroup" );
          break;
        case Orientation.Vertical:
          writer.WriteStartElement( "VerticalGroup" );
          break;
        default:
          throw new DockingWindowsInternalException( "An unexpected Orientation enum value was encountered." );
      }

      // Sizes are written with the invariant culture, so saved layouts read the same under any
      // locale.
      writer.WriteAttributeString( "width", this.LaidOutBounds.Width.ToString( CultureInfo.InvariantCulture ) );
      writer.WriteAttributeString( "height", this.LaidOutBounds.Height.ToString( CultureInfo.InvariantCulture ) );

      foreach( DockLayoutable child in m_children )
      {
        child.SaveXml( writer );
      }

      writer.WriteEndElement();
    }

    protected override Area CreateArea()
    {
      GroupArea result;

      switch( m_orientation )
      {
        case Orientation.Horizontal:
          result = new GroupArea( Layouters.HorizontalLayouter );
          break;
        case Orientation.Vertical:
          result = new GroupArea( Layouters.VerticalLayouter );
          break;
        default:
          throw new DockingWindowsInternalException( "An unexpected Orientation enum value was encountered." );
      }

      result.Layoutables = m_children;
      result.Spacing = ( SpacingList )0f;

      return result;
    }

    protected override AreaResults CreateAreaResults()
    {
      return new GroupAreaResults();
    }

    /// <summary>
    /// The checks run in order: a group with no parent is not fixed, a group holding a visible
    /// client host is not fixed, and otherwise it is fixed only when its parent holds a visible
    /// client host. For example, beside a group that holds the host, a sibling group of docked
    /// windows is fixed while the host's group is not.
    /// </summary>
    public override bool IsFixedSize()
    {
      // This group should not be considered fixed size if it has no
      // parent group.
      if( this.ParentGroup == null )
      {
        return false;
      }

      // This group should not be considered fixed size if it contains the client host.
      if( this.ContainsClientHost( true ) )
      {
        return false;
      }

      // This group should be considered fixed size if its parent has a client host.
      if( this.ParentGroup.ContainsClientHost( true ) )
      {
        return true;
      }

      return false;
    }

    public override bool Visible
    {
      get
      {
        foreach( DockLayoutable child in this.Children )
        {
          if( child.Visible )
          {
            return true;
          }
        }

        return false;
      }
    }
  }
}
