/*
 * A checkbox list of deleted records with actions to recover or purge the ticked ones. The
 * constructor runs Fill once, which builds the columns and loads one row per record from
 * cFecthDeletedZENVAFEN. Recover and Purge walk the ticked rows and skip any that fail their
 * status check. For each remaining row they write an audit entry, act on the record ID held in the
 * item's Tag, and remove the row. Clicking a column header sorts the list by that column, and
 * clicking the same header again reverses the order.
 */
namespace LORLANIX.WinRecs;

using System.Data;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

public partial class PurgeRecoverCCMR : UserControl, IPurgeRecoverType
{

	/// <summary>
	/// The order matters. InitializeComponent creates lvRecords, and CoreController must be set
	/// before Fill, because CreateHeader and the fetch both read it. SortColumn starts at -1 so
	/// that the first click on any column, even column 0, counts as a new column and sorts
	/// ascending.
	/// </summary>
	public PurgeRecoverCCMR(ICoreController coreController)
    {
        InitializeComponent();

        CoreController = coreController;

        Count = 0;

        SortColumn = -1;

        Fill();

        lvRecords.ColumnClick += new ColumnClickEventHandler(lvRecords_ColumnClick);
    }

	/// <summary>
	/// Supplies the string resources, the saved user column widths, the profile and the user
	/// identity that the headers, audits and status checks read.
	/// </summary>
	private ICoreController CoreController { get; set; }
    
	/// <summary>
	/// Set only in Fill, so rows removed later by Recover or Purge do not lower it, and Title keeps
	/// showing the number fetched.
	/// </summary>
	int Count { get; set; }
    
	/// <summary>
	/// Index of the column last used for sorting, or -1 before any header click.
	/// </summary>
	int SortColumn { get; set; }
    void Fill()
    {
        // Only the items are cleared here. The columns are added by the CreateHeader call that
        // follows.
        lvRecords.Items.Clear();
        CreateHeader();
        // Only the first table of the returned set is read. The using block disposes the set once
        // every row has been copied into the list.
        DataSet dsHDR = cFecthDeletedZENVAFEN.Fetch(CoreController);
        using (dsHDR)
        {
            // An empty table gives a Count of 0 and an empty list.
            Count = dsHDR.Tables[0].Rows.Count;
            foreach (DataRow dr in dsHDR.Tables[0].Rows)
            {
                AddRecordItem(dr);
            }
        }
    }

    /// <summary>
    /// Column 0 is the checkbox column with a fixed width of 25 and no saved setting. Saved keys
    /// are offset by one from the column index: "PurgeZENVAFEN_0" sizes column 1 (user ID), and
    /// "PurgeZENVAFEN_4" sizes column 5 (insurance provider).
    /// </summary>
    void CreateHeader()
	{
	    ColumnHeader columnHeader;

		// The checkbox column's text is empty, matching the empty item text set in AddRecordItem.
		columnHeader = lvRecords.Columns.Add("", 25);
		columnHeader.AutoResize(System.Windows.Forms.ColumnHeaderAutoResizeStyle.None);

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.USER_ID], 50);
		// The saved setting and the default width (50 here) are handed to cCheckUserSizeSetting,
		// and its result becomes the width. Any result under 5, such as 0 or a negative value, is
		// raised to 5 by the check that follows. Every column below repeats this pattern with its
		// own key and default.
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_0"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PRIMARY_VISIT_NUMBER], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_1"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BILLED_VISIT_NUMBER], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_2"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_STATUS], 100);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_3"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.INSURANCE_PROVIDER], 200);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_4"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DATE_OF_SERVICE], 100);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_5"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_TYPE], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_6"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PATIENT_ID], 100);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_7"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PAYOR_ID], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_8"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EDIT_STATUS], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_9"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.EDIT_SEQUENCE], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_10"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_SOURCE_TYPE_TAG], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_11"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_DESTINATION_TYPE_TAG], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_12"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SENDER_ID], 100);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_13"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_EXCHANGE_TYPE_TAG], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_14"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_FORMAT_TAG], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_15"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.CLAIM_PROCESS_FLOW_TAG], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_16"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DEMOGRAPHIC_VISIT_STATUS], 50);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_17"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.DEMOGRAPHIC_VISIT_TYPE_TAG], 200);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_18"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SERVICE_CODE], 80);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_19"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.PLACE_OF_SERVICE], 80);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_20"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.BILLED_FEE_SCHEDULE], 200);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_21"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

		columnHeader = lvRecords.Columns.Add(CoreController.CoreControlDetail.StringResource[eStringResourceLabels.SENT_FEE_SCHEDULE], 200);
		columnHeader.Width = cCheckUserSizeSetting.Execute(CoreController.CoreControlDetail.User.UserSettings["PurgeZENVAFEN" + "_22"], columnHeader.Width);
		if (columnHeader.Width < 5)
		{
			columnHeader.Width = 5;
		}

        // Headers and sub-item columns are shown only in Details view, so the view is set again
        // here after the columns are built.
        lvRecords.View = System.Windows.Forms.View.Details;
    }

    private void AddRecordItem(DataRow dataRow)
    {
		// Column 0 has no text of its own. The 23 sub-items added next take dataRow fields 1 to
		// 23, so sub-item k lands under header column k. The row therefore needs at least 24
		// fields.
		ListViewItem lstViewItem = lvRecords.Items.Add("");
		lstViewItem.SubItems.Add(dataRow[1].ToString());
		lstViewItem.SubItems.Add(dataRow[2].ToString());
		lstViewItem.SubItems.Add(dataRow[3].ToString());
		lstViewItem.SubItems.Add(dataRow[4].ToString());
		lstViewItem.SubItems.Add(dataRow[5].ToString());
		lstViewItem.SubItems.Add(dataRow[6].ToString());
		lstViewItem.SubItems.Add(dataRow[7].ToString());
		lstViewItem.SubItems.Add(dataRow[8].ToString());
		lstViewItem.SubItems.Add(dataRow[9].ToString());
		lstViewItem.SubItems.Add(dataRow[10].ToString());
		lstViewItem.SubItems.Add(dataRow[11].ToString());
		lstViewItem.SubItems.Add(dataRow[12].ToString());
		lstViewItem.SubItems.Add(dataRow[13].ToString());
		lstViewItem.SubItems.Add(dataRow[14].ToString());
		lstViewItem.SubItems.Add(dataRow[15].ToString());
		lstViewItem.SubItems.Add(dataRow[16].ToString());
		lstViewItem.SubItems.Add(dataRow[17].ToString());
		lstViewItem.SubItems.Add(dataRow[18].ToString());
		lstViewItem.SubItems.Add(dataRow[19].ToString());
		lstViewItem.SubItems.Add(dataRow[20].ToString());
		lstViewItem.SubItems.Add(dataRow[21].ToString());
		lstViewItem.SubItems.Add(dataRow[22].ToString());
		lstViewItem.SubItems.Add(dataRow[23].ToString());

        // Field 0 is not displayed. It is parsed into the Tag, and SelectCount, Recover and Purge
        // act on an item only when its Tag is a long.
        lstViewItem.Tag = cCommonMethods.ParseLong(dataRow[0].ToString());
        // Rows start unticked, so nothing is recovered or purged until the user ticks them.
        lstViewItem.Checked = false;      
        
    }

    /// <summary>
    /// Counts ticked items whose Tag is a long. The recover and purge status checks are not
    /// applied, so this can exceed the number actually processed. For example, with 3 rows ticked
    /// and one failing cCheckPurgeStatus, PurgeCount is 3 but Purge removes only 2.
    /// </summary>
    int SelectCount()
    {
        int n = 0;
        for (int i = 0; i < lvRecords.Items.Count; i++)
        {
            if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long)
                n++;
        }
        return n;
    }

	public string Title
    {
        // The resource label is followed directly by the count, so with Count 12 the result is the
        // label, then "12 Records".
        get { return CoreController.CoreControlDetail.StringResource[eStringResourceLabels.RECORDS] + Count + " Records"; }
    }
    
	/// <summary>
	/// Same value as PurgeCount, since both come from SelectCount.
	/// </summary>
	public int RecoverCount
    {
        get { return SelectCount(); }
    }

    public int PurgeCount
    {
        get { return SelectCount(); }
    }

    public void Recover()
    {
        // The loop runs from the last index down, because RemoveAt(i) shifts only the items after
        // i, and those have already been visited.
        for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
        {
            // The checks short-circuit, so the cast to long is reached only after Tag is known to
            // be a long. Ticked rows that fail cCheckRecoverStatus stay in the list and stay
            // ticked.
            if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long && cCheckRecoverStatus.Execute((long)lvRecords.Items[i].Tag))
            {
                // The audit entry is written before cRecoverVisit runs and before the row is
                // removed, while the Tag can still be read from the item.
                cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail, cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()), eOperation.Recover);
                cRecoverVisit.Execute((long)lvRecords.Items[i].Tag);
                lvRecords.Items.RemoveAt(i);
            }
        }
    }

    public void Purge()
    {
        // Same backward walk as Recover, so removing row i leaves the unvisited indexes unchanged.
        for (int i = lvRecords.Items.Count - 1; i >= 0; i--)
        {
            // Unlike the recover check, cCheckPurgeStatus also receives CoreController. Ticked
            // rows that fail it are left in place.
            if (lvRecords.Items[i].Checked && lvRecords.Items[i].Tag is long && cCheckPurgeStatus.Execute(CoreController, (long)lvRecords.Items[i].Tag))
            {
                // The claim-detail audit is written from the row's sub-item text before cPurgeZENVAFEN
                // runs and before the item is removed, since the item's Tag and text are read up
                // to that point. Sub-items 2 to 23 are passed in order; sub-item 1 (user ID) is
                // not, and the record ID goes as the Tag.
                cAuditPurgeZENVAFEN.Execute(
                    CoreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat),
                    CoreController.CoreControlDetail.User.UserID,
                    CoreController.CoreControlDetail.User.UserProfile.CoderNumber,
                    (long)lvRecords.Items[i].Tag, 
                    lvRecords.Items[i].SubItems[2].Text,
                    lvRecords.Items[i].SubItems[3].Text,
                    lvRecords.Items[i].SubItems[4].Text,
                    lvRecords.Items[i].SubItems[5].Text,
                    lvRecords.Items[i].SubItems[6].Text,
                    lvRecords.Items[i].SubItems[7].Text,
                    lvRecords.Items[i].SubItems[8].Text,
                    lvRecords.Items[i].SubItems[9].Text,
                    lvRecords.Items[i].SubItems[10].Text,
                    lvRecords.Items[i].SubItems[11].Text,
                    lvRecords.Items[i].SubItems[12].Text,
                    lvRecords.Items[i].SubItems[13].Text,
                    lvRecords.Items[i].SubItems[14].Text,
                    lvRecords.Items[i].SubItems[15].Text,
                    lvRecords.Items[i].SubItems[16].Text,
                    lvRecords.Items[i].SubItems[17].Text,
                    lvRecords.Items[i].SubItems[18].Text,
                    lvRecords.Items[i].SubItems[19].Text,
                    lvRecords.Items[i].SubItems[20].Text,
                    lvRecords.Items[i].SubItems[21].Text,
                    lvRecords.Items[i].SubItems[22].Text,
                    lvRecords.Items[i].SubItems[23].Text
                    );
                // The operation audit is written after the claim-detail audit and before
                // cPurgeZENVAFEN, using the same record ID parsed from the Tag's text.
                cOperationAuditPurgeVisit.Execute(CoreController.CoreControlDetail, cCommonMethods.ParseLong(lvRecords.Items[i].Tag.ToString()), eOperation.Purge);
                cPurgeZENVAFEN.Execute((long)lvRecords.Items[i].Tag);
                // The row is removed last, after both audits and the purge have read its Tag.
                lvRecords.Items.RemoveAt(i);
            }
        }
    }

    void lvRecords_ColumnClick(object sender, ColumnClickEventArgs e)
    {
        // A click on a different column starts that column ascending. A repeat click on the same
        // column flips the order. For example, clicking column 3 twice gives ascending then
        // descending, and then clicking column 5 gives ascending again.
        if (e.Column != SortColumn)
        {
            SortColumn = e.Column;
            lvRecords.Sorting = System.Windows.Forms.SortOrder.Ascending;
        }
        else
        {
            if (lvRecords.Sorting == System.Windows.Forms.SortOrder.Ascending)
                lvRecords.Sorting = System.Windows.Forms.SortOrder.Descending;
            else
                lvRecords.Sorting = System.Windows.Forms.SortOrder.Ascending;
        }

        // Sort runs before the new cToolsListSorter is assigned on the next line. It uses the
        // sorter left from the previous click, or none on the first click.
        lvRecords.Sort();
        this.lvRecords.ListViewItemSorter = new cToolsListSorter(e.Column, lvRecords.Sorting);
    }   
}
