using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{

    /// <summary>
    /// Checks the three research times under rule 16 18 06 NS for each project service entry.
    /// </summary>
    public class SDS_NS_ProjectField1_16_18_06 : cEdit
    {
        #region Constructors

        public SDS_NS_ProjectField1_16_18_06(IModule module, bool externalOccurrence) : base(module, "16 18 06 NS", externalOccurrence)
        {
        }

        #endregion Constructors
        #region Methods
        public override void Validate(int occurrenceNumber, IMessages messages)
        {
            // For an external occurrence, the occurrence number is reset to 0 before the rule
            // runs.
            if (ExternalOccurrence)
            {
                occurrenceNumber = 0;
            }
            // Unlike 16 18 16, no main patient service or project code is passed here; only the
            // times and sServ.
            DAD_EditMethodFactory.Create(Module.ModuleElement.RecordElement.FiscalYear)
            ?.NS_ProjectField1_16_18_06(messages
            , occurrenceNumber
            , Module.Fields[FieldRiintSite.nRIIntNo].FieldEdit()//subvalidation condition
            , Module.Fields[FieldRiintResearch.tResTime1].FieldEdits()//uses counter until [sSv_] is determined
            , Module.Fields[FieldRiintResearch.tResTime2].FieldEdits()
            , Module.Fields[FieldRiintResearch.tResTime3].FieldEdits()
            , Module.Fields[FieldRiintProjSteward.sServ].FieldEdits()
            );
        }
        #endregion
    }
}
