/*
 * Groups the J-series checks into one cEdits set per data element. Each constructor creates new
 * check objects, gives every one the module it received, and passes them to Include. Many checks
 * are listed under several elements; J03A02 and J080107, for example, each appear in six sets.
 * Because each class builds its own instances, editing one list never changes another. Every check
 * here is constructed with true as its second argument, except the J01 reason check, which gets
 * false.
 */
namespace LORLANIX.EditsRules
{
    // J01	Intervention record reason
    public class NACRS_IntervRevisionReason_Edits : cEdits
    {
        /// <summary>
        /// Holds a single check, the only one in this file constructed with false as its second
        /// argument.
        /// </summary>
        public NACRS_IntervRevisionReason_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_IntervRevisionReason_CJ01(module, false) );
        }
    }


    //J02	Side
    public class NACRS_CJRR_Side_Edits : cEdits
    {
        /// <summary>
        /// Besides its own J02 checks, the side set includes J02A04 and J02A05, which the Location
        /// set below also lists. Those two checks therefore sit under both elements.
        /// </summary>
        public NACRS_CJRR_Side_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Side_J02A01(module, true) );
            Include(new NACRS_Side_J02B01(module, true) );
            Include(new NACRS_Side_J0203(module, true) );
            Include(new NACRS_Side_J02A04(module, true) );
            Include(new NACRS_Side_J02A05(module, true) );
        }
    }


    //J03     Cement
    public class NACRS_CJRR_Cement_Edits : cEdits
    {
        /// <summary>
        /// Besides its own J03A01, the cement set includes the sticker-information check and both
        /// J04 checks. That makes it the CementOther set below plus exactly one more check.
        /// </summary>
        public NACRS_CJRR_Cement_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Cement_J03A01(module, true) );
            // J03A02 is included under cement, cement other, product number, lot number,
            // intervention and status, so any change to that check class reaches all six sets.
            Include(new NACRS_CementStickerInfo_J03A02(module, true) );
            Include(new NACRS_CementOther_J04A01(module, true) );
            Include(new NACRS_CementOther_J04A02(module, true) );
        }
    }

    //J04	CementOther
    public class NACRS_CJRR_CementOther_Edits : cEdits
    {
        public NACRS_CJRR_CementOther_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_CementStickerInfo_J03A02(module, true) );
            Include(new NACRS_CementOther_J04A01(module, true) );
            Include(new NACRS_CementOther_J04A02(module, true) );
        }
    }

    //J05	Cement product number
    public class NACRS_CJRR_CementProductNumber_Edits : cEdits
    {
        /// <summary>
        /// The product number and lot number sets follow one pattern: the shared sticker check
        /// J03A02 first, then the element's own J05 or J06 check.
        /// </summary>
        public NACRS_CJRR_CementProductNumber_Edits( LORLANIX.ClassInterfaces.IModule module )
        {

            Include(new NACRS_CementStickerInfo_J03A02(module, true) );
            Include(new NACRS_CementProductNum_J05A01(module, true) );
        }
    }

    //J06	Cement lot number
    public class NACRS_CJRR_CementLotNumber_Edits : cEdits
    {
        public NACRS_CJRR_CementLotNumber_Edits( LORLANIX.ClassInterfaces.IModule module )
        {

            Include(new NACRS_CementStickerInfo_J03A02(module, true) );
            Include(new NACRS_CementLotNum_J06A01(module, true) );
        }
    }

    //J07	Component
    public class NACRS_CJRR_Component_Edits : cEdits
    {
        /// <summary>
        /// Pairs the two J07 component checks with three J08 manufacturer checks, J080107, J080102
        /// and J080108.
        /// </summary>
        public NACRS_CJRR_Component_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Component_J07A01(module, true) );
            Include(new NACRS_Component_J07A02(module, true) );
            Include(new NACRS_Manufacturer_J080107(module, true) );
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
        }
    }

    //J08	Intervention
    public class NACRS_CJRR_Intervention_Edits : cEdits
    {
        /// <summary>
        /// The intervention and status sets hold the same four checks in the same order. Each
        /// builds its own instances, so keeping them alike means editing both constructors.
        /// </summary>
        public NACRS_CJRR_Intervention_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_CementStickerInfo_J03A02(module, true) );
            Include(new NACRS_Component_J07A01(module, true) );
            Include(new NACRS_Component_J07A02(module, true) );
            Include(new NACRS_Manufacturer_J080107(module, true) );
        }
    }

    //J08	Staus
    public class NACRS_CJRR_Status_Edits : cEdits
    {
        public NACRS_CJRR_Status_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_CementStickerInfo_J03A02(module, true) );
            Include(new NACRS_Component_J07A01(module, true) );
            Include(new NACRS_Component_J07A02(module, true) );
            Include(new NACRS_Manufacturer_J080107(module, true) );
        }
    }

    //J08	Locaation
    public class NACRS_CJRR_Location_Edits : cEdits
    {
        /// <summary>
        /// The location set has only the two J02 location checks. The side set builds its own
        /// separate instances of the same two classes.
        /// </summary>
        public NACRS_CJRR_Location_Edits( LORLANIX.ClassInterfaces.IModule module )
        {        
            Include(new NACRS_Side_J02A04(module, true) );
            Include(new NACRS_Side_J02A05(module, true) );
        }
    }

    //J08	PartOccurrenceJoint
    public class NACRS_CJRR_PartOccurrenceJoint_Edits : cEdits
    {
        /// <summary>
        /// The three PartOccurrence sets (joint, component and part) each include only J080102 and
        /// J080108. That pair also appears in the component, part manufacturer, product number and
        /// lot number sets.
        /// </summary>
        public NACRS_CJRR_PartOccurrenceJoint_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
        }
    }

    //J08	PartOccurrenceComponent
    public class NACRS_CJRR_PartOccurrenceComponent_Edits : cEdits
    {
        public NACRS_CJRR_PartOccurrenceComponent_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
        }
    }

    //J08	PartOccurrencePart
    public class NACRS_CJRR_PartOccurrencePart_Edits : cEdits
    {
        public NACRS_CJRR_PartOccurrencePart_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
        }
    }

    //J09	Part manufacturer
    public class NACRS_CJRR_PartManufacturer_Edits : cEdits
    {
        /// <summary>
        /// This is the widest manufacturer list: four J08 checks plus both J09 other-manufacturer
        /// checks. J080109 is included in no other set in this file.
        /// </summary>
        public NACRS_CJRR_PartManufacturer_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // NOTE changed in R5
            Include(new NACRS_Manufacturer_J080107(module, true) );
            Include(new NACRS_Manufacturer_J080109(module, true) );
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
            Include(new NACRS_ManufacturerOther_J090106(module, true) );
            Include(new NACRS_ManufacturerOther_J090107(module, true) );
        }
    }

    //J09	Part manufacturer other
    public class NACRS_CJRR_PartManufacturerOther_Edits : cEdits
    {
        public NACRS_CJRR_PartManufacturerOther_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            // NOTE changed in R5
            Include(new NACRS_Manufacturer_J080107(module, true) );
            Include(new NACRS_Manufacturer_J080107(module, true) );
            // J090107 is shared with the part manufacturer set, so both elements carry it.
            Include(new NACRS_ManufacturerOther_J090107(module, true) );
        }
    }

    //J10	Product number
    public class NACRS_CJRR_PartProductNumber_Edits : cEdits
    {
        /// <summary>
        /// The product number and lot number sets share the same three J08 checks in the same
        /// order. They differ only in the final element-specific check, J100105 or J110105.
        /// </summary>
        public NACRS_CJRR_PartProductNumber_Edits( LORLANIX.ClassInterfaces.IModule module )
        {
            Include(new NACRS_Manufacturer_J080107(module, true) );
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
            Include(new NACRS_ProductNum_J100105(module, true) );
        }
    }

    //J11	Lot number
    public class NACRS_CJRR_PartLotNumber_Edits : cEdits
    {
        public NACRS_CJRR_PartLotNumber_Edits( LORLANIX.ClassInterfaces.IModule module )
        {

            Include(new NACRS_Manufacturer_J080107(module, true) );
            Include(new NACRS_Manufacturer_J080102(module, true) );
            Include(new NACRS_Manufacturer_J080108(module, true) );
            Include(new NACRS_LotNum_J110105(module, true) );
        }
    }

}
