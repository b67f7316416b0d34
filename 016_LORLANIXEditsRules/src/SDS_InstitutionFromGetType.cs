using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// This function gets the value of the hospital from instversion from Master Lookup and sets
    /// this value site attribute.
    /// The function is used by all datasets.  Therefore, when customizing new datasets, it is necessary
    /// that you only modify what is contained within the comments.
    /// This function replaces this Fastrak function: cInstTypeFrom#1
    /// This has been coded in C#. 
    /// </summary>
    public class SDS_InstitutionFromGetType : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module, field remap INST_FROM
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_InstitutionFromGetType(ClassInterfaces.IModule module)
            : base(module, "SDS_InstFrom_Type")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// Finds the type of the transfer institution and calculates its CIHI type.
        /// </summary>
        /// <param name="occurrenceNumber">Ignored</param>
        public override void Execute(int occurrenceNumber)
        {
            // FC     $39-mov[#cGetInstType($H20304)])[#CihiType($1)$H20317]
            string typeString = "";
            // FK20304 holds the record id of the institution the patient came from; a blank or
            // non-numeric value gives 0 or less and skips the lookup.
            int currentRow = CommonMethods.ParseInteger(Module.Fields["FK20304"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate]);
            if (currentRow > 0)
            {
                // When no cached institution row matches the id, the type stays empty, so an
                // unknown institution clears both outputs.
                LookUpInstitutionsRow? lookupRow = (LookUpInstitutionsRow?)CachedLookUps.GetInstance().LookUpInstitutionsTable.FindByRecordId(currentRow);
                if (lookupRow is not null)
                {
                    typeString = lookupRow.InstitutionType.ToString();
                }
            }
            // The raw institution type is kept on the record so that later rules can use it, even
            // when the CIHI mapping gives no value.
            Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstType1] = typeString;

            string cihi;
            cihi = cGetCIHIInstitutionType.Execute(typeString);
            // FK20317 is written only when the mapped CIHI type differs, so an unchanged value is
            // not assigned again.
            if (Module.Fields["FK20317"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] != cihi)
            {
                Module.Fields["FK20317"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] = cihi;
            }
        }
        #endregion // Methods
    }
}
