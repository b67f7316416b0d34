using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// A drop-down list whose items carry an image from ImageList (owner drawn). Named by
    /// ModuleComboList and EMTLogicSummary in this namespace, declared nowhere: written from those
    /// callers (ImageList, CBItem(text, imageIndex, tag) with Text and Tag).
    /// </summary>
    public class ComboBoxEx : ComboBox
    {
        public ComboBoxEx()
        {
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        public ImageList ImageList { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < this.Items.Count)
            {
                object item = this.Items[e.Index];
                CBItem cbItem = item as CBItem;
                int left = e.Bounds.Left;
                if (cbItem != null && this.ImageList != null && cbItem.ImageIndex >= 0 && cbItem.ImageIndex < this.ImageList.Images.Count)
                {
                    this.ImageList.Draw(e.Graphics, left, e.Bounds.Top, cbItem.ImageIndex);
                    left += this.ImageList.ImageSize.Width + 2;
                }
                using (Brush brush = new SolidBrush(e.ForeColor))
                {
                    e.Graphics.DrawString(item.ToString(), e.Font, brush, left, e.Bounds.Top);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        /// <summary>
        /// One entry: its text, its image's index in ImageList and what it stands for (Tag).
        /// </summary>
        public class CBItem
        {
            public CBItem()
            {
            }

            public CBItem(string text, int imageIndex, object tag)
            {
                this.Text = text;
                this.ImageIndex = imageIndex;
                this.Tag = tag;
            }

            public string Text { get; set; }

            public int ImageIndex { get; set; }

            public object Tag { get; set; }

            public override string ToString()
            {
                return this.Text;
            }
        }
    }
}
