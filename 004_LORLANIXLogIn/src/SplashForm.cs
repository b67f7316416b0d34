using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LORLANIX.LogIn
{
    public class SplashForm : Form
    {
        private CancellationToken cancellation;
        private System.Threading.Timer timer;
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private Panel panel1;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel2;
        private Label statusLabel;

        public SplashForm(CancellationToken cancellation)
        {
            InitializeComponent();
            this.cancellation = cancellation;
            cancellation.Register(CloseSplashScreen);
            this.Load += this.SplashForm_Load;
        }

        private void SplashForm_Load(Object sender, EventArgs e)
        {
            SetStatus("Checking for updates...");
            TimerCallback callback = new TimerCallback(TimerTicked);
            timer = new System.Threading.Timer(callback, null, 2000, Timeout.Infinite);

        }

        private void TimerTicked(Object state)
        {
            try
            {
                SetStatus("Applying updates...");
            }
            catch
            {
                // Ignore, so the app doesn't crash
            }
        }

        private void SetStatus(string text)
        {
            if (statusLabel.InvokeRequired)
                statusLabel.Invoke(new MethodInvoker(() => { SetStatus(text); }));
            else
                statusLabel.Text = text;
        }

        private void CloseSplashScreen()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() => { CloseSplashScreen(); }));
                return;
            }
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (timer != null)
                {
                    timer.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.pictureBox1 = new PictureBox();
            this.panel1 = new Panel();
            this.label1 = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel2 = new Panel();
            this.statusLabel = new Label();
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // pictureBox1
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(152, 70);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(105, 105);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // panel1
            this.panel1.BackgroundImage = (Image)resources.GetObject("panel1.BackgroundImage");
            this.panel1.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(20, 20);
            this.panel1.Margin = new Padding(20);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new Padding(10);
            this.panel1.Size = new Size(760, 268);
            this.panel1.TabIndex = 1;
            // label1
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Segoe UI Semibold", 18F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(0, 88, 168);
            this.label1.Location = new Point(17, 12);
            this.label1.Name = "label1";
            this.label1.Size = new Size(760, 55);
            this.label1.TabIndex = 1;
            this.label1.Text = "LORLANIX WinRecs 3.0";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 308F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(800, 505);
            this.tableLayoutPanel1.TabIndex = 2;
            // panel2
            this.panel2.BackColor = Color.White;
            this.panel2.Controls.Add(this.statusLabel);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(3, 311);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(794, 191);
            this.panel2.TabIndex = 2;
            // statusLabel
            this.statusLabel.AutoSize = true;
            this.statusLabel.BackColor = Color.Transparent;
            this.statusLabel.Font = new Font("Segoe UI Semibold", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.statusLabel.ForeColor = Color.FromArgb(0, 88, 168);
            this.statusLabel.Location = new Point(263, 96);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new Size(355, 45);
            this.statusLabel.TabIndex = 2;
            this.statusLabel.Text = "Checking for updates...";
            // SplashForm
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(800, 505);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MaximumSize = new Size(800, 505);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(800, 505);
            this.Name = "SplashForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SplashForm";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
