using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Checks the research date under rule 16 21 16 NS, with the main patient service and research
    /// project code as conditions.
    /// </summary>
    public class SDS_NS_ProjectField21_16_21_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField21_16_21_16(IModule module, bool externalOccurrence) : base(module, "16 21 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the check starts at occurrence 0 instead of the passed
            // number.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Here nMainPServ is a single value via FieldEdit(), while the research fields are
            // lists of rows.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField21_16_21_16(messages
            , occurrenceNumber
            , Module.Fields[FieldRiintSite.nRIIntNo].FieldEdit()//subvalidation condition
            , Module.Fields[FieldRiintSite.nMainPServ].FieldEdit()
            , Module.Fields[FieldRiintResearch.sProCode].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldRiintResearch.dResDate1Yr].FieldEdits()
            , Module.Fields[FieldRiintResearch.sResDate1Dm1].FieldEdits()
            , Module.Fields[FieldRiintResearch.sResDate1Dm2].FieldEdits()
            , Module.Fields[FieldRiintResearch.sResDate1Dd].FieldEdits()
            , Module.Fields[FieldRiintProjSteward.sServ].FieldEdits()
            );
        }
        #endregion
    }
}
