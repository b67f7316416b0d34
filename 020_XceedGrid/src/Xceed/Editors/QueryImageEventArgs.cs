/*
 * Carries an image for a query event; the constructor's image is the starting value, and handlers
 * can replace it through Image.
 */
using System;
using System.Drawing;

namespace Xceed.Editors
{
  public class QueryImageEventArgs : EventArgs
  {
    public QueryImageEventArgs( Image image )
    {
      this.m_image = image;
    }

    public Image Image
    {
      get
      {
        return this.m_image;
      }
      set
      {
        this.m_image = value;
      }
    }

    private Image m_image;
  }

}
