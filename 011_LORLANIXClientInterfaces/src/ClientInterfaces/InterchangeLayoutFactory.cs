/*
 * Builds the layout sets available to the user and matches raw input or transmissions to one of
 * them. On first use, the lazy Layouts collection is filled in several steps.
 * InterchangeLayoutFetcher reads the layout list rows, and the nested LayoutFactory turns each row
 * into an ILayout. A Bag then pairs chart and visit layouts, and each pair or single layout
 * becomes one LayoutSet with its discovery conditions, reader and type check. Every
 * CreateTransaction overload defers to that collection and falls back to a LayoutSet.NotFound
 * transaction when nothing matches. Bag is a list-backed collection that hands out items and
 * removes them as it does so.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;
using LORLANIX.ClientInterfaces.LayoutConditions;
using LORLANIX.Common;
using Result = CSharpFunctionalExtensions.Result;

namespace LORLANIX.ClientInterfaces
{
    public class InterchangeLayoutFactory
    {
        private readonly IDataAccess _db;
        /// <summary>
        /// Used only when building the InterchangeLayoutFetcher, which receives it together with
        /// the profile links.
        /// </summary>
        private readonly bool _isHL7;
        private readonly IUserProfileLinks _userHospitalProfileLinks;
        /// <summary>
        /// Defers every database read until the first lookup. The default Lazy&lt;T&gt; mode runs
        /// LoadLayouts at most once across threads, and it caches and rethrows any exception from
        /// that load on every later access.
        /// </summary>
        private readonly Lazy<Layouts> _lazyInterchangeLayouts;
        
        #region Construction
        
        public InterchangeLayoutFactory(IDataAccess db, bool isHL7, IUserProfileLinks userHospitalProfileLinks)
        {
            _db = db;
            _isHL7 = isHL7;
            _userHospitalProfileLinks = userHospitalProfileLinks;
            _lazyInterchangeLayouts = new Lazy<Layouts>(LoadLayouts);
        }

        /// <summary>
        /// Each public lookup reads this property, so whichever is called first triggers the full
        /// load.
        /// </summary>
        private Layouts interchangeLayouts => _lazyInterchangeLayouts.Value;

        private Layouts LoadLayouts()
        {
            var interchangeLayouts = GetInterchangeLayouts();
            var transmissionFactory = new TransmissionFactory();
            
            
            return new Layouts(interchangeLayouts, transmissionFactory);
        }

        #endregion
        
        public ILayoutSet GetLayout(int layoutId)
        {
            return interchangeLayouts.GetLayout(layoutId);
        }

        public InterchangeTransaction CreateTransaction(TextBasedRawInputData rawInputData)
        {
            // Never returns null: when no layout recognises the text, the result carries
            // LayoutSet.NotFound and Transmission.Unspecified wrapping the same input.
            return interchangeLayouts.GetTransaction(rawInputData) ?? EmptyTransaction(Transmission.Unspecified(rawInputData));
        }
        
        public InterchangeTransaction CreateTransaction(WinRecsRecordRawInputData rawInputData, int layoutID)
        {
            // Lookup by an explicit layout id; the no-match fallback is the same as for text
            // input.
            return interchangeLayouts.GetTransaction(layoutID, rawInputData) ?? EmptyTransaction(Transmission.Unspecified(rawInputData));
        }
        
        public InterchangeTransaction CreateTransaction(TextBasedRawInputData rawInputData, int layoutID)
        {
            return interchangeLayouts.GetTransaction(layoutID, rawInputData) ?? EmptyTransaction(Transmission.Unspecified(rawInputData));
        }

        public InterchangeTransaction CreateTransaction(ITransmission transmission, ILayoutSet layout)
        {
            // On no match the caller's own transmission is kept in the NotFound transaction,
            // rather than being replaced by an unspecified one.
            return interchangeLayouts.GetTransaction(layout, transmission) ?? EmptyTransaction(transmission);
        }
        
        private InterchangeTransaction EmptyTransaction(ITransmission transmission) => new InterchangeTransaction(LayoutSet.NotFound, transmission);

        private LayoutListDbTable GetLayoutListTable()
        {
            var data = new LayoutListDbTable();
            var layoutListQuery = new InterchangeLayoutFetcher(_db, _userHospitalProfileLinks, _isHL7);
            // The callback runs once per record, and each record adds one row in read order.
            // HeaderID and FooterID turn null into 0. ToEnum receives Disabled and Allow as the
            // fallback values for StoreExportHistory and AllowUpdate.
            layoutListQuery.ExecuteLayoutListQuery(record =>
            {
                var row = new LayoutListDbRow()
                {
                    RecordID = record.ToInt32("RecordID"),
                    HospitalID = record.ToInt32("HospitalID"),
                    LayoutType = record.ToEnum<LayoutType>("LayoutType"),
                    LayoutName = record.ToString("LayoutName"),
                    ModuleID = record.ToEnum<eModuleID>("ModuleID"),
                    InstituitonPosition = record.ToInt32("InstituitonPosition"),
                    LayoutCheckID = record.ToInt32("LayoutCheckID"),
                    ChartLayoutID = record.ToInt32("ChartLayoutID"),
                    PostFillID = record.ToInt32("PostFillID"),
                    DelimitCharacter = record.ToStringNullable("DelimitCharacter"),
                    AllowCreate = record.ToBoolean("AllowCreate"),
                    ValidationEnabled = record.ToBoolean("ValidationEnabled"),
                    BatchOutScript = record.ToStringNullable("BatchOutScript"),
                    HeaderID = record.ToInt32Nullable("HeaderID").GetValueOrDefault(),
                    FooterID = record.ToInt32Nullable("FooterID").GetValueOrDefault(),
                    Comments = record.ToStringNullable("Comments"),
                    StoreExportHistory = record.ToEnum<StoreExportHistoryType>("StoreExportHistory", StoreExportHistoryType.Disabled),
                    AllowUpdate = record.ToEnum<AllowUpdateType>("AllowUpdate", AllowUpdateType.Allow)
                };
                data.Add(row);
            });
            return data;
        }

        /// <summary>
        /// Returns one LayoutSet per chart-only, custom or batch-out layout, and one per
        /// chart/visit pair, so a pair of rows yields a single set.
        /// </summary>
        private IEnumerable<ILayoutSet> GetInterchangeLayouts()
        {
            var interchangeLayouts = new List<ILayoutSet>();
            var layoutListResultSet = GetLayoutListTable();
            var layoutFactory = new LayoutFactory(_db);
            var layouts = new List<ILayout>();

            // Each row becomes one ILayout, loading its elements, criteria and record validators
            // from the database before any pairing starts.
            foreach (var row in layoutListResultSet)
            {
                var layout = layoutFactory.Create(row.RecordID, row.LayoutType, row.LayoutName, row.ModuleID, row.ChartLayoutID, row.LayoutCheckID, row.AllowCreate, row.AllowUpdate, row.ValidationEnabled, row.PostFillID);
                layouts.Add(layout);
            }

            var layoutConditionFactory = new LayoutConditionFactory(_db);

            var layoutTypeFinder = new ModuleTypeFinder();
            
            var layoutTypeCheckParent = new GalnevikModuleTypeGetter(_db);
            var layoutTypeCheckFactory = new LayoutTypeCheckFactory(layoutTypeFinder, layoutTypeCheckParent);
            
            // The bag holds layouts not yet placed in a set. Each loop pass removes one layout
            // and, for chart-link and visit types, also its partner, so the partner is never
            // processed again as a set of its own.
            var layoutBag = new Bag<ILayout>(layouts);

            while (layoutBag.HasItems)
            {
                ILayout layout = layoutBag.GrabItem();
                LayoutType layoutType = layout.LayoutType;

                // Chooses which row supplies the set-level settings: the visit's id for pairs and
                // single visit-side layouts, the chart's own id for chart-only.
                var mainLayoutId = 0L;
                ILayout chart = Layout.Empty;
                ILayout visit = Layout.Empty;

                if (layoutType.IsChartOnly())
                {
                    chart = layout;
                    mainLayoutId = layout.LayoutId;
                }
                else if (layoutType.IsChartLink())
                {
                    // Finds the visit whose ChartLayoutId is this chart's id. If no such visit is
                    // still in the bag, GrabItem returns null and the whole load aborts. Example:
                    // chart 10 and visit 25 with ChartLayoutId 10 give one set with main id 25.
                    var visitLayout = layoutBag.GrabItem(i => i.ChartLayoutId == layout.LayoutId) ?? throw new NullReferenceException();
                    visit = visitLayout;
                    chart = layout;
                    mainLayoutId = visit.LayoutId;

                }
                else if (layoutType.IsVisit())
                {
                    // The reverse of the chart-link case: the chart is found by the visit's
                    // ChartLayoutId, and if it is missing the load aborts.
                    var chartLayout = layoutBag.GrabItem(i => i.LayoutId == layout.ChartLayoutId) ?? throw new NullReferenceException();
                    visit = layout;
                    chart = chartLayout;
                    mainLayoutId = visit.LayoutId;
                }
                else if (layoutType.IsCustomLayout())
                {
                    // Custom and batch-out layouts stand alone as the visit side, and chart stays
                    // Layout.Empty.
                    visit = layout;
                    mainLayoutId = visit.LayoutId;
                }
                else if (layoutType.IsBatchOut())
                {
                    visit = layout;
                    mainLayoutId = visit.LayoutId;
                }
                else
                {
                    // Any other layout type stops the entire load, so one unrecognised row makes
                    // every lookup fail.
                    throw new InvalidOperationException("Unknown LayoutType: All visit layouts must be paired with a chart layout, or a chart-only layout stands by itself.");
                }

                // Single throws unless exactly one row has the main id; for a pair, the visit
                // row's settings describe the set.
                var row = layoutListResultSet.Single(r => r.RecordID == mainLayoutId);
                // Discovery conditions are keyed by the main id, which is the visit for pairs.
                var conditions = layoutConditionFactory.LoadDiscoveryConditions(row.RecordID);
                LayoutReader layoutReader = null;

                // Only the three listed batch-out types get a reader. Every other type keeps a
                // null reader.
                if (layoutType.IsBatchOut())
                {
                    if (layoutType.Is(LayoutType.FixedVisitBO))
                    {
                        layoutReader = new LayoutReaderFixedLen();
                    }
                    else if (layoutType.Is(LayoutType.DelimitVisitBO))
                    {
                        layoutReader = new LayoutReaderDelimited();
                    }
                    else if (layoutType.Is(LayoutType.HL7BatchVisitBO))
                    {
                        layoutReader = new LayoutReaderHL7();
                    }
                }

                // The type check is built from the main row's LayoutCheckID and shares one factory
                // across all sets in this load.
                var layoutTypeCheck = layoutTypeCheckFactory.Create(row.LayoutCheckID);
                var interchangeLayout = new LayoutSet(row.RecordID, row.LayoutType, row.LayoutName, row.ModuleID, chart, visit, row.InstituitonPosition, row.LayoutCheckID, row.ChartLayoutID, row.PostFillID, 
                    row.DelimitCharacter, row.ValidationEnabled, row.BatchOutScript, row.HeaderID, row.FooterID, conditions, layoutReader, layoutTypeCheck, row.StoreExportHistory);

                interchangeLayouts.Add(interchangeLayout);
            }

            return interchangeLayouts;
        }

        /// <summary>
        /// Builds one LayoutSet directly from explicit values instead of from the layout list. It
        /// creates fresh factories on every call.
        /// </summary>
        private ILayoutSet CreateInterchangeLayout(int layoutId, LayoutType layoutType, string layoutName, eModuleID moduleId, int instituitonPosition, int layoutCheckId, int chartLayoutId, int postFillId, 
            string delimitCharacter, bool allowCreate, AllowUpdateType allowUpdate, bool validationEnabled, string batchOutScript, int headerId, int footerId, StoreExportHistoryType storeExportHistory)
        {
            ILayout chart;
            ILayout visit = null;

            var layoutConditionFactory = new LayoutConditionFactory(_db);

            IEnumerable<ILayoutCondition> conditions;
            LayoutFactory layoutFactory = new LayoutFactory(_db);

            switch (layoutType)
            {
                case LayoutType.HL7ChartOnlyBI:
                case LayoutType.FixedSelectCPIBI:
                case LayoutType.DelimitSelectCPIBI:
                    // For these three types the layout itself is the chart, with the module forced
                    // to CentralPatientIndex and chart/check ids of 0. Visit stays null here, not
                    // Layout.Empty.
                    chart = layoutFactory.Create(layoutId, layoutType, layoutName, eModuleID.CentralPatientIndex, 0, 0, allowCreate, allowUpdate, validationEnabled, postFillId);
                    break;
                default:
                    // Otherwise the chart is loaded from chartLayoutId under CentralPatientIndex,
                    // and the visit from layoutId under the given module.
                    chart = layoutFactory.Create(chartLayoutId, layoutType, layoutName, eModuleID.CentralPatientIndex, 0, 0, allowCreate, allowUpdate, validationEnabled, postFillId);
                    visit = layoutFactory.Create(layoutId, layoutType, layoutName, moduleId, chartLayoutId, layoutCheckId, allowCreate, allowUpdate, validationEnabled, postFillId);
                    break;
            }

            conditions = layoutConditionFactory.LoadDiscoveryConditions(layoutId);

            LayoutReader layoutReader = null;

            // Same reader choice as in the loading loop: one reader per listed batch-out type,
            // null for everything else.
            if (layoutType.IsBatchOut())
            {
                if (layoutType == LayoutType.FixedVisitBO)
                {
                    layoutReader = new LayoutReaderFixedLen();
                }
                else if (layoutType == LayoutType.DelimitVisitBO)
                {
                    layoutReader = new LayoutReaderDelimited();
                }
                else if (layoutType == LayoutType.HL7BatchVisitBO)
                {
                    layoutReader = new LayoutReaderHL7();
                }
            }
            
            var layoutTypeFinder = new ModuleTypeFinder();
            var layoutTypeCheckParent = new GalnevikModuleTypeGetter(_db);
            var layoutTypeCheckFactory = new LayoutTypeCheckFactory(layoutTypeFinder, layoutTypeCheckParent);
            
            var layoutTypeCheck = layoutTypeCheckFactory.Create(layoutCheckId);
            
            return new LayoutSet(layoutId, layoutType, layoutName, moduleId, chart, visit, instituitonPosition, layoutCheckId, chartLayoutId, postFillId, delimitCharacter, 
                validationEnabled, batchOutScript, headerId, footerId, conditions, layoutReader, layoutTypeCheck, storeExportHistory);
        }

        #region LayoutFactory

        /// <summary>
        /// Creates one Layout from database data. One instance shares its element, condition and
        /// criteria factories across all Create calls, so building it once per load avoids
        /// repeating that setup.
        /// </summary>
        private class LayoutFactory
        {
            private readonly IDataAccess _db;
            private readonly LayoutElementsFactory _layoutElementsFactory;
            private readonly LayoutConditionFactory _layoutConditionFactory;
            private readonly LayoutCriteriaFactory _layoutCriteriaFactory;

            public LayoutFactory(IDataAccess db) 
            {
                _db = db;
                var keysFactory = new LayoutKeysFactory(_db);
                // Mapping sources are built with an HL7 recode factory, so element mappings can
                // recode HL7 values.
                var mappingFactory = new MappingSource.Factory(new HL7.BIConvertor.HL7RecodeFactory());
                var mappingTargetFactory = new MappingTarget.Factory();
                _layoutElementsFactory = new LayoutElementsFactory(_db, keysFactory, mappingFactory, mappingTargetFactory);
                _layoutConditionFactory = new LayoutConditionFactory(_db);
                _layoutCriteriaFactory = new LayoutCriteriaFactory(_db);

            }
            
            public ILayout Create(int layoutId, LayoutType layoutType, string layoutName, eModuleID moduleId, int chartLayoutId, int layoutCheckId, bool allowCreate, AllowUpdateType allowUpdate, bool validationEnabled, int postFillId)
            {
                // Elements depend on both type and id, while criteria and record validators are
                // looked up by id alone.
                var layoutElements = _layoutElementsFactory.Create(layoutType, layoutId);
                var layoutCriteriaElements = _layoutCriteriaFactory.Create(layoutId);
                var layoutRecordValidators = _layoutConditionFactory.LoadRecordValidators(layoutId);
                return new Layout(layoutId, layoutType, layoutName, moduleId, chartLayoutId, layoutCheckId, allowCreate, allowUpdate, layoutElements, layoutCriteriaElements, layoutRecordValidators, validationEnabled, postFillId);
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Acts as a grab bag: each GrabItem call returns an item and removes it, so an item can be
    /// handed out only once. Enumeration walks the remaining items in insertion order.
    /// </summary>
    public class Bag<T> : IEnumerable<T>
    {
        private List<T> _items;

        public Bag()
        {
            _items = new List<T>();
        }

        public Bag(IEnumerable<T> collection)
        {
            _items = new List<T>(collection);
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public bool HasItems => _items.Count > 0;
        public bool IsEmpty => !HasItems;

        /// <summary>
        /// Returns and removes the oldest remaining item. When the bag is empty it returns
        /// default(T), which is null for reference types.
        /// </summary>
        public T GrabItem()
        {
            if (_items.Count == 0)
            {
                return default(T);
            }

            T item = _items[0];
            _items.Remove(item);

            return item;
        }

        public T GrabItem(Predicate<T> match)
        {
            // List.Find returns the first match in insertion order, or default(T) if nothing
            // matches. In that case Remove looks for the default value and the default is
            // returned, so callers must check for null.
            T item = _items.Find(match);
            _items.Remove(item);

            return item;
        }

        public void AddItem(T item)
        {
            _items.Add(item);
        }

        /// <summary>
        /// Enumerates the live list, so adding or grabbing items during enumeration makes
        /// List&lt;T&gt; throw InvalidOperationException.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
    
    public abstract class MyLayoutSet : IMyLayoutSet
    {
        public ILayout Chart { get; }

        public ILayout Visit { get; }

        public abstract void DoThatThang();
    }

    public class ChartMyLayoutSet : MyLayoutSet
    {
        public override void DoThatThang()
        {
        }
    }

    public class VisitMyLayoutSet : MyLayoutSet
    {
        public override void DoThatThang()
        {
        }
    }
}
