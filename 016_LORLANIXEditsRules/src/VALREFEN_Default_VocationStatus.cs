/*
 * Resolves, for each module, the keys of thirteen vocation fields, and overwrites their Validate
 * values when a code calls for it. Each Get...FieldKey method returns an FK1006xx key for Admit
 * and unlisted modules, FK1007xx for Disch or Interim, and FK1008xx for Follow or Post.
 * SetVocationStatus is the entry point: the occurrence number, the saved status and the None field
 * or the passed field decide between SetNo, Set50 and Set70. Those three choose a per-record-type
 * variant from the RecordType setting, which VALREFEN_SetRecordType fills from the same modules,
 * so that setting is expected to be written first.
 */
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.EditsRules
{
    public static class VALREFEN_Default_VocationStatus
    {
        /// <summary>
        /// Admit, and any module missing from the switch, keeps the FK100611 default; Disch and
        /// Interim share FK100711, and Follow and Post share FK100811. Every Get...FieldKey method
        /// below follows this same three-way layout, varying only the last two digits.
        /// </summary>
        public static string GetVocationPaidFullTimeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationPaidFullTimeFieldKey = "FK100611";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationPaidFullTimeFieldKey = "FK100711";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationPaidFullTimeFieldKey = "FK100811";
                    break;
            }

            return getVocationPaidFullTimeFieldKey;
        }

        /// <summary>
        /// Example: an Interim module gets FK100712, a Post module FK100812, and Admit FK100612.
        /// </summary>
        public static string GetVocationPaidPartTimeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationPaidPartTimeFieldKey = "FK100612";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationPaidPartTimeFieldKey = "FK100712";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationPaidPartTimeFieldKey = "FK100812";
                    break;
            }

            return getVocationPaidPartTimeFieldKey;
        }

        /// <summary>
        /// Returns FK100613, FK100713 or FK100813. The key alone does not tell Disch from Interim,
        /// or Follow from Post, because each pair shares one key.
        /// </summary>
        public static string GetVocationPaidAdjustedFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationPaidAjustedFieldKey = "FK100613";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationPaidAjustedFieldKey = "FK100713";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationPaidAjustedFieldKey = "FK100813";
                    break;
            }

            return getVocationPaidAjustedFieldKey;
        }

        /// <summary>
        /// Returns FK100614, FK100714 or FK100814; these keys also appear in the fixed lists in
        /// SetNoA, SetNoD and SetNoF.
        /// </summary>
        public static string GetVocationUnPaidFullTimeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationUnPaidFullTimeFieldKey = "FK100614";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationUnPaidFullTimeFieldKey = "FK100714";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationUnPaidFullTimeFieldKey = "FK100814";
                    break;
            }

            return getVocationUnPaidFullTimeFieldKey;
        }

        /// <summary>
        /// Returns FK100615, FK100715 or FK100815 by the same module rule.
        /// </summary>
        public static string GetVocationUnPaidPartTimeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationUnPaidPartTimeFieldKey = "FK100615";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationUnPaidPartTimeFieldKey = "FK100715";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationUnPaidPartTimeFieldKey = "FK100815";
                    break;
            }

            return getVocationUnPaidPartTimeFieldKey;
        }

        /// <summary>
        /// Returns FK100616, FK100716 or FK100816; a Follow module gets FK100816.
        /// </summary>
        public static string GetVocationUnPaidAdjustedFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationUnPaidAdjustedFieldKey = "FK100616";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationUnPaidAdjustedFieldKey = "FK100716";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationUnPaidAdjustedFieldKey = "FK100816";
                    break;
            }

            return getVocationUnPaidAdjustedFieldKey;
        }

        /// <summary>
        /// Returns FK100617, FK100717 or FK100817; a Disch module gets FK100717.
        /// </summary>
        public static string GetVocationStudentFullTimeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationStudentFullTimeFieldKey = "FK100617";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationStudentFullTimeFieldKey = "FK100717";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationStudentFullTimeFieldKey = "FK100817";
                    break;
            }

            return getVocationStudentFullTimeFieldKey;
        }

        /// <summary>
        /// Returns FK100618, FK100718 or FK100818 by the same module rule.
        /// </summary>
        public static string GetVocationStudentPartTimeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;
            
            string getVocationStudentPartTimeFieldKey = "FK100618";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationStudentPartTimeFieldKey = "FK100718";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationStudentPartTimeFieldKey = "FK100818";
                    break;
            }


            return getVocationStudentPartTimeFieldKey;
        }

        /// <summary>
        /// Returns FK100619, FK100719 or FK100819; an Admit module gets FK100619.
        /// </summary>
        public static string GetVocationStudentAdjustedFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationStudentAdjustedFieldKey = "FK100619";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationStudentAdjustedFieldKey = "FK100719";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationStudentAdjustedFieldKey = "FK100819";
                    break;
            }

            return getVocationStudentAdjustedFieldKey;
        }

        /// <summary>
        /// Returns FK100620, FK100720 or FK100820 by the same module rule.
        /// </summary>
        public static string GetVocationUnemployedFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationUnemployedFieldKey = "FK100620";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationUnemployedFieldKey = "FK100720";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationUnemployedFieldKey = "FK100820";
                    break;
            }

            return getVocationUnemployedFieldKey;
        }

        /// <summary>
        /// Returns FK100621, FK100721 or FK100821; a Post module gets FK100821.
        /// </summary>
        public static string GetVocationRetiredForAgeFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationRetiredForAgeFieldKey = "FK100621";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationRetiredForAgeFieldKey = "FK100721";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationRetiredForAgeFieldKey = "FK100821";
                    break;
            }

            return getVocationRetiredForAgeFieldKey;
        }

        /// <summary>
        /// Returns FK100622, FK100722 or FK100822, the last of the twelve keys listed in SetNoA,
        /// SetNoD and SetNoF.
        /// </summary>
        public static string GetVocationRetiredForDisabilityFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationRetiredForDisabilityFieldKey = "FK100622";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationRetiredForDisabilityFieldKey = "FK100722";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationRetiredForDisabilityFieldKey = "FK100822";
                    break;
            }

            return getVocationRetiredForDisabilityFieldKey;
        }

        /// <summary>
        /// Resolves the None key that SetVocationStatus reads to choose its action; a Follow module
        /// gets FK100823. This thirteenth key is left out of the lists passed to
        /// SetVocationalFields, which handles it on its own.
        /// </summary>
        public static string GetVocationNoneFieldKey(IModule module)
        {
            string estabCat = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];

            eModuleID moduleId = module.ModuleElement.ModuleID;

            string getVocationNoneFieldKey = "FK100623";
            switch (moduleId)
            {
                case eModuleID.CurrentVALREFEN_Disch:
                case eModuleID.CurrentVALREFEN_Interim:
                    getVocationNoneFieldKey = "FK100723";
                    break;
                case eModuleID.CurrentVALREFEN_Follow:
                case eModuleID.CurrentVALREFEN_Post:
                    getVocationNoneFieldKey = "FK100823";
                    break;
            }

            return getVocationNoneFieldKey;
        }

        /// <summary>
        /// Only three codes act: -70 calls Set70, -50 calls Set50 and 1 calls SetNo; any other
        /// value leaves every field unchanged. On occurrence 0 with an Unknown saved status, and on
        /// any occurrence above 0 while the None field holds 1, the None field's value decides.
        /// Otherwise, for occurrences above 0, the passed element's own value decides. Occurrence 0
        /// with any saved status other than Unknown matches no branch and does nothing.
        /// </summary>
        public static void SetVocationStatus(int occurrenceNumber, IModule module, IFieldElement vocationStatus)
        {
            // The None key follows ModuleID, so an Interim module reads FK100723. It is read
            // before the occurrence check below, so its lookup happens even on calls that then
            // return.
            string vocationNoneFieldKey = GetVocationNoneFieldKey(module);
            int vocationNoneValue = cCommonMethods.ParseInteger(module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate]);
            
            // A negative occurrence number ends the call with no change.
            if (occurrenceNumber < 0)
                return;
            if (occurrenceNumber == 0 && module.GetUserSaved() == eUserSavedStatus.Unknown)
            {
                // The passed element must be the None field itself, compared by key string. Calls
                // for the other twelve fields therefore do nothing on occurrence 0.
                if (vocationNoneFieldKey == vocationStatus.FieldDetail.FieldKey)
                {
                    switch (vocationNoneValue)
                    {
                        case -70:
                            Set70(module);
                            break;
                        case -50:
                            Set50(module);
                            break;
                        case 1:
                            SetNo(module);
                            break;
                    }
                }
            }
            else if (occurrenceNumber > 0 && vocationNoneValue == 1)
            {
                switch (vocationNoneValue)
                {
                    case -70:
                        Set70(module);
                        break;
                    case -50:
                        Set50(module);
                        break;
                    case 1:
                        SetNo(module);
                        break;
                }

            }
            else if (occurrenceNumber > 0)
            {
                // The passed element's own ValidateValue is parsed, so whichever of the thirteen
                // fields was passed drives the choice on this path.
                var status = cCommonMethods.ParseInteger(vocationStatus.ValidateValue);
                switch (status)
                {
                    case -70:
                        Set70(module);
                        break;
                    case -50:
                        Set50(module);
                        break;
                    case 1:
                        SetNo(module);
                        break;
                }
            }
        }

        /// <summary>
        /// Dispatch depends on the RecordType record setting written by VALREFEN_SetRecordType. Any record type
        /// other than AA, DA or FA, including the empty string, changes nothing. The same holds for
        /// Set50 and Set70.
        /// </summary>
        public static void SetNo(IModule module)
        {
            var _recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (_recordType == "AA")
                SetNoA(module);
            else if (_recordType == "DA")
                SetNoD(module);
            else if (_recordType == "FA")
                SetNoF(module);
        }

        /// <summary>
        /// Selects Set50A, Set50D or Set50F. Each variant overwrites all thirteen fields of its set
        /// with 9203, the None field included.
        /// </summary>
        public static void Set50(IModule module)
        {
            var _recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (_recordType == "AA")
                Set50A(module);
            else if (_recordType == "DA")
                Set50D(module);
            else if (_recordType == "FA")
                Set50F(module);
        }

        /// <summary>
        /// Works like Set50, but the chosen variant writes 9204 instead of 9203.
        /// </summary>
        public static void Set70(IModule module)
        {
            var _recordType = module.ModuleElement.RecordElement[eRecordSettingKey.RecordType];
            if (_recordType == "AA")
                Set70A(module);
            else if (_recordType == "DA")
                Set70D(module);
            else if (_recordType == "FA")
                Set70F(module);
        }

        /// <summary>
        /// Resets the twelve listed fields and possibly the None field, with two outcomes chosen by
        /// the None field's current value. If it parses to 9202, every listed field becomes 9201,
        /// even one holding 1, and the None field keeps 9202. Otherwise only listed fields whose
        /// value is not exactly "1" become 9201, and the None field is then set to 9201 as well.
        /// </summary>
        private static void SetVocationalFields(IModule module, string[] vocationFields, string vocationNoneFieldKey)
        {
            // Example: FK100623 = 9202 and FK100611 = 1 gives FK100611 = 9201, while FK100623
            // stays 9202.
            if (cCommonMethods.ParseInteger(module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate]) == 9202)
            {
                foreach (var vocationFieldKey in vocationFields)
                {
                    var vocationField_CurrentValue = module.Fields[vocationFieldKey].FieldElements[1][eFieldValueKey.Validate];
                    var vocationField_CurrentVaildatedValue = module.Fields[vocationFieldKey].FieldElements[1][eFieldValueKey.Validate];
                    module.Fields[vocationFieldKey].FieldElements[1][eFieldValueKey.Validate] = "9201";
                }
            }
            else
            {
                foreach (var vocationFieldKey in vocationFields)
                {
                    var vocationField_CurrentValue = module.Fields[vocationFieldKey].FieldElements[1][eFieldValueKey.Validate];
                    // The test compares raw strings, so values such as "01" or " 1" do not count
                    // as 1 and get overwritten.
                    if (module.Fields[vocationFieldKey].FieldElements[1][eFieldValueKey.Validate] != "1")
                        module.Fields[vocationFieldKey].FieldElements[1][eFieldValueKey.Validate] = "9201";
                }
                // Done after the loop because the None key is not in the list. The None field is
                // reset even when it held 1, which is the value that leads SetVocationStatus here.
                // Example: FK100611 = 1, FK100612 = 5 and FK100623 = 1 gives 1, 9201 and 9201.
                module.Fields[vocationNoneFieldKey].FieldElements[1][eFieldValueKey.Validate] = "9201";
            }
        }

        /// <summary>
        /// Admit set: these twelve keys are the ones the Get...FieldKey methods return for Admit,
        /// and FK100623 is the Admit None key. Renumbering a field means changing both places.
        /// </summary>
        private static void SetNoA(IModule module)
        {
            string[] vocationFields = new string[]
            {
                     "FK100611"
                    ,"FK100612"
                    ,"FK100613"
                    ,"FK100614"
                    ,"FK100615"
                    ,"FK100616"
                    ,"FK100617"
                    ,"FK100618"
                    ,"FK100619"
                    ,"FK100620"
                    ,"FK100621"
                    ,"FK100622"

            };
            SetVocationalFields(module, vocationFields, "FK100623");
        }

        /// <summary>
        /// Discharge and interim set, guarded by FK100915. When element 1 of that field has the
        /// valid value "8", none of FK100711 through FK100723 is touched.
        /// </summary>
        private static void SetNoD(IModule module)
        {
            var type = cCommonMethods.GetFieldValidValue(cCommonMethods.GetFieldElement(module, "FK100915", 1));
            if (type != "8")
            {
                string[] vocationFields = new string[]
                {
                         "FK100711"
                        ,"FK100712"
                        ,"FK100713"
                        ,"FK100714"
                        ,"FK100715"
                        ,"FK100716"
                        ,"FK100717"
                        ,"FK100718"
                        ,"FK100719"
                        ,"FK100720"
                        ,"FK100721"
                        ,"FK100722"
                };
                SetVocationalFields(module, vocationFields, "FK100723");
            }
        }

        /// <summary>
        /// Follow and post set. Unlike SetNoD, it has no FK100915 check, so it always passes its
        /// fields on to SetVocationalFields.
        /// </summary>
        private static void SetNoF(IModule module)
        {
            string[] vocationFields = new string[]
                {
                         "FK100811"
                        ,"FK100812"
                        ,"FK100813"
                        ,"FK100814"
                        ,"FK100815"
                        ,"FK100816"
                        ,"FK100817"
                        ,"FK100818"
                        ,"FK100819"
                        ,"FK100820"
                        ,"FK100821"
                        ,"FK100822"
                };
            SetVocationalFields(module, vocationFields, "FK100823");
        }

        /// <summary>
        /// Writes 9203 into all thirteen Admit fields, FK100623 included, whatever they held.
        /// Unlike SetVocationalFields, it does not keep fields that hold 1.
        /// </summary>
        private static void Set50A(IModule module)
        {
            module.Fields["FK100611"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100612"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100613"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100614"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100615"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100616"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100617"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100618"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100619"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100620"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100621"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100622"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100623"].FieldElements[1][eFieldValueKey.Validate] = "9203";
        }

        /// <summary>
        /// Uses the same FK100915 check as SetNoD: when that field is "8", the discharge fields
        /// keep their values.
        /// </summary>
        private static void Set50D(IModule module)
        {
            var type = cCommonMethods.GetFieldValidValue(cCommonMethods.GetFieldElement(module, "FK100915", 1));
            if (type != "8")
            {
                module.Fields["FK100711"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100712"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100713"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100714"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100715"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100716"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100717"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100718"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100719"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100720"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100721"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100722"].FieldElements[1][eFieldValueKey.Validate] = "9203";
                module.Fields["FK100723"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            }
        }

        /// <summary>
        /// Has no check, so FK100811 through FK100823 always become 9203.
        /// </summary>
        private static void Set50F(IModule module)
        {
            module.Fields["FK100811"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100812"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100813"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100814"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100815"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100816"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100817"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100818"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100819"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100820"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100821"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100822"].FieldElements[1][eFieldValueKey.Validate] = "9203";
            module.Fields["FK100823"].FieldElements[1][eFieldValueKey.Validate] = "9203";

        }

        /// <summary>
        /// Mirrors Set50A with 9204. The two differ only in the code they write, so a later call of
        /// either fully replaces what the other wrote.
        /// </summary>
        private static void Set70A(IModule module)
        {

            module.Fields["FK100611"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100612"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100613"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100614"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100615"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100616"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100617"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100618"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100619"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100620"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100621"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100622"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100623"].FieldElements[1][eFieldValueKey.Validate] = "9204";

        }

        /// <summary>
        /// Uses the same FK100915 check as Set50D: when that field is "8", nothing is written.
        /// </summary>
        private static void Set70D(IModule module)
        {
            var type = cCommonMethods.GetFieldValidValue(cCommonMethods.GetFieldElement(module, "FK100915", 1));
            if (type != "8")
            {
                module.Fields["FK100711"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100712"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100713"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100714"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100715"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100716"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100717"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100718"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100719"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100720"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100721"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100722"].FieldElements[1][eFieldValueKey.Validate] = "9204";
                module.Fields["FK100723"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            }
        }

        /// <summary>
        /// Has no check, so FK100811 through FK100823 always become 9204.
        /// </summary>
        private static void Set70F(IModule module)
        {

            module.Fields["FK100811"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100812"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100813"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100814"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100815"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100816"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100817"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100818"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100819"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100820"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100821"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100822"].FieldElements[1][eFieldValueKey.Validate] = "9204";
            module.Fields["FK100823"].FieldElements[1][eFieldValueKey.Validate] = "9204";
        }
    }
}
