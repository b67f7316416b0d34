/*
 * Shows a module's notes as rows in a grid, with the selected note's text in an editable box
 * beside it. The constructor stores the collaborators and wires events; Load restores layout and
 * calls Fill, which rebuilds the grid from Notes and shows the note at Occurrence. Occurrence is
 * the shared cursor into Notes: DoNew, DoDelete and SelectRow move it, and DoKeep copies the text
 * box back into Notes[Occurrence], so text must be kept before the cursor moves. On closing,
 * pending text is kept, new notes left empty are removed, and splitter and column widths are saved
 * to user settings keyed by ModuleID.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.WinRecs;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xceed.Grid;
using DataRow = Xceed.Grid.DataRow;
using Xceed.SmartUI.Controls.ToolBar;

namespace LORLANIX.WinRecs
{
    public partial class fNotes : Form
    {
        /// <summary>
        /// Cell positions within each grid row. They follow the order in which SetUpColumnsH adds
        /// columns and AddRowH fills cells, so all three must change together.
        /// </summary>
        private const int COL_RECORDID = 0;
        private const int COL_OCCURRENCE = 1;
        private const int COL_DATE_LOGGED = 2;
        private const int COL_TIME_LOGGED = 3;
        private const int COL_COMPLETED_BY = 4;
        private const int COL_LAST_MODIFIED_BY = 5;

        /// <summary>
        /// Occurrence ends at 0 here, but Load overwrites it in both of its branches before
        /// anything is shown.
        /// </summary>
        public fNotes(ICoreController coreController, IProfileElementLinks profileElementLinks, INotes notes, string moduleID, string title, string description, eRecordState recordState)
        {
            InitializeComponent();
            CoreController = coreController;
            ProfileElementLinks = profileElementLinks;
            Notes = notes;
            ModuleID = moduleID;
            Title = title;
            Description = description;
            RecordState = recordState;
            Occurrence = -1;

            Load += fNotes_Load;
            FormClosing += fNotes_FormClosing;
            KeyDown += fNotes_KeyDown;

            // Events

            tbNew.Click += tbNew_Click;
            tbUndo.Click += tbUndo_Click;
            tbDelete.Click += tbDelete_Click;
            tbHome.Click += tbHome_Click;

            // Row changes in the grid and clicks on the row template both go to one handler, which
            // filters by sender and argument type.
            gridControl.DataRowsChanged += gridControl_DataRowsSelected;
            dataRowTemplate.Click += gridControl_DataRowsSelected;
            wtxtNote.TextBoxArea.Enter += wtxtNote_Enter;
            wtxtNote.TextBoxArea.BringToFront();

            Occurrence = 0;
        }

        private ICoreController CoreController { get; set; }
        private IProfileElementLinks ProfileElementLinks { get; set; }
        private string ModuleID { get; set; }
        private string Title { get; set; }
        private string Description { get; set; }
        private eRecordState RecordState { get; set; }
        private INotes Notes { get; set; }
        private INote Note { get; set; }
        /// <summary>
        /// Occurrence number of the note in the text box; it indexes Notes directly in DoKeep,
        /// DoUndo, DoDelete and UpdateEditedNote.
        /// </summary>
        private int Occurrence { get; set; }

        /// <summary>
        /// Sizes below 8 are raised to 8, so 6 becomes 8 and 12 stays 12. One Font instance is
        /// shared by the grid and the text box, keeping their text the same size.
        /// </summary>
        public void SetFontSize(int font)
        {
            if (font < 8)
            {
                font = 8;
            }
            Font rFont = new Font(gridControl.Font.FontFamily, font, FontStyle.Regular);
            gridControl.Font = rFont;
            wtxtNote.Font = rFont;
        }

        /// <summary>
        /// Saves form placement, then the splitter position and column widths, under keys made of a
        /// name plus ModuleID so each module keeps its own layout. The early return covers the case
        /// where BuildGrid has not yet created columns, since Columns[1] to Columns[5] are indexed
        /// below.
        /// </summary>
        public void KeepSettings()
        {
            cScreenSettingsKeep.Execute(CoreController.CoreControlDetail.User, this);

            CoreController.CoreControlDetail.User.UserSettings["splitContainer1" + ModuleID] = splitContainer1.SplitterDistance.ToString();

            if (gridControl.Columns.Count == 0)
            {
                return;
            }

            // These literal indexes match the COL_ constants: 1 occurrence, 2 date, 3 time, 5 last
            // modified by. Only these widths are written; SetUpColumnsH reads the record ID and
            // completed-by keys too and gets its default of 150 when they are absent.
            CoreController.CoreControlDetail.User.UserSettings["NoteOccurrence" + ModuleID] = gridControl.Columns[1].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["NoteDateLogged" + ModuleID] = gridControl.Columns[2].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["NoteTimeLogged" + ModuleID] = gridControl.Columns[3].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["NoteLastModifiedBy" + ModuleID] = gridControl.Columns[5].Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["notesTool_Row" + ModuleID] = columnManagerRow1.Height.ToString();
            CoreController.CoreControlDetail.User.UserSettings["gridPanel1" + ModuleID] = splitContainer1.Panel1.Width.ToString();
            CoreController.CoreControlDetail.User.UserSettings["gridPanel2" + ModuleID] = splitContainer1.Panel2.Width.ToString();
        }

        /// <summary>
        /// Callers set Occurrence first; the whole grid is rebuilt, then the note at that
        /// occurrence is shown or the controls are hidden.
        /// </summary>
        private void Fill()
        {
            BuildGrid();
            ShowSelectedNote(Occurrence);
        }

        /// <summary>
        /// Close raises FormClosing, which calls DoKeep again; by then the stored note equals the
        /// trimmed text, so the second call only disables Undo.
        /// </summary>
        private void DoHome()
        {
            DoKeep();
            Close();
        }

        /// <summary>
        /// Current edits are kept before Occurrence changes. The new note is looked up as
        /// Notes.Count, so with three notes the new one is selected as occurrence 4; this relies on
        /// occurrence numbers running from 1 to Count.
        /// </summary>
        private void DoNew()
        {
            DoKeep();
            Notes.CreateOccurrence();
            Occurrence = Notes.Count;
            Fill();
            DisplayFormControls(true);
            wtxtNote.Focus();
        }

        private void DoKeep()
        {
            tbUndo.Enabled = false;
            // Only the text box is trimmed before comparing, so added trailing spaces alone do not
            // count as an edit and no date or user stamp is written.
            if (Notes[Occurrence] == null || Notes[Occurrence].Note == wtxtNote.TextBoxArea.Text.Trim())
            {
                // new notes with empty text boxes will be deleted at the end of the form closing event
                return;
            }
            UpdateEditedNote();
        }

        /// <summary>
        /// Does nothing when no note sits at Occurrence. On Yes, a note that is both new and
        /// updated is judged by currentNoteValue, the text captured when the box was entered: empty
        /// means the note held nothing when editing began, so it is removed; otherwise the box
        /// reverts to that captured text. Other notes revert to their stored text.
        /// </summary>
        private void DoUndo()
        {
            if (Notes[Occurrence] == null)
            {
                return;
            }

            switch (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you want to undo? Any note(s) entered will be lost."))
            {
                case eMessageResponse.Yes:
                    if (Notes[Occurrence].IsUpdated && Notes[Occurrence].IsNew)
                    {
                        // currentNoteValue stays null until the text box is first entered, and
                        // null does not equal "", so that case takes the else branch.
                        if (currentNoteValue == "")
                        {
                            Notes.DeleteOccurrence(Occurrence);
                            // With no notes left the box is cleared and both grid and box are
                            // hidden; otherwise the last occurrence is selected and the grid
                            // rebuilt.
                            if (Notes.Count == 0)
                            {
                                wtxtNote.TextBoxArea.Text = "";
                                DisplayFormControls(false);
                            }
                            else
                            {
                                Occurrence = Notes.Count;
                                Fill();
                            }
                        }
                        else
                        {
                            wtxtNote.TextBoxArea.Text = currentNoteValue;
                        }
                    }
                    else
                    {
                        // Reverts to the last kept text; anything typed since DoKeep last ran is
                        // discarded.
                        wtxtNote.TextBoxArea.Text = Notes[Occurrence].Note;
                    }
                    tbUndo.Enabled = false;
                    break;
                case eMessageResponse.NO:
                    wtxtNote.Focus();
                    break;
            }
            gridControl.Focus();
        }

        private void DoDelete()
        {
            // The occurrence comes from the grid's current row rather than from Occurrence, so the
            // highlighted row is the one deleted; a non-data current row gives 0.
            Occurrence = GetSelectedOccurrence();
            if (Notes[Occurrence] == null)
            {
                return;
            }

            if (cShowMessageWindow.Execute(eMessageType.Question, "Are you sure you want to delete this note?") == eMessageResponse.Yes)
            {
                // After deleting, the last remaining occurrence is selected, e.g. deleting one of
                // four notes selects occurrence 3.
                Notes.DeleteOccurrence(Occurrence);
                Occurrence = Notes.Count;
                Fill();
            }
        }

        /// <summary>
        /// Builds "Module Notes &lt;Title&gt; | &lt;mode&gt; | &lt;Description&gt;", with the mode
        /// label taken from string resources; a RecordState outside the three cases leaves nothing
        /// between the two separators.
        /// </summary>
        private void UpdateTitle()
        {
            StringBuilder ParentDescription = new StringBuilder();
            ParentDescription.Append("Module Notes ");
            ParentDescription.Append(Title);
            ParentDescription.Append(" | " );

            switch (RecordState)
            {
                case eRecordState.New:
                    ParentDescription.Append(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NewMode]);
                    break;
                case eRecordState.Edit:
                    ParentDescription.Append(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EditMode]);
                    break;
                case eRecordState.Read:
                    ParentDescription.Append(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.ReadMode]);
                    break;
            }
            ParentDescription.Append(" | ");
            ParentDescription.Append(Description);
            Text = ParentDescription.ToString();
        }

        /// <summary>
        /// Marks the note updated and stamps it with the current user's description and local time,
        /// using the same date and time patterns as BuildGrid, e.g. five past two in the afternoon
        /// is stored as "14:05".
        /// </summary>
        private void UpdateEditedNote()
        {
            Notes[Occurrence].IsUpdated = true;
            Notes[Occurrence].Note = wtxtNote.TextBoxArea.Text.Trim();
            Notes[Occurrence].UserDescription = CoreController.CoreControlDetail.User.UserProfile.UserDescription;
            Notes[Occurrence].NoteDate = DateTime.Now.ToString("yyyy/MM/dd");
            Notes[Occurrence].NoteTime = DateTime.Now.ToString("HH:mm");
        }

        private void ShowSelectedNote(int occurrence)
        {
            // An occurrence number of 0 is treated like a missing note, so the grid and text box
            // are hidden.
            if (Notes[occurrence] == null || Notes[occurrence].OccurrenceNumber == 0)
            {
                DisplayFormControls(false);
                return;
            }
            else
            {
                wtxtNote.TextBoxArea.Text = Notes[occurrence].Note;
                DisplayFormControls(true);
                tbUndo.Enabled = false; // reset by default, for the case that there might be
                // previously an active note already displayed and the control was enabled.
            }
        }

        private void ResetOccurrenceValue()
        {
            Occurrence = GetSelectedOccurrence();
        }

        /// <summary>
        /// The grid is rebuilt straight away so its rows match Notes after the removal.
        /// </summary>
        private void DeleteOccurrence(int occurrence)
        {
            Notes.DeleteOccurrence(occurrence);
            BuildGrid();
        }

        /// <summary>
        /// Removes notes created by DoNew that never got text; since DoKeep stores trimmed text,
        /// whitespace-only notes also count as empty. FormClosing calls this after DoKeep so the
        /// latest typing is judged.
        /// </summary>
        private void DeleteEmptyOccurrences()
        {
            foreach (INote note in Notes)
            {
                if (note.IsNew && note.Note.Length == 0)
                {
                    DeleteOccurrence(note.OccurrenceNumber);
                }
            }
        }

        /// <summary>
        /// Reads the hidden occurrence cell of the current row and parses it; returns 0 when the
        /// current row is not a data row, such as when no row is current.
        /// </summary>
        private int GetSelectedOccurrence()
        {
            int iSelectedOccurrence = 0;

            if (gridControl.CurrentRow is DataRow)
            {
                iSelectedOccurrence = cCommonMethods.ParseInteger(((DataRow)gridControl.CurrentRow).Cells[COL_OCCURRENCE].Value.ToString());
            }

            return iSelectedOccurrence;
        }

        /// <summary>
        /// Order matters: DoKeep saves into the previous Occurrence before it is replaced.
        /// Reversing these steps would write the old text into the newly selected note.
        /// </summary>
        private void SelectRow()
        {
            DoKeep();
            Occurrence = GetSelectedOccurrence();
            ShowSelectedNote(Occurrence);
        }

        /// <summary>
        /// Text box contents at the moment focus entered it, used by DoUndo to decide between
        /// reverting and removing a new note.
        /// </summary>
        private string currentNoteValue;
        private void wtxtNote_Enter(object sender, EventArgs e)
        {
            currentNoteValue = wtxtNote.TextBoxArea.Text;
            tbUndo.Enabled = true;   // force enable since we know that we are about to start entering data,
                                     // this is always initialized as false, but if they still have data in the grid from before
                                     // then they may not be able to save the note, so this fixes that.
        }

        private void DisplayFormControls(bool isActive)
        {
            // when no occurrence is displayed, both grid and form controls are hidden
            tbUndo.Enabled = isActive;
            tbDelete.Enabled = isActive;
            // Both the text box and the grid are hidden when isActive is false, and Undo and
            // Delete are enabled or disabled with them.
            wtxtNote.Visible = isActive;
            gridControl.Visible = isActive;
            gridControl.Focus();
        }

        private void ChangeRowHeight(int height)
        {
            // set the change row height flag, so when the procedure
            // cChangeGridRowHeight is called, it will generate the row height event
            // but the handler won't actually execute

            changingRowHeight = true;
            // ChangeRowHeight is itself called from the HeightChanged handler, so the flag also
            // stops that handler from recursing while heights are applied.
            cChangeGridRowHeight.Execute(gridControl, columnManagerRow1, height);
            changingRowHeight = false;
        }

        private bool changingRowHeight;


        /// <summary>
        /// Recreates all columns and rows from Notes on every call, applies the profile font size,
        /// restores the saved row height, writes settings back, and hides the record ID, occurrence
        /// and completed-by columns. changingRowHeight stays true throughout so height events
        /// raised while building are ignored.
        /// </summary>
        private void BuildGrid()
        {
            gridControl.DataRows.Clear();
            gridControl.Columns.Clear();

            var dfmDate = new System.Globalization.DateTimeFormatInfo {ShortDatePattern = "yyyy/MM/dd"};
            var dfmTime = new System.Globalization.DateTimeFormatInfo { ShortTimePattern = "HH:mm" };

            // A profile element link, when given, selects a link-specific font size; otherwise the
            // general profile font size is used.
            if (ProfileElementLinks != null)
            {
                SetFontSize(cCommonMethods.ParseInteger( CoreController.CoreControlDetail.Profile.GetProfileElement(ProfileElementLinks, eProfileElement.FontSize)));
            }
            else
            {
                SetFontSize(cCommonMethods.ParseInteger(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.FontSize)));
            }

            changingRowHeight = true;

            gridControl.RowSelectorPane.Visible = true;
            columnManagerRow1.AllowSort = true;
            columnManagerRow1.AllowColumnReorder = false;
            columnManagerRow1.ShowFixedColumnSplitter = ShowFixedColumnSplitter.WhenFixedColumnsExist; // was persisting this from design
            
            columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;

            SetUpColumnsH();
            
            // One row per note, in the order Notes enumerates them; values are written as strings,
            // so dates and times appear as stored.
            foreach (INote note in Notes)
            {
                AddRowH(note.RecordID.ToString(), note.OccurrenceNumber.ToString(), note.NoteDate, note.NoteTime, note.UserID.ToString(), note.UserDescription);
                columnManagerRow1.HeightChanged += gridControl_DataRow_HeightChanged;
            }          

            // Event Handling on gridControl
            foreach (DataRow row in gridControl.DataRows)
            {
                row.HeightChanged += gridControl_DataRow_HeightChanged;
            }
          
            foreach (DataCell dataCell in dataRowTemplate.Cells)
            {
                dataCell.Click += gridControl_DataRowsSelected;
            }

            // Row height comes from the "notesTool_Row" setting for this module, with 20 passed as
            // the default.
            ChangeRowHeight(cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["notesTool_Row" + ModuleID], 20));
            // Writing settings here stores the widths just applied, including any that fell back
            // to defaults.
            KeepSettings();
            gridControl.EndInit();

            changingRowHeight = false;
            // Hidden columns still hold their values; GetSelectedOccurrence reads the occurrence
            // cell.
            gridControl.Columns[COL_RECORDID].Visible = false;
            gridControl.Columns[COL_OCCURRENCE].Visible = false;
            gridControl.Columns[COL_COMPLETED_BY].Visible = false;
            groupByRow1.Visible = false;
        }

        /// <summary>
        /// Each width comes from a user setting named after the column plus ModuleID, defaulting to
        /// 150; a maxWidth of 0 leaves no maximum.
        /// </summary>
        private void SetUpColumnsH()
        {
            // Add the columns.
            AddColumnH("NoteRecordID", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RecordID], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["NoteRecordID" + ModuleID], 150));
            AddColumnH("NoteOccurrence", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoteOccurrence], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["NoteOccurrence" + ModuleID], 150));
            AddColumnH("NoteDateLogged", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoteDateLogged], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["NoteDateLogged" + ModuleID], 150));
            AddColumnH("NoteTimeLogged", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoteTimeLogged], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["NoteTimeLogged" + ModuleID], 150));
            AddColumnH("NoteCompletedBy", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.NoteCompletedBy], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["NoteCompletedBy" + ModuleID], 150));
            AddColumnH("NoteLastModifiedBy", CoreController.CoreControlDetail.StringResource[eStringResourceLabels.LastModifiedBy], 0, cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["NoteLastModifiedBy" + ModuleID], 150));
        }

        private void AddColumnH(string columnName, string title, int maxWidth, int colWidth)
        {
            // Columns are read-only with a minimum width of 20; a maxWidth above 0 caps the width.
            Column Col = new Column(columnName);
            Col.Title = title;
            Col.Tag = true;
            Col.Visible = true;
            Col.ReadOnly = true;
            Col.MinWidth = 20;
            if (maxWidth > 0)
            {
                Col.MaxWidth = maxWidth;
            }
            Col.Width = colWidth;
            Col.HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;
            Col.VerticalAlignment = Xceed.Grid.VerticalAlignment.Center;

            // Form design doesnt allow for disabling sorting or groupcolumnbys, but its necessary
            // so we set it here.
            Col.CanBeGrouped = false;
            Col.CanBeSorted = false;

            gridControl.Columns.Add(Col);
        }

        /// <summary>
        /// When a row is added to the grid, this is called
        /// </summary>
        /// <param name="recordID"></param>
        /// <param name="occurrence"></param>
        /// <param name="dateNoteLogged"></param>
        /// <param name="timeNoteLogged"></param>
        /// <param name="noteCompletedBy"></param>
        /// <param name="userDescription"></param>
        private void AddRowH(string recordID, string occurrence, string dateNoteLogged, string timeNoteLogged, string noteCompletedBy, string userDescription)
        {          
            // Build the new row using the name of the column.

            DataRow row = gridControl.DataRows.AddNew();
            // Cells are filled by position, matching the column order from SetUpColumnsH and the
            // COL_ constants.
            row.Cells[0].Value = recordID;
            row.Cells[1].Value = occurrence;
            row.Cells[2].Value = dateNoteLogged;
            row.Cells[3].Value = timeNoteLogged;
            row.Cells[4].Value = noteCompletedBy;
            row.Cells[5].Value = userDescription;         
            row.HeightChanged += gridControl_DataRow_HeightChanged;

            row.EndEdit();
        }

        /// <summary>
        /// Move Current Row up or down 
        /// </summary>
        /// <param name="verticalDirection"></param>
        private void MoveCurrentRow(VerticalDirection verticalDirection)
        {
            // Moves the current row, scrolls it into view, makes it the only selected row, then
            // SelectRow keeps the previous note's text and shows the new one.
            gridControl.MoveCurrentRow(verticalDirection);
            gridControl.CurrentRow.BringIntoView();
            gridControl.SelectedRows.Clear();
            gridControl.SelectedRows.Add(gridControl.CurrentRow);
            SelectRow();
        }

        #region Events
        private void fNotes_Load(object sender, EventArgs e)
        {
            // Restores form placement and the splitter position, which defaults to 200.
            cScreenSettingsSetup.Execute(CoreController.CoreControlDetail.User, this, 100, 100);
            splitContainer1.SplitterDistance = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["splitContainer1" + ModuleID], 200);
            UpdateTitle();
            // With no notes, occurrence 1 is looked up, finds no note, and the controls stay
            // hidden; otherwise the last note is shown, e.g. occurrence 5 of 5.
            if (Notes.Count == 0)
            {
                DisplayFormControls(false);
                Occurrence = 1;
                Fill();
            }
            else
            {
                Occurrence = Notes.Count;
                Fill();
            }
        }

        private void fNotes_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order: keep typed text, then remove new notes still empty, then save layout, so a
            // note typed into just before closing survives.
            DoKeep();
            DeleteEmptyOccurrences();
            KeepSettings();
        }

        private void gridControl_DataRow_HeightChanged(object sender, EventArgs e)
        {
            // if row heights are being set programatically (i.e. in the ChangeRowHeight sub)
            // we dont want to execute this procedure.

            if (changingRowHeight)
            {
                return;
            }
            Row r = null;
            if (sender is Row)
            {
                r = (Row)sender;
            }           

            if (r == null)
            {
                return;
            }
            ChangeRowHeight(r.Height);
        }

        private void fNotes_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so these keys reach the form before the focused control. F8 and
            // Escape both undo, and Up and Down are marked handled so the grid or text box does
            // not act on them too.
            switch (e.KeyCode)
            {
                case Keys.F5:
                    DoNew();
                    break;
                case Keys.F8:
                case Keys.Escape:
                    DoUndo();
                    break;
                case Keys.F9:
                    DoDelete();
                    break;
                case Keys.F10:
                    DoHome();
                    break;
                case Keys.Up:
                    MoveCurrentRow(VerticalDirection.Up);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    MoveCurrentRow(VerticalDirection.Down);
                    e.Handled = true;
                    break;
            }
        }
        #endregion

        #region Toolbar Clicks
        private void tbHome_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            DoHome();
        }

        private void tbNew_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            DoNew();
        }

        private void tbUndo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            DoUndo();
        }

        private void tbDelete_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            DoDelete();
        }

        private void gridControl_DataRowsSelected(object sender, EventArgs e)
        {
            // Acts only on cell clicks or on events whose arguments are exactly MouseEventArgs,
            // compared by type name; other row-change notifications are ignored, so programmatic
            // rebuilds do not trigger SelectRow.
            if (sender is Cell || e.GetType().ToString() == "System.Windows.Forms.MouseEventArgs")
            {
                SelectRow();
            }
        }
        #endregion
    }
}
