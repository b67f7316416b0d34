using System;
using System.Drawing;

namespace Xceed.Editors
{
  /// <summary>
  /// Provides the QueryImage event with
  /// an image that can be changed by the
  /// user.
  /// </summary>
  public class QueryImageEventArgs : EventArgs
  {
    /// <summary>
    /// Starts as the image passed to the constructor; handlers may replace it through the Image
    /// property, and null is allowed.
    /// </summary>
    private Image m_image;

    /// <summary>
    /// Initializes a new instance of the <see cref="QueryImageEventArgs" /> class.
    /// </summary>
    /// <param name="image">The initial image.</param>
    public QueryImageEventArgs( Image image )
    {
      m_image = image;
    }

    /// <summary>
    /// Gets or sets a <see cref="Image" /> representing
    /// an item in a <see cref="WinComboBox" />.
    /// </summary>
    public Image Image { get { return m_image; } set { m_image = value; } }
  }
}
