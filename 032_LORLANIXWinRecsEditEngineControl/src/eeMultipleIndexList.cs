using System;
using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs.EditEngineControls
{
    /// <summary>
    /// Multiform picker of the logical condition editor: a combo of the module's multiforms (by
    /// MultipleIndex, "-1" = none) and the list of the chosen multiform's fields. Picking a multiform
    /// raises EditEngineMultiListSelect(multipleIndex); a false answer puts the previous one back.
    /// Written from its caller (EEngineLogical).
    /// </summary>
    public class eeMultipleIndexList : UserControl
    {
        private readonly ComboBox cboMultiForm = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ListBox lstFields = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
        private DataTable fields;
        private string selected = "-1";
        private bool isFiltering;

        public event EditEngineMultiListSelectEvent EditEngineMultiListSelect;

        public eeMultipleIndexList()
        {
            Controls.Add(lstFields);
            Controls.Add(cboMultiForm);
            cboMultiForm.DisplayMember = "UserHeader";
            cboMultiForm.ValueMember = "MultipleIndex";
            cboMultiForm.SelectedIndexChanged += new EventHandler(cboMultiForm_SelectedIndexChanged);
        }

        public void Build(ICoreController coreController, eModuleID moduleID)
        {
            long userID = coreController.CoreControlDetail.User.UserID;
            DataTable forms = new DataTable();
            forms.Columns.Add("UserHeader");
            forms.Columns.Add("MultipleIndex");
            forms.Rows.Add("", "-1");
            DataSet ds = cFetchMultiFormList.Execute(moduleID, userID);
            if (ds != null && ds.Tables.Count > 0)
                foreach (DataRow row in ds.Tables[0].Rows) forms.Rows.Add(row["UserHeader"].ToString(), row["MultipleIndex"].ToString());
            DataSet dsFields = cFetchMultiFormFieldsList.Execute(moduleID, userID);
            fields = dsFields != null && dsFields.Tables.Count > 0 ? dsFields.Tables[0] : null;
            isFiltering = true;
            cboMultiForm.DataSource = forms;
            lstFields.DisplayMember = "Header_User";
            isFiltering = false;
            FilterList("-1");
        }

        /// <summary>Shows the multiform of the index and lists its fields ("-1": none).</summary>
        public void FilterList(string multipleIndex)
        {
            selected = string.IsNullOrEmpty(multipleIndex) ? "-1" : multipleIndex;
            isFiltering = true;
            if (cboMultiForm.DataSource != null) cboMultiForm.SelectedValue = selected;
            isFiltering = false;
            if (fields == null) return;
            DataView view = new DataView(fields);
            view.RowFilter = "MultipleIndex = '" + selected.Replace("'", "''") + "'";
            lstFields.DataSource = view;
        }

        public void EnableMultiListCombo(bool enable) { cboMultiForm.Enabled = enable; }

        public void ShowFieldsList(bool show) { lstFields.Visible = show; }

        private void cboMultiForm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (isFiltering || cboMultiForm.SelectedValue == null) return;
            string multipleIndex = cboMultiForm.SelectedValue.ToString();
            if (multipleIndex == selected) return;
            if (EditEngineMultiListSelect == null || EditEngineMultiListSelect(multipleIndex))
                FilterList(multipleIndex);
            else
                FilterList(selected);
        }
    }
}
