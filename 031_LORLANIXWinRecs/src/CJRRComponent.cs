/*
 * A user control edits one component code of a joint, a lookup field shown with its description.
 * Build stores the module, joint occurrence and component occurrence, then binds the box to the
 * field element chosen by module type and component occurrence. Focus raises CJRRFieldChange with
 * that element. F2, or leaving the box with changed text, raises ExecuteLookUp, and the caller can
 * show the result through UpdateLookUpDescription.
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
	public partial class CJRRComponent : UserControl
	{
		#region Events...

		public event CJRRFieldChangeEvent CJRRFieldChange;
		public event ExecuteLookUpEvent ExecuteLookUp;

		#endregion

		public CJRRComponent()
		{
			InitializeComponent();

			fibComponent.ShowFieldHeader = false;
			fibComponent.NotGrid = true;

			fibComponent.ExecuteF2 += new ExecuteF2Event(FieldInputBox_ExecuteF2);
			fibComponent.GotFocus += new EventHandler(fibComponent_GotFocus);
			fibComponent.LostFocus += new EventHandler(fibComponent_LostFocus);
		}

		#region Methods...

		/// <summary>
		/// Build sets these and fibComponent_GotFocus reads them, so Build must run before the box
		/// can take focus.
		/// </summary>
		private IModule Module { get; set; }
		private int JointOccurrenceNumber { get; set; }
		private int ComponentOccurrence { get; set; }

		public void Build(ICoreController coreController, IModule module, int jointOccurrenceNumber, int componentOccurrence)
		{
			Module = module;
			JointOccurrenceNumber = jointOccurrenceNumber;
			ComponentOccurrence = componentOccurrence;
			fibComponent.SetUpFieldInput(coreController.CoreControlDetail, module.Fields[cCJRR_Controller.GetComponentFieldKey(module.ModuleElement.ModuleType, componentOccurrence)], module.Fields[cCJRR_Controller.GetComponentFieldKey(module.ModuleElement.ModuleType, componentOccurrence)].FieldElements[jointOccurrenceNumber]);
			lblComponentDesc.Text = module.Fields[cCJRR_Controller.GetComponentFieldKey(module.ModuleElement.ModuleType, componentOccurrence)].FieldElements[jointOccurrenceNumber][eFieldValueKey.System];
		}

		public void UpdateLookUpDescription(IFieldElement fieldElement)
		{
			lblComponentDesc.Text = fieldElement[eFieldValueKey.System];
		}

		public void Clear()
		{
			fibComponent.Text = "";
			lblComponentDesc.Text = "";
		}

		private void OnCJRRFieldChange(IFieldElement fieldElement)
		{
			if (CJRRFieldChange != null)
				CJRRFieldChange(fieldElement);
		}

		private void OnExecuteLookUp(bool f2, string criteria)
		{
			if (ExecuteLookUp != null)
				ExecuteLookUp(fibComponent, fibComponent.Field, fibComponent.FieldElement, f2, criteria);
		}

		#endregion

		#region Event Handlers...

		/// <summary>
		/// F2 always forwards the lookup, with no check on whether the text has changed.
		/// </summary>
		private void FieldInputBox_ExecuteF2(bool f2, string criteria)
		{
			OnExecuteLookUp(f2, criteria);
		}

		private void fibComponent_GotFocus(object sender, EventArgs e)
		{
			OnCJRRFieldChange(Module.Fields[cCJRR_Controller.GetComponentFieldKey(Module.ModuleElement.ModuleType, ComponentOccurrence)].FieldElements[JointOccurrenceNumber]);
		}

		/// <summary>
		/// Leaving the box runs a lookup only when the typed text differs from the element's System
		/// value.
		/// </summary>
		private void fibComponent_LostFocus(object sender, EventArgs e)
		{
			if (fibComponent.FieldElement[eFieldValueKey.System] != fibComponent.Text)
				OnExecuteLookUp(false, fibComponent.Text);
		}

		#endregion
	}
}
