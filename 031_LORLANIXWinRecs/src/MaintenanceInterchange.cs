/*
 * Edits a list of interface-in values for a maintenance record, using one text box above a
 * multi-row grid. The grid raises an occurrence-select event carrying an action and an occurrence
 * number. The handler routes that event to insert, edit, keep, cancel or remove, and these copy
 * the "InterchangeIn" value between the grid field collection and the text box. OccurrenceNumber
 * holds the row open for editing, and the text box is enabled only while a row is open. Build must
 * run before any grid action, because every path reads MaintenanceMultipleGridFields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LORLANIX.ClassInterfaces;
using System.Windows.Forms;
using LORLANIX.WinRecs.EditEngineControls;

namespace LORLANIX.WinRecs
    {
	public class MaintenanceInterchange : System.Windows.Forms.UserControl
		{
		 #region components

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel pnlFields;
		private System.Windows.Forms.Label lblValue;
		private MaintenanceInputBox mibValue;
		private MaintenanceMultipleGrid maintenanceMultipleGrid1;

		 #endregion components

		/// <summary>
		/// Raised with no arguments whenever a kept or removed value changes the grid field
		/// collection.
		/// </summary>
		public event MaintenanceMultipleListChangedEvent MaintenanceMultipleListChanged;

		public MaintenanceInterchange()
			{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Typing in the box only sets IsUpdated, while grid row actions arrive through the
			// second handler.
			mibValue.MaintenanceInputValueChanged += new MaintenanceInputValueChangedEvent(MaintenanceInputValueChanged_EventHandler);
			maintenanceMultipleGrid1.MaintenanceMultipleOccurrenceSelect += new MaintenanceMultipleOccurrenceSelectEvent(maintenanceMultipleGrid1_MaintenanceMultipleOccurrenceSelect);
			}

		/// <summary>
		/// The two-argument Build leaves this null, and only the one-argument Build sets it, so
		/// KeepRow runs its duplicate checks only after that overload.
		/// </summary>
		private IMaintenanceElements MaintenanceElements{ get; set; }

		private cMaintenanceMultipleGridFields MaintenanceMultipleGridFields{get;set;}

		/// <summary>
		/// Occurrence open in the editor; values below 1 mean no row is open, and RemoveValues
		/// resets it to 0.
		/// </summary>
		private int OccurrenceNumber{get;set;}

		/// <summary>
		/// Set true by any edit in the text box and false by Build. It is separate from
		/// MaintenanceMultipleGridFields.IsUpdated, which only kept or removed values set.
		/// </summary>
		public bool IsUpdated{get; private set;}

		private void InsertRow(int occurrenceNumber)
			{
			 OccurrenceNumber = occurrenceNumber;
			 // Each field's value collection gets a new entry before FillValues reads the
			 // InterchangeIn value at this occurrence number.
			 foreach(cMaintenanceMultipleGridField managerField in MaintenanceMultipleGridFields)
				  managerField.MaintenanceMultipleGridFieldValues.New();
			 FillValues();
			 maintenanceMultipleGrid1.InsertRow(MaintenanceMultipleGridFields,occurrenceNumber);
			 // FillValues locks the box, so unlocking has to come after it here and in EditRow.
			 UnLock(true);
			}

		private void EditRow(int occurrenceNumber)
			{
			 OccurrenceNumber = occurrenceNumber;
			 FillValues();
			 maintenanceMultipleGrid1.EditRow(occurrenceNumber);
			 UnLock(true);
			}

		private void KeepRow()
			{
				// When MaintenanceElements is null, both duplicate checks are skipped and the text
				// goes straight to KeepValues.
				if (MaintenanceElements!=null){
					var workArea = this.MaintenanceElements.MaintenanceWorkAreaTypeAttributes;
					var recordId = this.MaintenanceElements.RecordID;
					var inputText = mibValue.InputText;
					long[] hospLinks = null;
					// Only the selected hospital and regional links are passed, as their record
					// IDs, and a missing link list stays null.
					if(MaintenanceElements.HospitalLinks!=null)
					hospLinks = MaintenanceElements.HospitalLinks.Where(l => l.IsSelected).Select(l => l.RecordID).ToArray();
					long[] regionLinks = null;
					if(MaintenanceElements.RegionalLinks!=null)
					 regionLinks = MaintenanceElements.RegionalLinks.Where(l => l.IsSelected).Select(l => l.RecordID).ToArray();
					if(cCheckInterchangeList.AlreadyExistsDatabase(recordId, workArea, inputText, hospLinks, regionLinks))
					{
						// On a duplicate the method returns before KeepValues, so the row stays
						// open with the typed text for correction.
						cShowMessageWindow.Execute(eMessageType.Critical, "This interface in value is already used by another look up code in this table");
						return;
					}
					if(cCheckInterchangeList.AlreadyExistsList(this.MaintenanceElements, inputText, OccurrenceNumber))
					{
						cShowMessageWindow.Execute(eMessageType.Critical, "This interface in value is already in the list");
						return;
					}
				}
				
			 if (KeepValues())
				 {
				 // Column settings are saved before the grid commits the row, and then
				 // RemoveValues clears and locks the editor.
				 maintenanceMultipleGrid1.KeepSettings();
				 maintenanceMultipleGrid1.KeepRow(MaintenanceMultipleGridFields,OccurrenceNumber);
				 RemoveValues();
				 }
			}

		private void CancelRow()
			{
			 // Cancel leaves the field values untouched, because only a changed value in
			 // KeepValues writes them.
			 maintenanceMultipleGrid1.CancelRow(MaintenanceMultipleGridFields,OccurrenceNumber);
			 RemoveValues();
			}

		private void RemoveRow(int occurrenceNumber)
			{
			 foreach(cMaintenanceMultipleGridField managerField in MaintenanceMultipleGridFields)
				  managerField.MaintenanceMultipleGridFieldValues.Remove(occurrenceNumber);
			 maintenanceMultipleGrid1.RemoveRow(occurrenceNumber);
			 RemoveValues();
			 // Removal always counts as a change and raises the list-changed event, even when no
			 // text was edited.
			 MaintenanceMultipleGridFields.IsUpdated = true;
			 OnMaintenanceInterchangeChanged();
			}

		private void FillValues()
			{
			 if (OccurrenceNumber<1)
				 return;
			 // Shows the stored System value rather than the Display value.
			 mibValue.InputText = MaintenanceMultipleGridFields["InterchangeIn"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System];
			 UnLock(false);
			}

		private bool KeepValues()
			{
			 // Writes only when the text differs, so keeping an unchanged row sets no flag and
			 // raises no event; System and Display both receive the same text.
			 if (MaintenanceMultipleGridFields["InterchangeIn"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] != mibValue.InputText)
				 {
				 MaintenanceMultipleGridFields["InterchangeIn"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.System] = mibValue.InputText;
				 MaintenanceMultipleGridFields["InterchangeIn"].MaintenanceMultipleGridFieldValues[OccurrenceNumber][eMaintenanceMultipleGridFieldValue.Display] = mibValue.InputText;
				 MaintenanceMultipleGridFields.IsUpdated = true;
				 OnMaintenanceInterchangeChanged();
				 }
			 return true;
			}

		private void RemoveValues()
			{
			 OccurrenceNumber = 0;
			 mibValue.InputText = "";
			 UnLock(false);
			} 
			  
		private void UnLock(bool unlock)
			{
			 mibValue.EnableControl(unlock);
			}

        public void Clear()
            {
            maintenanceMultipleGrid1.Clear();
            }

        public void Build(IMaintenanceElements maintenanceElements)
			{
			 // Uses the first field set in MaintenanceMultipleList. MaintenanceElements is
			 // assigned after the inner call because that call resets it to null.
			 Build(maintenanceElements,maintenanceElements.MaintenanceMultipleList[0]);
             MaintenanceElements = maintenanceElements;
			}

		public void Build(IMaintenanceElements maintenanceElements,cMaintenanceMultipleGridFields maintenanceGridFields)
			{
			 // The grid is cleared before the field sets are swapped, and RemoveValues then closes
			 // any open row so an old occurrence number cannot point into the new set.
			 Clear();
			 MaintenanceElements = null;
			 MaintenanceMultipleGridFields = maintenanceGridFields;
			 mibValue.Build(maintenanceElements.CoreController.CoreControlDetail,new cMaintenanceInputProperty(eMaintenanceInputDataType.String));
			 maintenanceMultipleGrid1.Build(maintenanceGridFields);
			 maintenanceMultipleGrid1.Fill(maintenanceGridFields);
			 RemoveValues();
			 IsUpdated = false;
			}

		public void Keep()
			{
			 maintenanceMultipleGrid1.KeepSettings();
			}

		public void EnableControl(bool enable)
			{
			 maintenanceMultipleGrid1.EnableControl(enable);
			 // Disabling also locks the text box, but enabling leaves it locked until a row is
			 // inserted or edited.
			 if (!enable)
				 UnLock(false);
			}

		public void EnableValue(bool enable)
			{
			}

		private void OnMaintenanceInterchangeChanged()
			{
			 if (MaintenanceMultipleListChanged!=null)
				 MaintenanceMultipleListChanged();
			}

		private void MaintenanceInputValueChanged_EventHandler(string value)
			{
			 IsUpdated = true;
			}

		private void maintenanceMultipleGrid1_MaintenanceMultipleOccurrenceSelect(eMaintenanceMultipleAction maintenanceMultipleAction, int occurrenceNumber)
			{
			 // Actions other than these five are ignored. Insert, Edit and Remove use the
			 // occurrence number sent by the grid, while Keep and Cancel use the one stored when
			 // the row was opened.
			 switch(maintenanceMultipleAction)
				{
				case eMaintenanceMultipleAction.Insert:
					 InsertRow(occurrenceNumber);
					 break;
				case eMaintenanceMultipleAction.Edit:
					 EditRow(occurrenceNumber);
					 break;
				case eMaintenanceMultipleAction.Keep:
					 KeepRow();
					 break;
				case eMaintenanceMultipleAction.Cancel:
					 CancelRow();
					 break;
				case eMaintenanceMultipleAction.Remove:
					 RemoveRow(occurrenceNumber);
					 break;
				}
			}

         #region Windows Form Designer generated code
		protected override void Dispose(bool disposing)
			{
			 if (disposing)
				 {
				 if (components != null)
					 {
					 components.Dispose();
					 }
				 }
			 base.Dispose(disposing);
			}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
			{
            pnlFields = new Panel();
            lblValue = new Label();
            mibValue = new MaintenanceInputBox();
            maintenanceMultipleGrid1 = new MaintenanceMultipleGrid();
            pnlFields.SuspendLayout();
            SuspendLayout();
            // 
            // pnlFields
            // 
            pnlFields.Controls.Add(lblValue);
            pnlFields.Controls.Add(mibValue);
            pnlFields.Dock = DockStyle.Top;
            pnlFields.Location = new System.Drawing.Point(0, 0);
            pnlFields.Name = "pnlFields";
            pnlFields.Size = new System.Drawing.Size(337, 32);
            pnlFields.TabIndex = 14;
            // 
            // lblValue
            // 
            lblValue.AutoSize = true;
            lblValue.Location = new System.Drawing.Point(5, 9);
            lblValue.Name = "lblValue";
            lblValue.Size = new System.Drawing.Size(61, 13);
            lblValue.TabIndex = 18;
            lblValue.Text = "Interface In";
            // 
            // mibValue
            // 
            mibValue.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right));
            mibValue.BackColor = System.Drawing.SystemColors.Window;
            mibValue.InputText = "";
            mibValue.Location = new System.Drawing.Point(70, 5);
            mibValue.MaintenanceInputProperty = null;
            mibValue.Name = "mibValue";
            mibValue.Size = new System.Drawing.Size(254, 20);
            mibValue.TabIndex = 17;
            mibValue.TagText = "";
            // 
            // maintenanceMultipleGrid1
            // 
            maintenanceMultipleGrid1.Dock = DockStyle.Fill;
            maintenanceMultipleGrid1.Location = new System.Drawing.Point(0, 32);
            maintenanceMultipleGrid1.Name = "maintenanceMultipleGrid1";
            maintenanceMultipleGrid1.Size = new System.Drawing.Size(337, 325);
            maintenanceMultipleGrid1.TabIndex = 15;
            // 
            // MaintenanceInterchange
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(maintenanceMultipleGrid1);
            Controls.Add(pnlFields);
            Name = "MaintenanceInterchange";
            Size = new System.Drawing.Size(337, 357);
            pnlFields.ResumeLayout(false);
            pnlFields.PerformLayout();
            ResumeLayout(false);

            }
         #endregion Windows Form Designer generated code

		}//end of class
	}//end of namespace
