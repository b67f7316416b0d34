/*
 * Derives the record's ambulatory care group and type code from the MIS code in FK30405 and
 * mirrors them into fields FK30032 and FK30031. Execute runs three steps in a fixed order:
 * SetElements stores the two codes as record settings, then each setter turns its setting into a
 * lookup record id for its field. Other rules, such as the DS checks in the intervention defaults,
 * read the group setting this class writes.
 */
using System;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;
using LORLANIX.EditsRules;

namespace LORLANIX.EditsRules
{
    public class NACRS_SetAmbulatoryCareGroup : cFunction
    {
        public NACRS_SetAmbulatoryCareGroup(IModule module) : base(module, "NACRS_AmCareGroup")
        {
            // put after the contact incident field entry
            Order = 10;
        }

        public override void Execute(int occurrenceNumber)
        {
            // SetElements must come first, since both setters read the settings it has just
            // written.
            SetElements();
            SetAmCareGroup();
            SetAmCareTypeCode();
        }

        private void SetElements()
        {
            // Both codes start empty, so a missing MIS id or an unknown row clears the settings
            // instead of keeping stale ones.
            string newAmCareGroup = "";
            string newAmCareTypeCode = "";

            int eltId = cCommonMethods.ParseInteger(Module.Fields["FK30405"].FieldElements[1][eFieldValueKey.System]);
            if (eltId > 0)
            {
                LookUpMISCodesRow row = CachedLookUps.GetInstance().LookUpMISCodesTable.FindByRecordId(eltId);
                if (row != null)
                {
                    newAmCareGroup = row.AmCareGroup;
                    newAmCareTypeCode = row.AmCareTypeCode;
                }
            }

            Module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryCareGroup] = newAmCareGroup;
            Module.ModuleElement.RecordElement[eRecordSettingKey.AmCareTypeCode] = newAmCareTypeCode;
        }

        private void SetAmCareGroup()
        {
            // The field falls back to "0" when the setting is blank or no lookup row matches its
            // validation code.
            string amCareGroupId = "0";

            IFieldElement fld = Module.Fields["FK30032"].FieldElements[1];

            if (!String.IsNullOrWhiteSpace(Module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryCareGroup]))
            {
                CachedQuery query = new CachedQueryFactory().CreateQuery(fld, Module.ModuleElement.RecordElement[eRecordSettingKey.AmbulatoryCareGroup]);
                ICachedLookUpRow cachedLookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);

                if (cachedLookUpRow != null)
                {
                    amCareGroupId = cachedLookUpRow.RecordId.ToString();
                }
            }

            fld[eFieldValueKey.System] = amCareGroupId;
        }
        private void SetAmCareTypeCode()
        {
            // Same fallback as the group: "0" for a blank setting or an unmatched code.
            string amCareTypeCodeId = "0";

            IFieldElement fld = Module.Fields["FK30031"].FieldElements[1];

            if (!String.IsNullOrWhiteSpace(Module.ModuleElement.RecordElement[eRecordSettingKey.AmCareTypeCode]))
            {
                CachedQuery query = new CachedQueryFactory().CreateQuery(fld, Module.ModuleElement.RecordElement[eRecordSettingKey.AmCareTypeCode]);
                ICachedLookUpRow cachedLookUpRow = CachedLookUps.GetInstance().FindByValidationCode(query);

                if (cachedLookUpRow != null)
                {
                    amCareTypeCodeId = cachedLookUpRow.RecordId.ToString();
                }
            }

            fld[eFieldValueKey.System] = amCareTypeCodeId;
        }
    }

}
