/*
 * Wraps one configured field and relays events between its elements and the caller's handlers. The
 * constructor builds a cFieldDetail and a cFieldElements, each with its own event table whose
 * delegates point back to this object's On… methods, then asks the factory for the field's rule
 * set. When an element reports a changed value and Fields.SuspendFill is Off, OnUpdateValue runs
 * the pre-edit callback, the filter fillers and the default-value copy, and can then run rule-set
 * functions and validation. The outer value callback is then raised whether or not the value
 * changed. Any outward callback can be null and is then skipped.
 */
using System;
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.EditsRules;
using LORLANIX.Utils.Logging;

namespace LORLANIX.ModuleManagement
{
    internal class cField : IField
    {
        #region Field Member

        /// <summary>
        /// Outward handlers are read from the caller's event table; each entry must be null or of
        /// the matching delegate type, or the casts in the constructor throw.
        /// </summary>
        private UpdateHeaderEventHandler updateHeaderCallback;
        private UpdateValuePreEditEventHandler updateValuePreEditCallback;
        private UpdateValueEventHandler updateValueCallback;
        private UpdateInputEventHandler updateInputCallback;
        private UpdateInterfaceEventHandler updateInterfaceCallback;
        private UpdateStatusEventHander updateStatusCallback;
        private UpdateEnabledEventHandler updateEnabledCallback;
        private UpdateSelectedEventHandler updateSelectedCallback;
        private UpdateEditsEventHandler updateEditsCallback;

        /// <summary>
        /// Stops a second Dispose call from releasing members again.
        /// </summary>
        private bool disposed;

        #endregion

        #region Constructors

        /// <summary>
        /// Order matters here: callbacks, Messages and Fields are set first, FieldDetail is built
        /// before FieldElements because FieldElements takes it, and the rule set factory receives
        /// this only after both are assigned.
        /// </summary>
        internal cField(
            IFieldEvents fieldEvents,
            ICoreControlDetail coreControlDetail,
            IModuleElement moduleElement,
            IModuleDataAccess moduleDataAccess,
            IFields fields,
            IMessages messages,
            IRuleSetFactory ruleSetFactory,
            int fieldID,
            string tableName,
            string columnName,
            string iCode,
            string cihiID,
            string cihiHeader,
            int multipleIndex,
            eGroupType groupType,
            int groupImageIndex,
            eMainDataType mainDataType,
            eFieldDataType fieldDataType,
            int fieldSize,
            int decimalPlace,
            int lookUpLayout,
            int lookUpID,
            int lookUpFilter,
            int lookUpListFilter,
            eFieldTrigger fieldTrigger,
            eAccessLevel accessLevel,
            eNeedForUserDefined needForUserDefined,
            eModuleID subAppID,
            int auditElement,
            bool skipMultSaveCheck,
            int groupID,
            string userHeader,
            string userNote,
            eFieldStatus fieldStatus,
            eFieldEnabled fieldEnabled,
            eFieldVisible fieldVisible,
            int defaultField,
            string defaultValue,
            int inheritValue,
            int searchField,
            int recordInfoField,
            string lookSortColumn,
            int lookSortDirection)
        {
            disposed = false;

            this.updateHeaderCallback = (UpdateHeaderEventHandler)fieldEvents[eFieldEventKey.UpdateHeader];
            this.updateValueCallback = (UpdateValueEventHandler)fieldEvents[eFieldEventKey.UpdateValue];
            this.updateValuePreEditCallback = (UpdateValuePreEditEventHandler)fieldEvents[eFieldEventKey.UpdateValuePreEdit];
            this.updateInputCallback = (UpdateInputEventHandler)fieldEvents[eFieldEventKey.UpdateInput];
            this.updateInterfaceCallback = (UpdateInterfaceEventHandler)fieldEvents[eFieldEventKey.UpdateInterface];
            this.updateStatusCallback = (UpdateStatusEventHander)fieldEvents[eFieldEventKey.UpdateStatus];
            this.updateEnabledCallback = (UpdateEnabledEventHandler)fieldEvents[eFieldEventKey.UpdateEnabled];
            this.updateSelectedCallback = (UpdateSelectedEventHandler)fieldEvents[eFieldEventKey.UpdateSelected];
            this.updateEditsCallback = (UpdateEditsEventHandler)fieldEvents[eFieldEventKey.UpdateEdits];

            this.CoreControlDetail = coreControlDetail;
            this.Messages = messages;

            this.Fields = fields;

            // The detail gets a table holding only UpdateHeader, so header changes come back
            // through OnUpdateHeader.
            this.FieldDetail = new cFieldDetail(
                CoreControlDetail,
                moduleElement,
                moduleDataAccess,

                fieldID,
                tableName,
                columnName,
                iCode,
                cihiID,
                cihiHeader,
                multipleIndex,
                groupType,
                groupImageIndex,
                mainDataType,
                fieldDataType,
                fieldSize,
                decimalPlace,
                lookUpLayout,
                lookUpID,
                lookUpFilter,
                lookUpListFilter,
                fieldTrigger,
                accessLevel,
                needForUserDefined,
                subAppID,
                auditElement,
                skipMultSaveCheck,
                groupID,
                userHeader,
                userNote,
                fieldStatus,
                fieldEnabled,
                fieldVisible,
                defaultField,
                defaultValue,
                inheritValue,
                searchField,
                recordInfoField,
                lookSortColumn,
                lookSortDirection,
                InitializeFieldHeaderEvents());

            // The element table wires value, input, interface, status and enabled events to this
            // object; pre-edit, selected and edits callbacks are raised only from inside this
            // class.
            this.FieldElements = new cFieldElements(
                CoreControlDetail,
                FieldDetail,
                InitializeFieldEvents());

            RuleSet = ruleSetFactory.Create(this);

        }

        /// <summary>
        /// The finalizer path passes false, so it only marks the object disposed and touches no
        /// other object.
        /// </summary>
        ~cField()
        {
            Dispose(false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows the field by its user header rather than by its ID or column.
        /// </summary>
        public override string ToString()
        {
            return FieldDetail.UserHeader;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both are set to null by Dispose, so methods that read Fields (header, value and rule set
        /// handlers) must not run after disposal.
        /// </summary>
        private ICoreControlDetail CoreControlDetail { get; set; }
        private IFields Fields { get; set; }

        private IFieldEvents InitializeFieldHeaderEvents()
        {
            cFieldEvents fieldEvents = new cFieldEvents();
            fieldEvents[eFieldEventKey.UpdateHeader] = new FieldElementCallbackUpdateHeader(OnUpdateHeader);
            return fieldEvents;
        }

        private IFieldEvents InitializeFieldEvents()
        {
            cFieldEvents fieldEvents = new cFieldEvents();
            fieldEvents[eFieldEventKey.UpdateValue] = new FieldElementCallbackUpdateValue(OnUpdateValue);
            fieldEvents[eFieldEventKey.UpdateInput] = new FieldElementCallbackUpdateInput(OnUpdateInput);
            fieldEvents[eFieldEventKey.UpdateInterface] = new FieldElementCallbackUpdateInterface(OnUpdateInterface);
            fieldEvents[eFieldEventKey.UpdateStatus] = new FieldElementCallbackUpdateStatus(OnUpdateStatus);
            fieldEvents[eFieldEventKey.UpdateEnabled] = new FieldElementCallbackUpdateEnabled(OnUpdateEnabled);
            return fieldEvents;
        }

        /// <summary>
        /// Clearing the field resets every element through the element collection.
        /// </summary>
        private void DoReSet()
        {
            this.FieldElements.ReSet();
        }

        ///---------------------------------------------------------------
        /// <summary>
        /// This is specific to the Archive.UBC SubApp
        /// </summary>
        ///---------------------------------------------------------------
        private void UpdateFieldDefaultValue(IFieldElement fieldElement)
        {
            // Defaults are copied only while the record is being edited; other record states leave
            // sibling fields alone.
            if (FieldDetail.ModuleElement.RecordElement.RecordState != eRecordState.Edit)
                return;

            if (fieldElement == null)
                return;

            // Any field naming this one as its DefaultField receives this element's Entry at the
            // same occurrence, but only when its own Entry is empty; e.g. field 12 set to "ABC" at
            // occurrence 2 fills field 30 (DefaultField 12) there if blank, and leaves "X"
            // untouched.
            foreach (IField f in this.Fields)
            {
                if ((f.FieldDetail.DefaultField == FieldDetail.FieldID) && 
                    (f.FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.Entry].Length == 0))
                    f.FieldElements[fieldElement.OccurrenceNumber][eFieldValueKey.Entry] = fieldElement[eFieldValueKey.Entry];
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// FieldDetail, FieldElements and RuleSet are set to null on Dispose.
        /// </summary>
        public IFieldDetail FieldDetail { get; private set; }

        public IFieldElements FieldElements { get; private set; }

        public IMessages Messages { get; private set; }

        public IRuleSet RuleSet { get; private set; }

        #endregion

        #region Public Methods

        public void Clear()
        {
            DoReSet();
        }

        /// <summary>
        /// A missing element still yields an edit, with occurrence 0, status None and empty system,
        /// display and validate values, so callers always get an object.
        /// </summary>
        public IFieldEdit FieldEdit(int occurrenceNumber)
        {
            IFieldEdit fieldEdit;

            IFieldElement fieldElement = this.FieldElements[occurrenceNumber];

            if (fieldElement == null)
            {
                fieldEdit = new cFieldEdit(FieldDetail.FieldKey, FieldDetail.UserHeader, 0, eFieldStatus.None, "", "", "");
            }
            else
            {
                fieldEdit = new cFieldEdit(
                    FieldDetail.FieldKey,
                    FieldDetail.UserHeader,
                    fieldElement.OccurrenceNumber,
                    fieldElement.FieldStatus,
                    fieldElement[eFieldValueKey.System],
                    fieldElement[eFieldValueKey.Display],
                    fieldElement[eFieldValueKey.Validate]);
            }

            return fieldEdit;
        }

        /// <summary>
        /// Occurrence 0 elements are left out, and each kept element is looked up again by its
        /// occurrence number through FieldEdit.
        /// </summary>
        public List<IFieldEdit> FieldEdits()
        {
            List<IFieldEdit> fieldEdits = new List<IFieldEdit>();

            foreach (IFieldElement fieldElement in this.FieldElements)
                if (fieldElement.OccurrenceNumber > 0)
                    fieldEdits.Add(FieldEdit(fieldElement.OccurrenceNumber));

            return fieldEdits;
        }

        public IFieldEdits FieldEditsList()
        {
            return new cFieldEdits(this);
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposed is set in both paths, so later calls do nothing; detail, elements and rule set
        /// are disposed only on the explicit path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.CoreControlDetail = null;
                    this.Fields = null;

                    if (this.FieldDetail != null)
                    {
                        this.FieldDetail.Dispose();
                        this.FieldDetail = null;
                    }

                    if (this.FieldElements != null)
                    {
                        this.FieldElements.Dispose();
                        this.FieldElements = null;
                    }

                    if (this.RuleSet != null)
                    {
                        this.RuleSet.Dispose();
                        this.RuleSet = null;
                    }
                }
            }
            this.disposed = true;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Header updates are dropped while Fields.SuspendFill is anything but Off.
        /// </summary>
        protected void OnUpdateHeader()
        {
            if ((updateHeaderCallback != null) && (Fields.SuspendFill == eSuspendLevel.Off))
                updateHeaderCallback(this);
        }

        /// <summary>
        /// Nothing but the final callback runs when the value did not change or filling is
        /// suspended; the pre-edit callback fires before the filter fillers so its listeners see
        /// the element first.
        /// </summary>
        protected void OnUpdateValue(IFieldElement fieldElement, bool valueChanged, bool updateRuleSet)
        {
            if (valueChanged && (Fields.SuspendFill == eSuspendLevel.Off))
            {
                OnUpdateValuePreEdit(fieldElement);
                cFieldFilterValueFiller.Execute(Fields, fieldElement);
                cFieldListFilterValueFiller.Execute(Fields, fieldElement);

                //special case for Archive UbC
                UpdateFieldDefaultValue(fieldElement);

                //special case for Inpatient
                if (updateRuleSet)
                {
                    // A changed value runs the field's functions, as an interface value does (OnUpdateInterface):
                    // e.g. the visit's chart sets its hidden chart number.
                    OnUpdateInterface(fieldElement);
                    // Validation follows the functions so it sees any values they set.
                    OnUpdateRuleSet(fieldElement);
                }
            }

            // Raised on every call, passing valueChanged, even when the work above was skipped.
            if (updateValueCallback != null)
                updateValueCallback(this, fieldElement, valueChanged);
        }

        protected void OnUpdateValuePreEdit(IFieldElement fieldElement)
        {
            if (updateValuePreEditCallback != null)
                updateValuePreEditCallback(this, fieldElement);
        }

        protected void OnUpdateInput(IFieldElement fieldElement)
        {
            if (updateInputCallback != null)
                updateInputCallback(this, fieldElement);
        }

        /// <summary>
        /// Runs the rule set's functions at full level for this element's occurrence; a null
        /// element or absent rule set makes it a no-op.
        /// </summary>
        protected void OnUpdateInterface(IFieldElement fieldElement)
        {
            if ((fieldElement != null) && (RuleSet != null))
                RuleSet.Functions(fieldElement.OccurrenceNumber, eVerifyLevel.Full);
        }

        protected void OnUpdateStatus(IFieldElement fieldElement)
        {
            if (updateStatusCallback != null)
                updateStatusCallback(this, fieldElement);
        }

        protected void OnUpdateEnabled(IFieldElement fieldElement)
        {
            if (updateEnabledCallback != null)
                updateEnabledCallback(this, fieldElement);
        }

        /// <summary>
        /// Not wired into either event table; called directly from within the assembly to pass
        /// selection moves and cancels outward.
        /// </summary>
        internal void UpdateSelected(IFieldElement fieldElement, bool next, bool cancel)
        {
            if (updateSelectedCallback != null)
                updateSelectedCallback(this, fieldElement, next, cancel);
        }

        /// <summary>
        /// Validates custom edits at full level for one occurrence into the shared Messages,
        /// clearing values only when Fields.DisableClearValue is Always, then hands Messages to the
        /// edits callback with a null sender; that callback fires even without a rule set.
        /// </summary>
        protected void OnUpdateRuleSet(IFieldElement fieldElement)
        {
            if (fieldElement == null)
                return;

            bool clear = false;

            if (Fields.DisableClearValue == eDisableClearValue.Always)
                clear = true;

            if (RuleSet != null)
                RuleSet.Validate(Messages, eVerifyLevel.Full, eEditLibrary.Custom, fieldElement.OccurrenceNumber, clear);

            if (updateEditsCallback != null)
                updateEditsCallback(null, Messages);
        }

        #endregion

    }

}
