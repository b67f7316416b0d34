/*
 * Exposes a COM-registered grouping engine for one patient record at a time, built around a single
 * GlobalDataHolding instance that the methods share. A caller first stores inputs through the Set
 * methods (plain fields or occurrence-indexed codes) and sets the server and database names. It
 * then calls CalculateCMG or CalculateCACS, which hand that same holder and a data-access object
 * to a calculator that writes its results back into it. The Get methods then read those results,
 * converting some values to text. zzPopulateTestDate is separate from this path: it opens its own
 * SqlConnection and queries a test table.
 */
using System;
using System.Data;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using LORLANIX.GrouperEngine.Interface;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated for COM, so COM clients reach
    /// these members only through M20GrouperInterface, found under the ProgId and Guid given here.
    /// </summary>
    [Guid("536EB32F-D289-4056-9A61-9183D94FEF0F")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("M20GrouperInterface")]
    public class ComInterOpClass : M20GrouperInterface
    {
        /// <summary>
        /// Shared across calculations; each Calculate call re-initializes it with the current
        /// server and database names before use, so changing those names between calls takes effect
        /// on the next calculation.
        /// </summary>
        private DataAccess.DataConnection dc1 = new DataAccess.DataConnection();
        /// <summary>
        /// Carries both the inputs and the results for a record. Nothing in this class clears it,
        /// so values set for one record stay in place for the next call on the same instance unless
        /// the caller overwrites them.
        /// </summary>
        private Interface.GlobalDataHolding globDataHold = new Interface.GlobalDataHolding();
        /// <summary>
        /// Used only by EstablishDatabaseConnection and zzPopulateTestDate; the calculation path
        /// reaches the database through dc1 instead.
        /// </summary>
        private SqlConnection conn = new SqlConnection();
        /// <summary>
        /// Reused by zzPopulateTestDate, which replaces its SelectCommand on every call.
        /// </summary>
        private SqlDataAdapter da = new SqlDataAdapter();
        /// <summary>
        /// Set by SetDatabaseName and SetServerName, and read both when building the test
        /// connection and when initializing dc1. Both must be set before any Calculate or test
        /// call. A null name is concatenated as empty text in the connection string.
        /// </summary>
        private string databaseName;
        private string serverName;
        private bool grouperDataOnServer;

        public bool zzPopulateTestDate(string txtTesting)
        {
            DataSet ds = new DataSet();

            // The connection is opened before the input is checked, which is why the empty-input
            // branch has to close it before returning.
            EstablishDatabaseConnection();
            string sql = "";
            string[] uids = new string[0];

            if (txtTesting.Length > 0)
            {
                // Splits on commas only, so surrounding spaces and quotes stay on each id until
                // they are trimmed when the parameters are added.
                uids = txtTesting.Split(',');
                string[] uidParams = new string[uids.Length];
                for (int i = 0; i < uids.Length; i++)
                {
                    // Generates one placeholder per id so each value is bound as a parameter
                    // rather than placed in the SQL text; the names match the ones added to
                    // cmd.Parameters below by index.
                    uidParams[i] = "@uid" + i;
                }
                sql = "Select * from CMGTest41 where uid in (" + string.Join(",", uidParams) + ")";
            }
            else
            {
                // Closing here leaves conn reusable: EstablishDatabaseConnection assigns
                // ConnectionString, which SqlConnection rejects while the connection is open.
                conn.Close();
                return false;
            }

            SqlCommand cmd = new SqlCommand(sql, conn);
            // Timeout in seconds for the select; a slower query throws and falls through to the
            // finally block.
            cmd.CommandTimeout = 30;
            for (int i = 0; i < uids.Length; i++)
            {
                // Whitespace is trimmed before quotes, so " 'A1'" becomes "'A1'" and then "A1". In
                // the reverse order, the leading space would stop the quote from being removed.
                cmd.Parameters.AddWithValue("@uid" + i, uids[i].Trim().Trim('\''));
            }

            da.SelectCommand = cmd;
            try
            {
                // The connection is already open, so Fill leaves it open; the finally block closes
                // it whether Fill succeeds or throws.
                da.Fill(ds, "TestDate");
            }
            finally
            {
                conn.Close();
            }

            ds.Dispose();

            return true;
        }

        /// <summary>
        /// Builds a SQL-authentication connection string from serverName and databaseName and opens
        /// conn. It throws if the server cannot be reached. It expects conn to be closed on entry.
        /// </summary>
        private void EstablishDatabaseConnection()
        {
            string connectionString =
            "Data Source=" + serverName +
             ";Initial Catalog=" + databaseName +
             ";Persist Security Info=True" +
             ";User ID=<db-user>;Password=<db-password>";

            conn.ConnectionString = connectionString;
            conn.Open();
        }


        /// <summary>
        /// Validates with DateTime.Parse and stores the converted value. Any parse failure,
        /// including a null value, lands in the catch, where Convert.ToDateTime on a null string
        /// yields DateTime.MinValue. So "not-a-date" stores DateTime.MinValue instead of throwing.
        /// </summary>
        public void SetOptimizeExpiry(string value)
        {
            try
            {
                // The parsed result is discarded; the call serves only to throw for text that is
                // not a date, sending control to the catch.
                DateTime test = DateTime.Parse(value);
                globDataHold.OptimizeExpiry = Convert.ToDateTime(value);
            }
            catch
            {
                globDataHold.OptimizeExpiry = Convert.ToDateTime((string)null);
            }
        }

        public void SetOptimizeOccurrence(string value)
        {
            globDataHold.OptimizeOccurrence = value;
        }

        public void SetDischargeDisp(string value)
        {
            globDataHold.DischargeDisp = value;
        }

        public void SetEntryCode(string value)
        {
            globDataHold.EntryCode = value;
        }

        public void SetGestationalAge(string value)
        {
            globDataHold.GestationalAge = value;
        }

        public void SetAgeCode(string value)
        {
            globDataHold.AgeCode = value;
        }

        public void SetAgeUnits(string value)
        {
            // Unlike the other scalar setters, this one converts to int: null becomes 0, while
            // non-numeric text throws a FormatException back to the caller.
            globDataHold.AgeUnits = Convert.ToInt32(value);
        }

        public void SetTransferFrom(string value)
        {
            globDataHold.TransferFrom = value;
        }

        public void SetTransferTo(string value)
        {
            globDataHold.TransferTo = value;
        }

        public void SetAcuteLengthOfStay(string value)
        {
            globDataHold.AcuteLOS = value;
        }

        public void SetLengthOfStay(string value)
        {
            globDataHold.LengthOfStay = value;
        }

        public void SetGender(string value)
        {
            globDataHold.Gender = value;
        }

        public void SetGrouperYear(string value)
        {
            globDataHold.GrouperYear = value;
        }

        public void SetWeight(string value)
        {
            globDataHold.Weight = value;
        }

        public void SetInstType(string value)
        {
            globDataHold.InstType = value;
        }

        public void SetInstNumber(string value)
        {
            globDataHold.InstNumber = value;
        }

        public void SetFlagRecord(string value)
        {
            globDataHold.FlagRecord = value;
        }

        public void SetUID(string value)
        {
            globDataHold.UID = value;
        }

        public void SetAdmitDate(string value)
        {
            globDataHold.AdmitDate = value;
        }

        /// <summary>
        /// Occurrence-indexed setters like this one pass the code and its position to the holder
        /// unchanged; this class does no range check on the occurrence.
        /// </summary>
        public void SetDiagnosisCode(string DiagCode, int DiagOcc)
        {
            globDataHold.SetDiagnosisCode(DiagCode, DiagOcc);
        }

        public void SetDiagnosisType(string DiagTypeCode, int DiagTypeOcc)
        {
            globDataHold.SetDiagnosisType(DiagTypeCode, DiagTypeOcc);
        }

        /// <summary>
        /// Reads through a holder method, whereas zzGetDiagnosisTypes below indexes the holder's
        /// collection directly.
        /// </summary>
        public string zzGetDiagnosisCode(int DiagOcc)
        {
            return globDataHold.GetSingleDiagnosisCodes(DiagOcc);
        }

        public string zzGetDiagnosisTypes(int DiagTypeOcc)
        {
            // Indexes GetDiagnosisTypes directly with the caller's occurrence, so the valid range
            // is whatever that collection holds.
            return globDataHold.GetDiagnosisTypes[DiagTypeOcc];
        }

        public void SetInterventionCode(string IntervCode, int IntervOcc)
        {
            globDataHold.SetInvterventionCode(IntervCode, IntervOcc);
        }

        public void SetInterventionExtCode(string IntervExtCode, int IntervExtOcc)
        {
            globDataHold.SetInterventionExtCode(IntervExtCode, IntervExtOcc);
        }

        public void SetInterventionLocCode(string IntervLocCode, int IntervLocOcc)
        {
            globDataHold.SetInterventionLocCode(IntervLocCode, IntervLocOcc);
        }

        public void SetInterventionStatusCode(string IntervStatusCode, int IntervStatusOcc)
        {
            globDataHold.SetInterventionStatusCode(IntervStatusCode, IntervStatusOcc);
        }

        public void SetInterventionOOHCode(string IntervOOHCode, int IntervOOHOcc)
        {
            globDataHold.SetInterventionOOHCode(IntervOOHCode, IntervOOHOcc);
        }

        public void SetInterventionAnestCode(string IntervAnestCode, int IntervAnestOcc)
        {
            globDataHold.SetInterventionAnestCode(IntervAnestCode, IntervAnestOcc);
        }

        public void zzSetInterventionEpisode(string IntervEpisode, int IntervEpisodeOcc)
        {
            globDataHold.SetInterventionEpisode(IntervEpisode, IntervEpisodeOcc);
        }

        public void SetInterventionDate(string IntervDate, int IntervDateOcc)
        {
            globDataHold.SetInterventionDate(IntervDate, IntervDateOcc);
        }

        /// <summary>
        /// Stored only; it takes effect at the next CalculateCMG, CalculateCACS or
        /// zzPopulateTestDate call.
        /// </summary>
        public void SetServerName(string value)
        {
            this.serverName = value;
        }

        public void SetDatabaseName(string value)
        {
            this.databaseName = value;
        }

        public void SetProgramCode(string value)
        {
            globDataHold.ProgramCode = value;
        }

        public void SetModeOfVisit(string value)
        {
            globDataHold.ModeOfVisit = value;
        }

        public void SetAmbulatoryCareType(string value)
        {
            globDataHold.AmbulatoryCareType = value;
        }

        public void SetPreDeliveryDays(string value)
        {
            globDataHold.PreDeleveryDays = value;
        }

        public void SetLevelCode(string value)
        {
            globDataHold.LevelCode = value;
        }

        public void SetEDVisitIndicator(string value)
        {
            globDataHold.EDVisitIndicator = value;
        }

        public void SetProvince(string value)
        {
            globDataHold.Province = value;
        }

        public void SetSCUNumber(string SCUNumber, int SCUOccurrence)
        {
            globDataHold.SetSCUNumber(SCUNumber, SCUOccurrence);
        }

        /// <summary>
        /// Re-initializes dc1 with the current names and builds a fresh MainDataAccess over dc1 and
        /// the shared holder. The CMG calculator then runs against that holder and writes its
        /// results into it. The return value is CalculationsFailed, so true means the calculation
        /// failed; results are read afterwards through the Get methods.
        /// </summary>
        public bool CalculateCMG()
        {
            dc1.DCInitialize(this.databaseName, this.serverName);
            DataAccess.MainDataAccess dataAccess = new DataAccess.MainDataAccess(dc1, globDataHold);

            MainCMGCalculator mainCMGClass = new MainCMGCalculator();

            mainCMGClass.MainCalculator(dataAccess, globDataHold);

            return globDataHold.CalculationsFailed;
        }

        /// <summary>
        /// Same sequence as CalculateCMG, but it runs MainCACSCalculator; its results land in the
        /// same holder and are read through the CACS getters.
        /// </summary>
        public bool CalculateCACS()
        {
            dc1.DCInitialize(this.databaseName, this.serverName);
            DataAccess.MainDataAccess dataAccess = new DataAccess.MainDataAccess(dc1, globDataHold);

            MainCACSCalculator mainCMGClass = new MainCACSCalculator();

            mainCMGClass.MainCalculator(dataAccess, globDataHold);

            return globDataHold.CalculationsFailed;
        }

        public string GetCMGValue()
        {
            return globDataHold.CMGValue;
        }

        public string GetCMGReturnCode()
        {
            return globDataHold.CMGReturnCode;
        }

        public string GetELOS()
        {
            return globDataHold.ELOS;
        }

        public string GetDPG()
        {
            return globDataHold.DPG;
        }

        public string GetTRIM()
        {
            return globDataHold.TRIM;
        }

        public string GetDPGRIW()
        {
            return globDataHold.DPGRIW;
        }

        public string GetDPGRIWReturn()
        { 
            return globDataHold.DPGRIWReturn;
        }

        public string GetMCCValue()
        {
            return globDataHold.MCCValue;
        }

        public string GetRIWValue()
        {
            return globDataHold.RIWValue;
        }

        public string GetRIWDollarValue()
        {
            return globDataHold.RIWDollarValue;
        }

        /// <summary>
        /// Returns the same holder value as GetIntervEventCount.
        /// </summary>
        public string GetIEVCode()
        {
            return globDataHold.IntervEventCntCode;
        }

        public string GetIEVReturn()
        {
            // Reads the holder member named SetIntervEventReturnCodeValue, despite this method's
            // Get name.
            return globDataHold.SetIntervEventReturnCodeValue;
        }

        public string GetOOHReturn()
        {
            return globDataHold.OOHReturnCode;
        }

        public string GetOOHCountCode()
        {
            return globDataHold.OOHCount;
        }

        public string GetOOHPTCA()
        {
            return globDataHold.OOHPTCAFlag;
        }

        public string GetOOHCardiac()
        {
            return globDataHold.OOHCardiacCathFlag;
        }

        public string GetOOHPacemaker()
        {
            return globDataHold.OOHPacemakerImplantFlag;
        }

        public string GetGrouperError()
        {
            return globDataHold.CalculationError;
        }

        public string GetCMGDescription()
        {
            return globDataHold.CMGDescription;
        }

        public string GetDPGDescription()
        {
            return globDataHold.DPGDescription;
        }

        public string GetFlaggedIntervReturn()
        {
            return globDataHold.FlaggedIntervReturn;
        }

        /// <summary>
        /// Same value as GetIEVCode.
        /// </summary>
        public string GetIntervEventCount()
        {
            return globDataHold.IntervEventCntCode; 
        }

        public string GetInterventionSeqUsed()
        {
            return globDataHold.InterventionSeqUsed;
        }

        public string GetInterventionUsed()
        {
            return globDataHold.InterventionUsed;
        }

        public string GetInterventionUsed_CIHI()
        {
            return globDataHold.InterventionUsed_CIHI;
        }

        public string GetInterventionEpisode()
        {
            return globDataHold.IntervEpisodeSeqUsed;
        }

        public string GetInterventionAttributeStatus()
        {
            return globDataHold.InterventionAttributeStatus;
        }

        public string GetInterventionAttributeLocation()
        {
            return globDataHold.InterventionAttributeLocation;
        }

        public string GetInterventionAttributeExtent()
        {
            return globDataHold.InterventionAttributeExtent;
        }

        public string GetFlaggedIntervCountCode()
        {
            return globDataHold.FlaggedIntervCountCode;
        }

        public string GetFlaggedInterventionStatusCode()
        {
            return globDataHold.FlaggedIntervStatusCode;
        }

        public string GetMedicalCMG()
        {
            return globDataHold.MedicalCMG;
        }

        public string GetInpatientTypicalRIW()
        {
            return globDataHold.InpatientTypicalRIW;
        }

        public string GetIP_RI_Level()
        {
            return globDataHold.IP_RI_Level;
        }

        public string GetIP_RIW_ATypical_Code()
        {
            return globDataHold.IP_RIW_ATypical_Code;
        }

        public string GetAgeCategoryCode()
        {
            return globDataHold.AgeCategoryCode;
        }

        public string GetComorbidity_Level()
        {
            return globDataHold.Comorbidity_Level;
        }

        public string GetACWValue()
        {
            return globDataHold.ACWValue;
        }

        public string GetMACValue()
        {
            return globDataHold.MACValue;
        }

        public string GetCACSValue()
        {
            return globDataHold.CACSValue;
        }

        public string GetCACSDescription()
        {
            return globDataHold.CACSDescription;
        }

        public string GetCACSAgeCategory()
        {
            return globDataHold.CACSAgeCategory;
        }

        public string GetCACSAnaesthetic()
        {
            return globDataHold.CACSAnaesthetic;
        }

        public string GetMIT_Total_Count()
        {
            return globDataHold.CACSMIT_Total_Count;
        }

        public string GetCACSPartitionCode()
        {
            return globDataHold.CACSPartitionCode;
        }

        public string GetCACSInterventionUsed()
        {
            return globDataHold.CACSInterventionUsed;
        }

        public string GetCACSInterventionUsed_CIHI()
        {
            return globDataHold.CACSInterventionUsed_CIHI;
        }

        /// <summary>
        /// The getters from here to GetCACSInterventionExtentionUsed_CIHI return the holder's
        /// CACSIntervAttribute status, location and extent values respectively.
        /// </summary>
        public string GetCACSInterventionStatueUsed_CIHI()
        {
            return globDataHold.CACSIntervAttributeStatus;
        }

        public string GetCACSInterventionLocationUsed_CIHI()
        {
            return globDataHold.CACSIntervAttributeLocation;
        }

        public string GetCACSInterventionExtentionUsed_CIHI()
        {
            return globDataHold.CACSIntervAttributeExtent;
        }

        /// <summary>
        /// Returns "" in place of a null or empty category at that index, so a COM caller always
        /// receives a string.
        /// </summary>
        public string GetMIT_Category(int value)
        {
            if (string.IsNullOrEmpty(globDataHold.CACSMIT_Category[value]))
            {
                return "";
            }
            else
            {
                return globDataHold.CACSMIT_Category[value];
            }
        }

        public string GetMIT_Category_Count(int value)
        {
            // The element is converted with ToString before the emptiness test, so the check and
            // the returned value both use its text form.
            if (string.IsNullOrEmpty(globDataHold.CACSMIT_Category_Count[value].ToString()))
            {
                return "";
            }
            else
            {
                return globDataHold.CACSMIT_Category_Count[value].ToString();
            }
        }

        /// <summary>
        /// Returns the holder's PROV_CACS_RIW value.
        /// </summary>
        public string GetCACS_HBAM()
        {
            return globDataHold.PROV_CACS_RIW;
        }

        public string GetCACS_BaseRIW()
        {
            return globDataHold.CACSBaseRIW;
        }


        public string GetMCCPartition()
        {
            return globDataHold.MCCPartitionCode;
        }

        public string GetCMG_AverageAcuteLOS()
        {
            return globDataHold.CMG_AverageAcuteLOS;
        }

        public string GetCMG_10th_Percentile()
        {
            return globDataHold.CMG_10th_Percentile;
        }

        public string GetCMG_25th_Percentile()
        {
            return globDataHold.CMG_25th_Percentile;
        }

        public string GetCMG_50th_Percentile()
        {
            return globDataHold.CMG_50th_Percentile;
        }

        /// <summary>
        /// This value and the one from GetInpatientRITotalFactor are converted to text here, since
        /// the COM interface returns strings.
        /// </summary>
        public string GetComorbidityTotalFactor()
        {
            return globDataHold.Comorbidity_Total_Factor.ToString();
        }

        public string GetInpatientRITotalFactor()
        {
            return globDataHold.IP_RI_Total_Factor.ToString();
        }

        public string GetFI_CardioversionFlag()
        {
            return globDataHold.FI_CARDIOVERSION_FLAG;
        }

        public string GetFI_CellSaverFlag()
        {
            return globDataHold.FI_CELL_SAVER_FLAG;
        }

        public string GetFI_ChemotherapyFlag()
        {
            return globDataHold.FI_CHEMOTHERAPY_FLAG;
        }

        public string GetFI_DialysisFlag()
        {
            return globDataHold.FI_DIALYSIS_FLAG;
        }

        public string GetFI_HeartResuscitationFlag()
        {
            return globDataHold.FI_HEART_RESUSCITATION_FLAG;
        }

        public string GetFI_MechanicalVentGreat96Hours()
        {
            return globDataHold.FI_MECH_VENTILATION_GE96_FLAG;
        }

        public string GetFI_MechanicalVentLess96Hours()
        {
            return globDataHold.FI_MECH_VENTILATION_LT96_FLAG;
        }

        public string GetFI_FeedingTubeFlag()
        {
            return globDataHold.FI_FEEDING_TUBE_FLAG;
        }

        public string GetFI_ParacentesisFlag()
        {
            return globDataHold.FI_PARACENTESIS_FLAG;
        }

        public string GetFI_ParenteralNutritionFlag()
        {
            return globDataHold.FI_PARENTERAL_NUTRITION_FLAG;
        }

        public string GetFI_PleurocentesisFlag()
        {
            return globDataHold.FI_PLEUROCENTESIS_FLAG;
        }

        public string GetFI_RadiotherapyFlag()
        {
            return globDataHold.FI_RADIOTHERAPY_FLAG;
        }

        public string GetFI_TracheostomyFlag()
        {
            return globDataHold.FI_TRACHEOSTOMY_FLAG;
        }

        public string GetFI_VascularAccessDdeviceFlag()
        {
            return globDataHold.FI_VASCULAR_ACCESS_DEVICE_FLAG;
        }

        public string GetFI_BIOPSY_Flag()
        {
            return globDataHold.FI_BIOPSY_FLAG;
        }

        public string GetFI_ENDOSCOPY_Flag()
        {
            return globDataHold.FI_ENDOSCOPY_FLAG;
        }

        public string GetFI_ECMO_FLAG()
        {
            return globDataHold.FI_ECMO_FLAG;
        }

        public void SetMISCode(string value)
        {
            globDataHold.MISCode = value;
        }

        /// <summary>
        /// Returns the holder's MOH_Weight value.
        /// </summary>
        public string GetPAC10()
        {
            return globDataHold.MOH_Weight;
        }

        public string GetHIG_Code()
        {
            return globDataHold.HIG_Code;
        }

        public string GetHIG_Weight()
        {
            return globDataHold.HIG_Weight;
        }

        public string GetHIG_PERDIEM_FACTOR()
        {
            return globDataHold.HIG_PERDIEM_FACTOR;
        }

        public string GetHIG_SCU_Flag()
        {
            return globDataHold.HIG_SCU_Flag;
        }

        public string GetHIG_Palliative_Care_Flag()
        {
            return globDataHold.HIG_Palliative_Care_Flag;
        }

        public string GetHIG_HomeCare_Flag()
        {
            return globDataHold.HIG_HomeCare_Flag;
        }

        public string GetHIG_Maternal_Age_Flag()
        {
            return globDataHold.HIG_Maternal_Age_Flag;
        }

        public string GetHIG_OOH_Flag()
        {
            return globDataHold.HIG_OOH_Flag;
        }

        public string GetHIG_FI_Total_Count()
        {
            return globDataHold.HIG_FI_Total_Count;
        }

        public string GetHIG_Age_Category_Code()
        {
            return globDataHold.HIG_Age_Category;
        }

        public string GetHIG_Atypical_Code()
        {
            return globDataHold.HIG_Atypical_Code;
        }

        public string GetHIG_LongStay_Trim_Days()
        {
            return globDataHold.HIG_LongStay_Trim_Days;
        }

        public string GetHIG_ShortStay_Trim_Days()
        {
            return globDataHold.HIG_ShortStay_Trim_Days;
        }

        public string GetHIG_ELOS()
        {
            return globDataHold.HIG_ELOS;
        }

        public string GetHIG_Code_Description()
        {
            return globDataHold.HIG_Code_Description;
        }

        /// <summary>
        /// Like SetCACSONPermission and SetIs30, this sets a flag on the holder. It has to be set
        /// before a Calculate call for that call's holder to carry it.
        /// </summary>
        public void SetHIGPermission(bool value)
        {
            globDataHold.UseHIG = value;
        }

        public void SetCACSONPermission(bool value)
        {
            globDataHold.UseCACSON = value;
        }

        public void SetIs30(bool value)
        {
            globDataHold.Is30 = value;
        }

        /// <summary>
        /// Whether the grouper tables are read on the server (the profile's choice, sent by the
        /// module groupers). The tables are always read through serverName/databaseName here.
        /// </summary>
        public void SetGrouperDataOnServer(bool value)
        {
            grouperDataOnServer = value;
        }

        public void SetTransferToType(string value)
        {
            globDataHold.TransferToType = value;
        }

        public void SetTransferFromType(string value)
        {
            globDataHold.TransferFromType = value;
        }

        /// <summary>
        /// The ED setters below forward each value and its occurrence to the holder unchanged, like
        /// the other occurrence-indexed setters.
        /// </summary>
        public void SetEDDischargeDiagnosisCode(string diagCode, int diagOcc)
        {
            globDataHold.SetEDDischargeDiagnosisCode(diagCode, diagOcc);
        }

        public void SetEDInterventionPickList(string interventionPickList, int pickListOcc)
        {
            globDataHold.SetEDInterventionPickList(interventionPickList, pickListOcc);
        }

        public void SetEDInvestigativeTechnology(string investigativeTechnology, int investOcc)
        {
            globDataHold.SetEDInvestigativeTechnology(investigativeTechnology, investOcc);
        }

        public void SetEDNumberInvestigativeTechnology(string investigativeTechnology, int investOcc)
        {
            globDataHold.SetEDNumberInvestigativeTechnology(investigativeTechnology, investOcc);
        }

        public void SetEDInterventionValueSet(string interventionValue, int intervOcc)
        {
            globDataHold.SetEDInterventionValueSet(interventionValue, intervOcc);
        }

        public string GetHL_CMG()
        {
            return globDataHold.HL_CMG;
        }

        public string GetCMGCareLevel()
        {
            return globDataHold.CMGCareLevel;
        }

        public string GetCMGProviderService()
        {
            return globDataHold.CMGProviderService;
        }

        public string GetCMGProviderServiceGroup()
        {
            return globDataHold.CMGProviderServiceGroup;
        }

        public string GetCACSReturnCode()
        {
            return globDataHold.CACSRetrunCode;
        }

        public string GetCMGTransplantFlag()
        {
            return globDataHold.CMGTransplantFlag;
        }

        /// <summary>
        /// Stored as text on the holder, in the same way as the other scalar inputs, before a
        /// Calculate call.
        /// </summary>
        public void SetCostPerRIW(string value)
        {
            globDataHold.CostPerRIW = value;
        }
    }
}
