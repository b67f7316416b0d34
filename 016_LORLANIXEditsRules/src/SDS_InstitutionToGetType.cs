using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// This function gets the value of the hospital from instversion from Master Lookup and sets
    /// this value site attribute.
    /// The function is used by all datasets.  Therefore, when customizing new datasets, it is necessary
    /// that you only modify what is contained within the comments.
    /// This function replaces this Fastrak function: cInstTypeTo#1
    /// This has been coded in C#.
    /// </summary>
    public class SDS_InstitutionToGetType : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module 
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_InstitutionToGetType(ClassInterfaces.IModule module)
            : base(module, "SDS_InstTo_Type")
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
            //FC   $39-mov[#cGetInstType($H20404)])[#CihiType($1)$H20412]
            //Hospital To Indicator [$INST_TYPE_TO][$H20412]
            string typeString = "";
            // FK20404 holds the record id of the institution the patient went to; a blank or
            // non-numeric value gives 0 or less and skips the lookup.
            int currentRow = CommonMethods.ParseInteger(Module.Fields["FK20404"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate]);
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
            // The raw type goes to InstType2, kept separate from the transfer-from type held in
            // InstType1.
            Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.InstType2] = typeString;

            string cihi;
            cihi = cGetCIHIInstitutionType.Execute(typeString);
            // FK20412 is written only when the mapped CIHI type differs, so an unchanged value is
            // not assigned again.
            if (Module.Fields["FK20412"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] != cihi)
            {
                Module.Fields["FK20412"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] = cihi;
            }
        }
        #endregion // Methods
    }
}
