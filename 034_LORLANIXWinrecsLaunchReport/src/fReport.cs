/*
 * Shows, prints or e-mails a Crystal report chosen by the parsed command-line parameters, using
 * one database connection opened before anything else runs. The constructor reads the parameters
 * and connects, then either prints or mails without building the window and closes, or builds the
 * viewer form and fills it. Each load path resolves a report file from a folder and file name or
 * from a report ID looked up in the database. It then loads the report, sets database logons and
 * fills the report parameters from the shared parameter object. Views, mails and prints are
 * written to an audit log as approximate SQL text. Window size and position are saved and restored
 * per user.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportAppServer.Controllers;
using CrystalDecisions.ReportAppServer.DataDefModel;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

namespace LORLANIX.Winrecs.LaunchReport
{
    public class fReport : Form
    {
        /// <summary>
        /// Designer-created controls; they stay null on the print and mail paths because the
        /// constructor returns before InitializeComponent runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton tbFind;
        private ToolStripButton tbPrint;
        private ToolStripButton tbExport;
        private CrystalReportViewer crystalReportViewer1;
        private OpenFileDialog openFileDialog1;
        private ToolStripLabel tbReportLabel;

		public fReport()
		{
			
			// Must run first: every later step reads para and CN, which are only set here.
			Initial();
			// The print and mail actions run before InitializeComponent, so PrintReport and
			// MailReport must not touch any control.
			if (cCommandLineParserRS.GetParam(eCommandLineParams.Action) == "P")
			{
				PrintReport();
				this.Close();
				return;
			}
			if (cCommandLineParserRS.GetParam(eCommandLineParams.Action) == "E")
			{
				MailReport();
				this.Close();
				return;
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Handlers are wired only after InitializeComponent, because tbFind, tbPrint and
            // tbExport are created there.
            this.Load += new EventHandler(fReport_Load);
            this.KeyDown += new KeyEventHandler(fReport_KeyDown);
            this.FormClosing += new FormClosingEventHandler(fReport_FormClosing);
			this.tbFind.Click += new EventHandler(tbFind_Click);
			this.tbPrint.Click += new EventHandler(tbPrint_Click);
			this.tbExport.Click += new EventHandler(tbExport_Click);
			// Fill loads the report named by the parameters into the viewer, so the form opens
			// with it already shown.
			this.Fill();
		}

		/// <summary>
		/// Command-line parameters, read once in Initial; the load paths may overwrite FileName and
		/// FolderName through SetReportFileName.
		/// </summary>
		private cParameters para{ get; set; }

		/// <summary>
		/// Open database connection shared by settings, report lookup, mail lists and audit
		/// logging; it is also handed to the export dialog.
		/// </summary>
		private ConnectionInfo CN { get; set; }
		/// <summary>
		/// Database password, reused both for CN and for each report data source logon in
		/// SetDBLogonForReport.
		/// </summary>
		private string Password { get; set; }

		/// <summary>
		/// Path of the report most recently resolved by Fill, CreateReportDocument, MailReport or
		/// PrintReport; it is also the report name written to the audit log.
		/// </summary>
		private string reportPath { get; set; }
	    
        #region Event
		private void fReport_Load(object sender, EventArgs e)
		{
			// Runs on Load, after Fill has already run in the constructor, so the saved geometry
			// is applied to a form that already holds the report.
			LoadSettings();
		}

		private void fReport_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void fReport_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves geometry on every close, including closing with Escape.
			KeepSettings();
		}

		private void tbFind_Click(object sender, EventArgs e)
		{
			this.DoReportFind();
		}

		private void tbPrint_Click(object sender, EventArgs e)
		{
			this.DoReportPrint();
		}
		
		private void tbExport_Click(object sender, EventArgs e)
		{
			this.DoReportExport();
		}
        #endregion

		#region LoadSettings
		private void LoadSettings()
		{
			
			// A user ID of zero means there is no user to hold settings, so the form keeps the
			// designer size and position.
			if (para.UserID == 0L)
			{
				return;
			}
			
			try
			{
				using (DataSet DS = cGetUserSetting.Execute(CN, para.UserID))
				{
					// Rows are key/value pairs written by KeepSettings under the same four KeyCode
					// names.
					if (DS == null || DS.Tables[0].Rows.Count == 0)
					{
						return;
					}
					int value = 0;
					for (int i = 0; i < DS.Tables[0].Rows.Count; i++)
					{
						// Resets the value because TryParse sets it to 0 on failure anyway; an
						// unparsable KeyValue therefore reads as 0.
						value = 0;
						int.TryParse(DS.Tables[0].Rows[i]["KeyValue"].ToString(), out  value);
						switch (DS.Tables[0].Rows[i]["KeyCode"].ToString())
						{
							case "ReportManager_Form_Height":
								// Heights and widths of 100 or less are ignored, which keeps a bad
								// or zero stored value from shrinking the form to nothing; left
								// and top take any value, including 0 or negatives.
								if (value > 100)
								{
									this.Height = value;
								}
								break;
							case "ReportManager_Form_Width":
								if (value > 100)
								{
									this.Width = value;
								}
								break;
							case "ReportManager_Form_Left":
								this.Left = value;
								break;
							case "ReportManager_Form_Top":
								this.Top = value;
								break;
						}
					}
					DS.Clear();
				}
				// With more than one screen and a real position passed in (-999999 marks none),
				// the form is centered on the screen whose working area contains that point
				// instead of using the stored left and top.
				if (Screen.AllScreens.Length > 1 && para.Top != -999999 && para.Left != -999999)
				{
					foreach (Screen screen in Screen.AllScreens)
					{
						int areaLeft = screen.WorkingArea.Left;
						int areaTop = screen.WorkingArea.Top;
						int areaRight = screen.WorkingArea.Left + screen.WorkingArea.Width;
						int areaBottom = screen.WorkingArea.Top + screen.WorkingArea.Height;
						if (areaLeft <= para.Left && areaRight >= para.Left && areaTop <= para.Top && areaBottom >= para.Top)
						{
							if (this.Height > screen.WorkingArea.Height)
							{
								this.Top = areaTop;
							}
							else
							{
								// Centers within the working area; for example an area at top 0
								// and height 1040 with a 600 high form gives 0 + (1040 - 600) / 2
								// = 220. A form taller than the area is pinned to its top instead.
								this.Top = areaTop + (screen.WorkingArea.Height - this.Height) / 2;
							}
							if (this.Width > screen.WorkingArea.Width)
							{
								this.Left = areaLeft;
							}
							else
							{
								this.Left = areaLeft + (screen.WorkingArea.Width - this.Width) / 2;
							}
							// Stops at the first matching screen; if no screen contains the point,
							// the loop ends and the stored position is kept as it is.
							return;
						}
					}
				}
				else
				{
					// Passes the form to cCheckScreenVisible on a single screen or when no
					// position was given, and also after any failure while reading settings.
					cCheckScreenVisible.Execute(this);
				}
			}
			catch {cCheckScreenVisible.Execute(this); }
		}

		private void KeepSettings()
		{
			
			// Same zero-user guard as LoadSettings, so nothing is saved without a user.
			if (para.UserID == 0L)
				return;
			// Writes the four keys that LoadSettings reads back, taking the current geometry at
			// closing time.
			cSaveUserSetting.Execute(CN, para.UserID, "ReportManager_Form_Height", this.Height);
			cSaveUserSetting.Execute(CN, para.UserID, "ReportManager_Form_Width", this.Width);
			cSaveUserSetting.Execute(CN, para.UserID, "ReportManager_Form_Left", this.Left);
			cSaveUserSetting.Execute(CN, para.UserID, "ReportManager_Form_Top", this.Top);
		}
		#endregion

		#region Function
		private void Initial()
		{
			// Reads the command-line parameters into the shared object before the connection is
			// built from its server and database names.
			para = new cParameters();
			para.Read();

			this.Password = "<database-password>";

            // The user ID used here is the same one later applied to report data sources.
            CN = new ConnectionInfo(para.ServerName, para.DatabaseName, "LORLANIXMain", this.Password);
            CN.ConnectDB();
		}

		private bool CheckInstalledPrinters(string PrinterName)
		{
			// Exact, case-sensitive comparison with each installed printer name; it returns false
			// when no printers are installed.
			bool result = false;
			for (int i = 0; i < PrinterSettings.InstalledPrinters.Count; i++)
			{
				if (PrinterName == PrinterSettings.InstalledPrinters[i])
				{
					result = true;
					break;
				}
			}
			return result;
		}

		private void SetUpModule()
		{
			// The title falls back to the plain name when no module type is passed.
			this.Text = "Report Manager";
			if (!string.IsNullOrEmpty(para.ModuleType))
			{
				this.Text = "Report Manager - " + para.ModuleType;
			}
		}

		//DB connection
		private void SetDBLogonForReport(ReportDocument doc, bool bLog)
		{
			// Applies the same server, database, user and password to every data source connection
			// of one report document; subreports are not covered here, so StartReport calls this
			// for each one.
			CrystalDecisions.Shared.ConnectionInfo connectionInfo = new CrystalDecisions.Shared.ConnectionInfo();
			connectionInfo.ServerName = para.ServerName;
			connectionInfo.DatabaseName = para.DatabaseName;
			connectionInfo.UserID = "LORLANIXMain";
			connectionInfo.Password = Password;
			for (int i = 0; i < doc.DataSourceConnections.Count; i++)
			{
				doc.DataSourceConnections[i].SetConnection(connectionInfo.ServerName, connectionInfo.DatabaseName, connectionInfo.UserID, connectionInfo.Password);
				// Turns integrated security off so that the SQL user and password just set are
				// used.
				doc.DataSourceConnections[i].IntegratedSecurity = false;
			}
		}

		private ParameterFields StartReport(ReportDocument doc, long recordID, string searchString, DataSet dsReport)
		{
			SetDBLogonForReport(doc, true);
			ParameterFields papameterFromReport = new ParameterFields();
			if (doc.ParameterFields.Count == 0)
			{
				return papameterFromReport;
			}
			foreach (ParameterField parameterField in doc.ParameterFields)
			{
				// Clears any values saved in the report file, so a parameter this switch does not
				// set is left with no current value.
				parameterField.CurrentValues.Clear();
				ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
				switch (parameterField.Name.ToUpper())
				{
					case "@RECORDID":
					case "RECORDID":
					case "ABSTRACTID":
					case "@ABSTRACTID":
					case "@PATIENTID":
					case "PATIENTID":
					case "@UNIVERSALID":
					case "UNIVERSALID":
					case "@HOSPID":
					case "VOLID":
					case "@VOLID":
					case "@VOLUMEID":
					case "VOLUMEID":
					case "VISIT":
					case "@VISIT":
					case "@FKEY":
					case "SLIPID":
					case "@ROIID":
					case "PROVIDERID":
						// ID-like parameters get the record ID as text only when it is positive; a
						// key of 0 (missing or non-numeric) leaves them empty.
						if (recordID > 0L)
						{
							parameterDiscreteValue.Value = recordID.ToString();
							parameterField.CurrentValues.Add(parameterDiscreteValue);
							break;
						}
						break;
					
					case "@LUTABLE":
					case "@BATCHKEY":
					case "BATCHKEY":
					case "@LEVEL":
					case "INSTITUTIONCODE":
					case "@INSTITUTIONCODE":
						if (searchString.Trim().Length > 0)
						{
							parameterDiscreteValue.Value = searchString;
							parameterField.CurrentValues.Add(parameterDiscreteValue);
							break;
						}
						break;
					
					case "@INSTITUTIONNUMBER":
					case "INSTITUTIONNUMBER":
						// Adds a value when either the record ID is positive or the search string
						// is non-blank, and the value is always the search string; for example ID
						// 42 with a blank search string sets an empty string.
						if ((recordID > 0L && searchString.Trim().Length == 0) || searchString.Trim().Length > 0)
						{
							parameterDiscreteValue.Value = searchString;
							parameterField.CurrentValues.Add(parameterDiscreteValue);
							break;
						}
						break;
					
					case "SEARCHSTRING":
					case "@SEARCHSTRING":
						if (searchString.Trim().Length > 0)
						{
							// For number-typed parameters the text is parsed to a long; for
							// example "abc" fails to parse and sends 0.
							if (parameterField.ParameterValueType == ParameterValueKind.NumberParameter)
							{
								long numericValue;
								long.TryParse(searchString, out  numericValue);
								parameterDiscreteValue.Value = numericValue;
								parameterField.CurrentValues.Add(parameterDiscreteValue);
								break;
							}
							parameterDiscreteValue.Value = searchString;
							parameterField.CurrentValues.Add(parameterDiscreteValue);
							break;
						}
						break;
					
					case "@HOSPITALID":
					case "HOSPITALID":
						if (para.HospitalLink > 0L)
						{
							parameterDiscreteValue.Value = para.HospitalLink.ToString();
							parameterField.CurrentValues.Add(parameterDiscreteValue);
							break;
						}
						break;
					
					case "@HOSPITALIDS":
					case "HOSPITALIDS":
						// Multi-value parameter: one discrete value per hospital ID, with a fresh
						// value object each time so that earlier entries are not overwritten.
						for (int i = 0; i < para.HospitalID.Length; i++)
						{
							parameterDiscreteValue = new ParameterDiscreteValue();
							parameterDiscreteValue.Value = para.HospitalID[i];
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						break;
					
					case "HOSPITALNAME":
					case "@HOSPITALNAME":
						parameterDiscreteValue.Value = para.HospitalName;
						parameterField.CurrentValues.Add(parameterDiscreteValue);
						break;
					
					case "@USERID":
					case "USER_ID":
					case "USERID":
						parameterDiscreteValue.Value = para.UserName;
						parameterField.CurrentValues.Add(parameterDiscreteValue);
						break;
					
					case "@ROLEID":
					case "ROLEID":
						parameterDiscreteValue.Value = para.RoleID.ToString();
						parameterField.CurrentValues.Add(parameterDiscreteValue);
						break;
					
					case "@USERNAME":
					case "USERNAME":
						parameterDiscreteValue.Value = para.UserDescription;
						parameterField.CurrentValues.Add(parameterDiscreteValue);
						break;
					
					case "CODERNO":
					case "CODERNUMBER":
					case "@CODERNO":
						parameterDiscreteValue.Value = para.CoderName;
						parameterField.CurrentValues.Add(parameterDiscreteValue);
						break;
					
					case "APPID":
					case "@APPID":
						// For care type CTL the record ID is sent even when it is 0; otherwise the
						// module number is sent only when positive.
						if (para.CareType == "CTL")
						{
							parameterDiscreteValue.Value = recordID.ToString();
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						else if (para.Module > 0)
						{
							parameterDiscreteValue.Value = para.Module.ToString();
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						break;
					
					case "APPNAME":
					case "@APPNAME":
						if (para.CareType == "CTL")
						{
							parameterDiscreteValue.Value = "";
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						break;
					
					case "SUBMISSIONDATE":
					case "@SUBMISSIONDATE":
						if (recordID > 0L || searchString.Trim().Length > 0)
						{
							// The submission date is the current time, set only when there is a
							// record ID or a search string to report on.
							parameterDiscreteValue.Value = DateTime.Now;
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						break;
					
					case "DEFIDS":
					case "VOLIDS":
						// One value per row of the first table of dsReport, taken from its first
						// column; dsReport must not be null when the report has these parameters.
						for (int i = 0; i < dsReport.Tables[0].Rows.Count; i++)
						{
							parameterDiscreteValue = new ParameterDiscreteValue();
							parameterDiscreteValue.Value = dsReport.Tables[0].Rows[i][0].ToString();
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						break;
					
					case "KEY":
					case "@KEY":
						if (para.CareType == "CTL")
						{
							parameterDiscreteValue.Value = searchString;
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						else if (para.FileName.Equals("LockedRecords.rpt", StringComparison.OrdinalIgnoreCase))
						{
							parameterDiscreteValue.Value = searchString;
							parameterField.CurrentValues.Add(parameterDiscreteValue);
						}
						break;
				}
				// Only parameters that received at least one value are added to the returned
				// collection.
				if (parameterField.HasCurrentValue)
				{
					papameterFromReport.Add(parameterField);
				}
			}
			// Subreports get their own logons because SetDBLogonForReport only touches the
			// document it is given.
			foreach (ReportDocument subdoc in doc.Subreports)
			{
				SetDBLogonForReport(subdoc, true);
			}
			return papameterFromReport;
		}

		private void SaveLog(string ReportName, ReportDocument doc, string ActionType, string ActionLocation)
		{
			// With auditing off, nothing is logged and no SQL text is built.
			if (!this.para.AuditEnabled)
			{
				return;
			}
			cAuditLog_Report.Execute(this.CN, ReportName, this.para.UserID, this.GetSqlScript(doc), ActionType, ActionLocation);
		}

		private string GetSqlScript(ReportDocument doc)
		{
			// Rebuilds an approximate SQL statement from the report definition for the audit
			// record: result fields, then tables and joins, then the selection formula with
			// parameter values filled in.
			StringBuilder stringBuilder = new StringBuilder("select ");
			for (int i = 0; i < doc.ReportClientDocument.DataDefinition.ResultFields.Count; i++)
			{
				if (i > 0)
				{
					stringBuilder.AppendLine(",");
				}
				ISCRField sCRField = doc.ReportClientDocument.DataDefinition.ResultFields[i];
				// Names that contain a dot are table columns and are written as they are; other
				// names are formulas, written as [name] = (formula text).
				if (sCRField.get_LongName(CeLocale.ceLocaleUserDefault).IndexOf('.') > 0)
				{
					stringBuilder.Append(sCRField.get_LongName(CeLocale.ceLocaleUserDefault) ?? "");
				}
				else
				{
					stringBuilder.Append("[" + sCRField.get_LongName(CeLocale.ceLocaleUserDefault) + "] = (" + this.GetFormulaFieldText(doc, sCRField.get_LongName(CeLocale.ceLocaleUserDefault)) + ")");
				}
			}
			stringBuilder.AppendLine("");
			stringBuilder.Append("from ");
			ISCRTableLinks tableLinks = ((ISCRDatabaseController)doc.ReportClientDocument.DatabaseController).Database.TableLinks;
			// With table links, the first source alias opens the FROM list and each link appends
			// its join keyword and target alias; join types other than left and right outer are
			// written as a plain join.
			if (tableLinks.Count > 0)
			{
				for (int j = 0; j < tableLinks.Count; j++)
				{
					if (j == 0)
					{
						stringBuilder.AppendLine(tableLinks[j].SourceTableAlias ?? "");
					}
					switch (tableLinks[j].JoinType)
					{
						case CrTableJoinTypeEnum.crTableJoinTypeLeftOuterJoin:
							stringBuilder.Append(" left join ");
							break;
						case CrTableJoinTypeEnum.crTableJoinTypeRightOuterJoin:
							stringBuilder.Append(" right join ");
							break;
						default:
							stringBuilder.Append(" join ");
							break;
					}
					stringBuilder.AppendLine(tableLinks[j].TargetTableAlias);
				}
			}
			else
			{
				foreach (ISCRTable table in ((ISCRDatabaseController)doc.ReportClientDocument.DatabaseController).Database.Tables)
				{
					// A command-table data source cannot be shown as table names, so the text
					// built so far is dropped and the loop stops; a WHERE part may still be added
					// after it.
					if (table.ClassName == "CrystalReports.CommandTable")
					{
						stringBuilder = new StringBuilder();
						break;
					}
					stringBuilder.AppendLine(table.Name ?? "");
				}
			}
			if (!string.IsNullOrEmpty(doc.RecordSelectionFormula))
			{
				string selectionFormula = doc.RecordSelectionFormula;
				try
				{
					stringBuilder.AppendLine(" where ");
					foreach (ParameterField parameterField in doc.ParameterFields)
					{
						// Substitutes each used parameter; for example the formula {T.ID} =
						// {?RecordID} with value 42 becomes {T.ID} = {'42'}, and once the braces
						// are removed it reads T.ID = '42'.
						if (parameterField.HasCurrentValue && selectionFormula.IndexOf(parameterField.Name) >= 0)
						{
							StringBuilder values = new StringBuilder();
							for (int k = 0; k < parameterField.CurrentValues.Count; k++)
							{
								ParameterDiscreteValue parameterDiscreteValue = (ParameterDiscreteValue)parameterField.CurrentValues[k];
								if (parameterDiscreteValue.Value.ToString().Length > 0)
								{
									if (k > 0)
									{
										// The separator is added before every non-empty value
										// except the first index, so several values read 'a', 'b'.
										values.AppendLine(", ");
									}
									values.Append("'" + parameterDiscreteValue.Value.ToString() + "'");
								}
							}
							selectionFormula = selectionFormula.Replace("?" + parameterField.Name, values.ToString());
						}
					}
				}
				catch
				{}
				// Braces are stripped only after substitution, because the ?Name search needs the
				// formula text unchanged.
				stringBuilder.AppendLine(selectionFormula.Replace("{", "").Replace("}", ""));
			}
			return stringBuilder.ToString();
		}

		private string GetFormulaFieldText(ReportDocument doc, string formulaName)
		{
			string result = "";
			try
			{
				if (doc.ReportClientDocument.DataDefinition.FormulaFields.Count > 0)
				{
					foreach (dynamic item in doc.ReportClientDocument.DataDefinition.FormulaFields)
					{
						// Formula names in the definition carry no "@", so one is added before
						// comparing with the field's long name.
						if (string.Format("@{0}", item.Name) == formulaName)
						{
							result = item.Text;
							break;
						}
					}
				}
				if (result.Length == 0)
				{
					foreach (ParameterField parameterField in doc.ParameterFields)
					{
						// Fallback when no formula matched: a parameter whose "@" name matches
						// supplies its value instead.
						if (parameterField.HasCurrentValue && "@" + parameterField.Name == formulaName)
						{
							for (int i = 0; i < parameterField.CurrentValues.Count; i++)
							{
								ParameterDiscreteValue parameterDiscreteValue = (ParameterDiscreteValue)parameterField.CurrentValues[i];
								if (parameterDiscreteValue.Value.ToString().Length > 0)
								{
									result = "'" + parameterDiscreteValue.Value.ToString() + "'";
									break;
								}
							}
						}
					}
				}
			}
			catch
			{}
			// Turns formula syntax into SQL-like text; for example {T.A} & "x" with a line break
			// becomes T.A + 'x' on one line. Errors are swallowed, so whatever was found before
			// the failure is returned.
			return result.Replace("{", "").Replace("}", "").Replace("\"", "'").Replace("&", "+").Replace("\r\n", " ");
		}

		private void DoReportFind()
		{
			new ParameterFields();
			// The dialog accepts only .rpt files and opens in the report folder given in the
			// parameters.
			openFileDialog1.Filter = "rpt files (*.rpt)|*.rpt";
			openFileDialog1.FilterIndex = 0;
			openFileDialog1.Multiselect = false;
			openFileDialog1.RestoreDirectory = true;
			openFileDialog1.Title = "Open Report";
			openFileDialog1.InitialDirectory = para.ReportDefaultFolder;
            openFileDialog1.ShowDialog();
            string fileName = openFileDialog1.FileName;
			// Nothing changes unless a file that exists was chosen.
			if (fileName.Length > 0 && File.Exists(fileName))
			{
                this.tbReportLabel.Text = fileName;
                this.tbPrint.Enabled = true;
                this.tbExport.Enabled = true;
				ReportDocument reportDocument = new ReportDocument();
				reportDocument.Load(fileName);
				reportDocument.Refresh();
				// Logon is set after Refresh so that the viewer queries with the shared database
				// user.
				this.SetDBLogonForReport(reportDocument, false);
				ParameterValues parameterValues = new ParameterValues();
                ParameterDiscreteValue parameterDiscreteValue = new ParameterDiscreteValue();
				// Every parameter's current values are cleared and reapplied empty, so no
				// parameter values saved in the file are used for a report opened by hand.
				foreach (ParameterFieldDefinition parameterFieldDefinition in reportDocument.DataDefinition.ParameterFields)
				{
					parameterValues = parameterFieldDefinition.CurrentValues;
					parameterValues.Clear();
					parameterFieldDefinition.ApplyCurrentValues(parameterValues);
				}
                this.crystalReportViewer1.ReportSource = reportDocument;
                this.crystalReportViewer1.Refresh();
                // The title shows the report's own summary title.
                this.Text = "Report Manager " + reportDocument.SummaryInfo.ReportTitle;
			}
		}

		private string GetReportPath(string recordid)
		{
			string result = "";
			DataSet DS = new DataSet();
            // Looks up the stored path for a report ID; if several rows match, the first by
            // UserCode wins.
            this.CN.FillDataSet(DS, "select RecordID, UserCode, ReportPath from dbo.LU_Reports with(nolock) where RecordID = " + recordid + " order by UserCode ", "");
			if (DS != null)
			{
				using (DS)
				{
					// Reads the ReportPath column of the first row, so at least one row must come
					// back or an exception is thrown to the caller.
					result = DS.Tables[0].Rows[0][2].ToString();
				}
				DS.Dispose();
			}
			DS = null;
			return result;
		}

		private void DoReportExport()
		{
			// The button state is the guard, so a call from elsewhere does nothing while export is
			// disabled.
			if (this.tbExport.Enabled)
			{
				fReportExport fReportExport = new fReportExport();
				try
				{
					// Hands the export dialog the document now shown in the viewer, together with
					// the shared parameters and connection.
					fReportExport.doc = (ReportDocument)this.crystalReportViewer1.ReportSource;
					fReportExport.para = para;
					fReportExport.CN = CN;
					fReportExport.ShowDialog();
					fReportExport.Dispose();
				}
				catch (Exception ex)
				{
					// Any failure in the export dialog is shown as an error box rather than ending
					// the application.
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				fReportExport = null;
			}
		}
		private void DoReportPrint()
		{
			// Printing goes through the viewer's own print command for the report currently shown.
			if (this.tbPrint.Enabled)
			{
				this.crystalReportViewer1.PrintReport();
			}
		}
		


		/// <summary>
		/// Resolves the report path, loads the report, fills its parameters and shows it in the
		/// viewer; every failure is reported in a message box rather than thrown.
		/// </summary>
		public void Fill()
		{
			bool loadingReport = false;
			bool pathFromDatabase = false;
			this.reportPath = "";
			this.SetUpModule();
			try
			{
				// A folder or file name takes priority over the report ID; an empty folder still
				// combines with the file name.
				if (para.FolderName.Length > 0 || para.FileName.Length > 0)
				{
					this.reportPath = Path.Combine(para.FolderName, para.FileName);
					try
					{
						// Only report IDs 11 to 14 fall back to the database path, and only when
						// the combined path is missing and the stored path exists.
						if (para.ReportID >= 11 && para.ReportID <= 14 && !File.Exists(this.reportPath))
						{
							string databasePath = this.GetReportPath(para.ReportID.ToString());
							if (File.Exists(databasePath))
							{
								this.reportPath = databasePath;
								pathFromDatabase = true;
							}
						}
					}
					catch
					{}
				}
				else if (para.ReportID > 0)
				{
					// With no folder or file given, the path comes from the database; an ID of 0
					// or less leaves the path empty and nothing is loaded.
					this.reportPath = this.GetReportPath(para.ReportID.ToString());
					pathFromDatabase = true;
				}
				if (this.reportPath.Length > 0)
				{
					if (File.Exists(this.reportPath))
					{
						if (pathFromDatabase)
						{
							// A path from the database is split back into para's folder and file
							// name so that later code sees the file actually loaded.
							this.SetReportFileName(this.reportPath);
						}
						new ParameterFields();
                        this.tbReportLabel.Text = this.reportPath;
                        this.tbPrint.Enabled = true;
						ReportDocument reportDocument = new ReportDocument();
						// The flag is true only while Load runs, so the catch can tell a file the
						// viewer cannot read from other failures.
						loadingReport = true;
						reportDocument.Load(this.reportPath);
						loadingReport = false;
						reportDocument.Refresh();
						this.SetDBLogonForReport(reportDocument, false);
						long key = 0L;
						// A key that is missing or not numeric becomes 0, which StartReport treats
						// as no record ID.
						long.TryParse(para.Key, out  key);
						this.StartReport(reportDocument, key, para.SearchString, para.DataSetReport);
						// Logon is applied again after the parameters are filled, before the
						// viewer gets the document.
						this.SetDBLogonForReport(reportDocument, false);
                        this.crystalReportViewer1.ReportSource = reportDocument;
						this.crystalReportViewer1.ShowParameterPanelButton = true;
                        this.crystalReportViewer1.Refresh();
						try
						{
							// A missing title is ignored, so the form keeps the module title.
							this.Text = "Report Manager " + reportDocument.SummaryInfo.ReportTitle;
						}
						catch
						{}
						// The view is logged with the resolved path as the report name.
						this.SaveLog(this.reportPath, reportDocument, "View", "Screen");
						if (para.IsBatchVolume && para.BatchVolumePrinter.Trim().Length > 0)
						{
							// Sets the batch printer on the document so that a later print from
							// the viewer goes to it.
							reportDocument.PrintOptions.PrinterName = para.BatchVolumePrinter.Trim();
						}
					}
					else
					{
						// An empty path shows nothing at all; only a path that is set but missing
						// shows this message.
						MessageBox.Show("The file(" + this.reportPath + ") does not exist in the saved path or there is a problem accessing it, please make sure file exists in the specified path and its accessible");
					}
				}
			}
			catch (EngineException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex2)
			{
				if (loadingReport)
				{
					MessageBox.Show(ex2.Message + "\n\rThe report may not compatible with CrystalReport Viewer. \n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
				}
				else
				{
					MessageBox.Show(ex2.Message);
				}
			}
		}



		/// <summary>
		/// Builds the same document Fill would show, with parameters and logons set and refreshed,
		/// but without touching the viewer or the audit log; it returns null after showing a
		/// message on any failure.
		/// </summary>
		private ReportDocument CreateReportDocument()
		{
			bool loadingReport = false;
			bool pathFromDatabase = false;
			this.reportPath = "";
			this.SetUpModule();
			try
			{
				if (para.FolderName.Length > 0 || para.FileName.Length > 0)
				{
					this.reportPath = Path.Combine(para.FolderName, para.FileName);
					try
					{
						if (para.ReportID >= 11 && para.ReportID <= 14 && !File.Exists(this.reportPath))
						{
							string databasePath = this.GetReportPath(para.ReportID.ToString());
							if (File.Exists(databasePath))
							{
								this.reportPath = databasePath;
								pathFromDatabase = true;
							}
						}
					}
					catch
					{}
				}
				else if (para.ReportID > 0)
				{
					this.reportPath = this.GetReportPath(para.ReportID.ToString());
					pathFromDatabase = true;
				}
				if (this.reportPath.Length > 0)
				{
					if (File.Exists(this.reportPath))
					{
						if (pathFromDatabase)
						{
							this.SetReportFileName(this.reportPath);
						}
						new ParameterFields();
                        this.tbReportLabel.Text = this.reportPath;
                        this.tbPrint.Enabled = true;
						ReportDocument reportDocument = new ReportDocument();
						loadingReport = true;
						reportDocument.Load(this.reportPath);
						loadingReport = false;
						reportDocument.Refresh();
						this.SetDBLogonForReport(reportDocument, false);
						long key = 0L;
						long.TryParse(para.Key, out  key);
						this.StartReport(reportDocument, key, para.SearchString, para.DataSetReport);
						this.SetDBLogonForReport(reportDocument, false);


						// Refresh runs after the parameters and logon are set, unlike Fill, which
						// hands the document to the viewer instead.
						reportDocument.Refresh();

						return reportDocument;
					}
					else
					{
						MessageBox.Show("The file(" + this.reportPath + ") does not exist in the saved path or there is a problem accessing it, please make sure file exists in the specified path and its accessible");
					}
				}
			}
			catch (EngineException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex2)
			{
				if (loadingReport)
				{
					MessageBox.Show(ex2.Message + "\n\rThe report may not compatible with CrystalReport Viewer. \n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
				}
				else
				{
					MessageBox.Show(ex2.Message);
				}
			}

			return null;
		}



		/// <summary>
		/// Exports the report once to a file and e-mails it to each recipient row of the report's
		/// mail list, printing copies where a row names a printer. It returns false when there is
		/// no mail list or any step fails, and otherwise the result of the last send.
		/// </summary>
		public bool MailReport()
		{
			this.reportPath = "";
			string exportFileName;
			bool loadingReport = false;
			bool sent = true;
			try
			{
				if (para.FolderName.Length > 0 || para.FileName.Length > 0)
				{
					this.reportPath = Path.Combine(para.FolderName, para.FileName);
				}
				else if (para.ReportID > 0)
				{
					this.reportPath = this.GetReportPath(para.ReportID.ToString());
					if (this.reportPath.Length > 0)
					{
						string folderName = "";
						string reportFileName = "";
						// For a path from the database only the file name is kept, since it alone
						// names the exported file.
						this.ParsingFileName(this.reportPath, ref folderName, ref reportFileName);
						para.FileName = reportFileName;
					}
				}
				// Each row of the mail list is expected to hold subject, addresses, printer,
				// copies and export format, in that column order.
				DataSet report = cGetReportsEmail.Execute(this.CN, this.para.HospitalID, this.para.ReportID);
				if (report == null || report.Tables[0].Rows.Count == 0)
				{
					MessageBox.Show("Cannot find mail list for this report");
					return false;
				}
				// The export format comes from the first row only, so all recipients receive the
				// same file.
				string exportFormat = report.Tables[0].Rows[0][4].ToString();
				if (this.reportPath.Length > 0)
				{
					if (File.Exists(this.reportPath))
					{
						this.SetReportFileName(this.reportPath);
						new ParameterFields();
						ReportDocument reportDocument = new ReportDocument();
						loadingReport = true;
						reportDocument.Load(this.reportPath);
						loadingReport = false;
						long key = 0L;
						long.TryParse(para.Key, out  key);
						this.StartReport(reportDocument, key, para.SearchString, para.DataSetReport);
						ExportOptions exportOptions = new ExportOptions();
						// Drops the last four characters of the report file name, such as ".rpt",
						// and places the result in the user's application data folder; for example
						// Daily.rpt with PDF gives Daily.pdf there.
						exportFileName = Path.Combine(Application.UserAppDataPath, para.FileName.Substring(0, para.FileName.Length - 4));
						switch (exportFormat)
						{
							case "DOC":
								{
									exportOptions.ExportFormatType = ExportFormatType.WordForWindows;
									PdfRtfWordFormatOptions formatOptions = ExportOptions.CreatePdfRtfWordFormatOptions();
									exportOptions.ExportFormatOptions = formatOptions;
									exportFileName += ".doc";
									break;
								}
							case "XLS":
								{
									exportOptions.ExportFormatType = ExportFormatType.Excel;
									ExcelFormatOptions formatOptions2 = ExportOptions.CreateExcelFormatOptions();
									exportOptions.ExportFormatOptions = formatOptions2;
									exportFileName += ".xls";
									break;
								}
							case "PDF":
								{
									exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
									PdfRtfWordFormatOptions formatOptions3 = ExportOptions.CreatePdfRtfWordFormatOptions();
									formatOptions3.UsePageRange = false;
									exportOptions.ExportFormatOptions = formatOptions3;
									exportFileName += ".pdf";
									break;
								}
							case "XML":
								exportOptions.ExportFormatType = ExportFormatType.Xml;
								exportFileName += ".xml";
								break;
							case "RTF":
								{
									exportOptions.ExportFormatType = ExportFormatType.RichText;
									PdfRtfWordFormatOptions formatOptions4 = ExportOptions.CreatePdfRtfWordFormatOptions();
									exportOptions.ExportFormatOptions = formatOptions4;
									exportFileName += ".rtf";
									break;
								}
							case "HTML":
								{
									exportOptions.ExportFormatType = ExportFormatType.HTML40;
									HTMLFormatOptions formatOptions5 = ExportOptions.CreateHTMLFormatOptions();
									exportOptions.ExportFormatOptions = formatOptions5;
									exportFileName += ".html";
									break;
								}
							default:
								exportOptions.ExportFormatType = ExportFormatType.CrystalReport;
								// An unknown or empty format exports a report file with a
								// "_report" suffix, so it does not end with the same name as the
								// source report.
								exportFileName += "_report.rpt";
								break;
						}
						exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
						DiskFileDestinationOptions diskFileDestinationOptions = ExportOptions.CreateDiskFileDestinationOptions();
						diskFileDestinationOptions.DiskFileName = exportFileName;
						exportOptions.ExportDestinationOptions = diskFileDestinationOptions;
						reportDocument.Export(exportOptions);
						// Each row sends separately, and an audit entry is written only for a send
						// that succeeded.
						for (int i = 0; i < report.Tables[0].Rows.Count; i++)
						{
							string subject = report.Tables[0].Rows[i][0].ToString();
							string mailList = report.Tables[0].Rows[i][1].ToString();
							string printerName = report.Tables[0].Rows[i][2].ToString();
							// The copies column must be an integer; anything else throws, which
							// ends the loop and makes the method return false.
							int copies = int.Parse(report.Tables[0].Rows[i][3].ToString());
							sent = this.EmailReportBySMTP(mailList, subject, exportFileName);
							if (sent)
							{
								this.SaveLog(this.reportPath, reportDocument, "Mail", mailList);
							}
							// Printing is per row and independent of whether the mail was sent;
							// copies of 0 or a blank printer mean that row does not print.
							if (printerName.Trim().Length > 0 && copies > 0)
							{
								reportDocument.PrintOptions.PrinterName = printerName;
								reportDocument.PrintToPrinter(copies, false, 0, 0);
							}
						}
						reportDocument.Close();
						reportDocument = null;
					}
					else
					{
						MessageBox.Show("The file(" + this.reportPath + ") does not exist in the saved path or there is a problem accessing it, please make sure file exists in the specified path and its accessible");
					}
				}
				report.Dispose();
			}
			catch (EngineException ex)
			{
				MessageBox.Show(ex.Message);
				sent = false;
			}
			catch (Exception ex2)
			{
				sent = false;
				if (loadingReport)
				{
					MessageBox.Show(ex2.Message + "\n\rThe report may not compatible with CrystalReport Viewer. \n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
				}
				else
				{
					MessageBox.Show(ex2.Message);
				}
			}
			// After a failed send in an earlier row, a later successful row sets this back to
			// true.
			return sent;
		}

		/// <summary>
		/// Sends one message with the exported file attached to every address in a
		/// semicolon-separated list, using SMTP settings from the command line; any failure shows
		/// an error box and returns false.
		/// </summary>
		private bool EmailReportBySMTP(string mailList, string mailSubject, string fileName)
		{
			bool result = true;
			SmtpClient smtpClient = null;
			MailMessage mailMessage = null;
			string sender = cCommandLineParserRS.GetParam(eCommandLineParams.MailSender);
			string smtpServer = cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServer);
			string smtpUserName = cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServerUserName);
			string smtpPassword = cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServerPassword);
			int port = 0;
			// A port that is missing, zero or not a number leaves the client's default port in
			// place.
			int.TryParse(cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServerPort), out  port);
			bool useSsl = false;
			// SSL is on only when the setting parses as a boolean true.
			bool.TryParse(cCommandLineParserRS.GetParam(eCommandLineParams.SMTPServerSSL), out  useSsl);
			try
			{
				if (string.IsNullOrEmpty(sender))
				{
					sender = "reportgenerate@mail.example";
				}
				mailMessage = new MailMessage();
				mailMessage.From = new MailAddress(sender);
				string[] array = mailList.Split(new char[]
				{
					';'
				});
				// Empty entries, such as the one after a trailing semicolon, are skipped.
				for (int i = 0; i < array.Length; i++)
				{
					if (!string.IsNullOrEmpty(array[i]))
					{
						mailMessage.To.Add(array[i]);
					}
				}
				mailMessage.Subject = mailSubject;
				mailMessage.Body = ""; // Mono's SmtpClient refuses attachments beside a null body
				Attachment item = new Attachment(fileName);
				mailMessage.Attachments.Add(item);
				smtpClient = new SmtpClient(smtpServer);
				if (port > 0)
				{
					smtpClient.Port = port;
				}
				// A user name switches to explicit credentials; otherwise the logged-on user's
				// network credentials are sent.
				if (!string.IsNullOrEmpty(smtpUserName))
				{
					smtpClient.UseDefaultCredentials = false;
					smtpClient.Credentials = new NetworkCredential(smtpUserName, smtpPassword);
				}
				else
				{
					smtpClient.Credentials = CredentialCache.DefaultNetworkCredentials;
				}
				if (useSsl)
				{
					smtpClient.EnableSsl = true;
				}
				smtpClient.Send(mailMessage);
				// Disposing the attachments releases the exported file after sending; on failure
				// this line is skipped.
				mailMessage.Attachments.Dispose();
			}
			catch (Exception ex)
			{
				result = false;
				MessageBox.Show("ERROR: Failed to send mail by using SMTP: " + ex.Message + " ", "Send Report", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			mailMessage = null;
			smtpClient = null;
			return result;
		}



		/// <summary>
		/// Prints the resolved report without showing the viewer, either once to the batch printer
		/// or to every printer row passed in, then reports which printers were used.
		/// </summary>
		private void PrintReport()
		{
			bool loadingReport = false;
			StringBuilder stringBuilder = new StringBuilder();
			this.reportPath = "";
			try
			{
				if (para.FolderName.Length > 0 || para.FileName.Length > 0)
				{
					this.reportPath = Path.Combine(para.FolderName, para.FileName);
				}
				else if (para.ReportID > 0)
				{
					this.reportPath = this.GetReportPath(para.ReportID.ToString());
				}
				if (this.reportPath.Length > 0)
				{
					if (File.Exists(this.reportPath))
					{
						this.SetReportFileName(this.reportPath);
						new ParameterFields();
						ReportDocument reportDocument = new ReportDocument();
						loadingReport = true;
						reportDocument.Load(this.reportPath);
						loadingReport = false;
						// Unlike MailReport, this path refreshes the document before the
						// parameters are filled.
						reportDocument.Refresh();
						long key = 0L;
						long.TryParse(para.Key, out  key);
						this.StartReport(reportDocument, key, para.SearchString, para.DataSetReport);
						// The batch printer takes priority and prints one copy; in that case the
						// printer list in the final message stays empty.
						if (para.IsBatchVolume && !string.IsNullOrEmpty(para.BatchVolumePrinter))
						{
							reportDocument.PrintOptions.PrinterName = para.BatchVolumePrinter;
							reportDocument.PrintToPrinter(1, false, 0, 0);
						}
						else if (para.DataSetPrinters != null)
						{
							
							for (int i = 0; i < para.DataSetPrinters.Tables[0].Rows.Count; i++)
							{
								// Each row gives a printer name in the first column and a copy
								// count in the second; a copy count that is not a number throws
								// and ends printing.
								stringBuilder.Append(para.DataSetPrinters.Tables[0].Rows[i][0].ToString() + "; ");
								reportDocument.PrintOptions.PrinterName = para.DataSetPrinters.Tables[0].Rows[i][0].ToString();
								reportDocument.PrintToPrinter(int.Parse(para.DataSetPrinters.Tables[0].Rows[i][1].ToString()), false, 0, 0);
								// One audit entry is written per printer, with the copy count
								// added to the location text.
								this.SaveLog(this.reportPath, reportDocument, "Print", reportDocument.PrintOptions.PrinterName + "; Copy: " + para.DataSetPrinters.Tables[0].Rows[i][1].ToString());
							}
						}
						reportDocument.Dispose();
						reportDocument = null;
						// Shown whenever the file existed, even if no printer was used.
						MessageBox.Show("Finish to print report, Please check printer: " + stringBuilder.ToString());
					}
					else
					{
						MessageBox.Show("The file(" + this.reportPath + ") does not exist in the saved path or there is a problem accessing it, please make sure file exists in the specified path and its accessible");
					}
				}
			}
			catch (EngineException ex)
			{
				MessageBox.Show(ex.Message);
			}
			catch (Exception ex2)
			{
				if (loadingReport)
				{
					MessageBox.Show(ex2.Message + "\n\rThe report may not compatible with CrystalReport Viewer. \n\rTry to open the report in low version Crytal Report and save it. Then try to open through WinRecs again.");
				}
				else
				{
					MessageBox.Show(ex2.Message);
				}
			}
		}



		/// <summary>
		/// Splits a path at its last backslash or slash; for example C:\R\a.rpt gives the folder
		/// C:\R\ with its trailing separator and the file a.rpt. A path with no separator gives an
		/// empty folder. A null or blank path leaves both outputs unchanged.
		/// </summary>
		private void ParsingFileName(string FileName, ref string FolderName, ref string ReportFileName)
		{
			if (!string.IsNullOrEmpty(FileName) && FileName.Trim().Length > 0)
			{
				string[] array = FileName.Split(new char[]
				{
					'\\', '/'
				});
				if (array.Length != 0)
				{
					ReportFileName = array[array.Length - 1];
					// The folder is taken as the path minus the file part, so it keeps the
					// separator exactly as written.
					FolderName = FileName.Substring(0, FileName.Length - ReportFileName.Length);
				}
			}
		}

		private void SetReportFileName(string reportPath)
		{
			string folderName = "";
			string fileName = "";
			this.ParsingFileName(reportPath, ref folderName, ref fileName);
			// Overwrites the shared parameters, so later steps such as naming the exported file
			// use the file that was actually resolved.
			para.FileName = fileName;
			para.FolderName = folderName;
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here; the report documents shown in the viewer
			// are not disposed by this method.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fReport));
			this.toolStrip1 = new ToolStrip();
			this.tbFind = new ToolStripButton();
			this.tbPrint = new ToolStripButton();
			this.tbExport = new ToolStripButton();
			this.tbReportLabel = new ToolStripLabel();
			this.crystalReportViewer1 = new CrystalReportViewer();
			this.openFileDialog1 = new OpenFileDialog();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.ImageScalingSize = new Size(32, 32);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.tbFind,
            this.tbPrint,
            this.tbExport,
            this.tbReportLabel});
			this.toolStrip1.Location = new Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new Size(892, 39);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tbFind
			// 
			this.tbFind.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbFind.Image = ((Image)(resources.GetObject("tbFind.Image")));
			this.tbFind.ImageTransparentColor = Color.Magenta;
			this.tbFind.Name = "tbFind";
			this.tbFind.Size = new Size(36, 36);
			this.tbFind.ToolTipText = "Find File [F4]";
			// 
			// tbPrint
			// 
			this.tbPrint.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbPrint.Image = ((Image)(resources.GetObject("tbPrint.Image")));
			this.tbPrint.ImageTransparentColor = Color.Magenta;
			this.tbPrint.Name = "tbPrint";
			this.tbPrint.Size = new Size(36, 36);
			this.tbPrint.ToolTipText = "Print Report  [F10]";
			// 
			// tbExport
			// 
			this.tbExport.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.tbExport.Image = ((Image)(resources.GetObject("tbExport.Image")));
			this.tbExport.ImageTransparentColor = Color.Magenta;
			this.tbExport.Name = "tbExport";
			this.tbExport.Size = new Size(36, 36);
			this.tbExport.ToolTipText = "Export Report  [F10]";
			// 
			// tbReportLabel
			// 
			this.tbReportLabel.Name = "tbReportLabel";
			this.tbReportLabel.Size = new Size(108, 36);
			this.tbReportLabel.Text = "No Report Selected";
			// 
			// crystalReportViewer1
			// 
			this.crystalReportViewer1.ActiveViewIndex = -1;
			this.crystalReportViewer1.BorderStyle = BorderStyle.FixedSingle;
			this.crystalReportViewer1.Cursor = Cursors.Default;
			this.crystalReportViewer1.Dock = DockStyle.Fill;
			this.crystalReportViewer1.Location = new Point(0, 39);
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.Size = new Size(892, 452);
			this.crystalReportViewer1.TabIndex = 1;
			// 
			// fReport
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(892, 491);
			this.Controls.Add(this.crystalReportViewer1);
			this.Controls.Add(this.toolStrip1);
			this.Name = "fReport";
			this.Text = "Report Manager";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
