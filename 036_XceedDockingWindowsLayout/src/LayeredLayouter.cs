/*
 * Lays out a group whose visible children are stacked on top of each other, each filling the same
 * space. GetLayoutablesMinMax asks every child's layouter for its size limits. For children under
 * auto layout, it merges those limits so the group takes the largest minimum and default and the
 * smallest maximum among them. The merged limits are then added to the caller's MinMax.
 * LayoutAreas hands every child the group's whole physical bounds. Both passes walk
 * groupResults.EffectiveLayoutables in order.
 */
using System.Collections;
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
    public class LayeredLayouter : GroupLayouter
    {
        protected override ILayoutable GetLayoutablesMinMax( object context, GroupArea group, IEnumerable layoutables, GroupAreaResults groupResults, MinMax minmax, MinMax constraints, LayoutableCollection parentList, out SizeF spaceNeeded )
        {
            ILayoutable maxLimitedLayoutable = null;
            spaceNeeded = SizeF.Empty;

            IList visibles = groupResults.EffectiveLayoutables;
            // With no visible children, spaceNeeded stays empty and the caller's minmax is not
            // touched.
            if( visibles.Count <= 0 )
                return maxLimitedLayoutable;

            // Initialize the constraints for the asks
            MinMax subConstraints = new MinMax( constraints );

            // In a LayeredGroup, all the objects are overlaped to fill the whole physical space.
            MinMax temporaryMinMax = new MinMax( 0, 0, 0, 0, 0, 0 );
            // isFirstUnion makes the first contributing child replace the zero start wholesale; a
            // union with the zeros would pin every maximum at 0.
            bool isFirstUnion = true;
            // spaceNeeded is overwritten by each ask, so on return it holds the value from the
            // last child asked.
            foreach( ILayoutable current in visibles )
            {
                Area currentArea = current.Area;
                AreaResults currentResults = current.Results;
                Layouter layouter = currentArea.Layouter;

                // Children not under auto layout are still asked, but their limits never join the
                // group's union.
                if( !AreaLayouter.IsAutoLayout( currentArea ) )
                {
                    // Copied afresh for each child, so every ask starts from the group's original
                    // constraints whatever an earlier ask did to subConstraints.
                    subConstraints.CopyFrom( constraints );
                    layouter.AskMinMax( context, current, subConstraints, parentList, out spaceNeeded );
                    continue;
                }

                subConstraints.CopyFrom( constraints );
                bool mayhaveConstraints = layouter.AskMinMax( context, current, subConstraints, parentList, out spaceNeeded );

                MinMax layoutableMinMax = currentResults.MinMax;

                // When AskMinMax returns false, ForceFit lowers the child's minimum by any
                // overflow and Fits recomputes the result and spaceNeeded; a minimum width of 120
                // under a maximum of 100 becomes 100 and then fits.
                if( mayhaveConstraints == false )
                {
                    // Apply the constraints anyway
                    MinMax.ForceFit( layoutableMinMax, subConstraints );
                    mayhaveConstraints = MinMax.Fits( layoutableMinMax, subConstraints, out spaceNeeded );
                }

                // Only children whose limits fit the constraints join the union; a child that
                // still does not fit is left out of the group's size.
                if( mayhaveConstraints == true )
                {
                    if( isFirstUnion )
                    {
                        temporaryMinMax.CopyFrom( layoutableMinMax );
                        isFirstUnion = false;
                    }
                    else
                    {
                        // For example, child limits min 50x20/max 200x100 and min 80x10/max
                        // 150x300 merge to min 80x20 and max 150x100.
                        MinMaxUnion( temporaryMinMax, layoutableMinMax );
                    }
                }
            }

            // Added rather than copied, so whatever the caller's minmax already holds is kept;
            // with no contributing child the zeros add nothing.
            minmax.Add( temporaryMinMax );

            return maxLimitedLayoutable;
        }

        protected static void ApplyMinMaxOnConstraints( MinMax constraints, MinMax minmax )
        {
        }

        // Returns the smallest intersection of the MinMaxes (typically, the most restrictive ones)
        protected static void MinMaxUnion( MinMax target, MinMax source )
        {
            // Height
            target.MinSize.Height = System.Math.Max( source.MinSize.Height, target.MinSize.Height );
            target.DefaultSize.Height = System.Math.Max( source.DefaultSize.Height, target.DefaultSize.Height );
            target.MaxSize.Height = System.Math.Min( source.MaxSize.Height, target.MaxSize.Height );

            // Width
            target.MinSize.Width = System.Math.Max( target.MinSize.Width, source.MinSize.Width );
            target.DefaultSize.Width = System.Math.Max( target.DefaultSize.Width, source.DefaultSize.Width );
            target.MaxSize.Width = System.Math.Min( target.MaxSize.Width, source.MaxSize.Width );
        }

        /// <summary>
        /// Every child gets the group's full physicalBounds, neither offset nor shrunk, which is
        /// what stacks them on top of each other.
        /// </summary>
        protected override bool LayoutAreas( object context, ILayoutable groupLayoutable, GroupArea groupArea, GroupAreaResults groupAreaResults, LayoutableCollection parentList, ref RectangleF physicalBounds )
        {
            foreach( ILayoutable current in groupAreaResults.EffectiveLayoutables )
            {
                Area currentArea = current.Area;
                AreaResults currentResults = current.Results;
                Layouter layouter = currentArea.Layouter;

                RectangleF currentBounds = currentResults.Bounds;

                // Stretch it to the physical space
                RectangleF areaBounds = physicalBounds;

                // Non-auto children are laid out whatever the result; for auto-layout children a
                // false result stops the loop, so the children after it are not laid out.
                if( !AreaLayouter.IsAutoLayout( currentArea ) )
                {
                    layouter.Layout( context, current, parentList, areaBounds );
                }
                else
                {
                    if( !layouter.Layout( context, current, parentList, areaBounds ) )
                        break;
                }
            }

            // Returns true whether or not the loop stopped early.
            return true;
        }
    }
}
