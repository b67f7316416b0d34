/*
 * Describes a field's metadata: its module element and data access, look-up source, IDs and key,
 * table and column, group, data types, size and decimals, look-up settings, trigger, access level,
 * status, visibility, defaults, search flags and input and display masks.
 */
using System;
using System.Windows;


namespace LORLANIX.ClassInterfaces
{
    public interface IFieldDetail : IDisposable
    {

        IModuleElement ModuleElement { get; }
        IModuleDataAccess ModuleDataAccess { get; }

        IFieldLookUp FieldLookUp { get; }

        Int32 FieldID { get; }
        String FieldKey { get; }

        String TableName { get; }
        String ColumnName { get; }
        String iCode { get; }

        String CIHI_ID { get; }
        String CIHI_Header { get; }

        Int32 MultipleIndex { get; }

        eGroupType GroupType { get; }

        Int32 GroupImageIndex { get; }

        eMainDataType MainDataType { get; }

        eFieldDataType FieldDataType { get; }

        Int32 FieldSize { get; }

        Int32 DecimalPlace { get; }
        Int32 LookUpLayout { get; }

        Int32 LookUpID { get; }

        Int32 LookUpFilter { get; }
        Int32 LookUpListFilter { get; }

        eFieldTrigger FieldTrigger { get; }

        eAccessLevel AccessLevel { get; }
        eNeedForUserDefined NeedForUserDefined { get; }  

        eModuleID SubAppID { get; }

        Int32 AuditElement { get; }

        Boolean SkipMultSaveCheck { get; }
        Int32 GroupID { get; }

        /// <summary>
        /// Only six members here have setters: UserHeader, UserHeader_Orignal, DefaultValue,
        /// LookSortColumn, LookSortDirection and ModuleTitleField; every other member is get-only
        /// through this interface.
        /// </summary>
        String UserHeader { get;  set; }
        String UserHeader_Orignal { get; set; }

        String UserNote { get; }

        eFieldStatus OriginalFieldStatus { get; }

        eFieldEnabled OriginalFieldEnabled { get; }

        eFieldVisible FieldVisible { get; }

        String DefaultValue { get; set; }

        Int32 DefaultField { get; }
        Int32 InheritValue { get; }

        Int32 SearchField { get; }
        Int32 RecordInfoField { get; }
        String LookSortColumn { get; set; }
        Int32 LookSortDirection { get; set; }

        Int32 ModuleTitleField { get; set; }

        String InputMask { get; }
        String DisplayMask { get; }


    }
}
