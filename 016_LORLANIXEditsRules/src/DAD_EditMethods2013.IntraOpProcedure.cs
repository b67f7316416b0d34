using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules;

public partial class DAD_EditMethods2013
{
    #region ***Cement Sticker Info***

    #region CementStickerInfo_20_03_16_A
    /// <summary>
    /// If an ISR is the only procedure associated with its 
    /// joint identifier, then at least one Cement Sticker 
    /// Info must be provided
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="cements"></param>
    /// <param name="cementOthers"></param>
    /// <param name="cementProductNumbers"></param>
    /// <param name="cementLotNumbers"></param>
    /// <returns></returns>
    public override void CementStickerInfo_20_03_16_A
        (IMessages messages, int occurrenceNumber,
         string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
         List<IFieldEdit> cements, List<IFieldEdit> cementOthers,
         List<IFieldEdit> cementProductNumbers, List<IFieldEdit> cementLotNumbers)
    {
    }
    #endregion

    #region CementStickerInfo_20_03_16_B
    /// <summary>
    /// If the Intervention code is not for a cemented arthrogram, 
    /// If the Intervention for all related procedures is not the cemented arthroplasty,
    /// then at least one Cement Sticker Info cannot exist
    ///
    /// Must have a valid cement code:
    /// M01019 -ARTHROPLASTY W/ CEMENT-FEMORAL
    /// M01031 -ARTHROPLASTY W/ CEMENT-HUMERAL
    /// M01039 -ARTHROPLASTY W/ CEMENT-TIBIAL
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="cements"></param>
    /// <param name="cementProductNumbers"></param>
    /// <param name="cementLotNumbers"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="extentAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void CementStickerInfo_20_03_16_B
        (IMessages messages, int occurrenceNumber,
         string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers,
         List<IFieldEdit> cements, List<IFieldEdit> cementProductNumbers,
         List<IFieldEdit> cementLotNumbers, List<IFieldEdit> interventionCodes,
         List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
         List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Cement_20_03_05
    /// <summary>
    /// Cannot exist unless CJRR Intervention Joint Identifier exists
    /// OR ISR Intervention Joint Identifier exists
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cements"></param>
    /// <returns></returns>
    public override void Cement_20_03_05
        (IMessages messages, int occurrenceNumber,
         string cjrrFlag, List<IFieldEdit> cements)
    {
    }
    #endregion

    #region CementOther_20_04_16
    /// <summary>
    /// If Cement in Cement Sticker Info indicates 'other', 
    /// then Cement Other cannot be blank
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cements"></param>
    /// <param name="cementOthers"></param>
    /// <returns></returns>
    public override void CementOther_20_04_16
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cements, List<IFieldEdit> cementOthers)
    {
    }
    #endregion

    #region CementOther_20_04_05
    /// <summary>
    /// If Cement in Cement Sticker Info is not 'other', 
    /// Cement Other cannot exists
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cementOthers"></param>
    /// <returns></returns>
    public override void CementOther_20_04_05
        (IMessages messages, int occurrenceNumber,
         string cjrrFlag, List<IFieldEdit> cementOthers)
    {
    }
    #endregion

    #region CementProductNum_20_05_05
    /// <summary>
    /// If not a cemented arthroplasty, Cement Product Number 
    /// cannot exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cementProductNumbers"></param>
    /// <returns></returns>
    public override void CementProductNum_20_05_05
        (IMessages messages, int occurrenceNumber,
         string cjrrFlag, List<IFieldEdit> cementProductNumbers)
    {
    }
    #endregion

    #region CementLotNum_20_06_05
    /// <summary>
    /// If not a cemented arthroplasty, Cement Lot Number 
    /// cannot exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cementLotNumbers"></param>
    /// <returns></returns>
    public override void CementLotNum_20_06_05
        (IMessages messages, int occurrenceNumber,
         string cjrrFlag, List<IFieldEdit> cementLotNumbers)
    {
    }
    #endregion

    #endregion

    #region ***Component***

    #region Component_20_07_16_A
    /// <summary>
    /// If ISR is only procedure associated with joint identifier 
    /// and Intervention Code starts with M0400 or M0401, 
    /// then at least one Component 1, 2 or 3 Description 
    /// is required.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_16_A
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_B
    /// <summary>
    /// If Component 1 Desc exists, it cannot contain blanks 
    /// and must conform to length 
    /// and pattern requirements.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <returns></returns>
    public override void Component_20_07_05_B
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s)
    {
    }
    #endregion

    #region Component_20_07_05_C
    /// <summary>
    /// If Component 2 Desc exists, it cannot contain blanks 
    /// and must conform to length 
    /// and pattern requirements.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <returns></returns>
    public override void Component_20_07_05_C
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s)
    {
    }
    #endregion

    #region Component_20_07_05_D
    /// <summary>
    /// If Component 3 Desc text exists, then must be one of 
    /// the Manfacturer/Product Names assigned to a procedure
    /// within the same joint identifier
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    public override void Component_20_07_05_D
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_E
    /// <summary>
    /// Component 1 used Again and
    /// Component 2 used Again cannot both exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="extentAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_E
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
         List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_16_B
    /// <summary>
    /// If any the components are "Previous used again" , 
    /// then a previously used arthroplasty must be in the same joint block
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="extentAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_16_B
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
         List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_F
    /// <summary>
    /// If Component 2 used Again is Y, then Component 1 used Again is N
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="extentAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_F
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
         List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_G
    /// <summary>
    /// Component 1 Revised and Component 1 New Cannot both Exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_G
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_H
    /// <summary>
    /// Component 2 Revised and Component 2 New Cannot both Exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_H
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_I
    /// <summary>
    /// Component 1 Used Again and Component 1 Revised Cannot both Exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="extentAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_I
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
         List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_J
    /// <summary>
    /// Component 2 Used Again and Component 2 Revised Cannot both Exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="extentAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_J
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> extentAttributes, List<IFieldEdit> oohIndicators,
         List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_K
    /// <summary>
    /// If Component 3 Desc, Revised, not blank, 
    /// Component 1 2 or 3 New must exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_K
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Component_20_07_05_L
    /// <summary>
    /// If Component 3 Desc, used again, not blank, 
    /// Component 1 2 or 3 used Again must exist
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Component_20_07_05_L
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> component1s,
         List<IFieldEdit> component2s, List<IFieldEdit> component3s,
         List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
         List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #endregion

    #region ***Manufacturer***

    #region Manufacturer_20_08_16
    /// <summary>
    /// Manufacturer, Product Number or Lot Number 
    /// cannot exist
    /// Also Component 1, 2 or 3 cannot exist when 
    /// Intervention Code starts with M0400, M0401 
    /// or if Component 1, 2 or 3 Descr is not blank 
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrOccurrence"></param>
    /// <param name="compOccurrence"></param>
    /// <param name="partOccurrence"></param>
    /// <param name="manufacturer"></param>
    /// <param name="productNumber"></param>
    /// <param name="lotNumber"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <returns></returns>
    public override void Manufacturer_20_08_16
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> cjrrOccurrence, List<IFieldEdit> compOccurrence,
         List<IFieldEdit> partOccurrence, List<IFieldEdit> manufacturer,
         List<IFieldEdit> productNumber, List<IFieldEdit> lotNumber,
         List<IFieldEdit> component1s, List<IFieldEdit> component2s,
         List<IFieldEdit> component3s)
    {
    }
    #endregion

    #region Manufacturer_20_08_05
    /// <summary>
    /// If Intervention Code does not start with M0400 or M0401, 
    /// and Component 1, 2 or 3 Desc is null, 
    /// then manufacturer must not be null. 
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="manufacturers"></param>
    public override void Manufacturer_20_08_05
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
        List<IFieldEdit> manufacturers)
    {
    }
    #endregion

    #region Manufacturer_20_08_16_A
    /// <summary>
    /// Manufacturer OTHER must be used if text NOT in MFG table
    /// 
    /// Manufacturer other must be used when manufacturer is other
    /// Product number, or lot number must be null.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="manufacturers"></param>
    /// <param name="manufacturerOthers"></param>
    /// <param name="productNumbers"></param>
    /// <param name="lotNumbers"></param>
    /// <returns></returns>
    public override void Manufacturer_20_08_16_A
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> manufacturers, List<IFieldEdit> manufacturerOthers,
         List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
    {
    }
    #endregion

    #region Manufacturer_20_08_05_B
    /// <summary>
    /// If Component 3 Desc is populated, then must one of the 
    /// manufacturer names associated to a procedure within the same joint identifier
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="manufacturers"></param>
    /// <param name="manufacturersOther"></param>
    /// <param name="productNumbers"></param>
    /// <param name="lotNumbers"></param>
    /// <returns></returns>
    public override void Manufacturer_20_08_05_B
        (IMessages messages, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers,
         List<IFieldEdit> component1s, List<IFieldEdit> component2s,
         List<IFieldEdit> component3s, List<IFieldEdit> manufacturers,
         List<IFieldEdit> manufacturersOther,
         List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
    {
    }
    #endregion

    #region Manufacturer_20_08_05_C
    /// <summary>
    /// If Component 1, 2 or 3 Desc populated
    /// then a single manufacturer must be entered. 
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="manufacturers"></param>
    /// <param name="manufacturersOther"></param>
    /// <param name="productNumbers"></param>
    /// <param name="lotNumbers"></param>
    /// <returns></returns>
    public override void Manufacturer_20_08_05_C
        (IMessages messages, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers,
         List<IFieldEdit> component1s, List<IFieldEdit> component2s,
         List<IFieldEdit> component3s, List<IFieldEdit> manufacturers,
         List<IFieldEdit> manufacturersOther,
         List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
    {
    }
    #endregion

    #region Manufacturer_20_08_05_D
    /// <summary>
    /// If Component 1, 2 or 3 Desc populated
    /// then a single manufacturer must be entered. 
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="component1s"></param>
    /// <param name="component2s"></param>
    /// <param name="component3s"></param>
    /// <param name="manufacturers"></param>
    /// <param name="manufacturersOther"></param>
    /// <param name="productNumbers"></param>
    /// <param name="lotNumbers"></param>
    /// <returns></returns>
    public override void Manufacturer_20_08_05_D
        (IMessages messages, string cjrrFlag,
         List<IFieldEdit> cjrrJointIdentifiers,
         List<IFieldEdit> component1s, List<IFieldEdit> component2s,
         List<IFieldEdit> component3s, List<IFieldEdit> manufacturers,
         List<IFieldEdit> manufacturersOther,
         List<IFieldEdit> productNumbers, List<IFieldEdit> lotNumbers)
    {
    }
    #endregion

    #endregion
}
