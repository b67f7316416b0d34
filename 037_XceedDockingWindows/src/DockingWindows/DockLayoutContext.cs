/*
 * Carries the mode of one layout pass: when ApplyLayout is false, laid-out controls record their
 * bounds in ControlBounds, keyed by control, instead of being moved.
 */
using System;
using System.Collections;

namespace Xceed.DockingWindows
{
  internal class DockLayoutContext
  {
    private Boolean m_applyLayout;
    private Hashtable m_controlBounds = new Hashtable();

    public DockLayoutContext( Boolean applyLayout )
    {
      m_applyLayout = applyLayout;
    }

    public Boolean ApplyLayout
    {
      get
      {
        return m_applyLayout;
      }
    }

    public IDictionary ControlBounds
    {
      get
      {
        return m_controlBounds;
      }
    }
  }
}
