/*
 * Shows the stored definition text of the selected field in a read-only, multi-line text box. It
 * follows the module's RecordSaved and UpdateSelected events only for question, data management,
 * error flag and bulk edit question modules. On each selection, Build reloads the definitions
 * through cGetFieldDefinitions when a save was signalled or the module type or record key changed.
 * It then looks up the selected field's ID in the cached table.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using Xceed.DockingWindows;

namespace LORLANIX.WinRecs
{
    public class FieldDefinitionSubToolWindow : UserControl
    {
        private const int COL_DFN = 0;
        private const int COL_FLD = 1;

        public FieldDefinitionSubToolWindow(ICoreController coreController, IModule module)
        {
            CoreController = coreController;
            Module = module;
            Field = null;
            FieldElement = null;

            InitializeComponent();

            // For any other module type the constructor returns before subscribing, so the text
            // box stays empty for the control's lifetime.
            switch (Module.ModuleElement.ModuleType)
            {
                case eModuleType.Question:
                case eModuleType.DataManagement:
                case eModuleType.ErrorFlag:
                case eModuleType.BulkEditQuestion:
                    break;

                default:
                    return;
            }

            Module.RecordSaved += Module_RecordSaved;
            Module.UpdateSelected += Module_UpdateSelected;
        }

        private ICoreController CoreController { get; set; }

        private IField Field { get; set; }

        private IFieldElement FieldElement { get; set; }
        private eModuleType ModuleType { get; set; }
        private DataSet DataSet { get; set; }
        public IModule Module { get; private set; }

        /// <summary>
        /// Collapses entry and display variants of a module ID to the ID the definitions are stored
        /// under: DmiShowFilterReasons yields DataManagement, while DmiEntry yields DMI. IDs not
        /// listed are returned unchanged.
        /// </summary>
        private eModuleID GetAppID()
        {
            var moduleID = Module.ModuleElement.ModuleID;

            switch (moduleID)
            {
                case eModuleID.DmEntry:
                    return eModuleID.Dm;
                case eModuleID.DmiEntry:
                    return eModuleID.DMI;

                case eModuleID.Question:
                case eModuleID.QuestionPreCoded:
                    return eModuleID.Question;

                case eModuleID.ErrorFlag:
                case eModuleID.ErrorFlagQuestionPrecoded:
                case eModuleID.ErrorFlagQuestionFreeText:
                    return eModuleID.ErrorFlag;

                case eModuleID.BulkEditQuestion:
                case eModuleID.BulkEditQuestionPreCoded:
                case eModuleID.BulkEditQuestionFreeText:
                    return eModuleID.BulkEditQuestion;

                case eModuleID.DataManagement:
                case eModuleID.DataManagementEntry:
                case eModuleID.DmiFreeTextAllowed:
                case eModuleID.DmiShowOnlyPreCoded:
                case eModuleID.DmiShowFilterReasons:
                case eModuleID.DmiShowFilterReasonsAll:
                case eModuleID.DmiShowValueKeyDescription:
                    return eModuleID.DataManagement;
            }

            return moduleID;
        }

        /// <summary>
        /// The query depends only on the app ID, yet it repeats whenever the record changes or is
        /// saved, through RecordHasChanged. With no field or element selected, the text box keeps
        /// its previous text.
        /// </summary>
        public void Build()
        {
            if (RecordHasChanged())
            {
                // Flag that the module has not changed 
                ModuleSaved = false;

                ModuleType = Module.ModuleElement.ModuleType;
                RecordKey = Module.ModuleDataAccess.RecordKey;

                if (DataSet != null)
                    DataSet.Dispose();

                DataSet = cGetFieldDefinitions.Execute(GetAppID());
            }

            if ((Field != null) && (FieldElement != null) && (DataSet != null))
            {
                var view = new DataView();
                view.AllowDelete = false;
                view.AllowEdit = false;
                view.AllowNew = false;
                view.Table = DataSet.Tables[0];

                txtValue.Text = GetFieldDefinition(view, Field.FieldDetail.FieldID);
            }
        }

        /// <summary>
        /// Sizes below 8 are raised to 8, and bold is used when the profile's BoldGrid element
        /// parses as true.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
                font = 8;

            var style = FontStyle.Regular;

            if (LORLANIX.Common.cCommonMethods.ParseBoolean(Module.CoreController.CoreControlDetail.Profile.GetProfileElement(Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.BoldGrid)))
                style = FontStyle.Bold;

            txtValue.Font = new Font(txtValue.Font.FontFamily, font, style);
        }

        /// <summary>
        /// True after a save signal or on first use; otherwise true only when the module type or
        /// record key differs from the values the DataSet was loaded for.
        /// </summary>
        private bool RecordHasChanged()
        {
            if (ModuleSaved)
                return true;

            return Module.ModuleElement.ModuleType != ModuleType || !(Module.ModuleDataAccess.RecordKey == RecordKey);
        }

        /// <summary>
        /// Starting true forces the first Build to query.
        /// </summary>
        private bool ModuleSaved { get; set; } = true;
        private long RecordKey { get; set; } = -1;

        /// <summary>
        /// Scans rows in order and compares as strings, taking column 1 as the field ID and column
        /// 0 as the text, which matches the select order in cGetFieldDefinitions. The first match
        /// wins, and no match returns an empty string, so the box is cleared.
        /// </summary>
        private string GetFieldDefinition(DataView view, int fieldID)
        {
            foreach (DataRowView dr in view)
            {
                if (dr[1].ToString() == fieldID.ToString())
                    return dr[0].ToString();
            }

            return "";
        }

        /// <summary>
        /// A cancelled selection is ignored, and with a hidden parent the selection is only stored.
        /// </summary>
        private void Module_UpdateSelected(IField field, IFieldElement fieldElement, bool next, bool cancel)
        {
            if (cancel)
                return;

            Field = field;
            FieldElement = fieldElement;

            if (Parent.Visible)
                Build();
        }

        private void Module_RecordSaved(IModule module)
        {
            // Flag that the module has changed in order to requery
            ModuleSaved = true;
        }

        /// <summary>
        /// Detaches UpdateSelected from the module and drops the references this control holds.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            if (disposing)
            {
                if (Module != null)
                    Module.UpdateSelected -= Module_UpdateSelected;

                CoreController = null;
                Module = null;
                Field = null;
            }

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtValue;

        private void InitializeComponent()
        {
            txtValue = new TextBox();
            SuspendLayout();
            txtValue.BackColor = SystemColors.Window;
            txtValue.BorderStyle = BorderStyle.FixedSingle;
            txtValue.Dock = DockStyle.Fill;
            txtValue.Location = new Point(0, 0);
            txtValue.Multiline = true;
            txtValue.Name = "txtValue";
            txtValue.ReadOnly = true;
            txtValue.ScrollBars = ScrollBars.Vertical;
            txtValue.Size = new Size(304, 333);
            txtValue.TabIndex = 0;
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(txtValue);
            Margin = new Padding(4, 3, 4, 3);
            Name = "FieldDefinitionSubToolWindow";
            Size = new Size(304, 333);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
