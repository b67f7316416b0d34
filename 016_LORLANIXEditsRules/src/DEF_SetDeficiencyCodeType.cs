/*
 * When a deficiency code is chosen on a detail occurrence, copies its type from the cached lookup
 * table into FK2070410. If the code has a positive link code, it asks the module for a user
 * response. It also defaults the reported-by field FK2070413 to the current user. Nothing runs for
 * occurrence 0 or below, or when the code does not parse to a positive integer.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public class DEF_SetDeficiencyCodeType : cFunction
    {
        public DEF_SetDeficiencyCodeType(IModule module) : base(module, "DEF_SetCodeType")
        {
        }
        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                SetDefCodeType(occurrenceNumber);
            }
        }
        private void SetDefCodeType(int occurrenceNumber)
        {

            System.Int32 DeficiencyCodeID = cCommonMethods.ParseInteger(Module.Fields["FK2070408"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
            if (DeficiencyCodeID > 0)
            {
                var drDefCode = DataAccess.Cache.LookUps.CachedLookUps.GetInstance()
                                                                          .LookUpDEFDeficiencyCodeTable.FindByRecordId(DeficiencyCodeID);

                // An ID missing from the cache skips the type and link steps but still lets the
                // reported-by default below run.
                if (drDefCode != null)
                {
                    System.String DefElementCodeType = drDefCode.Type.ToString();
                    Module.Fields["FK2070410"].FieldElements[occurrenceNumber][eFieldValueKey.System] = DefElementCodeType;
                    long DefElementLinkCode = cCommonMethods.ParseLong(drDefCode.LinkCode.ToString());

                    // This only signals the module through OnNeedUserResponse with the occurrence
                    // number; any follow-up is left to that handler.
                    if (DefElementLinkCode > 0)
                    {
                        Module.OnNeedUserResponse(eNeedUserResponseType.CheckDeficiencyLinks, occurrenceNumber);
                    }
                }

                // A reported-by value parsing to 0 counts as unset; any nonzero user already there
                // is kept.
                if (cCommonMethods.ParseInteger(Module.Fields["FK2070413"].FieldElements[occurrenceNumber][eFieldValueKey.System]) == 0) // default Reported By
                {
                    Module.Fields["FK2070413"].FieldElements[occurrenceNumber][eFieldValueKey.System] = Module.CoreController.CoreControlDetail.User.UserID.ToString();
                }
            }
        }
        private void AddLinkDeficiency(long linkDeficiencyCode)
        {
        }
    }
}
