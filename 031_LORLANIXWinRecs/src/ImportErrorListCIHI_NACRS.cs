/*
 * Shows import errors for one process as a tree, with one parent node per record and one child
 * node per error message. Build fetches the rows with cFetchFileImportErrorCIHI_NACRS_List and
 * passes each row to CreateRecordNode and then IncludeMessageNode. CreateRecordNode looks up
 * parents by a key built from RecordID, so rows with the same RecordID are grouped under one node.
 * Build never empties the tree, so call Clear first to avoid mixing results from earlier calls.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;
using Newtonsoft.Json;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using Xceed.SmartUI;

namespace LORLANIX.WinRecs;

/// <summary>
/// Summary description for ImportErrorList.
/// </summary>
public class ImportErrorListCIHI_NACRS : System.Windows.Forms.UserControl
{
	private System.ComponentModel.IContainer components;
	#region Constructor/Dispose
	private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView1;

	public ImportErrorListCIHI_NACRS()
	{
		InitializeComponent();
        this.smartTreeView1.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(this.smartTreeView1_ItemClick);
        this.smartTreeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.smartTreeView1_KeyDown);
    }

	/// <summary>
	/// Returns 0 when the fetch gives null or its first table has no rows. Otherwise it returns the
	/// number of rows, which is the count of error messages and not the count of record nodes.
	/// </summary>
	public int Build(Int64 processID)
	{
		DataSet ds = cFetchFileImportErrorCIHI_NACRS_List.Execute(processID);
		using (ds) 
		{
			if (ds == null
				|| ds.Tables[0].Rows.Count == 0)
				return 0;

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				Xceed.SmartUI.Controls.TreeView.Node parentNode = CreateRecordNode(cCommonMethods.ParseLong(dr["RecordID"].ToString()), dr["ChartNumber"].ToString(), dr["RegisterDate"].ToString(), dr["RegisterTime"].ToString());
				IncludeMessageNode(parentNode, dr["ErrorNumber"].ToString(), dr["ErrorMessage"].ToString(), dr["OriginalData"].ToString(), dr["CIHIData"].ToString());
			}
			return ds.Tables[0].Rows.Count;
		}
	}
	public void Clear()
	{
		this.smartTreeView1.Items.Clear();
	}
	public void SetFontSize(int font)
	{
		// Sizes below 8 are raised to 8, so a request for 6 gives 8. The font family and style
		// stay the same.
		if (font < 8)
			font = 8;

		this.smartTreeView1.Font = new Font(this.smartTreeView1.Font.FontFamily, font, this.smartTreeView1.Font.Style);
	}

	private Xceed.SmartUI.Controls.TreeView.Node CreateRecordNode(Int64 recordID, string chartNumber, string registerDate, string registerTime)
	{
		// RecordID 42 gives the key "K42". The lookup returns the node created for an earlier row
		// with that ID, so only the first row for a record sets the chart, date and time text.
		string key = "K" + recordID.ToString();
		Xceed.SmartUI.Controls.TreeView.Node node = (Xceed.SmartUI.Controls.TreeView.Node)this.smartTreeView1.Items[key];
		if (node == null) 
		{
            node = new Xceed.SmartUI.Controls.TreeView.Node($"{chartNumber}  {registerDate}  {registerTime}")
            {
                Key = key,
                Tag = recordID
            };
            this.smartTreeView1.Items.Add(node);
		}
		return node;
	}

	private void IncludeMessageNode(Xceed.SmartUI.Controls.TreeView.Node parent, string errorNumber, string errorMessage, string originalData, string cihiData)
	{
		StringBuilder message = new StringBuilder();
		message.Append(errorNumber);
		message.Append(": ");
		message.Append(errorMessage);
		message.Append(" [");
		message.Append(originalData);
		// The text has the form "12: message [orig/cihi]". When cihiData is empty there is no
		// slash, so the text ends "[orig]".
		if (cihiData.Length > 0)
		{
			message.Append("/");
			message.Append(cihiData);
		}
		message.Append("]");

		Xceed.SmartUI.Controls.TreeView.Node child = new Xceed.SmartUI.Controls.TreeView.Node(message.ToString());
		parent.Items.Add(child);
    }

	protected override bool ProcessKeyPreview(ref Message m)
	{
		// Enter moves focus to the next control, as Tab does. The base call still runs, so the key
		// is also passed on.
		if (m.Msg == 0x100) //WM_KEYDOWN
			if ((int)m.WParam == 13) //VK_RETURN
				this.ProcessTabKey(true);
		
		return base.ProcessKeyPreview(ref m);
	}
	#endregion

	private void smartTreeView1_ItemClick(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
	{
    }

	private void smartTreeView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{
    }

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
	{
        // Disposes the designer's component container, which owns the tree view, only when
        // disposing explicitly.
        if (disposing)
            if (components != null)
                components.Dispose();

        base.Dispose(disposing);
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.components = new System.ComponentModel.Container();
        this.smartTreeView1 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
        this.smartTreeView1.BeginInit();
        this.SuspendLayout();
        // 
        // smartTreeView1
        // 
        this.smartTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.smartTreeView1.Location = new System.Drawing.Point(0, 0);
        this.smartTreeView1.Name = "smartTreeView1";
        this.smartTreeView1.Size = new System.Drawing.Size(441, 384);
        this.smartTreeView1.TabIndex = 44;
        // 
        // ImportErrorListCIHI_DAD
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.smartTreeView1);
        this.Name = "ImportErrorListCIHI_DAD";
        this.Size = new System.Drawing.Size(441, 384);
        this.smartTreeView1.EndInit();
        this.ResumeLayout(false);
    }
    #endregion
    #endregion
}
