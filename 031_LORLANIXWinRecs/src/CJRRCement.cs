/*
 * A user control edits four fields of one joint in a module: a cement code chosen by lookup and
 * shown with its description, a free-text "other" cement, a product number and a lot number. Build
 * binds each input box to the field element for the given joint occurrence, with field keys chosen
 * by module type. Keep copies the edited text back into those elements' System values. Focus on
 * any box raises CJRRFieldChange. F2 or leaving the cement box raises ExecuteLookUp, while the
 * other three boxes set their Display value and raise CJRRFieldValueChange. The other-cement box
 * is enabled only while the cement code is "OTH".
 */
using System;
using System.Data;
using System.Windows.Forms;

using LORLANIX.Utility;

using LORLANIX.ClassInterfaces;
using LORLANIX.ModuleManagement;
using Formatting = System.Xml.Formatting;
namespace LORLANIX.WinRecs
{
	public partial class CJRRCement : UserControl
	{
		#region Events...

		public event CJRRFieldChangeEvent CJRRFieldChange;
		public event CJRRFieldValueChangeEvent CJRRFieldValueChange;
		public event ExecuteLookUpEvent ExecuteLookUp;

		#endregion

		/// <summary>
		/// These settings must follow InitializeComponent, because that call creates the boxes and
		/// sets the designer values (header shown, NotGrid false) that these lines override.
		/// </summary>
		public CJRRCement()
		{
			InitializeComponent();

			ShowF2 = false;
			fibCement.ShowFieldHeader = false;
			fibCement.NotGrid = true;
			fibCementOther.ShowFieldHeader = false;
			fibCementOther.NotGrid = true;
			fibProductNumber.ShowFieldHeader = false;
			fibProductNumber.NotGrid = true;
			fibLotNumber.ShowFieldHeader = false;
			fibLotNumber.NotGrid = true;

			fibCement.ExecuteF2 += new ExecuteF2Event(fibCement_ExecuteF2);
			fibCement.GotFocus += new EventHandler(fibCement_GotFocus);
			fibCement.LostFocus += new EventHandler(fibCement_LostFocus);

			fibCementOther.ExecuteF2 += new ExecuteF2Event(fibCementOther_ExecuteF2);
			fibCementOther.GotFocus += new EventHandler(fibCementOther_GotFocus);
			fibCementOther.LostFocus += new EventHandler(fibCementOther_LostFocus);

			fibProductNumber.ExecuteF2 += new ExecuteF2Event(fibProductNumber_ExecuteF2);
			fibProductNumber.GotFocus += new EventHandler(fibProductNumber_GotFocus);
			fibProductNumber.LostFocus += new EventHandler(fibProductNumber_LostFocus);

			fibLotNumber.ExecuteF2 += new ExecuteF2Event(fibLotNumber_ExecuteF2);
			fibLotNumber.GotFocus += new EventHandler(fibLotNumber_GotFocus);
			fibLotNumber.LostFocus += new EventHandler(fibLotNumber_LostFocus);
		}

		#region Properties...

		/// <summary>
		/// This is true only while fibCement_ExecuteF2 runs, so a LostFocus raised during an F2
		/// lookup does not start a second lookup.
		/// </summary>
		bool ShowF2 { get; set; }

		#endregion

		#region Methods...

		/// <summary>
		/// Each field is found by a cCJRR_Controller key for this module type, and
		/// jointOccurrenceNumber indexes that field's elements, so it must be a valid index. The
		/// description label starts from the cement element's System value.
		/// </summary>
		public void Build(ICoreController coreController, IModule module, int jointOccurrenceNumber)
		{
			fibCement.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetCementFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetCementFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber]);
			lblCementDesc.Text = module.Fields[cCJRR_Controller.GetCementFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber][eFieldValueKey.System];

			fibCementOther.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetCementOtherFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetCementOtherFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber]);

			fibProductNumber.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetCementProductNumberFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetCementProductNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber]);

			fibLotNumber.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetCementLotNumberFieldKey(module.ModuleElement.ModuleType)], module.Fields[cCJRR_Controller.GetCementLotNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber]);
		}

		/// <summary>
		/// The other-cement text is saved in upper case, while product and lot numbers are stored
		/// as typed. The cement code is not written here.
		/// </summary>
		public void Keep(IModule module, int jointOccurrenceNumber)
		{
			module.Fields[cCJRR_Controller.GetCementOtherFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber][eFieldValueKey.System] = fibCementOther.Text.ToUpper();
			module.Fields[cCJRR_Controller.GetCementProductNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber][eFieldValueKey.System] = fibProductNumber.Text;
			module.Fields[cCJRR_Controller.GetCementLotNumberFieldKey(module.ModuleElement.ModuleType)].FieldElements[jointOccurrenceNumber][eFieldValueKey.System] = fibLotNumber.Text;
		}

		/// <summary>
		/// Only the displayed text is reset; the bound field elements keep their values.
		/// </summary>
		public void Clear()
		{
			fibCement.Text = "";
			lblCementDesc.Text = "";
			fibCementOther.Text = "";
			fibProductNumber.Text = "";
			fibLotNumber.Text = "";
		}

		/// <summary>
		/// Three field keys map to each box, and a key not listed here leaves focus where it is.
		/// </summary>
		public void Navigate(string fieldKey)
		{
			switch (fieldKey)
			{
				case "FK12906":
				case "FK22906":
				case "FK32906":
					fibCement.Select();
					fibCement.Focus();
					break;
				case "FK12907":
				case "FK22907":
				case "FK32907":
					fibCementOther.Select();
					fibCementOther.Focus();
					break;
				case "FK12908":
				case "FK22908":
				case "FK32908":
					fibProductNumber.Select();
					fibProductNumber.Focus();
					break;
				case "FK12909":
				case "FK22909":
				case "FK32909":
					fibLotNumber.Select();
					fibLotNumber.Focus();
					break;
			}
		}

		/// <summary>
		/// The label shows the System value of the element passed in, for example a lookup result.
		/// </summary>
		public void UpdateLookUpDescription(IFieldElement fieldElement)
		{
			lblCementDesc.Text = fieldElement[eFieldValueKey.System];
		}

		/// <summary>
		/// The comparison is exact and case-sensitive, so "OTH" enables the other box, but "oth",
		/// an empty string or any other code clears it and disables it.
		/// </summary>
		private void CheckOtherField()
		{
			if (fibCement.Text == "OTH")
				fibCementOther.Enabled = true;
			else
			{
				fibCementOther.Text = "";
				fibCementOther.Enabled = false;
			}
		}

		private void OnCJRRFieldChange(FieldInputBox fieldInputBox)
		{
			if (CJRRFieldChange != null)
				CJRRFieldChange(fieldInputBox.FieldElement);
		}

		/// <summary>
		/// The F2 handlers pass navigate as true and the LostFocus handlers pass false.
		/// </summary>
		private void OnCJRRFieldValueChange(FieldInputBox fieldInputBox, bool navigate)
		{
			if (CJRRFieldValueChange != null)
				CJRRFieldValueChange(fieldInputBox.FieldElement, navigate);
		}

		/// <summary>
		/// This always passes the cement box, its field and its element, so lookups here apply only
		/// to the cement code.
		/// </summary>
		private void OnExecuteLookUp(bool f2, string criteria)
		{
			if (ExecuteLookUp != null)
				ExecuteLookUp(fibCement, fibCement.Field, fibCement.FieldElement, f2, criteria);
		}

		#endregion

		#region Event Handlers...

		/// <summary>
		/// ShowF2 stays set through the lookup and CheckOtherField, then is cleared, so
		/// fibCement_LostFocus skips its own lookup while this runs.
		/// </summary>
		private void fibCement_ExecuteF2(bool f2, string criteria)
		{
			ShowF2 = true;
			OnExecuteLookUp(f2, criteria);
			CheckOtherField();
			ShowF2 = false;
		}

		private void fibCement_GotFocus(object sender, EventArgs e)
		{
			OnCJRRFieldChange(fibCement);
		}

		/// <summary>
		/// A lookup runs only when the typed text differs from the stored System value and no F2
		/// lookup is in progress, while CheckOtherField runs in every case.
		/// </summary>
		private void fibCement_LostFocus(object sender, EventArgs e)
		{
			if (!ShowF2 && fibCement.FieldElement[eFieldValueKey.System] != fibCement.Text)
				OnExecuteLookUp(false, fibCement.Text);
			CheckOtherField();
		}

		/// <summary>
		/// F2 upper-cases the text, copies it into Display and reports the change with navigate set
		/// to true.
		/// </summary>
		private void fibCementOther_ExecuteF2(bool f2, string criteria)
		{
			fibCementOther.Text = fibCementOther.Text.ToUpper();
			fibCementOther.FieldElement[eFieldValueKey.Display] = fibCementOther.Text;
			OnCJRRFieldValueChange(fibCementOther, true);
		}

		private void fibCementOther_GotFocus(object sender, EventArgs e)
		{
			OnCJRRFieldChange(fibCementOther);
		}

		/// <summary>
		/// The check happens before upper-casing, so typing "abc" over a stored "ABC" still counts
		/// as a change and raises the event.
		/// </summary>
		private void fibCementOther_LostFocus(object sender, EventArgs e)
		{
			if (fibCementOther.FieldElement[eFieldValueKey.System] != fibCementOther.Text)
			{
				fibCementOther.Text = fibCementOther.Text.ToUpper();
				fibCementOther.FieldElement[eFieldValueKey.Display] = fibCementOther.Text;
				OnCJRRFieldValueChange(fibCementOther, false);
			}
		}
		/// <summary>
		/// F2 copies the text unchanged into Display and reports the change with navigate set to
		/// true.
		/// </summary>
		private void fibProductNumber_ExecuteF2(bool f2, string criteria)
		{
			fibProductNumber.FieldElement[eFieldValueKey.Display] = fibProductNumber.Text;
			OnCJRRFieldValueChange(fibProductNumber, true);
		}

		private void fibProductNumber_GotFocus(object sender, EventArgs e)
		{
			OnCJRRFieldChange(fibProductNumber);
		}

		/// <summary>
		/// The change is reported only when the text differs from the stored System value.
		/// </summary>
		private void fibProductNumber_LostFocus(object sender, EventArgs e)
		{
			if (fibProductNumber.FieldElement[eFieldValueKey.System] != fibProductNumber.Text)
			{
				fibProductNumber.FieldElement[eFieldValueKey.Display] = fibProductNumber.Text;
				OnCJRRFieldValueChange(fibProductNumber, false);
			}
		}
		private void fibLotNumber_ExecuteF2(bool f2, string criteria)
		{
			fibLotNumber.FieldElement[eFieldValueKey.Display] = fibLotNumber.Text;
			OnCJRRFieldValueChange(fibLotNumber, true);
		}

		private void fibLotNumber_GotFocus(object sender, EventArgs e)
		{
			OnCJRRFieldChange(fibLotNumber);
		}

		/// <summary>
		/// This matches the product-number check: the change is reported only when the text differs
		/// from System.
		/// </summary>
		private void fibLotNumber_LostFocus(object sender, EventArgs e)
		{
			if (fibLotNumber.FieldElement[eFieldValueKey.System] != fibLotNumber.Text)
			{
				fibLotNumber.FieldElement[eFieldValueKey.Display] = fibLotNumber.Text;
				OnCJRRFieldValueChange(fibLotNumber, false);
			}
		}

		#endregion
	}
}
