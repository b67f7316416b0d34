/*
 * Lists region or hospital profile links as rows, each with a label and either a check box (when
 * the collection allows multiple selection) or a radio button, under a first "Allow Access to All"
 * row. Build picks the link collection, either from the maintenance elements or as passed in, and
 * BuildLinks rebuilds the panel from it. Keep writes the controls' states back into each link's
 * IsSelected and, in single-select mode with elements present, stores the chosen record ID under
 * "RegionID" or "HospitalID". EnableControl and Keep do nothing until Build has left a non-null
 * collection.
 */
using LORLANIX.DataAccess;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LORLANIX.WinRecs;
/// <summary>
/// Displays the List of Hospitals/Regions
/// </summary>
public class MaintenanceProfileLink : UserControl
{
    /// <summary>
    /// lblAll, chkAll and optAll are created afresh on every BuildLinks; only one of chkAll and
    /// optAll is added to the panel, depending on MultipleProfileSelect.
    /// </summary>
    private Label lblAll;
    private CheckBox chkAll;
    private RadioButton optAll;
    #region components
    private IContainer components;

    #endregion components

    private Panel pnlLinks;

    public MaintenanceProfileLink()
    {
        InitializeComponent();
        IsSelectOption = false;
    }

    #region properties

    /// <summary>
    /// Type of Links to Populate
    /// </summary>
    private eMaintenanceProfileLink MaintenanceProfileLinkType { get; set; }
    /// <summary>
    /// Maintenance Elements
    /// </summary>
    private IMaintenanceElements MaintenanceElements { get; set; }
    /// <summary>
    /// Links to Populate
    /// </summary>
    private cMaintenanceProfileLinks Links { get; set; }
    /// <summary>
    /// Flags as Select Profile Option
    /// </summary>
    private bool IsSelectOption { get; set; }

    #endregion properties

    #region functions
    /// <summary>
    /// Builds the Links and pulls the Links from the Data,
    /// </summary>
    /// <param name="maintenanceProfileLinkType"></param>
    /// <param name="maintenanceElements"></param>
    /// <returns></returns>
    public bool Build(eMaintenanceProfileLink maintenanceProfileLinkType, IMaintenanceElements maintenanceElements)
    {
        this.MaintenanceProfileLinkType = maintenanceProfileLinkType;
        this.MaintenanceElements = maintenanceElements;
        // Links is reset first so that a type other than Region or Hospital leaves it null, and
        // BuildLinks then clears the panel and returns false.
        this.Links = null;
        switch (this.MaintenanceProfileLinkType)
        {
            case eMaintenanceProfileLink.Region:
                this.Links = this.MaintenanceElements.RegionalLinks;
                break;
            case eMaintenanceProfileLink.Hospital:
                this.Links = this.MaintenanceElements.HospitalLinks;
                break;
        }
        return (this.BuildLinks());
    }
    /// <summary>
    /// Builds the Links with the provided Links are provided
    /// </summary>
    /// <param name="maintenanceProfileLinkType"></param>
    /// <param name="links"></param>
    /// <returns></returns>
    public bool Build(eMaintenanceProfileLink maintenanceProfileLinkType, cMaintenanceProfileLinks links)
    {
        MaintenanceProfileLinkType = maintenanceProfileLinkType;
        // Clearing the elements means Keep will not write a RegionID or HospitalID for a
        // collection passed in directly.
        MaintenanceElements = null;
        Links = links;
        return (BuildLinks());
    }
    /// <summary>
    /// Enables or disables the Links
    /// </summary>
    /// <param name="enable"></param>
    public void EnableControl(bool enable)
    {
        if (this.Links == null)
        {
            return;
        }
        foreach (Control c in pnlLinks.Controls)
        {
            // Only controls that match the current selection mode are changed; labels and controls
            // of the other kind are skipped.
            if (this.Links.MultipleProfileSelect && c is CheckBox)
            {
                if (((CheckBox)c).Name == "chkAll")
                {
                    c.Enabled = enable;
                }
                if (((CheckBox)c).Tag is cMaintenanceProfileLink)
                {
                    // The link's own IsEnabled caps the result, so enable = true still leaves a
                    // link disabled when its IsEnabled is false.
                    c.Enabled = ((cMaintenanceProfileLink)((CheckBox)c).Tag).IsEnabled && enable;
                }
            }
            else if (!this.Links.MultipleProfileSelect && c is RadioButton)
            {
                if (((RadioButton)c).Name == "optAll")
                {
                    c.Enabled = enable;
                }
                if (((RadioButton)c).Tag is cMaintenanceProfileLink)
                {
                    c.Enabled = ((cMaintenanceProfileLink)((RadioButton)c).Tag).IsEnabled && enable;
                }
            }
        }
    }
    /// <summary>
    /// Keep the Selected State of the Links
    /// </summary>
    public void Keep()
    {
        if (this.Links == null)
        {
            return;
        }
        foreach (Control c in pnlLinks.Controls)
        {
            if (this.Links.MultipleProfileSelect && c is CheckBox)
            {
                // chkAll has no Tag, so its state is never written back; only tagged link boxes
                // update IsSelected.
                if (((CheckBox)c).Tag is cMaintenanceProfileLink)
                {
                    ((cMaintenanceProfileLink)((CheckBox)c).Tag).IsSelected = (((CheckBox)c).CheckState == CheckState.Checked);
                }
            }
            else if (!this.Links.MultipleProfileSelect && c is RadioButton)
            {
                if (((RadioButton)c).Tag is cMaintenanceProfileLink)
                {
                    ((cMaintenanceProfileLink)((RadioButton)c).Tag).IsSelected = (((RadioButton)c).Checked);
                    // Example: in single-select Region mode, a checked radio for RecordID 7 sets
                    // MaintenanceElements["RegionID"] to "7". When optAll is the checked radio, no
                    // ID is written and the previous value stays.
                    if (((RadioButton)c).Checked && this.MaintenanceElements != null && this.MaintenanceProfileLinkType == eMaintenanceProfileLink.Region)
                    {
                        this.MaintenanceElements["RegionID"] = ((cMaintenanceProfileLink)((RadioButton)c).Tag).RecordID.ToString();
                    }
                    else if (((RadioButton)c).Checked && this.MaintenanceElements != null && this.MaintenanceProfileLinkType == eMaintenanceProfileLink.Hospital)
                    {
                        this.MaintenanceElements["HospitalID"] = ((cMaintenanceProfileLink)((RadioButton)c).Tag).RecordID.ToString();
                    }
                }
            }
        }
    }
    /// <summary>
    /// Builds the Links
    /// </summary>
    /// <returns></returns>
    private bool BuildLinks()
    {
        // Disposing a control removes it from pnlLinks.Controls, so the count drops on each pass
        // and the loop ends once the panel is empty.
        while (this.pnlLinks.Controls.Count > 0)
        {
            this.pnlLinks.Controls[0].Dispose();
        }
        // A null or empty collection leaves the panel empty and reports false.
        if (this.Links == null || this.Links.Count == 0)
        {
            return (false);
        }
        this.lblAll = new Label();
        this.chkAll = new CheckBox();
        this.optAll = new RadioButton();
        this.lblAll.Text = "Allow Access to All";
        this.lblAll.Size = new System.Drawing.Size(500, 20);
        this.lblAll.Location = new System.Drawing.Point(18, 3);
        this.pnlLinks.Controls.Add(this.lblAll);
        this.pnlLinks.AutoScroll = false;
        this.pnlLinks.VerticalScroll.Visible = false;
        this.pnlLinks.AutoScroll = true;
        if (this.Links.MultipleProfileSelect)
        {
            this.chkAll.Name = "chkAll";
            this.chkAll.Text = "";
            // "All" starts as checked, and any link already selected while the rows are built
            // clears it.
            this.chkAll.CheckState = CheckState.Checked;
            this.chkAll.Size = new System.Drawing.Size(15, 20);
            this.chkAll.Location = new System.Drawing.Point(2, 0);
            this.chkAll.CheckStateChanged += new EventHandler(this.chkAll_CheckStateChanged);
            this.pnlLinks.Controls.Add(this.chkAll);
        }
        else
        {
            this.optAll.Name = "optAll";
            this.optAll.Text = "";
            this.optAll.Checked = true;
            this.optAll.Size = new System.Drawing.Size(15, 20);
            this.optAll.Location = new System.Drawing.Point(2, 0);
            this.optAll.CheckedChanged += new EventHandler(this.optAll_CheckedChanged);
            this.pnlLinks.Controls.Add(this.optAll);
        }

        int iTop = 0;
        // Rows are sorted by Description and each moves down by 20 pixels, so the All row sits at
        // y 0 and the third link at y 60, with its label at y 63.
        foreach (cMaintenanceProfileLink l in Links.OrderBy(l => l.Description))
        {
            iTop += 20;
            Label lbl = new Label();
            CheckBox chk = new CheckBox();
            RadioButton opt = new RadioButton();

            lbl.Text = l.Description;
            lbl.Size = new System.Drawing.Size(500, 20);
            lbl.Location = new System.Drawing.Point(18, iTop + 3);
            pnlLinks.Controls.Add(lbl);

            if (this.Links.MultipleProfileSelect == true)
            {
                chk.Text = "";
                chk.CheckState = CheckState.Unchecked;
                if (l.IsSelected)
                {
                    // Unchecking chkAll fires its handler, which returns at once because All is no
                    // longer checked; chk has no handler yet, so checking it here fires nothing.
                    chkAll.CheckState = CheckState.Unchecked;
                    chk.CheckState = CheckState.Checked;
                }
                chk.Size = new System.Drawing.Size(15, 20);
                chk.Location = new System.Drawing.Point(2, iTop);
                chk.Tag = l;
                chk.CheckStateChanged += new EventHandler(Link_CheckStateChanged);
                pnlLinks.Controls.Add(chk);
            }
            else
            {
                opt.Text = "";
                opt.Checked = false;
                if (l.IsSelected)
                {
                    // optAll is cleared here directly; opt is added to pnlLinks only below.
                    optAll.Checked = false;
                    opt.Checked = true;
                }
                opt.Size = new System.Drawing.Size(15, 20);
                opt.Location = new System.Drawing.Point(2, iTop);
                opt.Tag = l;
                opt.CheckedChanged += new EventHandler(Link_CheckedChanged);
                opt.Click+= new EventHandler(Link_Click);
                pnlLinks.Controls.Add(opt);
            }
        }
        // Because the collection was not empty, at least one row was added, so this is true
        // whenever this line is reached.
        return (iTop > 0);
    }

    #endregion functions

    #region events control

    /// <summary>
    /// Checking All clears every link check box; unchecking All leaves the link boxes as they are.
    /// </summary>
    private void chkAll_CheckStateChanged(object sender, EventArgs e)
    {
        if (this.chkAll.CheckState != CheckState.Checked)
        {
            return;
        }
        foreach (Control c in this.pnlLinks.Controls)
        {
            // Each box cleared here fires Link_CheckStateChanged, which reacts only to a Checked
            // state, so the change does not loop back to All.
            if (c is CheckBox && c.Name != "chkAll")
            {
                ((CheckBox)c).CheckState = CheckState.Unchecked;
            }
        }
    }
    private void optAll_CheckedChanged(object sender, EventArgs e)
    {

    }
    private void Link_CheckStateChanged(object sender, EventArgs e)
    {
        if (sender is CheckBox && ((CheckBox)sender).CheckState == CheckState.Checked)
        {
            // Checking any single link clears All; the resulting chkAll handler call returns early
            // because All is now unchecked.
            chkAll.CheckState = CheckState.Unchecked;
        }
    }
    private void Link_CheckedChanged(object sender, EventArgs e)
    {

    }
    private void Link_Click(object sender, EventArgs e)
    {

    }
    #endregion events control

    #region dipose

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

    #endregion dipose

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.pnlLinks = new System.Windows.Forms.Panel();
        this.SuspendLayout();
        // 
        // pnlLinks
        // 
        this.pnlLinks.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        this.pnlLinks.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlLinks.Location = new System.Drawing.Point(0, 0);
        this.pnlLinks.Name = "pnlLinks";
        this.pnlLinks.Size = new System.Drawing.Size(486, 301);
        this.pnlLinks.TabIndex = 4;
        // 
        // MaintenanceProfileLink
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
        this.Controls.Add(this.pnlLinks);
        this.Name = "MaintenanceProfileLink";
        this.Size = new System.Drawing.Size(486, 301);
        this.ResumeLayout(false);

    }
    #endregion

}
