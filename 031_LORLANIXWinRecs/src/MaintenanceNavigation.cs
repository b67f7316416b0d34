/*
 * Shows Previous and Next buttons above which a horizontal line is drawn, and turns each button
 * click into an UpdateMaintenanceNavigation event carrying eMaintenanceNavigation.Previous or
 * eMaintenanceNavigation.Next. The line is first drawn in the constructor and then redrawn on each
 * Paint, so its length follows the control's current width. The host subscribes to the event to
 * move between setup pages; the control itself keeps no page state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs;
/// <summary>
/// Handles Navigation for Admin Setups and Regional/Hospital Settings forms
/// </summary>
    public class MaintenanceNavigation : UserControl
{
    #region components

    private IContainer components;
    private ImageList imageList1;
    private Xceed.Editors.WinButton wbtnNext;
    private Xceed.Editors.WinButton wbtnPrevious;

    #endregion components

    #region events

    public event UpdateMaintenanceNavigationEventHandler UpdateMaintenanceNavigation;
    public MaintenanceNavigation()
    {
        InitializeComponent();
        // Click handlers are attached here, after InitializeComponent has created the buttons;
        // each one only raises UpdateMaintenanceNavigation with its direction.
        wbtnPrevious.Click += new EventHandler(this.wbtnPrevious_Click);
        wbtnNext.Click += new EventHandler(this.wbtnNext_Click);

        // With the designer width of 513 the line runs from x 5 to x 503 at y 5.
        this.DrawLine(Color.Black, this.Width - 10);
    }

    #endregion events
    #region properties



    #endregion properties

    #region functions

    /// <summary>
    /// Draws a one-pixel line at y 5 from x 5 to x2 on a Graphics taken from the control, disposing
    /// the pen and the Graphics once the line is drawn.
    /// </summary>
    private void DrawLine(Color color, float x2)
    {
        Pen p = new Pen(color); Graphics g = this.CreateGraphics();
        g.DrawLine(p, 5, 5, x2, 5);
        p.Dispose();
        g.Dispose();
    }
    /// <summary>
    /// Sends Maintenance Navigation Event
    /// </summary>
    /// <param name="maintenanceNavigation"></param>
    private void OnUpdateMaintenanceNavigation(eMaintenanceNavigation maintenanceNavigation)
    {
        // With no subscribers the null-conditional call does nothing, so a click is then ignored.
        UpdateMaintenanceNavigation?.Invoke(maintenanceNavigation);
    }
    private void MaintenanceNavigation_Paint(object sender, PaintEventArgs e)
    {          
        // Paints over a span 1000 pixels wider than the control in the back colour, which wipes
        // out a line left from a wider size, before the black line is drawn again to Width - 10.
        this.DrawLine(this.BackColor, this.Width + 1000);
        this.DrawLine(Color.Black, this.Width - 10);
    }
    private void wbtnNext_Click(object sender, EventArgs e)
    {
        this.OnUpdateMaintenanceNavigation(eMaintenanceNavigation.Next);
    }
    private void wbtnPrevious_Click(object sender, EventArgs e)
    {
        this.OnUpdateMaintenanceNavigation(eMaintenanceNavigation.Previous);
    }

    #endregion functions

    #region dispose

        /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #endregion dispose

    #region Windows Form Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintenanceNavigation));
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.wbtnNext = new Xceed.Editors.WinButton();
        this.wbtnPrevious = new Xceed.Editors.WinButton();
        this.SuspendLayout();
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "Back - Previous.ico");
        this.imageList1.Images.SetKeyName(1, "Forward - Next.ico");
        // 
        // wbtnNext
        // 
        this.wbtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.wbtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.wbtnNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wbtnNext.Image = ((System.Drawing.Image)(resources.GetObject("wbtnNext.Image")));
        this.wbtnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.wbtnNext.Location = new System.Drawing.Point(390, 15);
        this.wbtnNext.Margins = new Xceed.Editors.Margins(30, 10, 0, 0);
        this.wbtnNext.Name = "wbtnNext";
        this.wbtnNext.Size = new System.Drawing.Size(117, 40);
        this.wbtnNext.TabIndex = 36;
        this.wbtnNext.Text = "Next";
        this.wbtnNext.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // wbtnPrevious
        // 
        this.wbtnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.wbtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.wbtnPrevious.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.wbtnPrevious.Image = ((System.Drawing.Image)(resources.GetObject("wbtnPrevious.Image")));
        this.wbtnPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.wbtnPrevious.Location = new System.Drawing.Point(262, 15);
        this.wbtnPrevious.Margins = new Xceed.Editors.Margins(10, 15, 0, 0);
        this.wbtnPrevious.Name = "wbtnPrevious";
        this.wbtnPrevious.Size = new System.Drawing.Size(117, 40);
        this.wbtnPrevious.TabIndex = 37;
        this.wbtnPrevious.Text = "Previous";
        this.wbtnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        // 
        // MaintenanceNavigation
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.wbtnPrevious);
        this.Controls.Add(this.wbtnNext);
        this.Name = "SystemSettingNavigation";
        this.Size = new System.Drawing.Size(513, 59);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.MaintenanceNavigation_Paint);
        this.ResumeLayout(false);
    }
    #endregion
}
