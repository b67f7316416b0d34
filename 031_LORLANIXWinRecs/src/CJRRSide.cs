/*
 * Shows and edits one joint occurrence's side value in a module's fields as a pair of radio
 * buttons. Build stores the module and occurrence index, then checks the button that matches the
 * stored code. Checking a button calls Keep, which writes that side's module-specific code back
 * into the field and raises CJRRFieldValueChange. Focusing either button raises CJRRFieldChange
 * for the same field element. Build has to run before the buttons are used, since every write and
 * event reads Module and JointOccurrenceNumber.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.ModuleManagement;
using System;
using System.Windows.Forms;

namespace LORLANIX.WinRecs
{
    public partial class CJRRSide : UserControl
    {
        /// <summary>
        /// Raised with the side field element when either button gets focus.
        /// </summary>
        public event CJRRFieldChangeEvent CJRRFieldChange;
        /// <summary>
        /// Raised after a button becomes checked and its code is stored; this control always passes
        /// navigate as false.
        /// </summary>
        public event CJRRFieldValueChangeEvent CJRRFieldValueChange;

        public CJRRSide()
        {
            InitializeComponent();

            this.Module = null;
            this.JointOccurrenceNumber = 0;

            this.rbtnLeft.GotFocus += new EventHandler(this.rbtnSide_GotFocus);
            this.rbtnRight.GotFocus += new EventHandler(this.rbtnSide_GotFocus);

            this.rbtnLeft.CheckedChanged += new EventHandler(this.rbtnLeft_CheckedChanged);
            this.rbtnRight.CheckedChanged += new EventHandler(this.rbtnRight_CheckedChanged);
        }
        #region Properties

        /// <summary>
        /// Set only by Build; the target module and the index into the side field's FieldElements
        /// are used by every read and write below.
        /// </summary>
        private IModule Module { get; set; }
        private int JointOccurrenceNumber { get; set; }

        #endregion
        #region Methods

        /// <summary>
        /// Both buttons are unchecked first, so a stored code that matches neither case leaves
        /// nothing selected. Module and index are assigned before any Checked change because
        /// setting Checked to true fires the CheckedChanged handlers, which call Keep and write the
        /// same code back.
        /// </summary>
        public void Build(IModule module, int jointOccurrenceNumber)
        {
            this.Module = module;
            this.JointOccurrenceNumber = jointOccurrenceNumber;

            this.rbtnLeft.Checked = false;
            this.rbtnRight.Checked = false;

            // Example: a stored System value of 16592 falls in the second group and checks
            // rbtnRight. Each group holds the left or right code of the three module types that
            // the Set methods below write.
            switch (cCommonMethods.ParseLong(module.Fields[cCJRR_Controller.GetSideFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber][eFieldValueKey.System]))
            {
                case 2431:
                case 4561:
                case 16591:
                    {
                        this.rbtnLeft.Checked = true;
                    }
                    break;

                case 2432:
                case 4562:
                case 16592:
                    {
                        this.rbtnRight.Checked = true;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the field from the button state. The last branch runs only when neither button is
        /// checked, for example after Clear.
        /// </summary>
        public void Keep()
        {
            if (this.rbtnLeft.Checked == true)
            {
                this.SetSideValueLeft();
            }
            else if (this.rbtnRight.Checked == true)
            {
                this.SetSideValueRight();
            }
            else if ((this.rbtnLeft.Checked == false) && (this.rbtnRight.Checked == false))
            {
                this.ClearSideValue();
            }
        }

        /// <summary>
        /// Only unchecks the buttons. The field keeps its value until Keep runs, since the
        /// CheckedChanged handlers ignore unchecking.
        /// </summary>
        public void Clear()
        {
            this.rbtnLeft.Checked = false;
            this.rbtnRight.Checked = false;
        }

        /// <summary>
        /// Each module type writes its own field key and code. Any other module type throws, so
        /// Keep fails for modules outside these three.
        /// </summary>
        private void SetSideValueLeft()
        {
            switch (this.Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    Module.Fields["FK12905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "2431";
                    break;

                case eModuleType.SDS:
                    Module.Fields["FK22905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "16591";
                    break;

                case eModuleType.NACRS:
                    Module.Fields["FK32905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "4561";
                    break;
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        /// <summary>
        /// Mirrors SetSideValueLeft with the right-side code for each module type.
        /// </summary>
        private void SetSideValueRight()
        {
            switch (this.Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    Module.Fields["FK12905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "2432";
                    break;

                case eModuleType.SDS:
                    Module.Fields["FK22905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "16592";
                    break;

                case eModuleType.NACRS:
                    Module.Fields["FK32905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "4562";
                    break;
                default:
                    throw new Exception("Invalid Module Type for CJRR");

            }
        }

        /// <summary>
        /// Blanks the System value under the same per-module field key that the Set methods use.
        /// </summary>
        private void ClearSideValue()
        {
            switch (this.Module.ModuleElement.ModuleType)
            {
                case eModuleType.DAD:
                    Module.Fields["FK12905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "";
                    break;

                case eModuleType.SDS:
                    Module.Fields["FK22905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "";
                    break;

                case eModuleType.NACRS:
                    Module.Fields["FK32905"].FieldElements[JointOccurrenceNumber][eFieldValueKey.System] = "";
                    break;
                default:
                    throw new Exception("Invalid Module Type for CJRR");
            }
        }

        #endregion
        #region Events

        #region Custom Events

        /// <summary>
        /// The null check skips raising the event when no handler is attached.
        /// </summary>
        private void OnCJRRFieldChange(IFieldElement fieldElement)
        {
            if (this.CJRRFieldChange != null)
            {
                this.CJRRFieldChange(fieldElement);
            }
        }

        private void OnCJRRFieldValueChange(IFieldElement fieldElement, bool navigate)
        {
            if (this.CJRRFieldValueChange != null)
            {
                this.CJRRFieldValueChange(fieldElement, navigate);
            }
        }

        #endregion Custom Events
        #region Local Events

        /// <summary>
        /// Shared by both buttons, so focusing either one reports the same field element.
        /// </summary>
        private void rbtnSide_GotFocus(object sender, EventArgs e)
        {
            OnCJRRFieldChange(Module.Fields[cCJRR_Controller.GetSideFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[JointOccurrenceNumber]);
        }

        /// <summary>
        /// Acts only when this button becomes checked. The other button in the pair is unchecked
        /// automatically and its handler does nothing, so each selection is stored and reported
        /// once.
        /// </summary>
        private void rbtnLeft_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnLeft.Checked == true)
            {
                Keep();
                OnCJRRFieldValueChange(Module.Fields[cCJRR_Controller.GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrenceNumber], false);
            }
        }

        private void rbtnRight_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnRight.Checked == true)
            {
                Keep();
                OnCJRRFieldValueChange(Module.Fields[cCJRR_Controller.GetSideFieldKey(Module.ModuleElement.ModuleType)].FieldElements[JointOccurrenceNumber], false);
            }
        }

        #endregion Local Events
        #endregion Events
    }
}
