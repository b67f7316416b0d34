using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Variant B of rule 16 21 16 NS; it takes nMainPServ as a list and passes no project code.
    /// </summary>
    public class SDS_NS_ProjectField21_16_21_16_B : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField21_16_21_16_B(IModule module, bool externalOccurrence) : base(module, "16 21 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the occurrence number is reset to 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // nMainPServ uses FieldEdits() here, so it is indexed alongside the date rows rather
            // than read once.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField21_16_21_16_B(messages
            , occurrenceNumber
            , Module.Fields[FieldRiintSite.nRIIntNo].FieldEdit()//subvalidation condition
            , Module.Fields[FieldRiintSite.nMainPServ].FieldEdits()//uses counter until [sSv_] is determined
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
