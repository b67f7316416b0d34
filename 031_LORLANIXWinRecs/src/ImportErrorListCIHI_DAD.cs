/*
 * Shows the import errors for one process as a two-level tree in a Windows Forms user control.
 * Build reads the error rows for a process ID. For each row it finds or creates a top node for the
 * row's record, then appends one child node with the formatted error text. Build adds to whatever
 * the tree already holds, while Clear empties it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Xceed.SmartUI.Controls.TreeView;
using LORLANIX.Common;


namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Tree of import errors, grouped by record.
	/// </summary>
	public class ImportErrorListCIHI_DAD : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private Xceed.SmartUI.Controls.TreeView.SmartTreeView smartTreeView1;

		public ImportErrorListCIHI_DAD()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			smartTreeView1.ItemClick += new Xceed.SmartUI.SmartItemClickEventHandler(smartTreeView1_ItemClick);
			smartTreeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.smartTreeView1_KeyDown);
		}
		/// <summary>
		/// Returns the number of error rows added, or 0 when there is no dataset or its first table
		/// is empty. Rows that share a RecordID land under one parent, so three rows for record 42
		/// give one node with three children.
		/// </summary>
		public Int32 Build(Int64 processID)
		{
			DataSet dataset = cFetchFileImportErrorCIHI_DAD_List.Execute(processID);
			// The using block disposes the dataset when Build returns by any path; a null dataset
			// is allowed here and simply skips disposal.
			using (dataset)
			{
				if (dataset == null || dataset.Tables[0].Rows.Count == 0)
				{
					return 0;
				}

				foreach (DataRow row in dataset.Tables[0].Rows)
				{
					Node recordNode  = CreateRecordNode(cCommonMethods.ParseLong(row["RecordID"].ToString()),
											row["ChartNumber"].ToString(),
											row["DischargeDate"].ToString());
					IncludeMessageNode(recordNode,
											row["GroupCode"].ToString(),
											row["FieldCode"].ToString(),
											row["OccurrenceNumber"].ToString(),
											row["ErrorNumber"].ToString(),
											row["ErrorMessage"].ToString(),
											row["OriginalData"].ToString(),
											row["CIHIData"].ToString());
				}
				// This counts error rows, not record nodes.
				return dataset.Tables[0].Rows.Count;
			}
		}
		public void Clear()
		{
			smartTreeView1.Items.Clear();
		}

		public void SetFontSize(int font)
		{
			// Sizes below 8 are raised to 8; the family and style of the current font are kept.
			if (font < 8)
			{
				font = 8;
			}
			smartTreeView1.Font = new Font(smartTreeView1.Font.FontFamily,font,smartTreeView1.Font.Style);
		}

		private Node CreateRecordNode(Int64 recordID,string chartNumber,string dischargeDate)
		{
			// The "K" plus ID key is how later rows for the same record find this node again.
			String key = "K" + recordID.ToString();

			Node node = (Node)smartTreeView1.Items[key];
			
			// Only a missing key creates a node, so a record's label comes from its first row.
			if (node == null)
			{
				node = new Node(chartNumber + "  " + dischargeDate);
				node.Key = key;
				node.Tag = recordID;
				smartTreeView1.Items.Add(node);
			}
			return node;
		}
		private void IncludeMessageNode(Node parent,
												  string groupCode,
												  string fieldCode,
												  string occurrenceNumber,
												  string errorNumber,
												  string errorMessage,
												  string originalData,
												  string cihiData)
		{

			// Builds text such as "G-F-1  12: message [orig/cihi]"; when cihiData is empty, the
			// slash is left out and it reads "[orig]".
			StringBuilder sb = new StringBuilder();
			sb.Append(groupCode);
			sb.Append("-");
			sb.Append(fieldCode);
			sb.Append("-");
			sb.Append(occurrenceNumber);
			sb.Append("  ");
			sb.Append(errorNumber);
			sb.Append(": ");
			sb.Append(errorMessage);
			sb.Append(" [");
			sb.Append(originalData);
			if (cihiData.Length > 0)
			{
				sb.Append("/");
				sb.Append(cihiData);
			}
			sb.Append("]");
			Node node = new Node(sb.ToString());
				
			parent.Items.Add(node);
		}
		protected override bool ProcessKeyPreview(ref System.Windows.Forms.Message m)
		{
			// An Enter key press moves the focus on like Tab does.
			// The message looks something like this: WM_KEYDOWN 0x100 msg
			if (m.Msg == 0x100 && (int)m.WParam == 13)
			{
				// Moves focus forward, then still passes the key on to the base preview.
				this.ProcessTabKey(true);
			}
			return base.ProcessKeyPreview(ref m);
		}

		private void smartTreeView1_ItemClick(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
		}

		private void smartTreeView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}
		/// <summary>
		/// The designer container is disposed only on an explicit Dispose call, not during
		/// finalization.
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            smartTreeView1 = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(components);
            ((System.ComponentModel.ISupportInitialize)smartTreeView1).BeginInit();
            SuspendLayout();
            // 
            // smartTreeView1
            // 
            smartTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            smartTreeView1.Location = new System.Drawing.Point(0, 0);
            smartTreeView1.Name = "smartTreeView1";
            smartTreeView1.Size = new System.Drawing.Size(441, 384);
            smartTreeView1.TabIndex = 44;            
            // 
            // ImportErrorListCIHI_DAD
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;            
            Controls.Add(smartTreeView1);
            Name = "ImportErrorListCIHI_DAD";
            Size = new System.Drawing.Size(441, 384);
            ((System.ComponentModel.ISupportInitialize)smartTreeView1).EndInit();
            ResumeLayout(false);

		}
		#endregion
	}
}
