/*
 * Gathers the context needed to open a report (module and care type, user identity and profile,
 * hospital and region links, database server, default export folder and printers) and writes it to
 * a parameters.xml file under the local application data folder, which Read can load back. The
 * constructor fills most values from the core controller and module. The caller must set the
 * remaining string properties (FolderName, FileName, Key, SearchString) before Execute, which
 * turns every property plus optional deficiency, hospital, region and printer lists into XML.
 * Execute and Read build the same path, so Read sees whatever Execute last saved. The XElementExt
 * helpers give Read its parsing, falling back to defaults when an element is missing or cannot be
 * parsed.
 */
using LORLANIX.BatchInterchange;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess;
using LORLANIX.Utility;
using LORLANIX.Utils.Logging;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xceed.Grid;
using DataRow = System.Data.DataRow;
using System.IO;
using System.Xml.Linq;

namespace LORLANIX.WinRecs
{
  /// <summary>
  /// Holds one report launch's parameters and converts them to and from the shared parameters.xml
  /// file.
  /// </summary>
  internal class cReportParameters
  {
    public int Module { get; private set; }
    public string ModuleType { get; private set; }
    public string FolderName { get; set; }
    public string FileName { get; set; }
    public string ReportPath { get; set; }
    public string ReportDefaultFolder { get; set; }
    public int ReportID { get; set; }
    public string Key { get; set; }
    public string SearchString { get; set; }
    public DataSet DataSetReport { get; set; }
    public DataSet DataSetPrinters { get; set; }
    /// <summary>
    /// Holds one entry per hospital link of the user, or a single 0 when the user has none; Execute
    /// writes the list only when it holds more than one entry.
    /// </summary>
    public Int64[] HospitalID { get; set; }
    /// <summary>
    /// Follows the same rule as HospitalID: one entry per region link, or a single 0 when there are
    /// none.
    /// </summary>
    public Int64[] RegionID { get; set; }
    public Int64 RoleID { get; set; }
    public Int64 UserID { get; set; }
    public string UserName { get; set; }
    /// <summary>
    /// Written to and read back from the file as "True" or "False", the text that bool.ToString
    /// produces and bool.TryParse accepts.
    /// </summary>
    public bool IsBatchVolume { get; set; }
    public string BatchVolumePrinter { get; set; }
    public bool IsLoadSuccess { get; set; }
    public Int64 HospitalLink { get; set; }
    public string HospitalName { get; set; }
    public Int64 RegionLink { get; set; }
    public string RegionName { get; set; }
    public string CareType { get; set; }
    public Int64 RecordID { get; set; }
    public string UserDescription { get; set; }
    public string CoderName { get; set; }
    public bool AuditEnabled { get; set; }
    public string ServerName { get; set; }
    public string DatabaseName { get; set; }
    public string Province { get; set; }
    public string PrinterName { get; set; }
    /// <summary>
    /// Execute uses PrinterName only when this is above zero; otherwise the printer list comes from
    /// DataSetPrinters.
    /// </summary>
    public int PrintCopies { get; set; }
    

    /// <summary>
    /// Top and Left are written as element content and are not restored by Read.
    /// </summary>
    public int Top { get; set; }
    public int Left { get; set; }

    #region Constuctor
    public cReportParameters(ICoreController coreController,
                             IModule module)
    {
      // A null module is allowed; the module-derived values then fall back to zero or empty
      // strings, and the report folder lookup skips the module-specific folder.
      if (module != null)
      {
        Module = Convert.ToInt32(module.ModuleElement.ModuleID);
        eModuleType moduleType = module.ModuleElement.ModuleType;
        ModuleType = moduleType.ToString();

        CareType = cShowReportViewWindow.GetCareType(module);

        RecordID = module.ModuleDataAccess.RecordKey;
      }
      else
      {
        Module = 0;
        ModuleType = "";
        CareType = "";
        RecordID = 0;
      }



      // Resolves ReportDefaultFolder through a chain of fallbacks, so after this call it always
      // holds some folder path.
      GetReportExportFolder(coreController, module);
      UserID = coreController.CoreControlDetail.User.UserID;
      UserName = coreController.CoreControlDetail.User.UserName;
      CoderName = coreController.CoreControlDetail.User.UserProfile.CoderNumber;
      UserDescription = coreController.CoreControlDetail.User.UserProfile.UserDescription;
      RoleID = coreController.CoreControlDetail.User.UserProfile.RoleID;
      Province = coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ProvinceNumber);
      // Hospital and region link and name start empty here; the link values are replaced below by
      // the first ID when the user has at least one.
      HospitalLink = 0;
      HospitalName = "";
      RegionLink = 0;
      RegionName = "";
      BatchVolumePrinter = coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.BatchVolumePrinter).Trim();

      IDataAccess dataAccess = DataAccess.cDataAccess.GetInstance();
      ServerName = dataAccess.ServerName;
      DatabaseName = dataAccess.DatabaseName;

      // The array is sized from HospitalCount and filled in the order the links are enumerated.
      // For example, links 10, 20 and 30 give HospitalID [10, 20, 30] and HospitalLink 10.
      if (coreController.CoreControlDetail.User.HospitalCount > 0)
      {
        int count = 0;
        HospitalID = new Int64[coreController.CoreControlDetail.User.HospitalCount];
        foreach (IUserProfileLink hospital in coreController.CoreControlDetail.User.UserHospitalProfileLinks)
        {
          HospitalID[count] = hospital.LinkID;
          count += 1;
        }

        // The first hospital becomes the default link. With exactly one hospital, this value is
        // the only place its ID reaches the file, because Execute writes the Hospital list only
        // when it has more than one entry.
        HospitalLink = HospitalID[0];
      }
      else
      {
        // A one-element array holding 0 stands for "no hospitals". It keeps HospitalID non-null,
        // which Execute relies on when it reads Length.
        HospitalID = new Int64[1];
        HospitalID[0] = 0;
      }



      // Builds RegionID and RegionLink the same way as the hospital block above.
      if (coreController.CoreControlDetail.User.RegionCount > 0)
      {
        int count = 0;
        RegionID = new Int64[coreController.CoreControlDetail.User.RegionCount];
        foreach (IUserProfileLink region in coreController.CoreControlDetail.User.UserRegionProfileLinks)
        {
          RegionID[count] = region.LinkID;
          count += 1;
        }

        RegionLink = RegionID[0];
      }
      else
      {
        RegionID = new Int64[1];
        RegionID[0] = 0;
      }

    }
    #endregion Constructor

    #region Public Methods
    /// <summary>
    /// Saves the parameters to parameters.xml and returns true on success. Any exception is shown
    /// in an error window and false is returned. For example, a null FolderName, FileName, Key or
    /// SearchString fails at its ToString call.
    /// </summary>
    public bool Execute()
    {
      bool retVal = false;
      System.Xml.Linq.XDocument xml = new System.Xml.Linq.XDocument();
      try
      {
        // The root element is added first and then fetched back by name, so that all later
        // children attach to that instance.
        xml.AddFirst(new System.Xml.Linq.XElement("ReportParameters"));
        System.Xml.Linq.XElement root = xml.Element("ReportParameters");

        
        root.Add(new System.Xml.Linq.XElement("Module", this.Module.ToString()));
        root.Add(new System.Xml.Linq.XElement("ModuleType", this.ModuleType.ToString()));
        root.Add(new System.Xml.Linq.XElement("FolderName", this.FolderName.ToString()));
        root.Add(new System.Xml.Linq.XElement("FileName", this.FileName.ToString()));
        root.Add(new System.Xml.Linq.XElement("ReportDefaultFolder", this.ReportDefaultFolder.ToString()));
        root.Add(new System.Xml.Linq.XElement("ReportID", this.ReportID.ToString()));
        root.Add(new System.Xml.Linq.XElement("Key", this.Key.ToString()));
        root.Add(new System.Xml.Linq.XElement("SearchString", this.SearchString.ToString()));
        root.Add(new System.Xml.Linq.XElement("IsBatchVolume", this.IsBatchVolume.ToString()));
        root.Add(new System.Xml.Linq.XElement("BatchVolumePrinter", this.BatchVolumePrinter.ToString()));
        root.Add(new System.Xml.Linq.XElement("HospitalLink", this.HospitalLink.ToString()));
        root.Add(new System.Xml.Linq.XElement("HospitalName", this.HospitalName.ToString()));
        root.Add(new System.Xml.Linq.XElement("RegionLink", this.RegionLink.ToString()));
        root.Add(new System.Xml.Linq.XElement("RegionName", this.RegionName.ToString()));
        root.Add(new System.Xml.Linq.XElement("CareType", this.CareType.ToString()));
        root.Add(new System.Xml.Linq.XElement("RecordID", this.RecordID.ToString()));
        root.Add(new System.Xml.Linq.XElement("UserID", this.UserID.ToString()));
        root.Add(new System.Xml.Linq.XElement("UserName", this.UserName.ToString()));
        root.Add(new System.Xml.Linq.XElement("UserDescription", this.UserDescription.ToString()));
        root.Add(new System.Xml.Linq.XElement("CoderName", this.CoderName.ToString()));
        root.Add(new System.Xml.Linq.XElement("RoleID", this.RoleID.ToString()));
        root.Add(new System.Xml.Linq.XElement("AuditEnabled", this.AuditEnabled.ToString()));
        // Server and database names are trimmed before saving; Read stores the values exactly as
        // saved.
        root.Add(new System.Xml.Linq.XElement("ServerName", this.ServerName.ToString().Trim()));
        root.Add(new System.Xml.Linq.XElement("DatabaseName", this.DatabaseName.ToString().Trim()));
        // Province is passed without ToString, so a null value yields an empty element instead of
        // an exception.
        root.Add(new System.Xml.Linq.XElement("Province", this.Province));
        root.Add(new System.Xml.Linq.XElement("Top", this.Top));
        root.Add(new System.Xml.Linq.XElement("Left", this.Left));

        // The first column of each row in the first table becomes one DEFID child. An empty table
        // writes no Deficiency element at all, and Read then leaves DataSetReport unchanged.
        if (this.DataSetReport != null)
        {
          if (this.DataSetReport.Tables[0].Rows.Count > 0)
          {
            root.Add(new System.Xml.Linq.XElement("Deficiency"));
            System.Xml.Linq.XElement defElement = root.Element("Deficiency");

            for (int defIndex = 0; defIndex < this.DataSetReport.Tables[0].Rows.Count; defIndex++)
            {
              defElement.Add(new System.Xml.Linq.XElement("DEFID", this.DataSetReport.Tables[0].Rows[defIndex][0].ToString()));
            }
          }
        }

        

        // A single-entry array is skipped on purpose. It is either the 0 placeholder or one ID
        // already carried by HospitalLink.
        if (this.HospitalID.Length > 1)
        {
          root.Add(new System.Xml.Linq.XElement("Hospital"));
          System.Xml.Linq.XElement hosIdElement = root.Element("Hospital");
          for (int hosIndex = 0; hosIndex < this.HospitalID.Length; hosIndex++)
          {
            hosIdElement.Add(new System.Xml.Linq.XElement("ID", this.HospitalID[hosIndex].ToString()));
          }
        }

        if (this.RegionID.Length > 1)
        {
          root.Add(new System.Xml.Linq.XElement("Region"));
          System.Xml.Linq.XElement regIdElement = root.Element("Region");

          for (int regIndex = 0; regIndex < this.RegionID.Length; regIndex++)
          {
            regIdElement.Add(new System.Xml.Linq.XElement("ID", this.RegionID[regIndex].ToString()));
          }
        }

        // An explicit printer name with a positive copy count takes precedence over
        // DataSetPrinters. Both branches produce the same shape, <name copy="N">printer</name>,
        // which Read parses the same way.
        if (!string.IsNullOrEmpty(this.PrinterName) && this.PrintCopies > 0)
        {
          root.Add(new System.Xml.Linq.XElement("Printer"));
          System.Xml.Linq.XElement printerElement = root.Element("Printer");
          
          

          printerElement.Add(new System.Xml.Linq.XElement("name", this.PrinterName));
          printerElement.Element("name").Add(new System.Xml.Linq.XAttribute("copy", this.PrintCopies));
        }
        else
        {
          if (this.DataSetPrinters != null)
          {
            if (this.DataSetPrinters.Tables[0].Rows.Count > 0)
            {
              root.Add(new System.Xml.Linq.XElement("Printer"));
              System.Xml.Linq.XElement printerElement = root.Element("Printer");

              // Column 0 is the printer name and column 1 is the copy count. For example, row
              // ("P1", "") parses to 0 and is saved with copy="1", while row ("", "2") is skipped
              // because it has no name.
              for (int prtIndex = 0; prtIndex < this.DataSetPrinters.Tables[0].Rows.Count; prtIndex++)
              {
                string _printer = this.DataSetPrinters.Tables[0].Rows[prtIndex][0].ToString();
                int _count = ParseInt(this.DataSetPrinters.Tables[0].Rows[prtIndex][1].ToString());


                // Zero or unparsable counts become one copy, since ParseInt returns 0 on failure.
                if (_count == 0)
                  _count = 1;

                if (_printer.Length > 0)
                {
                  printerElement.Add(new System.Xml.Linq.XElement("name", new System.Xml.Linq.XAttribute("copy", _count.ToString()), this.DataSetPrinters.Tables[0].Rows[prtIndex][0].ToString()));
                }
              }
            }
          }
        }

        // The Create option only makes sure the local application data folder exists. The
        // LORLANIX\WinRecs3 subfolders must already be present, or Save throws and the catch below
        // reports it.
        string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create);
        this.ReportPath = System.IO.Path.Combine(appDataFolder, "LORLANIX", "WinRecs3", "parameters.xml");
        xml.Save(this.ReportPath);

        
        retVal = true;
      }
      catch (Exception ex)
      {
        cShowMessageWindow.Execute(eMessageType.Error, "Fail to generate parameters file to open report\r\nError Message: " + ex.Message);
      }

      xml = null;
      return retVal;
    }

    /// <summary>
    /// Loads parameters.xml from the same path Execute writes to and restores the properties,
    /// returning true on success. Only XmlException is caught and shown; other failures, such as a
    /// missing file, propagate to the caller.
    /// </summary>
    public bool Read()
    {
      bool retVal = false;

      try
      {
        string appDataFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.Create);
        this.ReportPath = System.IO.Path.Combine(appDataFolder, "LORLANIX", "WinRecs3", "parameters.xml");
        System.Xml.Linq.XDocument xml = System.Xml.Linq.XDocument.Load(this.ReportPath);
        System.Xml.Linq.XElement resultForm = xml.Element("ReportParameters");

        // Each Get helper returns its default (0, empty string or false) when the element is
        // absent, so a file with fewer elements still loads.
        this.Module = (int)resultForm.GetElementAsInt32("Module");
        this.ModuleType = resultForm.GetElementAsString("ModuleType");
        this.FileName = resultForm.GetElementAsString("FileName");
        this.FolderName = resultForm.GetElementAsString("FolderName");
        this.ReportDefaultFolder = resultForm.GetElementAsString("ReportDefaultFolder");
        this.ReportID = resultForm.GetElementAsInt32("ReportID");
        this.Key = resultForm.GetElementAsString("Key");
        this.SearchString = resultForm.GetElementAsString("SearchString");
        this.IsBatchVolume = resultForm.GetElementAsBoolean("IsBatchVolume");
        this.BatchVolumePrinter = resultForm.GetElementAsString("BatchVolumePrinter");
        this.HospitalLink = resultForm.GetElementAsInt64("HospitalLink");
        this.HospitalName = resultForm.GetElementAsString("HospitalName");
        this.RegionLink = resultForm.GetElementAsInt64("RegionLink");
        this.RegionName = resultForm.GetElementAsString("RegionName");
        this.CareType = resultForm.GetElementAsString("CareType");
        this.RecordID = resultForm.GetElementAsInt64("RecordID");
        this.UserID = resultForm.GetElementAsInt64("UserID");
        this.UserName = resultForm.GetElementAsString("UserName");
        this.UserDescription = resultForm.GetElementAsString("UserDescription");
        this.CoderName = resultForm.GetElementAsString("CoderName");
        this.RoleID = resultForm.GetElementAsInt64("RoleID");
        this.AuditEnabled = resultForm.GetElementAsBoolean("AuditEnabled");
        this.ServerName = resultForm.GetElementAsString("ServerName");
        this.DatabaseName = resultForm.GetElementAsString("DatabaseName");

        // DataSetReport is rebuilt with a single integer DefID column. Each child's text is
        // assigned to that column, so the DEFID values must be numeric.
        System.Xml.Linq.XElement deficiencyNode = resultForm.Element("Deficiency");

        if (deficiencyNode != null)
        {
          this.DataSetReport = new DataSet();
          DataTable deficiency = new DataTable("Deficiency");
          deficiency.Columns.Add(new DataColumn("DefID", typeof(int)));

          foreach (var element in deficiencyNode.Elements())
          {
            DataRow newRow = deficiency.NewRow();
            newRow[0] = element.Value;
            deficiency.Rows.Add(newRow);
          }

          this.DataSetReport.Tables.Add(deficiency);
        }

        System.Xml.Linq.XElement regionNode = resultForm.Element("Region");

        // Region and hospital lists replace the arrays only when their element exists. Unparsable
        // IDs become 0 through ToInt64.
        if (regionNode != null)
        {
          this.RegionID = regionNode.Elements().Select(e => e.ToInt64()).ToArray();
        }

        System.Xml.Linq.XElement hospitalNode = resultForm.Element("Hospital");

        if (hospitalNode != null)
        {
          this.HospitalID = hospitalNode.Elements().Select(e => e.ToInt64()).ToArray();
        }

        System.Xml.Linq.XElement printerNode = resultForm.Element("Printer");

        // Each printer child must carry a copy attribute, which both Execute branches always
        // write. The count is stored in an integer column.
        if (printerNode != null)
        {
          this.DataSetPrinters = new DataSet();
          DataTable printers = new DataTable("Printers");
          printers.Columns.Add(new DataColumn("Printer", typeof(string)));
          printers.Columns.Add(new DataColumn("PrintCopy", typeof(int)));

          foreach (var element in printerNode.Elements())
          {
            DataRow newRow = printers.NewRow();
            newRow[0] = element.Value;
            newRow[1] = element.Attribute("copy").Value;
            printers.Rows.Add(newRow);
          }

          this.DataSetPrinters.Tables.Add(printers);
        }

        retVal = true;
      }
      catch (System.Xml.XmlException xmlEx)
      {
        cShowMessageWindow.Execute(eMessageType.Error, xmlEx.Message);
      }

      return retVal;
    }

    #endregion

    #region Private Methods
    /// <summary>
    /// Appends a child element with the given text to nodeMaster, using the XmlDocument object
    /// model rather than the XDocument one used elsewhere.
    /// </summary>
    private void AddNode(System.Xml.XmlDocument doc, System.Xml.XmlNode nodeMaster, string tagName, string value)
    {
      System.Xml.XmlNode node = doc.CreateNode(System.Xml.XmlNodeType.Element, tagName, "");
      node.InnerText = value;
      nodeMaster.AppendChild(node);
    }

    /// <summary>
    /// Int32.TryParse sets the out value to 0 on failure, so unparsable or null input returns 0.
    /// </summary>
    private int ParseInt(string value)
    {
      int parsedValue = 0;
      Int32.TryParse(value, out parsedValue);
      return parsedValue;
    }

    /// <summary>
    /// Like ParseInt, but for 64-bit values; failure returns 0.
    /// </summary>
    private Int64 ParseLong(string value)
    {
      Int64 parsedValue = 0;
      Int64.TryParse(value, out parsedValue);
      return parsedValue;
    }

    /// <summary>
    /// Compares to "true" ignoring case, so "TRUE" gives true while " true" with spaces, or any
    /// other text, gives false.
    /// </summary>
    private bool ParseBoolean(string value)
    {
      bool parsedValue = false;
      if (value.ToLower() == "true")
      {
        parsedValue = true;
      }
      return parsedValue;
    }

    /// <summary>
    /// Maps a module type to the profile key that holds its report folder. RESEARCH_ANALYTICS and
    /// RECOVERY_AUDIT share RAReportFolder, and any unlisted type uses WR3PrimaryReportFolder. The
    /// module must be non-null, which the only caller checks.
    /// </summary>
    private eProfileElement GetProfileElement(ICoreController coreController, IModule module)
    {
      eProfileElement profileElement;

      switch (module.ModuleElement.ModuleType)
      {
        case eModuleType.ABSTRACTION:
          profileElement = eProfileElement.AbstractReportFolder;
          break;

        case eModuleType.AIR_QUERY:
          profileElement = eProfileElement.AQReportFolder;
          break;

        case eModuleType.APPEAL:
          profileElement = eProfileElement.APReportFolder;
          break;

        case eModuleType.AUDIT:
          profileElement = eProfileElement.AuditReportFolder;
          break;

        case eModuleType.QUERY:
          profileElement = eProfileElement.QueryReportFolder;
          break;

        case eModuleType.WQ_REVIEW:
          profileElement = eProfileElement.WRReportFolder;
          break;

        case eModuleType.INPATIENT_PHYSICIAN_QUERY:
          profileElement = eProfileElement.WR3PhysQueryReportFolder;
          break;

        case eModuleType.OUTPATIENT_ABSTRACTION:
          profileElement = eProfileElement.AbstractReportFolder_O;
          break;

        case eModuleType.OUTPATIENT_AIR_QUERY:
          profileElement = eProfileElement.AQReportFolder_O;
          break;

        case eModuleType.OUTPATIENT_PHYSICIAN_QUERY:
          profileElement = eProfileElement.WR3PhysQueryReportFolder_O;
          break;

        case eModuleType.EMERGENCY_ABSTRACTION:
          profileElement = eProfileElement.AbstractReportFolder_E;
          break;

        case eModuleType.EMERGENCY_AIR_QUERY:
          profileElement = eProfileElement.AQReportFolder_E;
          break;

        case eModuleType.EMERGENCY_PHYSICIAN_QUERY:
          profileElement = eProfileElement.WR3PhysQueryReportFolder_E;
          break;

        case eModuleType.RESEARCH_ANALYTICS:
          profileElement = eProfileElement.RAReportFolder;
          break;

        case eModuleType.RECOVERY_AUDIT:
          profileElement = eProfileElement.RAReportFolder;
          break;

        default:
          profileElement = eProfileElement.WR3PrimaryReportFolder;
          break;
      }
      return profileElement;
    }
    /// <summary>
    /// Chooses ReportDefaultFolder as the first existing directory among the module-specific
    /// profile folder, the primary report folder and the "reportManager_folder" user setting. A
    /// candidate that is configured but no longer exists is cleared so the next one is tried. For
    /// example, a deleted module folder, an empty primary setting and a valid user setting leave
    /// the user setting in place.
    /// </summary>
    private void GetReportExportFolder(ICoreController coreController, IModule module)
    {
      ReportDefaultFolder = "";
      if (module != null)
        ReportDefaultFolder = coreController.CoreControlDetail.Profile.GetProfileElement(GetProfileElement(coreController, module));
      


      if (ReportDefaultFolder.Length > 0)
      {
        if (!System.IO.Directory.Exists(ReportDefaultFolder))
        {
          ReportDefaultFolder = "";
        }
      }


      if (ReportDefaultFolder.Length == 0)
      {

        ReportDefaultFolder = coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.WR3PrimaryReportFolder);

        if (ReportDefaultFolder.Length > 0)
        {
          if (!System.IO.Directory.Exists(ReportDefaultFolder))
          {
            ReportDefaultFolder = "";
          }
        }

      }

      if (ReportDefaultFolder.Length == 0)
      {
        ReportDefaultFolder = coreController.CoreControlDetail.User.UserSettings["reportManager_folder"];
        if (ReportDefaultFolder.Length > 0)
        {
          if (!System.IO.Directory.Exists(ReportDefaultFolder))
          {
            ReportDefaultFolder = "";
          }
        }

      }

      // When all configured candidates fail, C:\temp is used and created if missing. If creating
      // it throws, C:\ is used, so the property never ends empty.
      if (ReportDefaultFolder.Length == 0)
      {
        ReportDefaultFolder = "C:\\temp";
        if (!System.IO.Directory.Exists(ReportDefaultFolder))
        {
          try
          {
            System.IO.Directory.CreateDirectory(ReportDefaultFolder);
          }
          catch
          {
            ReportDefaultFolder = "C:\\";
          }
        }

      }
    }
    #endregion
  }

  /// <summary>
  /// Extension methods that parse XElement content leniently, returning a caller-supplied default
  /// instead of throwing on missing or malformed values.
  /// </summary>
  public static class XElementExt
  {
    /// <summary>
    /// Parses the element's text as an Int32. For example, "42" gives 42, while "abc" or "" gives
    /// defaultValue.
    /// </summary>
    public static int ToInt32(this System.Xml.Linq.XElement source, int defaultValue = 0)
    {
      return int.TryParse(source.Value, out int value) ? value : defaultValue;
    }

    public static Int64 ToInt64(this System.Xml.Linq.XElement source, Int64 defaultValue = 0)
    {
      return Int64.TryParse(source.Value, out Int64 value) ? value : defaultValue;
    }

    /// <summary>
    /// A missing element gives defaultValue, but a present empty element gives "", not the default.
    /// </summary>
    public static string GetElementAsString(this System.Xml.Linq.XElement parent, string name, string defaultValue = "")
    {
      return parent.Element(name)?.Value ?? defaultValue;
    }

    /// <summary>
    /// Covers both cases: a missing element and unparsable text each return defaultValue.
    /// </summary>
    public static int GetElementAsInt32(this System.Xml.Linq.XElement parent, string name, int defaultValue = 0)
    {
      return parent.Element(name)?.ToInt32(defaultValue) ?? defaultValue;
    }

    /// <summary>
    /// Passing null from a missing element makes Int64.TryParse return false, so both missing and
    /// malformed values give defaultValue.
    /// </summary>
    public static Int64 GetElementAsInt64(this System.Xml.Linq.XElement parent, string name, Int64 defaultValue = 0)
    {
      return Int64.TryParse(parent.Element(name)?.Value, out Int64 value) ? value : defaultValue;
    }

    /// <summary>
    /// bool.TryParse accepts "True" and "False" in any case, which matches what Execute writes. Any
    /// other text gives defaultValue.
    /// </summary>
    public static bool GetElementAsBoolean(this System.Xml.Linq.XElement parent, string name, bool defaultValue = false)
    {
      return bool.TryParse(parent.Element(name)?.Value, out bool value) ? value : defaultValue;
    }
  }
}
