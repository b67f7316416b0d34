/*
 * Shows deleted NACRS records in a checkbox list so the user can recover or purge them through the
 * IPurgeRecoverType members. The constructor builds the designer list, then Fill fetches the rows
 * through cFecthDeleted_NACRS. It adds a blank checkbox column plus 22 data columns and one list
 * item per row, keeping the row's first two values as longs in the item's Tag. Recover and Purge
 * walk the list backward, act only on checked items whose status check passes, audit and run the
 * operation keyed by the second Tag value, and then remove the row. Clicking a header sorts by
 * that column, toggling direction on repeated clicks.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.WinRecs;

public class PurgeRecoverNACRS : UserControl, IPurgeRecoverType
{

    /// <summary>
    /// Disposed in Dispose only when it is not null.
    /// </summary>
    private IContainer? components;
    /// <summary>
    /// Created in InitializeComponent with checkboxes on, so an item's Checked state is what marks
    /// it for recover or purge; the null-forgiving uses below rely on InitializeComponent having
    /// run first.
    /// </summary>
    private ListView? lvRecords;

    public PurgeRecoverNACRS(ICoreController coreController)
    {
        // Must run before Fill and the event hookup, since both dereference lvRecords.
        InitializeComponent();

        CoreController = coreController;

        Count = 0;
        // -1 matches no real column index, so the first header click always takes the "new column,
        // ascending" branch.
        SortColumn = -1;

        Fill();

        lvRecords!.ColumnClick += new ColumnClickEventHandler(lvRecords_ColumnClick);
    }

    private ICoreController CoreController { get; set; }

    /// <summary>
    /// Number of rows fetched by Fill, shown in Title; Recover and Purge remove items but leave
    /// this value unchanged.
    /// </summary>
    private int Count { get; set; }
    private int SortColumn { get; set; }

    private void Fill()
    {
        // Only items are cleared here; CreateHeader then adds columns after any that already
        // exist.
        lvRecords!.Items.Clear();

        CreateHeader();

        // The data set is disposed when the using block ends; this is fine because each list item
        // keeps copied strings and longs rather than references to the rows.
        var dataSetFetchDeleted = cFecthDeleted_NACRS.Fetch(CoreController);
        using (dataSetFetchDeleted)
        {
            // Only the first table is read; with zero rows the list stays empty and Title reports
            // 0.
            Count = dataSetFetchDeleted.Tables[0].Rows.Count;
            foreach (DataRow dataRow in dataSetFetchDeleted.Tables[0].Rows)
            {
                AddRecordItem(dataRow);
            }
        }
    }
      
    /// <summary>
    /// Each data column's width comes from the user setting "PurgeNACRS_n", where n is the column
    /// index minus one, with the literal width passed as the fallback to cCheckUserSizeSetting. Any
    /// result below 5 is raised to 5 so a column cannot shrink out of reach; for example, a stored
    /// width of 2 becomes 5.
    /// </summary>
    private void CreateHeader()
    {
        // Blank, fixed 25-pixel leading column that sits over the item text and checkbox, so data
        // columns start at index 1.
        var header = lvRecords!.Columns.Add("", 25);
        header.AutoResize(ColumnHeaderAutoResizeStyle.None);

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSID], 50); // NACRSID
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_0"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblFacilityNumber], 50); // FAC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_1"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSVisitType], 50); // VT
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_2"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSVisitID], 100); // VISIT ID
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_3"], 100);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSVisitQualifiers], 200); // VQ
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_4"], 200);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSDateOfBirth], 100); // DOB
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_5"], 100);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSAgeCode], 50); // AC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_6"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSArrivalDate], 100); // AD
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_7"], 100);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSArrivalCode], 50); // AP
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_8"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSArrivalModeCode], 50); // AMC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_9"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSMaxWaitCode], 50); // MWC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_10"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSMaxWaitDate], 50); // MWD
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_11"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSMaxWaitTime], 100); // MWT
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_12"], 100);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSProvResultCode], 50); // PRC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_13"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSWaitingRoomCode], 50); // WRC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_14"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSGender], 50); // Gender
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_15"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSStandardFundingCode], 50); // SFC
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_16"], 50);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSCoderNumber], 200); // Coder
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_17"], 200);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSUpdateDate], 80); // UD
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_18"], 80);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSUpdateTime], 80); // UT
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_19"], 80);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSDelete], 200); // Delete
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_20"], 200);
        if (header.Width < 5)
            header.Width = 5;

        header = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSDeleteResponsePerson], 200); // RP
        header.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeNACRS_21"], 200);
        if (header.Width < 5)
            header.Width = 5;

        // Details view is what makes the columns and subitems visible.
        lvRecords.View = View.Details;
    }

    /// <summary>
    /// Row values map as dataRow[k+1] to SubItems[k]; SubItems[0] is the blank item text, so for
    /// example SubItems[2] (FAC) holds dataRow[3]. The Tag list holds dataRow[0] at index 0 and
    /// dataRow[1] at index 1. Recover and Purge key their status checks and operations on index 1.
    /// </summary>
    private void AddRecordItem(DataRow dataRow)
    {
        var listItem = lvRecords!.Items.Add("");
        listItem.SubItems.Add(dataRow[2].ToString()); // NID
        listItem.SubItems.Add(dataRow[3].ToString()); // FAC
        listItem.SubItems.Add(dataRow[4].ToString()); // VT
        listItem.SubItems.Add(dataRow[5].ToString()); // VID
        listItem.SubItems.Add(dataRow[6].ToString()); // VQ
        listItem.SubItems.Add(dataRow[7].ToString()); // DOB
        listItem.SubItems.Add(dataRow[8].ToString()); // AC
        listItem.SubItems.Add(dataRow[9].ToString()); // AD
        listItem.SubItems.Add(dataRow[10].ToString()); // AP
        listItem.SubItems.Add(dataRow[11].ToString()); // AMC
        listItem.SubItems.Add(dataRow[12].ToString()); // MWC
        listItem.SubItems.Add(dataRow[13].ToString()); // MWD
        listItem.SubItems.Add(dataRow[14].ToString()); // MWT
        listItem.SubItems.Add(dataRow[15].ToString()); // PRC
        listItem.SubItems.Add(dataRow[16].ToString()); // WRC
        listItem.SubItems.Add(dataRow[17].ToString()); // GEN
        listItem.SubItems.Add(dataRow[18].ToString()); // SFC
        listItem.SubItems.Add(dataRow[19].ToString()); // CN
        listItem.SubItems.Add(dataRow[20].ToString()); // UD
        listItem.SubItems.Add(dataRow[21].ToString()); // UT
        listItem.SubItems.Add(dataRow[22].ToString()); // PLF
        listItem.SubItems.Add(dataRow[23].ToString()); // RP

        // Items are recognised later by this Tag type; SelectCount, Recover and Purge all skip any
        // item whose Tag is not a List<long>.
        var tag = new List<long>();
        tag.Add(cCommonMethods.ParseLong(dataRow[0].ToString())); // PIN
        tag.Add(cCommonMethods.ParseLong(dataRow[1].ToString())); // UPDATE_PK

        listItem.Tag = tag;

        // Every row starts unchecked, so nothing is selected for recover or purge until the user
        // ticks it.
        listItem.Checked = false;
        
    }

    /// <summary>
    /// Counts checked items that carry a List&lt;long&gt; tag; this is the number selected, not the
    /// number that will pass the status checks in Recover or Purge.
    /// </summary>
    private int SelectCount()
    {
        int count = 0;

        for (int i = 0; i < lvRecords!.Items.Count; i++)
        {
            if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is List<long>)
                count++;
        }

        return count;
    }

    // IPurgeRecoverType Interface
    public string Title
    {
        get
        {
            // The heading, the count and " Records" are joined with no separator added between the
            // heading and the number.
            return CoreController.CoreControlDetail.StringResource[eStringResourceLabels.slblNACRSHeading] + Count.ToString() + " Records";
        }
    }

    public int RecoverCount
    {
        // RecoverCount and PurgeCount return the same selection count, since one checkbox set
        // serves both operations.
        get { return SelectCount(); }
    }

    public int PurgeCount
    {
        get { return SelectCount(); }
    }

    public void Recover()
    {
        // Iterating from the end lets RemoveAt(i) drop a row without shifting the indices still to
        // be visited.
        for (int i = lvRecords!.Items.Count - 1; i >= 0; i--)
        {
            if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is List<long> tag)
            {
                // If the status check fails, nothing is audited or recovered, and the row stays in
                // the list, still checked.
                if (cCheckRecoverStatus.Execute(tag[1]))  // PINUPDATEPK
                {
                    // The audit entry is written before the visit and CJRR recovery calls, all
                    // keyed by the same tag[1] value.
                    cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail, tag[1], eOperation.Recover);
                    cRecoverVisit.Execute(tag[1]); // PINUPDATEPK
                    cRecoverCJRR.Execute(tag[1]);  // PINUPDATEPK        
                    lvRecords.Items.RemoveAt(i);
                }
            }
        }
    }

    public void Purge()
    {
        // Walks backward for the same reason as Recover, so removals do not disturb unvisited
        // indices.
        for (int i = lvRecords!.Items.Count - 1; i >= 0; i--)
        {
            if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is List<long> tag)
            {
                if (cCheckPurgeStatus.Execute(CoreController, tag[1])) // PINUPDATEPK
                {
                    // Audits the purge with the profile's date format, the user ID, the coder
                    // number, both Tag values and the displayed text of SubItems[2] through
                    // SubItems[22] (FAC through RP). This runs before cPurgeNACRS, so the recorded
                    // values come from the list rather than from the stored record.
                    cAuditPurgeNACRS.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat), CoreController.CoreControlDetail.User.UserID, CoreController.CoreControlDetail.User.UserProfile.CoderNumber,
                        tag[0], tag[1],
                        lvRecords.Items[i].SubItems[2].Text, // FAC
                        lvRecords.Items[i].SubItems[3].Text, // VT
                        lvRecords.Items[i].SubItems[4].Text, // VID
                        lvRecords.Items[i].SubItems[5].Text, // VQ
                        lvRecords.Items[i].SubItems[6].Text, // DOB
                        lvRecords.Items[i].SubItems[7].Text, // AC
                        lvRecords.Items[i].SubItems[8].Text, // AD
                        lvRecords.Items[i].SubItems[9].Text, // AP
                        lvRecords.Items[i].SubItems[10].Text, // AMC
                        lvRecords.Items[i].SubItems[11].Text, // MWC
                        lvRecords.Items[i].SubItems[12].Text,  // MWD
                        lvRecords.Items[i].SubItems[13].Text, // MWT
                        lvRecords.Items[i].SubItems[14].Text, // PRC
                        lvRecords.Items[i].SubItems[15].Text, // WRC
                        lvRecords.Items[i].SubItems[16].Text, // GEN
                        lvRecords.Items[i].SubItems[17].Text, // SFC
                        lvRecords.Items[i].SubItems[18].Text, // CN
                        lvRecords.Items[i].SubItems[19].Text, // UD
                        lvRecords.Items[i].SubItems[20].Text, // UT
                        lvRecords.Items[i].SubItems[21].Text, // PLF
                        lvRecords.Items[i].SubItems[22].Text // RP
                    );
                    // Only after both audit calls does cPurgeNACRS run and the row leave the list;
                    // a failed status check skips all three and leaves the row in place.
                    cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail, tag[1], eOperation.Purge);
                    cPurgeNACRS.Execute(tag[1]);     // PINUPDATEPK   
                    lvRecords.Items.RemoveAt(i);
                }
            }
        }
    }

    /// <summary>
    /// A new column starts ascending, and a repeat click on the same column flips the direction;
    /// for example, clicking column 3 twice sorts it ascending, then descending.
    /// </summary>
    private void lvRecords_ColumnClick(object? sender, ColumnClickEventArgs e)
    {
        if (e.Column != SortColumn)
        {
            SortColumn = e.Column;
            lvRecords!.Sorting = SortOrder.Ascending;
        }
        else
        {
            if (lvRecords!.Sorting == SortOrder.Ascending)
                lvRecords.Sorting = SortOrder.Descending;
            else
                lvRecords.Sorting = SortOrder.Ascending;
        }

        // Sort() runs with the sorter left by the previous click (none on the first), and only
        // then is a cToolsListSorter for the clicked column and the current direction installed.
        lvRecords!.Sort();
        lvRecords.ListViewItemSorter = new cToolsListSorter(e.Column, lvRecords.Sorting);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Managed components are released only when disposing is true; the base class is always
        // called.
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
    /// Designer layout: the list fills the whole control, shows checkboxes, selects full rows and
    /// keeps the selection visible when focus leaves.
    /// </summary>
    private void InitializeComponent()
    {
            this.lvRecords = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // lvRecords
            // 
            this.lvRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvRecords.CheckBoxes = true;
            this.lvRecords.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRecords.FullRowSelect = true;
            this.lvRecords.HideSelection = false;
            this.lvRecords.Location = new System.Drawing.Point(0, 0);
            this.lvRecords.Name = "lvRecords";
            this.lvRecords.Size = new System.Drawing.Size(449, 263);
            this.lvRecords.TabIndex = 0;
            this.lvRecords.UseCompatibleStateImageBehavior = false;
            this.lvRecords.View = System.Windows.Forms.View.Details;
            // 
            // PurgeRecoverNACRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvRecords);
            this.Name = "PurgeRecoverNACRS";
            this.Size = new System.Drawing.Size(449, 263);
            this.ResumeLayout(false);

    }
    #endregion
}
