/*
 * Provides the shared two-phase machinery for group layouts: AskMinMax measures a group and its
 * children, and Layout places them. AskMinMax runs in a loop that the group's GroupAreaResults can
 * restart through PostMinMaxResults or PostChildrenMinMaxResults, and it hands per-child
 * measurement to the abstract GetLayoutablesMinMax, which names a cutoff child when the children
 * do not all fit. Layout hands placement to the abstract LayoutAreas, and the helpers LayoutTriage
 * and LayoutDistributeSpace split the available space among children through overridable
 * distribution steps, driven by a Control object that carries the totals of one pass. Both phases
 * put the group at the front of parentList while its children are processed and take it off
 * afterwards.
 */
using System.Collections;
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
    /// <summary>
    /// Subclasses supply the axis-specific parts: GetLayoutablesMinMax, LayoutAreas and the
    /// distribution hooks. The base LayoutDistributeWeightedSpace returns false, so a subclass
    /// whose groups have weighted children must override it or LayoutDistributeSpace fails.
    /// </summary>
    public abstract class GroupLayouter : AreaLayouter
    {
        protected GroupLayouter()
        {
        }

        /// <summary>
        /// Measures the children of a group and adds their combined MinMax into minmax; the caller
        /// treats the returned child as the cutoff point and null as no cutoff, and spaceNeeded
        /// reports a shortfall.
        /// </summary>
        protected abstract ILayoutable GetLayoutablesMinMax(object context,
                                                            GroupArea groupArea,
                                                            IEnumerable layoutables,
                                                            GroupAreaResults groupAreaResults,
                                                            MinMax minmax,
                                                            MinMax constraints,
                                                            LayoutableCollection parentList,
                                                            out SizeF spaceNeeded);
        /// <summary>
        /// Places the group's children inside physicalBounds; Layout calls it with the group
        /// already at the front of parentList.
        /// </summary>
        protected abstract bool LayoutAreas(object context,
                                            ILayoutable groupLayoutable,
                                            GroupArea groupArea,
                                            GroupAreaResults groupAreaResults,
                                            LayoutableCollection parentList,
                                            ref RectangleF physicalBounds);

        /// <summary>
        /// Measures a layoutable and, when its area is a GroupArea, its children. Each pass starts
        /// from AskMinMaxCore; the results object can ask for another pass by returning true from
        /// PostMinMaxResults or PostChildrenMinMaxResults, so the loop ends only through one of the
        /// returns or when the last PostMinMaxResults returns false.
        /// </summary>
        protected override bool AskMinMax(object context,
                                          ILayoutable layoutable,
                                          MinMax actualMinmax,
                                          MinMax constraints,
                                          LayoutableCollection parentList,
                                          out SizeF neededSpace)
        {
            bool result;
            bool autoLayout;
            bool minmaxIsBox;
            GroupArea groupArea;
            GroupAreaResults groupAreaResults;
            MinMax minmax = new MinMax();
            while (true)
            {
                // Cleared on every pass so that a restarted pass does not build on the previous
                // pass's sizes.
                minmax.Clear();
                autoLayout = IsAutoLayout(layoutable);

                result = this.AskMinMaxCore(context,
                                            layoutable,
                                            minmax,
                                            actualMinmax,
                                            constraints,
                                            parentList,
                                            out neededSpace);

                groupArea = layoutable.Area as GroupArea;
                groupAreaResults = layoutable.Results as GroupAreaResults;
                // Without a results object the core call's result is returned as is; otherwise this
                // branch completes when either the core call failed or the area is not a GroupArea.
                if (groupAreaResults == null)
                {
                    return result;
                }

                if ((!result) || (groupArea == null))
                {
                    // In the failed or non-group case the group results are reset and
                    // PostMinMaxResults receives the caller's actualMinmax rather than a children
                    // total; it alone decides whether to retry.
                    groupAreaResults.ResetGroupAreaResults();
                    if (groupAreaResults.PostMinMaxResults(layoutable,
                                                           actualMinmax,
                                                           result,
                                                           constraints,
                                                           neededSpace,
                                                           autoLayout,
                                                           parentList,
                                                           context))
                    {
                        continue;
                    }

                    return result;
                }

                // A core call that added nothing leaves minmax clear, and then ZeroMinMaxIsBox
                // decides whether the group acts as a box; otherwise MinMaxIsBox decides.
                minmaxIsBox = minmax.IsClear() ? groupArea.ZeroMinMaxIsBox : groupArea.MinMaxIsBox;

                MinMax areaMinMax;
                MinMax areaConstraints;
                MinMax resultConstraints;
                bool keepTogether = groupArea.KeepTogether;

                resultConstraints = groupAreaResults.Constraints;

                // Box mode: the children are measured into Limits.EmptyMinMax, and the group's own
                // minmax, checked against the caller's constraints, becomes their constraints.
                if (minmaxIsBox)
                {
                    areaMinMax = Limits.EmptyMinMax;
                    if (!groupArea.ZeroMinMaxIsBox)
                    {
                        minmax.ReplaceValue(0, constraints);
                    }
                    areaConstraints = minmax.Clone();

                    // Revise constraints MaxSize according to groupArea constraints to insure
                    // proper MinSize to MaxSize range.
                    ApplyAreaConstraints(areaConstraints, constraints);

                    ValidateIntegrity(areaConstraints, constraints);
                    // resultConstraints is the results object's own Constraints instance, so
                    // CopyFrom updates it in place.
                    resultConstraints.CopyFrom(areaConstraints);

                    // The children see areaConstraints only after the & with the MaxSize
                    // component; resultConstraints already holds the full copy.
                    areaConstraints &= MinMax.Components.MaxSize;
                }
                else
                {
                    // Non-box mode: the children's total is added straight into minmax, the same
                    // object, and the children inherit a copy of the caller's constraints.
                    areaMinMax = minmax;
                    areaConstraints = constraints.Clone();
                    resultConstraints.CopyFrom(areaConstraints);
                }

                // Fixed layout: FixedBounds caps the children's MaxSize. A dimension whose
                // RelativeBounds flag is clear sets the cap outright, and a flagged one adds to
                // the existing cap. Example: MaxSize.Width 300 with a FixedBounds width of 50
                // gives 50 when unflagged and 350 when flagged.
                if (autoLayout == false)
                {
                    RectangleF size = groupArea.FixedBounds;
                    RectangleFlags mask = groupArea.RelativeBounds;

                    if (minmaxIsBox)
                    {
                        areaConstraints.CopyFrom(minmax);
                    }

                    if (Limits.IsInvalidSize(size.Width) == false)
                    {
                        if ((mask & RectangleFlags.Width) == 0)
                        {
                            // Fixed Width
                            areaConstraints.MaxSize.Width = size.Width;
                        }
                        else
                        {
                            areaConstraints.MaxSize.Width += size.Width;
                        }
                    }

                    if (Limits.IsInvalidSize(size.Height) == false)
                    {
                        if ((mask & RectangleFlags.Height) == 0)
                        {
                            // Fixed Height
                            areaConstraints.MaxSize.Height = size.Height;
                        }
                        else
                        {
                            areaConstraints.MaxSize.Height += size.Height;
                        }
                    }

                    // resultConstraints now points to a separate copy, so the fixed-bound caps
                    // reach PostChildrenMinMaxResults without being written into
                    // groupAreaResults.Constraints.
                    resultConstraints = areaConstraints.Clone();
                }

                // The group's list becomes the effective list, which the cutoff handling below
                // truncates and which Control.Reset later lays out.
                IList areaLayoutables = groupAreaResults.EffectiveLayoutables = groupArea.Layoutables;

                IEnumerable areaEnumerable;
                // A dynamic list supplies its own enumerable for the children pass; any other list
                // is enumerated directly.
                IDynamicList dynamicAreaLayoutables = areaLayoutables as IDynamicList;
                if (dynamicAreaLayoutables != null)
                {
                    areaEnumerable = dynamicAreaLayoutables.GetEnumerable();
                }
                else
                {
                    areaEnumerable = areaLayoutables;
                }

                // The group sits at index 0 of parentList while its children are measured, so each
                // child sees it as its nearest parent; the RemoveAt(0) after the call must stay
                // paired with this insert.
                parentList.Insert(0, layoutable);

                ILayoutable outLayoutable = this.GetLayoutablesMinMax(context,
                                                                      groupArea,
                                                                      areaEnumerable,
                                                                      groupAreaResults,
                                                                      areaMinMax,
                                                                      areaConstraints,
                                                                      parentList,
                                                                      out neededSpace);

                parentList.RemoveAt(0);

                // Returning true restarts the whole measurement from AskMinMaxCore.
                if (groupAreaResults.PostChildrenMinMaxResults(layoutable,
                                                               minmaxIsBox,
                                                               autoLayout,
                                                               outLayoutable,
                                                               neededSpace,
                                                               keepTogether,
                                                               areaMinMax,
                                                               resultConstraints,
                                                               parentList,
                                                               context))
                {
                    continue;
                }

                // The results object may revise the cutoff, the needed space and the keep-together
                // flag, so the values are read back from it instead of from the locals.
                outLayoutable = groupAreaResults.CutoffLayoutable;
                neededSpace = groupAreaResults.NeededSpace;
                keepTogether = groupAreaResults.KeepTogether;

                // A cutoff child drops itself and every later child from the effective list,
                // unless the group keeps together, in which case the whole group fails.
                if (outLayoutable != null)
                {
                    if (keepTogether == true)
                    {
                        // Nothing should fit.
                        result = false;
                    }
                    else
                    {
                        areaLayoutables = groupAreaResults.EffectiveLayoutables;

                        // In box mode the shortfall is not reported upward.
                        if (minmaxIsBox)
                        {
                            neededSpace = SizeF.Empty;
                        }

                        int outLayoutableIndex = areaLayoutables.IndexOf(outLayoutable);

                        // Removes from the end so that the indices of earlier children stay valid;
                        // a cutoff at index 3 of 5 leaves children 0 to 2.
                        for (int index = areaLayoutables.Count - 1; index >= outLayoutableIndex; --index)
                        {
                            areaLayoutables.RemoveAt(index);
                        }

                        // A cutoff at the first child leaves no children, and the group total
                        // becomes Limits.InfiniteMinMax.
                        if (outLayoutableIndex <= 0)
                        {
                            areaMinMax.CopyFrom(Limits.InfiniteMinMax);
                        }
                    }
                }

                // Box mode: ApplyMinSizeConstraint folds the children's total into the box, and
                // the box becomes the reported minmax.
                if (minmaxIsBox)
                {
                    ApplyMinSizeConstraint(minmax, areaMinMax);
                    areaMinMax = minmax;
                    areaMinMax.ValidateIntegrity();
                }
                else
                {
                    areaMinMax.ValidateLimits();
                    areaMinMax.ValidateIntegrity();

                    // Should be validated last to over ride other settings.
                    ValidateIntegrity(areaMinMax, constraints);
                }

                // Reports the final minmax; true asks for another full pass, and false ends the
                // loop with result.
                if (groupAreaResults.PostMinMaxResults(layoutable,
                                                       areaMinMax,
                                                       result,
                                                       constraints,
                                                       neededSpace,
                                                       autoLayout,
                                                       parentList,
                                                       context) == false)
                {
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Runs the base layout first. For a GroupArea with GroupAreaResults the children are then
        /// laid out through LayoutAreas, and its result replaces the base result; any other area
        /// returns the base result unchanged.
        /// </summary>
        protected override bool Layout(object context, ILayoutable layoutable, Area area, MinMax minmax, LayoutableCollection parentList, ref RectangleF physicalBounds)
        {
            bool result = base.Layout(context, layoutable, area, minmax, parentList, ref physicalBounds);

            GroupArea groupArea;
            GroupAreaResults groupAreaResults;

            if (((groupArea = area as GroupArea) == null) ||
                ((groupAreaResults = layoutable.Results as GroupAreaResults) == null))
            {
                return result;
            }

            // As in AskMinMax, the group is the nearest parent of its children only for the
            // duration of this call.
            parentList.Insert(0, layoutable);
            result = this.LayoutAreas(context, layoutable, groupArea, groupAreaResults, parentList, ref physicalBounds);
            parentList.RemoveAt(0);

            return result;
        }

        /// <summary>
        /// Merges minimums on the cross axis by taking the larger one, so the result satisfies
        /// both; minimum heights of 10 and 20 give 20.
        /// </summary>
        protected static float MergeMin(float target, float source)
        {
            float res = System.Math.Max(target, source);

            return res;
        }

        /// <summary>
        /// Merges maximums by taking the smaller one, so the result fits under both caps; 50 and 40
        /// give 40.
        /// </summary>
        protected static float MergeMax(float target, float source)
        {
            float res = System.Math.Min(target, source);
            return res;
        }

        /// <summary>
        /// Defaults merge the way minimums do, taking the larger value.
        /// </summary>
        protected static float MergeDefault(float target, float source)
        {
            return MergeMin(target, source);
        }

        /// <summary>
        /// Walks the control's layoutables once, passing each auto-layout child and the gap before
        /// it to LayoutAssessLayoutable, then derives the inverse weights that the default and
        /// weighted distribution steps divide by. Children that are not auto-layout are skipped and
        /// use no gap.
        /// </summary>
        protected virtual void LayoutTriage(Control control)
        {
            IEnumerator spacing = null;
            float gap = 0;
            int totalDistributables;

            foreach (ILayoutable layoutable in control.Layoutables)
            {
                if (IsAutoLayout(layoutable))
                {
                    // The first auto-layout child only starts the spacing enumerator and gets gap
                    // 0. Each later child advances it and takes the next gap, keeping the last gap
                    // once the enumerator runs out: with spacing 4 and 6 the gaps are 0, 4, 6, 6.
                    if (spacing != null)
                    {
                        if (spacing.MoveNext() == true)
                        {
                            gap = (float)spacing.Current;
                        }
                    }
                    else
                    {
                        spacing = control.Spacing;
                        spacing.Reset();
                    }

                    this.LayoutAssessLayoutable(layoutable, gap, control);
                }
            }

            // The inverse weight is the total weight times one less than the child count, which
            // equals the sum over the children of total minus own weight. Example: three defaults
            // weighted 1, 2 and 3 give 6 × 2 = 12 = 5 + 4 + 3. With one or two children the total
            // weight is used as is.
            totalDistributables = control.DefaultsToDistribute.Count - 1;
            if (totalDistributables > 1)
            {
                control.DefaultTotalInverseWeight = control.DefaultTotalWeight * totalDistributables;
            }
            else
            {
                control.DefaultTotalInverseWeight = control.DefaultTotalWeight;
            }

            // The same rule applies to the weighted pool.
            totalDistributables = control.LayoutablesToDistribute.Count - 1;
            if (totalDistributables > 1)
            {
                control.TotalInverseWeight = control.TotalWeight * totalDistributables;
            }
            else
            {
                control.TotalInverseWeight = control.TotalWeight;
            }
        }

        /// <summary>
        /// Splits control.DistributableSpace between default-sized and weighted children. The
        /// defaults keep their default widths when the weighted children's minimums still fit in
        /// what is left. Otherwise the defaults shrink just enough to leave room for those
        /// minimums, and the method fails if that would take the defaults below their own minimums.
        /// Returns true at once when both pools are empty.
        /// </summary>
        protected virtual bool LayoutDistributeSpace(Control control, ILayoutable layoutable, GroupArea groupArea, GroupAreaResults groupAreaResults)
        {
            bool result;
            double distributableSpace;
            double defaultSpace;
            double defaultMinSpace;
            double defaultSuggestedSpace;
            double totalMinSpace;
            double suggestedSpace;
            double unassignedSpace = 0;
            double totalSuggestedSpace;
            LayoutableCollection condemnedLayoutables = new LayoutableCollection();

            if (control.DefaultsToDistribute.IsEmpty && control.LayoutablesToDistribute.IsEmpty)
            {
                return true;
            }

            defaultMinSpace = control.DefaultTotalMin;
            defaultSpace = control.DefaultDistributableSpace;
            totalMinSpace = control.TotalMin;
            distributableSpace = control.DistributableSpace;
            suggestedSpace = defaultSpace;
            defaultSuggestedSpace = 0;
            result = true;

            // Example: with 100 distributable, defaults totalling 80 and weighted minimums of 30,
            // only 20 is left, which is less than 30. The defaults then get 70, provided their
            // minimums allow it, so they must shrink by 10, and the weighted children get 30.
            totalSuggestedSpace = distributableSpace - defaultSpace;
            if ((totalSuggestedSpace < 0) || (totalSuggestedSpace < totalMinSpace))
            {
                suggestedSpace = distributableSpace - totalMinSpace;
                if (suggestedSpace >= defaultMinSpace)
                {
                    defaultSuggestedSpace = defaultSpace - suggestedSpace;
                    totalSuggestedSpace = distributableSpace - suggestedSpace;
                }
                else
                {
                    result = false;
                }
            }

            if (result == false)
            {
                return result;
            }

            // The defaults shrink by defaultSuggestedSpace; any rounding left by step snapping is
            // then placed one step at a time, and whatever remains after that goes to the weighted
            // children.
            if (control.DefaultsToDistribute.Count > 0)
            {
                condemnedLayoutables.AddRange(control.DefaultsToDistribute);

                this.LayoutDistributeDefaultSpace(condemnedLayoutables,
                                                  defaultSpace,
                                                  defaultSuggestedSpace,
                                                  control.DefaultTotalWeight,
                                                  control.DefaultTotalInverseWeight,
                                                  out unassignedSpace);

                unassignedSpace = this.LayoutDistributeRemainingSpace(control.DefaultsToDistribute,
                                                                            unassignedSpace,
                                                                            true);

                // Do not change the code below, if MinMax are broken (Min > Max)
                // it will make this an infinite loop!
                if (unassignedSpace < 0)
                {
                    return false;
                }

                totalSuggestedSpace += unassignedSpace;

                result = true;
            }

            // The weighted children share totalSuggestedSpace by weight, and any positive leftover
            // is placed step by step without forcing all of it in.
            if (control.LayoutablesToDistribute.Count > 0)
            {
                // Redistribute the unassignedSpace using weight distributor.
                condemnedLayoutables.Clear();
                condemnedLayoutables.AddRange(control.LayoutablesToDistribute);

                result = this.LayoutDistributeWeightedSpace(condemnedLayoutables,
                                                            totalSuggestedSpace,
                                                            control.TotalWeight,
                                                            false,
                                                            out unassignedSpace);

                if (result == false)
                {
                    return result;
                }

                if (unassignedSpace > 0)
                {
                    // Take into account that LayoutDistributeWeightedSpace modifies the collection.
                    condemnedLayoutables = control.LayoutablesToDistribute;

                    totalSuggestedSpace = this.LayoutDistributeRemainingSpace(control.LayoutablesToDistribute,
                                                                              unassignedSpace,
                                                                              false);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the part of space that weight holds out of totalWeight: weight 2 of a total of 6
        /// over 90 gives 30. Zero space with a positive total returns 0 without dividing.
        /// </summary>
        protected double ApplyWeightOnSpace(float weight, float totalWeight, double space)
        {
            double result;

            if ((space == 0) && (totalWeight > 0))
            {
                result = 0;
            }
            else
            {
                result = space * weight;
                result /= totalWeight;
            }

            return result;
        }

        /// <summary>
        /// Hook that LayoutTriage calls for each auto-layout child with the gap before it; the base
        /// does nothing.
        /// </summary>
        protected virtual void LayoutAssessLayoutable(ILayoutable layoutable, float spacing, Control c)
        {
        }

        /// <summary>
        /// Base hook: shrinks nothing, reports no leftover and returns 0.
        /// </summary>
        protected virtual double LayoutDistributeDefaultSpace(LayoutableCollection layoutables, double space, double spaceToClip, float weight, float inverseWeight, out double unassignedSpace)
        {
            unassignedSpace = 0;

            return 0;
        }

        /// <summary>
        /// Base hook: places nothing and returns false, which makes LayoutDistributeSpace fail
        /// whenever weighted children are present.
        /// </summary>
        protected virtual bool LayoutDistributeWeightedSpace(LayoutableCollection layoutables, double space, float weight, bool distributeClippedSpace, out double unassignedSpace)
        {
            unassignedSpace = 0;

            return false;
        }

        /// <summary>
        /// Base hook: reports 0 as the unplaced remainder.
        /// </summary>
        protected virtual double LayoutDistributeRemainingSpace(LayoutableCollection layoutables, double space, bool distributeAllSpace)
        {
            return 0;
        }

        /// <summary>
        /// Working state for one layout pass of a group: the child list, the rectangle and margins,
        /// the running totals that LayoutAssessLayoutable builds for the default and weighted
        /// pools, and the spacing enumerators. Neither Reset sets DefaultTotalInverseWeight or
        /// TotalInverseWeight; LayoutTriage fills them.
        /// </summary>
        public class Control
        {
            public Control()
            {
                this.Reset();
            }

            public Control(GroupArea groupArea,
                           GroupAreaResults groupAreaResults,
                           RectangleF physicalBounds)
            {
                this.Reset(groupArea, groupAreaResults, physicalBounds);
            }

            /// <summary>
            /// Weight minimums start at int.MaxValue so that the first child's weight becomes the
            /// minimum.
            /// </summary>
            public void Reset()
            {
                this.Layoutables = null;
                this.Rectangle = RectangleF.Empty;
                this.Margins = MarginFrame.Empty;
                this.UsableWidth = 0;
                this.UsableHeight = 0;
                this.LayoutablesToDistribute = new LayoutableCollection();
                this.VerticalDistributableSpace = 0;
                this.HorizontalDistributableSpace = 0;
                this.DistributableSpace = 0;
                this.DefaultDistributableSpace = 0;
                this.DefaultMinWeight = int.MaxValue;
                this.DefaultMaxWeight = 0;
                this.DefaultTotalWeight = 0;
                this.DefaultTotalMin = 0;
                this.DefaultsToDistribute = new LayoutableCollection();
                this.HorizontalSpacing = null;
                this.VerticalSpacing = null;
                this.Spacing = null;
                this.MinWeight = int.MaxValue;
                this.MaxWeight = 0;
                this.TotalWeight = 0;
                this.TotalMin = 0;
            }

            /// <summary>
            /// The distributable spaces are the rectangle less its margins, so a width of 200 with
            /// margins of 5 and 5 gives 190. Spacing enumerates EffectiveSpacingList, the gaps
            /// recorded while measuring.
            /// </summary>
            public void Reset(GroupArea groupArea, GroupAreaResults groupAreaResults, RectangleF physicalBounds)
            {
                this.Layoutables = groupAreaResults.EffectiveLayoutables;
                this.Rectangle = physicalBounds;
                this.Margins = groupArea.MarginFrame;
                this.UsableWidth = 0;
                this.UsableHeight = 0;
                this.LayoutablesToDistribute = new LayoutableCollection();
                this.HorizontalDistributableSpace = (this.Rectangle.Width - (this.Margins.Left + this.Margins.Right));
                this.VerticalDistributableSpace = (this.Rectangle.Height - (this.Margins.Top + this.Margins.Bottom));
                this.DistributableSpace = 0;
                this.DefaultDistributableSpace = 0;
                this.DefaultMinWeight = int.MaxValue;
                this.DefaultMaxWeight = 0;
                this.DefaultTotalWeight = 0;
                this.DefaultTotalMin = 0;
                this.DefaultsToDistribute = new LayoutableCollection();
                this.HorizontalSpacing = groupArea.HorizontalSpacingEnumerator;
                this.VerticalSpacing = groupArea.VerticalSpacingEnumerator;
                this.Spacing = groupAreaResults.EffectiveSpacingList.GetEnumerator();
                this.MinWeight = int.MaxValue;
                this.MaxWeight = 0;
                this.TotalWeight = 0;
                this.TotalMin = 0;
            }

            public IList Layoutables;
            public RectangleF Rectangle;
            public MarginFrame Margins;
            public float UsableWidth;
            public float UsableHeight;
            public LayoutableCollection LayoutablesToDistribute;
            public float VerticalDistributableSpace;
            public float HorizontalDistributableSpace;
            public float DistributableSpace;
            public float DefaultDistributableSpace;
            public float DefaultMinWeight;
            public float DefaultMaxWeight;
            public float DefaultTotalWeight;
            public float DefaultTotalInverseWeight;
            public float DefaultTotalMin;
            public LayoutableCollection DefaultsToDistribute;
            public IEnumerator HorizontalSpacing;
            public IEnumerator VerticalSpacing;
            public IEnumerator Spacing;
            public float MinWeight;
            public float MaxWeight;
            public float TotalWeight;
            public float TotalInverseWeight;
            public float TotalMin;
        }

        /// <summary>
        /// Orders children for handing out positive space: larger RemainingSpace first, then, on a
        /// tie, smaller PositiveDelta first. A NaN RemainingSpace makes the comparison return 0
        /// against anything, because the distance is then neither above, below nor equal to zero.
        /// </summary>
        protected class RemainderDeltaDescendingComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                int result;
                double distance;

                ILayoutable xLayoutable = (ILayoutable)x;
                ILayoutable yLayoutable = (ILayoutable)y;
                AreaResults xResults = xLayoutable.Results;
                AreaResults yResults = yLayoutable.Results;

                distance = (yResults.RemainingSpace) - (xResults.RemainingSpace);
                if (distance == 0)
                {
                    distance = (xResults.PositiveDelta) - (yResults.PositiveDelta);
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
        /// Orders children for taking space back: smaller RemainingSpace first, then smaller
        /// NegativeDelta first; as with the descending order, NaN compares equal to anything.
        /// </summary>
        protected class RemainderDeltaAscendingComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                int result;
                double distance;

                ILayoutable xLayoutable = (ILayoutable)x;
                ILayoutable yLayoutable = (ILayoutable)y;
                AreaResults xResults = xLayoutable.Results;
                AreaResults yResults = yLayoutable.Results;

                distance = (xResults.RemainingSpace) - (yResults.RemainingSpace);
                if (distance == 0)
                {
                    distance = (xResults.NegativeDelta) - (yResults.NegativeDelta);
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
        /// Shared instances; the comparers hold no state.
        /// </summary>
        protected static RemainderDeltaDescendingComparer RemainderDeltaDescendingOrder = new RemainderDeltaDescendingComparer();
        protected static RemainderDeltaAscendingComparer RemainderDeltaAscendingOrder = new RemainderDeltaAscendingComparer();
    }
}
