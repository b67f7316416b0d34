/*
 * Hosts one editor per input data type, all stacked in the same spot and hidden, and shows one at
 * a time as a single field. Build clears and hides every editor, picks the one for the property's
 * data type, makes it visible and hands it the control detail and property. The chosen editor is
 * kept in MaintenanceInputControl, and InputText, DisplayText, TagText, SelectAll and SpaceKey
 * reach it through that reference, giving an empty or false result while none is chosen. The
 * constructor subscribes to the focus and value-changed events of all eight editors, so whichever
 * one is showing has its events re-raised from the box.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORLANIX.WinRecs.EditEngineControls
{
    public partial class MaintenanceInputBox : UserControl
    {
        /// <summary>
        /// Raised with this box as the argument, whatever the editor passed.
        /// </summary>
        public event MaintenanceInputFocusEvent MaintenanceInputFocus;
        /// <summary>
        /// Raised with the box's InputText, read at the moment the event fires.
        /// </summary>
        public event MaintenanceInputValueChangedEvent MaintenanceInputValueChanged;
        /// <summary>
        /// The same change with the box as sender (the account screens tell their boxes apart by it).
        /// </summary>
        public event EventHandler<MaintenanceInputValueChangedEventArgs> ValueChanged;

        public MaintenanceInputBox()
        {
            InitializeComponent();

            // Every editor is wired here, not only a shown one, so Build can switch editors
            // without subscribing again.
            this.maintenanceInputDate1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputTime1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputText1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputNumber1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputCheckBox1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputLookUp1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputCombo1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);
            this.maintenanceInputEditRule1.MaintenanceInputFocus += new MaintenanceInputFocusEvent(MaintenanceInputFocus_EventHandler);

            this.maintenanceInputDate1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputTime1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputText1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputNumber1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputCheckBox1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputLookUp1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputCombo1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
            this.maintenanceInputEditRule1.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
        }

        /// <summary>
        /// Build sets this only for a recognised data type; it stays null until then.
        /// </summary>
        public cMaintenanceInputProperty MaintenanceInputProperty { get; set; }

        /// <summary>
        /// The work area that scales the box (designed at another font size) scales its size with its place, as WinForms
        /// on .NET does; Mono's scales only the place of a container that has its own AutoScaleMode, so the box kept its
        /// designed width, ran past its panel and hid its drop-down button.
        /// </summary>
        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            // Or-ing in Size makes the base scale width and height along with location; for
            // example, a factor of 1.25 turns the designed 416-wide box into 520 wide.
            base.ScaleControl(factor, specified | BoundsSpecified.Size);
        }

        public string InputText
        {
            get
            {
                // Before the first Build there is no editor, so reads give "" and writes are
                // dropped.
                if (MaintenanceInputControl == null) { return ""; }

                return MaintenanceInputControl.Text;
            }
            set
            {
                if (MaintenanceInputControl == null) { return; }

                MaintenanceInputControl.Text = value;
            }
        }

        public string DisplayText
        {
            get
            {
                if (MaintenanceInputControl == null) { return ""; }

                return MaintenanceInputControl.DisplayText;
            }
        }

        /// <summary>
        /// The description of the record a lookup editor found; "" for the other editors.
        /// </summary>
        public string DescriptionText
        {
            // The pattern test also fails on null, so an unbuilt box gives "" too.
            get { return MaintenanceInputControl is MaintenanceInputLookUp lookUp ? lookUp.DescriptionText : ""; }
        }

        public string TagText
        {
            get
            {
                if (MaintenanceInputControl == null) { return ""; }

                return MaintenanceInputControl.TagText;
            }
            set
            {
                if (MaintenanceInputControl == null) { return; }

                MaintenanceInputControl.TagText = value;
            }
        }

        /// <summary>
        /// Longest text the current editor takes; only the text editors (String, Password, Numeric,
        /// Time) have one, the others read 0 and ignore it. Set after Build.
        /// </summary>
        public int MaxLength
        {
            // The value goes to whichever editor is current at that moment, so setting it before
            // Build, or before a Build that switches editors, reaches a different editor or none.
            get { return MaintenanceInputControl is MaintenanceInputText text ? text.MaxLength : 0; }
            set
            {
                if (MaintenanceInputControl is MaintenanceInputText text)
                {
                    text.MaxLength = value;
                }
            }
        }

        /// <summary>
        /// The editor picked by the last Build that recognised its data type. HideInput and
        /// ClearInput leave it set, so after Reset it still points at the now hidden, cleared
        /// editor.
        /// </summary>
        private IMaintenanceInputControl MaintenanceInputControl { get; set; }

        public void EnableControl(bool enabled)
        {
            // The enabled state goes to all eight editors, not only the current one, so an editor
            // that a later Build shows is already in the same state.
            SetEntryLock(enabled);

            if (MaintenanceInputControl == null)
            {
                return;
            }

            // The check box gets ControlLight whether it is enabled or not; only the other editors
            // switch to Window when enabled.
            if (enabled && !(MaintenanceInputControl is MaintenanceInputCheckBox))
            {
                MaintenanceInputControl.BackColor = SystemColors.Window;
            }
            else
            {
                MaintenanceInputControl.BackColor = SystemColors.ControlLight;
            }
        }

        public bool SpaceKey()
        {
            // Delegates to the current editor; false when none is chosen.
            if (MaintenanceInputControl == null) { return false; }

            return MaintenanceInputControl.SpaceKey();
        }

        public void Build(ICoreControlDetail coreControlDetail, cMaintenanceInputProperty maintenanceInputProperty)
        {
            // Clearing every editor before hiding them keeps the value of a previous field from
            // carrying into the new one.
            ClearInput();
            HideInput();

            // Several data types share one editor: String and Password both use the text editor,
            // the three Look types use the lookup editor, and the two Combo types use the combo
            // editor.
            switch (maintenanceInputProperty.MaintenanceInputDataType)
            {
                case eMaintenanceInputDataType.Date:
                    MaintenanceInputControl = maintenanceInputDate1;
                    maintenanceInputDate1.Visible = true;
                    break;
                case eMaintenanceInputDataType.Time:
                    MaintenanceInputControl = maintenanceInputTime1;
                    maintenanceInputTime1.Visible = true;
                    break;
                case eMaintenanceInputDataType.String:
                case eMaintenanceInputDataType.Password:
                    MaintenanceInputControl = maintenanceInputText1;
                    maintenanceInputText1.Visible = true;
                    break;
                case eMaintenanceInputDataType.Numeric:
                    MaintenanceInputControl = maintenanceInputNumber1;
                    maintenanceInputNumber1.Visible = true;
                    break;
                case eMaintenanceInputDataType.Check:
                    MaintenanceInputControl = maintenanceInputCheckBox1;
                    maintenanceInputCheckBox1.Visible = true;
                    break;
                case eMaintenanceInputDataType.LookValidation:
                case eMaintenanceInputDataType.LookSystem:
                case eMaintenanceInputDataType.LookChart:
                    MaintenanceInputControl = maintenanceInputLookUp1;
                    maintenanceInputLookUp1.Visible = true;
                    break;
                case eMaintenanceInputDataType.ComboValidation:
                case eMaintenanceInputDataType.ComboSystem:
                    MaintenanceInputControl = maintenanceInputCombo1;
                    maintenanceInputCombo1.Visible = true;
                    break;
                case eMaintenanceInputDataType.EditRule:
                    MaintenanceInputControl = maintenanceInputEditRule1;
                    maintenanceInputEditRule1.Visible = true;
                    break;
                // An unlisted type returns here with all editors hidden and the box at Window
                // colour. MaintenanceInputControl and MaintenanceInputProperty still hold whatever
                // an earlier Build set.
                default:
                    return;
            }

            // The box shows ControlLight only once built; HideInput above set it to Window.
            this.BackColor = SystemColors.ControlLight;
            // Stored before the editor's Build, so the box and the editor hold the same property
            // object and see what that Build writes into it.
            MaintenanceInputProperty = maintenanceInputProperty;
            MaintenanceInputControl.Build(coreControlDetail, maintenanceInputProperty);
        }

        public void Reset()
        {
            // Performs the same clearing and hiding as the start of Build, without choosing a new
            // editor.
            ClearInput();
            HideInput();
        }

        public void SelectAll()
        {
            if (MaintenanceInputControl == null) { return; }

            MaintenanceInputControl.SelectAll();
        }

        private void SetEntryLock(bool value)
        {
            // Called only from EnableControl.
            maintenanceInputDate1.Enabled = value;
            maintenanceInputTime1.Enabled = value;
            maintenanceInputText1.Enabled = value;
            maintenanceInputNumber1.Enabled = value;
            maintenanceInputCheckBox1.Enabled = value;
            maintenanceInputLookUp1.Enabled = value;
            maintenanceInputCombo1.Enabled = value;
            maintenanceInputEditRule1.Enabled = value;
        }

        private void HideInput()
        {
            this.BackColor = SystemColors.Window;
            maintenanceInputDate1.Visible = false;
            maintenanceInputTime1.Visible = false;
            maintenanceInputText1.Visible = false;
            maintenanceInputNumber1.Visible = false;
            maintenanceInputCheckBox1.Visible = false;
            maintenanceInputLookUp1.Visible = false;
            maintenanceInputCombo1.Visible = false;
            maintenanceInputEditRule1.Visible = false;
        }

        private void ClearInput()
        {
            maintenanceInputDate1.Clear();
            maintenanceInputTime1.Clear();
            maintenanceInputText1.Clear();
            maintenanceInputNumber1.Clear();
            maintenanceInputCheckBox1.Clear();
            maintenanceInputLookUp1.Clear();
            maintenanceInputCombo1.Clear();
            maintenanceInputEditRule1.Clear();
        }

        private void OnMaintenanceInputFocus()
        {
            if (MaintenanceInputFocus != null)
            {
                MaintenanceInputFocus.Invoke(this);
            }
        }

        private void OnMaintenanceInputValueChanged(string value)
        {
            if (MaintenanceInputValueChanged != null)
            {
                // The value argument is not passed on; handlers receive InputText, which reads the
                // current editor's Text at raise time.
                MaintenanceInputValueChanged.Invoke(InputText);
            }
        }

        private void MaintenanceInputFocus_EventHandler(MaintenanceInputBox maintenanceInputControl)
        {
            // The editor's argument (null from the check box) is dropped; OnMaintenanceInputFocus
            // sends this box instead.
            OnMaintenanceInputFocus();
        }

        private void MaintenanceInputValueChanged_EventHandler(string value)
        {
            // Each editor change raises both events: first the delegate-typed one, then
            // ValueChanged carrying the string the editor reported.
            OnMaintenanceInputValueChanged(value);
            ValueChanged?.Invoke(this, new MaintenanceInputValueChangedEventArgs(value));
        }
    }
}
