/*
 * Provides a maintenance work area for merging a source chart into a target chart, built on a
 * cChartManageMerge object that holds both charts. Both input boxes are chart lookups whose
 * value-changed handlers store the chart in that object, show its description and rebuild the
 * visit list. When the host passes the Execute action, a longer chain of checks than the change
 * variant runs: it also covers identical charts and a merged or locked target. It stops at the
 * first failure with an error message. Only after the user confirms does the object perform the
 * merge, and its progress events are relayed to the work area.
 */
using System.Windows.Forms;
using LORLANIX.Tools;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;
namespace LORLANIX.WinRecs
{
	public class ChartManageMerge: MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Rebuilt from ChartManage whenever either chart changes, so it reflects the current pair.
        /// </summary>
        private VisitList chartManageVisitList1;
		private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblTarget;
        private MaintenanceInputBox mibTarget;
        private MaintenanceInputBox mibSource;
        private System.Windows.Forms.Label lblSourceDescription;
        private System.Windows.Forms.Label lblTargetDescription;

		/// <summary>
		/// The designer controls must exist before Build configures them. Event handlers are
		/// attached afterwards, so value changes raised during Build are not forwarded.
		/// </summary>
		public ChartManageMerge(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
			// Shared state for all checks and for the merge itself; the two handlers are its only
			// writers in this class.
			ChartManage = new cChartManageMerge(MaintenanceElements.CoreController);
			Build();
			ChartManage.ChartManageProgressUpdateMaximum += new ChartManageProgressUpdateMaximumEvent(ChartManage_ChartManageProgressUpdateMaximum);
			ChartManage.ChartManageProgressUpdateValue += new ChartManageProgressUpdateValueEvent(ChartManage_ChartManageProgressUpdateValue);
            mibSource.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSource_MaintenanceInputValueChanged);
            mibTarget.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibTarget_MaintenanceInputValueChanged);
        }

		private IMaintenanceElements MaintenanceElements{get; set;}
		private cChartManageMerge ChartManage{get; set;}
    
		/// <summary>
		/// Replaces the designer label text with string resources and sets up both input boxes as
		/// chart lookups.
		/// </summary>
		private void Build()
		{
            VisibleProgressBar = true;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            lblSource.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SourceChartNumber];
            lblTarget.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.TargetChartNumber];
            // The condition restricts the source lookup to charts whose IsMerge is null or 0,
            // while the target lookup gets an empty condition and so no extra filter.
            mibSource.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.LookChart, " (r.IsMerge is null or r.IsMerge = 0) ")
                );
            mibTarget.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.LookChart, "")
                );
		}

		/// <summary>
		/// Pre-selects the source from the PatientID element, normalised through ParseLong; the
		/// target is left for the user.
		/// </summary>
		private void Fill()
		{
            mibSource.InputText = cCommonMethods.ParseLong(MaintenanceElements["PatientID"]).ToString();
		}

		/// <summary>
		/// The checks run in a fixed order, and the first failing one shows its message and
		/// returns, so the merge runs only when all of them pass.
		/// </summary>
		private void Execute()
		{
            if (!ChartManage.HasValidSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeNoSource]);
                return;
            }
            if (!ChartManage.HasValidTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeNoTarget]);
                return;
            }
            if (!ChartManage.HasUserAccess())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChartManageNoUserAccess]);
                return;
            }
            // Rejects a source and target that refer to the same chart, a case the change variant
            // does not check.
            if (ChartManage.HasSameChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeSameCharts]);
                return;
            }
            if (ChartManage.HasMergeSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeSourceMerged]);
                return;
            }
            // Both sides are checked for an existing merge, first the source and then the target.
            if (ChartManage.HasMergeTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeTargetMerged]);
                return;
            }
            if (ChartManage.HasLockSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeSourceLocked]);
                return;
            }
            // The lock checks also cover both sides; a locked target blocks the merge just as a
            // locked source does.
            if (ChartManage.HasLockTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeTargetLocked]);
                return;
            }
            // Hospital links are validated for the current user taken from the core control
            // detail.
            if (ChartManage.HasInvalidVisitHospitalLink(MaintenanceElements.CoreController.CoreControlDetail.User))
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeInvalidHospital]);
                return;
            }            
            if (ChartManage.HasVisitDuplicates())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeDuplicateEntry]);
                return;
            }
            // The inner if belongs to this one. Answering Yes to the review prompt leaves without
            // merging so the records can be reviewed first. Any other answer continues to the
            // merge confirmation.
            if (ChartManage.HasVisitFileCreate())
                if (cShowMessageWindow.Execute(eMessageType.Question,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeReviewRecordsConfirm])
                    == eMessageResponse.Yes)
                {
                    return;
                }
            // Declining here ends the method with no merge and no further message.
            if (cShowMessageWindow.Execute(eMessageType.Question,
                MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeConfirm])
                == eMessageResponse.Yes)
            {
                // A true result shows the success message; false shows the failure message.
                if (ChartManage.Execute())
                {
                    cShowMessageWindow.Execute(eMessageType.Information,
                        MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeSuccess]);
                }
                else
                {
                    cShowMessageWindow.Execute(eMessageType.Error,
                        MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.MergeFail]);
                }
            }
		}

		/// <summary>
		/// Release, Keep and Verify return true at once. Fill and Execute run their methods and
		/// then fall through to false, as does any unlisted action.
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
				case eMaintenanceAction.Keep:
					return true;
				case eMaintenanceAction.Verify:
					return true;
				case eMaintenanceAction.Execute:
					Execute();
					break;
			}
			return false;
		}

		/// <summary>
		/// Saves only the visit list's settings; the chart inputs are not stored here.
		/// </summary>
		public override void KeepSettings()
		{
			chartManageVisitList1.KeepSettings();
		}

		/// <summary>
		/// Relays the progress maximum reported by ChartManage to the work area's progress event.
		/// </summary>
		private void ChartManage_ChartManageProgressUpdateMaximum(int maximum)
		{
			OnMaintenanceProgressUpdateMaximum(maximum);
		}

		private void ChartManage_ChartManageProgressUpdateValue(int value)
		{
			OnMaintenanceProgressUpdateValue(value);
		}

        /// <summary>
        /// The event's value argument is ignored. The chart number is parsed from InputText, and
        /// the description label is refreshed from the box.
        /// </summary>
        private void mibSource_MaintenanceInputValueChanged(string value)
        {
            ChartManage.SetSourceChart(cCommonMethods.ParseLong(mibSource.InputText), mibSource.DisplayText);
            lblSourceDescription.Text = mibSource.DescriptionText;
            chartManageVisitList1.Build(eVisitHistoryListType.FileCreate, ChartManage);
        }

        /// <summary>
        /// Mirrors the source handler for the target: it stores the chart, shows its description
        /// and rebuilds the visit list.
        /// </summary>
        private void mibTarget_MaintenanceInputValueChanged(string value)
        {
            ChartManage.SetTargetChart(cCommonMethods.ParseLong(mibTarget.InputText), mibTarget.DisplayText);
            lblTargetDescription.Text = mibTarget.DescriptionText;
            chartManageVisitList1.Build(eVisitHistoryListType.FileCreate, ChartManage);
        }
        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base dispose always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            panel1 = new System.Windows.Forms.Panel();
            lblTargetDescription = new System.Windows.Forms.Label();
            mibTarget = new MaintenanceInputBox();
            mibSource = new MaintenanceInputBox();
            lblTarget = new System.Windows.Forms.Label();
            lblSource = new System.Windows.Forms.Label();
            splitter1 = new System.Windows.Forms.Splitter();
            chartManageVisitList1 = new VisitList();
            lblSourceDescription = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(lblTargetDescription);
            panel1.Controls.Add(lblSourceDescription);
            panel1.Controls.Add(mibTarget);
            panel1.Controls.Add(mibSource);
            panel1.Controls.Add(lblTarget);
            panel1.Controls.Add(lblSource);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(521, 85);
            panel1.TabIndex = 1;
            // 
            // lblTargetDescription
            // 
            lblTargetDescription.AutoSize = true;
            lblTargetDescription.Location = new System.Drawing.Point(273, 46);
            lblTargetDescription.Name = "lblTargetDescription";
            lblTargetDescription.Size = new System.Drawing.Size(0, 13);
            lblTargetDescription.TabIndex = 25;
            // 
            // mibTarget
            // 
            mibTarget.BackColor = System.Drawing.SystemColors.Window;
            mibTarget.InputText = "";
            mibTarget.Location = new System.Drawing.Point(130, 42);
            mibTarget.MaintenanceInputProperty = null;
            mibTarget.Name = "mibTarget";
            mibTarget.Size = new System.Drawing.Size(137, 20);
            mibTarget.TabIndex = 13;
            mibTarget.TagText = "";
            // 
            // mibSource
            // 
            mibSource.BackColor = System.Drawing.SystemColors.Window;
            mibSource.InputText = "";
            mibSource.Location = new System.Drawing.Point(130, 16);
            mibSource.MaintenanceInputProperty = null;
            mibSource.Name = "mibSource";
            mibSource.Size = new System.Drawing.Size(137, 20);
            mibSource.TabIndex = 12;
            mibSource.TagText = "";
            // 
            // lblTarget
            // 
            lblTarget.AutoSize = true;
            lblTarget.Location = new System.Drawing.Point(10, 45);
            lblTarget.Name = "lblTarget";
            lblTarget.Size = new System.Drawing.Size(109, 13);
            lblTarget.TabIndex = 11;
            lblTarget.Text = "Target Chart Number:";
            // 
            // lblSource
            // 
            lblSource.AutoSize = true;
            lblSource.Location = new System.Drawing.Point(10, 20);
            lblSource.Name = "lblSource";
            lblSource.Size = new System.Drawing.Size(112, 13);
            lblSource.TabIndex = 9;
            lblSource.Text = "Source Chart Number:";
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            splitter1.Location = new System.Drawing.Point(0, 85);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(521, 3);
            splitter1.TabIndex = 2;
            splitter1.TabStop = false;
            // 
            // chartManageVisitList1
            // 
            chartManageVisitList1.Dock = System.Windows.Forms.DockStyle.Fill;
            chartManageVisitList1.Location = new System.Drawing.Point(0, 88);
            chartManageVisitList1.Name = "chartManageVisitList1";
            chartManageVisitList1.Size = new System.Drawing.Size(521, 312);
            chartManageVisitList1.TabIndex = 3;
            // 
            // lblSourceDescription
            // 
            lblSourceDescription.AutoSize = true;
            lblSourceDescription.Location = new System.Drawing.Point(273, 20);
            lblSourceDescription.Name = "lblSourceDescription";
            lblSourceDescription.Size = new System.Drawing.Size(0, 13);
            lblSourceDescription.TabIndex = 24;
            // 
            // ChartManageMerge
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(chartManageVisitList1);
            Controls.Add(splitter1);
            Controls.Add(panel1);
            Name = "ChartManageMerge";
            Size = new System.Drawing.Size(521, 400);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
		#endregion
		#endregion
    }
}
