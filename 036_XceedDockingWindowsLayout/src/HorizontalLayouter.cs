/*
 * Lays out a group's children in one row along the width. Measuring walks the children in order,
 * takes each gap and minimum width off the remaining room, adds widths together and intersects
 * heights, and stops at the first child that does not fit. Placing builds a Control, sorts the
 * children into fixed, default-sized and weighted pools, shares the row's inner width among them
 * with step-rule snapping, and then assigns bounds left to right or right to left. The gaps
 * recorded in EffectiveSpacingList during measuring are the ones LayoutTriage and
 * LayoutAssignBounds replay.
 */
using System.Collections;
using System.Drawing;
using Xceed.Utils.Collections;

namespace Xceed.DockingWindows.Layout
{
    /// <summary>
    /// Horizontal form of the group hooks: width is the main axis, and height is the cross axis,
    /// which gets the whole inner height unless it is fixed.
    /// </summary>
    public class HorizontalLayouter : GroupLayouter
    {
        public HorizontalLayouter()
        {
        }

        /// <summary>
        /// Measures the children in order, adds the row total into minmax and returns the first
        /// child that did not fit, or null. constraints is changed in place and serves as the room
        /// still left in the row.
        /// </summary>
        protected override ILayoutable GetLayoutablesMinMax(
            object context,
            GroupArea groupArea,
            IEnumerable layoutables,
            GroupAreaResults groupAreaResults,
            MinMax minmax,
            MinMax constraints,
            LayoutableCollection parentList,
            out SizeF spaceNeeded)
        {
            MinMax areaMinmax;
            MinMax areaConstraints;
            float gap = 0;
            bool success = false;
            bool firstMinMaxInvalid = true;
            ILayoutable outLayoutable = null;
            IEnumerator enumerator = null;

            spaceNeeded = SizeF.Empty;
            // Children that are not auto-layout are measured against this untouched copy rather
            // than against the shrinking row constraints.
            areaConstraints = constraints.Clone();

            groupAreaResults.EffectiveSpacingList.Clear();

            SizeF spacingSize = Limits.EmptySize;

            // gap is still 0 here, so every -gap entry starts at zero.
            areaMinmax = new MinMax(-gap,
                                    0, -gap,
                                    Limits.InfiniteHeight, -gap,
                                    0);

            // Expand total max to cover any underestimation from this panel.
            constraints.MaxSize += spacingSize;

            foreach (ILayoutable layoutable in layoutables)
            {
                Area area = layoutable.Area;
                AreaResults results = layoutable.Results;
                Layouter layouter = area.Layouter;

                // spaceNeeded comes from the previous child's measurement, so the child after one
                // that reported a shortfall becomes the cutoff; a shortfall from the last child is
                // only passed back through spaceNeeded.
                if ((spaceNeeded.Width > 0) || (spaceNeeded.Height > 0))
                {
                    // This layoutable wants more space that left.
                    outLayoutable = layoutable;
                    break; // foreach
                }

                if ((constraints.MaxSize.Height < 0) || (constraints.MaxSize.Width < 0))
                {
                    // There is no more space for this layoutable.
                    outLayoutable = layoutable;
                    break; // foreach
                }

                // Children that are not auto-layout are measured but add nothing to the row total,
                // use no gap and leave the remaining width alone.
                if (IsAutoLayout(area) == false)
                {
                    layouter.AskMinMax(context, layoutable, areaConstraints, parentList, out spaceNeeded);
                    continue; // foreach
                }

                // The gap before this child comes off the remaining width first: with 100 left and
                // a gap of 4, the child is asked with 96.
                spacingSize.Width = gap;
                constraints.MaxSize -= spacingSize;

                // firstMinMaxInvalid stays true only while no measured child has a positive
                // horizontal weight.
                if (area.HorizontalWeight > 0)
                {
                    firstMinMaxInvalid = false;
                }

                bool askResult = layouter.AskMinMax(context, layoutable, constraints, parentList, out spaceNeeded);
                MinMax layoutableMinmax = results.MinMax;

                // The child's minimum width comes off the remaining room even when its measurement
                // failed.
                ApplyMinMaxOnConstraints(constraints, layoutableMinmax);

                if (askResult == true)
                {
                    // The gap joins the row total before the child's own sizes are merged in.
                    areaMinmax.Add(spacingSize);

                    MergeMinMax(areaMinmax, layoutableMinmax);
                    success = true;

                    // Each success after the first records the gap that was used before it and
                    // then advances the enumerator; the first success only reads the enumerator's
                    // current value. EffectiveSpacingList therefore holds one gap for each
                    // successful child after the first.
                    if (enumerator != null)
                    {
                        groupAreaResults.EffectiveSpacingList.Add(gap);
                        enumerator.MoveNext();
                        gap = (float)enumerator.Current;
                    }
                    else
                    {
                        enumerator = groupArea.HorizontalSpacingEnumerator;
                        gap = (float)enumerator.Current;
                    }
                    continue;
                }

                // A failed child is the cutoff, and later children are not measured.
                outLayoutable = layoutable;
                break; // foreach
            }

            if (success == true)
            {
                // When no child has a positive weight, FixedWidth is set to the summed minimum
                // width.
                if (firstMinMaxInvalid == true)
                {
                    areaMinmax.FixedWidth = areaMinmax.MinSize.Width;
                }

                minmax.Add(areaMinmax);
            }

            return outLayoutable;
        }

        /// <summary>
        /// Takes a child's minimum width out of the row's remaining maximum width.
        /// </summary>
        protected static void ApplyMinMaxOnConstraints(MinMax constraints, MinMax minmax)
        {
            constraints.MaxSize.Width -= minmax.MinSize.Width;
        }

        /// <summary>
        /// Widths add up because the children sit side by side, while heights intersect. Example:
        /// children 30 and 40 wide, with heights 10 to 50 and 20 to 40, give a width of 70 and
        /// heights of 20 to 40.
        /// </summary>
        protected static void MergeMinMax(MinMax target, MinMax source)
        {
            target.MinSize.Width += source.MinSize.Width;
            target.DefaultSize.Width += source.DefaultSize.Width;
            target.MaxSize.Width += source.MaxSize.Width;
            target.MinSize.Height = HorizontalLayouter.MergeMin(target.MinSize.Height, source.MinSize.Height);
            target.DefaultSize.Height = HorizontalLayouter.MergeDefault(target.DefaultSize.Height, source.DefaultSize.Height);
            target.MaxSize.Height = HorizontalLayouter.MergeMax(target.MaxSize.Height, source.MaxSize.Height);
        }

        protected override bool LayoutAreas(object context, ILayoutable groupLayoutable, GroupArea groupArea, GroupAreaResults groupAreaResults, LayoutableCollection parentList, ref RectangleF physicalBounds)
        {
            bool result = this.HorizontalLayout(context, groupLayoutable, groupArea, groupAreaResults, parentList, ref physicalBounds);
            return result;
        }

        /// <summary>
        /// Sets the distributable space to the inner width, then triages, distributes and assigns
        /// bounds in that order, stopping at the first failure.
        /// </summary>
        protected virtual bool HorizontalLayout(object context, ILayoutable layoutable, GroupArea groupArea, GroupAreaResults groupAreaResults, LayoutableCollection parentList, ref RectangleF physicalBounds)
        {
            bool result;
            GroupLayouter.Control control = new GroupLayouter.Control(groupArea, groupAreaResults, physicalBounds);

            control.DistributableSpace = control.HorizontalDistributableSpace;

            this.LayoutTriage(control);
            result = this.LayoutDistributeSpace(control, layoutable, groupArea, groupAreaResults);
            if (result == false)
                return false;

            result = this.LayoutAssignBounds(control, layoutable, groupArea, parentList, context);
            return result;
        }

        /// <summary>
        /// Puts a child into a pool and prepares its bounds. The gap is always taken from the
        /// distributable space, and a fixed-width or weightless child gets its minimum width at
        /// once and uses that up too. Default-sized children add their default widths to
        /// DefaultDistributableSpace, while weighted ones add only their minimums to TotalMin and
        /// keep width 0. Both of these pools get RemainingSpace NaN for later ordering. The height
        /// is the fixed minimum, or it stays invalid for LayoutAssignBounds to fill.
        /// </summary>
        protected override void LayoutAssessLayoutable(ILayoutable layoutable, float spacing, GroupLayouter.Control c)
        {
            Area area = layoutable.Area;
            AreaResults results = layoutable.Results;
            MinMax minmax = results.MinMax;

            SizeF snappedBoundsSize = results.Bounds.Size;

            snappedBoundsSize.Width = 0;
            c.DistributableSpace -= spacing;

            if ((minmax.IsWidthFixed() == true) || (area.HorizontalWeight <= 0))
            {
                snappedBoundsSize.Width += minmax.MinSize.Width;
                c.DistributableSpace -= snappedBoundsSize.Width;
            }
            else if (area.UseDefaultWidth)
            {
                // Reset, calculation will happen later.
                snappedBoundsSize.Width = Limits.InvalidWidth;
                results.Adjustment = 0;
                results.RemainingSpace = double.NaN;

                c.DefaultDistributableSpace += minmax.DefaultSize.Width;
                c.DefaultMinWeight = System.Math.Min(c.DefaultMinWeight, area.HorizontalWeight);
                c.DefaultMaxWeight = System.Math.Max(c.DefaultMaxWeight, area.HorizontalWeight);
                c.DefaultTotalWeight += area.HorizontalWeight;
                c.DefaultTotalMin += results.MinMax.MinSize.Width;
                c.DefaultsToDistribute.Add(layoutable);
            }
            else
            {
                // Reset, calculation will happen later.
                results.RemainingSpace = double.NaN;
                c.MinWeight = System.Math.Min(c.MinWeight, area.HorizontalWeight);
                c.MaxWeight = System.Math.Max(c.MaxWeight, area.HorizontalWeight);
                c.TotalWeight += area.HorizontalWeight;
                c.TotalMin += results.MinMax.MinSize.Width;
                c.LayoutablesToDistribute.Add(layoutable);
            }

            if (minmax.IsHeightFixed() == true)
            {
                snappedBoundsSize.Height = minmax.MinSize.Height;
            }
            else
            {
                snappedBoundsSize.Height = Limits.InvalidHeight;
            }

            results.Bounds.Size = snappedBoundsSize;
        }

        /// <summary>
        /// Shrinks the default-sized children by spaceToClip, each in inverse proportion to its
        /// weight and snapped to its step rule, and reports in unassignedSpace how far the snapped
        /// total differs from the request. The children are sorted by minimum width and visited
        /// from the end. One that would fall below its minimum is pinned there and removed; one
        /// that would exceed its maximum is pinned there and brings the minimized ones back. The
        /// pass then repeats.
        /// </summary>
        protected override double LayoutDistributeDefaultSpace(LayoutableCollection layoutables, double space, double spaceToClip, float weight, float inverseWeight, out double unassignedSpace)
        {
            int index;
            int count;
            double sum;
            double clippedSum;
            double requestedSpaceToClip;
            double previousSpaceToClip;
            double layoutableSpace;
            float currentInverseWeight;
            ILayoutable layoutable;
            Area layoutableArea;
            MinMax layoutableMinmax;
            AreaResults layoutableResults;
            float minWidth;
            float maxWidth;
            float defaultWidth;
            float areaLineWeight;
            double remainingPixel;
            double adjustment;
            LayoutableCollection defaultsToDistribute = new LayoutableCollection();
            LayoutableCollection defaultsToMinimize = new LayoutableCollection();

            InsertionSort.Sort(layoutables, MinMaxAscendingOrder);

            requestedSpaceToClip = spaceToClip;
            // Negated so that adjustments are negative widths: a request to clip 20 becomes -20.
            spaceToClip = -spaceToClip;
            currentInverseWeight = inverseWeight;
            clippedSum = 0;
            unassignedSpace = 0;

            do
            {
                previousSpaceToClip = spaceToClip;
                sum = 0;
                count = layoutables.Count;

                for (index = count - 1; index >= 0; --index)
                {
                    layoutable = layoutables[index];
                    layoutableArea = layoutable.Area;
                    layoutableResults = layoutable.Results;
                    layoutableMinmax = layoutableResults.MinMax;
                    minWidth = layoutableMinmax.MinSize.Width;
                    maxWidth = layoutableMinmax.MaxSize.Width;
                    defaultWidth = layoutableMinmax.DefaultSize.Width;
                    // A child's share uses the other children's total weight, so heavier children
                    // shrink less. Example: weights 1 and 3 with an inverse weight of 4 and -20 to
                    // clip give -15 and -5.
                    areaLineWeight = weight - layoutableArea.HorizontalWeight;
                    remainingPixel = layoutableResults.Bounds.Width;

                    if (areaLineWeight == 0)
                    {
                        // HorizontalWeight = 0 should be interpreted as distrubting a space. 
                        areaLineWeight = weight;
                    }

                    adjustment = this.ApplyWeightOnSpace(areaLineWeight, currentInverseWeight, spaceToClip);
                    layoutableSpace = defaultWidth + adjustment;

                    remainingPixel = defaultWidth;

                    // This ApplyWeightOnSize will only apply the step rule.
                    double remaining = layoutableArea.HorizontalStepRules.Snap(ref remainingPixel,
                                                                               adjustment,
                                                                               out float negativeDelta,
                                                                               out float positiveDelta,
                                                                               minWidth,
                                                                               maxWidth);

                    // adjustment becomes the change that snapping actually produced, not the
                    // change that was requested.
                    adjustment = remainingPixel - defaultWidth;
                    layoutableResults.RemainingSpace = remaining;
                    layoutableResults.NegativeDelta = negativeDelta;
                    layoutableResults.PositiveDelta = positiveDelta;

                    if ((layoutableSpace < minWidth) && (remainingPixel == minWidth))
                    {
                        // the element is too small, remove it from list, 
                        // decrement the space and weights, and start again
                        remainingPixel = minWidth;
                        clippedSum += adjustment;
                        layoutableResults.RemainingSpace = (layoutableSpace - remainingPixel);
                        layoutables.RemoveAt(index);
                        defaultsToMinimize.Add(layoutable);

                        spaceToClip -= adjustment;
                        currentInverseWeight -= areaLineWeight;
                        // Setting index to -1 ends this for loop after the bookkeeping below, and
                        // the do loop then runs a new pass because spaceToClip changed; the
                        // maximum branch does the same.
                        index = -1;
                        // Restart from the largest line weight
                    }
                    else if ((layoutableSpace > maxWidth) && (remainingPixel == maxWidth))
                    {
                        // the element is too big, remove it from list, decrement the
                        // space and weights, and start again.

                        remainingPixel = maxWidth;
                        clippedSum -= adjustment;
                        layoutableResults.RemainingSpace = (layoutableSpace - remainingPixel);
                        layoutables.RemoveAt(index);
                        --count;
                        defaultsToDistribute.Add(layoutable);
                        index = defaultsToMinimize.Count - 1;

                        // Reinsert children that were minimized
                        for (; index >= 0; --index)
                        {
                            layoutable = defaultsToMinimize[index];
                            spaceToClip -= layoutable.Results.Adjustment;
                            clippedSum += layoutable.Results.Adjustment;
                            currentInverseWeight += layoutable.Area.HorizontalWeight;
                            layoutables.Insert(count, layoutable);
                        }
                        defaultsToMinimize.Clear();

                        spaceToClip -= adjustment;
                        currentInverseWeight -= areaLineWeight;
                        index = -1;
                        // Restart from the largest line weight
                    }

                    layoutableResults.Bounds.Width = (float)remainingPixel;
                    layoutableResults.Adjustment = adjustment;

                    sum += adjustment;
                }

                // An overshoot to a positive spaceToClip brings the children pinned at their
                // maximum back into the list.
                if (spaceToClip > 0)
                {
                    index = defaultsToDistribute.Count - 1;

                    for (; index >= 0; --index)
                    {
                        layoutable = defaultsToDistribute[index];
                        spaceToClip -= layoutable.Results.Adjustment;
                        clippedSum += layoutable.Results.Adjustment;
                        currentInverseWeight += layoutable.Area.HorizontalWeight;
                        layoutables.Add(layoutable);
                    }

                    defaultsToDistribute.Clear();
                }
            }
            while ((spaceToClip <= 0) && (previousSpaceToClip != spaceToClip));

            // Example with no pinning: adjustments summing to -20 against a request of 20 give a
            // clippedSum of 20 and an unassignedSpace of 0. If snapping only reached -18,
            // unassignedSpace is -2, and LayoutDistributeRemainingSpace then tries to place it.
            clippedSum = -(clippedSum + sum);
            unassignedSpace = clippedSum - requestedSpaceToClip;

            return clippedSum;
        }

        /// <summary>
        /// Shares space among the weighted children in proportion to weight, snapped to step rules
        /// and clamped to their minimum and maximum widths. A child pinned at a bound leaves the
        /// pool with its width and weight, and the rest retry with what is left; pinning at a
        /// maximum also returns the minimum-pinned children. Returns false when the space left goes
        /// negative, and unassignedSpace is what was not placed.
        /// </summary>
        protected override bool LayoutDistributeWeightedSpace(LayoutableCollection layoutables, double space, float weight, bool distributeClippedSpace, out double unassignedSpace)
        {
            bool result;
            int index;
            int count;
            double weightedSpace;
            double previousSpace;
            double sum;
            double sizeDescendingUpdate;
            float currentInverseWeight;
            ILayoutable layoutable;
            Area layoutableArea;
            MinMax layoutableMinMax;
            AreaResults layoutableResults;
            float minWidth;
            float maxWidth;
            float areaLineWeight;
            double unweightedSize;
            double toUnweightedSize;
            LayoutableCollection layoutablesClippedAsMinimum = new LayoutableCollection();
            LayoutableCollection layoutablesClippedAsMaximum = new LayoutableCollection();

            InsertionSort.Sort(layoutables, MinMaxAscendingOrder);

            weightedSpace = space;
            currentInverseWeight = weight;
            sizeDescendingUpdate = 0;

            do
            {
                previousSpace = weightedSpace;
                // Each pass computes the shares against the weight still in the pool.
                currentInverseWeight = weight;
                sum = 0;
                count = layoutables.Count;

                for (index = count - 1; index >= 0; --index)
                {
                    layoutable = layoutables[index];
                    layoutableArea = layoutable.Area;
                    layoutableResults = layoutable.Results;
                    layoutableMinMax = layoutableResults.MinMax;
                    minWidth = layoutableMinMax.MinSize.Width;
                    maxWidth = layoutableMinMax.MaxSize.Width;
                    areaLineWeight = layoutableArea.HorizontalWeight;
                    // Available Space for this layoutable.
                    unweightedSize = layoutableResults.Bounds.Width;
                    // Available Area take into account weight of the layoutable.
                    toUnweightedSize = unweightedSize = this.ApplyWeightOnSpace(areaLineWeight, currentInverseWeight, weightedSpace);

                    // Snap the unweightedSize to StepRule and take into account minWidth/maxWidth.
                    double remaining = layoutableArea.HorizontalStepRules.Snap(ref unweightedSize,
                                                                               out float negativeDelta,
                                                                               out float positiveDelta,
                                                                               minWidth,
                                                                               maxWidth);

                    layoutableResults.RemainingSpace = remaining;
                    layoutableResults.NegativeDelta = negativeDelta;
                    layoutableResults.PositiveDelta = positiveDelta;

                    if ((toUnweightedSize < minWidth) && (unweightedSize == minWidth))
                    {
                        // The Available Space is smaller that min, clipped it to min.

                        // keep track of the delta, to know how much space was 
                        // unneeded and freed up when the weights are distributed.
                        sizeDescendingUpdate += unweightedSize;
                        layoutableResults.RemainingSpace = toUnweightedSize - unweightedSize;
                        layoutables.RemoveAt(index);
                        layoutablesClippedAsMinimum.Add(layoutable);

                        // Remove the weighted space of the layoutable from the total weighted space.
                        weightedSpace -= unweightedSize;
                        // Total weight of remaining layoutables.
                        weight -= areaLineWeight;
                        // Retry with remaining layoutables.
                        index = -1;
                    }
                    else if ((toUnweightedSize > maxWidth) && (unweightedSize == maxWidth))
                    {
                        // The Available Space is larger that max, clipped it to mas.

                        // keep track of the delta, to know how much space was 
                        // unneeded and freed up when the weights are distributed.
                        sizeDescendingUpdate += unweightedSize;
                        layoutableResults.RemainingSpace = toUnweightedSize - unweightedSize;
                        layoutables.RemoveAt(index);
                        --count;
                        layoutablesClippedAsMaximum.Add(layoutable);

                        // Restore weightedSpace for children that were previously removed.
                        index = layoutablesClippedAsMinimum.Count - 1;

                        for (; index >= 0; --index)
                        {
                            layoutable = layoutablesClippedAsMinimum[index];
                            weightedSpace += layoutable.Results.Bounds.Width;
                            sizeDescendingUpdate -= layoutable.Results.Bounds.Width;
                            weight += layoutable.Area.HorizontalWeight;
                            layoutables.Insert(count, layoutable);
                        }

                        layoutablesClippedAsMinimum.Clear();

                        // Remove the weighted space of the layoutable from the total weighted space.
                        weightedSpace -= unweightedSize;
                        // Total weight of remaining layoutables.
                        weight -= areaLineWeight;
                        // Retry with remaining layoutables.
                        index = -1;
                    }

                    // well, it fits
                    layoutableResults.Bounds.Width = (float)unweightedSize;
                    sum += unweightedSize;
                }

                // Negative space means pinning took too much, so the children pinned at their
                // maximum return to the pool.
                if (weightedSpace < 0)
                {
                    index = layoutablesClippedAsMaximum.Count - 1;

                    for (; index >= 0; --index)
                    {
                        layoutable = layoutablesClippedAsMaximum[index];
                        weightedSpace += layoutable.Results.Bounds.Width;
                        sizeDescendingUpdate -= layoutable.Results.Bounds.Width;
                        weight += layoutable.Area.HorizontalWeight;
                        layoutables.Add(layoutable);
                    }

                    layoutablesClippedAsMaximum.Clear();
                }
            }
            while ((weightedSpace >= 0) && (previousSpace != weightedSpace));

            // Example: 100 shared by two weight-1 children with equal minimums, one capped at 30.
            // The capped child sorts last and is visited first, and if snapping leaves the values
            // as they are it gets 30. The other child then gets the remaining 70, and
            // unassignedSpace is 100 - (30 + 70) = 0.
            result = (weightedSpace >= 0);
            sum = sizeDescendingUpdate + sum;
            unassignedSpace = space - sum;

            return result;
        }

        /// <summary>
        /// Gives out leftover space one step at a time: children are sorted by how much they lack,
        /// and each moves to its next step up or down in the direction of the space. With
        /// distributeAllSpace set, the passes repeat until the sign check breaks or a pass places
        /// nothing. Returns what could not be placed.
        /// </summary>
        protected override double LayoutDistributeRemainingSpace(LayoutableCollection layoutables, double space, bool distributeAllSpace)
        {
            // Nothing to place, so no sorting happens.
            if (space == 0)
            {
                return space;
            }

            int index;
            int count = layoutables.Count;
            ILayoutable layoutable;
            Area layoutableArea;
            AreaResults layoutableResults;
            MinMax layoutableMinMax;

            // adjustments counts down toward zero as children take steps, while space keeps its
            // original sign and sets the direction for every pass.
            double adjustments = space;

            // Toggle space direction.
            do
            {
                // Sort by remaining, then negative or positive delta
                if (space < 0)
                {
                    // Shrinking uses the ascending order and growing the descending one, as the
                    // comparers define them.
                    InsertionSort.Sort(layoutables, RemainderDeltaAscendingOrder);
                }
                else
                {
                    InsertionSort.Sort(layoutables, RemainderDeltaDescendingOrder);
                }

                // Assigned remaining space
                double passStartAdjustments = adjustments;
                for (index = 0; index < count; ++index)
                {
                    layoutable = layoutables[index];
                    layoutableArea = layoutable.Area;
                    layoutableResults = layoutable.Results;
                    layoutableMinMax = layoutableResults.MinMax;
                    float possibleNegativeDelta = layoutableResults.NegativeDelta;
                    float jumpToNextPosition = layoutableResults.PositiveDelta;
                    float distance;

                    double totalSize = layoutableResults.Bounds.Width;

                    // Only a child with room left toward its bound, in the direction of space,
                    // takes a step.
                    if ((space < 0 && totalSize > layoutableMinMax.MinSize.Width) ||
                        (space > 0 && totalSize < layoutableMinMax.MaxSize.Width))
                    {
                        bool condition;

                        // May move to next marker, but only in the proper direction.
                        if (space < 0)
                        {
                            // Once the leftover has crossed zero, this pass and all later ones
                            // stop.
                            if (adjustments >= 0)
                            {
                                // Either adjustment must be bigger than zero,
                                // either it must only spare space.
                                distributeAllSpace = false;
                                break;
                            }

                            distance = possibleNegativeDelta;
                            condition = (adjustments <= distance);
                        }
                        else
                        {
                            if (adjustments <= 0)
                            {
                                // Either adjustment must be bigger than zero,
                                // either it must only spare space.
                                distributeAllSpace = false;
                                break;
                            }

                            distance = jumpToNextPosition;
                            condition = (adjustments >= distance);
                        }

                        // condition holds when the step fits in what is left; both values are
                        // negative when shrinking. Without distributeAllSpace, the first child
                        // whose step does not fit ends the pass. With it, the step is taken
                        // anyway, so adjustments can cross zero. Example: with 3 to place and
                        // steps of 2, the first child takes 2 and leaves 1, the second takes 2
                        // anyway and leaves -1, and the next check stops all passes.
                        if ((condition == false) && (distributeAllSpace == false))
                        {
                            break;
                        }

                        totalSize += distance;
                        adjustments -= distance;

                        if (distributeAllSpace == true)
                        {
                            // The new width must land on a step, so the snap must leave no
                            // remainder; any other result throws.
                            double snapped = layoutableArea.HorizontalStepRules.Snap(
                                ref totalSize,
                                out possibleNegativeDelta,
                                out jumpToNextPosition,
                                layoutableMinMax.MinSize.Width,
                                layoutableMinMax.MaxSize.Width);

                            // Should never be Negative nor positive.
                            if (snapped != 0)
                            {
                                throw new System.InvalidOperationException();
                            }

                            layoutableResults.RemainingSpace = snapped;
                            layoutableResults.NegativeDelta = possibleNegativeDelta;
                            layoutableResults.PositiveDelta = jumpToNextPosition;
                        }

                        // Without distributeAllSpace the width moves, but RemainingSpace and the
                        // deltas keep their earlier values.
                        layoutableResults.Bounds.Width = (float)totalSize;
                    }
                }

                // A pass that places nothing cannot be followed by one that does.
                if (adjustments == passStartAdjustments)
                {
                    distributeAllSpace = false;
                }
            }
            // Toggle space direction.
            while (distributeAllSpace == true);

            return adjustments;

        }

        /// <summary>
        /// Places the children in a row inside the margins, from the left edge, or from the right
        /// edge when RightToLeft is set, and stops at the first child whose Layout fails. Example
        /// with a left edge of 0, margin 5, widths 40 and 60 and spacing 4: the children sit at x 5
        /// and 49. Right to left from a right edge of 200, they sit at 155 and 91.
        /// </summary>
        protected virtual bool LayoutAssignBounds(
            Control c,
            ILayoutable groupLayoutable,
            GroupArea groupArea,
            LayoutableCollection parentList,
            object context
            )
        {
            bool result;
            Layouter layouter;
            Area area;
            AreaResults results;
            PointF location;
            RectangleF areaBounds, layoutableBounds;

            bool leftToRight = (groupArea.RightToLeft == false);

            location = PointF.Empty;
            areaBounds = RectangleF.Empty;

            areaBounds.Y = c.Rectangle.Top + c.Margins.Top;

            // Spacing replays EffectiveSpacingList from the start: the first child gets gap 0 and
            // each later child the next recorded gap.
            IEnumerator spacing = c.Spacing;

            spacing.Reset();
            float gap = 0;

            if (leftToRight)
            {
                areaBounds.X = c.Rectangle.Left + c.Margins.Left - gap;
                location.X = c.Rectangle.Left + c.Margins.Left - gap;
                location.Y = c.Rectangle.Top + c.Margins.Top;
            }
            else
            {
                areaBounds.X = c.Rectangle.Right - c.Margins.Right + gap;
                location.X = c.Rectangle.Right - c.Margins.Right + gap;
                location.Y = c.Rectangle.Top + c.Margins.Top;
            }

            result = true;

            foreach (ILayoutable layoutable in c.Layoutables)
            {
                area = layoutable.Area;
                results = layoutable.Results;
                layouter = area.Layouter;
                layoutableBounds = results.Bounds;

                // Children that are not auto-layout get the whole rectangle, margins included, and
                // neither move the cursor nor use a gap.
                if (IsAutoLayout(area) == false)
                {
                    areaBounds = c.Rectangle;
                    layouter.Layout(context, layoutable, parentList, areaBounds);
                    continue; // foreach
                }

                // An unfixed height fills the inner height, snapped to the vertical step rule
                // within the child's height limits when UseStepRuleOnSecondaryAxis is set.
                if (Limits.IsSizeInvalid(layoutableBounds.Height))
                {
                    double height = c.Rectangle.Height - (c.Margins.Top + c.Margins.Bottom);

                    if (area.UseStepRuleOnSecondaryAxis == true)
                    {
                        area.VerticalStepRules.Snap(ref height,
                                                    results.MinMax.MinSize.Height,
                                                    results.MinMax.MaxSize.Height);
                    }

                    layoutableBounds.Height = (float)height;
                }

                areaBounds.Width = layoutableBounds.Width;
                areaBounds.Height = layoutableBounds.Height;

                location.X += gap;
                areaBounds.Location = location;

                // Right to left, the cursor marks the child's right edge, so its width is
                // subtracted to get the left edge.
                if (leftToRight == false)
                {
                    areaBounds.X -= areaBounds.Width;
                }

                result = layouter.Layout(context, layoutable, parentList, areaBounds);

                if (result == false)
                {
                    break; // foreach
                }

                // Align next element
                if (leftToRight == true)
                {
                    if (spacing.MoveNext() == true)
                    {
                        gap = (float)spacing.Current;
                    }

                    location.X += areaBounds.Width;
                }
                else
                {
                    if (spacing.MoveNext() == true)
                    {
                        // Gaps are negated so that adding them moves the cursor left.
                        gap = -(float)spacing.Current;
                    }

                    location.X -= areaBounds.Width;
                }
            }

            return result;
        }

        /// <summary>
        /// Orders by minimum width ascending, and equal minimums by larger maximum first. The
        /// distribution methods walk the sorted list from the end, so the children with the largest
        /// minimums are sized first.
        /// </summary>
        protected class MinMaxAscendingComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                int result;
                float distance;

                ILayoutable xLayoutable = (ILayoutable)x;
                ILayoutable yLayoutable = (ILayoutable)y;
                AreaResults xResults = xLayoutable.Results;
                AreaResults yResults = yLayoutable.Results;
                MinMax xMinMax = xResults.MinMax;
                MinMax yMinMax = yResults.MinMax;

                distance = (xMinMax.MinSize.Width) - (yMinMax.MinSize.Width);
                if (distance == 0)
                {
                    distance = (yMinMax.MaxSize.Width) - (xMinMax.MaxSize.Width);
                }

                if (distance > 0)
                {
                    result = 1;
                }
                else if (distance < 0)
                {
                    result = -1;
                }
                else // distance == 0
                {
                    result = 0;
                }

                return result;
            }
        }

        /// <summary>
        /// Shared stateless instance used by both distribution methods.
        /// </summary>
        protected static MinMaxAscendingComparer MinMaxAscendingOrder = new MinMaxAscendingComparer();
    }
}
