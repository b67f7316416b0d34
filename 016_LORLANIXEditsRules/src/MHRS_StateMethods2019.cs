/*
 * Builds a field-state result for each of a fixed set of field keys. Each result holds the field
 * key, an empty value, an enabled or disabled setting, a status of None or SystemRequire, and a
 * final boolean flag. Most fields are decided by the module type alone, using the admission,
 * short-stay and discharge tests in MHRS_BaseModuleMethods; many methods return null when the
 * module is neither admission nor short stay. A few fields depend on the current values of other
 * fields in the module: BB6g, the health care number status, FK302704, the X50a–X50h payment
 * fields and the Q1 group. Groups of fields share one protected helper and pass in their own key,
 * so changing the helper changes the whole group.
 */
namespace LORLANIX.EditsRules
{
    using System.Collections.Generic;
    using CASCI = LORLANIX.ClassInterfaces;
    using CASCO = LORLANIX.Common;
    using CASFC = LORLANIX.DataAccess;
    using CASCO_Utils_Logging = LORLANIX.Utils.Logging;


    /// <summary>
    /// MHRS State methods for methods
    /// </summary>
    public partial class MHRS_StateMethods2019 : MHRS_StateMethodsBase
    {
        #region Class Constructor
        /// <summary>
        /// class constructor
        /// </summary>
        /// <param name="fieldStateHelper">Shared class to handle field status</param>
        public MHRS_StateMethods2019(CASCO.IFieldStateHelper fieldStateHelper)
            : base(fieldStateHelper)
        { }
        #endregion Class Constructor

        #region Methods

        // X50a to X50h
        private bool CheckX50a_h(CASCI.IModule module)
        {

            // Returns true as soon as any one of the eight X50a–X50h fields holds the system value
            // 300381, and false when none does. The break stops the scan at the first match, so
            // later fields are not read. MHRS_X50i_ResponsibilityForPayment uses this result to
            // disable X50i.
            bool ret = false;
            // These are the same keys that MHRS_X50a through MHRS_X50h report on through
            // SetResponsibilityForPayment, listed in a to h order.
            List<string> responsibleList = new List<string>();
            responsibleList.Add("FK300315");
            responsibleList.Add("FK300316");
            responsibleList.Add("FK300317");
            responsibleList.Add("FK300318");
            responsibleList.Add("FK300319");
            responsibleList.Add("FK300320");
            responsibleList.Add("FK300321");
            responsibleList.Add("FK300322");

            foreach (var item in responsibleList)
            {
                // SystemValue is compared here, not ValidateValue as in the Q1 and health care
                // number checks, so the test uses the element's SystemValue property.
                var value = module.GetFieldElement(item).SystemValue;
                if (value == "300381")
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }
        //BB6a to BB6g
        protected virtual CASCI.IStateResult DisableFieldByBB6g(CASCI.IModule module, string fieldKey)
        {
            // Shared by BB6a–BB6f. Each passes its own field key, and the state depends on the
            // module type and on the BB6g field edit FK300314. That edit is fetched before the
            // module check, so it is read even when null is returned.
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            CASCI.IFieldEdit fieldEdit = module.GetFieldEdit("FK300314");

            // Modules that are neither admission nor short stay get null rather than a state
            // result, as in most methods of this class.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;


            // The short-stay test runs after the admission test, so if a module ID passed both,
            // the status would end as None. Example: admission only gives SystemRequire; short
            // stay only gives None.
            CASCI.eFieldStatus fieldStatus = CASCI.eFieldStatus.None;
            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                fieldStatus = CASCI.eFieldStatus.SystemRequire;
            if (MHRS_BaseModuleMethods.IsShortStay(AppID))
                fieldStatus = CASCI.eFieldStatus.None;

            // The base DisableFieldByValue receives the BB6g edit, the value "1" to test it
            // against and the status chosen above; what it builds from them is decided there.
            return DisableFieldByValue(fieldKey, fieldEdit, "1", fieldStatus);
        }

        /// <summary>
        /// Decides the state of a Q1 field from FK302222 and from the 21 Q1 fields that
        /// CheckQ1Fields counts. If FK302222 validates to "1", the decision goes to the shared
        /// field state helper. Otherwise the field is SystemRequire until at least one Q1 field
        /// validates to "1".
        /// </summary>
        protected virtual CASCI.IStateResult SetQ1FieldStatus(CASCI.IModule module, string fieldKey)
        {
            var ret = module.GetFieldEdit("FK302222");
            var module_id = module.ModuleElement.ModuleID;
            var optional = CASCI.eFieldStatus.None;

            // When FK302222 validates to "1", the helper path returns at once and the Q1 count
            // below is skipped. The status None and the trailing true are passed straight to
            // FieldStateHelper.DisableFieldByValue.
            if (ret.ValidateValue == "1")
                return FieldStateHelper.DisableFieldByValue(fieldKey, ret, "1", optional, true);
            else
                optional = CASCI.eFieldStatus.SystemRequire;

            // Example: FK302203 and FK302210 validate to "1", so chk is 2 and the status drops to
            // None. If no Q1 field is at "1", chk is 0 and the status stays SystemRequire.
            int chk = this.CheckQ1Fields(module);

            if (chk >= 1)
                optional = CASCI.eFieldStatus.None;


            // This path always returns an enabled, empty-valued result with a false final flag;
            // only the status varies.
            return new cStateResult(fieldKey, (int)eFieldValue.Empty,
                               CASCI.eFieldEnabled.Enable,
                               optional,
                               false);
        }
        // Q1
        private int CheckQ1Fields(CASCI.IModule module)
        {
            // Counts how many Q1 fields validate to exactly "1"; any other value, including an
            // empty string, is not counted. The result ranges from 0 to 21, and SetQ1FieldStatus
            // only tests whether it is at least 1.
            var q1List = GetQ1FieldsList(module);
            int cnt = 0;
            foreach (var x in q1List)
            {
                if (x.ValidateValue == "1")
                    cnt += 1;
            }

            return cnt;
        }
        // Q1
        private List<CASCI.IFieldElement> GetQ1FieldsList(CASCI.IModule module)
        {
            // A new list is built on every call with the elements FK302201 to FK302221 in key
            // order. FK302222 is not part of it, because SetQ1FieldStatus reads that field
            // separately.
            List<CASCI.IFieldElement> ls = new List<CASCI.IFieldElement>()
            {
                module.GetFieldElement("FK302201"),
                module.GetFieldElement("FK302202"),
                module.GetFieldElement("FK302203"),
                module.GetFieldElement("FK302204"),
                module.GetFieldElement("FK302205"),
                module.GetFieldElement("FK302206"),
                module.GetFieldElement("FK302207"),
                module.GetFieldElement("FK302208"),
                module.GetFieldElement("FK302209"),
                module.GetFieldElement("FK302210"),
                module.GetFieldElement("FK302211"),
                module.GetFieldElement("FK302212"),
                module.GetFieldElement("FK302213"),
                module.GetFieldElement("FK302214"),
                module.GetFieldElement("FK302215"),
                module.GetFieldElement("FK302216"),
                module.GetFieldElement("FK302217"),
                module.GetFieldElement("FK302218"),
                module.GetFieldElement("FK302219"),
                module.GetFieldElement("FK302220"),
                module.GetFieldElement("FK302221"),
            };

            return ls;
        }
        //Section P Health Condition
        protected virtual CASCI.IStateResult SetHealthCondtion(CASCI.IModule module, string fieldKey)
        {
            // Never returns null. Short stay, or a short discharge (tested against the whole
            // module rather than its ID), gives status None. Every other module gives
            // SystemRequire.
            if (MHRS_BaseModuleMethods.IsShortStay(module.ModuleElement.ModuleID) || MHRS_BaseModuleMethods.IsDischargeShort(module))
                return new cStateResult(fieldKey, (int)eFieldValue.Empty, CASCI.eFieldEnabled.Enable, CASCI.eFieldStatus.None, false);


            return new cStateResult(fieldKey, (int)eFieldValue.Empty, CASCI.eFieldEnabled.Enable, CASCI.eFieldStatus.SystemRequire, false);
        }
        //X50a - X50h
        protected virtual CASCI.IStateResult SetResponsibilityForPayment(CASCI.IModule module, string fieldKey)
        {
            // Payment fields stay enabled in every module; enabled is never changed from Enable
            // here. Only admission and short stay make them SystemRequire, and other modules get
            // status None instead of null.
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            CASCI.eFieldEnabled enabled = CASCI.eFieldEnabled.Enable;
            CASCI.eFieldStatus fieldStatus = CASCI.eFieldStatus.None;

            if (MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID))
                fieldStatus = CASCI.eFieldStatus.SystemRequire;

            return new cStateResult(fieldKey, (int)eFieldValue.Empty, enabled, fieldStatus, false);

        }
        /// <summary>
        /// Set VAGB52 value for Reoson forAdmission
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <param name="fieldKey">the field that editor change</param>
        /// <returns></returns>
        protected virtual CASCI.IStateResult SetReasonForAdmission(CASCI.IModule module, string fieldKey)
        {

            // Shared by CC2a–CC2h. The result is the same for admission and short stay, so the
            // eight fields differ only by the key passed in; other modules get null.
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult(fieldKey, (int)eFieldValue.Empty, CASCI.eFieldEnabled.Enable, CASCI.eFieldStatus.SystemRequire, false);

        }

        #endregion Methods

        #region Interface Implementations
        /// <summary>
        /// FK300112 C Record ID
        /// </summary>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_RecordID()
        {
            // Record ID is always disabled with status None, whatever the module.
            return new cStateResult("FK300112", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Disable,
                    CASCI.eFieldStatus.None,
                    false);

        }


        /// <summary>
        ///  X2 FK300113 Local Patient Identfier
        /// </summary>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X2()
        {
            // X2 Local Patient Identifer
            return new cStateResult("FK300113", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Disable,
                    CASCI.eFieldStatus.SystemRequire,
                    false);

        }

        /// <summary>
        /// X10 Country of Residence: according to HCN
        /// </summary>
        /// <param name="AppID">CASCI.eModuleID: Module ID</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X10_CountryOfResidence(CASCI.eModuleID AppID)
        {
            // Country of residence depends on the module type only; no other field's value is
            // read.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300205", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.SystemRequire,
                                                false);


        }
        /// <summary>
        /// X20 The name of the Australian Jursdi
        /// </summary>
        /// <param name="AppID">CASCI.eModuleID: Module ID</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X20_Province(CASCI.eModuleID AppID)
        {
            // Same module test and state as X10, reported for FK300206.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;
            return new cStateResult("FK300206", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.SystemRequire,
                                                    false);
        }

        /// <summary>
        /// X4 The status of the person's Heath Care Number (HCN)
        /// </summary>
        /// <param name="AppID">CASCI.eModuleID: Module ID</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X4_HCNStatus(CASCI.eModuleID AppID)
        {
            // FK300207 is the field that MHRS__AA2_HCNumber and MHRS_HCNVersion read to decide
            // whether their own fields are disabled.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300207", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable, CASCI.eFieldStatus.SystemRequire, false);
        }
        /// <summary>
        /// AA2 Health Care Number
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
	    public override CASCI.IStateResult MHRS__AA2_HCNumber(CASCI.IModule module)
        {
            // Starts from Enable, SystemRequire and a false flag; only the value of FK300207 can
            // change these.
            var AppID = module.ModuleElement.ModuleID;
            var _status1 = CASCI.eFieldStatus.SystemRequire;
            var _enablestatuscode1 = CASCI.eFieldEnabled.Enable;
            bool forceValue = false;

            // The module check comes after the defaults are set but before FK300207 is read, so
            // modules outside admission and short stay return null without reading that field.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;


            // A value of "1" keeps the defaults, and so does any value other than "8" or "9",
            // including an empty one. "8" or "9" disables the number, drops its status to None and
            // sets forceValue. Example: FK300207 = "9" gives (Disable, None, true).
            var eUsual = module.GetFieldElement("FK300207");
            if (eUsual.ValidateValue == "1")
            {
                _status1 = CASCI.eFieldStatus.SystemRequire;
            }
            else if (eUsual.ValidateValue == "8" || eUsual.ValidateValue == "9")
            {
                _enablestatuscode1 = CASCI.eFieldEnabled.Disable;
                _status1 = CASCI.eFieldStatus.None;
                forceValue = true;
            }
            return new cStateResult("FK300208", (int)eFieldValue.Empty, _enablestatuscode1, _status1, forceValue);
        }
        /// <summary>
	    /// AA2b Health Care Number Version Identifier
        /// </summary>
        /// <param name="module">CASCI.IModule: Current Module</param>
        /// <returns>CASCI.IStateResult</returns>

        public override CASCI.IStateResult MHRS_HCNVersion(CASCI.IModule module)
        {
            // Unlike the number itself, the version identifier is never SystemRequire; its status
            // stays None in every branch.
            var AppID = module.ModuleElement.ModuleID;
            var _enablestatuscode1 = CASCI.eFieldEnabled.Enable;
            var _status1 = CASCI.eFieldStatus.None;
            bool forceValue = false;

            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;



            var eUsual = module.GetFieldElement("FK300207");
            // Same "8"/"9" test as AA2, so both fields are disabled and flagged together when the
            // status field holds either value.
            if (eUsual.ValidateValue == "8" || eUsual.ValidateValue == "9")
            {
                _enablestatuscode1 = CASCI.eFieldEnabled.Disable;
                forceValue = true;
            }
            return new cStateResult("FK300209", (int)eFieldValue.Empty, _enablestatuscode1, _status1, forceValue);
        }
        /// <summary>
        /// X30 Chart Number
        /// </summary>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X30_ChartNumber()
        {
            // Chart number is disabled with status None in every case; no module or field is read.
            var enabled = CASCI.eFieldEnabled.Disable;
            var fieldStatus = CASCI.eFieldStatus.None;

            return new cStateResult("FK300103", (int)eFieldValue.Empty, enabled, fieldStatus, false);
        }



        /// <summary>
        /// AA3 Case record for an establishment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_AA3_CaseRecord(CASCI.IModule module)
        {
            // AA3 and AA4 share this rule. When FK302704 holds the system value 312732 the field
            // is disabled, otherwise it is enabled. The status is None either way, and the module
            // type is not checked.
            var F55 = module.GetFieldElement("FK302704");

            if (F55.SystemValue == "312732")
                return new cStateResult("FK300210", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Disable,
                    CASCI.eFieldStatus.None,
                    false);

            return new cStateResult("FK300210", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Enable,
                    CASCI.eFieldStatus.None,
                    false);
        }

        /// <summary>
        /// AA4 Case mix institution number
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_AA4_InstitutionNumber(CASCI.IModule module)
        {
            // Same test on FK302704 as MHRS_AA3_CaseRecord; the two should keep the same code
            // value.
            var F55 = module.GetFieldElement("FK302704");

            if (F55.SystemValue == "312732")
                return new cStateResult("FK300211", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Disable,
                    CASCI.eFieldStatus.None,
                    false);

            return new cStateResult("FK300211", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Enable,
                    CASCI.eFieldStatus.None,
                    false);
        }

        // AA5 Unit identifier
        public override CASCI.IStateResult MHRS_AA5_UnitIdentifier()
        {
            // Takes no module, so the unit identifier is enabled and SystemRequire for every
            // module, including those where other methods return null.
            return new cStateResult("FK300212", (int)eFieldValue.Empty, CASCI.eFieldEnabled.Enable,CASCI.eFieldStatus.SystemRequire, false);
        }

        // BB1a Sex at birth
        public override CASCI.IStateResult MHRS_BB1a_SexAtBirth(CASCI.eModuleID AppID)
        {
            // Null outside admission and short stay; within them, SystemRequire with no difference
            // between the two.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300302", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.SystemRequire,
                                                    false);
        }
        // BB1b Gender
        public override CASCI.IStateResult MHRS_BB1b_GenderIdentity(CASCI.eModuleID AppID)
        {
            // Inside admission and short stay the field is returned disabled with the final flag
            // true, unlike the neighbouring demographic fields; outside them the result is null.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300331", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Disable, CASCI.eFieldStatus.None, true);
        }
        // BB2 Birthdate
        public override CASCI.IStateResult MHRS_BB2_BirthDate(CASCI.eModuleID AppID)
        {
            // Same module test and SystemRequire state as BB1a, reported for FK300303.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300303", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.SystemRequire,
                                                false);
        }
        // X40 Birthdate estimated
        public override CASCI.IStateResult MHRS_X40_BirthDateEstimated(CASCI.eModuleID AppID)
        {
            // Same module test and state as the birthdate field, reported for FK300304.
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300304", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.SystemRequire,
                                                    false);
        }

        /// <summary>
        /// Admission is tested before short stay, so an admission module gets SystemRequire and a
        /// short-stay module falls through to None. BB4, BB5, BB6g, BB7a–c and CC3 follow the same
        /// order. DisableFieldByBB6g tests short stay last, so if a module ID passed both tests,
        /// the two rules would pick opposite statuses.
        /// </summary>
        public override CASCI.IStateResult MHRS_BB3_MaritalStatus(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300305", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable, 
                                                CASCI.eFieldStatus.SystemRequire,
                                                false);

            return new cStateResult("FK300305", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.None,
                                                false);

        }

        /// <summary>
        /// Same admission-first pattern as MHRS_BB3_MaritalStatus, reported for FK300306.
        /// </summary>
        public override CASCI.IStateResult MHRS_BB4_Language(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300306", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.SystemRequire,
                                                false);

            return new cStateResult("FK300306", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.None,
                                                false);

        }


        /// <summary>
        /// Same admission-first pattern as MHRS_BB3_MaritalStatus, reported for FK300307.
        /// </summary>
        public override CASCI.IStateResult MHRS_BB5_Education(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300307", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.SystemRequire,
                                                false);

            return new cStateResult("FK300307", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.None,
                                                false);

        }


        /// <summary>
        /// BB6a–BB6f each pass their own key, FK300308 to FK300313, to DisableFieldByBB6g. That
        /// helper bases their state on the BB6g field FK300314 and the value "1".
        /// </summary>
        public override CASCI.IStateResult MHRS_BB6a_SourceOfIncome(CASCI.IModule module)
        {
            return DisableFieldByBB6g(module, "FK300308");
        }

        public override CASCI.IStateResult MHRS_BB6b_SourceOfIncome(CASCI.IModule module)
        {
            return DisableFieldByBB6g(module, "FK300309");
        }

        public override CASCI.IStateResult MHRS_BB6c_SourceOfIncome(CASCI.IModule module)
        {
            return DisableFieldByBB6g(module, "FK300310");
        }

        public override CASCI.IStateResult MHRS_BB6d_SourceOfIncome(CASCI.IModule module)
        {
            return DisableFieldByBB6g(module, "FK300311");
        }

        public override CASCI.IStateResult MHRS_BB6e_SourceOfIncome(CASCI.IModule module)
        {
            return DisableFieldByBB6g(module, "FK300312");
        }

        public override CASCI.IStateResult MHRS_BB6f_SourceOfIncome(CASCI.IModule module)
        {
            return DisableFieldByBB6g(module, "FK300313");
        }

        /// <summary>
        /// BB6g itself, the field the other six depend on, follows the admission-first pattern and
        /// reads no other field.
        /// </summary>
        public override CASCI.IStateResult MHRS_BB6g_SourceOfIncome(CASCI.IModule module)
        {
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;

            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300314", (int)eFieldValue.Empty,
                CASCI.eFieldEnabled.Enable, CASCI.eFieldStatus.SystemRequire, false);

            return new cStateResult("FK300314", (int)eFieldValue.Empty,
                                            CASCI.eFieldEnabled.Enable,
                                            CASCI.eFieldStatus.None,
                                            false);
        }

        /// <summary>
        /// X50a Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50a_ResponsibilityForPayment(CASCI.IModule module)
        {
            // X50a–X50h all go through SetResponsibilityForPayment, so they share one state rule
            // and differ only by key.
            return SetResponsibilityForPayment(module, "FK300315");
        }
        /// <summary>
        /// X50b Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50b_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300316");
        }
        /// <summary>
        /// X50c Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50c_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300317");
        }
        /// <summary>
        /// X50d Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50d_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300318");
        }
        /// <summary>
        /// X50e Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50e_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300319");
        }
        /// <summary>
        /// X50f Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50f_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300320");
        }
        /// <summary>
        /// X50g Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50g_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300321");
        }
        /// <summary>
        /// X50h Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50h_ResponsibilityForPayment(CASCI.IModule module)
        {
            return SetResponsibilityForPayment(module, "FK300322");
        }
        /// <summary>
        /// X50i Responsibility for payment
        /// </summary>
        /// <param name="module">CASCI.IModule</param>
        /// <returns>CASCI.IStateResult</returns>
        public override CASCI.IStateResult MHRS_X50i_ResponsibilityForPayment(CASCI.IModule module)
        {
            // The status follows the same module rule as X50a–X50h, but whether the field is
            // enabled depends on those fields. If any of FK300315–FK300322 holds system value
            // 300381, X50i is disabled and its status stays as set above. Example: an admission
            // module with FK300318 at 300381 gives (Disable, SystemRequire).
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            CASCI.eFieldEnabled enablestatuscode1 = CASCI.eFieldEnabled.Enable;
            CASCI.eFieldStatus _status1 = CASCI.eFieldStatus.None;
            if (MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID))
                _status1 = CASCI.eFieldStatus.SystemRequire;

            if (this.CheckX50a_h(module))
                enablestatuscode1 = CASCI.eFieldEnabled.Disable;

            // Never returns null, and the final flag is false in every case.
            return new cStateResult("FK300323", (int)eFieldValue.Empty, enablestatuscode1, _status1, false);
        }

        // BB7a Indigenous status
        public override CASCI.IStateResult MHRS_BB7a_IndigenousIdentity(CASCI.IModule module)
        {
            // Outside admission and short stay, BB7a–BB7c return a disabled result with the final
            // flag true rather than null, so the field is still reported for those modules.
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return new cStateResult("FK300324", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Disable,
                                                    CASCI.eFieldStatus.None,
                                                    true);

            // Admission is tested first, so admission gets SystemRequire and short stay falls
            // through to None.
            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300324", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.SystemRequire,
                                                    false);


            return new cStateResult("FK300324", (int)eFieldValue.Empty,
                                    CASCI.eFieldEnabled.Enable,
                                    CASCI.eFieldStatus.None,
                                    false);
        }
        // BB7b Indigenous status
        public override CASCI.IStateResult MHRS_BB7b_IndigenousIdentity(CASCI.IModule module)
        {
            // Same three-way rule as BB7a, reported for FK300325.
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return new cStateResult("FK300325", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Disable,
                                                    CASCI.eFieldStatus.None,
                                                    true);

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300325", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.SystemRequire,
                                                    false);


            return new cStateResult("FK300325", (int)eFieldValue.Empty,
                                    CASCI.eFieldEnabled.Enable,
                                    CASCI.eFieldStatus.None,
                                    false);
        }
        // BB7c Indigenous status
        public override CASCI.IStateResult MHRS_BB7c_IndigenousIdentity(CASCI.IModule module)
        {
            // Same three-way rule as BB7a, reported for FK300326.
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return new cStateResult("FK300326", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Disable,
                                                    CASCI.eFieldStatus.None,
                                                    true);

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300326", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.SystemRequire,
                                                    false);


            return new cStateResult("FK300326", (int)eFieldValue.Empty,
                                    CASCI.eFieldEnabled.Enable,
                                    CASCI.eFieldStatus.None,
                                    false);
        }
        // BB7d Indigenous status
        public override CASCI.IStateResult MHRS_BB7d_IndigenousIdentity(CASCI.IModule module)
        {
            // BB7d–BB7f are disabled with the final flag true for every module; no module test is
            // made.
            return new cStateResult("FK300332", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Disable,
                                                    CASCI.eFieldStatus.None,
                                                    true);
        }
        // BB7e Indigenous status
        public override CASCI.IStateResult MHRS_BB7e_IndigenousIdentity(CASCI.IModule module)
        {
            return new cStateResult("FK300333", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Disable,
                                                    CASCI.eFieldStatus.None,
                                                    true);
        }
        // BB7f Indigenous status
        public override CASCI.IStateResult MHRS_BB7f_IndigenousIdentity(CASCI.IModule module)
        {
            return new cStateResult("FK300334", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Disable,
                                                    CASCI.eFieldStatus.None,
                                                    true);
        }
        /// <summary>
        /// Visit date never returns null. It is enabled with status None in admission and short
        /// stay, and disabled otherwise.
        /// </summary>
        public override CASCI.IStateResult MHRS_VisitDate(CASCI.eModuleID AppID)
        {
            if (MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK300401", (int)eFieldValue.Empty,
                                                    CASCI.eFieldEnabled.Enable,
                                                    CASCI.eFieldStatus.None,
                                                    false);

            return new cStateResult("FK300401", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Disable,
                                                CASCI.eFieldStatus.None,
                                                false);



        }
        /// <summary>
        /// The order of the tests matters. Admission and short stay are matched first and get an
        /// enabled result, discharge modules then get null, and any other module gets a disabled
        /// result. This differs from MHRS_VisitDate, which never returns null.
        /// </summary>
        public override CASCI.IStateResult MHRS_VisitTime(CASCI.IModule module)
        {
            CASCI.eModuleID AppID = module.ModuleElement.ModuleID;
            if (MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID))
                return new cStateResult("FK300422", (int)eFieldValue.Empty,
                                                   CASCI.eFieldEnabled.Enable,
                                                   CASCI.eFieldStatus.None,
                                                   false);

            if (MHRS_BaseModuleMethods.IsDischarge(AppID))
                return null;

            return new cStateResult("FK300422", (int)eFieldValue.Empty,
                                                 CASCI.eFieldEnabled.Disable,
                                                 CASCI.eFieldStatus.None,
                                                 false);

        }
        /// <summary>
        /// CC2a–CC2h pass keys FK300402 to FK300409 to SetReasonForAdmission, so all eight share
        /// one state rule.
        /// </summary>
        public override CASCI.IStateResult MHRS_CC2a_ReasonForAdmission(CASCI.IModule module)
        {
            return this.SetReasonForAdmission(module, "FK300402");
        }

        public override CASCI.IStateResult MHRS_CC2b_ReasonForAdmission(CASCI.IModule module)
        {
            return this.SetReasonForAdmission(module, "FK300403");
        }

        public override CASCI.IStateResult MHRS_CC2c_ReasonForAdmission(CASCI.IModule module)
        {
            return this.SetReasonForAdmission(module, "FK300404");
        }

        public override CASCI.IStateResult MHRS_CC2d_ReasonForAdmission(CASCI.IModule module)
        {
            return this.SetReasonForAdmission(module, "FK300405");
        }

        public override CASCI.IStateResult MHRS_CC2e_ReasonForAdmission(CASCI.IModule module)
        {
            return this.SetReasonForAdmission(module, "FK300406");
        }

        public override CASCI.IStateResult MHRS_CC2f_ReasonForAdmission(CASCI.IModule module)
        {
            return this.SetReasonForAdmission(module, "FK300407");
        }

        public override CASCI.IStateResult MHRS_CC2g_ReasonForAdmission(CASCI.IModule module)
        {
           return this.SetReasonForAdmission(module, "FK300408");
        }

        public override CASCI.IStateResult MHRS_CC2h_ReasonForAdmission(CASCI.IModule module)
        {
            return SetReasonForAdmission(module, "FK300409");
        }


        /// <summary>
        /// Depends on the module type only, and is SystemRequire within admission and short stay.
        /// </summary>
        public override CASCI.IStateResult MHRS_X60_PostalCode(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;
            return new cStateResult("FK300410", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.SystemRequire, false);

        }

        /// <summary>
        /// Admission-first pattern: SystemRequire on admission, None on short stay, null otherwise.
        /// </summary>
        public override CASCI.IStateResult MHRS_CC3(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            if (MHRS_BaseModuleMethods.IsAdmission(AppID))
                return new cStateResult("FK300411", (int)eFieldValue.Empty,
                        CASCI.eFieldEnabled.Enable,
                        CASCI.eFieldStatus.SystemRequire, false);

            return new cStateResult("FK300411", (int)eFieldValue.Empty,
                                                CASCI.eFieldEnabled.Enable,
                                                CASCI.eFieldStatus.None,
                                                false);
        }

        /// <summary>
        /// Same state in admission and short stay; no field value is read.
        /// </summary>
        public override CASCI.IStateResult MHRS_CC4a_AdmittedFrom(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300412", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Enable,
                    CASCI.eFieldStatus.SystemRequire, false);

        }
        /// <summary>
        /// Same module test and state as CC4a, reported for FK300413.
        /// </summary>
        public override CASCI.IStateResult MHRS_CC4b_UsualResidentialStatus(CASCI.eModuleID AppID)
        {
            if (!(MHRS_BaseModuleMethods.IsAdmission(AppID) || MHRS_BaseModuleMethods.IsShortStay(AppID)))
                return null;

            return new cStateResult("FK300413", (int)eFieldValue.Empty,
                    CASCI.eFieldEnabled.Enable,
                    CASCI.eFieldStatus.SystemRequire, false);
        }

        #endregion
    }
}
