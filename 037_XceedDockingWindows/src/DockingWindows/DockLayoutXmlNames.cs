/*
 * Holds the element and attribute names of the docking layout XML and builds XPath query strings
 * from them. Each path property rebuilds its string from the constants on every get, so renaming a
 * constant also changes every query that uses it.
 */
using System;
using System.Globalization;

namespace Xceed.DockingWindows
{
  internal sealed class DockLayoutXmlNames
  {
    // containers
    public const string RootElement = "DockingWindowsLayout";
    public const string ToolWindowsSection = "ToolWindows";
    public const string DockHostSection = "DockHost";
    public const string FloatingWindowsSection = "FloatingWindows";

    // elements
    public const string ToolWindowElement = "ToolWindow";
    public const string FloatingWindowElement = "FloatingWindow";
    public const string ClientHostElement = "ClientHost";
    public const string HorizontalGroupElement = "HorizontalGroup";
    public const string VerticalGroupElement = "VerticalGroup";
    public const string ToolWindowGroupElement = "ToolWindowGroup";

    // attributes
    public const string KeyAttribute = "key";
    public const string SelectedKeyAttribute = "selectedKey";
    public const string ToolWindowStateAttribute = "state";
    public const string ToolWindowVisibilityAttribute = "visible";
    public const string RectangleXAttribute = "x";
    public const string RectangleYAttribute = "y";
    public const string RectangleWidthAttribute = "width";
    public const string RectangleHeightAttribute = "height";


    /// <summary>
    /// The private constructor means only the constants and static paths are ever used.
    /// </summary>
    private DockLayoutXmlNames()
    {
    }

    public static String ToolWindowsPath
    {
      get
      {
        // Yields /DockingWindowsLayout/ToolWindows/ToolWindow[@key][@state][@visible]; the chained
        // predicates match only ToolWindow elements that carry all three attributes, so one
        // missing any of them is skipped.
        return String.Format( CultureInfo.InvariantCulture,
          "/{0}/{1}/{2}[@{3}][@{4}][@{5}]",
          RootElement,
          ToolWindowsSection,
          ToolWindowElement,
          KeyAttribute,
          ToolWindowStateAttribute,
          ToolWindowVisibilityAttribute );
      }
    }


    public static String DockHostSectionPath
    {
      get
      {
        // The [1] predicate keeps only the first DockHost under the root, even if several are
        // present.
        return String.Format( CultureInfo.InvariantCulture, "/{0}/{1}[1]", RootElement, DockHostSection );
      }
    }


    public static String FloatingWindowsSectionPath
    {
      get
      {
        return String.Format( CultureInfo.InvariantCulture, "/{0}/{1}/{2}", RootElement, FloatingWindowsSection, FloatingWindowElement );
      }
    }


    public static String ClientHostRelativePath
    {
      get
      {
        // The .// prefix makes the query relative: it finds ClientHost elements at any depth below
        // the node it is evaluated against, not from the document root.
        return String.Format( CultureInfo.InvariantCulture, ".//{0}", ClientHostElement );
      }
    }
  }
}
