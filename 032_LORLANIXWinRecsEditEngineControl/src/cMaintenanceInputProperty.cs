namespace LORLANIX.WinRecs.EditEngineControls
{
    using LORLANIX.ClassInterfaces;

    /// <summary>
    /// Contain a data input property control
    /// </summary>
    public class cMaintenanceInputProperty
    {
        /// <summary>
        /// Create and initialize a data input property control
        /// </summary>
        /// <param name="maintenanceInputDataType">Control type</param>
        /// <param name="field">Current field</param>
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, IField field)
        {
            // field.FieldDetail must be set. For LookSystem and ComboSystem its
            // FieldLookUp.FieldLookUpLayout must be set too, because it is read below.
            this.MaintenanceInputDataType = maintenanceInputDataType;

            this.ColumnName = field.FieldDetail.ColumnName;
            this.TitleHeader = field.FieldDetail.UserHeader;
            this.InputMask = field.FieldDetail.InputMask;
            this.DisplayMask = field.FieldDetail.DisplayMask;
            // These defaults apply to every type, and only the system look-up and combo types
            // overwrite them below. LookUpClause always stays empty with this constructor.
            this.LookUpClause = "";
            this.ShowDisplayCode = false;
            this.WidthDisplayCode = 0;
            this.LookUpTableName = "";
            this.LookUpID = "";
            this.LookUpColumnSelectKey = "";
            this.LookUpColumnSystem = "";
            this.LookUpColumnDisplay = "";
            this.LookUpColumnDescription = "";

            // Only LookSystem and ComboSystem take the table and columns from the field's look-up
            // layout. For them the code is always shown, with width 0.
            if ((this.MaintenanceInputDataType == eMaintenanceInputDataType.LookSystem) || (this.MaintenanceInputDataType == eMaintenanceInputDataType.ComboSystem))
            {
                this.ShowDisplayCode = true;
                this.WidthDisplayCode = 0;
                this.LookUpTableName = field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName;
                this.LookUpID = field.FieldDetail.LookUpID.ToString();
                this.LookUpColumnSelectKey = field.FieldDetail.FieldLookUp.FieldLookUpLayout.SelectKeyColumn;
                this.LookUpColumnSystem = field.FieldDetail.FieldLookUp.FieldLookUpLayout.RecordKeyColumn;
                this.LookUpColumnDisplay = field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn;
                this.LookUpColumnDescription = field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn;
            }
        }

        /// <summary>
        /// Create and initialize a data input property control
        /// </summary>
        /// <param name="maintenanceInputDataType">Control type</param>
        /// <param name="showDisplayCode">True - show combo or Look-Up code</param>
        /// <param name="widthDisplayCode">Width for combo and Look-Up code</param>
        /// <param name="lookUpTableName">Combo or Look-Up table to display</param>
        /// <param name="lookUpID">Combo or Look-Up ID to display</param>
        /// <param name="lookUpColumnSystem">Look-Up system column</param>
        /// <param name="lookUpColumnDisplay">Combo or Look-Up display column</param>
        /// <param name="lookUpColumnDescription">Combo or Look-Up description column</param>
        /// <param name="lookUpClause">Combo or Look-Up criteria clause</param>
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, bool showDisplayCode, int widthDisplayCode, string lookUpTableName, string lookUpID, string lookUpColumnSystem, string lookUpColumnDisplay, string lookUpColumnDescription, string lookUpClause)
        {
            // Masks, column name and title stay empty, because this constructor takes no field.
            this.MaintenanceInputDataType = maintenanceInputDataType;
            this.ColumnName = "";
            this.TitleHeader = "";
            this.InputMask = "";
            this.DisplayMask = "";
            this.ShowDisplayCode = showDisplayCode;
            this.WidthDisplayCode = widthDisplayCode;
            this.LookUpTableName = lookUpTableName;
            this.LookUpID = lookUpID;
            this.LookUpColumnSystem = lookUpColumnSystem;
            this.LookUpColumnDisplay = lookUpColumnDisplay;
            this.LookUpColumnDescription = lookUpColumnDescription;

            // The select key follows the control type. System types select on the system column
            // and validation types on the display column. For any other type LookUpColumnSelectKey
            // is never assigned and stays null.
            if ((this.MaintenanceInputDataType == eMaintenanceInputDataType.LookSystem) || (this.MaintenanceInputDataType == eMaintenanceInputDataType.ComboSystem))
            {
                this.LookUpColumnSelectKey = this.LookUpColumnSystem;
            }
            else if ((this.MaintenanceInputDataType == eMaintenanceInputDataType.LookValidation) || (this.MaintenanceInputDataType == eMaintenanceInputDataType.ComboValidation))
            {
                this.LookUpColumnSelectKey = this.LookUpColumnDisplay;
            }
            this.LookUpClause = lookUpClause;
        }

        /// <summary>
        /// Create and initialize a data input property control
        /// </summary>
        /// <param name="maintenanceInputDataType">Control type</param>
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType)
        {
            // This gives a plain input with no table, ID or clause. The column names still get the
            // defaults from InitializeMaintenance.
            this.InitializeMaintenance(maintenanceInputDataType, false, 0, "", "", "");
        }

        /// <summary>
        /// Create and initialize a data input property control
        /// </summary>
        /// <param name="maintenanceInputDataType">Control type</param>
        /// <param name="showDisplayCode">True - show combo or Look-Up code</param>
        /// <param name="widthDisplayCode">Width for combo and Look-Up code</param>
        /// <param name="lookUpTableName">Combo or Look-Up table to display</param>
        /// <param name="lookUpID">Combo or Look-Up ID to display</param>
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, bool showDisplayCode, int widthDisplayCode, string lookUpTableName, string lookUpID)
        {
            // This is the same as the overload below with an empty clause.
            this.InitializeMaintenance(maintenanceInputDataType, showDisplayCode, widthDisplayCode, lookUpTableName, lookUpID, "");
        }

        /// <summary>
        /// Create and initialize a data input property control
        /// </summary>
        /// <param name="maintenanceInputDataType">Control type</param>
        /// <param name="showDisplayCode">True - show combo or Look-Up code</param>
        /// <param name="widthDisplayCode">Width for combo and Look-Up code</param>
        /// <param name="lookUpTableName">Combo or Look-Up table to display</param>
        /// <param name="lookUpID">Combo or Look-Up ID to display</param>
        /// <param name="lookUpClause">Look-Up clause for data retrieval</param>
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, bool showDisplayCode, int widthDisplayCode, string lookUpTableName, string lookUpID, string lookUpClause)
        {
            this.InitializeMaintenance(maintenanceInputDataType, showDisplayCode, widthDisplayCode, lookUpTableName, lookUpID, lookUpClause);
        }

        /// <summary>
        /// Set the initialize values for data input property control
        /// </summary>
        /// <param name="maintenanceInputDataType">Control type</param>
        /// <param name="showDisplayCode">True - show combo or Look-Up code</param>
        /// <param name="widthDisplayCode">Width for combo and Look-Up code</param>
        /// <param name="lookUpTableName">Combo or Look-Up table to display</param>
        /// <param name="lookUpID">Combo or Look-Up ID to display</param>
        /// <param name="lookUpClause">Look-Up clause for data retrieval</param>
        private void InitializeMaintenance(eMaintenanceInputDataType maintenanceInputDataType, bool showDisplayCode, int widthDisplayCode, string lookUpTableName, string lookUpID, string lookUpClause)
        {
            this.MaintenanceInputDataType = maintenanceInputDataType;
            this.ColumnName = "";
            this.TitleHeader = "";
            this.InputMask = "";
            this.DisplayMask = "";
            this.ShowDisplayCode = showDisplayCode;
            this.WidthDisplayCode = widthDisplayCode;
            this.LookUpTableName = lookUpTableName;
            this.LookUpID = lookUpID;
            // These are the default column names. System types select on RecordID and validation
            // types on UserCode. For example, ComboValidation gives UserCode for the select key,
            // system and display columns, and UserDescription for the description. Other types
            // leave the select key and system column null.
            if ((this.MaintenanceInputDataType == eMaintenanceInputDataType.LookSystem) || (this.MaintenanceInputDataType == eMaintenanceInputDataType.ComboSystem))
            {
                this.LookUpColumnSelectKey = "RecordID";
            }
            else if ((this.MaintenanceInputDataType == eMaintenanceInputDataType.LookValidation) || (this.MaintenanceInputDataType == eMaintenanceInputDataType.ComboValidation))
            {
                this.LookUpColumnSelectKey = "UserCode";
            }
            // The system column always copies the select key set just above, so the two never
            // differ with these constructors.
            this.LookUpColumnSystem = this.LookUpColumnSelectKey;
            this.LookUpColumnDisplay = "UserCode";
            this.LookUpColumnDescription = "UserDescription";
            this.LookUpClause = lookUpClause;
        }

        /// <summary>
        /// Property control type
        /// </summary>
        public eMaintenanceInputDataType MaintenanceInputDataType { get; private set; }

        /// <summary>
        /// Column name
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Title for column
        /// </summary>
        public string TitleHeader { get; set; }

        /// <summary>
        /// Date or data Input mask
        /// </summary>
        public string InputMask { get; set; }

        /// <summary>
        /// Screen display mask
        /// </summary>
        public string DisplayMask { get; set; }

        /// <summary>
        /// True - show combo or Look-Up code
        /// </summary>
        public bool ShowDisplayCode { get; set; }

        /// <summary>
        /// Width for combo and Look-Up code
        /// </summary>
        public int WidthDisplayCode { get; set; }

        /// <summary>
        /// Combo or Look-Up table to display
        /// </summary>
        public string LookUpTableName { get; set; }

        /// <summary>
        /// Combo or Look-Up ID to display
        /// </summary>
        public string LookUpID { get; set; }

        /// <summary>
        /// Combo or Look-Up select key column
        /// </summary>
        public string LookUpColumnSelectKey { get; set; }

        /// <summary>
        /// Look-Up system column
        /// </summary>
        public string LookUpColumnSystem { get; set; }

        /// <summary>
        /// Combo or Look-Up display column
        /// </summary>
        public string LookUpColumnDisplay { get; set; }

        /// <summary>
        /// Combo or Look-Up description column
        /// </summary>
        public string LookUpColumnDescription { get; set; }

        /// <summary>
        /// Combo or Look-Up criteria clause
        /// </summary>
        public string LookUpClause { get; set; }
    }
}
