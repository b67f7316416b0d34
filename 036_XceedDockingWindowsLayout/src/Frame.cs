/*
 * Declares Frame as a MarginFrame with no additions of its own.
 */
namespace Xceed.DockingWindows.Layout
{
    internal class Frame : MarginFrame
    {
        public Frame()
        {
        }
    }
}
