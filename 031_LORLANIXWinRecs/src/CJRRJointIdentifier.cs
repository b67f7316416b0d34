/*
 * Shows two radio buttons that choose joint 1 or joint 2 for one occurrence of a module's joint
 * field, and stores the choice in that element's System value as "1", "2" or an empty string.
 * Build loads the stored value into the buttons and must run first, because every handler reads
 * Module and JointOccurrenceNumber. Checking a button writes the value at once through Keep and
 * raises CJRRFieldValueChange with navigate false. Focusing either button raises CJRRFieldChange
 * with the same field element.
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
	/// Raised when an input gains focus, carrying the field element that input edits.
	/// </summary>
	public delegate void CJRRFieldChangeEvent(IFieldElement fieldElement);
	/// <summary>
	/// Raised after a value has been written to the element; in the shown code navigate is true
	/// when F2 stored it and false when focus loss or a radio check did.
	/// </summary>
	public delegate void CJRRFieldValueChangeEvent(IFieldElement fieldElement, bool navigate);
	
	public class CJRRJointIdentifier : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private RadioButton rbtnJoint1;
		private RadioButton rbtnJoint2;

		public event CJRRFieldChangeEvent CJRRFieldChange;
		public event CJRRFieldValueChangeEvent CJRRFieldValueChange;

		public CJRRJointIdentifier()
		{
			InitializeComponent();

            // Until Build supplies these, any focus or check event would dereference a null
            // Module.
            this.Module = null;
            this.JointOccurrenceNumber = 0;

			this.rbtnJoint1.GotFocus += new EventHandler(rbtnJoint_GotFocus);
			this.rbtnJoint2.GotFocus += new EventHandler(rbtnJoint_GotFocus);
			this.rbtnJoint1.CheckedChanged += new EventHandler(rbtnJoint1_CheckedChanged);
			this.rbtnJoint2.CheckedChanged += new EventHandler(rbtnJoint2_CheckedChanged);
		}

		private IModule Module { get; set; }

		/// <summary>
		/// Index into the joint field's FieldElements; it picks which joint record this control
		/// edits.
		/// </summary>
		private int JointOccurrenceNumber { get; set; }

		public void Build(IModule module, int jointOccurrenceNumber)
		{
            this.Module = module;
            this.JointOccurrenceNumber = jointOccurrenceNumber;

			// Both are cleared first, so a reused control shows no stale choice when the stored
			// value is neither 1 nor 2.
			this.rbtnJoint1.Checked = false;
			this.rbtnJoint2.Checked = false;

			// Only a parsed value of exactly 1 or 2 checks a button, and any other value leaves
			// both unchecked. Setting Checked to true fires rbtnJoint1_CheckedChanged or
			// rbtnJoint2_CheckedChanged, so loading a value also calls Keep and raises
			// CJRRFieldValueChange.
			if (cCommonMethods.ParseLong(module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber][eFieldValueKey.System]) == 1)
				this.rbtnJoint1.Checked = true;
			else if (cCommonMethods.ParseLong(module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber][eFieldValueKey.System]) == 2)
				this.rbtnJoint2.Checked = true;
		}

		public void Keep()
		{
			// Copies the buttons back into the element. When neither button is checked, the last
			// branch runs and stores an empty string.
			if (this.rbtnJoint1.Checked)
				this.Module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber][eFieldValueKey.System] = "1";
			else if (this.rbtnJoint2.Checked)
                this.Module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber][eFieldValueKey.System] = "2";
			else if (!this.rbtnJoint1.Checked || !this.rbtnJoint2.Checked)
                this.Module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber][eFieldValueKey.System] = "";
		}

		public void Clear()
		{
			this.rbtnJoint1.Checked = false;
			this.rbtnJoint2.Checked = false;
		}

		void rbtnJoint_GotFocus(object sender, EventArgs e)
		{
			OnCJRRFieldChange(this.Module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber]);
		}

		void rbtnJoint1_CheckedChanged(object sender, EventArgs e)
		{
			// Only the button that becomes checked acts. The other button is unchecked in the same
			// click, and its event is ignored, so each click stores the value and raises the event
			// once.
			if (this.rbtnJoint1.Checked)
			{
				this.Keep();
				OnCJRRFieldValueChange(this.Module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber], false);
			}
		}

		void rbtnJoint2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rbtnJoint2.Checked)
			{
				this.Keep();
				OnCJRRFieldValueChange(this.Module.Fields[cCJRR_Controller.GetJointFieldKey(this.Module.ModuleElement.ModuleType)].FieldElements[this.JointOccurrenceNumber], false);
			}
		}

		private void OnCJRRFieldChange(IFieldElement fieldElement)
		{
			if (this.CJRRFieldChange != null)
				this.CJRRFieldChange(fieldElement);
		}

		private void OnCJRRFieldValueChange(IFieldElement fieldElement, bool navigate)
		{
			if (this.CJRRFieldValueChange != null)
				this.CJRRFieldValueChange(fieldElement, navigate);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.rbtnJoint1 = new RadioButton();
			this.rbtnJoint2 = new RadioButton();
			this.SuspendLayout();

			this.rbtnJoint1.AutoSize = true;
			this.rbtnJoint1.Location = new Point(0, 0);
			this.rbtnJoint1.Name = "rbtnJoint1";
			this.rbtnJoint1.Size = new Size(76, 17);
			this.rbtnJoint1.TabIndex = 0;
			this.rbtnJoint1.TabStop = true;
			this.rbtnJoint1.Text = "Joint ID - 1";
			this.rbtnJoint1.UseVisualStyleBackColor = true;

			this.rbtnJoint2.AutoSize = true;
			this.rbtnJoint2.Location = new Point(0, 23);
			this.rbtnJoint2.Name = "rbtnJoint2";
			this.rbtnJoint2.Size = new Size(76, 17);
			this.rbtnJoint2.TabIndex = 1;
			this.rbtnJoint2.TabStop = true;
			this.rbtnJoint2.Text = "Joint ID - 2";
			this.rbtnJoint2.UseVisualStyleBackColor = true;

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.rbtnJoint2);
			this.Controls.Add(this.rbtnJoint1);
			this.Name = "CJRRJointIdentifier";
			this.Size = new Size(97, 44);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
