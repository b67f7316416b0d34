/*
 * Computes sizes and positions for layoutable elements in two passes. An Area holds one element's
 * layout settings: weights, default-size flags, step rules, margins, fixed bounds with relative
 * flags, and the Layouter that handles it. A Layouter's AskMinMax pass fills the element's
 * Results.MinMax with min, max and default sizes under optional constraints. Its Layout pass then
 * reads that same MinMax to place the element inside given bounds. AutoLayout runs both passes,
 * and runs Layout only if AskMinMax succeeds. AreaLayouter repeats measuring while the element's
 * results request another pass, and places the element either by its fixed bounds or by fitting
 * its sizes into the given area.
 */
using System;
using System.Collections;
using System.Drawing;

namespace Xceed.DockingWindows.Layout
{
/// <summary>
/// Clone is a MemberwiseClone, so reference fields such as the margin lists and Layouter are shared
/// between the original and the clone.
/// </summary>
public class Area : System.ICloneable
{
 // --- Constructors ---
 public Area ()
 {
 }
 /// <summary>
 /// Replaces the default Layouters.AreaLayouter with the given layouter.
 /// </summary>
 public Area (Layouter layouter)
 {
  Layouter = layouter;
 }
 /// <summary>
 /// Returns fixed bounds to the invalid value, which puts the area back in auto layout, and
 /// restores both weights to Limits.DefaultWeight.
 /// </summary>
 virtual public void Reset ()
 {
  ResetFixedBounds ();
  ResetWeight ();
  ResetMargins ();
 }
 // --- Cloneable ---
 object ICloneable.Clone()
 {
  return MemberwiseClone();
 }
 /// <summary>
 /// Goes through the explicit ICloneable implementation to get a typed copy.
 /// </summary>
 public Area Clone()
 {
  ICloneable cloneable = this;
  Area area = (Area)cloneable.Clone();
  return area;
 } 
 // --- Properties ---
 // Weight to share space
 public float Weight 
 {
  // Write-only and sets both axes at once; the value is checked by Limits.IsWeightValid and, if
  // rejected, the exception is thrown before either axis changes.
  set
  {
   if (Limits.IsWeightValid (value))
   {
    m_horizontalWeight = value;
    m_verticalWeight = value;
   }
   else
   {
    throw new ArgumentException ("Weight must be greater or equal to 0.");
   }
  }
 }
 public float HorizontalWeight
 {
  get
  {
   return m_horizontalWeight;
  }
  set
  {
   if (Limits.IsWeightValid (value))
   {
    m_horizontalWeight = value;
   }
   else
   {
    throw new ArgumentException ("HorizontalWeight must be greater or equal to 0.");
   }
  }
 }
 public float VerticalWeight
 {
  get
  {
   return m_verticalWeight;
  }
  set
  {
   if (Limits.IsWeightValid (value))
   {
    m_verticalWeight = value;
   }
   else
   {
    throw new ArgumentException ("VerticalWeight must be greater or equal to 0.");
   }
  }
 }
 /// <summary>
 /// Start at Limits.DefaultWeight, the same value the reset methods restore.
 /// </summary>
 protected float m_horizontalWeight = Limits.DefaultWeight;
 protected float m_verticalWeight = Limits.DefaultWeight;
 public void ResetHorizontalWeight () 
 {
  m_horizontalWeight = Limits.DefaultWeight;
 }
 public void ResetVerticalWeight () 
 {
  m_verticalWeight = Limits.DefaultWeight;
 }
 public void ResetWeight () 
 {
  m_horizontalWeight = Limits.DefaultWeight;
  m_verticalWeight = Limits.DefaultWeight;
 }
 // Prefered size to share space
 public bool UseDefaultSize
 {
  // Write-only shortcut for both flags; when a flag is set and the default size fits the offered
  // area, CalculateLayoutArea uses the default size instead of filling the area up to the max
  // size.
  set
  {
   UseDefaultWidth = value;
   UseDefaultHeight = value;
  }
 }
 public bool UseDefaultWidth;
 public bool UseDefaultHeight;

 public StepRuleCollection StepRules
 {
  set
  {
   // The same collection instance is assigned to both axes, so later changes made through one axis
   // are visible through the other.
   HorizontalStepRules = value;
   VerticalStepRules = value;
  }
 }
 public StepRuleCollection HorizontalStepRules = new StepRuleCollection();
 public StepRuleCollection VerticalStepRules = new StepRuleCollection();
 public bool UseStepRuleOnSecondaryAxis = true;

 // Marging
 public MarginFrame MarginFrame { get { return m_marginFrame; } set { m_marginFrame = value; } }
 protected MarginFrame m_marginFrame = new MarginFrame();

 public IList TopMargins;
 public IList BottomMargins;
 public IList LeftMargins;
 public IList RightMargins;
 public IList Margins;

 public void ResetMargins ()
 {
 }

 // Fixed frame
 public RectangleF FixedBounds 
 {
  get
  {
   return m_fixedBounds;
  }
  set
  {
   m_fixedBounds = value;
  }
 }
 /// <summary>
 /// Invalid in all four components means auto layout; once any single component is valid,
 /// CalculateLayoutArea takes the fixed-bounds path.
 /// </summary>
 protected RectangleF m_fixedBounds = Limits.InvalidBounds;
 public void ResetFixedBounds ()
 {
  m_fixedBounds = Limits.InvalidBounds;
 }

 // Free form: children are layered instead of laid out according to layout
 public bool Layered;

 // Relative bounds
 public RectangleFlags RelativeBounds;

 // Layout algorithm
 public Layouter Layouter = Layouters.AreaLayouter;

 // Cache of layout specific data
 internal object LayouterData;
}

/// <summary>
/// Each public overload builds a fresh parent list and default constraints or bounds, then calls
/// one of the two protected abstract methods that subclasses implement.
/// </summary>
public abstract class Layouter
{
 // --- Public methods ---
 static public bool AutoLayout (object context, ILayoutable root)
 {
  // Lays out at the origin (0,0).
  return AutoLayout (context, root, PointF.Empty);
 }

 /// <summary>
 /// Measures without constraints, then places the root at its measured default size; e.g. a default
 /// size of 200x100 and location (10,20) gives bounds (10,20,200,100).
 /// </summary>
 static public bool AutoLayout (object context, ILayoutable root, PointF location)
 {
  bool success;
  // The root's own Area.Layouter is used, not the layouter this method is called on.
  Layouter layouter = root.Area.Layouter;
  success = layouter.AskMinMax (context, root);
  if (success)
  {
   // AskMinMax has just filled this MinMax, so the default size reflects the measurement above.
   SizeF size = root.Results.MinMax.DefaultSize;
   RectangleF bounds = new RectangleF(location, size);
   success = layouter.Layout (context, root, bounds);
  }
  return success;
 }

 static public bool AutoLayout (object context, ILayoutable root, float physicalWidth, float physicalHeight)
 {
  RectangleF bounds = new RectangleF(0, 0, physicalWidth, physicalHeight);
  return AutoLayout (context, root, bounds);
 }

 static public bool AutoLayout (object context, ILayoutable root, SizeF physicalSize)
 {
  RectangleF bounds = new RectangleF(PointF.Empty, physicalSize);
  return AutoLayout (context, root, bounds);
 }

 /// <summary>
 /// The bounds' size is passed as the max-size constraint when measuring, and the same bounds are
 /// then used for placement.
 /// </summary>
 static public bool AutoLayout (object context, ILayoutable root, RectangleF physicalBounds)
 {
  bool success;
  Layouter layouter = root.Area.Layouter;
  success = layouter.AskMinMax (context, root, physicalBounds.Size);
  if (success)
  {
   success = layouter.Layout (context, root, physicalBounds);
  }
  return success;
 }

 virtual public bool AskMinMax (object context, ILayoutable layoutable)
 {
  SizeF neededSpace;
  LayoutableCollection parentList = new LayoutableCollection();
  // Limits.InvalidMinMax is passed as the constraints, so no side is limited.
  return AskMinMax (context, layoutable, Limits.InvalidMinMax, parentList, out neededSpace);
 }

 virtual public bool AskMinMax (object context, ILayoutable layoutable, MinMax constraints)
 {
  SizeF neededSpace;
  LayoutableCollection parentList = new LayoutableCollection();
  return AskMinMax (context, layoutable, constraints, parentList, out neededSpace);
 }
 
 virtual public bool AskMinMax (ILayoutable layoutable)
 {
  SizeF neededSpace;
  LayoutableCollection parentList = new LayoutableCollection();
  // This overload and the next pass a null context.
  return AskMinMax (null, layoutable, Limits.NoConstraints, parentList, out neededSpace);
 }
 
 virtual public bool AskMinMax (ILayoutable layoutable, MinMax constraints)
 {
  SizeF neededSpace;
  LayoutableCollection parentList = new LayoutableCollection();
  return AskMinMax(null, layoutable, constraints, parentList, out neededSpace);
 }
 
 virtual public bool AskMinMax (object context, ILayoutable layoutable, MinMax constraints, out SizeF neededSpace)
 {
  LayoutableCollection parentList = new LayoutableCollection();
  return AskMinMax (context, layoutable, constraints, parentList, out neededSpace);
 }
 
 virtual public bool AskMinMax (object context, ILayoutable layoutable, SizeF maxSizeConstraint)
 {
  SizeF neededSpace;
  // Only the max size is constrained; min and default sizes stay Limits.InvalidSize.
  MinMax minmax = new MinMax(Limits.InvalidSize, maxSizeConstraint, Limits.InvalidSize);;
  LayoutableCollection parentList = new LayoutableCollection();
  return AskMinMax (context, layoutable, minmax, parentList, out neededSpace);
 }

 virtual public bool AskMinMax (object context, ILayoutable layoutable, SizeF maxSizeConstraint, out SizeF neededSpace)
 {
  MinMax minmax = new MinMax(Limits.InvalidSize, maxSizeConstraint, Limits.InvalidSize);;
  LayoutableCollection parentList = new LayoutableCollection();
  return AskMinMax (context, layoutable, minmax, parentList, out neededSpace);
 }
 
 virtual public bool AskMinMax (object context, ILayoutable layoutable, MinMax constraints, LayoutableCollection parentList, out SizeF neededSpace)
 {
  // The element's own result object is cleared and filled in place, and it is this object that
  // Layout later reads, so AskMinMax must run before Layout.
  MinMax minmax = layoutable.Results.MinMax;
  minmax.Clear ();
  return AskMinMax (context, layoutable, minmax, constraints, parentList, out neededSpace);
 }

 virtual public bool Layout (object context, ILayoutable layoutable, SizeF physicalSize)
 {
  LayoutableCollection parentList = new LayoutableCollection();
  RectangleF physicalBounds = new RectangleF(PointF.Empty, physicalSize);
  return Layout (context, layoutable, parentList, physicalBounds);
 }

 virtual public bool Layout (object context, ILayoutable layoutable, RectangleF physicalBounds)
 {
  LayoutableCollection parentList = new LayoutableCollection();
  return Layout (context, layoutable, parentList, physicalBounds);
 }

 virtual public bool Layout (object context, ILayoutable layoutable)
 {
  LayoutableCollection parentList = new LayoutableCollection();
  // With no bounds given, layout is offered Limits.MaxBounds.
  RectangleF physicalBounds = Limits.MaxBounds;
  return Layout (context, layoutable, parentList, physicalBounds);
 }

 virtual public bool Layout (object context, ILayoutable layoutable, PointF location)
 {
  LayoutableCollection parentList = new LayoutableCollection();
  RectangleF physicalBounds = Limits.MaxBounds;
  // Offset shifts X and Y by the location and keeps the size.
  physicalBounds.Offset (location);
  return Layout (context, layoutable, parentList, physicalBounds);
 }

 virtual public bool Layout (ILayoutable layoutable, RectangleF physicalBounds)
 {
  LayoutableCollection parentList = new LayoutableCollection();
  return Layout(null, layoutable, parentList, physicalBounds);
 }

 virtual public bool Layout (object context, ILayoutable layoutable, LayoutableCollection parentList, RectangleF physicalBounds)
 {
  Area area = layoutable.Area;
  // Uses whatever MinMax the last AskMinMax stored in the element's results.
  MinMax minmax = layoutable.Results.MinMax;
  return Layout (context, layoutable, area, minmax, parentList, ref physicalBounds);
 }

 // --- Protected methods ---
 protected abstract bool AskMinMax (object context, ILayoutable layoutable, MinMax minmax, MinMax constraints, LayoutableCollection parentList, out SizeF neededSpace);
 /// <summary>
 /// Bounds are passed by ref so an implementation can replace them with the final placement.
 /// </summary>
 protected abstract bool Layout (object context, ILayoutable layoutable, Area area, MinMax minmax, LayoutableCollection parentList, ref RectangleF physicalBounds);
}

/// <summary>
/// Default layouter: measures an element through its GetMinMax, merges the results with
/// constraints, and places it by fixed or fitted bounds.
/// </summary>
public class AreaLayouter : Layouter
{
 // --- Protected methods ---
 protected override bool AskMinMax (object context, ILayoutable layoutable, MinMax minmax, MinMax constraints, LayoutableCollection parentList, out SizeF neededSpace)
 {
  bool fitsInWorld;
  bool autolayout;
  AreaResults results;
  MinMax effectiveMinmax = new MinMax();

  // Measures again as long as PostMinMaxResults returns true; auto-layout mode is read again on
  // each pass because the element's Area may change between passes.
  do
  {
   autolayout = IsAutoLayout (layoutable);

   fitsInWorld = AskMinMaxCore (context, layoutable, minmax, effectiveMinmax, constraints, parentList, out neededSpace);
   results = layoutable.Results;
  }
  while (results.PostMinMaxResults (layoutable, minmax, fitsInWorld, constraints, neededSpace, autolayout, parentList, context));

  // The returned fit flag and needed space come from the results object, not from the last core
  // pass.
  fitsInWorld = results.Fit;
  neededSpace = results.NeededSpace;

  return fitsInWorld;
 }

 /// <summary>
 /// The element fills minmax through GetMinMax; minmax is then validated in place and a constrained
 /// copy is made in effectiveMinmax, while Fits tests minmax against the constraints.
 /// </summary>
 protected virtual bool AskMinMaxCore (object context, ILayoutable layoutable, MinMax minmax, MinMax effectiveMinmax, MinMax constraints, LayoutableCollection parentList, out SizeF neededSpace)
 {
  Area area = layoutable.Area;
  minmax.Clone();
  layoutable.GetMinMax (minmax, constraints, parentList, context);
  ApplyAreaConstraintsOnMinMax (area, minmax, effectiveMinmax, constraints);
  bool fitsInWorld = MinMax.Fits (minmax, constraints, out neededSpace);
  return fitsInWorld;
 }

 /// <summary>
 /// Only areaMinmax's own limits and integrity are fixed in place; the constraints are applied to
 /// effectiveMinmax alone, so areaMinmax is not narrowed by them.
 /// </summary>
 protected void ApplyAreaConstraintsOnMinMax (Area area, MinMax areaMinmax, MinMax effectiveMinmax, MinMax constraints)
 {
  areaMinmax.ValidateLimits();
  areaMinmax.ValidateIntegrity();
  effectiveMinmax.CopyFrom (areaMinmax);
  ApplyAreaConstraints (effectiveMinmax, constraints);
  ValidateIntegrity (effectiveMinmax, constraints);
 }

 /// <summary>
 /// For min, max and default sizes, each axis is replaced only where the override is valid; e.g.
 /// min (50,30) with override (invalid,40) becomes (50,40).
 /// </summary>
 protected void ApplyMinMaxOverrides (MinMax minmax, MinMax overrides)
 {
  minmax.MinSize = ApplyMinMaxOverrides (minmax.MinSize, overrides.MinSize);
  minmax.MaxSize = ApplyMinMaxOverrides (minmax.MaxSize, overrides.MaxSize);
  minmax.DefaultSize = ApplyMinMaxOverrides (minmax.DefaultSize, overrides.DefaultSize);
 }

 protected SizeF ApplyMinMaxOverrides (SizeF size, SizeF overrides)
 {
  if (Limits.IsSizeValid (overrides.Width))
  {
   size.Width = overrides.Width;
  }
  if (Limits.IsSizeValid (overrides.Height))
  {
   size.Height = overrides.Height;
  }
  return size;
 }

 /// <summary>
 /// Raises the min size per axis to the constraint, or takes the constraint where the min is
 /// invalid; e.g. min width 80 with constraint 100 gives 100, with constraint 60 it stays 80.
 /// </summary>
 protected void ApplyMinSizeConstraint (MinMax minmax, MinMax constraints)
 {
  SizeF minSize = minmax.MinSize;
  SizeF minSizeConstraint = constraints.MinSize;
  
  // Width
  if (Limits.IsSizeValid (minSizeConstraint.Width))
  {
   if (Limits.IsSizeInvalid (minSize.Width) || (minSizeConstraint.Width > minSize.Width))
   {
    minSize.Width = minSizeConstraint.Width;
   }
  }
  // Height
  if (Limits.IsSizeValid (minSizeConstraint.Height))
  {
   if (Limits.IsSizeInvalid (minSize.Height) || (minSizeConstraint.Height > minSize.Height))
   {
    minSize.Height = minSizeConstraint.Height;
   }
  }
  minmax.MinSize = minSize;
 }

 /// <summary>
 /// Works in the order min, max, default, because the max step checks against the already raised
 /// min and the default step checks against both.
 /// </summary>
 protected void ApplyAreaConstraints (MinMax minmax, MinMax constraints)
 {
  // Min size
  SizeF size = minmax.MinSize;
  SizeF constraint = constraints.MinSize;
  
  // Width
  if (Limits.IsSizeValid (constraint.Width))
  {
   if (Limits.IsSizeInvalid (size.Width) || (constraint.Width > size.Width))
   {
    size.Width = constraint.Width;
   }
  }
  // Height
  if (Limits.IsSizeValid (constraint.Height))
  {
   if (Limits.IsSizeInvalid (size.Height) || (constraint.Height > size.Height))
   {
    size.Height = constraint.Height;
   }
  }
  minmax.MinSize = size;

  // Max size
  SizeF maxSize = minmax.MaxSize;
  // A max constraint lowers the max, or replaces an invalid max, only if the constraint is not
  // below the new min; e.g. min 100, max 300, constraint 250 gives 250, while constraint 80 leaves
  // 300.
  constraint = constraints.MaxSize;

  // Width
  if (Limits.IsSizeValid (constraint.Width))
  {
   if (Limits.IsSizeInvalid (maxSize.Width) || (constraint.Width < maxSize.Width))
   {
    if (constraint.Width >= size.Width)
    {
     maxSize.Width = constraint.Width;
    }
   }
  }
  // Height
  if (Limits.IsSizeValid (constraint.Height))
  {
   if (Limits.IsSizeInvalid (maxSize.Height) || (constraint.Height < maxSize.Height))
   {
    if (constraint.Height >= size.Height)
    {
     maxSize.Height = constraint.Height;
    }
   }
  }
  minmax.MaxSize = maxSize;

  // Default size
  SizeF defaultSize = minmax.DefaultSize;
  // A default constraint is taken when it lies within the min..max range, or whenever the current
  // default is invalid, even if it lies outside that range.
  constraint = constraints.DefaultSize;

  // Width
  if (Limits.IsSizeValid (constraint.Width))
  {
   if (Limits.IsSizeInvalid (defaultSize.Width) || (constraint.Width >= size.Width && constraint.Width <= maxSize.Width))
   {
    defaultSize.Width = constraint.Width;
   }
  }
  // Height
  if (Limits.IsSizeValid (constraint.Height))
  {
   if (Limits.IsSizeInvalid (defaultSize.Height) || (constraint.Height >= size.Height && constraint.Height <= maxSize.Height))
   {
    defaultSize.Height = constraint.Height;
   }
  }
  minmax.DefaultSize = defaultSize;
 }

 public void ValidateIntegrity (MinMax minmax, MinMax constraints)
 {
  MinMax invalidConstraints = Limits.InvalidConstraints;
  // Uses Limits.InvalidConstraints as the fallback for enlarging the max.
  ValidateIntegrity (minmax, constraints, invalidConstraints);
 }

 /// <summary>
 /// Per axis, where min exceeds max: if max equals the constraint's max and min is not the
 /// constraint's min, the constraint max wins and min is lowered; otherwise max is raised to the
 /// fallback max if that is valid and above min, else to min itself. Example: min 120, max 100,
 /// constraint max 100 and constraint min 50 give min 100; with constraint min 120 and no valid
 /// fallback, max becomes 120.
 /// </summary>
 public void ValidateIntegrity (MinMax minmax, MinMax constraints, MinMax fallbackConstraints)
 {
  // Max size before min size
  float widthMin = minmax.MinSize.Width;
  float widthMax = minmax.MaxSize.Width;
  if (widthMin > widthMax)
  {
   if (widthMax == constraints.MaxSize.Width && widthMin != constraints.MinSize.Width)
   {
    // Reduce min size to fit max constraint
    minmax.MinSize.Width = widthMax;
   }
   else
   {
    // Enlarge max size to fit min size
    widthMax = fallbackConstraints.MaxSize.Width;
    if (Limits.IsSizeValid (widthMax) && widthMax > widthMin)
    {
     // Reduce max size to fit constraints - may have been enlarged previously
     minmax.MaxSize.Width = widthMax;
    }
    else
    {
     minmax.MaxSize.Width = widthMin;
    }
   }
  }

  float heightMin = minmax.MinSize.Height;
  float heightMax = minmax.MaxSize.Height;
  if (heightMin > heightMax)
  {
   if (heightMax == constraints.MaxSize.Height && heightMin != constraints.MinSize.Height)
   {
    // Reduce min size to fit max constraint
    minmax.MinSize.Height = heightMax;
   }
   else
   {
    // Enlarge max size to fit min size
    heightMax = fallbackConstraints.MaxSize.Height;
    if (Limits.IsSizeValid (heightMax) && heightMax > heightMin)
    {
     // Reduce max size to fit constraints - may have been enlarged previously
     minmax.MaxSize.Height = heightMax;
    }
    else
    {
     minmax.MaxSize.Height = heightMin;
    }
   }
  }

  // Default width not below min width
  float width = minmax.DefaultSize.Width;

  // Min is read again because the step above may have lowered it; default is only raised to min
  // here and is not capped at max.
  widthMin = minmax.MinSize.Width;
  if (width < widthMin)
  {
   // Enlarge to min size
   width = widthMin;
  }
  minmax.DefaultSize.Width = width;

  // Default height not below min height
  float height = minmax.DefaultSize.Height;

  heightMin = minmax.MinSize.Height;
  if (height < heightMin)
  {
   // Enlarge to min size
   height = heightMin;
  }

  minmax.DefaultSize.Height = height;
 }

 /// <summary>
 /// The computed bounds are written back through ref, so the caller sees the final placement, and
 /// they are posted to the element's results together with the fit flag and needed space.
 /// </summary>
 protected override bool Layout (object context, ILayoutable layoutable, Area area, MinMax minmax, LayoutableCollection parentList, ref RectangleF bounds)
 {
  bool fitted;
  SizeF neededSpace;
  
  fitted = CalculateLayoutArea (area, minmax, ref bounds, out neededSpace);

  // Results
  layoutable.Results.PostLayoutResults (layoutable, bounds, fitted, neededSpace, parentList, context);

  return fitted;
 }

 // --- Protected methods ---
 virtual protected bool CalculateLayoutArea (Area area, MinMax minmax, ref RectangleF layoutArea, out SizeF neededSpace)
 {
  bool fitted = true;

  // Fixed frame: absolute or relative to the given area
  if (!IsAutoLayout (area))
  {
   // Fixed mode: each invalid position is taken from the layout area and each invalid size from
   // the default size; a valid component whose RelativeBounds flag is set is treated as an offset
   // from the layout area. E.g. area (10,20,300,200), relative X 5 and relative width -50 give X
   // 15 and width 250.
   RectangleF fixedBounds = area.FixedBounds;
   RectangleFlags relative = area.RelativeBounds;

   if (Limits.IsPositionInvalid (fixedBounds.X))
   {
    fixedBounds.X = layoutArea.X;
   }
   else if ((relative & RectangleFlags.X) != 0)
   {
    fixedBounds.X = layoutArea.X + fixedBounds.X;
   }

   if (Limits.IsPositionInvalid (fixedBounds.Y))
   {
    fixedBounds.Y = layoutArea.Y;
   }
   else if ((relative & RectangleFlags.Y) != 0)
   {
    fixedBounds.Y = layoutArea.Y + fixedBounds.Y;
   }

   if (Limits.IsInvalidSize (fixedBounds.Width))
   {
    fixedBounds.Width = minmax.DefaultSize.Width;
   }
   else if ((relative & RectangleFlags.Width) != 0)
   {
    fixedBounds.Width = layoutArea.Width + fixedBounds.Width;
   }

   if (Limits.IsInvalidSize (fixedBounds.Height))
   {
    fixedBounds.Height = minmax.DefaultSize.Height;
   }
   else if ((relative & RectangleFlags.Height) != 0)
   {
    fixedBounds.Height = layoutArea.Height + fixedBounds.Height;
   }

   layoutArea = fixedBounds;
   // Fixed bounds always count as fitted, with no space needed.
   neededSpace = SizeF.Empty;
   return true;
  }

  // Reduce to area (given)
  PointF location = layoutArea.Location;
  // Starts empty, so each branch below must set both sizes.
  SizeF size = SizeF.Empty;

  // Check fit first
  if (layoutArea.Width < minmax.MinSize.Width || layoutArea.Height < minmax.MinSize.Height)
  {
   // If either axis is below the min size, the whole area is kept and the result is reported as
   // not fitted.
   size = layoutArea.Size;
   fitted = false;
  }
  else // fits in this area
  {
   // Reduce to min and max size if needed
   
   // Width
   if (area.UseDefaultWidth && minmax.DefaultSize.Width <= layoutArea.Width)
   {
    size.Width = minmax.DefaultSize.Width;
   }
   else
   {
    // Without a usable default, the element fills the area up to its max; e.g. area width 400 and
    // max 250 give 250, while UseDefaultWidth with a default of 180 gives 180.
    size.Width = Math.Min (layoutArea.Width, minmax.MaxSize.Width);
   }

   // Height
   if (area.UseDefaultHeight && minmax.DefaultSize.Height <= layoutArea.Height)
   {
    size.Height = minmax.DefaultSize.Height;
   }
   else
   {
    size.Height = Math.Min (layoutArea.Height, minmax.MaxSize.Height);
   }
  }

  
  // Only the size shrinks, so the element stays at the area's top-left corner. The needed space is
  // then min size minus final size, negative when the element got more than its min; e.g. min
  // (100,50) and size (250,80) give (-150,-30).
  layoutArea.Location = location;
  layoutArea.Size = size;

  // Shares computing
  neededSpace = minmax.MinSize - layoutArea.Size;

  return fitted;
 }
 
 static public bool IsAutoLayout (ILayoutable layoutable)
 {
  return IsAutoLayout (layoutable.Area);
 }

 /// <summary>
 /// An area counts as auto-laid-out only when all four fixed-bounds components are invalid.
 /// </summary>
 static public bool IsAutoLayout (Area area)
 {
  RectangleF fixedBounds = area.FixedBounds;

  return (Limits.IsPositionInvalid (fixedBounds.X) &&
          Limits.IsPositionInvalid (fixedBounds.Y) &&
          Limits.IsSizeInvalid (fixedBounds.Width) &&
          Limits.IsSizeInvalid (fixedBounds.Height));
 }
}
}
