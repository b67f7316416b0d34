/*
 * Provides a maintenance work area that undoes a chart merge. The user picks a chart, a MergeList
 * built from the chart-manage object supplies the selected audit ID, and Execute validates that
 * choice and runs the undo. The object is a cChartManageUnMerge held through its cChartManage
 * type, and its progress events are forwarded to the host. The host drives the control through
 * ExecuteAction, and Fill preloads the chart from the PatientID element.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Tools;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
    public class ChartManageUnMerge : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
    {
        private IMaintenanceElements MaintenanceElements { get; set; }
        /// <summary>
        /// Typed as cChartManage but set to a cChartManageUnMerge, so the un-merge calls in Execute
        /// go through members reachable from the base type.
        /// </summary>
        private cChartManage ChartManage { get; set; }

        public ChartManageUnMerge(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

            MaintenanceElements = maintenanceElements;
            ChartManage = new cChartManageUnMerge(MaintenanceElements.CoreController);

            Build();

            ChartManage.ChartManageProgressUpdateMaximum += new ChartManageProgressUpdateMaximumEvent(ChartManage_ChartManageProgressUpdateMaximum);
            ChartManage.ChartManageProgressUpdateValue += new ChartManageProgressUpdateValueEvent(ChartManage_ChartManageProgressUpdateValue);
            mibChart.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibChart_MaintenanceInputValueChanged);

            // Runs after Build and the handler hookups and hides the splitter and the visit list,
            // leaving only the top panel visible.
            splitter1.Visible = false;
            chartManageVisitList1.Visible = false;
        }

        private void Build()
        {
            VisibleProgressBar = true;
            VisibleMessageView = false;
            VisibleStatusBar = true;

            lblChart.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ChartNumber];
            lblMergeList.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.MergeList];

            // Uses the same IsMerge condition as the relocate source lookup, so only charts whose
            // IsMerge is null or 0 are offered.
            mibChart.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.LookChart, " (r.IsMerge is null or r.IsMerge = 0) "));
       }

        private void Fill()
        {
            mibChart.InputText = cCommonMethods.ParseLong(MaintenanceElements["PatientID"]).ToString();
        }

        /// <summary>
        /// Each check shows its warning and returns on failure. The empty AuditID test comes before
        /// new Guid, because the Guid constructor throws on a string it cannot parse. SetMergeAudit
        /// runs before the chart checks, so they see the chosen merge, and ChartManage.Execute runs
        /// only on a Yes to UnMergeConfirm.
        /// </summary>
        private void Execute()
        {
            if (unMergeList.AuditID.Length == 0)
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeNoMergeChart]);
                return;
            }
            ChartManage.SetMergeAudit(new Guid(unMergeList.AuditID));
            if (!ChartManage.HasValidSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeNoSource]);
                return;
            }
            if (!ChartManage.HasValidTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeNoTarget]);
                return;
            }
            if (!ChartManage.HasUserAccess())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChartManageNoUserAccess]);
                return;
            }
            if (ChartManage.HasInvalidUnMergeUndo())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeAlreadyProcess]);
                return;
            }
            if (ChartManage.HasInvalidUnMergeFile())
            {
                cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeHasFileCreate]);
                return;
            }
            if (cShowMessageWindow.Execute(eMessageType.Question, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeConfirm]) == eMessageResponse.Yes)
            {
                if (ChartManage.Execute())
                    cShowMessageWindow.Execute(eMessageType.Information, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeSuccess]);
                else
                    cShowMessageWindow.Execute(eMessageType.Warning, MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.UnMergeFail]);
            }
        }

        #region IMaintenanceWorkAreaType Members

        /// <summary>
        /// Release and Verify return true. Fill and Execute run their method and then fall through
        /// to false, and every other action, Keep included, also returns false.
        /// </summary>
        public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
        {
            switch (maintenanceAction)
            {
                case eMaintenanceAction.Release:
                    return true;
                case eMaintenanceAction.Fill:
                    Fill();
                    break;
                case eMaintenanceAction.Verify:
                    return true;
                case eMaintenanceAction.Execute:
                    Execute();
                    break;
            }
            return false;
        }

        public override void KeepSettings()
        {
            // Only the merge list has settings to keep; the hidden visit list is skipped.
            unMergeList.KeepSettings();
        }

        #endregion

        /// <summary>
        /// Relays the un-merge object's progress maximum to the work area's progress reporting.
        /// </summary>
        private void ChartManage_ChartManageProgressUpdateMaximum(int maximum)
        {
            OnMaintenanceProgressUpdateMaximum(maximum);
        }

        /// <summary>
        /// Relays each progress value in the same way as the maximum.
        /// </summary>
        private void ChartManage_ChartManageProgressUpdateValue(int value)
        {
            OnMaintenanceProgressUpdateValue(value);
        }

        private void mibChart_MaintenanceInputValueChanged(string value)
        {
            // Sets the source chart with an empty display text, then rebuilds the merge list from
            // ChartManage, so the list follows the last chart entered.
            ChartManage.SetSourceChart(cCommonMethods.ParseLong(mibChart.InputText), "");
            lblSourceDescription.Text = mibChart.DescriptionText;

            unMergeList.Build(ChartManage);

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on the disposing path, then the base class
            // releases its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created and docked by the designer but hidden in the constructor, together with
        /// splitter1.
        /// </summary>
        private VisitList chartManageVisitList1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private MaintenanceInputBox mibChart;
        private System.Windows.Forms.Label lblChart;
        private LORLANIX.WinRecs.MergeList unMergeList;
        private System.Windows.Forms.Label lblMergeList;
        private Label lblSourceDescription;


        /// <summary>
        /// The visit list is added first so that, under WinForms docking, it fills the space left
        /// after panel1 (189 pixels at the top) and splitter1. Both are hidden at run time, so only
        /// panel1 shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblSourceDescription = new System.Windows.Forms.Label();
            this.lblMergeList = new System.Windows.Forms.Label();
            this.unMergeList = new LORLANIX.WinRecs.MergeList();
            this.mibChart = new LORLANIX.WinRecs.EditEngineControls.MaintenanceInputBox();
            this.lblChart = new System.Windows.Forms.Label();
            this.chartManageVisitList1 = new LORLANIX.WinRecs.VisitList();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // splitter1
            //
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 189);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(521, 3);
            this.splitter1.TabIndex = 5;
            this.splitter1.TabStop = false;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.lblSourceDescription);
            this.panel1.Controls.Add(this.lblMergeList);
            this.panel1.Controls.Add(this.unMergeList);
            this.panel1.Controls.Add(this.mibChart);
            this.panel1.Controls.Add(this.lblChart);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(521, 189);
            this.panel1.TabIndex = 4;
            //
            // lblSourceDescription
            //
            this.lblSourceDescription.AutoSize = true;
            this.lblSourceDescription.Location = new System.Drawing.Point(234, 20);
            this.lblSourceDescription.Name = "lblSourceDescription";
            this.lblSourceDescription.Size = new System.Drawing.Size(0, 13);
            this.lblSourceDescription.TabIndex = 23;
            //
            // lblMergeList
            //
            this.lblMergeList.AutoSize = true;
            this.lblMergeList.Location = new System.Drawing.Point(10, 42);
            this.lblMergeList.Name = "lblMergeList";
            this.lblMergeList.Size = new System.Drawing.Size(59, 13);
            this.lblMergeList.TabIndex = 19;
            this.lblMergeList.Text = "Merge List:";
            //
            // unMergeList
            //
            this.unMergeList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.unMergeList.Location = new System.Drawing.Point(91, 42);
            this.unMergeList.Name = "unMergeList";
            this.unMergeList.Size = new System.Drawing.Size(427, 141);
            this.unMergeList.TabIndex = 18;
            //
            // mibChart
            //
            this.mibChart.BackColor = System.Drawing.SystemColors.Window;
            this.mibChart.InputText = "";
            this.mibChart.Location = new System.Drawing.Point(91, 16);
            this.mibChart.MaintenanceInputProperty = null;
            this.mibChart.MaxLength = 0;
            this.mibChart.Name = "mibChart";
            this.mibChart.Size = new System.Drawing.Size(137, 20);
            this.mibChart.TabIndex = 16;
            this.mibChart.TagText = "";
            //
            // lblChart
            //
            this.lblChart.AutoSize = true;
            this.lblChart.Location = new System.Drawing.Point(10, 20);
            this.lblChart.Name = "lblChart";
            this.lblChart.Size = new System.Drawing.Size(75, 13);
            this.lblChart.TabIndex = 14;
            this.lblChart.Text = "Chart Number:";
            //
            // chartManageVisitList1
            //
            this.chartManageVisitList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartManageVisitList1.Location = new System.Drawing.Point(0, 192);
            this.chartManageVisitList1.Name = "chartManageVisitList1";
            this.chartManageVisitList1.Size = new System.Drawing.Size(521, 208);
            this.chartManageVisitList1.TabIndex = 6;
            //
            // ChartManageUnMerge
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chartManageVisitList1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "ChartManageUnMerge";
            this.Size = new System.Drawing.Size(521, 400);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
