/*
 * A narrow tool strip docked to the left shows one icon button for each group-header field of a
 * module; clicking a button moves the cursor to that field unless the record is idle. Build stores
 * the controller, module, multiple index and occurrence, subscribes to four module record events
 * and creates a button for each qualifying field with a non-negative GroupImageIndex, keeping the
 * field in the button's Tag. Button images come from imgl2Icons, which the constructor attaches to
 * the strip, indexed by GroupImageIndex. Dispose unsubscribes from the module, removes buttons
 * field by field, then clears and disposes the strip and both image lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Xceed.SmartUI;
using Xceed.SmartUI.Controls.OutlookShortcutBar;


using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces;

using LORLANIX.Utility;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.ModuleManagement;
using LORLANIX.Tools;
using LORLANIX.DynamicLoad;


namespace LORLANIX.WinRecs
{
    public class GroupList : UserControl
    {
        private Xceed.SmartUI.Controls.OutlookShortcutBar.Shortcut noteItem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imgl2Icons;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ImageList imgl3Icons;
        //
        //=================================================================================
        //PRIVATE METHODS
        //=================================================================================
        //
        public GroupList()
        {
            InitializeComponent();
            // assign this image list to tool bar
            toolStrip1.ImageList = this.imgl2Icons;
        }
        private ICoreController CoreController { get; set; }
        private IModule Module { get; set; }
        /// <summary>
        /// A value above zero limits buttons to fields with that same multiple index; zero or below
        /// allows every multiple index.
        /// </summary>
        private long MultipleIndex { get; set; }
        /// <summary>
        /// Passed unchanged to cFieldNavigate.Move when a button is clicked.
        /// </summary>
        private int Occurrence { get; set; }
        //
        //=================================================================================
        //PUBLIC METHODS
        //=================================================================================
        //
        public void Build(ICoreController coreController, IModule module, long multipleIndex, int occurrence)
        {
            CoreController = coreController;
            Module = module;
            MultipleIndex = multipleIndex;
            Occurrence = occurrence;
            int font;

			// All four handlers have empty bodies. Dispose removes the same four, and a second
			// call to Build would subscribe them a second time.
			Module.RecordAdded += Module_RecordAdded;
			Module.RecordFilled += Module_RecordFilled;
            Module.RecordSaved += Module_RecordSaved;
            Module.RecordDeleted += Module_RecordDeleted;

            font = cCommonMethods.ParseInteger(module.CoreController.CoreControlDetail.Profile.GetProfileElement(module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize));
            SetFontSize(font);

            // Fields are visited in module order, so the buttons appear top to bottom in that
            // order.
            foreach (IField field in module.Fields)
                AddGroup(field);
        }
        public void SetFontSize(int font)
        {
            // font cannot be smaller than 8
            if (font < 8)
                font = 8;
        }
        //
        //=================================================================================
        //SUPPORT METHODS
        //=================================================================================
        //
        private void SelectField(IField field)
        {
            // move cursor to field only if record is filled
            if (Module.ModuleElement.RecordElement.RecordState != eRecordState.Idle)
                cFieldNavigate.Move(Module.Fields, field, field.FieldDetail.MultipleIndex, Occurrence);
        }

        /// <summary>
        /// The filters mirror AddGroup, so only fields that could have a button are looked up. Only
        /// CollapsiblePanel and Subheader buttons are removed here; buttons of other group types go
        /// with the Items.Clear call in Dispose.
        /// </summary>
        private void RemoveGroup(IField field)
        {
            if ((MultipleIndex > 0) && (field.FieldDetail.MultipleIndex != MultipleIndex))
                return;

            // do not add hidden field
            if (field.FieldDetail.FieldVisible == eFieldVisible.INVISIBLE)
                return;

            // do not add label or static field
            if (field.FieldDetail.AccessLevel == eAccessLevel.Visible ||
                field.FieldDetail.AccessLevel == eAccessLevel.AltVisible)
                return;

            switch (field.FieldDetail.GroupType)
            {
                case eGroupType.CollapsiblePanel:
                case eGroupType.Subheader:
                    RemoveHeaderTool(field);
                    break;
            }
        }
        /// <summary>
        /// Unlike the field list, fields with access level Alternate are not filtered out here.
        /// Fields that pass all the tests and have group type CollapsiblePanel, Subheader or HEADER
        /// get a button.
        /// </summary>
        private void AddGroup(IField field)
        {
            if ((MultipleIndex > 0) && (field.FieldDetail.MultipleIndex != MultipleIndex))
                return;

            // do not add hidden field
            if (field.FieldDetail.FieldVisible == eFieldVisible.INVISIBLE)
                return;

            // do not add label or static field
            if (field.FieldDetail.AccessLevel == eAccessLevel.Visible ||
                field.FieldDetail.AccessLevel == eAccessLevel.AltVisible)
                return;

            switch (field.FieldDetail.GroupType)
            {
                case eGroupType.CollapsiblePanel:
                case eGroupType.Subheader:
                case eGroupType.HEADER:
                    AddHeaderTool(field);
                    break;
            }
        }
        private void RemoveHeaderTool(IField field)
        {
            foreach (ToolStripItem tool in toolStrip1.Items)
            {
                if (tool.Tag is IField)
                {
                    // Buttons are matched by FieldID rather than by reference, so a different
                    // IField object for the same field still finds its button.
                    if (((IField)tool.Tag).FieldDetail.FieldID == field.FieldDetail.FieldID)
                    {
                        tool.Click -= new EventHandler(this.tool_Click);
                        toolStrip1.Items.Remove(tool);
                        tool.Tag = null;
                        tool.Dispose();
                        // Returning at once is required: the foreach is over toolStrip1.Items,
                        // which was just changed, and continuing the loop would throw
                        // InvalidOperationException. Only the first matching button is removed.
                        return;
                    }
                }
            }
        }
        private void AddHeaderTool(IField field)
        {
            // A negative GroupImageIndex means the field gets no button, so it cannot be reached
            // from this strip.
            if (field.FieldDetail.GroupImageIndex >= 0)
            {
                ToolStripItem tool;
                tool = (ToolStripItem)new ToolStripButton();
                tool.ToolTipText = field.FieldDetail.UserHeader;
                // Indexes imgl2Icons, which the designer fills with entries 0 to 93.
                tool.ImageIndex = field.FieldDetail.GroupImageIndex;
                // tool_Click reads the field back from this Tag.
                tool.Tag = field;
                tool.Click += new EventHandler(this.tool_Click);
                toolStrip1.Items.Add(tool);
            }
        }
		//
		//=================================================================================
		//EVENT HANDLERS
		//=================================================================================
		//
		
		void Module_RecordAdded(IModule module)
		{
			// nothing to do here
		}

		void Module_RecordFilled(IModule module)
		{
            // nothing to do here
        }
        
		void Module_RecordSaved(IModule module)
        {
            // nothing to do here
        }
        private void Module_RecordDeleted(IModule module)
        {
            // nothing to do here
        }

        /// <summary>
        /// Clicks from anything other than a ToolStripButton holding an IField are ignored.
        /// </summary>
        private void tool_Click(object sender, EventArgs e)
        {
            if ((sender is ToolStripButton) &&
                (((ToolStripButton)sender).Tag is IField))
                SelectField((IField)((ToolStripButton)sender).Tag);
        }
        /// <summary>
        /// Reads the field from the clicked item's Tag, the same way tool_Click reads a button's
        /// Tag.
        /// </summary>
        private void group_Click(object sender, SmartItemClickEventArgs e)
        {
            if (e.Item.Tag is IField)
                SelectField((IField)e.Item.Tag);
        }
        private void group_DoubleClick(object sender, EventArgs e)
        {
        }
        private void task_Click(object sender, SmartItemClickEventArgs e)
        {
            if (e.Item.Tag is IField)
                SelectField((IField)e.Item.Tag);
        }
        private void Note_SmartItemClickEvent(object sender, SmartItemClickEventArgs e)
        {

        }
        #region Dispose Methods
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            if (disposing)
            {
                // make sure all events are disconnected
                if (Module != null)
                {
                    Module.RecordAdded -= Module_RecordAdded;
                    Module.RecordFilled -= Module_RecordFilled;
                    Module.RecordSaved -= Module_RecordSaved;
                    Module.RecordDeleted -= Module_RecordDeleted;
                    // Runs before Module is nulled, since RemoveGroup reads the module's fields
                    // through the field list.
                    foreach (IField field in Module.Fields)
                        RemoveGroup(field);
                    Module = null;
                }
                CoreController = null;
                // destroy toolbar
                if (toolStrip1 != null)
                {
                    // The strip's ImageList is detached before the strip is cleared and disposed,
                    // and the image lists are disposed after that.
                    toolStrip1.ImageList = null;
                    toolStrip1.Items.Clear();
                    toolStrip1.Dispose();
                    toolStrip1 = null;
                }

                imgl2Icons.Dispose();
                imgl3Icons.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupList));
            this.imgl2Icons = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.imgl3Icons = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imgl2Icons
            // 
            this.imgl2Icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgl2Icons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgl2Icons.ImageStream")));
            this.imgl2Icons.TransparentColor = System.Drawing.Color.Transparent;
            this.imgl2Icons.Images.SetKeyName(0, "RecKey.ico");
            this.imgl2Icons.Images.SetKeyName(1, "Demographic.ico");
            this.imgl2Icons.Images.SetKeyName(2, "AdmitDisch.ico");
            this.imgl2Icons.Images.SetKeyName(3, "Cancer.ico");
            this.imgl2Icons.Images.SetKeyName(4, "EmergContact.ico");
            this.imgl2Icons.Images.SetKeyName(5, "Alerts.ico");
            this.imgl2Icons.Images.SetKeyName(6, "BabyChrt.ico");
            this.imgl2Icons.Images.SetKeyName(7, "ChartLink.ico");
            this.imgl2Icons.Images.SetKeyName(8, "Alias.ico");
            this.imgl2Icons.Images.SetKeyName(9, "FamHist.ico");
            this.imgl2Icons.Images.SetKeyName(10, "AttFiles.ico");
            this.imgl2Icons.Images.SetKeyName(11, "Lab.ico");
            this.imgl2Icons.Images.SetKeyName(12, "Risk.ico");
            this.imgl2Icons.Images.SetKeyName(13, "Submission.ico");
            this.imgl2Icons.Images.SetKeyName(14, "Ancillary.ico");
            this.imgl2Icons.Images.SetKeyName(15, "Admit.ico");
            this.imgl2Icons.Images.SetKeyName(16, "Disposition.ico");
            this.imgl2Icons.Images.SetKeyName(17, "PatientServ.ico");
            this.imgl2Icons.Images.SetKeyName(18, "Provider.ico");
            this.imgl2Icons.Images.SetKeyName(19, "Diagnosis.ico");
            this.imgl2Icons.Images.SetKeyName(20, "Interventions.ico");
            this.imgl2Icons.Images.SetKeyName(21, "SCU.ico");
            this.imgl2Icons.Images.SetKeyName(22, "BOP.ico");
            this.imgl2Icons.Images.SetKeyName(23, "Mental.ico");
            this.imgl2Icons.Images.SetKeyName(24, "Projects.ico");
            this.imgl2Icons.Images.SetKeyName(25, "Blood.ico");
            this.imgl2Icons.Images.SetKeyName(26, "Abortion.ico");
            this.imgl2Icons.Images.SetKeyName(27, "Expired.ico");
            this.imgl2Icons.Images.SetKeyName(28, "RecInfo.ico");
            this.imgl2Icons.Images.SetKeyName(29, "Calced.ico");
            this.imgl2Icons.Images.SetKeyName(30, "Assessment.ico");
            this.imgl2Icons.Images.SetKeyName(31, "F.ico");
            this.imgl2Icons.Images.SetKeyName(32, "JointReplace.ico");
            this.imgl2Icons.Images.SetKeyName(33, "P.ico");
            this.imgl2Icons.Images.SetKeyName(34, "A.ico");
            this.imgl2Icons.Images.SetKeyName(35, "C.ico");
            this.imgl2Icons.Images.SetKeyName(36, "MIS.ico");
            this.imgl2Icons.Images.SetKeyName(37, "Assessment.ico");
            this.imgl2Icons.Images.SetKeyName(38, "DD.ico");
            this.imgl2Icons.Images.SetKeyName(39, "Contact.ico");
            this.imgl2Icons.Images.SetKeyName(40, "Dental.ico");
            this.imgl2Icons.Images.SetKeyName(41, "Header.ico");
            this.imgl2Icons.Images.SetKeyName(42, "RecKey.ico");
            this.imgl2Icons.Images.SetKeyName(43, "AdmitDisch.ico");
            this.imgl2Icons.Images.SetKeyName(44, "RecInfo.ico");
            this.imgl2Icons.Images.SetKeyName(45, "Chart.ico");
            this.imgl2Icons.Images.SetKeyName(46, "Location.ico");
            this.imgl2Icons.Images.SetKeyName(47, "UserPrefer.ico");
            this.imgl2Icons.Images.SetKeyName(48, "Hearing.ico");
            this.imgl2Icons.Images.SetKeyName(49, "VisionPattern.ico");
            this.imgl2Icons.Images.SetKeyName(50, "Cancer.ico");
            this.imgl2Icons.Images.SetKeyName(51, "Nutrition.ico");
            this.imgl2Icons.Images.SetKeyName(52, "SkinCondition.ico");
            this.imgl2Icons.Images.SetKeyName(53, "DischPotential.ico");
            this.imgl2Icons.Images.SetKeyName(54, "Therapy.ico");
            this.imgl2Icons.Images.SetKeyName(55, "AA.ico");
            this.imgl2Icons.Images.SetKeyName(56, "BB.ico");
            this.imgl2Icons.Images.SetKeyName(57, "CC.ico");
            this.imgl2Icons.Images.SetKeyName(58, "B.ico");
            this.imgl2Icons.Images.SetKeyName(59, "DE.ico");
            this.imgl2Icons.Images.SetKeyName(60, "G.ico");
            this.imgl2Icons.Images.SetKeyName(61, "HI.ico");
            this.imgl2Icons.Images.SetKeyName(62, "J.ico");
            this.imgl2Icons.Images.SetKeyName(63, "KL.ico");
            this.imgl2Icons.Images.SetKeyName(64, "M.ico");
            this.imgl2Icons.Images.SetKeyName(65, "N.ico");
            this.imgl2Icons.Images.SetKeyName(66, "O.ico");
            this.imgl2Icons.Images.SetKeyName(67, "Q.ico");
            this.imgl2Icons.Images.SetKeyName(68, "RS.ico");
            this.imgl2Icons.Images.SetKeyName(69, "ContactOther.ico");
            this.imgl2Icons.Images.SetKeyName(70, "OtherAgency.ico");
            this.imgl2Icons.Images.SetKeyName(71, "ConsumerOther.ico");
            this.imgl2Icons.Images.SetKeyName(72, "IE.ico");
            this.imgl2Icons.Images.SetKeyName(73, "DI.ico");
            this.imgl2Icons.Images.SetKeyName(74, "LegalIssues.ico");
            this.imgl2Icons.Images.SetKeyName(75, "LS.ico");
            this.imgl2Icons.Images.SetKeyName(76, "LivingArragement.ico");
            this.imgl2Icons.Images.SetKeyName(77, "DA.ico");
            this.imgl2Icons.Images.SetKeyName(78, "HealthInfo.ico");
            this.imgl2Icons.Images.SetKeyName(79, "PS.ico");
            this.imgl2Icons.Images.SetKeyName(80, "PsychHistory.ico");
            this.imgl2Icons.Images.SetKeyName(81, "information.ico");
            this.imgl2Icons.Images.SetKeyName(82, "DC.ico");
            this.imgl2Icons.Images.SetKeyName(83, "P.ico");
            this.imgl2Icons.Images.SetKeyName(84, "SafetySelf.ico");
            this.imgl2Icons.Images.SetKeyName(85, "SafetyOthers.ico");
            this.imgl2Icons.Images.SetKeyName(86, "AlcoholInfo.ico");
            this.imgl2Icons.Images.SetKeyName(87, "DrugInfo.ico");
            this.imgl2Icons.Images.SetKeyName(88, "DL.ico");
            this.imgl2Icons.Images.SetKeyName(89, "SexualExpr.ico");
            this.imgl2Icons.Images.SetKeyName(90, "E.ico");
            this.imgl2Icons.Images.SetKeyName(91, "T.ico");
            this.imgl2Icons.Images.SetKeyName(92, "Comments.ico");
            this.imgl2Icons.Images.SetKeyName(93, "PI.ico");
            // 
            // toolStrip1
            // 
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.toolStrip1.Size = new System.Drawing.Size(27, 358);
            this.toolStrip1.TabIndex = 5;
            // 
            // imgl3Icons
            // 
            this.imgl3Icons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imgl3Icons.ImageSize = new System.Drawing.Size(16, 16);
            this.imgl3Icons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // GroupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.toolStrip1);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GroupList";
            this.Size = new System.Drawing.Size(37, 358);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
