/*
 * Builds the settings for one maintenance input: its data type, column name, header, masks, combo
 * display, and the lookup table, columns and extra clause used to fill it. The field-based
 * constructor copies column, header and masks from the field detail. For LookSystem and
 * ComboSystem it also reads the lookup table and columns from the field's lookup layout and sets
 * the clause through InitInstituionFilter. The LookChart constructor fixes every lookup name
 * itself. The other three constructors all run InitializeMaintenance, and the shorter ones pass
 * defaults. Every property can be reassigned afterwards except MaintenanceInputDataType.
 */
using System;

using LORLANIX.ClassInterfaces;

namespace LORLANIX.WinRecs
{
    /// <summary>
    /// Class: cMaintenanceInputProperty
    /// Purpose: Define the maintenance input property instance
    /// </summary>
    public class cMaintenanceInputProperty
    {
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, IField field)
        {
            this.MaintenanceInputDataType = maintenanceInputDataType;

            this.ColumnName = field.FieldDetail.ColumnName;
            this.TitleHeader = field.FieldDetail.UserHeader;
            this.InputMask = field.FieldDetail.InputMask;
            this.DisplayMask = field.FieldDetail.DisplayMask;

            // Starts empty. For system lookups, InitInstituionFilter overwrites it later in this
            // constructor.
            this.LookUpClause = "";

            this.ComboDisplay = eMaintenanceComboDisplay.UserDescription;
            this.WidthDisplayCode = 0;
            this.LookUpTableName = "";
            this.LookUpID = "";
            this.LookUpColumnSelectKey = "";
            this.LookUpColumnSystem = "";
            this.LookUpColumnDisplay = "";
            this.LookUpColumnDescription = "";
            this.LookUpColumnValidFrom = "";
            this.LookUpColumnValidTo = "";

            // Only system lookups read the lookup layout. It is reached through
            // field.FieldDetail.FieldLookUp without a null check, so a field with no lookup throws
            // NullReferenceException here.
            if (this.MaintenanceInputDataType == eMaintenanceInputDataType.LookSystem || this.MaintenanceInputDataType == eMaintenanceInputDataType.ComboSystem)
            {
                // Overrides the UserDescription default set above, so system lookups show both
                // code and description.
                this.ComboDisplay = eMaintenanceComboDisplay.UserCodeDescription;
                this.WidthDisplayCode = 0;
                this.LookUpTableName = field.FieldDetail.FieldLookUp.FieldLookUpLayout.LookUpTableName;
                // LookUpID holds the field's lookup ID as text, whatever its numeric type.
                this.LookUpID = field.FieldDetail.LookUpID.ToString();
                this.LookUpColumnSelectKey = field.FieldDetail.FieldLookUp.FieldLookUpLayout.SelectKeyColumn;
                this.LookUpColumnSystem = field.FieldDetail.FieldLookUp.FieldLookUpLayout.RecordKeyColumn;
                this.LookUpColumnDisplay = field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserCodeColumn;
                this.LookUpColumnDescription = field.FieldDetail.FieldLookUp.FieldLookUpLayout.UserDescriptionColumn;
                this.LookUpColumnValidFrom = field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidFromColumn;
                this.LookUpColumnValidTo = field.FieldDetail.FieldLookUp.FieldLookUpLayout.ValidToColumn;

                // Runs last, after the layout values are copied. It replaces the empty clause with
                // a filter chosen by the field key.
                InitInstituionFilter(field);
            }
        }

        /// <summary>
        /// The instance for eMaintenanceInputDataType.LookChart.
        /// </summary>
        /// <param name="maintenanceInputDataType">The Maintenance Input Data Type</param>
        /// <param name="lookUpClause">The lookup clause</param>
        /// <exception cref="NotImplementedException"></exception>
        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, string lookUpClause)
        {
            // The check comes before any assignment, so any type other than LookChart throws
            // NotImplementedException and leaves no partly built instance.
            if (maintenanceInputDataType != eMaintenanceInputDataType.LookChart)
                throw (new NotImplementedException());

            this.MaintenanceInputDataType = maintenanceInputDataType;

            this.ColumnName = "";
            this.TitleHeader = "";
            this.InputMask = "";
            this.DisplayMask = "";

            this.ComboDisplay = eMaintenanceComboDisplay.UserDescription;
            this.WidthDisplayCode = 0;
            // Table and column names are fixed strings, not taken from a field or a parameter.
            this.LookUpTableName = "CPI_Record";
            this.LookUpID = "";
            this.LookUpColumnSystem = "RecordID";
            this.LookUpColumnDisplay = "ChartNumber";
            this.LookUpColumnDescription = "UserDescription";
            this.LookUpColumnValidFrom = "";
            this.LookUpColumnValidTo = "";
            // Copies the system column, so the select key is "RecordID" as well.
            this.LookUpColumnSelectKey = this.LookUpColumnSystem;
            this.LookUpClause = lookUpClause;
        }

        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType)
        {
            // Example: passing only ComboValidation gives combo display UserDescription, width 0,
            // an empty table name, an empty lookup ID and an empty clause, with the select key
            // "ValidateCode".
            InitializeMaintenance(maintenanceInputDataType, eMaintenanceComboDisplay.UserDescription, 0, "", "", "");
        }

        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, eMaintenanceComboDisplay maintenanceComboDisplay, int widthDisplayCode, string lookUpTableName, string lookUpID)
        {
            InitializeMaintenance(maintenanceInputDataType, maintenanceComboDisplay, widthDisplayCode, lookUpTableName, lookUpID, "");
        }

        public cMaintenanceInputProperty(eMaintenanceInputDataType maintenanceInputDataType, eMaintenanceComboDisplay maintenanceComboDisplay, int widthDisplayCode, string lookUpTableName, string lookUpID, string lookUpClause)
        {
            InitializeMaintenance(maintenanceInputDataType, maintenanceComboDisplay, widthDisplayCode, lookUpTableName, lookUpID, lookUpClause);
        }
        /// <summary>
        /// Shared by the three non-field constructors. Column name, header and masks always end up
        /// empty, and the lookup columns follow a naming set picked by the data type.
        /// </summary>
        private void InitializeMaintenance(eMaintenanceInputDataType maintenanceInputDataType, eMaintenanceComboDisplay maintenanceComboDisplay, int widthDisplayCode, string lookUpTableName, string lookUpID, string lookUpClause)
        {
            this.MaintenanceInputDataType = maintenanceInputDataType;

            this.ColumnName = "";
            this.TitleHeader = "";
            this.InputMask = "";
            this.DisplayMask = "";

            this.ComboDisplay = maintenanceComboDisplay;
            this.WidthDisplayCode = widthDisplayCode;
            this.LookUpTableName = lookUpTableName;
            this.LookUpID = lookUpID;

            // Example: ComboSystem sets the select key, and so LookUpColumnSystem, to "RecordID".
            // For LookValidation or ComboValidation both become "ValidateCode".
            if (MaintenanceInputDataType == eMaintenanceInputDataType.LookSystem || MaintenanceInputDataType == eMaintenanceInputDataType.ComboSystem)
            {
                this.LookUpColumnSelectKey = "RecordID";
            }
            else if (MaintenanceInputDataType == eMaintenanceInputDataType.LookValidation || MaintenanceInputDataType == eMaintenanceInputDataType.ComboValidation)
            {
                this.LookUpColumnSelectKey = "ValidateCode";
            }

            // If the type is neither system nor validation, LookUpColumnSelectKey keeps its
            // default null, so this column is null too.
            this.LookUpColumnSystem = this.LookUpColumnSelectKey;
            // Display, description and validity columns are always these fixed names, whatever the
            // type.
            this.LookUpColumnDisplay = "UserCode";
            this.LookUpColumnDescription = "UserDescription";
            this.LookUpColumnValidFrom = "ValidFrom";
            this.LookUpColumnValidTo = "ValidTo";
            this.LookUpClause = lookUpClause;
        }

        /// <summary>
        /// Maps three field keys to a FilterLink condition. Example: "FK20014" gives " FilterLink =
        /// '20000' ". Any other key leaves the clause as an empty string.
        /// </summary>
        private void InitInstituionFilter(IField field)
        {
            string result = "";

            switch (field.FieldDetail.FieldKey)
            {
                case "FK10014":
                    result = " FilterLink = '10000' ";
                    break;
                case "FK20014":
                    result = " FilterLink = '20000' ";
                    break;
                case "FK30015":
                    result = " FilterLink = '30000' ";
                    break;
            }
            // The assignment comes after the switch, so the clause is replaced even when no case
            // matched.
            this.LookUpClause = result;
        }

        /// <summary>
        /// Only the constructors assign it, so it cannot change after construction.
        /// </summary>
        public eMaintenanceInputDataType MaintenanceInputDataType { get; private set; }

        public string ColumnName { get; set; }

        public string TitleHeader { get; set; }

        public string InputMask { get; set; }

        public string DisplayMask { get; set; }

        public eMaintenanceComboDisplay ComboDisplay { get; set; }

        public int WidthDisplayCode { get; set; }

        public string LookUpTableName { get; set; }

        public string LookUpID { get; set; }

        /// <summary>
        /// Names the column whose value is selected from the lookup. It equals LookUpColumnSystem
        /// except when the field-based constructor takes the two from the layout.
        /// </summary>
        public string LookUpColumnSelectKey { get; set; }

        public string LookUpColumnSystem { get; set; }

        public string LookUpColumnDisplay { get; set; }

        public string LookUpColumnDescription { get; set; }
        public string LookUpColumnValidFrom { get; set; }

        public string LookUpColumnValidTo { get; set; }
        /// <summary>
        /// Extra condition text for the lookup. The LookChart constructor and InitializeMaintenance
        /// take it from the caller, and the field-based constructor builds it from the field key.
        /// </summary>
        public string LookUpClause { get; set; }
    }
}
