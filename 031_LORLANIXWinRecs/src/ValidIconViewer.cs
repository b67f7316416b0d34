using System;
using System.Drawing;
using System.Windows.Forms;
using Xceed.Grid;
using Xceed.Grid.Viewers;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Draws a record's validity icon: the cell value is the number of the image in the list
    /// ("5" draws image 5); other values draw nothing.
    /// </summary>
    public class ValidIconViewer : ImageViewer
    {
        private readonly ImageList imageList;

        public ValidIconViewer(ImageList imageList)
        {
            this.imageList = imageList;
        }

        protected override Image GetImageCore(object value, CellImageFormatInfo formatInfo, GridElement gridElement)
        {
            if (value == null || value == DBNull.Value || this.imageList == null) { return null; }
            string key = value.ToString();
            if (this.imageList.Images.ContainsKey(key)) { return this.imageList.Images[key]; }
            return int.TryParse(key, out int index) && index >= 0 && index < this.imageList.Images.Count ? this.imageList.Images[index] : null;
        }
    }

    /// <summary>
    /// Keys every image of a list by its number ("0", "1", ...), the value the icon cells hold.
    /// </summary>
    public static class ImageListExtensions
    {
        public static void EnsureNumericKeys(this ImageList imageList)
        {
            if (imageList == null) { return; }
            for (int i = 0; i < imageList.Images.Count; i++)
            {
                imageList.Images.SetKeyName(i, i.ToString());
            }
        }
    }
}
