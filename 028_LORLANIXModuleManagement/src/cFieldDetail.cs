/*
 * Holds the definition of one module field as passed to its constructor, and derives three things
 * from it. The first is a field key made of "FK" plus the field ID. The second is a lookup object
 * chosen by field data type and by the layout's lookup table name. The third is an input and
 * display mask chosen by main data type and, for dates, by the profile's date format. Construction
 * assigns every value first and only then builds the lookup and the masks, because both read those
 * values. An update-header callback taken from the supplied field events runs when UserHeader
 * changes after construction, and Dispose releases the lookup object.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.ModuleManagement.LookUp.Cached;

namespace LORLANIX.ModuleManagement
{
    public class cFieldDetail : IFieldDetail
    {
        /// <summary>
        /// Delegate taken from the field events under the UpdateHeader key. It may be null, and
        /// then header changes notify nothing.
        /// </summary>
        private FieldElementCallbackUpdateHeader fieldElementCallbackUpdateHeader;
        private string userHeader;
        private bool disposed;

        public cFieldDetail
        (ICoreControlDetail coreControlDetail,
         IModuleElement moduleElement,
         IModuleDataAccess moduleDataAccess,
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
         int lookSortDirection,
         IFieldEvents fieldCallbackEvents)
        {
            // Set before UserHeader is assigned below, so the setter's ProcessHeader call returns
            // early and the callback does not fire during construction. It is cleared at the end,
            // once the object is complete.
            IsInitializing = true;
            this.CoreControlDetail = coreControlDetail;
            this.ModuleElement = moduleElement;
            this.ModuleDataAccess = moduleDataAccess;
            this.FieldID = fieldID;
            // For example, field ID 42 gives the key "FK42".
            this.FieldKey = "FK" + fieldID.ToString();
            this.TableName = tableName;
            this.ColumnName = columnName;
            this.iCode = iCode;
            this.CIHI_ID = cihiID;
            this.CIHI_Header = cihiHeader;
            this.MultipleIndex = multipleIndex;
            this.GroupType = groupType;
            this.GroupImageIndex = groupImageIndex;
            this.MainDataType = mainDataType;
            this.FieldDataType = fieldDataType;
            this.FieldSize = fieldSize;
            this.DecimalPlace = decimalPlace;
            this.LookUpLayout = lookUpLayout;
            this.LookUpID = lookUpID;
            this.LookUpFilter = lookUpFilter;
            this.LookUpListFilter = lookUpListFilter;
            this.FieldTrigger = fieldTrigger;
            this.AccessLevel = accessLevel;
            this.NeedForUserDefined = needForUserDefined;
            this.SubAppID = subAppID;
            this.AuditElement = auditElement;
            this.SkipMultSaveCheck = skipMultSaveCheck;
            this.GroupID = groupID;
            this.UserHeader = userHeader;
            // Keeps the header as it was at construction; the UserHeader setter never touches it.
            this.UserHeader_Orignal = userHeader;
            this.UserNote = userNote;
            this.OriginalFieldStatus = fieldStatus;
            // A field whose access level is only Visible is stored as disabled, whatever enabled
            // state was passed in.
            if (accessLevel == eAccessLevel.Visible)
                fieldEnabled = eFieldEnabled.Disable;
            this.OriginalFieldEnabled = fieldEnabled;
            this.FieldVisible = fieldVisible;
            this.DefaultField = defaultField;
            this.DefaultValue = defaultValue;
            this.InheritValue = inheritValue;
            this.SearchField = searchField;
            this.RecordInfoField = recordInfoField;
            this.LookSortColumn = lookSortColumn;
            this.LookSortDirection = lookSortDirection;
            // The indexer result is cast to the delegate type, so the entry stored under
            // UpdateHeader must be of that type or null.
            this.fieldElementCallbackUpdateHeader = (FieldElementCallbackUpdateHeader)fieldCallbackEvents[eFieldEventKey.UpdateHeader];

            // These two calls come last because they read the data types, lookup layout,
            // CoreControlDetail and ModuleElement assigned above. The lookup constructors also
            // receive this object.
            this.SetLookUpTable();
            this.SetInputMask();
            this.IsInitializing = false;
        }

        ~cFieldDetail()
        {
            this.Dispose(false);
        }
      

        public ICoreControlDetail CoreControlDetail { get; private set; }

        private bool IsInitializing { get; set; }

        /// <summary>
        /// Called from the UserHeader setter; it notifies the owner through the callback only when
        /// construction has finished.
        /// </summary>
        private void ProcessHeader()
        {
            if (this.IsInitializing)
                return;

            if (this.fieldElementCallbackUpdateHeader != null)
                this.fieldElementCallbackUpdateHeader();
        }

        private void SetLookUpTable()
        {
            // Cleared first, so a field without a layout ends up with no lookup instead of keeping
            // an earlier one.
            this.FieldLookUp = null;

            // A layout ID of zero or below means the field has no lookup.
            if (this.LookUpLayout <= 0)
                return;

            // The layout comes from the object returned by cFieldLookUpLayouts.GetInstance, keyed
            // by this field's layout ID.
            cFieldLookUpLayout layout = cFieldLookUpLayouts.GetInstance()[LookUpLayout];

            switch (this.FieldDataType)
            {
                // Diagnosis, None and Key fields always get the cached lookup, whatever the table
                // name is.
                case eFieldDataType.Diagnosis:
                case eFieldDataType.None:
                case eFieldDataType.Key:
                    this.FieldLookUp = CreateCachedFieldLookUp(layout);
                    break;

                case eFieldDataType.VisitLink:
                    this.FieldLookUp = new cFieldLookUpVisit(this.CoreControlDetail, this, layout);
                    break;

                case eFieldDataType.RegionProfile:
                    // The region, hospital and institution lookups each receive newly built
                    // fillers and a new command runner for this field.
                    this.FieldLookUp = new cFieldLookUpRegion(this.CoreControlDetail, new cFieldLookUpFiller(), new cFieldLookUpSystemFiller(), new cFieldLookUpInterchangeFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), this, layout);
                    break;

                case eFieldDataType.HospitalProfile:
                    this.FieldLookUp = new cFieldLookUpHospital(this.CoreControlDetail, new cFieldLookUpFiller(), new cFieldLookUpSystemFiller(), new cFieldLookUpInterchangeFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), this, layout);
                    break;

                case eFieldDataType.InstitutionProfile:
                    this.FieldLookUp = new cFieldLookUpInstitution(this.CoreControlDetail, new cFieldLookUpFiller(), new cFieldLookUpSystemFiller(), new cFieldLookUpInterchangeFiller(), new cFieldLookUpValidateFiller(), new CommandRunner(), this, layout);
                    break;

                case eFieldDataType.ZENVAFEN_Staging:
                    this.FieldLookUp = new cFieldLookUpZENVAFENStaging(new CommandRunner(), this.CoreControlDetail, this, layout);
                    break;

                case eFieldDataType.ZENVAFEN_Laterality:
                    this.FieldLookUp = new cFieldLookUpZENVAFENLaterality(new CommandRunner(), this.CoreControlDetail, this, layout);
                    break;

                case eFieldDataType.ZENVAFEN_StageChapter:
                    this.FieldLookUp = new cFieldLookUpZENVAFENStageChapter(new CommandRunner(), this.CoreControlDetail, this, layout);
                    break;

                // Occurrence fields use the register lookup type.
                case eFieldDataType.Occurrence:
                    this.FieldLookUp = new cFieldLookUpZENVAFENRegister(new CommandRunner(), this.CoreControlDetail, this, layout);
                    break;

                case eFieldDataType.SNOMED_CI_ID:
                    this.FieldLookUp = new cFieldLookUpSNOMED(this, layout);
                    break;

                case eFieldDataType.SNOMED_CI_ID_Discharge:
                    this.FieldLookUp = new cFieldLookUpSNOMED_Discharge(this, layout);
                    break;

                default:
                    // Any other data type falls back on the layout's table name, compared ignoring
                    // case. Names starting with "ICD_IntervAtt" or "LU_", or equal to one of the
                    // three listed names, get the cached lookup. For example, "lu_Status" matches
                    // the "LU_" prefix and is cached, while "ICD_Diagnosis" matches nothing and
                    // gets the default lookup.
                    if (TableNameStartsWith(layout, "ICD_IntervAtt") || TableNameEquals(layout, "PRVDR_LookUp")  || TableNameEquals(layout, "ICD_DiagnosisVALREFEN")
                        || TableNameEquals(layout, "ICD_InterventionsVALREFEN") || TableNameStartsWith(layout, "LU_"))
                        this.FieldLookUp = CreateCachedFieldLookUp(layout);
                    else
                        this.FieldLookUp = CreateDefaultFieldLookUp(layout);
                    break;
            }
        }

        /// <summary>
        /// Wraps this field and its layout in a CachedFieldLookUp backed by the object that
        /// CachedLookUps.GetInstance returns.
        /// </summary>
        private IFieldLookUp CreateCachedFieldLookUp(IFieldLookUpLayout layout)
    {
        return new CachedFieldLookUp(
           this,
           layout,
           CachedLookUps.GetInstance());
    }
       
    /// <summary>
    /// Builds the general cFieldLookUp with its own new fillers and command runner. It is used for
    /// any data type the switch does not name whose table name matches none of the cached names.
    /// </summary>
    private IFieldLookUp CreateDefaultFieldLookUp(IFieldLookUpLayout layout)
    {
        var filler = new cFieldLookUpFiller();
        var sysFiller = new cFieldLookUpSystemFiller();
        var interchangeFiller = new cFieldLookUpInterchangeFiller();
        var validateFiller = new cFieldLookUpValidateFiller();
        var runner = new CommandRunner();

        return new cFieldLookUp(filler, sysFiller, interchangeFiller, validateFiller, runner, this, layout);
    }

        private static bool TableNameEquals(cFieldLookUpLayout layout, string value)
        {
            // Both helpers read LookUpTableName directly, so the layout and its table name must be
            // non-null.
            return layout.LookUpTableName.Equals(value, StringComparison.OrdinalIgnoreCase);
        }

        private static bool TableNameStartsWith(cFieldLookUpLayout layout, string value)
        {
            return layout.LookUpTableName.StartsWith(value, StringComparison.OrdinalIgnoreCase);
        }


        private void SetInputMask()
        {
            // Only Date and Time fields get masks; every other main data type ends up with empty
            // strings for both.
            switch (this.MainDataType)
            {
                case eMainDataType.Date:
                    // The date format code comes from the profile element linked to this field's
                    // module. For example, "D-" gives the input mask "99-99-9999" and the display
                    // mask "[DD-MM-YYYY]".
                    switch (this.CoreControlDetail.Profile.GetProfileElement(this.ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.DateFormat))
                    {
                        case "M":
                            this.InputMask = "99/99/9999";
                            this.DisplayMask = "[MM/DD/YYYY]";
                            break;

                        case "D":
                            this.InputMask = "99/99/9999";
                            this.DisplayMask = "[DD/MM/YYYY]";
                            break;

                        case "M-":
                            this.InputMask = "99-99-9999";
                            this.DisplayMask = "[MM-DD-YYYY]";
                            break;

                        case "D-":
                            this.InputMask = "99-99-9999";
                            this.DisplayMask = "[DD-MM-YYYY]";
                            break;

                        case "Y-":
                            this.InputMask = "9999-99-99";
                            this.DisplayMask = "[YYYY-MM-DD]";
                            break;

                        // Any code not listed above, including null or an unknown value, falls
                        // back to year-first with slashes.
                        default:
                            this.InputMask = "9999/99/99";
                            this.DisplayMask = "[YYYY/MM/DD]";
                            break;
                    }
                    break;

                case eMainDataType.Time:
                    this.InputMask = "99:99";
                    this.DisplayMask = "[HH:MM]";
                    break;

                default:
                    this.InputMask = "";
                    this.DisplayMask = "";
                    break;
            }
        }

#region Get/Set methods
        public IModuleElement ModuleElement { get; private set; }
        public IModuleDataAccess ModuleDataAccess { get; private set; }
        public IFieldLookUp FieldLookUp { get; private set; }

        public int FieldID { get; private set; }
        public string FieldKey { get; private set; }
        public string TableName { get; private set; }
        public string ColumnName { get; private set; }
        public string iCode { get; private set; }
        public string CIHI_ID { get; private set; }
        public string CIHI_Header { get; private set; }
        public int MultipleIndex { get; private set; }
        public eGroupType GroupType { get; private set; }
        public int GroupImageIndex { get; private set; }
        public eMainDataType MainDataType { get; private set; }
        public eFieldDataType FieldDataType { get; private set; }
        public int FieldSize { get; private set; }
        public int DecimalPlace { get; private set; }
        public int LookUpLayout { get; private set; }
        public int LookUpID { get; private set; }
        public int LookUpFilter { get; private set; }
        public int LookUpListFilter { get; private set; }
        public eFieldTrigger FieldTrigger { get; private set; }
        public eAccessLevel AccessLevel { get; private set; }
        public eNeedForUserDefined NeedForUserDefined { get; private set; }
        public eModuleID SubAppID { get; private set; }
        public int AuditElement { get; private set; }
        public bool SkipMultSaveCheck { get; private set; }
        public int GroupID { get; private set; }
        public string UserHeader 
        {
            get { return this.userHeader; }
            set
            {
                // Assigning an equal string, compared by value, is ignored, so the callback fires
                // only on a real change.
                if (this.userHeader == value)
                    return;

                this.userHeader = value;
                this.ProcessHeader();
            }
        }

        /// <summary>
        /// This property, DefaultValue, LookSortColumn, LookSortDirection and ModuleTitleField have
        /// public setters and may change after construction. ModuleTitleField is never set by the
        /// constructor and starts at zero.
        /// </summary>
        public string UserHeader_Orignal { get; set; }
        public string UserNote { get; private set; }
        public eFieldStatus OriginalFieldStatus { get; private set; }
        public eFieldEnabled OriginalFieldEnabled { get; private set; }
        public eFieldVisible FieldVisible { get; private set; }
        public int DefaultField { get; private set; }
        public string DefaultValue { get; set; }
        public int InheritValue { get; private set; }
        public int SearchField { get; private set; }
        public int RecordInfoField { get; private set; }
        public string LookSortColumn { get; set; }
        public int LookSortDirection { get; set; }
        public int ModuleTitleField { get; set; }

        /// <summary>
        /// Both masks are written only by SetInputMask during construction.
        /// </summary>
        public string InputMask { get; private set; }
        public string DisplayMask { get; private set; }

#endregion

#region IDisposable
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only an explicit Dispose releases the lookup and drops the module element. The
            // finalizer passes false and only sets the flag, because other managed objects may
            // already have been finalized by then.
            if (!this.disposed)
            {
                if (disposing)
                {
                    this.ModuleElement = null;

                    if (this.FieldLookUp != null)
                    {
                        this.FieldLookUp.Dispose();
                        this.FieldLookUp = null;
                    }
                }

                this.disposed = true;
            }
        }
#endregion IDispose
    }
}
