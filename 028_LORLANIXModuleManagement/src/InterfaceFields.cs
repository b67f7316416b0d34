using System.Xml.Linq;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    internal delegate void FieldElementCallbackUpdateEnabled(IFieldElement fieldElement);
    /// <summary>
    /// Unlike the other callbacks, the header callback receives no field element, so handlers must
    /// already know which header to refresh.
    /// </summary>
    internal delegate void FieldElementCallbackUpdateHeader();
    internal delegate void FieldElementCallbackUpdateInput(IFieldElement fieldElement);
    internal delegate void FieldElementCallbackUpdateInterface(IFieldElement fieldElement);
    internal delegate void FieldElementCallbackUpdateStatus(IFieldElement fieldElement);
    /// <summary>
    /// valueChanged tells whether the value actually differs, and updateRuleSet tells whether
    /// dependent rules should be re-evaluated after this update.
    /// </summary>
    internal delegate void FieldElementCallbackUpdateValue(IFieldElement fieldElement, bool valueChanged, bool updateRuleSet);

    /// <summary>
    /// Common methods of each field element type.
    /// </summary>
    internal interface IFieldDataTypeValidator
    {
        /// <summary>
        /// Returns the current validated value.
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Validates the value based on data type.
        /// </summary>
        eInputProcessStatus Validate(IFieldElement fieldElement, string value);

        /// <summary>
        /// Validates legacy value based on data type.
        /// </summary>
        eInputProcessStatus Interchange(IFieldElement fieldElement, string value);

        /// <summary>
        /// Checks if the value has changed.
        /// </summary>
        bool CheckAudit(string currentValue, string changeValue);
    }

    /// <summary>
    /// Populates a given field with values defined in the xml schema.
    /// </summary>
    internal interface IFieldElementFill
    {
        /// <summary>
        /// Fill applies the schema values to the given field element.
        /// </summary>
        void Fill(IFieldElement fieldElement);
    }

    internal interface IFieldAudit
    {
        /// <summary>
        /// Initialize sets the starting system and display values, and later Change calls are
        /// recorded against them.
        /// </summary>
        void Initialize(string systemValue, string displayValue);
        void Change(string systemValue, string displayValue);
        ICommand Command();
        /// <summary>
        /// Appends this field's audit data to the given audit element.
        /// </summary>
        void AddAuditXml(XElement audit);
    }
}
