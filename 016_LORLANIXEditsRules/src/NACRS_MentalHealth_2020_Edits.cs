/*
 * Registers the mental health checks for legal status on arrival, four restraint type slots and
 * four restraint frequency slots. Every check is built with the module passed in and true. The
 * type sets pair restraint type checks 171 with frequency checks 172 of one slot letter: set 02
 * uses b, 03 uses c and 04 uses d. Frequency sets 02 to 04 all include the 02 type check of every
 * slot: 171a02, 171b02, 171c02 and 171d02.
 */
namespace LORLANIX.EditsRules
{
    public class NACRS_MHLegalStatusUponArrivaltoED_Edits : cEdits
    {
        public NACRS_MHLegalStatusUponArrivaltoED_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Legal status has two checks of its own and shares none with the restraint sets.
            Include(new NACRS_LegalStatusUponArrivaltoED_17001(module, true) );
            Include(new NACRS_LegalStatusUponArrivaltoED_17002(module, true) );
        }
    }

    public class NACRS_MHRestraintType01_Edits : cEdits
    {
        public NACRS_MHRestraintType01_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Type set 01 and frequency set 01 hold the identical eight checks in the same order.
            // Each builds separate instances, so editing one list leaves the other as it was.
            Include(new NACRS_RestraintType_171a01(module, true) );
            Include(new NACRS_RestraintType_171a02(module, true) );
            Include(new NACRS_RestraintType_171b03(module, true) );
            Include(new NACRS_RestraintType_171a04(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a01(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a03(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a04(module, true) );
        }
    }

    public class NACRS_MHRestraintType02_Edits : cEdits
    {
        public NACRS_MHRestraintType02_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Four type checks are followed by four frequency checks, all lettered b. Sets 03 and
            // 04 repeat this layout with c and d.
            Include(new NACRS_RestraintType_171b01(module, true) );
            Include(new NACRS_RestraintType_171b02(module, true) );
            Include(new NACRS_RestraintType_171b03(module, true) );
            Include(new NACRS_RestraintType_171b04(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172b01(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172b02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172b03(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172b04(module, true) );
        }
    }

    public class NACRS_MHRestraintType03_Edits : cEdits
    {
        public NACRS_MHRestraintType03_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Every check in this set is lettered c, so none of its instances overlaps with the
            // b-lettered set above.
            Include(new NACRS_RestraintType_171c01(module, true) );
            Include(new NACRS_RestraintType_171c02(module, true) );
            Include(new NACRS_RestraintType_171c03(module, true) );
            Include(new NACRS_RestraintType_171c04(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172c01(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172c02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172c03(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172c04(module, true) );
        }
    }

    public class NACRS_MHRestraintType04_Edits : cEdits
    {
        public NACRS_MHRestraintType04_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_RestraintType_171d01(module, true) );
            Include(new NACRS_RestraintType_171d02(module, true) );
            Include(new NACRS_RestraintType_171d03(module, true) );
            Include(new NACRS_RestraintType_171d04(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172d01(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172d02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172d03(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172d04(module, true) );
        }
    }

    public class NACRS_MHFrequencyOfRestraintUse01_Edits : cEdits
    {
        public NACRS_MHFrequencyOfRestraintUse01_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // NOTE - these checks changed in R5
            Include(new NACRS_RestraintType_171a01(module, true) );
            Include(new NACRS_RestraintType_171a02(module, true) );
            Include(new NACRS_RestraintType_171b03(module, true) );
            Include(new NACRS_RestraintType_171a04(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a01(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a03(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a04(module, true) );
        }
    }

    public class NACRS_MHFrequencyOfRestraintUse02_Edits : cEdits
    {
        public NACRS_MHFrequencyOfRestraintUse02_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Frequency set 02 draws the 02 type check from all four slots but only the a-lettered
            // frequency checks 172a01 to 172a04.
            Include(new NACRS_RestraintType_171a02(module, true) );
            Include(new NACRS_RestraintType_171b02(module, true) );
            Include(new NACRS_RestraintType_171c02(module, true) );
            Include(new NACRS_RestraintType_171d02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a01(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a02(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a03(module, true) );
            Include(new NACRS_FrequencyOfRestraintUse_172a04(module, true) );
        }
    }

    public class NACRS_MHFrequencyOfRestraintUse03_Edits : cEdits
    {
        public NACRS_MHFrequencyOfRestraintUse03_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // Frequency sets 03 and 04 each hold just the four 02 type checks, so their two lists
            // are identical.
            Include(new NACRS_RestraintType_171a02(module, true) );
            Include(new NACRS_RestraintType_171b02(module, true) );
            Include(new NACRS_RestraintType_171c02(module, true) );
            Include(new NACRS_RestraintType_171d02(module, true) );
        }
    }

    public class NACRS_MHFrequencyOfRestraintUse04_Edits : cEdits
    {
        public NACRS_MHFrequencyOfRestraintUse04_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_RestraintType_171a02(module, true) );
            Include(new NACRS_RestraintType_171b02(module, true) );
            Include(new NACRS_RestraintType_171c02(module, true) );
            Include(new NACRS_RestraintType_171d02(module, true) );
        }
    }
}
