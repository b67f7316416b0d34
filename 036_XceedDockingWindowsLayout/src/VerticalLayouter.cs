/*
 * Lays out child layoutables in a single vertical stack. GetLayoutablesMinMax sums the children's
 * heights and spacing into the group's MinMax, merges their widths, and returns the first child it
 * cannot size. VerticalLayout then runs triage, where LayoutAssessLayoutable sorts each child into
 * fixed, default-height or weighted groups on the shared Control object. Next the free height is
 * distributed, and LayoutAssignBounds places each child top-down or bottom-up. The distribute
 * overrides pass results between stages through each child's AreaResults: Bounds.Height,
 * Adjustment, RemainingSpace and the step deltas.
 */
using System;
using System.Collections;
using System.Drawing;
using SystemMath = System.Math;
using Xceed.Utils.Collections;

namespace Xceed.DockingWindows.Layout
{
  public class VerticalLayouter : GroupLayouter
  {
    #region Constructor

    public VerticalLayouter()
    {
    }

    #endregion

    #region GetMinMax

    /// <summary>
    /// Walks the children in order, asking each for its MinMax. Each valid auto-layout child lowers
    /// the running max height by its min height and by the spacing before it, so later children are
    /// asked with only what is left. Returns the child where the walk stopped (a previous child
    /// reported needed space, the running max size went negative, or AskMinMax failed), or null
    /// when the walk finished.
    /// </summary>
    protected override ILayoutable GetLayoutablesMinMax(
      object context,
      GroupArea groupArea,
      IEnumerable layoutables,
      GroupAreaResults groupAreaResults,
      MinMax minmax,
      MinMax constraints,
      LayoutableCollection parentList,
      out SizeF spaceNeeded )
    {
      ILayoutable layoutable = null;
      spaceNeeded = SizeF.Empty;

      MinMax childMinmax;
      MinMax allMinMax;
      // Copied before constraints is reduced, so children that are not auto-laid-out are asked
      // with the group's original constraints.
      MinMax constraintsClone = constraints.Clone();

      IEnumerator spacingEnumerator = null;
      float spacing;
      // Rebuilt on each call, with one entry per gap between consecutive valid auto-layout
      // children.
      groupAreaResults.EffectiveSpacingList.Clear();

      SizeF spacingSize = Limits.EmptySize;
      spacing = 0;

      allMinMax = new MinMax(
        0, -spacing,
        Limits.InfiniteWidth, -spacing,
        0, -spacing );
      bool dataValid = false;
      // Cleared by any auto-layout child with a positive vertical weight; if none has one, the
      // group's fixed height is its summed min height including spacing.
      bool canFixHeight = true;

      constraints.MaxSize += spacingSize;

      foreach( ILayoutable childLayoutable in layoutables )
      {
        Area childArea = childLayoutable.Area;
        AreaResults childAreaResults = childLayoutable.Results;
        Layouter childLayouter = childArea.Layouter;

        // spaceNeeded comes from the previous child's AskMinMax, so this check stops the walk one
        // child later and returns that next child.
        if( spaceNeeded.Width > 0 ||
            spaceNeeded.Height > 0 )
        {
          layoutable = childLayoutable;
          break;
        }
        else if( constraints.MaxSize.Height < 0 ||
                 constraints.MaxSize.Width < 0 )
        {
          layoutable = childLayoutable;
          break;
        }
        else if( !AreaLayouter.IsAutoLayout( childArea ) )
        {
          // This child's MinMax is not merged into allMinMax, does not reduce the constraints and
          // uses no spacing; only its spaceNeeded can stop the walk.
          childLayouter.AskMinMax( context, childLayoutable, constraintsClone, parentList, out spaceNeeded );
        }
        else
        {
          // Example: with max height 300, a first child of min 100 and spacing 0 leaves 200; with
          // a spacing of 5, the second child is asked with 195.
          spacingSize.Height = spacing;
          constraints.MaxSize -= spacingSize;

          if( childArea.VerticalWeight > 0 )
            canFixHeight = false;

          bool minMaxValid = childLayouter.AskMinMax( context, childLayoutable, constraints, parentList, out spaceNeeded );

          childMinmax = childAreaResults.MinMax;
          ApplyMinMaxOnConstraints( constraints, childMinmax );

          if( minMaxValid ) // (minMax,constraints ok ).
          {
            // Spacing is added before merging, so allMinMax holds the children's heights plus the
            // gaps between them.
            allMinMax.Add( spacingSize );
            MergeMinMax( allMinMax, childMinmax );

            dataValid = true;

            // The first valid child only fetches the spacing enumerator and reads its current
            // value; each later valid child records the spacing it was given, then advances to the
            // next value.
            if( spacingEnumerator != null )
            {
              groupAreaResults.EffectiveSpacingList.Add( spacing );

              spacingEnumerator.MoveNext();
              spacing = (float)spacingEnumerator.Current;
            }
            else
            {
              spacingEnumerator = groupArea.VerticalSpacingEnumerator;
              spacing = (float)spacingEnumerator.Current;
            }
          }
          else
          {
            // Constraints problem
            layoutable = childLayoutable;
            break;
          }
        }
      }

      // If no child produced valid data, minmax is left untouched.
      if( dataValid )
      {
        if( canFixHeight )
        {
          allMinMax.FixedHeight = allMinMax.MinSize.Height;
        }

        minmax.Add( allMinMax );
      }

      return layoutable;
    }

    /// <summary>
    /// Takes the child's min height out of the remaining max height; width constraints stay
    /// unchanged.
    /// </summary>
    protected static void ApplyMinMaxOnConstraints( MinMax constraints, MinMax minmax )
    {
      constraints.MaxSize.Height -= minmax.MinSize.Height;
    }

    /// <summary>
    /// Stacking vertically adds heights; widths are combined by the base class merge helpers for
    /// min, default and max.
    /// </summary>
    protected static void MergeMinMax( MinMax target, MinMax source )
    {
      target.MinSize.Height     += source.MinSize.Height;
      target.DefaultSize.Height += source.DefaultSize.Height;
      target.MaxSize.Height     += source.MaxSize.Height;

      target.MinSize.Width     = GroupLayouter.MergeMin( target.MinSize.Width, source.MinSize.Width );
      target.DefaultSize.Width = GroupLayouter.MergeDefault( target.DefaultSize.Width, source.DefaultSize.Width );
      target.MaxSize.Width     = GroupLayouter.MergeMax( target.MaxSize.Width, source.MaxSize.Width );
    }

    #endregion

    #region Layout

    #region LayoutAreas Overrides

    protected override bool LayoutAreas(
      object context,
      ILayoutable groupLayoutable,
      GroupArea groupArea,
      GroupAreaResults groupAreaResults,
      LayoutableCollection parentList,
      ref RectangleF physicalBounds )
    {
      bool layoutValid = this.VerticalLayout( context, groupLayoutable, groupArea, groupAreaResults, parentList, ref physicalBounds );
      return layoutValid;
    }
    #endregion

    #region Vertical Layout

    protected virtual bool VerticalLayout(
      object context,
      ILayoutable layoutable,
      GroupArea groupArea,
      GroupAreaResults groupAreaResults,
      LayoutableCollection parentList,
      ref RectangleF physicalBounds )
    {
      // step 1 - Triage

      GroupLayouter.Control c = new GroupLayouter.Control( groupArea, groupAreaResults, physicalBounds );
      // Triage subtracts reserved heights and spacing from this running total.
      c.DistributableSpace = c.VerticalDistributableSpace;

      this.LayoutTriage( c );

      // step 2 - Self sizing

      bool layoutValid = this.LayoutDistributeSpace( c, layoutable, groupArea, groupAreaResults );
      // No child is placed when space distribution fails.
      if( !layoutValid )
      {
        return false;
      }

      // step 3 - Layout Groups

      layoutValid = this.LayoutAssignBounds( c, layoutable, groupArea, parentList, context );

      return layoutValid;
    }

    #endregion

    #region Triage

    /// <summary>
    /// Classifies one child for triage and primes its Bounds.Size. A child with a fixed height or a
    /// weight of zero or less gets its min height reserved. A default-height child is marked
    /// InvalidHeight, and its default size, weight and min are totalled into the Default* fields;
    /// any other child is totalled into the weighted fields. Width becomes the fixed min width or
    /// InvalidWidth, which LayoutAssignBounds later replaces with the group's inner width.
    /// </summary>
    protected override void LayoutAssessLayoutable( ILayoutable layoutable, float spacing, GroupLayouter.Control c )
    {
      Area area = layoutable.Area;
      AreaResults results = layoutable.Results;
      MinMax minmax = results.MinMax;

      SizeF internalBounds = results.Bounds.Size;
      internalBounds.Height = 0;

      // The spacing before the child is taken out whatever group it falls into.
      c.DistributableSpace -= spacing;

      if( minmax.IsHeightFixed() || ( area.VerticalWeight <= 0 ) )
      {
        internalBounds.Height += minmax.MinSize.Height;
        c.DistributableSpace -= internalBounds.Height;
      }
      else if( area.UseDefaultHeight )
      {
        internalBounds.Height = Limits.InvalidHeight;
        results.Adjustment = 0.0d;
        results.RemainingSpace = double.NaN;

        c.DefaultDistributableSpace += minmax.DefaultSize.Height;
        c.DefaultMinWeight           = SystemMath.Min( c.DefaultMinWeight, area.VerticalWeight );
        c.DefaultMaxWeight           = SystemMath.Max( c.DefaultMaxWeight, area.VerticalWeight );
        c.DefaultTotalWeight        += area.VerticalWeight;
        c.DefaultTotalMin           += results.MinMax.MinSize.Height;
        c.DefaultsToDistribute.Add( layoutable );
      }
      else
      {
        // Bounds.Height stays 0 here; the weighted distribution sets it.
        results.RemainingSpace = double.NaN;

        c.MinWeight = SystemMath.Min( c.MinWeight, area.VerticalWeight );
        c.MaxWeight = SystemMath.Max( c.MaxWeight, area.VerticalWeight );
        c.TotalWeight        += area.VerticalWeight;
        c.TotalMin           += results.MinMax.MinSize.Height;
        c.LayoutablesToDistribute.Add( layoutable );
      }

      if( minmax.IsWidthFixed() )
      {
        internalBounds.Width = minmax.MinSize.Width;
      }
      else
      {
        internalBounds.Width = Limits.InvalidWidth;
      }

      results.Bounds.Size = internalBounds;
    }

    #endregion

    #region DistributeDefaultSpace Overrides

    /// <summary>
    /// Grows or shrinks default-height children from DefaultSize.Height to absorb spaceToClip. Each
    /// pass gives every child in the working list a share of the tracked remainder, which starts at
    /// -spaceToClip, through ApplyWeightOnSpace. It then snaps default size plus share with the
    /// child's step rules. A child pushed to its min or max leaves the working list and ends the
    /// pass. Passes repeat until the remainder turns positive or stops changing.
    /// </summary>
    protected override double LayoutDistributeDefaultSpace(
      LayoutableCollection layoutables,
      double space,
      double spaceToClip,
      float weight,
      float inverseWeight,
      out double unassignedSpace )
    {
      int index;
      int count;
      double oldClippedSpace;
      double totalClippedSpace;
      double clip;
      double clippedSpace;
      double oldValue;
      double size;
      double valueWithoutClip;
      double snappedValue;
      float oldWeight;
      float delta;
      ILayoutable layoutable;
      Area area;
      MinMax minmax;
      AreaResults results;
      float min;
      float max;
      double threshold;
      float negativeDelta;
      float positiveDelta;

      LayoutableCollection layoutablesWithMinSize = new LayoutableCollection();
      LayoutableCollection layoutablesWithMaxSize = new LayoutableCollection();

      // Ascending by min height, ties by larger max first; since the loop runs from the end, the
      // child with the largest min height is handled first.
      InsertionSort.Sort( layoutables, VerticalLayouter.MinMaxAscendingOrder );

      oldClippedSpace = -spaceToClip;

      oldWeight = inverseWeight;
      totalClippedSpace = 0.0d;

      do
      {
        oldValue = oldClippedSpace;
        oldWeight = inverseWeight;
        clip = 0.0d;

        count = layoutables.Count;

        for( index = count - 1; index >= 0; --index )
        {
          layoutable = layoutables[ index ];

          area = layoutable.Area;
          results = layoutable.Results;
          minmax = results.MinMax;

          min = minmax.MinSize.Height;
          max = minmax.MaxSize.Height;
          size = minmax.DefaultSize.Height;

          // Example: weight 10 and a child weight of 3 give a factor of 7; a child whose weight
          // equals weight gets the full 10 instead of 0.
          delta = weight - area.VerticalWeight;
          snappedValue = results.Bounds.Height;
          clippedSpace = results.Adjustment;

          if( delta == 0.0f )
          {
            delta = weight;
          }

          clippedSpace = ApplyWeightOnSpace( delta, oldWeight, oldValue );

          valueWithoutClip = size + clippedSpace;

          snappedValue = size;
          threshold        = area.VerticalStepRules.Snap( ref snappedValue, clippedSpace, out negativeDelta, out positiveDelta, min, max );
          // The adjustment Snap starts from the default size, so clippedSpace becomes the change
          // the step rules allow rather than the raw share.
          clippedSpace     = snappedValue - size;

          results.RemainingSpace = threshold;
          results.NegativeDelta = negativeDelta;
          results.PositiveDelta = positiveDelta;



          // Clamps only when the raw value was outside the limit and snapping landed exactly on
          // it; a value snapped to a step inside the range stays in the working list.
          if( ( valueWithoutClip < min ) && ( snappedValue == min ) )
          {
            snappedValue = min;
            totalClippedSpace += clippedSpace;
            results.RemainingSpace = valueWithoutClip - snappedValue;

            layoutables.RemoveAt( index );
            layoutablesWithMinSize.Add( layoutable );

            oldClippedSpace -= clippedSpace;
            inverseWeight -= delta;

            // index -1 ends this pass once this child's height is written below; the outer loop
            // then starts a fresh pass with the reduced remainder and factor.
            index = -1;
          }
          else if( ( valueWithoutClip > max ) && ( snappedValue == max ) )
          {
            snappedValue = max;
            totalClippedSpace -= clippedSpace;
            results.RemainingSpace = valueWithoutClip - snappedValue;

            layoutables.RemoveAt( index );
            count--;
            layoutablesWithMaxSize.Add( layoutable );

            // Once a child hits its max, the children held at min go back to the end of the
            // working list, and their stored adjustment and weight are folded back in, so the next
            // pass recomputes their shares.
            for( index = layoutablesWithMinSize.Count - 1; index >= 0; --index )
            {
              layoutable = layoutablesWithMinSize[ index ];

              oldClippedSpace -= layoutable.Results.Adjustment;
              totalClippedSpace += layoutable.Results.Adjustment;
              inverseWeight += layoutable.Area.VerticalWeight;

              layoutables.Insert( count, layoutable );
            }

            layoutablesWithMinSize.Clear();

            oldClippedSpace -= clippedSpace;
            inverseWeight -= delta;

            index = -1;
          }

          results.Bounds.Height = (float)snappedValue;
          results.Adjustment = clippedSpace;

          clip += clippedSpace;
        }

        // A positive remainder puts the max-clamped children back in the list, and the loop
        // condition then ends the passes.
        if( oldClippedSpace > 0 )
        {
          for( index = layoutablesWithMaxSize.Count - 1; index >= 0; --index )
          {
            layoutable = layoutablesWithMaxSize[ index ];

            oldClippedSpace -= layoutable.Results.Adjustment;
            totalClippedSpace += layoutable.Results.Adjustment;
            inverseWeight += layoutable.Area.VerticalWeight;

            layoutables.Add( layoutable );
          }

          layoutablesWithMaxSize.Clear();
        }
      }
      while( !( oldClippedSpace > 0 ) && ( oldValue != oldClippedSpace ) );

      // Returns the negated total change; unassignedSpace is that total minus spaceToClip.
      totalClippedSpace = -( totalClippedSpace + clip );
      unassignedSpace = totalClippedSpace - spaceToClip;

      return totalClippedSpace;
    }
    #endregion

    #region DistributeWeightedSpace Overrides (Pass 2)

    /// <summary>
    /// Shares space among weighted children. Each pass sizes every child in the working list with
    /// ApplyWeightOnSpace from its VerticalWeight, the remaining total weight and the space left at
    /// the start of the pass, then snaps it. A child clamped to min or max leaves the list, and its
    /// height and weight come off the totals, ending the pass; a max clamp also puts back every
    /// min-clamped child. Returns false when the space left ends below zero.
    /// </summary>
    protected override bool LayoutDistributeWeightedSpace(
      LayoutableCollection layoutables,
      double space,
      float weight,
      bool distributeClippedSpace,
      out double unassignedSpace )
    {
      bool success;
      int index;
      int count;
      double oldUnassignedSpace;
      double totalClippedSpace;
      double clip;
      double oldValue;
      double size;
      double valueWithoutClip;
      float oldWeight;
      ILayoutable layoutable;
      Area area;
      MinMax minmax;
      AreaResults results;
      float min;
      float max;
      double threshold;
      float negativeDelta;
      float positiveDelta;

      LayoutableCollection layoutablesWithMinSize = new LayoutableCollection();
      LayoutableCollection layoutablesWithMaxSize = new LayoutableCollection();

      // Same ordering as the default pass, so children with large minimums are sized first.
      InsertionSort.Sort( layoutables, VerticalLayouter.MinMaxAscendingOrder );

      oldUnassignedSpace = space;

      oldWeight = weight;
      totalClippedSpace = 0.0d;

      do
      {
        oldValue = oldUnassignedSpace;
        oldWeight = weight;
        clip = 0.0d;

        count = layoutables.Count;

        for( index = count - 1; index >= 0; --index )
        {
          layoutable = layoutables[ index ];

          area = layoutable.Area;
          results = layoutable.Results;
          minmax = results.MinMax;

          min = minmax.MinSize.Height;
          max = minmax.MaxSize.Height;

          negativeDelta = 0.0f;
          positiveDelta = 0.0f;

          float localWeight = area.VerticalWeight;

          valueWithoutClip = results.Bounds.Height;
          // size keeps the unsnapped share for the clamp tests below, while valueWithoutClip is
          // snapped in place.
          size = valueWithoutClip = ApplyWeightOnSpace( localWeight, oldWeight, oldValue );
          threshold = area.VerticalStepRules.Snap( ref valueWithoutClip, out negativeDelta, out positiveDelta, min, max );

          results.RemainingSpace = threshold;
          results.NegativeDelta = negativeDelta;
          results.PositiveDelta = positiveDelta;

          if( ( size < min ) && ( valueWithoutClip == min ) )
          {
            // set item Size to Min.
            totalClippedSpace += valueWithoutClip;
            results.RemainingSpace = size - valueWithoutClip;

            layoutables.RemoveAt( index );
            layoutablesWithMinSize.Add( layoutable );

            oldUnassignedSpace -= valueWithoutClip;
            weight -= localWeight;

            index = -1;
          }
          else if( ( size > max ) && ( valueWithoutClip == max ) )
          {
            totalClippedSpace += valueWithoutClip;
            results.RemainingSpace = size - valueWithoutClip;

            layoutables.RemoveAt( index );
            count--;
            layoutablesWithMaxSize.Add( layoutable );

            // Children held at min are put back, with their height returned to the space and their
            // weight to the total, since the max clamp changes every share.
            for( index = layoutablesWithMinSize.Count - 1; index >= 0; --index )
            {
              layoutable = layoutablesWithMinSize[ index ];

              oldUnassignedSpace += layoutable.Results.Bounds.Height;
              totalClippedSpace -= layoutable.Results.Bounds.Height;
              weight += layoutable.Area.VerticalWeight;

              layoutables.Insert( count, layoutable );
            }

            layoutablesWithMinSize.Clear();

            oldUnassignedSpace -= valueWithoutClip;
            weight -= localWeight;

            index = -1;
          }

          results.Bounds.Height = (float)valueWithoutClip;
          clip += valueWithoutClip;
        }

        // Overspent: the max-clamped children return to the list, and the loop condition stops
        // further passes.
        if( oldUnassignedSpace < 0 )
        {
          for( index = layoutablesWithMaxSize.Count - 1; index >= 0; --index )
          {
            layoutable = layoutablesWithMaxSize[ index ];

            oldUnassignedSpace += layoutable.Results.Bounds.Height;
            totalClippedSpace -= layoutable.Results.Bounds.Height;
            weight += layoutable.Area.VerticalWeight;

            layoutables.Add( layoutable );
          }

          layoutablesWithMaxSize.Clear();
        }
      }
      while( !( oldUnassignedSpace < 0 ) && ( oldValue != oldUnassignedSpace ) );

      success = oldUnassignedSpace >= 0;
      totalClippedSpace = totalClippedSpace + clip;
      // Space minus the heights of clamped children and of the last pass.
      unassignedSpace = space - totalClippedSpace;

      return success;
    }
    #endregion

    #region DistributeRemainingSpace Overrides (Pass 3 & 4)

    /// <summary>
    /// Hands out leftover space one step at a time. A negative space shrinks children above their
    /// min height; a positive space grows those below their max. Each eligible child moves by its
    /// stored NegativeDelta or PositiveDelta, in the order set by the remainder-delta comparers,
    /// until the remainder crosses zero or no longer covers a step. With distributeAllSpace, a step
    /// is applied even if it overshoots, the child is re-snapped to refresh its deltas, and passes
    /// repeat. Returns the remainder.
    /// </summary>
    protected override double LayoutDistributeRemainingSpace( LayoutableCollection layoutables, double space, bool distributeAllSpace )
    {
      if( space == 0.0d )
      {
        return space;
      }

      int i;
      int numLayoutable = layoutables.Count;
      ILayoutable layoutable;
      Area area;
      AreaResults results;
      MinMax minmax;
      double remainingSpace = space;

      do
      {
        double passStartSpace = remainingSpace;

        if( space < 0 )
        {
          // Sorted again on every pass because re-snapping changes the deltas.
          InsertionSort.Sort( layoutables, GroupLayouter.RemainderDeltaAscendingOrder );
        }
        else
        {
          InsertionSort.Sort( layoutables, GroupLayouter.RemainderDeltaDescendingOrder );
        }

        for( i = 0; i < numLayoutable; ++i )
        {
          layoutable = layoutables[ i ];

          area = layoutable.Area;
          results = layoutable.Results;
          minmax = results.MinMax;

          float negativDelta = results.NegativeDelta;
          float positiveDelta = results.PositiveDelta;

          float remainderDelta;

          double autoSize = results.Bounds.Height;

          if( ( ( space < 0 ) && ( autoSize > minmax.MinSize.Height ) ) ||
            ( ( space > 0 ) && ( autoSize < minmax.MaxSize.Height ) ) )
          {
            bool remainderInRange;

            if( space < 0 )
            {
              // The remainder has reached or crossed zero, so the rest of this pass and any
              // further pass are dropped.
              if( remainingSpace >= 0 )
              {
                distributeAllSpace = false;
                break;
              }

              remainderDelta = negativDelta;
              remainderInRange = remainingSpace <= remainderDelta;
            }
            else
            {
              if( remainingSpace <= 0 )
              {
                distributeAllSpace = false;
                break;
              }

              remainderDelta = positiveDelta;
              // Example: a remainder of 6 and a step of 4 fit, leaving 2; a next step of 3 does
              // not fit, which ends the pass unless distributeAllSpace is set.
              remainderInRange = remainingSpace >= remainderDelta;
            }

            if( ( !remainderInRange ) && ( !distributeAllSpace ) )
            {
              break;
            }

            autoSize += remainderDelta;
            remainingSpace -= remainderDelta;

            if( distributeAllSpace )
            {
              // Any non-zero clip means the stepped height was not a valid snapped size, and the
              // method throws InvalidOperationException rather than keep it.
              double clippedSpace = area.VerticalStepRules.Snap( ref autoSize, out negativDelta, out positiveDelta, minmax.MinSize.Height, minmax.MaxSize.Height );

              if( clippedSpace != 0.0d )
              {
                throw new InvalidOperationException();
              }

              results.RemainingSpace = clippedSpace;
              results.NegativeDelta = negativDelta;
              results.PositiveDelta = positiveDelta;
            }

            results.Bounds.Height = (float)autoSize;
          }
        }

        // A pass that places nothing cannot be followed by one that does.
        if( remainingSpace == passStartSpace )
          distributeAllSpace = false;
      }
      while( distributeAllSpace );

      return remainingSpace;
    }
    #endregion

    #region AssignBounds

    /// <summary>
    /// Places children in c.Layoutables order. A child that is not auto-laid-out receives the whole
    /// group rectangle and does not move the cursor. An auto-layout child gets its computed height
    /// at the cursor, which starts at the top or bottom margin and advances by each height plus the
    /// next spacing. Returns false at the first auto-layout child whose Layout fails.
    /// </summary>
    protected virtual bool LayoutAssignBounds(
      GroupLayouter.Control c,
      ILayoutable groupLayoutable,
      GroupArea groupArea,
      LayoutableCollection parentList,
      object context )
    {
      bool layoutValid;

      // Choose location
      Layouter layouter;
      Area area;
      AreaResults results;
      PointF point;
      RectangleF bounds;
      RectangleF childBounds;
      IEnumerator space;
      float spacing;
      // True when groupArea.BottomToTop is false; children then stack downward from the top
      // margin, and otherwise upward from the bottom margin.
      bool isBottomToTop = !groupArea.BottomToTop;

      point = PointF.Empty;
      bounds = RectangleF.Empty;

      bounds.X = c.Rectangle.Left + c.Margins.Left;
      space = c.Spacing;
      // Reset so spacing starts from the first value on each layout; the first child gets no
      // spacing.
      space.Reset();
      spacing = 0;

      if( isBottomToTop )
      {
        bounds.Y = c.Rectangle.Top + c.Margins.Top - spacing;

        point.X = c.Rectangle.Left + c.Margins.Left;
        point.Y = c.Rectangle.Top + c.Margins.Top - spacing;
      }
      else
      {
        bounds.Y = c.Rectangle.Bottom - c.Margins.Bottom + spacing;

        point.X = c.Rectangle.Left + c.Margins.Left;
        point.Y = c.Rectangle.Bottom - c.Margins.Bottom + spacing;
      }

      layoutValid = true;

      foreach( ILayoutable layoutable in c.Layoutables )
      {
        area = layoutable.Area;
        results = layoutable.Results;
        layouter = area.Layouter;

        childBounds = results.Bounds;

        if( !AreaLayouter.IsAutoLayout( area ) )
        {
          bounds = c.Rectangle;

          // This Layout result does not affect layoutValid.
          layouter.Layout( context, layoutable, parentList, bounds );
        }
        else
        {
          if( Limits.IsSizeInvalid( childBounds.Width ) )
          {
            // InvalidWidth from triage makes the child take the inner width between the left and
            // right margins, optionally snapped by the horizontal step rules.
            double width = c.Rectangle.Width - ( c.Margins.Left + c.Margins.Right );

            if( area.UseStepRuleOnSecondaryAxis )
            {
              area.HorizontalStepRules.Snap( ref width,
                results.MinMax.MinSize.Width,
                results.MinMax.MaxSize.Width );
            }

            childBounds.Width = (float)width;
          }

          bounds.Width  = childBounds.Width;
          bounds.Height = childBounds.Height;

          point.Y += spacing;

          bounds.Location = point;

          // Going upward, the cursor marks the child's bottom edge, so the rectangle is shifted up
          // by its height.
          if( !isBottomToTop )
            bounds.Y -= bounds.Height;

          if( !( layoutValid = layouter.Layout( context, layoutable, parentList, bounds ) ) )
            break;

          if( isBottomToTop )
          {
            // When the spacing sequence runs out, the last spacing keeps applying. Example: with
            // top 0, a top margin of 4 and spacings starting at 5, a first child of height 30 sits
            // at 4 and the next at 39.
            if( space.MoveNext() )
              spacing = (float)space.Current;

            point.Y += bounds.Height;
          }
          else
          {
            // Negated so that the cursor moves up by the gap.
            if( space.MoveNext() )
              spacing = -(float)space.Current;

            point.Y -= bounds.Height;
          }
        }
      }


      return layoutValid;
    }
    #endregion

    #endregion

    #region MinMax Comparer

    /// <summary>
    /// Shared, stateless instance used by both distribute passes.
    /// </summary>
    protected static VerticalLayouter.MinMaxAscendingComparer MinMaxAscendingOrder = new VerticalLayouter.MinMaxAscendingComparer();

    protected class MinMaxAscendingComparer : IComparer
    {
      public MinMaxAscendingComparer()
      {
      }

      /// <summary>
      /// Orders by min height ascending, then by max height descending: mins 50 and 20 put the 20
      /// first, and equal mins with maxes 100 and 200 put the 200 first. The casts throw
      /// InvalidCastException for a non-ILayoutable argument.
      /// </summary>
      public int Compare( object x, object y )
      {
        int result;
        float difference;

        ILayoutable first = (ILayoutable)x;
        ILayoutable second = (ILayoutable)y;

        AreaResults firstResults = first.Results;
        AreaResults secondResults = second.Results;

        MinMax firstMinMax = firstResults.MinMax;
        MinMax secondMinMax = secondResults.MinMax;

        difference = firstMinMax.MinSize.Height - secondMinMax.MinSize.Height;

        if( difference == 0.0f )
        {
          difference = secondMinMax.MaxSize.Height - firstMinMax.MaxSize.Height;
        }

        if( difference > 0.0f )
        {
          result = 1;
        }
        else if( difference < 0.0f )
        {
          result = -1;
        }
        else
        {
          result = 0;
        }

        return result;
      }
    }

    #endregion
  }
}
