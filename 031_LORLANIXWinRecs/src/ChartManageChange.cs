/*
 * Provides a maintenance work area for changing records from a source chart number to a target
 * chart number, built on a cChartManageChange object that holds both charts. The two input boxes
 * push their values into that object through value-changed handlers, and a new source also
 * rebuilds the visit list from it. When the host passes the Execute action, a fixed chain of
 * checks runs and stops at the first failure with an error message. Only after the user confirms
 * does the object carry out the change, and its progress events are relayed through the work
 * area's own progress events.
 */
using System;
using System.Windows.Forms;
using LORLANIX.Tools;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	public class ChartManageChange: MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Rebuilt from ChartManage each time the source chart changes; KeepSettings is delegated
		/// to it.
		/// </summary>
		private VisitList chartManageVisitList1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblSource;
        private System.Windows.Forms.Label lblTarget;
        /// <summary>
        /// Built as a plain string input in Build, unlike the source box, which is a chart lookup.
        /// </summary>
        private MaintenanceInputBox mibTarget;
        private MaintenanceInputBox mibSource;
        private System.Windows.Forms.Label lblSourceDescription;

		/// <summary>
		/// InitializeComponent must run first because Build writes to the designer-created labels
		/// and input boxes. The handlers are attached only after Build, so any value change raised
		/// while Build configures the boxes is not forwarded.
		/// </summary>
		public ChartManageChange(IMaintenanceElements maintenanceElements)
		{
			InitializeComponent();
			MaintenanceElements = maintenanceElements;
            // Holds the selected source and target charts that every check in Execute reads.
            ChartManage = new cChartManageChange(MaintenanceElements.CoreController);
			Build();
			ChartManage.ChartManageProgressUpdateMaximum += new ChartManageProgressUpdateMaximumEvent(ChartManage_ChartManageProgressUpdateMaximum);
			ChartManage.ChartManageProgressUpdateValue += new ChartManageProgressUpdateValueEvent(ChartManage_ChartManageProgressUpdateValue);
            mibSource.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibSource_MaintenanceInputValueChanged);
            mibTarget.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibTarget_MaintenanceInputValueChanged);
		}

		private IMaintenanceElements MaintenanceElements{get; set;}
		private cChartManageChange ChartManage{get; set;}
    
		/// <summary>
		/// The label texts set here come from the string resources and replace the designer's fixed
		/// English text.
		/// </summary>
		private void Build()
		{
            VisibleProgressBar = true;
            VisibleMessageView = false;
            VisibleStatusBar = true;
            lblSource.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SourceChartNumber];
            lblTarget.Text = MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceLabels.TargetChartNumber];
            // Passing an empty condition string gives the source lookup no extra filter.
            mibSource.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.LookChart, "")
                );
            mibTarget.Build(
                MaintenanceElements.CoreController.CoreControlDetail,
                new cMaintenanceInputProperty(eMaintenanceInputDataType.String)
                );
		}

		/// <summary>
		/// Routes the PatientID element through ParseLong and back to text before it goes into the
		/// source box. ChartManage is updated only through the source value-changed handler.
		/// </summary>
		private void Fill()
		{
            mibSource.InputText = cCommonMethods.ParseLong(MaintenanceElements["PatientID"]).ToString();
		}

		/// <summary>
		/// Each check that fails shows its error message and returns, so ChartManage.Execute runs
		/// only after every check has passed.
		/// </summary>
		private void Execute()
		{
            if (!ChartManage.HasValidSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeNoSource]);
                return;
            }
            if (!ChartManage.HasValidTargetChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeHasTarget]);
                return;
            }
            if (!ChartManage.HasUserAccess())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChartManageNoUserAccess]);
                return;
            }
            if (ChartManage.HasMergeSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeHasMerge]);
                return;
            }
            if (ChartManage.HasLockSourceChart())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeHasLocked]);
                    return;
            }
            // The hospital-link check is made against the currently logged-in user.
            if (ChartManage.HasInvalidVisitHospitalLink(MaintenanceElements.CoreController.CoreControlDetail.User))
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeInvalidHospital]);
                return;
            }
            if (ChartManage.HasVisitDuplicates())
            {
                cShowMessageWindow.Execute(eMessageType.Error,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeDuplicateEntry]);
                return;
            }
            // The inner if belongs to this one. When file-create visits exist and the user answers
            // Yes to the review prompt, the method returns without changing anything. Any other
            // answer falls through to the final confirmation.
            if (ChartManage.HasVisitFileCreate())
                if (cShowMessageWindow.Execute(eMessageType.Question,
                    MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeReviewRecordConfirm])
                    == eMessageResponse.Yes)
                {
                    return;
                }
            // Only a Yes here runs the change.
            if (cShowMessageWindow.Execute(eMessageType.Question,
                MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeConfirm])
                == eMessageResponse.Yes)
            {
                // The boolean result chooses between the success message and the failure message.
                if (ChartManage.Execute())
                {
                    cShowMessageWindow.Execute(eMessageType.Information,
                        MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeSuccess]);
                }
                else
                {
                    cShowMessageWindow.Execute(eMessageType.Error,
                        MaintenanceElements.CoreController.CoreControlDetail.StringResource[eStringResourceMessages.ChangeFail]);
                }
            }
		}

		/// <summary>
		/// Release, Keep and Verify return true. Fill and Execute do their work and then return
		/// false, and so does any other action.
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

		public override void KeepSettings()
		{
			chartManageVisitList1.KeepSettings();
		}

		/// <summary>
		/// Forwards to the same base progress-maximum event used by the ChartManage handler below.
		/// </summary>
		protected virtual void ProgressSet(int i)
		{
			OnMaintenanceProgressUpdateMaximum(i);
		}

		protected virtual void ProgressUpdate(int i)
		{
			OnMaintenanceProgressUpdateValue(i);
		}

		/// <summary>
		/// Relays the maximum that ChartManage reports during Execute to the work area's progress
		/// event.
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
        /// The value argument is ignored. The chart number is parsed from InputText, and
        /// DisplayText is passed along with it.
        /// </summary>
        private void mibSource_MaintenanceInputValueChanged(string value)
        {
            ChartManage.SetSourceChart(cCommonMethods.ParseLong(mibSource.InputText), mibSource.DisplayText);
            lblSourceDescription.Text = mibSource.DescriptionText;
            chartManageVisitList1.Build(eVisitHistoryListType.FileCreate, ChartManage);
        }

        /// <summary>
        /// Unlike the source handler, this handler neither updates a description label nor rebuilds
        /// the visit list.
        /// </summary>
        private void mibTarget_MaintenanceInputValueChanged(string value)
        {
            ChartManage.SetTargetChart(cCommonMethods.ParseLong(mibTarget.InputText), mibTarget.DisplayText);
        }
        #region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit dispose; the base class is
			// always called.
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
            splitter1 = new System.Windows.Forms.Splitter();
            panel1 = new System.Windows.Forms.Panel();
            mibTarget = new MaintenanceInputBox();
            mibSource = new MaintenanceInputBox();
            lblTarget = new System.Windows.Forms.Label();
            lblSource = new System.Windows.Forms.Label();
            chartManageVisitList1 = new VisitList();
            lblSourceDescription = new System.Windows.Forms.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // splitter1
            // 
            splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            splitter1.Location = new System.Drawing.Point(0, 85);
            splitter1.Name = "splitter1";
            splitter1.Size = new System.Drawing.Size(521, 3);
            splitter1.TabIndex = 1;
            splitter1.TabStop = false;
            // 
            // panel1
            // 
            panel1.Controls.Add(lblSourceDescription);
            panel1.Controls.Add(mibTarget);
            panel1.Controls.Add(mibSource);
            panel1.Controls.Add(lblTarget);
            panel1.Controls.Add(lblSource);
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(521, 85);
            panel1.TabIndex = 0;
            // 
            // mibTarget
            // 
            this.mibTarget.BackColor = System.Drawing.SystemColors.Window;
            this.mibTarget.InputText = "";
            this.mibTarget.Location = new System.Drawing.Point(130, 42);
            this.mibTarget.MaintenanceInputProperty = null;
            this.mibTarget.Name = "mibTarget";
            this.mibTarget.Size = new System.Drawing.Size(137, 20);
            this.mibTarget.TabIndex = 3;
            this.mibTarget.TagText = "";
            // 
            // mibSource
            // 
            this.mibSource.BackColor = System.Drawing.SystemColors.Window;
            this.mibSource.InputText = "";
            this.mibSource.Location = new System.Drawing.Point(130, 16);
            this.mibSource.MaintenanceInputProperty = null;
            this.mibSource.Name = "mibSource";
            this.mibSource.Size = new System.Drawing.Size(137, 20);
            this.mibSource.TabIndex = 1;
            this.mibSource.TagText = "";
            // 
            // lblTarget
            // 
            lblTarget.AutoSize = true;
            lblTarget.Location = new System.Drawing.Point(10, 45);
            lblTarget.Name = "lblTarget";
            lblTarget.Size = new System.Drawing.Size(109, 13);
            lblTarget.TabIndex = 2;
            lblTarget.Text = "Target Chart Number:";
            // 
            // lblSource
            // 
            lblSource.AutoSize = true;
            lblSource.Location = new System.Drawing.Point(10, 20);
            lblSource.Name = "lblSource";
            lblSource.Size = new System.Drawing.Size(112, 13);
            lblSource.TabIndex = 0;
            lblSource.Text = "Source Chart Number:";
            // 
            // chartManageVisitList1
            // 
            chartManageVisitList1.Dock = System.Windows.Forms.DockStyle.Fill;
            chartManageVisitList1.Location = new System.Drawing.Point(0, 88);
            chartManageVisitList1.Name = "chartManageVisitList1";
            chartManageVisitList1.Size = new System.Drawing.Size(521, 312);
            chartManageVisitList1.TabIndex = 2;
            // 
            // lblSourceDescription
            // 
            lblSourceDescription.AutoSize = true;
            lblSourceDescription.Location = new System.Drawing.Point(273, 20);
            lblSourceDescription.Name = "lblSourceDescription";
            lblSourceDescription.Size = new System.Drawing.Size(0, 13);
            lblSourceDescription.TabIndex = 21;
            // 
            // ChartManageChange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(chartManageVisitList1);
            this.Controls.Add(splitter1);
            this.Controls.Add(panel1);
            this.Name = "ChartManageChange";
            this.Size = new System.Drawing.Size(521, 400);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
		#endregion
		#endregion

    }
}
