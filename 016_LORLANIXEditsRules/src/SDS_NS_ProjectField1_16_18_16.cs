using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Checks research times under rule 16 18 16 NS, with the main patient service and project
    /// codes as extra conditions.
    /// </summary>
    public class SDS_NS_ProjectField1_16_18_16 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_18_16(IModule module, bool externalOccurrence) : base(module, "16 18 16 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the check starts at occurrence 0.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // The three times are separate lists; keep tResTime1 to tResTime3 in order, as the
            // rule method reads them by position.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_18_16(messages
            , occurrenceNumber
            , Module.Fields[FieldRiintSite.nRIIntNo].FieldEdit()//subvalidation condition
            , Module.Fields[FieldRiintSite.nMainPServ].FieldEdit()
            , Module.Fields[FieldRiintProjSteward.sProCode].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldRiintResearch.tResTime1].FieldEdits()
            , Module.Fields[FieldRiintResearch.tResTime2].FieldEdits()
            , Module.Fields[FieldRiintResearch.tResTime3].FieldEdits()
            , Module.Fields[FieldRiintProjSteward.sServ].FieldEdits()
            );
        }
        #endregion
    }
}
