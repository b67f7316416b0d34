/*
 * Holds the columns of a multi-row maintenance grid, keyed by column name, plus per-row
 * ("occurrence") side data: region links, hospital links and a nested interface-in sub-grid. Each
 * column owns its own value collection, and the row count is read from the first column only, so
 * columns should grow together through NewValue. NewValue adds a value to every column, takes the
 * resulting count as the occurrence number and, if UseProfileLinks or UseInterfaceIn is set,
 * creates that occurrence's side data. ClearValues empties rows and side data but keeps the
 * columns.
 */
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// One grid column: its name (the key in cMaintenanceMultipleGridFields), its display header,
    /// and its own row values, which start empty.
    /// </summary>
    public class cMaintenanceMultipleGridField
    {
        public cMaintenanceMultipleGridField(string columnName, string columnHeader)
        {
            ColumnName = columnName;
            ColumnHeader = columnHeader;
            MaintenanceMultipleGridFieldValues = new cMaintenanceMultipleGridFieldValues();
        }

        public string ColumnName { get; private set; }
        public string ColumnHeader { get;  private set; }
        public cMaintenanceMultipleGridFieldValues MaintenanceMultipleGridFieldValues { get; private set; }
            
    }
    public class cMaintenanceMultipleGridFields : IEnumerable<cMaintenanceMultipleGridField>
    {
        /// <summary>
        /// Field, MaintenanceMultipleGridField
        /// </summary>
        private Dictionary<string, cMaintenanceMultipleGridField> list;

        /// <summary>
        /// Occurrence, ProfileLinks
        /// </summary>
        private Dictionary<int, cMaintenanceProfileLinks> regions;

        /// <summary>
        /// Occurrence, ProfileLinks
        /// </summary>
        private Dictionary<int, cMaintenanceProfileLinks> hospitals;

        /// <summary>
        /// Occurrence, InterfaceIn
        /// </summary>
        private Dictionary<int, cMaintenanceMultipleList> subInterfaceIn;

        /// <summary>
        /// The side-data dictionaries start empty and both flags start false, so NewValue only adds
        /// column values until a caller sets UseProfileLinks or UseInterfaceIn.
        /// </summary>
        public cMaintenanceMultipleGridFields(LORLANIX.ClassInterfaces.ICoreController coreController)
        {
            CoreController = coreController;
            list = new Dictionary<string, cMaintenanceMultipleGridField>();
            regions = new Dictionary<int, cMaintenanceProfileLinks>();
            hospitals = new Dictionary<int, cMaintenanceProfileLinks>();
            subInterfaceIn = new Dictionary<int, cMaintenanceMultipleList>();
            IsUpdated = false;
            UseProfileLinks = false;
            UseInterfaceIn = false;
        }
        public LORLANIX.ClassInterfaces.ICoreController CoreController { get; private set; }
        public int Count {  get { return list.Count; } }
        public bool IsUpdated { get; set; }
        public bool UseProfileLinks { get; set; }
        public bool UseInterfaceIn { get; set; }
        public int Occurrences
        {
            get 
            {
                // With no columns ElementAt(0) would throw, so zero is returned; otherwise the
                // first column in dictionary enumeration order stands for the row count of all
                // columns.
                if (list.Count == 0)
                    return 0;
                else
                    return list.ElementAt(0).Value.MaintenanceMultipleGridFieldValues.Count;
            }
        }
        public cMaintenanceMultipleGridField this[string key]
        {
            get
            {
                // An unknown column name gives null rather than a KeyNotFoundException, so callers
                // must check for null.
                if (list.ContainsKey(key))
                    return list[key];
                else
                    return null;
            }
        }
        
        public void Include(cMaintenanceMultipleGridField maintenanceMultipleGridField)
        {
            // Dictionary.Add throws ArgumentException if a column with the same name is already
            // included.
            list.Add(maintenanceMultipleGridField.ColumnName, maintenanceMultipleGridField);
        }
        public void ClearValues()
        {
            // Side data is cleared along with the values because it is keyed by occurrence numbers
            // that lose their meaning once the columns are emptied.
            regions.Clear();
            hospitals.Clear();
            subInterfaceIn.Clear();
            foreach (var item in list)
            {
                item.Value.MaintenanceMultipleGridFieldValues.Clear();
            }
        }
        public int NewValue()
        {
            int occurrence;

            foreach (var item in list)
            {
                item.Value.MaintenanceMultipleGridFieldValues.New();
            }

            // The occurrence number is whatever Occurrences reports after each column received
            // New; with no columns it is 0.
            occurrence = Occurrences;
            if (UseProfileLinks)
                SetUpProfileLinks(occurrence);
            if (UseInterfaceIn)
                SetUpInterfaceIn(occurrence);
            return occurrence;
        }
        /// <summary>
        /// New links are built on every call, but an occurrence that already has links keeps them
        /// and the new objects are dropped.
        /// </summary>
        public int SetUpProfileLinks(int occurrence)
        {
            cMaintenanceProfileLinks regionLinks = 
                new cMaintenanceProfileLinks(true);
            cMaintenanceProfileLinks hospitalLinks = 
                new cMaintenanceProfileLinks(true);

            regionLinks.Build(eMaintenanceProfileLink.Region);
            hospitalLinks.Build(eMaintenanceProfileLink.Hospital);

            if (!regions.ContainsKey(occurrence))
                regions.Add(occurrence, regionLinks);
            if (!hospitals.ContainsKey(occurrence))
                hospitals.Add(occurrence, hospitalLinks);
            return occurrence;
        }
        public int SetUpInterfaceIn(int occurrence)
        {
            cMaintenanceMultipleList subGrids =
                new cMaintenanceMultipleList();

            // The nested grid has a single "InterchangeIn" column whose header comes from the
            // string resources, and its own flags stay false, so adding rows to it creates no
            // further side data.
            cMaintenanceMultipleGridFields subGrid =
                new cMaintenanceMultipleGridFields(CoreController);
            subGrid.Include(
                new cMaintenanceMultipleGridField(
                    "InterchangeIn",
                    CoreController.CoreControlDetail.StringResource
                       [LORLANIX.ClassInterfaces.eStringResourceLabels.InterfaceValue]
                    ));
            subGrids.Include(0, subGrid);
                        

            if (!subInterfaceIn.ContainsKey(occurrence))
                subInterfaceIn.Add(occurrence, subGrids);
            return occurrence;
        }
        public void RemoveInterfaceIn(int occurrence)
        {
            // Removing an occurrence with no sub-grid does nothing; its region and hospital links
            // are left in place.
            if (subInterfaceIn.ContainsKey(occurrence))
            {
                subInterfaceIn.Remove(occurrence);
            }
        }
        public cMaintenanceProfileLinks GetRegionLinks(int occurrence)
        {
            // These getters return null for occurrences without side data, for example rows added
            // while the matching Use flag was off.
            if (regions.ContainsKey(occurrence))
                return regions[occurrence];
            else
                return null;
        }
        public cMaintenanceProfileLinks GetHospitalLinks(int occurrence)
        {
            if (hospitals.ContainsKey(occurrence))
                return hospitals[occurrence];
            else
                return null;
        }
        public cMaintenanceMultipleList GetSubInterfaceIn(int occurrence)
        {
            if (subInterfaceIn.ContainsKey(occurrence))
                return subInterfaceIn[occurrence];
            else
                return null;
        }
        public IEnumerator<cMaintenanceMultipleGridField> GetEnumerator()
        {
            foreach (var item in list)
            {
                yield return item.Value;
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

    }

}
