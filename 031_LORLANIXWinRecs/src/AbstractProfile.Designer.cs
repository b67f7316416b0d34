namespace LORLANIX.WinRecs
{
    partial class AbstractProfile
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AbstractProfile));
            this.pnlList = new System.Windows.Forms.Panel();
            this.abstractProfileList1 = new LORLANIX.WinRecs.AbstractProfileList();
            this.moduleComboListVisit1 = new LORLANIX.WinRecs.ModuleComboList();
            this.spltList = new System.Windows.Forms.Splitter();
            this.pnlWorkArea = new System.Windows.Forms.Panel();
            this.pnlModule = new System.Windows.Forms.Panel();
            this.spcModule = new System.Windows.Forms.SplitContainer();
            this.pnlName = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtProfileName = new System.Windows.Forms.TextBox();
            this.lblProfileName = new System.Windows.Forms.Label();
            this.pnlList.SuspendLayout();
            this.pnlWorkArea.SuspendLayout();
            this.pnlModule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).BeginInit();
            this.spcModule.SuspendLayout();
            this.pnlName.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlList
            // 
            this.pnlList.Controls.Add(this.abstractProfileList1);
            this.pnlList.Controls.Add(this.moduleComboListVisit1);
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlList.Location = new System.Drawing.Point(0, 0);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(230, 384);
            this.pnlList.TabIndex = 0;
            // 
            // abstractProfileList1
            // 
            this.abstractProfileList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.abstractProfileList1.Location = new System.Drawing.Point(0, 45);
            this.abstractProfileList1.Name = "abstractProfileList1";
            this.abstractProfileList1.Size = new System.Drawing.Size(230, 339);
            this.abstractProfileList1.TabIndex = 1;
            // 
            // moduleComboListVisit1
            // 
            this.moduleComboListVisit1.Dock = System.Windows.Forms.DockStyle.Top;
            this.moduleComboListVisit1.Location = new System.Drawing.Point(0, 0);
            this.moduleComboListVisit1.Name = "moduleComboListVisit1";
            this.moduleComboListVisit1.Size = new System.Drawing.Size(230, 45);
            this.moduleComboListVisit1.TabIndex = 0;
            // 
            // spltList
            // 
            this.spltList.Location = new System.Drawing.Point(230, 0);
            this.spltList.MinSize = 230;
            this.spltList.Name = "spltList";
            this.spltList.Size = new System.Drawing.Size(3, 384);
            this.spltList.TabIndex = 1;
            this.spltList.TabStop = false;
            // 
            // pnlWorkArea
            // 
            this.pnlWorkArea.Controls.Add(this.pnlModule);
            this.pnlWorkArea.Controls.Add(this.pnlName);
            this.pnlWorkArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWorkArea.Location = new System.Drawing.Point(233, 0);
            this.pnlWorkArea.Name = "pnlWorkArea";
            this.pnlWorkArea.Size = new System.Drawing.Size(423, 384);
            this.pnlWorkArea.TabIndex = 2;
            // 
            // pnlModule
            // 
            this.pnlModule.Controls.Add(this.spcModule);
            this.pnlModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlModule.Location = new System.Drawing.Point(0, 26);
            this.pnlModule.Name = "pnlModule";
            this.pnlModule.Size = new System.Drawing.Size(423, 358);
            this.pnlModule.TabIndex = 1;
            // 
            // spcModule
            // 
            this.spcModule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.spcModule.Location = new System.Drawing.Point(0, 0);
            this.spcModule.Name = "spcModule";
            this.spcModule.Size = new System.Drawing.Size(423, 358);
            this.spcModule.SplitterDistance = 318;
            this.spcModule.TabIndex = 2;
            // 
            // pnlName
            // 
            this.pnlName.Controls.Add(this.btnSave);
            this.pnlName.Controls.Add(this.txtProfileName);
            this.pnlName.Controls.Add(this.lblProfileName);
            this.pnlName.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlName.Location = new System.Drawing.Point(0, 0);
            this.pnlName.Name = "pnlName";
            this.pnlName.Size = new System.Drawing.Size(423, 26);
            this.pnlName.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSave.Location = new System.Drawing.Point(314, 1);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(106, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "Save [F7]";
            this.btnSave.UseVisualStyleBackColor = true;
            // 
            // txtProfileName
            // 
            this.txtProfileName.Location = new System.Drawing.Point(139, 3);
            this.txtProfileName.Name = "txtProfileName";
            this.txtProfileName.Size = new System.Drawing.Size(172, 20);
            this.txtProfileName.TabIndex = 1;
            // 
            // lblProfileName
            // 
            this.lblProfileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfileName.Location = new System.Drawing.Point(6, 4);
            this.lblProfileName.Name = "lblProfileName";
            this.lblProfileName.Size = new System.Drawing.Size(127, 18);
            this.lblProfileName.TabIndex = 0;
            this.lblProfileName.Text = "Abstract Profile Name:";
            this.lblProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // AbstractProfile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlWorkArea);
            this.Controls.Add(this.spltList);
            this.Controls.Add(this.pnlList);
            this.Name = "AbstractProfile";
            this.Size = new System.Drawing.Size(656, 384);
            this.pnlList.ResumeLayout(false);
            this.pnlWorkArea.ResumeLayout(false);
            this.pnlModule.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcModule)).EndInit();
            this.spcModule.ResumeLayout(false);
            this.pnlName.ResumeLayout(false);
            this.pnlName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Splitter spltList;
        private System.Windows.Forms.Panel pnlWorkArea;
        private ModuleComboList moduleComboListVisit1;
        private AbstractProfileList abstractProfileList1;
        private System.Windows.Forms.Panel pnlModule;
        private System.Windows.Forms.Panel pnlName;
        private System.Windows.Forms.Label lblProfileName;
        private System.Windows.Forms.TextBox txtProfileName;
        private System.Windows.Forms.SplitContainer spcModule;
        private System.Windows.Forms.Button btnSave;
    }
}
