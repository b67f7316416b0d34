/*
 * Edits one part's manufacturer code, other-manufacturer text, product number and lot number.
 * Build binds each input to the element at one shared occurrence, computed from the joint,
 * component and part numbers. The manufacturer value is never written here: on F2, or on losing
 * focus with changed text, the input raises ExecuteLookUp, and UpdateLookUpDescription later shows
 * the description. The other three inputs write their text into their element on F2, or when focus
 * leaves with changed text, and then raise CJRRFieldValueChange. The other-manufacturer input is
 * usable only while the manufacturer code is exactly OTH.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LORLANIX.Common;
using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;

namespace LORLANIX.WinRecs
{
	/// <summary>
	/// Carries the input box, its field and its element so that a handler outside this control can
	/// run the lookup and update that element.
	/// </summary>
	public delegate void ExecuteLookUpEvent(FieldInputBox fieldInputBox, IField field, IFieldElement fieldElement, bool f2, string criteria);

	public class CJRRPart : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private Label lblLotNumber;
		private FieldInputBox fibLotNumber;
		private Label lblProductNumber;
		private FieldInputBox fibProductNumber;
		private Label lblManufacturerOther;
		private FieldInputBox fibManufacturerOther;
		private Label lblManufacturer;
		private FieldInputBox fibManufacturer;
		private Label lblManufacturerDesc;

		public event CJRRFieldChangeEvent CJRRFieldChange;
		public event CJRRFieldValueChangeEvent CJRRFieldValueChange;
		public event ExecuteLookUpEvent ExecuteLookUp;

		/// <summary>
		/// These settings replace the designer values of ShowFieldHeader and NotGrid. The
		/// constructor then wires F2 and focus handling for all four inputs.
		/// </summary>
		public CJRRPart()
		{
			InitializeComponent();

			this.fibManufacturer.ShowFieldHeader = false;
			this.fibManufacturer.NotGrid = true;
			this.fibManufacturerOther.ShowFieldHeader = false;
			this.fibManufacturerOther.NotGrid = true;
			this.fibProductNumber.ShowFieldHeader = false;
			this.fibProductNumber.NotGrid = true;
			this.fibLotNumber.ShowFieldHeader = false;
			this.fibLotNumber.NotGrid = true;

			this.fibManufacturer.ExecuteF2 += new ExecuteF2Event(fibManufacturer_ExecuteF2);
			this.fibManufacturer.GotFocus += new EventHandler(fibManufacturer_GotFocus);
			this.fibManufacturer.LostFocus += new EventHandler(fibManufacturer_LostFocus);

			this.fibManufacturerOther.ExecuteF2 += new ExecuteF2Event(fibManufacturerOther_ExecuteF2);
			this.fibManufacturerOther.GotFocus += new EventHandler(fibManufacturerOther_GotFocus);
			this.fibManufacturerOther.LostFocus += new EventHandler(fibManufacturerOther_LostFocus);

			this.fibProductNumber.ExecuteF2 += new ExecuteF2Event(fibProductNumber_ExecuteF2);
			this.fibProductNumber.GotFocus += new EventHandler(fibProductNumber_GotFocus);
			this.fibProductNumber.LostFocus += new EventHandler(fibProductNumber_LostFocus);

			this.fibLotNumber.ExecuteF2 += new ExecuteF2Event(fibLotNumber_ExecuteF2);
			this.fibLotNumber.GotFocus += new EventHandler(fibLotNumber_GotFocus);
			this.fibLotNumber.LostFocus += new EventHandler(fibLotNumber_LostFocus);
		}

		/// <summary>
		/// Each part maps to one element index in all four fields. For example, joint 2, component
		/// 1 and part 3 give 21 + 0 + 3 = 24, and joint 1, component 1 and part 1 give 1.
		/// </summary>
		public void Build(ICoreController coreController, IModule module, int jointOccurrence, int componentOccurrence, int partOccurrence)
		{
			// For 2 joints each with 3 components each with a main stem and 6 moveable stems gives 42 parts
			int fieldElementOccurrence = 21 * (jointOccurrence - 1) + 7 * (componentOccurrence - 1) + partOccurrence;

			this.fibManufacturer.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetManufacturerFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetManufacturerFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence]);
			// The label starts with the manufacturer element's System value and keeps it until
			// UpdateLookUpDescription replaces it.
			this.lblManufacturerDesc.Text = module.Fields[cCJRR_Controller.GetManufacturerFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence][eFieldValueKey.System];
			this.fibManufacturerOther.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetManufacturerOtherFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetManufacturerOtherFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence]);
			this.fibProductNumber.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetManuProductNumberFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetManuProductNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence]);
			this.fibLotNumber.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetManuLotNumberFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetManuLotNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence]);
		}

		/// <summary>
		/// Writes only the other-manufacturer text (upper-cased), the product number and the lot
		/// number from the current input text. The manufacturer element is left as it is.
		/// </summary>
		public void Keep(IModule module, int jointOccurrence, int componentOccurrence, int partOccurrence)
		{
			// For 2 joints each with 3 components each with a main stem and 6 moveable stems gives 42 parts
			int fieldElementOccurrence = 21 * (jointOccurrence - 1) + 7 * (componentOccurrence - 1) + partOccurrence;

			// Any exception is swallowed. Writes made before the failing one stay, and the
			// remaining writes are skipped.
			try 
			{ 
				module.Fields[cCJRR_Controller.GetManufacturerOtherFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence][eFieldValueKey.System] = this.fibManufacturerOther.Text.ToUpper(); 
				module.Fields[cCJRR_Controller.GetManuProductNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence][eFieldValueKey.System] = this.fibProductNumber.Text; 
				module.Fields[cCJRR_Controller.GetManuLotNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[fieldElementOccurrence][eFieldValueKey.System] = this.fibLotNumber.Text; 
			} 
			catch { }
		}

		/// <summary>
		/// Resets only the visible text. The field elements and the enabled state of the
		/// other-manufacturer input are left unchanged.
		/// </summary>
		public void Clear()
		{
			this.fibManufacturer.Text = "";
			this.lblManufacturerDesc.Text = "";
			this.fibManufacturerOther.Text = "";
			this.fibProductNumber.Text = "";
			this.fibLotNumber.Text = "";
		}
    /// <summary>
    /// Each group of three keys focuses one input box, and an unlisted key does nothing. Select
    /// runs before Focus on the input that the key picks.
    /// </summary>
    public void Navigate(string fieldKey)  
    {
      switch (fieldKey)  
      {
        case "FK12958":
        case "FK22958":
        case "FK32958":
          fibManufacturer.Select();
          fibManufacturer.Focus();
          break;
        case "FK12959":
        case "FK22959":
        case "FK32959":
          fibManufacturerOther.Select();
          fibManufacturerOther.Focus();
          break;
        case "FK12960":
        case "FK22960":
        case "FK32960":
          fibProductNumber.Select();
          fibProductNumber.Focus();
          break;
        case "FK12961":
        case "FK22961":
        case "FK32961":
          fibLotNumber.Select();
          fibLotNumber.Focus();
          break;
      }
    }
    public void UpdateLookUpDescription(IFieldElement fieldElement)
    {
			this.lblManufacturerDesc.Text = fieldElement[eFieldValueKey.System];
    }
    
    /// <summary>
    /// The comparison is exact and case-sensitive, so only "OTH" enables the other-manufacturer
    /// input. Any other code empties its text and disables it; its field element changes only when
    /// Keep next runs.
    /// </summary>
    private void CheckOtherField()
		{
			if (this.fibManufacturer.Text == "OTH")
				this.fibManufacturerOther.Enabled = true;
			else
			{
				this.fibManufacturerOther.Text = "";
				this.fibManufacturerOther.Enabled = false;
			}
		}

		/// <summary>
		/// The lookup is raised before the check, so any change that a lookup handler makes to the
		/// manufacturer text is seen when the other-manufacturer input is enabled or disabled.
		/// </summary>
		private void fibManufacturer_ExecuteF2(bool f2, string criteria)
		{
			OnExecuteLookUp(f2, criteria);
			CheckOtherField();
		}

		private void fibManufacturer_GotFocus(object sender, System.EventArgs e)
		{
			OnCJRRFieldChange(this.fibManufacturer);
		}

		void fibManufacturer_LostFocus(object sender, System.EventArgs e)
		{
			// A lookup runs only when the typed text differs from the stored System value, with f2
			// false and the text as criteria. The other-manufacturer check runs in every case.
			if (this.fibManufacturer.FieldElement[eFieldValueKey.System] != this.fibManufacturer.Text)
				OnExecuteLookUp(false, this.fibManufacturer.Text);
			CheckOtherField();
		}

		private void fibManufacturerOther_ExecuteF2(bool f2, string criteria)
		{
			// F2 stores the text and raises the change with navigate true, even when the text is
			// unchanged.
			this.fibManufacturerOther.Text = this.fibManufacturerOther.Text.ToUpper();
			this.fibManufacturerOther.FieldElement[eFieldValueKey.System] = this.fibManufacturerOther.Text;
			OnCJRRFieldValueChange(this.fibManufacturerOther, true);
		}

		private void fibManufacturerOther_GotFocus(object sender, System.EventArgs e)
		{
			OnCJRRFieldChange(this.fibManufacturerOther);
		}

		void fibManufacturerOther_LostFocus(object sender, System.EventArgs e)
		{
			// The comparison uses the text as typed, before it is upper-cased. For example, typing
			// "abc" over a stored "ABC" counts as a change: the text becomes "ABC", is stored, and
			// the event is still raised.
			if (this.fibManufacturerOther.FieldElement[eFieldValueKey.System] != this.fibManufacturerOther.Text)
			{
				this.fibManufacturerOther.Text = this.fibManufacturerOther.Text.ToUpper();
				this.fibManufacturerOther.FieldElement[eFieldValueKey.System] = this.fibManufacturerOther.Text;
				OnCJRRFieldValueChange(this.fibManufacturerOther, false);
			}
		}

		private void fibProductNumber_ExecuteF2(bool f2, string criteria)
		{
			// Unlike the other-manufacturer input, the product number is stored exactly as typed,
			// with no change of case.
			this.fibProductNumber.FieldElement[eFieldValueKey.System] = this.fibProductNumber.Text;
			OnCJRRFieldValueChange(this.fibProductNumber, true);
		}

		private void fibProductNumber_GotFocus(object sender, System.EventArgs e)
		{
			OnCJRRFieldChange(this.fibProductNumber);
		}

		void fibProductNumber_LostFocus(object sender, System.EventArgs e)
		{
			// Leaving the input stores the text and raises the event only when it differs from the
			// stored value, so tabbing through without editing raises nothing.
			if (this.fibProductNumber.FieldElement[eFieldValueKey.System] != this.fibProductNumber.Text)
			{
				this.fibProductNumber.FieldElement[eFieldValueKey.System] = this.fibProductNumber.Text;
				OnCJRRFieldValueChange(this.fibProductNumber, false);
			}
		}

		private void fibLotNumber_ExecuteF2(bool f2, string criteria)
		{
			this.fibLotNumber.FieldElement[eFieldValueKey.System] = this.fibLotNumber.Text;
			OnCJRRFieldValueChange(this.fibLotNumber, true);
		}

		private void fibLotNumber_GotFocus(object sender, System.EventArgs e)
		{
			OnCJRRFieldChange(this.fibLotNumber);
		}

		void fibLotNumber_LostFocus(object sender, System.EventArgs e)
		{
			if (this.fibLotNumber.FieldElement[eFieldValueKey.System] != this.fibLotNumber.Text)
			{
				this.fibLotNumber.FieldElement[eFieldValueKey.System] = this.fibLotNumber.Text;
				OnCJRRFieldValueChange(this.fibLotNumber, false);
			}
		}

		/// <summary>
		/// The event carries the input's bound element, not the input itself, so subscribers see
		/// only which record gained focus.
		/// </summary>
		private void OnCJRRFieldChange(FieldInputBox fieldInputBox)
		{
			if (this.CJRRFieldChange != null)
				this.CJRRFieldChange(fieldInputBox.FieldElement);
		}

		private void OnCJRRFieldValueChange(FieldInputBox fieldInputBox, bool navigate)
		{
			if (this.CJRRFieldValueChange != null)
				this.CJRRFieldValueChange(fieldInputBox.FieldElement, navigate);
		}

		/// <summary>
		/// The lookup always names the manufacturer input, its field and its element, because only
		/// that input's handlers call this method.
		/// </summary>
		private void OnExecuteLookUp(bool f2, string criteria)
		{
			if (this.ExecuteLookUp != null)
				this.ExecuteLookUp(this.fibManufacturer, this.fibManufacturer.Field, this.fibManufacturer.FieldElement, f2, criteria);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The other-manufacturer input starts disabled, and its ShowFieldHeader
		/// and NotGrid values here are overridden by the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLotNumber = new Label();
			this.lblProductNumber = new Label();
			this.lblManufacturerOther = new Label();
			this.lblManufacturer = new Label();
			this.fibLotNumber = new FieldInputBox();
			this.fibProductNumber = new FieldInputBox();
			this.fibManufacturerOther = new FieldInputBox();
			this.fibManufacturer = new FieldInputBox();
			this.lblManufacturerDesc = new Label();
			this.SuspendLayout();

			this.lblLotNumber.AutoSize = true;
			this.lblLotNumber.Location = new Point(2, 93);
			this.lblLotNumber.Margin = new Padding(2, 0, 2, 0);
			this.lblLotNumber.Name = "lblLotNumber";
			this.lblLotNumber.Size = new Size(62, 13);
			this.lblLotNumber.TabIndex = 6;
			this.lblLotNumber.Text = "Lot Number";

			this.lblProductNumber.AutoSize = true;
			this.lblProductNumber.Location = new Point(0, 63);
			this.lblProductNumber.Margin = new Padding(2, 0, 2, 0);
			this.lblProductNumber.Name = "lblProductNumber";
			this.lblProductNumber.Size = new Size(84, 13);
			this.lblProductNumber.TabIndex = 4;
			this.lblProductNumber.Text = "Product Number";

			this.lblManufacturerOther.AutoSize = true;
			this.lblManufacturerOther.Location = new Point(0, 35);
			this.lblManufacturerOther.Margin = new Padding(2, 0, 2, 0);
			this.lblManufacturerOther.Name = "lblManufacturerOther";
			this.lblManufacturerOther.Size = new Size(99, 13);
			this.lblManufacturerOther.TabIndex = 2;
			this.lblManufacturerOther.Text = "Manufacturer Other";

			this.lblManufacturer.AutoSize = true;
			this.lblManufacturer.Location = new Point(0, 10);
			this.lblManufacturer.Margin = new Padding(2, 0, 2, 0);
			this.lblManufacturer.Name = "lblManufacturer";
			this.lblManufacturer.Size = new Size(70, 13);
			this.lblManufacturer.TabIndex = 0;
			this.lblManufacturer.Text = "Manufacturer";

			this.fibLotNumber.FakeText = null;
			this.fibLotNumber.Location = new Point(106, 88);
			this.fibLotNumber.Margin = new Padding(4, 5, 4, 5);
			this.fibLotNumber.Name = "fibLotNumber";
			this.fibLotNumber.NotGrid = false;
			this.fibLotNumber.ShowFieldHeader = true;
			this.fibLotNumber.Size = new Size(260, 23);
			this.fibLotNumber.TabIndex = 7;
			this.fibLotNumber.UnLock = true;

			this.fibProductNumber.FakeText = null;
			this.fibProductNumber.Location = new Point(106, 59);
			this.fibProductNumber.Margin = new Padding(4, 5, 4, 5);
			this.fibProductNumber.Name = "fibProductNumber";
			this.fibProductNumber.NotGrid = false;
			this.fibProductNumber.ShowFieldHeader = true;
			this.fibProductNumber.Size = new Size(260, 23);
			this.fibProductNumber.TabIndex = 5;
			this.fibProductNumber.UnLock = true;

			this.fibManufacturerOther.Enabled = false;
			this.fibManufacturerOther.FakeText = null;
			this.fibManufacturerOther.Location = new Point(106, 30);
			this.fibManufacturerOther.Margin = new Padding(4, 5, 4, 5);
			this.fibManufacturerOther.Name = "fibManufacturerOther";
			this.fibManufacturerOther.NotGrid = false;
			this.fibManufacturerOther.ShowFieldHeader = true;
			this.fibManufacturerOther.Size = new Size(260, 23);
			this.fibManufacturerOther.TabIndex = 3;
			this.fibManufacturerOther.UnLock = true;

			this.fibManufacturer.FakeText = null;
			this.fibManufacturer.Location = new Point(106, 5);
			this.fibManufacturer.Margin = new Padding(4, 5, 4, 5);
			this.fibManufacturer.Name = "fibManufacturer";
			this.fibManufacturer.NotGrid = false;
			this.fibManufacturer.ShowFieldHeader = true;
			this.fibManufacturer.Size = new Size(39, 23);
			this.fibManufacturer.TabIndex = 1;
			this.fibManufacturer.UnLock = true;

			this.lblManufacturerDesc.AutoSize = true;
			this.lblManufacturerDesc.Location = new Point(151, 10);
			this.lblManufacturerDesc.Margin = new Padding(2, 0, 2, 0);
			this.lblManufacturerDesc.Name = "lblManufacturerDesc";
			this.lblManufacturerDesc.Size = new Size(124, 13);
			this.lblManufacturerDesc.TabIndex = 8;
			this.lblManufacturerDesc.Text = "Manufacturer Descripton";

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblManufacturerDesc);
			this.Controls.Add(this.fibLotNumber);
			this.Controls.Add(this.fibProductNumber);
			this.Controls.Add(this.fibManufacturerOther);
			this.Controls.Add(this.fibManufacturer);
			this.Controls.Add(this.lblLotNumber);
			this.Controls.Add(this.lblProductNumber);
			this.Controls.Add(this.lblManufacturerOther);
			this.Controls.Add(this.lblManufacturer);
			this.Margin = new Padding(2, 3, 2, 3);
			this.Name = "CJRRPart";
			this.Size = new Size(374, 115);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
