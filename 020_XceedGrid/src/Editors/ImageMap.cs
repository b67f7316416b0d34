/*
 * Pairs any object value with an image index; both are plain mutable properties, and the field's
 * -1 initializer is always replaced by the constructor argument.
 */
namespace Xceed.Grid.Editors
{
  public class ImageMap
  {
    public ImageMap( object value, int imageindex )
    {
      m_value = value;
      m_imageIndex = imageindex;
    }

    public object Value
    {
      get
      {
        return m_value;
      }
      set
      {
        m_value = value;
      }
    }

    public int ImageIndex
    {
      get
      {
        return m_imageIndex;
      }
      set
      {
        m_imageIndex = value;
      }
    }

    object m_value;
    int m_imageIndex = -1;
  }
}
