/*
 * Carries one DataChanged notification: the kind of change and a row range. DataBindingManager
 * passes -1 twice for Reset and FieldsChanged, the same row twice for single-row changes, and the
 * source and destination rows for Moved.
 */
using System;

namespace Xceed.Utils.Data
{
  internal class DataChangedEventArgs : EventArgs
  {
    public DataChangedEventArgs( DataChangeType dataChangeType, int oldIndex, int newIndex )
    {
      m_dataChangeType = dataChangeType;
      m_oldIndex = oldIndex;
      m_newIndex = newIndex;
    }

    public DataChangeType DataChangeType
    {
      get
      {
        return m_dataChangeType;
      }
    }

    public int OldIndex
    {
      get
      {
        return m_oldIndex;
      }
    }

    public int NewIndex
    {
      get
      {
        return m_newIndex;
      }
    }

    private DataChangeType m_dataChangeType;
    private int m_oldIndex;
    private int m_newIndex;
  }
}
