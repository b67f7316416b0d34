/*
 * Describes one layout: its ids, type, module, create and update permissions, and its element,
 * criteria and record-validator collections. The constructor links each element back to this
 * layout. The owning LayoutSet is attached later through ILayout.SetLayoutSet. Layout.Empty is a
 * null object with zero ids, the NotFound type, Disallow updates and empty elements.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ClientInterfaces
{
    public class Layout : ILayout
    {
        public Layout(int layoutId, LayoutType layoutType, string name, eModuleID moduleId, int chartLayoutId, int layoutCheckId, bool allowCreate, AllowUpdateType allowUpdate, ILayoutElements layoutElements, ILayoutCriterias layoutCriteriaElements,
            IEnumerable<ILayoutCondition> layoutRecordValidators, bool isValidationEnabled, int postFillId)
        {
            LayoutId = layoutId;
            LayoutType = layoutType;
            Name = name;
            ModuleId = moduleId;
            ChartLayoutId = chartLayoutId;
            LayoutCheckId = layoutCheckId;
            AllowCreate = allowCreate;
            AllowUpdate = allowUpdate;

            // Elements are required, while criteria may be null.
            if (layoutElements == null) throw new ArgumentNullException("layoutElements");

            LayoutElements = layoutElements;
            LayoutCriteriaElements = layoutCriteriaElements;
            // ToList copies validators into a new list, so later changes to the source sequence do
            // not affect the layout; null becomes an empty list.
            LayoutRecordValidators = layoutRecordValidators?.ToList() ?? new List<ILayoutCondition>();
            IsValidationEnabled = isValidationEnabled;
            PostFillId = postFillId;
            // Runs after every property is assigned, so elements that read from the layout during
            // SetLayout see complete values.
            SetLayout(layoutElements);
        }

        private void SetLayout(ILayoutElements layoutElements)
        {
            // A reference comparison with the shared empty elements skips linking when there is
            // nothing to link.
            if (layoutElements == ClientInterfaces.LayoutElements.Empty) return;
            foreach (var layoutElement in layoutElements)
            {
                layoutElement.SetLayout(this);
            }
        }
        public ILayoutSet LayoutSet { get; private set; }

        public bool IsEmpty => false;
        public int LayoutId { get; }
        public LayoutType LayoutType { get; }
        public string Name { get; }
        public eModuleID ModuleId { get; set; }
        /// <summary>
        /// Derived from LayoutType on every read rather than stored.
        /// </summary>
        public bool IsHL7 => LayoutType.IsHL7();
        public int ChartLayoutId { get; }
        public int LayoutCheckId { get; }
        public bool AllowCreate { get; }
        public AllowUpdateType AllowUpdate { get; }
        public ILayoutElements LayoutElements { get; }
        public LayoutKeyFields LayoutKeyElements => LayoutElements?.KeyFields;
        public ILayoutCriterias LayoutCriteriaElements { get; }
        public ICollection<ILayoutCondition> LayoutRecordValidators { get; }
        public bool IsValidationEnabled { get; }
        public int PostFillId { get; }

        /// <summary>
        /// Explicit interface implementation: code must hold the layout as ILayout to attach the
        /// owning set.
        /// </summary>
        void ILayout.SetLayoutSet(ILayoutSet layoutSet)
        {
            LayoutSet = layoutSet;
        }
        
        public override string ToString()
        {
            // For example, id 42 named Inbound prints as "42: Inbound".
            return $"{LayoutId}: {Name}";
        }

        /// <summary>
        /// Shared null-object instance, used by the loading loop as the missing chart or visit side
        /// of a set.
        /// </summary>
        public static readonly ILayout Empty = new EmtpyLayout();

        private class EmtpyLayout : ILayout
        {
            public ILayoutSet LayoutSet => null;
            public int LayoutId => 0;
            public bool IsEmpty => true;
            public LayoutType LayoutType => LayoutType.NotFound;
            public string Name => string.Empty;
            /// <summary>
            /// The setter discards the value, so Empty's module always reads 0.
            /// </summary>
            public eModuleID ModuleId { get => 0; set => _ = value; }
            public bool IsHL7 => false;
            public int ChartLayoutId => 0;
            public int LayoutCheckId => 0;
            public bool AllowCreate => false;
            public AllowUpdateType AllowUpdate => AllowUpdateType.Disallow;
            public ILayoutElements LayoutElements => ClientInterfaces.LayoutElements.Empty;
            /// <summary>
            /// Unlike LayoutElements, these three return null, so code that may receive Empty must
            /// handle null key fields, criteria and validators.
            /// </summary>
            public LayoutKeyFields LayoutKeyElements => default;
            public ILayoutCriterias LayoutCriteriaElements => default;
            public ICollection<ILayoutCondition> LayoutRecordValidators => default;
            public bool IsValidationEnabled => false;
            public int PostFillId => 0;
            /// <summary>
            /// A no-op, so Empty never records an owning set and LayoutSet stays null.
            /// </summary>
            void ILayout.SetLayoutSet(ILayoutSet layoutSet) { }
        }
    }
}
