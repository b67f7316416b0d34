/*
 * Provides the maintenance screen for one lookup record: a scrolling left panel of input boxes and
 * a right-hand interchange list, separated by a splitter. The host drives it through
 * ExecuteAction, which dispatches to Fill, New, Edit, Keep, Cancel, Release, Print and Verify.
 * Fill copies values out of MaintenanceElements into the boxes, and Keep writes them back through
 * the same keys. Most keys are column names read from the work-area type attributes; four are
 * fixed names. A value change, an interchange change or a link dialog reporting an update sets
 * IsUpdated. For users who are not LORLANIX coders, several boxes stay locked on existing records.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.Utility;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Work-area user control for lookup records; the host calls ExecuteAction for each maintenance
	/// step.
	/// </summary>
	public class MaintLookUpIntervention : MaintenanceWorkAreaUserControl, IMaintenanceWorkAreaType
	{
		#region Private Properties
			/// <summary>
			/// Record store shared with the host and with the link dialogs. Its indexer reads and
			/// writes field values by column name. It must be set before Build runs, because Build
			/// reads CoreController from it.
			/// </summary>
			private IMaintenanceElements MaintenanceElements { get; set; }
		#endregion Private Properties

		#region Designer Fields

		/// <summary>
		/// Owns both image lists, which are created with this container, so disposing it in Dispose
		/// releases them.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblValidTo;
		private System.Windows.Forms.Label lblValidFrom;
		private System.Windows.Forms.Label lblLookUpNote;
		private System.Windows.Forms.Label lblUserDescription;
		private System.Windows.Forms.Label lblDefaultDescription;
		private System.Windows.Forms.Label lblValidationCode;
		private System.Windows.Forms.Label lblUserDisplayCode;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ImageList imglStatus;
		private System.Windows.Forms.ImageList imglTrigger;
		private System.Windows.Forms.Label lblLotGender;
		private System.Windows.Forms.Label lblnotes;
		private System.Windows.Forms.Label lblAgeTo;
		private System.Windows.Forms.Label lblAgeFrom;
		/// <summary>
		/// Right-hand list. FillInterfaceValue rebuilds it from the record, KeepInterfaceValue
		/// stores it, and its change event marks the screen as updated.
		/// </summary>
		private MaintenanceInterchange maintenanceInterchange1;
		private MaintenanceInputBox mibAgeTo;
		private MaintenanceInputBox mibAgeFrom;
		private MaintenanceInputBox mibGender;
		private MaintenanceInputBox mibCCINotes;
		private MaintenanceInputBox mibValidTo;
		private MaintenanceInputBox mibValidFrom;
		private MaintenanceInputBox mibLookUpNote;
		private MaintenanceInputBox mibDefaultDescription;
		private MaintenanceInputBox mibUserDescription;
		private MaintenanceInputBox mibValidationCode;
		private MaintenanceInputBox mibUserDisplayCode;
		private System.Windows.Forms.Panel pnlButtons;
		private WinRecsButton wbtnInterventionLinks;
		private WinRecsButton wbtnDiagnosisLinks;
		private WinRecsButton wbtnProjectLink;
		private MaintenanceInputBox mibInterfaceOut;
		private System.Windows.Forms.Label lblInterfaceOut;

		#endregion Designer Fields

		#region Construction and Destruction

        /// <summary>
        /// The order matters here. InitializeComponent creates the boxes, the store is then
        /// assigned, and only then can Build configure the boxes against it.
        /// </summary>
        public MaintLookUpIntervention(IMaintenanceElements maintenanceElements)
        {
            InitializeComponent();

			MaintenanceElements = maintenanceElements;

			Build();

            // Runs once, against the same type-attributes collection that Fill, Keep and Print
            // later index by key.
            cFetchLookUpLayout.Execute(211, MaintenanceElements.MaintenanceWorkAreaTypeAttributes);

            this.wbtnProjectLink.ToolTipText = "Project Links";
            this.wbtnDiagnosisLinks.ToolTipText = "Diagnosis Links";
            this.wbtnInterventionLinks.ToolTipText = "Intervention Links";

            wbtnProjectLink.Click += new EventHandler(this.wbtnProjectLink_Click);
            wbtnDiagnosisLinks.Click += new EventHandler(this.wbtnDiagnosisLinks_Click);
            wbtnInterventionLinks.Click += new EventHandler(this.wbtnInterventionLinks_Click);

			//all linked input boxes to be used for maintenance field focus
			mibUserDisplayCode.MaintenanceInputFocus      += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidationCode.MaintenanceInputFocus       += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibUserDescription.MaintenanceInputFocus      += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibDefaultDescription.MaintenanceInputFocus   += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibLookUpNote.MaintenanceInputFocus           += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidFrom.MaintenanceInputFocus            += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibValidTo.MaintenanceInputFocus              += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibCCINotes.MaintenanceInputFocus             += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibGender.MaintenanceInputFocus               += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibAgeFrom.MaintenanceInputFocus              += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			mibAgeTo.MaintenanceInputFocus                += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
			this.mibInterfaceOut.MaintenanceInputFocus             += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

			//all linked input boxes for maintenance update events
			mibUserDisplayCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDisplayCode_MaintenanceInputValueChanged);
			mibValidationCode.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibValidationCode_MaintenanceInputValueChanged);
			// Unlike the shared handler, the user-description handler can also copy its text into
			// the default description.
			mibUserDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(mibUserDescription_MaintenanceInputValueChanged);
            mibDefaultDescription.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibLookUpNote.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibValidFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibValidTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibCCINotes.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibGender.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibAgeFrom.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibAgeTo.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);
            mibInterfaceOut.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(this.MaintenanceInputValueChanged_EventHandler);

			// Any change in the interchange list counts as an edit of the record.
			maintenanceInterchange1.MaintenanceMultipleListChanged += new MaintenanceMultipleListChangedEvent(maintenanceInterchange1_MaintenanceMultipleListChanged);
		}

		/// <summary>
		/// Disposes the component container only on an explicit dispose, then lets the base control
		/// release the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

        #endregion Construction and Destruction

		#region Component Designer generated code

		/// <summary>
		/// Builds the layout. The left panel is docked left, the splitter sits at x = 330, and the
		/// right panel fills the rest. Tab indexes follow the vertical order of the boxes. The
		/// MaxLength = 0 and null input property set here are placeholders until Build replaces
		/// them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MaintLookUpIntervention));
			this.panel1 = new System.Windows.Forms.Panel();
			this.mibInterfaceOut = new MaintenanceInputBox();
			this.lblInterfaceOut = new System.Windows.Forms.Label();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.wbtnInterventionLinks = new WinRecsButton();
			this.wbtnDiagnosisLinks = new WinRecsButton();
			this.wbtnProjectLink = new WinRecsButton();
			this.mibAgeTo = new MaintenanceInputBox();
			this.mibAgeFrom = new MaintenanceInputBox();
			this.mibGender = new MaintenanceInputBox();
			this.mibCCINotes = new MaintenanceInputBox();
			this.mibValidTo = new MaintenanceInputBox();
			this.mibValidFrom = new MaintenanceInputBox();
			this.mibLookUpNote = new MaintenanceInputBox();
			this.mibDefaultDescription = new MaintenanceInputBox();
			this.mibUserDescription = new MaintenanceInputBox();
			this.mibValidationCode = new MaintenanceInputBox();
			this.mibUserDisplayCode = new MaintenanceInputBox();
			this.lblAgeTo = new System.Windows.Forms.Label();
			this.lblAgeFrom = new System.Windows.Forms.Label();
			this.lblLotGender = new System.Windows.Forms.Label();
			this.lblnotes = new System.Windows.Forms.Label();
			this.lblValidTo = new System.Windows.Forms.Label();
			this.lblValidFrom = new System.Windows.Forms.Label();
			this.lblLookUpNote = new System.Windows.Forms.Label();
			this.lblUserDescription = new System.Windows.Forms.Label();
			this.lblDefaultDescription = new System.Windows.Forms.Label();
			this.lblValidationCode = new System.Windows.Forms.Label();
			this.lblUserDisplayCode = new System.Windows.Forms.Label();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.panel2 = new System.Windows.Forms.Panel();
			this.maintenanceInterchange1 = new MaintenanceInterchange();
			this.imglStatus = new System.Windows.Forms.ImageList(this.components);
			this.imglTrigger = new System.Windows.Forms.ImageList(this.components);
			this.panel1.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.AutoScroll = true;
			this.panel1.Controls.Add(this.mibInterfaceOut);
			this.panel1.Controls.Add(this.lblInterfaceOut);
			this.panel1.Controls.Add(this.pnlButtons);
			this.panel1.Controls.Add(this.mibAgeTo);
			this.panel1.Controls.Add(this.mibAgeFrom);
			this.panel1.Controls.Add(this.mibGender);
			this.panel1.Controls.Add(this.mibCCINotes);
			this.panel1.Controls.Add(this.mibValidTo);
			this.panel1.Controls.Add(this.mibValidFrom);
			this.panel1.Controls.Add(this.mibLookUpNote);
			this.panel1.Controls.Add(this.mibDefaultDescription);
			this.panel1.Controls.Add(this.mibUserDescription);
			this.panel1.Controls.Add(this.mibValidationCode);
			this.panel1.Controls.Add(this.mibUserDisplayCode);
			this.panel1.Controls.Add(this.lblAgeTo);
			this.panel1.Controls.Add(this.lblAgeFrom);
			this.panel1.Controls.Add(this.lblLotGender);
			this.panel1.Controls.Add(this.lblnotes);
			this.panel1.Controls.Add(this.lblValidTo);
			this.panel1.Controls.Add(this.lblValidFrom);
			this.panel1.Controls.Add(this.lblLookUpNote);
			this.panel1.Controls.Add(this.lblUserDescription);
			this.panel1.Controls.Add(this.lblDefaultDescription);
			this.panel1.Controls.Add(this.lblValidationCode);
			this.panel1.Controls.Add(this.lblUserDisplayCode);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(330, 354);
			this.panel1.TabIndex = 0;
			// 
			// mibInterfaceOut
			// 
			this.mibInterfaceOut.BackColor = System.Drawing.SystemColors.Window;
			this.mibInterfaceOut.InputText = "";
			this.mibInterfaceOut.Location = new System.Drawing.Point(124, 318);
			this.mibInterfaceOut.MaintenanceInputProperty = null;
			this.mibInterfaceOut.MaxLength = 0;
			this.mibInterfaceOut.Name = "mibInterfaceOut";
			this.mibInterfaceOut.Size = new System.Drawing.Size(172, 20);
			this.mibInterfaceOut.TabIndex = 27;
			this.mibInterfaceOut.TagText = "";
			// 
			// lblInterfaceOut
			// 
			this.lblInterfaceOut.AutoSize = true;
			this.lblInterfaceOut.Location = new System.Drawing.Point(10, 322);
			this.lblInterfaceOut.Name = "lblInterfaceOut";
			this.lblInterfaceOut.Size = new System.Drawing.Size(69, 13);
			this.lblInterfaceOut.TabIndex = 26;
			this.lblInterfaceOut.Text = "Interface Out";
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.Add(this.wbtnInterventionLinks);
			this.pnlButtons.Controls.Add(this.wbtnDiagnosisLinks);
			this.pnlButtons.Controls.Add(this.wbtnProjectLink);
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Location = new System.Drawing.Point(0, 0);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(330, 32);
			this.pnlButtons.TabIndex = 28;
			// 
			// wbtnInterventionLinks
			// 
			this.wbtnInterventionLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnInterventionLinks.Image")));
			this.wbtnInterventionLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnInterventionLinks.Location = new System.Drawing.Point(65, 3);
			this.wbtnInterventionLinks.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
			this.wbtnInterventionLinks.Name = "wbtnInterventionLinks";
			this.wbtnInterventionLinks.Size = new System.Drawing.Size(25, 25);
			this.wbtnInterventionLinks.TabIndex = 2;
			this.wbtnInterventionLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wbtnDiagnosisLinks
			// 
			this.wbtnDiagnosisLinks.Image = ((System.Drawing.Image)(resources.GetObject("wbtnDiagnosisLinks.Image")));
			this.wbtnDiagnosisLinks.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnDiagnosisLinks.Location = new System.Drawing.Point(34, 3);
			this.wbtnDiagnosisLinks.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
			this.wbtnDiagnosisLinks.Name = "wbtnDiagnosisLinks";
			this.wbtnDiagnosisLinks.Size = new System.Drawing.Size(25, 25);
			this.wbtnDiagnosisLinks.TabIndex = 1;
			this.wbtnDiagnosisLinks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// wbtnProjectLink
			// 
			this.wbtnProjectLink.Image = ((System.Drawing.Image)(resources.GetObject("wbtnProjectLink.Image")));
			this.wbtnProjectLink.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.wbtnProjectLink.Location = new System.Drawing.Point(3, 3);
			this.wbtnProjectLink.Margins = new Xceed.Editors.Margins(1, 0, 1, 0);
			this.wbtnProjectLink.Name = "wbtnProjectLink";
			this.wbtnProjectLink.Size = new System.Drawing.Size(25, 25);
			this.wbtnProjectLink.TabIndex = 0;
			this.wbtnProjectLink.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// mibAgeTo
			// 
			this.mibAgeTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibAgeTo.InputText = "";
			this.mibAgeTo.Location = new System.Drawing.Point(124, 292);
			this.mibAgeTo.MaintenanceInputProperty = null;
			this.mibAgeTo.MaxLength = 0;
			this.mibAgeTo.Name = "mibAgeTo";
			this.mibAgeTo.Size = new System.Drawing.Size(172, 20);
			this.mibAgeTo.TabIndex = 21;
			this.mibAgeTo.TagText = "";
			// 
			// mibAgeFrom
			// 
			this.mibAgeFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibAgeFrom.InputText = "";
			this.mibAgeFrom.Location = new System.Drawing.Point(124, 266);
			this.mibAgeFrom.MaintenanceInputProperty = null;
			this.mibAgeFrom.MaxLength = 0;
			this.mibAgeFrom.Name = "mibAgeFrom";
			this.mibAgeFrom.Size = new System.Drawing.Size(172, 20);
			this.mibAgeFrom.TabIndex = 19;
			this.mibAgeFrom.TagText = "";
			// 
			// mibGender
			// 
			this.mibGender.BackColor = System.Drawing.SystemColors.Window;
			this.mibGender.InputText = "";
			this.mibGender.Location = new System.Drawing.Point(124, 240);
			this.mibGender.MaintenanceInputProperty = null;
			this.mibGender.MaxLength = 0;
			this.mibGender.Name = "mibGender";
			this.mibGender.Size = new System.Drawing.Size(172, 20);
			this.mibGender.TabIndex = 17;
			this.mibGender.TagText = "";
			// 
			// mibCCINotes
			// 
			this.mibCCINotes.BackColor = System.Drawing.SystemColors.Window;
			this.mibCCINotes.InputText = "";
			this.mibCCINotes.Location = new System.Drawing.Point(124, 214);
			this.mibCCINotes.MaintenanceInputProperty = null;
			this.mibCCINotes.MaxLength = 0;
			this.mibCCINotes.Name = "mibCCINotes";
			this.mibCCINotes.Size = new System.Drawing.Size(172, 20);
			this.mibCCINotes.TabIndex = 15;
			this.mibCCINotes.TagText = "";
			// 
			// mibValidTo
			// 
			this.mibValidTo.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidTo.InputText = "";
			this.mibValidTo.Location = new System.Drawing.Point(124, 188);
			this.mibValidTo.MaintenanceInputProperty = null;
			this.mibValidTo.MaxLength = 0;
			this.mibValidTo.Name = "mibValidTo";
			this.mibValidTo.Size = new System.Drawing.Size(172, 20);
			this.mibValidTo.TabIndex = 13;
			this.mibValidTo.TagText = "";
			// 
			// mibValidFrom
			// 
			this.mibValidFrom.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidFrom.InputText = "";
			this.mibValidFrom.Location = new System.Drawing.Point(124, 163);
			this.mibValidFrom.MaintenanceInputProperty = null;
			this.mibValidFrom.MaxLength = 0;
			this.mibValidFrom.Name = "mibValidFrom";
			this.mibValidFrom.Size = new System.Drawing.Size(172, 20);
			this.mibValidFrom.TabIndex = 11;
			this.mibValidFrom.TagText = "";
			// 
			// mibLookUpNote
			// 
			this.mibLookUpNote.BackColor = System.Drawing.SystemColors.Window;
			this.mibLookUpNote.InputText = "";
			this.mibLookUpNote.Location = new System.Drawing.Point(124, 138);
			this.mibLookUpNote.MaintenanceInputProperty = null;
			this.mibLookUpNote.MaxLength = 0;
			this.mibLookUpNote.Name = "mibLookUpNote";
			this.mibLookUpNote.Size = new System.Drawing.Size(172, 20);
			this.mibLookUpNote.TabIndex = 9;
			this.mibLookUpNote.TagText = "";
			// 
			// mibDefaultDescription
			// 
			this.mibDefaultDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibDefaultDescription.InputText = "";
			this.mibDefaultDescription.Location = new System.Drawing.Point(124, 113);
			this.mibDefaultDescription.MaintenanceInputProperty = null;
			this.mibDefaultDescription.MaxLength = 0;
			this.mibDefaultDescription.Name = "mibDefaultDescription";
			this.mibDefaultDescription.Size = new System.Drawing.Size(172, 20);
			this.mibDefaultDescription.TabIndex = 7;
			this.mibDefaultDescription.TagText = "";
			// 
			// mibUserDescription
			// 
			this.mibUserDescription.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDescription.InputText = "";
			this.mibUserDescription.Location = new System.Drawing.Point(124, 88);
			this.mibUserDescription.MaintenanceInputProperty = null;
			this.mibUserDescription.MaxLength = 0;
			this.mibUserDescription.Name = "mibUserDescription";
			this.mibUserDescription.Size = new System.Drawing.Size(172, 20);
			this.mibUserDescription.TabIndex = 5;
			this.mibUserDescription.TagText = "";
			// 
			// mibValidationCode
			// 
			this.mibValidationCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibValidationCode.InputText = "";
			this.mibValidationCode.Location = new System.Drawing.Point(124, 63);
			this.mibValidationCode.MaintenanceInputProperty = null;
			this.mibValidationCode.MaxLength = 0;
			this.mibValidationCode.Name = "mibValidationCode";
			this.mibValidationCode.Size = new System.Drawing.Size(172, 20);
			this.mibValidationCode.TabIndex = 3;
			this.mibValidationCode.TagText = "";
			// 
			// mibUserDisplayCode
			// 
			this.mibUserDisplayCode.BackColor = System.Drawing.SystemColors.Window;
			this.mibUserDisplayCode.InputText = "";
			this.mibUserDisplayCode.Location = new System.Drawing.Point(124, 38);
			this.mibUserDisplayCode.MaintenanceInputProperty = null;
			this.mibUserDisplayCode.MaxLength = 0;
			this.mibUserDisplayCode.Name = "mibUserDisplayCode";
			this.mibUserDisplayCode.Size = new System.Drawing.Size(172, 20);
			this.mibUserDisplayCode.TabIndex = 1;
			this.mibUserDisplayCode.TagText = "";
			// 
			// lblAgeTo
			// 
			this.lblAgeTo.AutoSize = true;
			this.lblAgeTo.Location = new System.Drawing.Point(10, 296);
			this.lblAgeTo.Name = "lblAgeTo";
			this.lblAgeTo.Size = new System.Drawing.Size(42, 13);
			this.lblAgeTo.TabIndex = 20;
			this.lblAgeTo.Text = "Age To";
			// 
			// lblAgeFrom
			// 
			this.lblAgeFrom.AutoSize = true;
			this.lblAgeFrom.Location = new System.Drawing.Point(10, 270);
			this.lblAgeFrom.Name = "lblAgeFrom";
			this.lblAgeFrom.Size = new System.Drawing.Size(52, 13);
			this.lblAgeFrom.TabIndex = 18;
			this.lblAgeFrom.Text = "Age From";
			// 
			// lblLotGender
			// 
			this.lblLotGender.AutoSize = true;
			this.lblLotGender.Location = new System.Drawing.Point(10, 244);
			this.lblLotGender.Name = "lblLotGender";
			this.lblLotGender.Size = new System.Drawing.Size(42, 13);
			this.lblLotGender.TabIndex = 16;
			this.lblLotGender.Text = "Gender";
			// 
			// lblnotes
			// 
			this.lblnotes.AutoSize = true;
			this.lblnotes.Location = new System.Drawing.Point(10, 218);
			this.lblnotes.Name = "lblnotes";
			this.lblnotes.Size = new System.Drawing.Size(55, 13);
			this.lblnotes.TabIndex = 14;
			this.lblnotes.Text = "CCI Notes";
			// 
			// lblValidTo
			// 
			this.lblValidTo.AutoSize = true;
			this.lblValidTo.Location = new System.Drawing.Point(10, 192);
			this.lblValidTo.Name = "lblValidTo";
			this.lblValidTo.Size = new System.Drawing.Size(46, 13);
			this.lblValidTo.TabIndex = 12;
			this.lblValidTo.Text = "Valid To";
			// 
			// lblValidFrom
			// 
			this.lblValidFrom.AutoSize = true;
			this.lblValidFrom.Location = new System.Drawing.Point(10, 167);
			this.lblValidFrom.Name = "lblValidFrom";
			this.lblValidFrom.Size = new System.Drawing.Size(56, 13);
			this.lblValidFrom.TabIndex = 10;
			this.lblValidFrom.Text = "Valid From";
			// 
			// lblLookUpNote
			// 
			this.lblLookUpNote.AutoSize = true;
			this.lblLookUpNote.Location = new System.Drawing.Point(10, 142);
			this.lblLookUpNote.Name = "lblLookUpNote";
			this.lblLookUpNote.Size = new System.Drawing.Size(74, 13);
			this.lblLookUpNote.TabIndex = 8;
			this.lblLookUpNote.Text = "Look Up Note";
			// 
			// lblUserDescription
			// 
			this.lblUserDescription.AutoSize = true;
			this.lblUserDescription.Location = new System.Drawing.Point(10, 92);
			this.lblUserDescription.Name = "lblUserDescription";
			this.lblUserDescription.Size = new System.Drawing.Size(85, 13);
			this.lblUserDescription.TabIndex = 4;
			this.lblUserDescription.Text = "User Description";
			// 
			// lblDefaultDescription
			// 
			this.lblDefaultDescription.AutoSize = true;
			this.lblDefaultDescription.Location = new System.Drawing.Point(10, 117);
			this.lblDefaultDescription.Name = "lblDefaultDescription";
			this.lblDefaultDescription.Size = new System.Drawing.Size(97, 13);
			this.lblDefaultDescription.TabIndex = 6;
			this.lblDefaultDescription.Text = "Default Description";
			// 
			// lblValidationCode
			// 
			this.lblValidationCode.AutoSize = true;
			this.lblValidationCode.Location = new System.Drawing.Point(10, 67);
			this.lblValidationCode.Name = "lblValidationCode";
			this.lblValidationCode.Size = new System.Drawing.Size(81, 13);
			this.lblValidationCode.TabIndex = 2;
			this.lblValidationCode.Text = "Validation Code";
			// 
			// lblUserDisplayCode
			// 
			this.lblUserDisplayCode.AutoSize = true;
			this.lblUserDisplayCode.Location = new System.Drawing.Point(10, 42);
			this.lblUserDisplayCode.Name = "lblUserDisplayCode";
			this.lblUserDisplayCode.Size = new System.Drawing.Size(94, 13);
			this.lblUserDisplayCode.TabIndex = 0;
			this.lblUserDisplayCode.Text = "User Display Code";
			// 
			// splitter1
			// 
			this.splitter1.Location = new System.Drawing.Point(330, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 354);
			this.splitter1.TabIndex = 23;
			this.splitter1.TabStop = false;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.maintenanceInterchange1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(333, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(347, 354);
			this.panel2.TabIndex = 1;
			// 
			// maintenanceInterchange1
			// 
			this.maintenanceInterchange1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.maintenanceInterchange1.Location = new System.Drawing.Point(0, 0);
			this.maintenanceInterchange1.Name = "maintenanceInterchange1";
			this.maintenanceInterchange1.Size = new System.Drawing.Size(347, 354);
			this.maintenanceInterchange1.TabIndex = 0;
			// 
			// imglStatus
			// 
			this.imglStatus.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglStatus.ImageStream")));
			this.imglStatus.TransparentColor = System.Drawing.Color.Transparent;
			this.imglStatus.Images.SetKeyName(0, "SysRequire.bmp");
			this.imglStatus.Images.SetKeyName(1, "HospRequire.bmp");
			this.imglStatus.Images.SetKeyName(2, "CIHIError.bmp");
			this.imglStatus.Images.SetKeyName(3, "ProvError.bmp");
			this.imglStatus.Images.SetKeyName(4, "HospError.bmp");
			this.imglStatus.Images.SetKeyName(5, "HospWarn.bmp");
			this.imglStatus.Images.SetKeyName(6, "CIHISubmit.bmp");
			this.imglStatus.Images.SetKeyName(7, "ProvSubmit.bmp");
			// 
			// imglTrigger
			// 
			this.imglTrigger.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglTrigger.ImageStream")));
			this.imglTrigger.TransparentColor = System.Drawing.Color.Transparent;
			this.imglTrigger.Images.SetKeyName(0, "SqGreen.bmp");
			this.imglTrigger.Images.SetKeyName(1, "SqBlue.bmp");
			this.imglTrigger.Images.SetKeyName(2, "SqGreenBlue.bmp");
			this.imglTrigger.Images.SetKeyName(3, "SqRed.bmp");
			this.imglTrigger.Images.SetKeyName(4, "SqGreenRed.bmp");
			this.imglTrigger.Images.SetKeyName(5, "SqBlueRed.bmp");
			this.imglTrigger.Images.SetKeyName(6, "SqGreenBlueRed.bmp");
			this.imglTrigger.Images.SetKeyName(7, "SqYellow.bmp");
			this.imglTrigger.Images.SetKeyName(8, "SqGreenYellow.bmp");
			this.imglTrigger.Images.SetKeyName(9, "SqBlueYellow.bmp");
			this.imglTrigger.Images.SetKeyName(10, "SqGreenBlueYellow.bmp");
			this.imglTrigger.Images.SetKeyName(11, "SqRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(12, "SqGreenRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(13, "SqBlueRedYellow.bmp");
			this.imglTrigger.Images.SetKeyName(14, "SqGreenBlueRedYellow.bmp");
			// 
			// MaintLookUpIntervention
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.panel1);
			this.Name = "MaintLookUpIntervention";
			this.Size = new System.Drawing.Size(680, 354);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Component Designer generated code

        #region Private Routines

        /// <summary>
        /// Gives each input box its data type and length limit. The two validity boxes are typed as
        /// dates and get no MaxLength. Gender and the two age boxes are plain strings capped at 50
        /// characters.
        /// </summary>
        private void Build()
        {
			// Of the host's bars, this screen shows only the status bar.
			VisibleProgressBar = false;
			VisibleMessageView = false;
			VisibleStatusBar   = true;

			//enumerate all input boxes, and set properties
			mibUserDisplayCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDisplayCode.MaxLength = 50;
			mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibValidationCode.MaxLength = 10;

			mibUserDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			mibUserDescription.MaxLength = 255;
            mibDefaultDescription.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibDefaultDescription.MaxLength = 255;
            mibLookUpNote.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibLookUpNote.MaxLength = 255;
            mibValidFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibValidTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.Date));
            mibInterfaceOut.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibInterfaceOut.MaxLength = 50;

            mibCCINotes.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibCCINotes.MaxLength = 255;
            mibGender.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibGender.MaxLength = 50;
            mibAgeFrom.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibAgeFrom.MaxLength = 50;
            mibAgeTo.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
            mibAgeTo.MaxLength = 50;

		}

		/// <summary>
		/// Reloads the interchange list from the record and leaves it read-only. New and Edit turn
		/// it back on.
		/// </summary>
		private void FillInterfaceValue()
		{
			maintenanceInterchange1.Build(MaintenanceElements);
			maintenanceInterchange1.EnableControl(false);
		}

		/// <summary>
		/// Hands the interchange list's current contents to its own Keep, after the field values
		/// have been written.
		/// </summary>
		private void KeepInterfaceValue()
		{
			maintenanceInterchange1.Keep();
		}

		/// <summary>
		/// Saves the boxes into the record before the screen is released and always reports
		/// success. The return value of Keep is not used.
		/// </summary>
		private bool Release()
		{
			Keep();
			return true;
		}

		/// <summary>
		/// Loads the current record into the screen and ends with the screen marked as not updated.
		/// </summary>
		private void Fill()
		{
			cClearXceedControls.Execute(this.Controls);

			// New turns the validation code box into a combo for non-coders. For any record that
			// is not new, the box is rebuilt here as a plain string of up to 10 characters so it
			// can display the stored code.
			if(MaintenanceElements.RecordState != eMaintRecordState.New
				&& ! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder) 
            {
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
                mibValidationCode.MaxLength = 10;
            }
           
			// Column names come from the type attributes, so the keys used here must match the
			// ones used in Keep, one for one.
			mibUserDisplayCode.InputText  = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]];
			mibValidationCode.InputText   = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]];

			mibUserDescription.InputText    = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]];
			mibDefaultDescription.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]];
			mibLookUpNote.InputText         = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]];

			mibValidFrom.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]];
			mibValidTo.InputText   = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]];
            mibInterfaceOut.InputText = MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]];

            // These four fields use fixed record keys rather than attribute-mapped columns.
            mibCCINotes.InputText = MaintenanceElements["ICDNotes"];
            mibGender.InputText = MaintenanceElements["Gender"];
            mibAgeFrom.InputText = MaintenanceElements["AgeLow"];
            mibAgeTo.InputText = MaintenanceElements["AgeHigh"];
			FillInterfaceValue();    
			// The boxes are editable only when the record is in the Edit or New state. Other
			// states make them read-only.
			cSetXceedControlsRecordState.Execute(this.Controls, (MaintenanceElements.RecordState == eMaintRecordState.Edit || MaintenanceElements.RecordState == eMaintRecordState.New));
            // Placed after the record-state call, so for non-coders on existing records these five
            // boxes end up locked whatever that call set.
            if(MaintenanceElements.RecordState != eMaintRecordState.New
                && ! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
                mibGender.EnableControl(false);
                mibAgeFrom.EnableControl(false);
                mibAgeTo.EnableControl(false);
            }
			
			// Reset at the end, after every InputText assignment above, so a freshly filled record
			// starts unmodified.
			IsUpdated = false;
		}

		/// <summary>
		/// Clears the boxes and the interchange list and makes everything editable for a blank
		/// record. Values are not written to the record until Keep runs.
		/// </summary>
		private void New()
		{
			cClearXceedControls.Execute(this.Controls);
			maintenanceInterchange1.Clear();
			maintenanceInterchange1.EnableControl(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);
            if(! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                // For non-coders, the validation code becomes a validated combo that shows the
                // validate code and draws its entries from ICD_Interventions10. Fill rebuilds it
                // as a plain box for records that are not new.
                mibValidationCode.Build(MaintenanceElements.CoreController.CoreControlDetail, 
                        new cMaintenanceInputProperty(eMaintenanceInputDataType.ComboValidation,
                                                eMaintenanceComboDisplay.ValidateCode,
                                                40, "ICD_Interventions10", ""));
            }
		}

		/// <summary>
		/// Unlocks the current values without reloading them, so unsaved box contents stay as they
		/// are.
		/// </summary>
		private void Edit()
		{
			maintenanceInterchange1.EnableControl(true);
			maintenanceInterchange1.EnableValue(true);

			cSetXceedControlsRecordState.Execute(this.Controls, true);
            // Non-coders get the same five boxes locked as in Fill, so they can change only the
            // user-owned fields.
            if(! MaintenanceElements.CoreController.CoreControlDetail.User.IsLORLANIXCoder)
            {
                mibValidationCode.EnableControl(false);
                mibDefaultDescription.EnableControl(false);
                mibGender.EnableControl(false);
                mibAgeFrom.EnableControl(false);
                mibAgeTo.EnableControl(false);
            }
		}

		/// <summary>
		/// Writes every box back to the record under the same keys Fill read from, then stores the
		/// interchange list. It always returns true.
		/// </summary>
		private bool Keep()
		{
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserCodeColumn"]]              = mibUserDisplayCode.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateCodeColumn"]]         = mibValidationCode.InputText; 
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["UserDescriptionColumn"]]      = mibUserDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidateDescriptionColumn"]]   = mibDefaultDescription.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpNoteColumn"]]            = mibLookUpNote.InputText;
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidFromColumn"]]             = mibValidFrom.InputText;  
			MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["ValidToColumn"]]               = mibValidTo.InputText; 
            MaintenanceElements[MaintenanceElements.MaintenanceWorkAreaTypeAttributes["InterfaceOutColumn"]] = mibInterfaceOut.InputText;

            MaintenanceElements["ICDNotes"] = mibCCINotes.InputText;
            MaintenanceElements["Gender"] = mibGender.InputText;
            MaintenanceElements["AgeLow"] = mibAgeFrom.InputText;
            MaintenanceElements["AgeHigh"] = mibAgeTo.InputText;

			// Only for new records: the defaulting call receives the user display code. When it
			// returns true, the interchange list is rebuilt from the record before
			// KeepInterfaceValue runs, so that call stores the rebuilt list.
			if (MaintenanceElements.RecordState == eMaintRecordState.New)
			{
				if (cDefaultInterfaceValue.Execute(MaintenanceElements, mibUserDisplayCode.InputText))
					maintenanceInterchange1.Build(MaintenanceElements);
			}

			KeepInterfaceValue();

			return true;
		}

		/// <summary>
		/// Discards edits by reloading every box and the interchange list from the record.
		/// </summary>
		private void Cancel()
		{
			Fill();
		}

		/// <summary>
		/// Release, Keep and Verify return their own result. Fill, New, Edit, Cancel, Print and any
		/// unlisted action fall through to false.
		/// </summary>
		public override bool ExecuteAction(eMaintenanceAction maintenanceAction)
		{
			switch (maintenanceAction)
			{
                case eMaintenanceAction.Release :   return Release();
                case eMaintenanceAction.Fill    :   Fill();     break;
				case eMaintenanceAction.New     :	New();      break;
				case eMaintenanceAction.Edit    :   Edit();     break;
				case eMaintenanceAction.Keep    :   return Keep();
				case eMaintenanceAction.Cancel  :   Cancel();   break;
				case eMaintenanceAction.Print   :
                    // Opens report selection for this record ID, using the table name taken from
                    // the type attributes and the fixed report group "LookUp".
                    cLaunchReportSelect.Execute(MaintenanceElements.CoreController, null,
                                            MaintenanceElements.RecordID,
                                            MaintenanceElements.MaintenanceWorkAreaTypeAttributes["LookUpTableName"],
                                            "LookUp", null);
                    break;
				case eMaintenanceAction.Verify  :   return true;
			}

			return false;
		}

        /// <summary>
        /// Makes Enter act like Tab in this control. 0x100 is the Win32 WM_KEYDOWN message and 13
        /// is the Enter virtual key. Focus moves forward to the next control.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message m)
        {
            if (m.Msg == 0x100)
            {
                if (m.WParam.ToInt32() == 13)    // Enter key
                {
                    ProcessTabKey(true);
                }
            }
            // The message is still passed to the base class, so the control moves focus on Enter
            // without consuming the key.
            return base.ProcessKeyPreview(ref m);
        }

        #endregion Private Routines

        #region Events

		private void maintenanceInterchange1_MaintenanceMultipleListChanged()
		{
			IsUpdated = true;
		}

        /// <summary>
        /// The button does nothing until a record is loaded and out of the Idle state. It opens a
        /// modal dialog over the same record store.
        /// </summary>
        private void wbtnProjectLink_Click(object sender, EventArgs e)
        {
			if (MaintenanceElements == null || MaintenanceElements.RecordState == eMaintRecordState.Idle) return;

			fMaintenanceProjectLinks f = new fMaintenanceProjectLinks(MaintenanceElements);
			f.ShowDialog();

			// A dialog can only set the updated flag, never clear it, so earlier unsaved edits are
			// not lost from the flag.
			if (f.IsUpdated)
				IsUpdated = true;
        }

        /// <summary>
        /// Same pattern as the project links button: it is ignored without an active record, and it
        /// marks the screen updated only if the dialog reports a change.
        /// </summary>
        private void wbtnDiagnosisLinks_Click(object sender, EventArgs e)
        {
			if (MaintenanceElements == null || MaintenanceElements.RecordState == eMaintRecordState.Idle) return;

			fMaintenanceDiagnosisLinks f = new fMaintenanceDiagnosisLinks(MaintenanceElements);
			f.ShowDialog();

			if (f.IsUpdated)
				IsUpdated = true;
        }

        /// <summary>
        /// Same pattern again, this time for intervention links.
        /// </summary>
        private void wbtnInterventionLinks_Click(object sender, EventArgs e)
        {
			if (MaintenanceElements == null || MaintenanceElements.RecordState == eMaintRecordState.Idle) return;

			fMaintenanceInterventionLinks f = new fMaintenanceInterventionLinks(MaintenanceElements);
			f.ShowDialog();

			if (f.IsUpdated)
				IsUpdated = true;
        }

		#region Focus and Update Events

		/// <summary>
		/// Every input box routes its focus event through here, so the base control learns which
		/// field is active.
		/// </summary>
		private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputBox)
		{
			OnMaintenanceFieldFocus(maintenanceInputBox);
		}

		/// <summary>
		/// Shared change handler. Any edit to these boxes only marks the screen as updated.
		/// </summary>
		private void MaintenanceInputValueChanged_EventHandler(string value)
		{
			IsUpdated = true;
		}

		private void mibRegionLink_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Marks the screen as updated.
		/// </summary>
		private void mibUserDisplayCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Marks the screen as updated.
		/// </summary>
		private void mibValidationCode_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;
		}

		/// <summary>
		/// Besides marking the screen as updated, it mirrors the user description into the default
		/// description while the record has none.
		/// </summary>
		private void mibUserDescription_MaintenanceInputValueChanged(string value)
		{
			IsUpdated = true;

			// This reads the fixed ValidateDescription key. For example, if the record's
			// ValidateDescription is empty and the user types "Knee repair", the default
			// description box also becomes "Knee repair". Once that key has text, nothing is
			// copied.
			if (MaintenanceElements["ValidateDescription"].Length == 0)
				mibDefaultDescription.InputText = mibUserDescription.InputText;
		}


		#endregion
        #endregion Events
    }
}
