using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// Each override returns the enabled state and status for one form field, or null when the
    /// assessment type is outside the ones that rule covers. Two gates are used, FA only and FA or
    /// QA, and in the I1 diseases they alternate from item to item, so check the gate before
    /// copying a method. Field keys rise by one per item letter: I1n is FK201316 and I1uu is
    /// FK201349.
    /// </summary>
    public partial class CCRS_StateMethods2018 : CCRS_StateMethodsBase
    {
        #region I. Diseases

        /// <summary>
        /// FA only. This is the first I1 item keyed from I1all, and "Y" in I1all is the disabling
        /// value passed to the helper, with status OK. Keys count up by one per item: I1n = 201316,
        /// I1o = 201317, and so on to I1uu = 201349, which gives 34 items.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1n(eModuleID AppID, IFieldEdit I1all)
        {                        
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201316", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201317.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1o(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201317", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201318.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1p(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201318", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Unlike its neighbours I1p and I1r, this gate also admits QA. Key FK201319.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1q(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201319", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201320.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1r(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201320", I1all, "Y", eFieldStatus.None);
        }
        
        /// <summary>
        /// FA or QA. This starts a run through I1y that all admit QA. Key FK201321.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1s(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201321", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201322.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1t(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201322", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201323.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1u(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201323", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201324.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1v(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201324", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201325.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1w(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201325", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201326.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1x(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201326", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201327. This is the last of the run before I1z returns to FA only.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1y(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201327", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201328.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1z(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201328", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201329. This is the first double-letter item; the keys continue straight
        /// on from I1z.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1aa(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201329", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Unlike I1aa and I1cc around it, this gate also admits QA. Key FK201330.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1bb(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201330", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201331.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1cc(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201331", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201332.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1dd(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201332", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201333.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1ee(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201333", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201334.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1ff(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201334", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA. This starts a run through I1ii. Key FK201335.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1gg(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201335", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201336.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1hh(eModuleID AppID, IFieldEdit I1all)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201336", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201337.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1ii(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return DisableFieldByValue("FK201337", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201338. This starts a run of FA-only items through I1rr.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1jj(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201338", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201339.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1kk(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201339", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201340.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1ll(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201340", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201341.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1mm(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201341", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201342.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1nn(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201342", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201343.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1oo(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201343", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201344.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1pp(eModuleID AppID, IFieldEdit I1all)
        {           
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }
            
            return DisableFieldByValue("FK201344", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201345.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1qq(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201345", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only, key FK201346.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1rr(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201346", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201347.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1ss(eModuleID AppID, IFieldEdit I1all)
        {          
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }
            
            return DisableFieldByValue("FK201347", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA or QA, key FK201348.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1tt(eModuleID AppID, IFieldEdit I1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }
            
            return DisableFieldByValue("FK201348", I1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// FA only. This is the last I1 item, with key FK201349 = 201316 + 33.
        /// </summary>
        public override IStateResult CCRS_Diseases_I1uu(eModuleID AppID, IFieldEdit I1all)
        {         
            //FA-76164 & FA-76169
            if (!IsFAAssessment(AppID))
            {
                // Return null if assessment is not FA.
                return null;
            }

            return DisableFieldByValue("FK201349", I1all, "Y", eFieldStatus.None);            
        }
        
        #endregion

        #region I. Infections
        /// <summary>
        /// I2all (FK201362) is the controlling field for I2a through I2m. It is returned Enabled
        /// with status None, whereas its child fields are given OK. Every I2 method uses the FA or
        /// QA gate.
        /// </summary>
        public override IStateResult CCRS_Infections_I2all(eModuleID AppID)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201362", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Key FK201363 is one past I2all's 201362. The child keys run from 201363 to 201375 for
        /// the 13 items a to m.
        /// </summary>
        public override IStateResult CCRS_Infections_I2a(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201363", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201364, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2b(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201364", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201365, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2c(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201365", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201366, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2d(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201366", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201367, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2e(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201367", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201368, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2f(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201368", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201369, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2g(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201369", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201370, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2h(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201370", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201371, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2i(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201371", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201372, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2j(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201372", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201373, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2k(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201373", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201374, controlled by I2all.
        /// </summary>
        public override IStateResult CCRS_Infections_I2l(eModuleID AppID, IFieldEdit I2all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201374", I2all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// This is the last I2 child, with key FK201375 = 201363 + 12.
        /// </summary>
        public override IStateResult CCRS_Infections_I2m(eModuleID AppID, IFieldEdit I2all)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if I2all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201375", I2all, "Y", eFieldStatus.None);
        }
        #endregion

        #region I. Diagnosis
        /// <summary>
        /// The I3 diagnosis fields have no controlling field. For FA or QA they are returned
        /// Enabled but with status Locked, not OK. Keys run from 201382 to 201387 for I3a to I3f.
        /// </summary>
        public override IStateResult CCRS_Diagnosis_I3a(eModuleID AppID)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201382", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled and Locked, key FK201383.
        /// </summary>
        public override IStateResult CCRS_Diagnosis_I3b(eModuleID AppID)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201383", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled and Locked, key FK201384.
        /// </summary>
        public override IStateResult CCRS_Diagnosis_I3c(eModuleID AppID)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201384", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled and Locked, key FK201385.
        /// </summary>
        public override IStateResult CCRS_Diagnosis_I3d(eModuleID AppID)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201385", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// Enabled and Locked, key FK201386.
        /// </summary>
        public override IStateResult CCRS_Diagnosis_I3e(eModuleID AppID)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201386", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// This is the last I3 item, Enabled and Locked, with key FK201387.
        /// </summary>
        public override IStateResult CCRS_Diagnosis_I3f(eModuleID AppID)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201387", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        #endregion

        #region J. Problem/Conditions
        /// <summary>
        /// J1all (FK201403) controls J1a through J1o. Like I2all, it is returned Enabled with
        /// status None for FA or QA.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1all(eModuleID AppID)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201403", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }

        /// <summary>
        /// "Y" in J1all is the disabling value, with status OK. Keys run from 201404 to 201418 for
        /// the 15 items a to o, starting one past J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1a(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201404", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201405, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1b(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201405", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201406, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1c(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201406", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201407, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1d(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201407", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201408, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1e(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201408", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201409, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1f(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201409", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201410, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1g(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201410", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201411, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1h(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201411", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201412, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1i(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201412", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201413, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1j(eModuleID AppID, IFieldEdit J1all)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201413", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201414, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1k(eModuleID AppID, IFieldEdit J1all)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201414", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201415, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1l(eModuleID AppID, IFieldEdit J1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201415", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201416, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1m(eModuleID AppID, IFieldEdit J1all)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201416", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// Key FK201417, controlled by J1all.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1n(eModuleID AppID, IFieldEdit J1all)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201417", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// This is the last J1 child, with key FK201418 = 201404 + 14.
        /// </summary>
        public override IStateResult CCRS_ProblemConditions_J1o(eModuleID AppID, IFieldEdit J1all)
        {           
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // Disable this field if J1all val = 'Y'. If 'N' then enable and make OK. Noted only for FA & QA.
            return DisableFieldByValue("FK201418", J1all, "Y", eFieldStatus.None);
        }

        /// <summary>
        /// J2a (FK201432) has no controlling field. For FA or QA it is always returned Enabled with
        /// status OK, and its value then drives J2b.
        /// </summary>
        public override IStateResult CCRS_PainFrequency_J2a(eModuleID AppID)
        {            
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            return new cStateResult("FK201432", 1, eFieldEnabled.Enable, eFieldStatus.None, false);
        }
        
        /// <summary>
        /// Runs only for FA or QA. The type check comes before J2a is read, so for other types a
        /// null J2a is never touched; for FA or QA, J2a must not be null. The test is an exact,
        /// case-sensitive string match. Only "0" takes the disabling path, with Locked passed for
        /// both status arguments. Any other value, including a null ValidateValue, "00" or " 0",
        /// gets an explicit Enabled result for FK201433 with status OK.
        /// </summary>
        public override IStateResult CCRS_PainIntensity_J2b(eModuleID AppID, IFieldEdit J2a)
        {
            //FA-76164 & FA-76169
            if ((!IsFAAssessment(AppID)) && (!IsQAAssessment(AppID)))
            {
                // Return null if assessment is not FA or QA.
                return null;
            }

            // If J2a equals 0, disable, otherwise re-enable and mark OK.
            if (J2a.ValidateValue == "0") { return DisableFieldByValue("FK201433", J2a, "0", eFieldStatus.None, eFieldStatus.None); }
            else { return new cStateResult("FK201433", 1, eFieldEnabled.Enable, eFieldStatus.None, false); }
        }
        #endregion
    }
}
