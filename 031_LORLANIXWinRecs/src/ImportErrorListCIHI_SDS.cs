/*
 * Shows the import errors for one process as a two-level tree, with one top node per record and
 * one child line per error row. Build fetches the error rows, finds or creates the record node for
 * each row, and appends a formatted message under it. Build never clears the tree, so calling it
 * again without Clear adds the same messages a second time under the existing record nodes.
 * SetFontSize changes the tree's text size, and pressing Enter moves focus the way Tab does.
 */
namespace LORLANIX.WinRecs
{
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using Xceed.SmartUI;
    using Xceed.SmartUI.Controls.TreeView;
    using LORLANIX.Common;

    public class ImportErrorListCIHI_SDS : UserControl
    {
        private IContainer components;
        private SmartTreeView smartTreeView1;

        public ImportErrorListCIHI_SDS()
        {
            this.InitializeComponent();
            this.smartTreeView1.ItemClick += new SmartItemClickEventHandler(this.smartTreeView1_ItemClick);
            this.smartTreeView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.smartTreeView1_KeyDown);
        }

        /// <summary>
        /// Returns 0 when the fetch gives null or an empty first table; otherwise it returns the
        /// number of rows, not of records, so three errors on one record return 3.
        /// </summary>
        public int Build(long processID)
        {
            DataSet ds = cFetchFileImportErrorCIHI_SDS_List.Execute(processID);
            using (ds)
            {
                if ((ds == null) || (ds.Tables[0].Rows.Count == 0))
                {
                    return 0;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    Node recordNode = CreateRecordNode(cCommonMethods.ParseLong(dr["RecordID"].ToString()), dr["ChartNumber"].ToString(), dr["DischargeDate"].ToString());
                    IncludeMessageNode(recordNode, dr["GroupCode"].ToString(), dr["FieldCode"].ToString(), dr["OccurrenceNumber"].ToString(), dr["ErrorNumber"].ToString(), dr["ErrorMessage"].ToString(), dr["OriginalData"].ToString(), dr["CIHIData"].ToString());
                }
                return ds.Tables[0].Rows.Count;
            }
        }

        public void Clear()
        {
            this.smartTreeView1.Items.Clear();
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, so a request for 6 gives 8 points; the current font
        /// family and style are kept.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }

            this.smartTreeView1.Font = new System.Drawing.Font(this.smartTreeView1.Font.FontFamily, (float)font, this.smartTreeView1.Font.Style);
        }

        private Node CreateRecordNode(long recordID, string chartNumber, string dischargeDate)
        {
            // Rows with the same record ID map to the same "K"-prefixed key and so share one
            // parent node; the node's Tag keeps the numeric ID.
            string key = "K" + recordID.ToString();
            Node node = (Node)this.smartTreeView1.Items[key];
            if (node == null)
            {
                node = new Node(chartNumber + "  " + dischargeDate);
                node.Key = key;
                node.Tag = recordID;
                this.smartTreeView1.Items.Add(node);
            }
            return node;
        }

        private void IncludeMessageNode(Node parent, string groupCode, string fieldCode, string occurrenceNumber, string errorNumber, string errorMessage, string originalData, string cihiData)
        {
            StringBuilder message = new StringBuilder();
            message.Append(groupCode);
            message.Append("-");
            message.Append(fieldCode);
            message.Append("-");
            message.Append(occurrenceNumber);
            message.Append("  ");
            message.Append(errorNumber);
            message.Append(": ");
            message.Append(errorMessage);
            // For example, group A, field 01, occurrence 1, error 12, message Bad, original X and
            // CIHI data Y give "A-01-1  12: Bad [X/Y]"; with empty CIHI data the slash is dropped
            // and the result is "[X]".
            message.Append(" [");
            message.Append(originalData);
            if (cihiData.Length > 0)
            {
                message.Append("/");
                message.Append(cihiData);
            }
            message.Append("]");

            Node errorNode = new Node(message.ToString());
            parent.Items.Add(errorNode);
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            // 256 is the Windows key-down message and 13 is the Enter key; focus moves to the next
            // control, and the key is still passed on to base handling.
            if (((m.Msg == 256) && (((int)m.WParam) == 13)))
            {
                this.ProcessTabKey(true);
            }

            return base.ProcessKeyPreview(ref m);
        }

        private void smartTreeView1_ItemClick(object sender, SmartItemClickEventArgs e)
        {
        }

        private void smartTreeView1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // The tree view was created with this container, so disposing the container also
            // disposes the tree view.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();

            this.smartTreeView1 = new SmartTreeView(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).BeginInit();
            this.SuspendLayout();

            this.smartTreeView1.Dock = DockStyle.Fill;
            this.smartTreeView1.Location = new Point(0, 0);
            this.smartTreeView1.Name = "smartTreeView1";
            this.smartTreeView1.Size = new Size(441, 384);
            this.smartTreeView1.TabIndex = 44;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.smartTreeView1);
            this.Name = "ImportErrorListCIHI_SDS";
            this.Size = new Size(441, 384);
            ((System.ComponentModel.ISupportInitialize)(this.smartTreeView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
