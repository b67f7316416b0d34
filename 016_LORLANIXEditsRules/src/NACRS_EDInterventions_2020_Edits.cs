/*
 * Registers the emergency department intervention checks in two parallel families: the picklist
 * and investigative technology sets, and the EDVS value-set sets. Each constructor passes its
 * module, with true, to every check it creates. Each family links its list element to its count
 * element. The investigative technology set includes count check 175a01, and the count set
 * includes 174a02. On the value-set side, the list includes EDVS count check 175a01, and the EDVS
 * count set includes 173a05.
 */
namespace LORLANIX.EditsRules
{
    public class NACRS_EDInterventionPicklist_Edits : cEdits
    {
        /// <summary>
        /// The picklist set holds only its four 173 checks, with no count check attached.
        /// </summary>
        public NACRS_EDInterventionPicklist_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_EDInterventionPicklist_173a01(module, true) );
            Include(new NACRS_EDInterventionPicklist_173b02(module, true) );
            Include(new NACRS_EDInterventionPicklist_173a03(module, true) );
            Include(new NACRS_EDInterventionPicklist_173a04(module, true) );
        }
    }

    public class NACRS_EDInvestigativeTechnology_Edits : cEdits
    {
        public NACRS_EDInvestigativeTechnology_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_EDInvestigativeTechnology_174a01(module, true) );
            Include(new NACRS_EDInvestigativeTechnology_174a02(module, true) );
            Include(new NACRS_EDInvestigativeTechnology_174b03(module, true) );
            Include(new NACRS_EDInvestigativeTechnology_174a04(module, true) );
            Include(new NACRS_EDInvestigativeTechnology_174a05(module, true) );
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a01(module, true) );
        }
    }

    public class NACRS_NumberOfEDInvestigativeTechnologiesPerformed_Edits : cEdits
    {
        public NACRS_NumberOfEDInvestigativeTechnologiesPerformed_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a01(module, true) );
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(module, true) );
            Include(new NACRS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(module, true) );
            Include(new NACRS_EDInvestigativeTechnology_174a02(module, true) );
        }
    }

    public class NACRS_EDVS_EDInterventionValueSet_Edits : cEdits
    {
        public NACRS_EDVS_EDInterventionValueSet_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // The value-set checks carry the same numbers as the picklist checks but are distinct
            // classes, so changing one family's class does not touch the other.
            Include(new NACRS_EDInterventionValueSet_173a01(module, true) );
            Include(new NACRS_EDInterventionValueSet_173b02(module, true) );
            Include(new NACRS_EDInterventionValueSet_173a03(module, true) );
            Include(new NACRS_EDInterventionValueSet_173a04(module, true) );
            Include(new NACRS_EDInterventionValueSet_173a05(module, true) );
            Include(new NACRS_EDInterventionValueSet_173a06(module, true) );
            Include(new NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_175a01(module, true) );
        }
    }

    /// <summary>
    /// This set mirrors the investigative technology count set, using EDVS-named classes for 175a01
    /// to 175a03 and value-set check 173a05 in place of 174a02.
    /// </summary>
    public class NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_Edits : cEdits
    {
        public NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_EDInterventionValueSet_173a05(module, true) );
            Include(new NACRS_EDVS_NumberEDInterventionTechnologiesPerformed_175a01(module, true) );
            Include(new NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a02(module, true) );
            Include(new NACRS_EDVS_NumberOfEDInvestigativeTechnologiesPerformed_175a03(module, true) );
        }
    }
}
