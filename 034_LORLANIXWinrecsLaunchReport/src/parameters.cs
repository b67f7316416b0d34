/*
 * Loads report launch settings from a per-user XML file into a cParameters object, using XElement
 * extension methods that turn missing or unparsable elements into defaults instead of exceptions.
 * Read builds the file path under the local application data folder and loads the ReportParameters
 * root. It copies each scalar child into a property, then turns the optional Deficiency, Region,
 * Hospital and Printer lists into DataSets or arrays. Callers should call Read and check its
 * result before using the properties. On an XML or IO failure the user sees a message box and Read
 * returns false.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;

namespace LORLANIX.Winrecs.LaunchReport
{
    public class cParameters
    {

        public cParameters()
        {

        }

        /// <summary>
        /// Module and ModuleType have private setters, so within this class only Read assigns them.
        /// </summary>
        public int Module { get; private set; }

        public string ModuleType { get; private set; }

        public string FolderName { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// Holds the full path that Read builds on each call, before the file is loaded.
        /// </summary>
        private string ParameterFileName { get; set; }

        public string ReportDefaultFolder { get; set; }

        public int ReportID { get; set; }

        public string Key { get; set; }

        public string SearchString { get; set; }

        public DataSet DataSetReport { get; set; }

        public DataSet DataSetPrinters { get; set; }

        public long[] HospitalID { get; set; }

        public long[] RegionID { get; set; }

        public long RoleID { get; set; }

        public long UserID { get; set; }

        public string UserName { get; set; }

        public bool IsBatchVolume { get; set; }

        public string BatchVolumePrinter { get; set; }

        public bool IsLoadSuccess { get; set; }

        public long HospitalLink { get; set; }

        public string HospitalName { get; set; }

        public long RegionLink { get; set; }

        public string RegionName { get; set; }

        public string CareType { get; set; }

        public long RecordID { get; set; }

        public string UserDescription { get; set; }
        
        public string CoderName { get; set; }

        public bool AuditEnabled { get; set; }

        public string ServerName { get; set; }

        public string DatabaseName { get; set; }
        
        public string Province { get; set; }

        public int Top { get; set; }

        public int Left { get; set; }

        public bool Read()
        {

            bool success = false;

            try
            {
                // SpecialFolderOption.Create only makes sure the base LocalApplicationData folder
                // exists; it does not create the LORLANIX or WinRecs3 subfolders.
                string prgDataFolder = System.Environment.GetFolderPath
                                                       (Environment.SpecialFolder.LocalApplicationData,
                                                        Environment.SpecialFolderOption.Create);

                // Gives a path such as <LocalApplicationData>\LORLANIX\WinRecs3\parameters.xml. A
                // missing subfolder or file surfaces as an IOException from the load below.
                ParameterFileName = System.IO.Path.Combine(prgDataFolder, "LORLANIX", "WinRecs3", "parameters.xml");

                var element = XDocument.Load(ParameterFileName).Element("ReportParameters");

                // Each getter falls back to its default when the element is absent or does not
                // parse: an empty string, 0 or false. For example, a Module of "abc" or a missing
                // Top both give 0.
                this.Module = element.GetElementAsInt32("Module");
                this.ModuleType = element.GetElementAsString("ModuleType");
                this.FileName = element.GetElementAsString("FileName");
                this.FolderName = element.GetElementAsString("FolderName");
                this.ReportDefaultFolder = element.GetElementAsString("ReportDefaultFolder");
                this.ReportID = element.GetElementAsInt32("ReportID");
                this.Key = element.GetElementAsString("Key");
                this.SearchString = element.GetElementAsString("SearchString");
                this.IsBatchVolume = element.GetElementAsBoolean("IsBatchVolume");
                this.BatchVolumePrinter = element.GetElementAsString("BatchVolumePrinter");
                this.HospitalLink = element.GetElementAsInt64("HospitalLink");
                this.HospitalName = element.GetElementAsString("HospitalName");
                this.RegionLink = element.GetElementAsInt64("RegionLink");
                this.RegionName = element.GetElementAsString("RegionName");
                this.CareType = element.GetElementAsString("CareType");
                this.RecordID = element.GetElementAsInt64("RecordID");
                this.UserID = element.GetElementAsInt64("UserID");
                this.UserName = element.GetElementAsString("UserName");
                this.UserDescription = element.GetElementAsString("UserDescription");
                this.CoderName = element.GetElementAsString("CoderName");
                this.RoleID = element.GetElementAsInt64("RoleID");
                this.AuditEnabled = element.GetElementAsBoolean("AuditEnabled");
                this.ServerName = element.GetElementAsString("ServerName");
                this.DatabaseName = element.GetElementAsString("DatabaseName");
                this.Province = element.GetElementAsString("Province");
                this.Top = element.GetElementAsInt32("Top");
                this.Left = element.GetElementAsInt32("Left");

                // The four list sections below are optional. When one is absent, its property
                // keeps its previous value, which is null on a fresh object, so DataSetReport,
                // RegionID, HospitalID and DataSetPrinters can be null after a successful Read.
                var def = element.Element("Deficiency");

                if (def != null)
                {
                    this.DataSetReport = new DataSet();

                    var table = new DataTable("Deficiency");

                    table.Columns.Add(new DataColumn("DefID", typeof(int)));

                    foreach (var e in def.Elements())
                    {
                        DataRow dr = table.NewRow();

                        // The text is stored into an int column, so the DataRow converts it. Child
                        // element names are ignored, and only their text matters.
                        dr[0] = e.Value;

                        table.Rows.Add(dr);
                    }

                    this.DataSetReport.Tables.Add(table);
                }

                var RegionElm = element.Element("Region");

                if (RegionElm != null)
                {
                    // Non-numeric entries become 0 rather than being dropped, so
                    // <Region><Id>5</Id><Id>x</Id></Region> gives [5, 0]. An empty Region element
                    // gives an empty array.
                    this.RegionID = RegionElm.Elements().Select(e => e.ToInt64(0)).ToArray();
                }

                var HospitalElm = element.Element("Hospital");

                if (HospitalElm != null)
                {
                    // Same rule as Region: each child's text is parsed as a long, with 0 for
                    // anything unparsable.
                    this.HospitalID = HospitalElm.Elements().Select(e => e.ToInt64(0)).ToArray();
                }

                var prtrElm = element.Element("Printer");

                if (prtrElm != null)
                {
                    this.DataSetPrinters = new DataSet();

                    var table = new DataTable("Printers");

                    table.Columns.Add(new DataColumn("Printer", typeof(string)));
                    table.Columns.Add(new DataColumn("PrintCopy", typeof(int)));

                    foreach (var e in prtrElm.Elements())
                    {
                        DataRow dr = table.NewRow();

                        // Each child's text is the printer name, and its copy attribute is the
                        // number of copies, converted into the int PrintCopy column.
                        dr[0] = e.Value;
                        dr[1] = e.Attribute("copy").Value;

                        table.Rows.Add(dr);
                    }

                    this.DataSetPrinters.Tables.Add(table);
                }

                // Reached only when the load and every section above completed without an
                // exception.
                success = true;

            }
            catch (System.Xml.XmlException ex)
            {

                // XML parse errors and file open errors are caught here. They are shown to the user, and the
                // method then returns normally.
                MessageBox.Show(ex.Message, "Fail to open and parsing the parameter file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (System.IO.IOException ex)
            {
                // A missing file or folder lands here, because FileNotFoundException and
                // DirectoryNotFoundException derive from IOException.
                MessageBox.Show(ex.Message, "Fail to open and parsing the parameter file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return success;

        }

    }

    /// <summary>
    /// Helpers for Read that never throw on bad text: absent elements and failed parses both yield
    /// the supplied default.
    /// </summary>
    public static class XElementExt
    {

        /// <summary>
        /// int.TryParse rejects decimals and out-of-range values, so "1.5" or "3000000000" give
        /// defaultValue, while " 42 " gives 42.
        /// </summary>
        public static int ToInt32(this XElement source, int defaultValue = 0)
        {
            if (!int.TryParse(source.Value, out int intValue))
            {
                intValue = defaultValue;
            }

            return intValue;
        }

        /// <summary>
        /// Read uses this for each Region and Hospital list entry, relying on the default of 0.
        /// </summary>
        public static long ToInt64(this XElement source, long defaultValue = 0)
        {
            if (!long.TryParse(source.Value, out long intValue))
            {
                intValue = defaultValue;
            }

            return intValue;
        }

        public static string GetElementAsString(this XElement parent, string name, string defaultValue = "")
        {
            var element = parent.Element(name);

            // Element returns the first child with that name. An element that is present but
            // empty, such as <Key/>, yields "" from Value; defaultValue is used only when the
            // element is missing.
            return element?.Value ?? defaultValue;
        }

        public static int GetElementAsInt32(this XElement parent, string name, int defaultValue = 0)
        {
            var element = parent.Element(name);

            if (element == null)
            {
                return defaultValue;
            }

            // Only a missing element is handled here; a present element with bad text is handled
            // by ToInt32 with the same default.
            return element.ToInt32(defaultValue);
        }

        public static long GetElementAsInt64(this XElement parent, string name, long defaultValue = 0)
        {
            var element = parent.Element(name);

            if (element == null)
            {
                return defaultValue;
            }

            // Parses inline with the same rule as ToInt64, so "12" gives 12 and "" or "x" give
            // defaultValue.
            if (!long.TryParse(element.Value, out long value))
            {
                value = defaultValue;
            }

            return value;
        }


        public static bool GetElementAsBoolean(this XElement parent, string name, bool defaultValue = false)
        {
            var value = parent.Element(name)?.Value;

            if (value == null)
            {
                return defaultValue;
            }

            // bool.TryParse accepts only "True" or "False", ignoring case and surrounding
            // whitespace, so "1" or "yes" fall back to defaultValue.
            if (!bool.TryParse(value, out bool v))
            {
                v = defaultValue;
            }

            return v;
        }
    }

}
