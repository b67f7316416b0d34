using LORLANIX.ClassInterfaces;
using System.Collections.Generic;

namespace LORLANIX.EditsRules;

public partial class DAD_EditMethods2013 : DAD_EditMethodsBase
{
    #region ***Interventions***

    #region RevisionReasonIntervJointIdentifier_20_00_05_B
    /// <summary>
    /// If Intervention Code M00000-M99999 or a 90022 or 90023, then 
    /// ISR Intervention Joint Identifier must not be blank.  
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="interventionJointIdentifiers"></param>
    /// <param name="revisionReasons"></param>
    /// <returns></returns>
    public override void RevisionReasonIntervJointIdentifier_20_00_05_B(IMessages messages, int occurrenceNumber,
        List<IFieldEdit> interventionCodes, List<IFieldEdit> oohIndicators,
        List<IFieldEdit> interventionJointIdentifiers, List<IFieldEdit> revisionReasons)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_A
    /// <summary>
    /// If Intervention and Description table does not contain a record associated to that
    /// Intervention Code, 
    /// via Intervention Joint Identifier, then the Joint Identifier is not valid
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_A(IMessages messages, int occurrenceNumber,
        string cjrrFlag, List<IFieldEdit> cjrrJointIdentifiers)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_B
    /// <summary>
    /// ISR Intervention Joint Identifier and  
    /// CJRR Intervention Joint Identifier can't exist with
    /// the same Intervention Codes
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifierMain"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_B(IMessages messages,
        string cjrrFlag, IFieldEdit cjrrJointIdentifierMain,
        List<IFieldEdit> interventionCodes, List<IFieldEdit> statusAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_C
    /// <summary>
    /// If an intervention is coded  and joint 
    /// identifier changed, then the intervention must unique for all 
    /// procedures.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_C
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_D
    /// <summary>
    /// If another procedure has the same Joint Identifier, then the 
    /// first six digits of the Intervention code must match
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_D
       (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_E
    /// <summary>
    /// If all related procedures for the Joint Identifier do not 
    /// have the same Out of Hospital Procedure Indicator, then 
    /// Joint Identifier is not valid
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_E
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_F
    /// <summary>
    /// If in a procedure block, an ISR's intervention joint identifier has a value for another 
    /// a CJRR procedure;
    /// ** OR **
    /// If in a procedure block, an ISR's intervention joint identifier has a value for another 
    /// an ISR or CJRR procedure and the ISR intervention location is not 'Unknown'
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_F
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region JointIdentifier_20_01_05_G
    /// <summary>
    /// If and intervention has a joint identifier in a procedure block
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void JointIdentifier_20_01_05_G
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_A
    /// <summary>
    /// If intervention and Description table-Surgical Procedure type is right or left, 
    /// Side must be valid value
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="sides"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_A
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
         List<IFieldEdit> sides, List<IFieldEdit> cjrrJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_B
    /// <summary>
    /// If Joint Identifier A and Joint Identifier B have the 
    /// same Intervention Code and Side B is not blank then 
    /// Side A must be equal to Side B. 
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_B
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_C
    /// <summary>
    /// If Joint Identifier A and Joint Identifier B have the 
    /// same Intervention Code and Side A is not blank then 
    /// Side B must be equal to Side A.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="occurrenceNumber"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_C
        (IMessages messages, int occurrenceNumber, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_D
    /// <summary>
    /// If the intervention exists more than once with different sides 
    /// and the same joint ID
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_D
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_E
    /// <summary>
    /// If all procedures associated are identical and none of 
    /// the sides match
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_E
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_F
    /// <summary>
    /// If the intervention occurs once and the Surgical Procedure type is "left" or "right", 
    /// Side must be present and match the Surgical Procedure type.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_F
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_05_G
    /// <summary>
    /// If all sides are empty, and
    /// if proc1 and proc2 have the same joint identifier and proc1 and proc2 
    /// occur more than once 
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_05_G
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_16_A
    /// <summary>
    /// CjrrJointIdentifier is null/blank, and InterventionCode is not for unknown side
    /// and ISR Surg Prcdr Type Code to Intervention Code combination does exist in the 
    /// table
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_16_A
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #region Side_20_02_16_B
    /// <summary>
    /// If the intervention occurs once and the Surgical Procedure type is neither 
    /// "left" nor "right", Side must be empty.
    /// </summary>
    /// <param name="messages"></param>
    /// <param name="cjrrFlag"></param>
    /// <param name="cjrrJointIdentifiers"></param>
    /// <param name="sides"></param>
    /// <param name="interventionCodes"></param>
    /// <param name="statusAttributes"></param>
    /// <param name="locationAttributes"></param>
    /// <param name="oohIndicators"></param>
    /// <param name="intervJointIdentifiers"></param>
    /// <returns></returns>
    public override void Side_20_02_16_B
        (IMessages messages, string cjrrFlag,
        List<IFieldEdit> cjrrJointIdentifiers, List<IFieldEdit> sides,
        List<IFieldEdit> interventionCodes,
        List<IFieldEdit> statusAttributes, List<IFieldEdit> locationAttributes,
        List<IFieldEdit> oohIndicators, List<IFieldEdit> intervJointIdentifiers)
    {
    }
    #endregion

    #endregion
}
