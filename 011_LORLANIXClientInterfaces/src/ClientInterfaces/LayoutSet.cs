using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.Plugin;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LORLANIX.ClientInterfaces
{
    /// <summary>
    /// Represents a complete Interchange layout set.
    /// </summary>
    public sealed class LayoutSet : ILayoutSet
    {
        /// <summary>
        /// Lazy header reader. This ensures the header is read only once and just before it's actually used.
        /// </summary>
        private readonly Lazy<ILayoutHeaderFooter> layoutHeader;
        /// <summary>
        /// Lazy footer reader. This ensures the footer is read only once and just before it's actually used.
        /// </summary>
        private readonly Lazy<ILayoutHeaderFooter> layoutFooter;

        /// <summary>
        /// The layout reader.
        /// </summary>
        private readonly LayoutReader layoutReader;
        
        /// <summary>
        /// The layout type check.
        /// </summary>
        private ILayoutTypeCheck LayoutTypeCheck { get; }

        /// <summary>
        /// Gets the layout header reader.
        /// </summary>
        private ILayoutHeaderFooter LayoutHeader => layoutHeader.Value;

        /// <summary>
        /// Gets the layout footer reader.
        /// </summary>
        private ILayoutHeaderFooter LayoutFooter => layoutFooter.Value;
        
        /// <summary>
        /// Constructs a new instance of <see cref="LayoutSet"/>.
        /// </summary>
        public LayoutSet(
            int recordID,
            LayoutType layoutType,
            string layoutName,
            eModuleID moduleID,
            ILayout chartLayout,
            ILayout visitLayout,
            int instituitonPosition,
            int layoutCheckID,
            int chartLayoutID,
            int postFillID,
            string delimitCharacter,
            bool validationEnabled,
            string batchOutScript,
            int headerID,
            int footerID,
            IEnumerable<ILayoutCondition> discoveryConditions,
            LayoutReader layoutReader,
            ILayoutTypeCheck layoutTypeCheck,
            StoreExportHistoryType storeExportHistory)
        {
            // Only the layout name is used when the name is null; ToString falls back to a
            // placeholder so a nameless set still prints.
            LayoutId = recordID;
            LayoutType = layoutType;
            LayoutName = layoutName;
            ModuleId = moduleID;

            // Both layouts are required because Read always goes through VisitLayout and the
            // institution lookups use it too; failing here keeps a half-built set from reaching
            // those paths.
            if (chartLayout == null)
            {
                throw new ArgumentNullException(nameof(chartLayout));
            }

            if (visitLayout == null)
            {
                throw new ArgumentNullException(nameof(visitLayout));
            }

            // The null checks above run before anything is stored, so a rejected argument leaves
            // no partly initialised set.
            ChartLayout = chartLayout;
            VisitLayout = visitLayout;
            InstitutionPosition = instituitonPosition;
            LayoutCheckId = layoutCheckID;
            ChartLayoutId = chartLayoutID;
            PostFillId = postFillID;
            DelimitCharacter = delimitCharacter;
            ValidationEnabled = validationEnabled;
            BatchOutScript = batchOutScript;
            HeaderId = headerID;
            FooterId = footerID;
            // A null condition list becomes an empty copy, so DiscoveryConditions is never null
            // from this constructor and callers' later changes to their own sequence do not leak
            // in.
            DiscoveryConditions = new List<ILayoutCondition>(discoveryConditions ?? new ILayoutCondition[0]);
            this.layoutReader = layoutReader;
            LayoutTypeCheck = layoutTypeCheck;
            StoreExportHistory = storeExportHistory;

            // Create the lazy header and footer objects.
            layoutHeader = new Lazy<ILayoutHeaderFooter>(() => cLayoutHeaderFactory.Create(this));
            // The factories receive this set while it is still being built; deferring them with
            // Lazy means they run on first ReadHeader or ReadFooter, after every property above is
            // assigned.
            layoutFooter = new Lazy<ILayoutHeaderFooter>(() => cLayoutFooterFactory.Create(this));

            // Each layout is given a back reference to its set; this must come after all
            // properties are set because the layouts may read them. The null-conditional is never
            // needed after the checks above.
            ChartLayout?.SetLayoutSet(this);
            VisitLayout?.SetLayoutSet(this);
        }
        
        /// <summary>
        /// Represents a layout that was not found.
        /// </summary>
        public static readonly ILayoutSet NotFound = new LayoutSetNotFound();
        /// <summary>
        /// Represents a layout that is not applicable (this is the case when working in the Mapping Process module).
        /// </summary>
        public static readonly ILayoutSet NotApplicable = new LayoutSetNotApplicable();

        /// <summary>
        /// Gets the internal Layout ID (RecordID).
        /// </summary>
        public int LayoutId { get; private set; }

        /// <summary>
        /// Gets whether or not the discovery condtions are compatible with the given transmission.
        /// This will also compare the layout check ID when there are no discovery conditions.
        /// </summary>
        public bool IsMatch(ITransmission transmission) => LayoutTypeCheck.IsMatch(this, transmission);

        /// <summary>
        /// Gets the layout type (Fixed-Width, Delimited, etc).
        /// </summary>
        public LayoutType LayoutType { get; private set; }

        /// <summary>
        /// Gets the layout name.
        /// </summary>
        public string LayoutName { get; }

        /// <summary>
        /// Gets the module ID.
        /// </summary>
        public eModuleID ModuleId { get; set; }

        /// <summary>
        /// Gets the position in which the institution number is in the layout. This is used when prompting the user
        /// for a grouping code in the discovery process.
        /// </summary>
        public int InstitutionPosition { get; }

        /// <summary>
        /// Gets the layout check ID. This is used to ensure that the proper institution definition is being used for this data. Uses LayoutCheckIDs.
        /// </summary>
        public int LayoutCheckId { get; }

        /// <summary>
        /// Gets the ChartLayoutID value from the records. This is the other grouping of data that goes with a visit. This is never used.
        /// </summary>
        public int ChartLayoutId { get; }

        /// <summary>
        /// Gets the post file ID value. This is used to determine the type of post-discovery validation such as births going into the Newborn table.
        /// </summary>
        public int PostFillId { get; }

        /// <summary>
        /// Gets the delimit character. This is only used for Delimited layouts.
        /// </summary>
        public string DelimitCharacter { get; }

        /// <summary>
        /// Gets whether or not LORLANIX should validate the imported data based on the INST_Institution Check#, Validation Display,
        /// FieldSize and CheckTyoe field. Only the issues that match those four properties will have errors with a severity of 3.
        /// </summary>
        public bool ValidationEnabled { get; }

        /// <summary>
        /// Gets the VBA macro used to translate legecy part codes. This is usually one or two lines of VBA code and isn't normally used.
        /// </summary>
        public string BatchOutScript { get; }

        /// <summary>
        /// Gets the header to print (uses INST_HeaderFooter).
        /// </summary>
        public int HeaderId { get; }

        /// <summary>
        /// Gets the footer to print (uses INST_HeaderFooter)
        /// </summary>
        public int FooterId { get; }

        /// <summary>
        /// Gets the behavior for storing export history records.
        /// </summary>
        public StoreExportHistoryType StoreExportHistory { get; }

        /// <summary>
        /// Gets the chart layout instance.
        /// </summary>
        public ILayout ChartLayout { get; }

        /// <summary>
        /// Gets the visit layout instance.
        /// </summary>
        public ILayout VisitLayout { get; }

        /// <summary>
        /// Gets the collection of conditions used to match and import the data to a site using the CNVT_MedNet_LayoutSetIDs and CNVT_Discovery_Condition tables.
        /// </summary>
        public ICollection<ILayoutCondition> DiscoveryConditions { get; }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        public override string ToString() => $"{LayoutName ?? ">UNDEFINED<"} (LayoutID: {LayoutId}; LayoutType: {LayoutType.ToString()})";

        /// <summary>
        /// Reads the given <paramref name="record"/> and <paramref name="transmission"/> and returns
        /// the comma-delimited string that is the result.
        /// </summary>
        public string Read(IWinRecsRecord record, ITransmission transmission)
        {
            // A null record yields a null result rather than an exception, so callers must handle
            // null output.
            if (record == null)
            {
                return null;
            }

            // Records are always read through the visit layout; the chart layout is not used here.
            return ReadLayoutElements(record, transmission, VisitLayout.LayoutElements);
        }

        /// <summary>
        /// Returns the result of the header.
        /// </summary>
        public string ReadHeader(IWinRecsRecord record, ITransmission transmission) =>
            LayoutHeader?.Execute(this, record, transmission, RecountCount);

        /// <summary>
        /// Returns the result of the footer.
        /// </summary>
        public string ReadFooter(IWinRecsRecord record, ITransmission transmission) =>
            LayoutFooter?.Execute(this, record, transmission, RecountCount);

        /// <summary>
        /// Reads the <paramref name="elements"/> against the <paramref name="transmission"/> and <paramref name="record"/> and returns the comma-delimited string the holds the results.
        /// </summary>
        private string ReadLayoutElements(IWinRecsRecord record, ITransmission transmission, ILayoutElements elements)
            => layoutReader.Read(record, this, transmission, elements);

        /// <summary>
        /// Gets whether or not the layout was not found.
        /// </summary>
        public bool IsLayoutNotFound => LayoutType.IsLayoutNotFound();

        /// <summary>
        /// Gets whether or not this is a HL7 transmission.
        /// </summary>
        public bool IsHL7 => LayoutType.IsHL7();

        /// <summary>
        /// Gets whether or not this is a batch-in export transmission.
        /// </summary>
        public bool IsBatchIn => LayoutType.IsBatchIn();

        /// <summary>
        /// Gets whether or not this is a batch-out import transmission.
        /// </summary>
        public bool IsBatchOut => LayoutType.IsBatchOut();

        /// <summary>
        /// Gets whether or not this layout is auto-detected.
        /// </summary>
        public bool IsAutoDetected => LayoutType.IsAutoDetected();

        /// <summary>
        /// Gets whether user selection of the site and layout is required.
        /// </summary>
        public bool RequiresUserSelection => LayoutType.RequiresUserSelection();

        /// <summary>
        /// Gets whether or not this layout is fixed-width.
        /// </summary>
        public bool IsFixedWidthLayout => LayoutType.IsFixedWidthLayout();

        /// <summary>
        /// Gets whether or not this layout is delimited.
        /// </summary>
        public bool IsDelimitedLayout => LayoutType.IsDelimitedLayout();

        /// <summary>
        /// Gets a value indicating whether this layout uses the custom backup GALNEVIK surgery process.
        /// </summary>
        public bool IsCustomBI_GALNEVIK_Surg => LayoutType.IsCustomBI_GALNEVIK_Surg();

        /// <summary>
        /// Gets a value indicating whether this layout uses the custom backup GALNEVIK ward process.
        /// </summary>
        public bool IsCustomBI_GALNEVIK_Ward => LayoutType.IsCustomBI_GALNEVIK_Ward();

        /// <summary>
        /// Gets a value indicating whether this layout uses the custom backup ZALVORO merge process.
        /// </summary>
        public bool IsCustomBI_ZALVORO_Merge => LayoutType.IsCustomBI_THP_Merge();

        /// <summary>
        /// Gets a value indicating whether this layout uses the custom backup ZALVORO purge process.
        /// </summary>
        public bool IsCustomBI_ZALVORO_Purge => LayoutType.IsCustomBI_THP_Purge();

        /// <summary>
        /// Gets a value indicating whether this layout uses the custom backup pull list process.
        /// </summary>
        public bool IsCustomBI_WC_Pulllist => LayoutType.IsCustomBI_WC_Pulllist();

        /// <summary>
        /// Gets the count of swaps to perform (ex: include a single comma before the record).
        /// <para/>
        /// Known usages:
        ///  - GALNEVIK Surgery CBI (Pulled from the first custom item in the CNVT_BI_Layout_Batch_Out table).
        ///  - Layout ID #515, this value is specificed in LOOKUP_Menus_Subitems.FilterLink.
        /// </summary>
        public int RecountCount { get; set; }
    }
}
