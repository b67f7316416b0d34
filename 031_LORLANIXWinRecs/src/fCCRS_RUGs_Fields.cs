/*
 * A Windows Forms window that shows two lists side by side: the RUG values from one field group on
 * the left, and a fixed set of individual fields with their system values on the right. When the
 * form loads, it restores the saved window position, size, splitter position and column widths
 * from the user settings. It then clamps the size to a minimum, fills both lists, picks the title
 * from the RUG type and applies the font size from the profile. When the form closes, it writes
 * the same geometry back under the same setting keys. The module supplies the field group and the
 * fields, and the core controller supplies the user settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
#nullable disable
namespace LORLANIX.WinRecs;

public class fCCRS_RUGs_Fields : Form
{
	public string RUG_Rehabilitation { get; set; }

	public string RUG_ExtensiveCare { get; set; }

	public string RUG_SpecialCare { get; set; }

	public string RUG_ComplexCare { get; set; }

	public string RUG_ImpairedCognition { get; set; }

	public string RUG_BehaviourProblems { get; set; }

	public string RUG_PhysicalFunction { get; set; }

	/// <summary>
	/// The typeRUGs value chooses both the left-hand field group and the title: 34 gives group
	/// 202901 and "RUG 34", and 44 gives group 202801 and "RUG 44". Any other value gives group
	/// 202801 and "RUG 44 Plus". The event handlers are attached after InitializeComponent, so the
	/// controls they touch already exist.
	/// </summary>
	public fCCRS_RUGs_Fields(ICoreController coreController, IModule module, int typeRUGs)
	{
		this.InitializeComponent();
		this.CoreController = coreController;
		this.Module = module;
		this.TypeRUGs = typeRUGs;
		this.Load += this.fCCRS_RUGs_Fields_Load;
		this.FormClosing += this.fCCRS_RUGs_Fields_FormClosing;
		this.Resize += this.fCCRS_RUGs_Fields_Resize;
	}

	private ICoreController CoreController { get; set; }

	private IModule Module { get; set; }

	private int TypeRUGs { get; set; }

	private void fCCRS_RUGs_Fields_Load(object sender, EventArgs e)
	{
		this.LoadSettings();
		// Runs the resize check directly, so a restored size below the minimum is raised before
		// the form is shown. For example, a stored height of 300 becomes 400. The handler ignores
		// both arguments, so passing nulls is harmless.
		this.fCCRS_RUGs_Fields_Resize(null, null);
		this.FillRUGs();
		this.FillRUGsFields();
		if (this.TypeRUGs == 44)
		{
			this.Text = "RUG 44";
		}
		else if (this.TypeRUGs == 34)
		{
			this.Text = "RUG 34";
		}
		else
		{
			this.Text = "RUG 44 Plus";
		}
		// Reads the font size from the module's profile links and parses it as an integer.
		// SetFontSize then raises any result below 8 to 8.
		this.SetFontSize(cCommonMethods.ParseInteger(this.Module.CoreController.CoreControlDetail.Profile.GetProfileElement(this.Module.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.FontSize)));
	}

	private void fCCRS_RUGs_Fields_FormClosing(object sender, FormClosingEventArgs e)
	{
		this.KeepSettings();
	}

	/// <summary>
	/// Enforces a minimum of 500 by 400, but only in the Normal window state, so maximized or
	/// minimized windows are left alone. Any exception raised while resizing is swallowed.
	/// </summary>
	private void fCCRS_RUGs_Fields_Resize(object sender, EventArgs e)
	{
		try
		{
			if (base.WindowState == FormWindowState.Normal)
			{
				if (base.Width < 500)
				{
					base.Width = 500;
				}
				if (base.Height < 400)
				{
					base.Height = 400;
				}
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds new fonts that keep each list's current font family and switch to Regular style. For
	/// example, a requested size of 5 is shown at 8.
	/// </summary>
	private void SetFontSize(int font)
	{
		if (font < 8)
		{
			font = 8;
		}
		this.lvRUGs.Font = new Font(this.lvRUGs.Font.FontFamily, (float)font, FontStyle.Regular);
		this.lvFields.Font = new Font(this.lvFields.Font.FontFamily, (float)font, FontStyle.Regular);
	}

	/// <summary>
	/// Panel1.Width is saved under the Split key and later read back as SplitterDistance. For this
	/// default vertical split, both measure the left panel's width. The left-list keys contain
	/// "Fields44" whatever the RUG type, so all types share one pair of column widths. If any write
	/// throws, the writes after it are skipped without notice.
	/// </summary>
	private void KeepSettings()
	{
		try
		{
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_Split"] = this.splitContainer1.Panel1.Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields44_ColW_Name"] = this.lvRUGs.Columns[0].Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields44_ColW_Value"] = this.lvRUGs.Columns[1].Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_ID"] = this.lvFields.Columns[0].Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_Header"] = this.lvFields.Columns[1].Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_Value"] = this.lvFields.Columns[2].Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_Desc"] = this.lvFields.Columns[3].Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlHeight"] = base.Height.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlWidth"] = base.Width.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlLeft"] = base.Left.ToString();
			this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlTop"] = base.Top.ToString();
		}
		catch
		{
		}
	}

	/// <summary>
	/// Each setting is passed with a fallback: height 500, width 900, left and top 50, splitter
	/// 280, and 100 for every column. If one assignment throws, the ones after it keep their
	/// designer values.
	/// </summary>
	private void LoadSettings()
	{
		try
		{
			base.Height = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlHeight"], 500);
			base.Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlWidth"], 900);
			base.Left = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlLeft"], 50);
			base.Top = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_FormlTop"], 50);
			this.splitContainer1.SplitterDistance = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_Split"], 280);
			this.lvRUGs.Columns[0].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields44_ColW_Name"], 100);
			this.lvRUGs.Columns[1].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields44_ColW_Value"], 100);
			this.lvFields.Columns[0].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_ID"], 100);
			this.lvFields.Columns[1].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_Header"], 100);
			this.lvFields.Columns[2].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_Value"], 100);
			this.lvFields.Columns[3].Width = cCheckUserSizeSetting.Execute(this.CoreController.CoreControlDetail.User.UserSettings["CCRS_RUGs_Fields_ColW_Desc"], 100);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Uses group 202801 unless the type is exactly 34. If the chosen group is null, the list is
	/// left empty.
	/// </summary>
	private void FillRUGs()
	{
		this.lvRUGs.Items.Clear();
		IFieldGroup fieldGroup = this.Module.Fields.GetFieldGroup(202801L);
		if (this.TypeRUGs == 34)
		{
			fieldGroup = this.Module.Fields.GetFieldGroup(202901L);
		}
		if (fieldGroup != null)
		{
			foreach (IField field in fieldGroup)
			{
				// Entries of type ControlGroup are skipped. Every other entry adds a row with its
				// user header and the System value of field element 1.
				if (field.FieldDetail.MainDataType != eMainDataType.ControlGroup)
				{
					ListViewItem listViewItem = this.lvRUGs.Items.Add(field.FieldDetail.UserHeader);
					listViewItem.SubItems.Add(field.FieldElements[1][eFieldValueKey.System]);
				}
			}
		}
	}

	/// <summary>
	/// The order of these calls is the row order on screen; for example, FK202033 to FK202039 (odd
	/// numbers) come before FK202034 to FK202038 (even numbers). For module 200003 the list leaves
	/// out FK201320 and FK201328 and shows FK201515 in place of FK201514. Every other module gets
	/// FK201320, FK201328 and FK201514.
	/// </summary>
	private void FillRUGsFields()
	{
		this.lvFields.Items.Clear();
		this.FillFieldValue("FK200602");
		this.FillFieldValue("FK200603");
		this.FillFieldValue("FK200612");
		this.FillFieldValue("FK200732");
		this.FillFieldValue("FK200903");
		this.FillFieldValue("FK200904");
		this.FillFieldValue("FK200905");
		this.FillFieldValue("FK200906");
		this.FillFieldValue("FK200907");
		this.FillFieldValue("FK200908");
		this.FillFieldValue("FK200909");
		this.FillFieldValue("FK200910");
		this.FillFieldValue("FK200911");
		this.FillFieldValue("FK200912");
		this.FillFieldValue("FK200913");
		this.FillFieldValue("FK200914");
		this.FillFieldValue("FK200915");
		this.FillFieldValue("FK200916");
		this.FillFieldValue("FK200917");
		this.FillFieldValue("FK200918");
		this.FillFieldValue("FK200932");
		this.FillFieldValue("FK200934");
		this.FillFieldValue("FK200936");
		this.FillFieldValue("FK200938");
		this.FillFieldValue("FK200940");
		this.FillFieldValue("FK201103");
		this.FillFieldValue("FK201104");
		this.FillFieldValue("FK201105");
		this.FillFieldValue("FK201106");
		this.FillFieldValue("FK201117");
		this.FillFieldValue("FK201119");
		this.FillFieldValue("FK201120");
		this.FillFieldValue("FK201223");
		this.FillFieldValue("FK201224");
		this.FillFieldValue("FK201303");
		if ((int)this.Module.ModuleElement.ModuleID != 200003)
		{
			this.FillFieldValue("FK201320");
		}
		this.FillFieldValue("FK201321");
		this.FillFieldValue("FK201322");
		this.FillFieldValue("FK201324");
		this.FillFieldValue("FK201325");
		this.FillFieldValue("FK201327");
		if ((int)this.Module.ModuleElement.ModuleID != 200003)
		{
			this.FillFieldValue("FK201328");
		}
		this.FillFieldValue("FK201330");
		this.FillFieldValue("FK201367");
		this.FillFieldValue("FK201368");
		this.FillFieldValue("FK201369");
		this.FillFieldValue("FK201370");
		this.FillFieldValue("FK201406");
		this.FillFieldValue("FK201408");
		this.FillFieldValue("FK201411");
		this.FillFieldValue("FK201412");
		this.FillFieldValue("FK201413");
		this.FillFieldValue("FK201418");
		this.FillFieldValue("FK201475");
		if ((int)this.Module.ModuleElement.ModuleID == 200003)
		{
			this.FillFieldValue("FK201515");
		}
		else
		{
			this.FillFieldValue("FK201514");
		}
		this.FillFieldValue("FK201533");
		this.FillFieldValue("FK201534");
		this.FillFieldValue("FK201552");
		this.FillFieldValue("FK201553");
		this.FillFieldValue("FK201703");
		this.FillFieldValue("FK201704");
		this.FillFieldValue("FK201705");
		this.FillFieldValue("FK201706");
		this.FillFieldValue("FK201712");
		this.FillFieldValue("FK201734");
		this.FillFieldValue("FK201735");
		this.FillFieldValue("FK201739");
		this.FillFieldValue("FK201753");
		this.FillFieldValue("FK201754");
		this.FillFieldValue("FK201755");
		this.FillFieldValue("FK201756");
		this.FillFieldValue("FK201757");
		this.FillFieldValue("FK201758");
		this.FillFieldValue("FK201759");
		this.FillFieldValue("FK201760");
		this.FillFieldValue("FK201774");
		this.FillFieldValue("FK201775");
		this.FillFieldValue("FK201778");
		this.FillFieldValue("FK201804");
		this.FillFieldValue("FK201805");
		this.FillFieldValue("FK201806");
		this.FillFieldValue("FK201904");
		this.FillFieldValue("FK202004");
		this.FillFieldValue("FK202005");
		this.FillFieldValue("FK202006");
		this.FillFieldValue("FK202010");
		this.FillFieldValue("FK202011");
		this.FillFieldValue("FK202012");
		this.FillFieldValue("FK202013");
		this.FillFieldValue("FK202014");
		this.FillFieldValue("FK202015");
		this.FillFieldValue("FK202033");
		this.FillFieldValue("FK202035");
		this.FillFieldValue("FK202037");
		this.FillFieldValue("FK202039");
		this.FillFieldValue("FK202034");
		this.FillFieldValue("FK202036");
		this.FillFieldValue("FK202038");
		this.FillFieldValue("FK202062");
		this.FillFieldValue("FK202063");
		this.FillFieldValue("FK202064");
		this.FillFieldValue("FK202065");
		this.FillFieldValue("FK202066");
		this.FillFieldValue("FK202067");
		this.FillFieldValue("FK202068");
		this.FillFieldValue("FK202069");
		this.FillFieldValue("FK202070");
		this.FillFieldValue("FK202071");
		this.FillFieldValue("FK202094");
		this.FillFieldValue("FK202095");
	}

	/// <summary>
	/// Looks up the field by key through the module's field indexer and reads field element 1. The
	/// row holds the CIHI ID, the user header, and the System value in both the Value and the
	/// Description columns.
	/// </summary>
	private void FillFieldValue(string key)
	{
		IFieldElement fieldElement = this.Module.Fields[key].FieldElements[1];
		ListViewItem listViewItem = this.lvFields.Items.Add(fieldElement.FieldDetail.CIHI_ID);
		listViewItem.SubItems.Add(fieldElement.FieldDetail.UserHeader);
		listViewItem.SubItems.Add(fieldElement[eFieldValueKey.System]);
		listViewItem.SubItems.Add(fieldElement[eFieldValueKey.System]);
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout. The left list has two columns (RUG, Value) and the right list has four
	/// (CIHI ID, Field, Value, Description). KeepSettings and LoadSettings address these columns by
	/// index. The sizes and splitter distance set here are overwritten by LoadSettings when a
	/// setting applies.
	/// </summary>
	private void InitializeComponent()
	{
		this.splitContainer1 = new SplitContainer();
		this.lvRUGs = new ListView();
		this.lvFields = new ListView();
		this.columnHeader1 = new ColumnHeader();
		this.columnHeader2 = new ColumnHeader();
		this.columnHeader3 = new ColumnHeader();
		this.columnHeader4 = new ColumnHeader();
		this.columnHeader5 = new ColumnHeader();
		this.columnHeader6 = new ColumnHeader();
		((ISupportInitialize)this.splitContainer1).BeginInit();
		this.splitContainer1.Panel1.SuspendLayout();
		this.splitContainer1.Panel2.SuspendLayout();
		this.splitContainer1.SuspendLayout();
		base.SuspendLayout();
		this.splitContainer1.Dock = DockStyle.Fill;
		this.splitContainer1.Location = new Point(0, 0);
		this.splitContainer1.Name = "splitContainer1";
		this.splitContainer1.Panel1.Controls.Add(this.lvRUGs);
		this.splitContainer1.Panel2.Controls.Add(this.lvFields);
		this.splitContainer1.Size = new Size(844, 543);
		this.splitContainer1.SplitterDistance = 281;
		this.splitContainer1.TabIndex = 0;
		this.lvRUGs.Columns.AddRange(new ColumnHeader[]
		{
			this.columnHeader1,
			this.columnHeader2
		});
		this.lvRUGs.Dock = DockStyle.Fill;
		this.lvRUGs.FullRowSelect = true;
		this.lvRUGs.GridLines = true;
		this.lvRUGs.HideSelection = false;
		this.lvRUGs.Location = new Point(0, 0);
		this.lvRUGs.Name = "lvRUGs";
		this.lvRUGs.Size = new Size(281, 543);
		this.lvRUGs.TabIndex = 0;
		this.lvRUGs.UseCompatibleStateImageBehavior = false;
		this.lvRUGs.View = View.Details;
		this.lvFields.Columns.AddRange(new ColumnHeader[]
		{
			this.columnHeader3,
			this.columnHeader4,
			this.columnHeader5,
			this.columnHeader6
		});
		this.lvFields.Dock = DockStyle.Fill;
		this.lvFields.FullRowSelect = true;
		this.lvFields.GridLines = true;
		this.lvFields.HeaderStyle = ColumnHeaderStyle.Nonclickable;
		this.lvFields.HideSelection = false;
		this.lvFields.Location = new Point(0, 0);
		this.lvFields.Name = "lvFields";
		this.lvFields.Size = new Size(559, 543);
		this.lvFields.TabIndex = 0;
		this.lvFields.UseCompatibleStateImageBehavior = false;
		this.lvFields.View = View.Details;
		this.columnHeader1.Text = "RUG";
		this.columnHeader1.Width = 105;
		this.columnHeader2.Text = "Value";
		this.columnHeader3.Text = "CIHI ID";
		this.columnHeader3.Width = 85;
		this.columnHeader4.Text = "Field";
		this.columnHeader4.Width = 105;
		this.columnHeader5.Text = "Value";
		this.columnHeader5.Width = 115;
		this.columnHeader6.Text = "Description";
		this.columnHeader6.Width = 140;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(844, 543);
		base.Controls.Add(this.splitContainer1);
		base.Name = "fCCRS_RUGs_Fields";
		this.Text = "RUG Detail";
		this.splitContainer1.Panel1.ResumeLayout(false);
		this.splitContainer1.Panel2.ResumeLayout(false);
		((ISupportInitialize)this.splitContainer1).EndInit();
		this.splitContainer1.ResumeLayout(false);
		base.ResumeLayout(false);
	}

	private IContainer components;

	private SplitContainer splitContainer1;

	/// <summary>
	/// Left-hand list of RUG names and values, filled by FillRUGs.
	/// </summary>
	private ListView lvRUGs;

	private ColumnHeader columnHeader1;

	private ColumnHeader columnHeader2;

	/// <summary>
	/// Right-hand list of individual fields, filled by FillRUGsFields through FillFieldValue.
	/// </summary>
	private ListView lvFields;

	private ColumnHeader columnHeader3;

	private ColumnHeader columnHeader4;

	private ColumnHeader columnHeader5;

	private ColumnHeader columnHeader6;
}
