namespace LORLANIX.WinRecs
{
    partial class PrivacyMessage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                this.CoreController = null;
                this.wbtnAccept.Click -= new System.EventHandler(this.wbtnAccept_Click);
                this.wbtnDecline.Click -= new System.EventHandler(this.wbtnDecline_Click);
                this.banner.Dispose();
                this.richTextBox1.Dispose();
                this.wbtnAccept.Dispose();
                this.wbtnDecline.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PrivacyMessage));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.wbtnAccept = new Xceed.Editors.WinButton();
            this.wbtnDecline = new Xceed.Editors.WinButton();
            this.banner = new Banner();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(12, 55);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(589, 352);
            this.richTextBox1.TabIndex = 33;
            this.richTextBox1.Text = "";
            // 
            // wbtnAccept
            // 
            this.wbtnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wbtnAccept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnAccept.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnAccept.Image = ((System.Drawing.Image)(resources.GetObject("wbtnAccept.Image")));
            this.wbtnAccept.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnAccept.Location = new System.Drawing.Point(333, 413);
            this.wbtnAccept.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
            this.wbtnAccept.Name = "wbtnAccept";
            this.wbtnAccept.Size = new System.Drawing.Size(131, 40);
            this.wbtnAccept.TabIndex = 34;
            this.wbtnAccept.Text = "Accept";
            // 
            // wbtnDecline
            // 
            this.wbtnDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.wbtnDecline.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.wbtnDecline.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.wbtnDecline.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDecline.Image")));
            this.wbtnDecline.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.wbtnDecline.Location = new System.Drawing.Point(470, 413);
            this.wbtnDecline.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
            this.wbtnDecline.Name = "wbtnDecline";
            this.wbtnDecline.Size = new System.Drawing.Size(131, 40);
            this.wbtnDecline.TabIndex = 35;
            this.wbtnDecline.Text = "Decline";
            // 
            // banner
            // 
            this.banner.Dock = System.Windows.Forms.DockStyle.Top;
            this.banner.Location = new System.Drawing.Point(0, 0);
            this.banner.MaximumSize = new System.Drawing.Size(100000, 49);
            this.banner.MinimumSize = new System.Drawing.Size(0, 49);
            this.banner.Name = "banner";
            this.banner.Size = new System.Drawing.Size(613, 49);
            this.banner.TabIndex = 17;
            // 
            // PrivacyMessage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(613, 465);
            this.Controls.Add(this.wbtnDecline);
            this.Controls.Add(this.wbtnAccept);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.banner);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrivacyMessage";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Privacy Message";
            this.ResumeLayout(false);

        }

        #endregion
        private Banner banner;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private Xceed.Editors.WinButton wbtnAccept;
        private Xceed.Editors.WinButton wbtnDecline;
    }
}
