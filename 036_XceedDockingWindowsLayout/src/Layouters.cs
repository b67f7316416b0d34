/*
 * Holds one shared static instance of each layouter, reached through these fields; the private
 * constructor keeps the holder itself from being created.
 */
namespace Xceed.DockingWindows.Layout
{
    public class Layouters
    {
        private Layouters()
        { }

        public static AreaLayouter AreaLayouter = new AreaLayouter();
        public static LayeredLayouter LayeredLayouter = new LayeredLayouter();
        public static HorizontalLayouter HorizontalLayouter = new HorizontalLayouter();
        public static VerticalLayouter VerticalLayouter = new VerticalLayouter();
    }
}
