namespace LORLANIX.WinRecs
{
    partial class fCJRR
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlTools;
        private System.Windows.Forms.Panel pnlActions;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar stbWinRecsMenu;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbCancel;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbDelete;
        public Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbViewPDF;
        private System.Windows.Forms.Panel pnlNavigate;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool6;
        public Xceed.SmartUI.Controls.ToolBar.Tool tbHome;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbBack;
        private Xceed.SmartUI.Controls.ToolBar.Tool tbNext;
        private System.Windows.Forms.Label lblSelected;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Splitter splitter1;
        private MessageView messageView1;
        private Xceed.SmartUI.Controls.TreeView.SmartTreeView stvMessages;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel pnlEntry;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnlComponent1;
        private CJRRComponent cjrrComponent1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel pnlEntryTop;
        private CJRRCement cjrrCement1;
        private CJRRSide cjrrSide1;
        private CJRRJointIdentifier cjrrJointIdentifier1;
        private CJRRParts cjrrParts2;
        private System.Windows.Forms.Panel pnlComponent2;
        private CJRRComponent cjrrComponent2;
        private CJRRParts cjrrParts3;
        private System.Windows.Forms.Panel pnlComponent3;
        private CJRRComponent cjrrComponent3;
        private CJRRParts cjrrParts1;
        private System.Windows.Forms.Panel pnlStatusBar;
        private Xceed.SmartUI.Controls.StatusBar.SmartStatusBar ssbFieldInformation;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fCJRR));
            this.pnlTools = new System.Windows.Forms.Panel();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.stbWinRecsMenu = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.tbCancel = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbDelete = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbViewPDF = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.pnlNavigate = new System.Windows.Forms.Panel();
            this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.separatorTool6 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
            this.tbHome = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbBack = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.tbNext = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.lblSelected = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlEntry = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cjrrParts1 = new CJRRParts();
            this.pnlComponent1 = new System.Windows.Forms.Panel();
            this.cjrrComponent1 = new CJRRComponent();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cjrrParts2 = new CJRRParts();
            this.pnlComponent2 = new System.Windows.Forms.Panel();
            this.cjrrComponent2 = new CJRRComponent();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cjrrParts3 = new CJRRParts();
            this.pnlComponent3 = new System.Windows.Forms.Panel();
            this.cjrrComponent3 = new CJRRComponent();
            this.pnlEntryTop = new System.Windows.Forms.Panel();
            this.cjrrCement1 = new CJRRCement();
            this.cjrrSide1 = new CJRRSide();
            this.cjrrJointIdentifier1 = new CJRRJointIdentifier();
            this.pnlStatusBar = new System.Windows.Forms.Panel();
            this.ssbFieldInformation = new Xceed.SmartUI.Controls.StatusBar.SmartStatusBar(this.components);
            this.messageView1 = new MessageView();
            this.stvMessages = new Xceed.SmartUI.Controls.TreeView.SmartTreeView(this.components);
            this.pnlTools.SuspendLayout();
            this.pnlActions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).BeginInit();
            this.pnlNavigate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
            this.pnlEntry.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlComponent1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.pnlComponent2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlComponent3.SuspendLayout();
            this.pnlEntryTop.SuspendLayout();
            this.pnlStatusBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ssbFieldInformation)).BeginInit();
            this.messageView1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stvMessages)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTools
            // 
            this.pnlTools.Controls.Add(this.pnlActions);
            this.pnlTools.Controls.Add(this.pnlNavigate);
            this.pnlTools.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTools.Location = new System.Drawing.Point(0, 0);
            this.pnlTools.Name = "pnlTools";
            this.pnlTools.Size = new System.Drawing.Size(1130, 43);
            this.pnlTools.TabIndex = 28;
            // 
            // pnlActions
            // 
            this.pnlActions.Controls.Add(this.stbWinRecsMenu);
            this.pnlActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlActions.Location = new System.Drawing.Point(0, 0);
            this.pnlActions.Name = "pnlActions";
            this.pnlActions.Size = new System.Drawing.Size(805, 43);
            this.pnlActions.TabIndex = 33;
            // 
            // stbWinRecsMenu
            // 
            this.stbWinRecsMenu.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.tbCancel,
            this.tbDelete,
            this.separatorTool2,
            this.tbViewPDF});
            this.stbWinRecsMenu.Location = new System.Drawing.Point(0, 0);
            this.stbWinRecsMenu.Name = "stbWinRecsMenu";
            this.stbWinRecsMenu.Size = new System.Drawing.Size(805, 42);
            this.stbWinRecsMenu.TabIndex = 27;
            this.stbWinRecsMenu.Text = "stbWinRecsMenu";
            this.stbWinRecsMenu.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            // 
            // tbCancel
            // 
            this.tbCancel.Image = ((System.Drawing.Image)(resources.GetObject("tbCancel.Image")));
            this.tbCancel.Name = "tool6";
            this.tbCancel.Tag = null;
            this.tbCancel.ToolTipText = "Cancel [F8] ";
            // 
            // tbDelete
            // 
            this.tbDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbDelete.Image")));
            this.tbDelete.Name = "tool7";
            this.tbDelete.Tag = null;
            this.tbDelete.ToolTipText = "Delete [F9]";
            // 
            // separatorTool2
            // 
            this.separatorTool2.Name = "separatorTool2";
            this.separatorTool2.Tag = null;
            // 
            // tbViewPDF
            // 
            this.tbViewPDF.Image = ((System.Drawing.Image)(resources.GetObject("tbViewPDF.Image")));
            this.tbViewPDF.Name = "tbViewPDF";
            this.tbViewPDF.Tag = null;
            this.tbViewPDF.ToolTipText = "PDF File Viewer";
            // 
            // pnlNavigate
            // 
            this.pnlNavigate.Controls.Add(this.smartToolBar1);
            this.pnlNavigate.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlNavigate.Location = new System.Drawing.Point(805, 0);
            this.pnlNavigate.Name = "pnlNavigate";
            this.pnlNavigate.Size = new System.Drawing.Size(325, 43);
            this.pnlNavigate.TabIndex = 32;
            // 
            // smartToolBar1
            // 
            this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.separatorTool6,
            this.tbHome,
            this.tbBack,
            this.tbNext});
            this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
            this.smartToolBar1.Name = "smartToolBar1";
            this.smartToolBar1.Size = new System.Drawing.Size(325, 42);
            this.smartToolBar1.TabIndex = 28;
            this.smartToolBar1.Text = "smartToolBar1";
            this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.WindowsClassic;
            // 
            // separatorTool6
            // 
            this.separatorTool6.Name = "separatorTool3";
            this.separatorTool6.Tag = null;
            // 
            // tbHome
            // 
            this.tbHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbHome.Image = ((System.Drawing.Image)(resources.GetObject("tbHome.Image")));
            this.tbHome.Name = "tool9";
            this.tbHome.Tag = null;
            this.tbHome.Text = "Home  [F10]";
            this.tbHome.ToolTipText = "Home  [F10]";
            // 
            // tbBack
            // 
            this.tbBack.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbBack.Image = ((System.Drawing.Image)(resources.GetObject("tbBack.Image")));
            this.tbBack.Name = "tbBack";
            this.tbBack.Tag = null;
            this.tbBack.Text = "Back [F11]";
            this.tbBack.ToolTipText = "Back [F11]";
            // 
            // tbNext
            // 
            this.tbNext.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbNext.Image = ((System.Drawing.Image)(resources.GetObject("tbNext.Image")));
            this.tbNext.Name = "tbNext";
            this.tbNext.Tag = null;
            this.tbNext.Text = "Next [F12]";
            this.tbNext.ToolTipText = "Next [F12]";
            // 
            // lblSelected
            // 
            this.lblSelected.AutoSize = true;
            this.lblSelected.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelected.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelected.ForeColor = System.Drawing.Color.DimGray;
            this.lblSelected.Location = new System.Drawing.Point(0, 43);
            this.lblSelected.Name = "lblSelected";
            this.lblSelected.Size = new System.Drawing.Size(124, 24);
            this.lblSelected.TabIndex = 29;
            this.lblSelected.Text = "JOINT INFO";
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.Location = new System.Drawing.Point(0, 67);
            this.treeView1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(274, 538);
            this.treeView1.TabIndex = 34;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(274, 67);
            this.splitter1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 538);
            this.splitter1.TabIndex = 38;
            this.splitter1.TabStop = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(276, 476);
            this.splitter2.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(854, 2);
            this.splitter2.TabIndex = 40;
            this.splitter2.TabStop = false;
            // 
            // pnlEntry
            // 
            this.pnlEntry.Controls.Add(this.tabControl1);
            this.pnlEntry.Controls.Add(this.pnlEntryTop);
            this.pnlEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntry.Location = new System.Drawing.Point(276, 67);
            this.pnlEntry.Name = "pnlEntry";
            this.pnlEntry.Size = new System.Drawing.Size(854, 409);
            this.pnlEntry.TabIndex = 41;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 62);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(854, 347);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.cjrrParts1);
            this.tabPage1.Controls.Add(this.pnlComponent1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage1.Size = new System.Drawing.Size(846, 321);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Component 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // cjrrParts1
            // 
            this.cjrrParts1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cjrrParts1.Location = new System.Drawing.Point(3, 31);
            this.cjrrParts1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrParts1.Name = "cjrrParts1";
            this.cjrrParts1.Size = new System.Drawing.Size(840, 287);
            this.cjrrParts1.TabIndex = 4;
            // 
            // pnlComponent1
            // 
            this.pnlComponent1.Controls.Add(this.cjrrComponent1);
            this.pnlComponent1.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComponent1.Location = new System.Drawing.Point(3, 3);
            this.pnlComponent1.Name = "pnlComponent1";
            this.pnlComponent1.Size = new System.Drawing.Size(840, 28);
            this.pnlComponent1.TabIndex = 0;
            // 
            // cjrrComponent1
            // 
            this.cjrrComponent1.Location = new System.Drawing.Point(0, 0);
            this.cjrrComponent1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrComponent1.Name = "cjrrComponent1";
            this.cjrrComponent1.Size = new System.Drawing.Size(403, 28);
            this.cjrrComponent1.TabIndex = 4;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cjrrParts2);
            this.tabPage2.Controls.Add(this.pnlComponent2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage2.Size = new System.Drawing.Size(847, 324);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Component 2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cjrrParts2
            // 
            this.cjrrParts2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cjrrParts2.Location = new System.Drawing.Point(3, 31);
            this.cjrrParts2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrParts2.Name = "cjrrParts2";
            this.cjrrParts2.Size = new System.Drawing.Size(841, 290);
            this.cjrrParts2.TabIndex = 5;
            // 
            // pnlComponent2
            // 
            this.pnlComponent2.Controls.Add(this.cjrrComponent2);
            this.pnlComponent2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComponent2.Location = new System.Drawing.Point(3, 3);
            this.pnlComponent2.Name = "pnlComponent2";
            this.pnlComponent2.Size = new System.Drawing.Size(841, 28);
            this.pnlComponent2.TabIndex = 4;
            // 
            // cjrrComponent2
            // 
            this.cjrrComponent2.Location = new System.Drawing.Point(0, 0);
            this.cjrrComponent2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrComponent2.Name = "cjrrComponent2";
            this.cjrrComponent2.Size = new System.Drawing.Size(403, 28);
            this.cjrrComponent2.TabIndex = 4;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cjrrParts3);
            this.tabPage3.Controls.Add(this.pnlComponent3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.tabPage3.Size = new System.Drawing.Size(847, 324);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Component 3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cjrrParts3
            // 
            this.cjrrParts3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cjrrParts3.Location = new System.Drawing.Point(3, 31);
            this.cjrrParts3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrParts3.Name = "cjrrParts3";
            this.cjrrParts3.Size = new System.Drawing.Size(841, 290);
            this.cjrrParts3.TabIndex = 5;
            // 
            // pnlComponent3
            // 
            this.pnlComponent3.Controls.Add(this.cjrrComponent3);
            this.pnlComponent3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlComponent3.Location = new System.Drawing.Point(3, 3);
            this.pnlComponent3.Name = "pnlComponent3";
            this.pnlComponent3.Size = new System.Drawing.Size(841, 28);
            this.pnlComponent3.TabIndex = 4;
            // 
            // cjrrComponent3
            // 
            this.cjrrComponent3.Location = new System.Drawing.Point(0, 0);
            this.cjrrComponent3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrComponent3.Name = "cjrrComponent3";
            this.cjrrComponent3.Size = new System.Drawing.Size(403, 28);
            this.cjrrComponent3.TabIndex = 4;
            // 
            // pnlEntryTop
            // 
            this.pnlEntryTop.Controls.Add(this.cjrrCement1);
            this.pnlEntryTop.Controls.Add(this.cjrrSide1);
            this.pnlEntryTop.Controls.Add(this.cjrrJointIdentifier1);
            this.pnlEntryTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEntryTop.Location = new System.Drawing.Point(0, 0);
            this.pnlEntryTop.Name = "pnlEntryTop";
            this.pnlEntryTop.Size = new System.Drawing.Size(854, 62);
            this.pnlEntryTop.TabIndex = 0;
            // 
            // cjrrCement1
            // 
            this.cjrrCement1.Location = new System.Drawing.Point(188, 3);
            this.cjrrCement1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrCement1.Name = "cjrrCement1";
            this.cjrrCement1.Size = new System.Drawing.Size(675, 61);
            this.cjrrCement1.TabIndex = 3;
            // 
            // cjrrSide1
            // 
            this.cjrrSide1.Location = new System.Drawing.Point(89, 3);
            this.cjrrSide1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrSide1.Name = "cjrrSide1";
            this.cjrrSide1.Size = new System.Drawing.Size(93, 44);
            this.cjrrSide1.TabIndex = 2;
            // 
            // cjrrJointIdentifier1
            // 
            this.cjrrJointIdentifier1.Location = new System.Drawing.Point(3, 3);
            this.cjrrJointIdentifier1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cjrrJointIdentifier1.Name = "cjrrJointIdentifier1";
            this.cjrrJointIdentifier1.Size = new System.Drawing.Size(80, 44);
            this.cjrrJointIdentifier1.TabIndex = 1;
            // 
            // pnlStatusBar
            // 
            this.pnlStatusBar.Controls.Add(this.ssbFieldInformation);
            this.pnlStatusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlStatusBar.Location = new System.Drawing.Point(276, 587);
            this.pnlStatusBar.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnlStatusBar.Name = "pnlStatusBar";
            this.pnlStatusBar.Size = new System.Drawing.Size(854, 18);
            this.pnlStatusBar.TabIndex = 43;
            // 
            // ssbFieldInformation
            // 
            this.ssbFieldInformation.Location = new System.Drawing.Point(0, 3);
            this.ssbFieldInformation.Name = "ssbFieldInformation";
            this.ssbFieldInformation.Size = new System.Drawing.Size(854, 15);
            this.ssbFieldInformation.TabIndex = 6;
            // 
            // messageView1
            // 
            this.messageView1.Controls.Add(this.stvMessages);
            this.messageView1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.messageView1.Location = new System.Drawing.Point(276, 478);
            this.messageView1.Name = "messageView1";
            this.messageView1.Size = new System.Drawing.Size(854, 109);
            this.messageView1.TabIndex = 39;
            this.messageView1.TabStop = false;
            // 
            // stvMessages
            // 
            this.stvMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.stvMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stvMessages.HotTracking = true;
            this.stvMessages.Location = new System.Drawing.Point(0, 0);
            this.stvMessages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.stvMessages.Name = "stvMessages";
            this.stvMessages.Size = new System.Drawing.Size(854, 109);
            this.stvMessages.TabIndex = 8;
            this.stvMessages.TabStop = false;
            this.stvMessages.Text = "stvMessages";
            // 
            // fCJRR
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1130, 605);
            this.Controls.Add(this.pnlEntry);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.messageView1);
            this.Controls.Add(this.pnlStatusBar);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.lblSelected);
            this.Controls.Add(this.pnlTools);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "fCJRR";
            this.Text = "Canadian Joint Replacement Registry (CJRR)";
            this.pnlTools.ResumeLayout(false);
            this.pnlActions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stbWinRecsMenu)).EndInit();
            this.pnlNavigate.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
            this.pnlEntry.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlComponent1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.pnlComponent2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.pnlComponent3.ResumeLayout(false);
            this.pnlEntryTop.ResumeLayout(false);
            this.pnlStatusBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ssbFieldInformation)).EndInit();
            this.messageView1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stvMessages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
