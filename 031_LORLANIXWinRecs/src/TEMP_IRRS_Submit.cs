/*
 * Builds a FHIR QuestionnaireResponse as indented JSON text for one assessment record and shows it
 * in the form's text box. The assessment button's handler loads every section of the record from
 * SQL Server into dsA with one batch of SELECT statements. It then derives the assessment,
 * discharge and tracking types from the first result table and calls CreateAssessmentSubmit, which
 * walks sections A to S. The section builders read dsA by table and column position, leave out
 * unanswered questions and empty groups, and return text ending in a comma that the caller trims.
 * dsA and the type properties must be set before any builder runs.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;

namespace LORLANIX.WinRecs
{
    public partial class TEMP_IRRS_Submit : Form
    {

        #region Constants

        /// <summary>
        /// Assessment type values, compared against AssessmentType. SetAssessmentType parses that
        /// property from the lookup code in column 1 of table 0. A code that is not one of these
        /// integers parses to 0 or another unmatched number and matches none of them. Such a record
        /// is then treated like a non-first, non-tracking assessment: the AT_TRACK checks let
        /// questions through and the AT_FIRST checks hold them back.
        /// </summary>
        private const int AT_FIRST = 1;
        private const int AT_ROUTINE = 2;
        private const int AT_RETURN = 3;
        private const int AT_CHANGE = 4;
        private const int AT_DISCH = 5;
        /// <summary>
        /// A value of AT_TRACK suppresses A2, A9, the A10 group, A11, the whole of section C, D1,
        /// D2 and section S in the builders below; every other section is built as for any other
        /// type.
        /// </summary>
        private const int AT_TRACK = 6;

        /// <summary>
        /// Discharge type values that SetDischargeType assigns from the code in column 2 of table
        /// 0. "RG" gives DT_REGULAR, "RT" gives DT_RETURN, "FR" gives DT_FIRST, and anything else,
        /// including a null or empty code, leaves DT_NA. DT_FIRST opens the same section B
        /// questions as AT_FIRST except B3, and DT_REGULAR hides the A10 group and A11.
        /// </summary>
        private const int DT_NA = 0;
        private const int DT_FIRST = 1;
        private const int DT_REGULAR = 2;
        private const int DT_RETURN = 3;

        /// <summary>
        /// Tracking type values that SetTrackingType assigns from the code in column 3 of table 0,
        /// using the same three code strings as the discharge type.
        /// </summary>
        private const int TT_NA = 0;
        private const int TT_FIRST = 1;
        private const int TT_REGULAR = 2;
        private const int TT_RETURN = 3;

        /// <summary>
        /// Result-table index and column positions for section A. The TBL_ values follow the order
        /// of the SELECT statements in CommandTextAssess, so TBL_A is the first result set. Each
        /// column constant is the zero-based position in that statement's select list: A8 = 1 is
        /// the [A8] lookup code, DType = 2 the [DT] code and TType = 3 the [TT] code. Adding,
        /// removing or reordering a selected column or a statement shifts these numbers, and the
        /// builders pass the same table numbers as literals, so both must move together.
        /// </summary>
        private const int TBL_A = 0;
        private const int A2b = 0;
        private const int A8 = 1;
        /// <summary>
        /// SetDischargeType and SetTrackingType read positions 2 and 3 as literals rather than
        /// through DType and TType, so a change here must be repeated there.
        /// </summary>
        private const int DType = 2;
        private const int TType = 3;
        private const int A9 = 4;
        private const int A10 = 5;
        private const int A10a = 6;
        private const int A11 = 7;

        /// <summary>
        /// Section B, result set 1. The numbers are dense positions in CommandTextB's select list,
        /// not question numbers: there are no B2, B4 or B6 columns, so B5c sits at position 4 and
        /// B10 at 13.
        /// </summary>
        private const int TBL_B = 1;
        private const int B1 = 0;
        private const int B3a = 1;
        private const int B3b = 2;
        private const int B3c = 3;
        private const int B5c = 4;
        private const int B7 = 5;
        private const int B8a = 6;
        private const int B8b = 7;
        private const int B8c = 8;
        private const int B8d = 9;
        private const int B8e = 10;
        private const int B8f = 11;
        private const int B9 = 12;
        private const int B10 = 13;

        /// <summary>
        /// Section C, result set 2: ten lookup codes, C1 through C5, at positions 0 to 9 of
        /// CommandTextC's select list.
        /// </summary>
        private const int TBL_C = 2;
        private const int C1 = 0;
        private const int C2a = 1;
        private const int C2b = 2;
        private const int C2c = 3;
        private const int C2d = 4;
        private const int C3a = 5;
        private const int C3b = 6;
        private const int C3c = 7;
        private const int C4 = 8;
        private const int C5 = 9;

        /// <summary>
        /// Section D, result set 3: six lookup codes in CommandTextD's order, with the D3 and D4
        /// pairs at positions 2 to 5.
        /// </summary>
        private const int TBL_D = 3;
        private const int D1 = 0;
        private const int D2 = 1;
        private const int D3a = 2;
        private const int D3b = 3;
        private const int D4a = 4;
        private const int D4b = 5;

        /// <summary>
        /// Section E, result set 4: twenty lookup codes. E1a to E1k take positions 0 to 10, so E2a
        /// starts at 11 and E3a at 14.
        /// </summary>
        private const int TBL_E = 4;
        private const int E1a = 0;
        private const int E1b = 1;
        private const int E1c = 2;
        private const int E1d = 3;
        private const int E1e = 4;
        private const int E1f = 5;
        private const int E1g = 6;
        private const int E1h = 7;
        private const int E1i = 8;
        private const int E1j = 9;
        private const int E1k = 10;
        private const int E2a = 11;
        private const int E2b = 12;
        private const int E2c = 13;
        private const int E3a = 14;
        private const int E3b = 15;
        private const int E3c = 16;
        private const int E3d = 17;
        private const int E3e = 18;
        private const int E3f = 19;

        /// <summary>
        /// Section F, result set 5: nineteen lookup codes. F4 at position 15 stands alone between
        /// the F3 group and the F5 group and is emitted directly by GetElementsF.
        /// </summary>
        private const int TBL_F = 5;
        private const int F1a = 0;
        private const int F1b = 1;
        private const int F1c = 2;
        private const int F2a = 3;
        private const int F2b = 4;
        private const int F2c = 5;
        private const int F2d = 6;
        private const int F2e = 7;
        private const int F2f = 8;
        private const int F2g = 9;
        private const int F3a = 10;
        private const int F3b = 11;
        private const int F3c = 12;
        private const int F3d = 13;
        private const int F3e = 14;
        private const int F4 = 15;
        private const int F5a = 16;
        private const int F5b = 17;
        private const int F5c = 18;

        /// <summary>
        /// Section G, result set 6: nineteen lookup codes. G5 at position 18 is the only G column
        /// not wrapped in a sub-group.
        /// </summary>
        private const int TBL_G = 6;
        private const int G1a = 0;
        private const int G1b = 1;
        private const int G1c = 2;
        private const int G1d = 3;
        private const int G1e = 4;
        private const int G1f = 5;
        private const int G1g = 6;
        private const int G1h = 7;
        private const int G1i = 8;
        private const int G1j = 9;
        private const int G2a = 10;
        private const int G2b = 11;
        private const int G2c = 12;
        private const int G2d = 13;
        private const int G3a = 14;
        private const int G3b = 15;
        private const int G4a = 16;
        private const int G4b = 17;
        private const int G5 = 18;

        /// <summary>
        /// Section H, result set 7: four lookup codes, each emitted directly as an item of section
        /// H.
        /// </summary>
        private const int TBL_H = 7;
        private const int H1 = 0;
        private const int H2 = 1;
        private const int H3 = 2;
        private const int H4 = 3;

        /// <summary>
        /// Section I, result set 8: the twenty-one I1 codes, I1a to I1u, at positions 0 to 20.
        /// </summary>
        private const int TBL_I = 8;
        private const int I1a = 0;
        private const int I1b = 1;
        private const int I1c = 2;
        private const int I1d = 3;
        private const int I1e = 4;
        private const int I1f = 5;
        private const int I1g = 6;
        private const int I1h = 7;
        private const int I1i = 8;
        private const int I1j = 9;
        private const int I1k = 10;
        private const int I1l = 11;
        private const int I1m = 12;
        private const int I1n = 13;
        private const int I1o = 14;
        private const int I1p = 15;
        private const int I1q = 16;
        private const int I1r = 17;
        private const int I1s = 18;
        private const int I1t = 19;
        private const int I1u = 20;

        /// <summary>
        /// Diagnosis rows, result set 9, which can hold several rows per record. I2b and I2c are
        /// positions 0 and 1, the columns that CommandTextI_dg aliases [I2aa] and [I2ab]. The
        /// builder emits them under the link ids "I2b" and "I2c", so the alias names never reach
        /// the output.
        /// </summary>
        private const int TBL_I_dg = 9;
        private const int I2b = 0;
        private const int I2c = 1;

        /// <summary>
        /// Section J, result set 10: thirty-seven lookup codes. J3, J4 and J7 stand alone, and the
        /// rest fall into the groups J1 (3), J2 (21), J5 (5), J6 (3) and J8 (2).
        /// </summary>
        private const int TBL_J = 10;
        private const int J1a = 0;
        private const int J1b = 1;
        private const int J1c = 2;
        private const int J2a = 3;
        private const int J2b = 4;
        private const int J2c = 5;
        private const int J2d = 6;
        private const int J2e = 7;
        private const int J2f = 8;
        private const int J2g = 9;
        private const int J2h = 10;
        private const int J2i = 11;
        private const int J2j = 12;
        private const int J2k = 13;
        private const int J2l = 14;
        private const int J2m = 15;
        private const int J2n = 16;
        private const int J2o = 17;
        private const int J2p = 18;
        private const int J2q = 19;
        private const int J2r = 20;
        private const int J2s = 21;
        private const int J2t = 22;
        private const int J2u = 23;
        private const int J3 = 24;
        private const int J4 = 25;
        private const int J5a = 26;
        private const int J5b = 27;
        private const int J5c = 28;
        private const int J5d = 29;
        private const int J5e = 30;
        private const int J6a = 31;
        private const int J6b = 32;
        private const int J6c = 33;
        private const int J7 = 34;
        private const int J8a = 35;
        private const int J8b = 36;

        /// <summary>
        /// Section K, result set 11. K1a and K1b at positions 0 and 1 are stored numbers rather
        /// than lookup codes, and positions 2 to 15 hold the fourteen K2 to K5 codes.
        /// </summary>
        private const int TBL_K = 11;
        private const int K1a = 0;
        private const int K1b = 1;
        private const int K2a = 2;
        private const int K2b = 3;
        private const int K2c = 4;
        private const int K2d = 5;
        private const int K2e = 6;
        private const int K2f = 7;
        private const int K3 = 8;
        private const int K4 = 9;
        private const int K5a = 10;
        private const int K5b = 11;
        private const int K5c = 12;
        private const int K5d = 13;
        private const int K5e = 14;
        private const int K5f = 15;

        /// <summary>
        /// Section L, result set 12: seven lookup codes emitted directly.
        /// </summary>
        private const int TBL_L = 12;
        private const int L1 = 0;
        private const int L2 = 1;
        private const int L3 = 2;
        private const int L4 = 3;
        private const int L5 = 4;
        private const int L6 = 5;
        private const int L7 = 6;

        /// <summary>
        /// Section M, result set 13: M1 at 0, the sixteen M2 codes at 1 to 16, then M3 at 17.
        /// </summary>
        private const int TBL_M = 13;
        private const int M1 = 0;
        private const int M2a = 1;
        private const int M2b = 2;
        private const int M2c = 3;
        private const int M2d = 4;
        private const int M2e = 5;
        private const int M2f = 6;
        private const int M2g = 7;
        private const int M2h = 8;
        private const int M2i = 9;
        private const int M2j = 10;
        private const int M2k = 11;
        private const int M2l = 12;
        private const int M2m = 13;
        private const int M2n = 14;
        private const int M2o = 15;
        private const int M2p = 16;
        private const int M3 = 17;

        /// <summary>
        /// Medication rows, result set 14, which can hold several rows per record. N1b1 and N1g1
        /// are stored columns, and the four positions between them are lookup codes.
        /// </summary>
        private const int TBL_N_md = 14;
        private const int N1b1 = 0;
        private const int N1c1 = 1;
        private const int N1d1 = 2;
        private const int N1e1 = 3;
        private const int N1f1 = 4;
        private const int N1g1 = 5;

        /// <summary>
        /// Section N, result set 15, placed after the medication rows. N3 and N4 are stored columns
        /// written as integers, and the other ten positions are lookup codes.
        /// </summary>
        private const int TBL_N = 15;
        private const int N2 = 0;
        private const int N3 = 1;
        private const int N4 = 2;
        private const int N5 = 3;
        private const int N6 = 4;
        private const int N7a = 5;
        private const int N7b = 6;
        private const int N7c = 7;
        private const int N7d = 8;
        private const int N8 = 9;
        private const int N9 = 10;
        private const int N10 = 11;

        /// <summary>
        /// Section O, result set 16. O1 and O2 are lookup codes at positions 0 to 21, O3aa to O6 at
        /// positions 22 to 46 are stored columns written as integers, and O7a to O7c at 47 to 49
        /// are lookup codes again.
        /// </summary>
        private const int TBL_O = 16;
        private const int O1a = 0;
        private const int O1b = 1;
        private const int O1c = 2;
        private const int O1d = 3;
        private const int O1e = 4;
        private const int O1f = 5;
        private const int O1g = 6;
        private const int O1h = 7;
        private const int O2a = 8;
        private const int O2b = 9;
        private const int O2c = 10;
        private const int O2d = 11;
        private const int O2e = 12;
        private const int O2f = 13;
        private const int O2g = 14;
        private const int O2h = 15;
        private const int O2i = 16;
        private const int O2j = 17;
        private const int O2k = 18;
        private const int O2l = 19;
        private const int O2m = 20;
        private const int O2n = 21;
        private const int O3aa = 22;
        private const int O3ab = 23;
        private const int O3ac = 24;
        private const int O3ba = 25;
        private const int O3bb = 26;
        private const int O3bc = 27;
        private const int O3ca = 28;
        private const int O3cb = 29;
        private const int O3cc = 30;
        private const int O3da = 31;
        private const int O3db = 32;
        private const int O3dc = 33;
        private const int O3ea = 34;
        private const int O3eb = 35;
        private const int O3ec = 36;
        private const int O3fa = 37;
        private const int O3fb = 38;
        private const int O3fc = 39;
        private const int O3ga = 40;
        private const int O3gb = 41;
        private const int O3gc = 42;
        private const int O4a = 43;
        private const int O4b = 44;
        private const int O5 = 45;
        private const int O6 = 46;
        private const int O7a = 47;
        private const int O7b = 48;
        private const int O7c = 49;

        /// <summary>
        /// Section P, result set 17: four lookup codes forming the P1 and P2 pairs.
        /// </summary>
        private const int TBL_P = 17;
        private const int P1a = 0;
        private const int P1b = 1;
        private const int P2a = 2;
        private const int P2b = 3;

        /// <summary>
        /// Section Q, result set 18: the Q1a to Q1c group and the single Q2.
        /// </summary>
        private const int TBL_Q = 18;
        private const int Q1a = 0;
        private const int Q1b = 1;
        private const int Q1c = 2;
        private const int Q2 = 3;

        /// <summary>
        /// Section R, result set 19: four lookup codes starting at R2; the query selects no R1
        /// column.
        /// </summary>
        private const int TBL_R = 19;
        private const int R2 = 0;
        private const int R3 = 1;
        private const int R4 = 2;
        private const int R5 = 3;

        /// <summary>
        /// Section S, result set 20, the last statement in the batch: the stored S2 column, emitted
        /// as a date.
        /// </summary>
        private const int TBL_S = 20;
        private const int S2 = 0;

        #endregion

        #region Constructors

        /// <summary>
        /// Builds the connection string before InitializeComponent. It uses the data source ".",
        /// the local default SQL Server instance, a fixed catalog and SQL login credentials. It
        /// also enables multiple active result sets and trusts the server certificate. Every later
        /// query opens a fresh connection from this string.
        /// </summary>
        public TEMP_IRRS_Submit()
        {
            string dataSource = ".";
            string dbName = "WR3_Test";
            ConnectionString = $@"Data Source={dataSource};Initial Catalog={dbName};Persist Security Info=True;User ID=LORLANIXMain;Password=<password>;MultipleActiveResultSets=True;TrustServerCertificate=True;Connection Timeout=30";
            InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Set by SetAssessmentType from table 0 after a load, and compared against the AT_
        /// constants by the section builders. It is 0 when the code is missing or not an integer.
        /// </summary>
        private int AssessmentType { get; set; }

        /// <summary>
        /// Set by SetDischargeType to one of the DT_ values. The builders for the A10 group, A11
        /// and section B read it.
        /// </summary>
        private int DischargeType { get; set; }

        /// <summary>
        /// Set by SetTrackingType to one of the TT_ values from column 3 of table 0.
        /// </summary>
        private int TrackingType { get; set; }

        #endregion

        #region Properties (database)

        /// <summary>
        /// Set once in the constructor and read by CreateConnection on every call.
        /// </summary>
        private string ConnectionString { get; set; }

        #endregion

        #region Properties (datasets)

        DataSet dsP { get; set; }

        DataSet dsE { get; set; }

        /// <summary>
        /// Holds the twenty-one result tables of the last successful LoadAssessmentData call, in
        /// TBL_ order. It is null while a load runs, after a load that throws, and after a call
        /// with record id 0. The section builders and the Set*Type methods index it directly, so
        /// they may only run after a load that returned true.
        /// </summary>
        DataSet dsA { get; set; }

        #endregion

        #region Connection

        /// <summary>
        /// Returns a connection that is already open. The caller owns it and must dispose it, as
        /// LoadAssessmentData does with a using block. If the server cannot be reached within the
        /// connection timeout, Open throws and the exception reaches the caller.
        /// </summary>
        private SqlConnection CreateConnection()
        {
            SqlConnection sqlConnection = new SqlConnection(ConnectionString);
            sqlConnection.Open();
            return sqlConnection;
        }

        #endregion

        #region Command (NA)

        private SqlCommand CommandA(SqlConnection sqlConnection, long recordID)
        {
            SqlParameter recordID_param = new SqlParameter();
            recordID_param.ParameterName = $"@recordID";
            // BigInt matches the long record id, so ids beyond the int range pass through
            // unchanged.
            recordID_param.SqlDbType = SqlDbType.BigInt;
            recordID_param.Value = recordID;
            SqlCommand sqlCommand = new SqlCommand(CommandTextAssess(), sqlConnection);
            sqlCommand.CommandType = CommandType.Text;
            sqlCommand.Parameters.Add(recordID_param);
            return sqlCommand;
        }

        #endregion

        #region Command (Assessment)

        private string CommandTextAssess()
        {
            StringBuilder sb = new StringBuilder();

            // Tables [0-4]
            sb.Append(CommandTextA());  // VH_Record, IRRS_SecA
            sb.Append(CommandTextB());  // IRRS_SecB
            sb.Append(CommandTextC());  // IRRS_SecC
            sb.Append(CommandTextD());  // IRRS_SecD
            sb.Append(CommandTextE());  // IRRS_SecE

            // Tables [5-6]
            sb.Append(CommandTextF());  // IRRS_SecF
            sb.Append(CommandTextG());  // IRRS_SecG

            // Tables [7-10]
            sb.Append(CommandTextH());  // IRRS_SecH
            sb.Append(CommandTextI());  // IRRS_SecI
            // The diagnosis rows become table 9 (TBL_I_dg), with one row per diagnosis of the
            // record.
            sb.Append(CommandTextI_dg());

            sb.Append(CommandTextJ());  // IRRS_SecJ

            // Tables [11-12]
            sb.Append(CommandTextK());  // IRRS_SecK
            sb.Append(CommandTextL());  // IRRS_SecL

            // Tables [13-16]
            sb.Append(CommandTextM());  // IRRS_SecM
            // The medication rows become table 14 (TBL_N_md); putting them before section N is
            // what makes section N table 15.
            sb.Append(CommandTextN_md());
            sb.Append(CommandTextN());  // IRRS_SecN
            sb.Append(CommandTextO());  // IRRS_SecO

            // Tables [17-18]
            sb.Append(CommandTextP());  // IRRS_SecP
            sb.Append(CommandTextQ());  // IRRS_SecQ

            // Tables [19-20]
            sb.Append(CommandTextR());  // IRRS_SecR
            sb.Append(CommandTextS());  // IRRS_SecS

            return sb.ToString();
        }

        /// <summary>
        /// Reads the record's header from VH_Record together with its section A row, and turns each
        /// lookup id into its ValidateCode through a separate LU_LookUps join. The joins are left
        /// joins from VH_Record, so a record with no IRRS_SecA row still yields one row whose
        /// section A columns are null. A record id with no VH_Record row yields an empty table 0.
        /// That empty table leaves AssessmentType at 0 and DischargeType at DT_NA, and every
        /// section A question is skipped.
        /// </summary>
        private string CommandTextA()
        {
            StringBuilder sb = new StringBuilder();
            // The select-list order fixes the positions used by the A constants: [A2b] 0, [A8] 1,
            // [DT] 2, [TT] 3, A9 4, A10 5, A10a 6, [A11] 7.
            sb.Append("select l1.ValidateCode as [A2b] ");
            sb.Append(",l2.ValidateCode as [A8] ");
            sb.Append(",l3.ValidateCode as [DT] ");
            sb.Append(",l4.ValidateCode as [TT] ");
            // A9, A10 and A10a are read as stored, with no lookup, and are emitted as a date and
            // two escaped strings.
            sb.Append(",a.A9 ");
            sb.Append(",a.A10 ");
            sb.Append(",a.A10a ");
            sb.Append(",l5.ValidateCode as [A11] ");
            sb.Append("from VH_Record r ");
            sb.Append("left join IRRS_SecA a on r.RecordID = a.RecordID ");
            sb.Append("left join LU_LookUps l1 on a.A2b = l1.RecordID ");
            // The assessment type lookup joins on VH_Record rather than on the section A row, so
            // its code is present whenever the record and its lookup exist, even without section A
            // data.
            sb.Append("left join LU_LookUps l2 on r.AssessmentType = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on a.DischAssessType = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on a.DischTrackType = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on a.A11 = l5.RecordID ");
            // AppendLine ends the statement with a semicolon and a line break, so the next
            // section's SELECT starts as a separate statement and result set in the batch.
            sb.AppendLine("where r.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section B's fourteen lookup codes, with one LU_LookUps alias per coded column.
        /// The query starts from IRRS_SecB, so a record with no section B row gives an empty table
        /// 1 and every B question is skipped. A coded column that is null, or that has no matching
        /// lookup row, yields a null code, which the builders also skip.
        /// </summary>
        private string CommandTextB()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [B1] ");
            sb.Append(",l2.ValidateCode as [B3a] ");
            sb.Append(",l3.ValidateCode as [B3b] ");
            sb.Append(",l4.ValidateCode as [B3c] ");
            sb.Append(",l5.ValidateCode as [B5c] ");
            sb.Append(",l6.ValidateCode as [B7] ");
            sb.Append(",l7.ValidateCode as [B8a] ");
            sb.Append(",l8.ValidateCode as [B8b] ");
            sb.Append(",l9.ValidateCode as [B8c] ");
            sb.Append(",l10.ValidateCode as [B8d] ");
            sb.Append(",l11.ValidateCode as [B8e] ");
            sb.Append(",l12.ValidateCode as [B8f] ");
            sb.Append(",l13.ValidateCode as [B9] ");
            sb.Append(",l14.ValidateCode as [B10] ");
            sb.Append("from IRRS_SecB b ");
            sb.Append("left join LU_LookUps l1 on b.B1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on b.B3a = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on b.B3b = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on b.B3c = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on b.B5c = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on b.B7 = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on b.B8a = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on b.B8b = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on b.B8c = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on b.B8d = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on b.B8e = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on b.B8f = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on b.B9 = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on b.B10 = l14.RecordID ");
            sb.AppendLine("where b.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section C's ten lookup codes as result table 2, in the same pattern as section
        /// B: one row or none per record, and a null code for an unanswered or unmatched column.
        /// </summary>
        private string CommandTextC()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [C1] ");
            sb.Append(",l2.ValidateCode as [C2a] ");
            sb.Append(",l3.ValidateCode as [C2b] ");
            sb.Append(",l4.ValidateCode as [C2c] ");
            sb.Append(",l5.ValidateCode as [C2d] ");
            sb.Append(",l6.ValidateCode as [C3a] ");
            sb.Append(",l7.ValidateCode as [C3b] ");
            sb.Append(",l8.ValidateCode as [C3c] ");
            sb.Append(",l9.ValidateCode as [C4] ");
            sb.Append(",l10.ValidateCode as [C5] ");
            sb.Append("from IRRS_SecC c ");
            sb.Append("left join LU_LookUps l1 on c.C1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on c.C2a = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on c.C2b = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on c.C2c = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on c.C2d = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on c.C3a = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on c.C3b = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on c.C3c = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on c.C4 = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on c.C5 = l10.RecordID ");
            sb.AppendLine("where c.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section D's six lookup codes as result table 3. Positions 2 to 5 feed the D3 and
        /// D4 groups, which are built even for tracking assessments.
        /// </summary>
        private string CommandTextD()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [D1] ");
            sb.Append(",l2.ValidateCode as [D2] ");
            sb.Append(",l3.ValidateCode as [D3a] ");
            sb.Append(",l4.ValidateCode as [D3b] ");
            sb.Append(",l5.ValidateCode as [D4a] ");
            sb.Append(",l6.ValidateCode as [D4b] ");
            sb.Append("from IRRS_SecD d ");
            sb.Append("left join LU_LookUps l1 on d.D1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on d.D2 = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on d.D3a = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on d.D3b = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on d.D4a = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on d.D4b = l6.RecordID ");
            sb.AppendLine("where d.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section E's twenty lookup codes as result table 4. The aliases l1 to l20 run in
        /// select-list order, so alias ln feeds position n - 1; for example, l12 is E2a at 11.
        /// </summary>
        private string CommandTextE()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [E1a] ");
            sb.Append(",l2.ValidateCode as [E1b] ");
            sb.Append(",l3.ValidateCode as [E1c] ");
            sb.Append(",l4.ValidateCode as [E1d] ");
            sb.Append(",l5.ValidateCode as [E1e] ");
            sb.Append(",l6.ValidateCode as [E1f] ");
            sb.Append(",l7.ValidateCode as [E1g] ");
            sb.Append(",l8.ValidateCode as [E1h] ");
            sb.Append(",l9.ValidateCode as [E1i] ");
            sb.Append(",l10.ValidateCode as [E1j] ");
            sb.Append(",l11.ValidateCode as [E1k] ");
            sb.Append(",l12.ValidateCode as [E2a] ");
            sb.Append(",l13.ValidateCode as [E2b] ");
            sb.Append(",l14.ValidateCode as [E2c] ");
            sb.Append(",l15.ValidateCode as [E3a] ");
            sb.Append(",l16.ValidateCode as [E3b] ");
            sb.Append(",l17.ValidateCode as [E3c] ");
            sb.Append(",l18.ValidateCode as [E3d] ");
            sb.Append(",l19.ValidateCode as [E3e] ");
            sb.Append(",l20.ValidateCode as [E3f] ");
            sb.Append("from IRRS_SecE e ");
            sb.Append("left join LU_LookUps l1 on e.E1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on e.E1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on e.E1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on e.E1d = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on e.E1e = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on e.E1f = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on e.E1g = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on e.E1h = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on e.E1i = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on e.E1j = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on e.E1k = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on e.E2a = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on e.E2b = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on e.E2c = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on e.E3a = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on e.E3b = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on e.E3c = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on e.E3d = l18.RecordID ");
            sb.Append("left join LU_LookUps l19 on e.E3e = l19.RecordID ");
            sb.Append("left join LU_LookUps l20 on e.E3f = l20.RecordID ");
            sb.AppendLine("where e.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section F's nineteen lookup codes as result table 5, all resolved through
        /// LU_LookUps.
        /// </summary>
        private string CommandTextF()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [F1a] ");
            sb.Append(",l2.ValidateCode as [F1b] ");
            sb.Append(",l3.ValidateCode as [F1c] ");
            sb.Append(",l4.ValidateCode as [F2a] ");
            sb.Append(",l5.ValidateCode as [F2b] ");
            sb.Append(",l6.ValidateCode as [F2c] ");
            sb.Append(",l7.ValidateCode as [F2d] ");
            sb.Append(",l8.ValidateCode as [F2e] ");
            sb.Append(",l9.ValidateCode as [F2f] ");
            sb.Append(",l10.ValidateCode as [F2g] ");
            sb.Append(",l11.ValidateCode as [F3a] ");
            sb.Append(",l12.ValidateCode as [F3b] ");
            sb.Append(",l13.ValidateCode as [F3c] ");
            sb.Append(",l14.ValidateCode as [F3d] ");
            sb.Append(",l15.ValidateCode as [F3e] ");
            sb.Append(",l16.ValidateCode as [F4] ");
            sb.Append(",l17.ValidateCode as [F5a] ");
            sb.Append(",l18.ValidateCode as [F5b] ");
            sb.Append(",l19.ValidateCode as [F5c] ");
            sb.Append("from IRRS_SecF f ");
            sb.Append("left join LU_LookUps l1 on f.F1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on f.F1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on f.F1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on f.F2a = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on f.F2b = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on f.F2c = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on f.F2d = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on f.F2e = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on f.F2f = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on f.F2g = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on f.F3a = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on f.F3b = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on f.F3c = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on f.F3d = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on f.F3e = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on f.F4 = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on f.F5a = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on f.F5b = l18.RecordID ");
            sb.Append("left join LU_LookUps l19 on f.F5c = l19.RecordID ");
            sb.AppendLine("where f.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section G's nineteen lookup codes as result table 6; alias l19 is G5 at position
        /// 18.
        /// </summary>
        private string CommandTextG()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [G1a] ");
            sb.Append(",l2.ValidateCode as [G1b] ");
            sb.Append(",l3.ValidateCode as [G1c] ");
            sb.Append(",l4.ValidateCode as [G1d] ");
            sb.Append(",l5.ValidateCode as [G1e] ");
            sb.Append(",l6.ValidateCode as [G1f] ");
            sb.Append(",l7.ValidateCode as [G1g] ");
            sb.Append(",l8.ValidateCode as [G1h] ");
            sb.Append(",l9.ValidateCode as [G1i] ");
            sb.Append(",l10.ValidateCode as [G1j] ");
            sb.Append(",l11.ValidateCode as [G2a] ");
            sb.Append(",l12.ValidateCode as [G2b] ");
            sb.Append(",l13.ValidateCode as [G2c] ");
            sb.Append(",l14.ValidateCode as [G2d] ");
            sb.Append(",l15.ValidateCode as [G3a] ");
            sb.Append(",l16.ValidateCode as [G3b] ");
            sb.Append(",l17.ValidateCode as [G4a] ");
            sb.Append(",l18.ValidateCode as [G4b] ");
            sb.Append(",l19.ValidateCode as [G5] ");
            sb.Append("from IRRS_SecG g ");
            sb.Append("left join LU_LookUps l1 on g.G1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on g.G1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on g.G1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on g.G1d = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on g.G1e = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on g.G1f = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on g.G1g = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on g.G1h = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on g.G1i = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on g.G1j = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on g.G2a = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on g.G2b = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on g.G2c = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on g.G2d = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on g.G3a = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on g.G3b = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on g.G4a = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on g.G4b = l18.RecordID ");
            sb.Append("left join LU_LookUps l19 on g.G5 = l19.RecordID ");
            sb.AppendLine("where g.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section H's four lookup codes as result table 7.
        /// </summary>
        private string CommandTextH()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [H1] ");
            sb.Append(",l2.ValidateCode as [H2] ");
            sb.Append(",l3.ValidateCode as [H3] ");
            sb.Append(",l4.ValidateCode as [H4] ");
            sb.Append("from IRRS_SecH h ");
            sb.Append("left join LU_LookUps l1 on h.H1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on h.H2 = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on h.H3 = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on h.H4 = l4.RecordID ");
            sb.AppendLine("where h.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects the twenty-one I1 lookup codes as result table 8. The diagnoses come from a
        /// separate statement because a record can have several of them.
        /// </summary>
        private string CommandTextI()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [I1a] ");
            sb.Append(",l2.ValidateCode as [I1b] ");
            sb.Append(",l3.ValidateCode as [I1c] ");
            sb.Append(",l4.ValidateCode as [I1d] ");
            sb.Append(",l5.ValidateCode as [I1e] ");
            sb.Append(",l6.ValidateCode as [I1f] ");
            sb.Append(",l7.ValidateCode as [I1g] ");
            sb.Append(",l8.ValidateCode as [I1h] ");
            sb.Append(",l9.ValidateCode as [I1i] ");
            sb.Append(",l10.ValidateCode as [I1j] ");
            sb.Append(",l11.ValidateCode as [I1k] ");
            sb.Append(",l12.ValidateCode as [I1l] ");
            sb.Append(",l13.ValidateCode as [I1m] ");
            sb.Append(",l14.ValidateCode as [I1n] ");
            sb.Append(",l15.ValidateCode as [I1o] ");
            sb.Append(",l16.ValidateCode as [I1p] ");
            sb.Append(",l17.ValidateCode as [I1q] ");
            sb.Append(",l18.ValidateCode as [I1r] ");
            sb.Append(",l19.ValidateCode as [I1s] ");
            sb.Append(",l20.ValidateCode as [I1t] ");
            sb.Append(",l21.ValidateCode as [I1u] ");
            sb.Append("from IRRS_SecI i ");
            sb.Append("left join LU_LookUps l1 on i.I1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on i.I1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on i.I1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on i.I1d = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on i.I1e = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on i.I1f = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on i.I1g = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on i.I1h = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on i.I1i = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on i.I1j = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on i.I1k = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on i.I1l = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on i.I1m = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on i.I1n = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on i.I1o = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on i.I1p = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on i.I1q = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on i.I1r = l18.RecordID ");
            sb.Append("left join LU_LookUps l19 on i.I1s = l19.RecordID ");
            sb.Append("left join LU_LookUps l20 on i.I1t = l20.RecordID ");
            sb.Append("left join LU_LookUps l21 on i.I1u = l21.RecordID ");
            sb.AppendLine("where i.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects every diagnosis row of the record as table 9. The first column is a lookup code,
        /// and the second is the ValidateCode from ICD_Diagnosis10 rather than from LU_LookUps.
        /// This table can hold any number of rows, and GetElementI2 loops over all of them in the
        /// order the server returns them, since the statement has no ORDER BY.
        /// </summary>
        private string CommandTextI_dg()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [I2aa] ");
            sb.Append(",d.ValidateCode as [I2ab] ");
            sb.Append("from IRRS_SecI_Diagnosis i ");
            sb.Append("left join LU_LookUps l1 on i.I2aa = l1.RecordID ");
            sb.Append("left join ICD_Diagnosis10 d on i.I2ab = d.RecordID ");
            sb.AppendLine("where i.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section J's thirty-seven lookup codes as result table 10. Alias l25 is J3 at
        /// position 24 and l35 is J7 at position 34, matching the constants.
        /// </summary>
        private string CommandTextJ()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [J1a] ");
            sb.Append(",l2.ValidateCode as [J1b] ");
            sb.Append(",l3.ValidateCode as [J1c] ");
            sb.Append(",l4.ValidateCode as [J2a] ");
            sb.Append(",l5.ValidateCode as [J2b] ");
            sb.Append(",l6.ValidateCode as [J2c] ");
            sb.Append(",l7.ValidateCode as [J2d] ");
            sb.Append(",l8.ValidateCode as [J2e] ");
            sb.Append(",l9.ValidateCode as [J2f] ");
            sb.Append(",l10.ValidateCode as [J2g] ");
            sb.Append(",l11.ValidateCode as [J2h] ");
            sb.Append(",l12.ValidateCode as [J2i] ");
            sb.Append(",l13.ValidateCode as [J2j] ");
            sb.Append(",l14.ValidateCode as [J2k] ");
            sb.Append(",l15.ValidateCode as [J2l] ");
            sb.Append(",l16.ValidateCode as [J2m] ");
            sb.Append(",l17.ValidateCode as [J2n] ");
            sb.Append(",l18.ValidateCode as [J2o] ");
            sb.Append(",l19.ValidateCode as [J2p] ");
            sb.Append(",l20.ValidateCode as [J2q] ");
            sb.Append(",l21.ValidateCode as [J2r] ");
            sb.Append(",l22.ValidateCode as [J2s] ");
            sb.Append(",l23.ValidateCode as [J2t] ");
            sb.Append(",l24.ValidateCode as [J2u] ");
            sb.Append(",l25.ValidateCode as [J3] ");
            sb.Append(",l26.ValidateCode as [J4] ");
            sb.Append(",l27.ValidateCode as [J5a] ");
            sb.Append(",l28.ValidateCode as [J5b] ");
            sb.Append(",l29.ValidateCode as [J5c] ");
            sb.Append(",l30.ValidateCode as [J5d] ");
            sb.Append(",l31.ValidateCode as [J5e] ");
            sb.Append(",l32.ValidateCode as [J6a] ");
            sb.Append(",l33.ValidateCode as [J6b] ");
            sb.Append(",l34.ValidateCode as [J6c] ");
            sb.Append(",l35.ValidateCode as [J7] ");
            sb.Append(",l36.ValidateCode as [J8a] ");
            sb.Append(",l37.ValidateCode as [J8b] ");
            sb.Append("from IRRS_SecJ j ");
            sb.Append("left join LU_LookUps l1 on j.J1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on j.J1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on j.J1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on j.J2a = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on j.J2b = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on j.J2c = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on j.J2d = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on j.J2e = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on j.J2f = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on j.J2g = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on j.J2h = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on j.J2i = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on j.J2j = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on j.J2k = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on j.J2l = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on j.J2m = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on j.J2n = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on j.J2o = l18.RecordID ");
            sb.Append("left join LU_LookUps l19 on j.J2p = l19.RecordID ");
            sb.Append("left join LU_LookUps l20 on j.J2q = l20.RecordID ");
            sb.Append("left join LU_LookUps l21 on j.J2r = l21.RecordID ");
            sb.Append("left join LU_LookUps l22 on j.J2s = l22.RecordID ");
            sb.Append("left join LU_LookUps l23 on j.J2t = l23.RecordID ");
            sb.Append("left join LU_LookUps l24 on j.J2u = l24.RecordID ");
            sb.Append("left join LU_LookUps l25 on j.J3 = l25.RecordID ");
            sb.Append("left join LU_LookUps l26 on j.J4 = l26.RecordID ");
            sb.Append("left join LU_LookUps l27 on j.J5a = l27.RecordID ");
            sb.Append("left join LU_LookUps l28 on j.J5b = l28.RecordID ");
            sb.Append("left join LU_LookUps l29 on j.J5c = l29.RecordID ");
            sb.Append("left join LU_LookUps l30 on j.J5d = l30.RecordID ");
            sb.Append("left join LU_LookUps l31 on j.J5e = l31.RecordID ");
            sb.Append("left join LU_LookUps l32 on j.J6a = l32.RecordID ");
            sb.Append("left join LU_LookUps l33 on j.J6b = l33.RecordID ");
            sb.Append("left join LU_LookUps l34 on j.J6c = l34.RecordID ");
            sb.Append("left join LU_LookUps l35 on j.J7 = l35.RecordID ");
            sb.Append("left join LU_LookUps l36 on j.J8a = l36.RecordID ");
            sb.Append("left join LU_LookUps l37 on j.J8b = l37.RecordID ");
            sb.AppendLine("where j.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section K as result table 11. K1a and K1b come straight from the row, and the
        /// other fourteen columns are lookup codes. The first two appends have no trailing space,
        /// so the text reads "select k.K1a,k.K1b,l1.ValidateCode ...", which still parses because
        /// commas separate the names.
        /// </summary>
        private string CommandTextK()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select k.K1a");
            sb.Append(",k.K1b");
            sb.Append(",l1.ValidateCode as [K2a] ");
            sb.Append(",l2.ValidateCode as [K2b] ");
            sb.Append(",l3.ValidateCode as [K2c] ");
            sb.Append(",l4.ValidateCode as [K2d] ");
            sb.Append(",l5.ValidateCode as [K2e] ");
            sb.Append(",l6.ValidateCode as [K2f] ");
            sb.Append(",l7.ValidateCode as [K3] ");
            sb.Append(",l8.ValidateCode as [K4] ");
            sb.Append(",l9.ValidateCode as [K5a] ");
            sb.Append(",l10.ValidateCode as [K5b] ");
            sb.Append(",l11.ValidateCode as [K5c] ");
            sb.Append(",l12.ValidateCode as [K5d] ");
            sb.Append(",l13.ValidateCode as [K5e] ");
            sb.Append(",l14.ValidateCode as [K5f] ");
            sb.Append("from IRRS_SecK k ");
            sb.Append("left join LU_LookUps l1 on k.K2a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on k.K2b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on k.K2c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on k.K2d = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on k.K2e = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on k.K2f = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on k.K3 = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on k.K4 = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on k.K5a = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on k.K5b = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on k.K5c = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on k.K5d = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on k.K5e = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on k.K5f = l14.RecordID ");
            sb.AppendLine("where k.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section L's seven lookup codes as result table 12. The table alias l and the
        /// lookup aliases l1 to l7 are distinct names, so the joins stay unambiguous.
        /// </summary>
        private string CommandTextL()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [L1] ");
            sb.Append(",l2.ValidateCode as [L2] ");
            sb.Append(",l3.ValidateCode as [L3] ");
            sb.Append(",l4.ValidateCode as [L4] ");
            sb.Append(",l5.ValidateCode as [L5] ");
            sb.Append(",l6.ValidateCode as [L6] ");
            sb.Append(",l7.ValidateCode as [L7] ");
            sb.Append("from IRRS_SecL l ");
            sb.Append("left join LU_LookUps l1 on l.L1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on l.L2 = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on l.L3 = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on l.L4 = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on l.L5 = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on l.L6 = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on l.L7 = l7.RecordID ");
            sb.AppendLine("where l.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section M's eighteen lookup codes as result table 13, in the order M1, M2a to
        /// M2p, M3.
        /// </summary>
        private string CommandTextM()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [M1] ");
            sb.Append(",l2.ValidateCode as [M2a] ");
            sb.Append(",l3.ValidateCode as [M2b] ");
            sb.Append(",l4.ValidateCode as [M2c] ");
            sb.Append(",l5.ValidateCode as [M2d] ");
            sb.Append(",l6.ValidateCode as [M2e] ");
            sb.Append(",l7.ValidateCode as [M2f] ");
            sb.Append(",l8.ValidateCode as [M2g] ");
            sb.Append(",l9.ValidateCode as [M2h] ");
            sb.Append(",l10.ValidateCode as [M2i] ");
            sb.Append(",l11.ValidateCode as [M2j] ");
            sb.Append(",l12.ValidateCode as [M2k] ");
            sb.Append(",l13.ValidateCode as [M2l] ");
            sb.Append(",l14.ValidateCode as [M2m] ");
            sb.Append(",l15.ValidateCode as [M2n] ");
            sb.Append(",l16.ValidateCode as [M2o] ");
            sb.Append(",l17.ValidateCode as [M2p] ");
            sb.Append(",l18.ValidateCode as [M3] ");
            sb.Append("from IRRS_SecM m ");
            sb.Append("left join LU_LookUps l1 on m.M1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on m.M2a = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on m.M2b = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on m.M2c = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on m.M2d = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on m.M2e = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on m.M2f = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on m.M2g = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on m.M2h = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on m.M2i = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on m.M2j = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on m.M2k = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on m.M2l = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on m.M2m = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on m.M2n = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on m.M2o = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on m.M2p = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on m.M3 = l18.RecordID ");
            sb.AppendLine("where m.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects every medication row of the record as table 14: N1b1 and N1g1 as stored, and the
        /// other four as lookup codes. Like the diagnosis table it can return several rows, and
        /// GetElementN1 turns each of them into one N1 item.
        /// </summary>
        private string CommandTextN_md()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select N1b1 ");
            sb.Append(",l1.ValidateCode as [N1c1] ");
            sb.Append(",l2.ValidateCode as [N1d1] ");
            sb.Append(",l3.ValidateCode as [N1e1] ");
            sb.Append(",l4.ValidateCode as [N1f1] ");
            sb.Append(",n.N1g1 ");
            sb.Append("from IRRS_SecN_Medication n ");
            sb.Append("left join LU_LookUps l1 on n.N1c1 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on n.N1d1 = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on n.N1e1 = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on n.N1f1 = l4.RecordID ");
            sb.AppendLine("where n.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section N as result table 15: N3 and N4 as stored, and the other ten columns as
        /// lookup codes. This keeps N2 at position 0 and N5 at position 3.
        /// </summary>
        private string CommandTextN()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [N2] ");
            sb.Append(",n.N3");
            sb.Append(",n.N4 ");
            sb.Append(",l2.ValidateCode as [N5] ");
            sb.Append(",l3.ValidateCode as [N6] ");
            sb.Append(",l4.ValidateCode as [N7a] ");
            sb.Append(",l5.ValidateCode as [N7b] ");
            sb.Append(",l6.ValidateCode as [N7c] ");
            sb.Append(",l7.ValidateCode as [N7d] ");
            sb.Append(",l8.ValidateCode as [N8] ");
            sb.Append(",l9.ValidateCode as [N9] ");
            sb.Append(",l10.ValidateCode as [N10] ");
            sb.Append("from IRRS_SecN n ");
            sb.Append("left join LU_LookUps l1 on n.N2 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on n.N5 = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on n.N6 = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on n.N7a = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on n.N7b = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on n.N7c = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on n.N7d = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on n.N8 = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on n.N9 = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on n.N10 = l10.RecordID ");
            sb.AppendLine("where n.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section O as result table 16: twenty-two O1 and O2 lookup codes, then
        /// twenty-five stored O3 to O6 columns, then three O7 lookup codes through the aliases l23
        /// to l25. GetElementO3, GetElementO4 and GetElementsO write the stored columns as integer
        /// answers.
        /// </summary>
        private string CommandTextO()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [O1a] ");
            sb.Append(",l2.ValidateCode as [O1b] ");
            sb.Append(",l3.ValidateCode as [O1c] ");
            sb.Append(",l4.ValidateCode as [O1d] ");
            sb.Append(",l5.ValidateCode as [O1e] ");
            sb.Append(",l6.ValidateCode as [O1f] ");
            sb.Append(",l7.ValidateCode as [O1g] ");
            sb.Append(",l8.ValidateCode as [O1h] ");
            sb.Append(",l9.ValidateCode as [O2a] ");
            sb.Append(",l10.ValidateCode as [O2b] ");
            sb.Append(",l11.ValidateCode as [O2c] ");
            sb.Append(",l12.ValidateCode as [O2d] ");
            sb.Append(",l13.ValidateCode as [O2e] ");
            sb.Append(",l14.ValidateCode as [O2f] ");
            sb.Append(",l15.ValidateCode as [O2g] ");
            sb.Append(",l16.ValidateCode as [O2h] ");
            sb.Append(",l17.ValidateCode as [O2i] ");
            sb.Append(",l18.ValidateCode as [O2j] ");
            sb.Append(",l19.ValidateCode as [O2k] ");
            sb.Append(",l20.ValidateCode as [O2l] ");
            sb.Append(",l21.ValidateCode as [O2m] ");
            sb.Append(",l22.ValidateCode as [O2n] ");
            sb.Append(",o.O3aa ");
            sb.Append(",o.O3ab ");
            sb.Append(",o.O3ac ");
            sb.Append(",o.O3ba ");
            sb.Append(",o.O3bb ");
            sb.Append(",o.O3bc ");
            sb.Append(",o.O3ca ");
            sb.Append(",o.O3cb ");
            sb.Append(",o.O3cc ");
            sb.Append(",o.O3da ");
            sb.Append(",o.O3db ");
            sb.Append(",o.O3dc ");
            sb.Append(",o.O3ea ");
            sb.Append(",o.O3eb ");
            sb.Append(",o.O3ec ");
            sb.Append(",o.O3fa ");
            sb.Append(",o.O3fb ");
            sb.Append(",o.O3fc ");
            sb.Append(",o.O3ga ");
            sb.Append(",o.O3gb ");
            sb.Append(",o.O3gc ");
            sb.Append(",o.O4a ");
            sb.Append(",o.O4b ");
            sb.Append(",o.O5 ");
            sb.Append(",o.O6 ");
            sb.Append(",l23.ValidateCode as [O7a] ");
            sb.Append(",l24.ValidateCode as [O7b] ");
            sb.Append(",l25.ValidateCode as [O7c] ");
            sb.Append("from IRRS_SecO o ");
            sb.Append("left join LU_LookUps l1 on o.O1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on o.O1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on o.O1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on o.O1d = l4.RecordID ");
            sb.Append("left join LU_LookUps l5 on o.O1e = l5.RecordID ");
            sb.Append("left join LU_LookUps l6 on o.O1f = l6.RecordID ");
            sb.Append("left join LU_LookUps l7 on o.O1g = l7.RecordID ");
            sb.Append("left join LU_LookUps l8 on o.O1h = l8.RecordID ");
            sb.Append("left join LU_LookUps l9 on o.O2a = l9.RecordID ");
            sb.Append("left join LU_LookUps l10 on o.O2b = l10.RecordID ");
            sb.Append("left join LU_LookUps l11 on o.O2c = l11.RecordID ");
            sb.Append("left join LU_LookUps l12 on o.O2d = l12.RecordID ");
            sb.Append("left join LU_LookUps l13 on o.O2e = l13.RecordID ");
            sb.Append("left join LU_LookUps l14 on o.O2f = l14.RecordID ");
            sb.Append("left join LU_LookUps l15 on o.O2g = l15.RecordID ");
            sb.Append("left join LU_LookUps l16 on o.O2h = l16.RecordID ");
            sb.Append("left join LU_LookUps l17 on o.O2i = l17.RecordID ");
            sb.Append("left join LU_LookUps l18 on o.O2j = l18.RecordID ");
            sb.Append("left join LU_LookUps l19 on o.O2k = l19.RecordID ");
            sb.Append("left join LU_LookUps l20 on o.O2l = l20.RecordID ");
            sb.Append("left join LU_LookUps l21 on o.O2m = l21.RecordID ");
            sb.Append("left join LU_LookUps l22 on o.O2n = l22.RecordID ");
            sb.Append("left join LU_LookUps l23 on o.O7a = l23.RecordID ");
            sb.Append("left join LU_LookUps l24 on o.O7b = l24.RecordID ");
            sb.Append("left join LU_LookUps l25 on o.O7c = l25.RecordID ");
            sb.AppendLine("where o.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section P's four lookup codes as result table 17.
        /// </summary>
        private string CommandTextP()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [P1a] ");
            sb.Append(",l2.ValidateCode as [P1b] ");
            sb.Append(",l3.ValidateCode as [P2a] ");
            sb.Append(",l4.ValidateCode as [P2b] ");
            sb.Append("from IRRS_SecP p ");
            sb.Append("left join LU_LookUps l1 on p.P1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on p.P1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on p.P2a = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on p.P2b = l4.RecordID ");
            sb.AppendLine("where p.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section Q's four lookup codes as result table 18.
        /// </summary>
        private string CommandTextQ()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [Q1a] ");
            sb.Append(",l2.ValidateCode as [Q1b] ");
            sb.Append(",l3.ValidateCode as [Q1c] ");
            sb.Append(",l4.ValidateCode as [Q2] ");
            sb.Append("from IRRS_SecQ q ");
            sb.Append("left join LU_LookUps l1 on q.Q1a = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on q.Q1b = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on q.Q1c = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on q.Q2 = l4.RecordID ");
            sb.AppendLine("where q.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects section R's four lookup codes as result table 19. The alias r repeats the one
        /// CommandTextA gives VH_Record, which is harmless because each statement has its own alias
        /// scope.
        /// </summary>
        private string CommandTextR()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select l1.ValidateCode as [R2] ");
            sb.Append(",l2.ValidateCode as [R3] ");
            sb.Append(",l3.ValidateCode as [R4] ");
            sb.Append(",l4.ValidateCode as [R5] ");
            sb.Append("from IRRS_SecR r ");
            sb.Append("left join LU_LookUps l1 on r.R2 = l1.RecordID ");
            sb.Append("left join LU_LookUps l2 on r.R3 = l2.RecordID ");
            sb.Append("left join LU_LookUps l3 on r.R4 = l3.RecordID ");
            sb.Append("left join LU_LookUps l4 on r.R5 = l4.RecordID ");
            sb.AppendLine("where r.RecordID = @recordID; ");
            return sb.ToString();
        }

        /// <summary>
        /// Selects the stored S2 column as the last result table, 20, with no lookup join.
        /// </summary>
        private string CommandTextS()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("select s.S2 ");
            sb.Append("from IRRS_SecS s ");
            sb.AppendLine("where s.RecordID = @recordID; ");
            return sb.ToString();
        }

        #endregion

        #region Load Data

        /// <summary>
        /// Runs the whole batch for one record and stores the resulting DataSet in dsA, one
        /// DataTable per SELECT in statement order. dsA is cleared first and assigned only after
        /// Fill succeeds, so a query error leaves it null and the exception propagates to the
        /// caller. A record id of 0 returns false without touching the database. Any other id
        /// returns true, even for a record that does not exist, in which case the tables are
        /// present but empty.
        /// </summary>
        private bool LoadAssessmentData(long recordID)
        {
            dsA = null;
            if (recordID == 0)
                return false;

            // Filling a local set keeps dsA null until every result set has been read.
            DataSet dsX = new DataSet();
            // The using blocks dispose the adapter, the command and the connection in reverse
            // order once Fill returns or throws. The filled DataSet does not need the connection
            // afterwards.
            using (SqlConnection sqlConnection = CreateConnection())
            {
                using (SqlCommand sqlCommand = CommandA(sqlConnection, recordID))
                {
                    using (SqlDataAdapter sqlDataAdapter = new SqlDataAdapter(sqlCommand))
                    {
                        // Fill adds one table per result set of the batch, named Table, Table1,
                        // Table2 and so on. The builders therefore reach them by index rather than
                        // by name.
                        sqlDataAdapter.Fill(dsX);
                    }
                }
            }
            dsA = dsX;
            return true;
        }

        #endregion

        #region Create Assessment Submit

        /// <summary>
        /// Assembles the QuestionnaireResponse text for the loaded record at indent tab. With
        /// bundle true, the members are wrapped in a "resource" object, the form used inside a
        /// bundle entry; with bundle false the resource stands alone. The method relies on dsA and
        /// the three type properties having been set. A section builder returns an empty string
        /// when its section has no answers, so the item list never holds empty placeholders.
        /// </summary>
        private string CreateAssessmentSubmit(bool bundle, int tab)
        {
            string ws = WhiteSpace(tab);
            // With tab 0 and bundle false, ws is empty and ws1 and ws2 are two spaces, so the
            // top-level members sit at 2 and the section objects at 4. With bundle true, the body
            // moves two spaces deeper: the members sit at 4 and the sections at 6.
            string ws1 = WhiteSpace(tab + 2);
            string ws2 = ws1;
            int ws_i;
            int ws_k; 
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            // In bundle mode the resource members are written inside an extra object opened here
            // and closed after the item list.
            if (bundle)
            {
                sb.Append(ws1);
                sb.AppendLine("\"resource\" : {");
                ws2 = WhiteSpace(tab + 4);
                ws_i = tab + 4;
                ws_k = tab + 6;
            }
            else
            {
                ws_i = tab + 2;
                ws_k = tab + 4;
            }
            // The header members come from fixed text; the subject and context references do not
            // depend on the loaded record.
            sb.Append(GetElementResourceA(ws_i));
            sb.Append(ws2);
            sb.AppendLine("\"status\" : \"completed\",");
            sb.Append(GetElementPatientIDA(ws_i));
            sb.Append(GetElementEncounterIDA(ws_i));
            sb.Append(ws2);
            sb.AppendLine("\"item\" : [");
            // Sections are appended in questionnaire order A to S; a section that returns an empty
            // string adds nothing.
            sb.Append(GetElementsA(ws_k));
            sb.Append(GetElementsB(ws_k));
            sb.Append(GetElementsC(ws_k));
            sb.Append(GetElementsD(ws_k));
            sb.Append(GetElementsE(ws_k));
            sb.Append(GetElementsF(ws_k));
            sb.Append(GetElementsG(ws_k));
            sb.Append(GetElementsH(ws_k));
            sb.Append(GetElementsI(ws_k));
            sb.Append(GetElementsJ(ws_k));
            sb.Append(GetElementsK(ws_k));
            sb.Append(GetElementsL(ws_k));
            sb.Append(GetElementsM(ws_k));
            sb.Append(GetElementsN(ws_k));
            sb.Append(GetElementsO(ws_k));
            sb.Append(GetElementsP(ws_k));
            sb.Append(GetElementsQ(ws_k));
            sb.Append(GetElementsR(ws_k));
            sb.Append(GetElementsS(ws_k));
            // Drops the comma after the last section object. Each non-empty section ends with "},"
            // plus the two-character line break that AppendLine writes on Windows, so Length - 3
            // is that comma. The same Remove step recurs in every group builder below.
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws2);
            sb.AppendLine("]");
            if (bundle)
            {
                sb.Append(ws1);
                sb.AppendLine("},");
            }
            sb.Append(ws);
            sb.AppendLine("}");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the resourceType member and the questionnaire reference at indent tab. Each
        /// member ends in a comma so the caller can follow it with more members.
        /// </summary>
        private string GetElementResourceA(int tab)
        {
            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("\"resourceType\" : \"QuestionnaireResponse\",");
            sb.Append(ws);
            sb.AppendLine("\"questionnaire\" : {");
            sb.Append(ws1);
            sb.AppendLine("\"reference\" : \"Questionnaire/irrs-ltcf\"");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the subject member with a fixed urn:uuid reference that the loaded record does
        /// not influence. The trailing comma lets the context member follow.
        /// </summary>
        private string GetElementPatientIDA(int tab)
        {
            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("\"subject\" : {");
            sb.Append(ws1);
            sb.AppendLine("\"reference\" : \"urn:uuid:9a5fb58a-1ba6-474c-9187-4f1b79b6099c\"");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Writes the context member with a fixed urn:uuid reference; it is placed between subject
        /// and the item list.
        /// </summary>
        private string GetElementEncounterIDA(int tab)
        {
            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("\"context\" : {");
            sb.Append(ws1);
            sb.AppendLine("\"reference\" : \"urn:uuid:8d307857-bbd5-464d-b689-0ff478d05dd5\"");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Single-row form of the code writer: it reads row 0 of the given table.
        /// </summary>
        private string GetElementValueCode(int tab, int table, int column, string linkID)
        {
            return GetElementValueCode(tab, table, column, 0, linkID);
        }

        /// <summary>
        /// Builds one answered question as an item object with a single valueCoding answer. It
        /// returns an empty string when the table has no rows or the cell's text is blank. DBNull
        /// converts to an empty string through ToString, so a null lookup code from a left join
        /// drops the question, and so does a cell holding only spaces. The result ends in "}," and
        /// a line break, ready for the parent's Remove step.
        /// </summary>
        private string GetElementValueCode(int tab, int table, int column, int occ, string linkID)
        {
            // An empty table means the section row does not exist. occ is not range-checked here,
            // so callers must pass a row index below Rows.Count.
            if (dsA.Tables[table].Rows.Count == 0)
                return "";
            string code = dsA.Tables[table].Rows[occ][column].ToString();
            // The blank test uses Trim, but the untrimmed text is what gets written.
            if (code.Trim().Length == 0)
                return "";

            // Indents step by two. With tab 8 the braces sit at 8, linkId and answer at 10, the
            // answer object at 12, valueCoding at 14 and code at 16.
            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            string ws2 = WhiteSpace(tab + 4);
            string ws3 = WhiteSpace(tab + 6);
            string ws4 = WhiteSpace(tab + 8);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.Append("\"linkId\" : \"");
            sb.Append(linkID);
            sb.AppendLine("\",");
            sb.Append(ws1);
            sb.AppendLine("\"answer\" : [");
            sb.Append(ws2);
            sb.AppendLine("{");
            sb.Append(ws3);
            sb.AppendLine("\"valueCoding\" : {");
            sb.Append(ws4);
            sb.Append("\"code\" : \"");
            sb.Append(code);
            sb.AppendLine("\"");
            sb.Append(ws3);
            sb.AppendLine("}");
            sb.Append(ws2);
            sb.AppendLine("}");
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Single-row form of the date writer: it reads row 0.
        /// </summary>
        private string GetElementValueDate(int tab, int table, int column, string linkID)
        {
            return GetElementValueDate(tab, table, column, 0, linkID);
        }

        /// <summary>
        /// Writes a quoted valueDate answer from the cell's ToString text, with the same skip rules
        /// as the code writer: no rows, or a blank cell, returns an empty string. The text is not
        /// reformatted, so the output holds whatever string the column value produces.
        /// </summary>
        private string GetElementValueDate(int tab, int table, int column, int occ, string linkID)
        {
            if (dsA.Tables[table].Rows.Count == 0)
                return "";
            string value = dsA.Tables[table].Rows[occ][column].ToString();
            if (value.Trim().Length == 0)
                return "";

            // One indent level fewer than the code writer, because the value sits directly in the
            // answer object rather than inside a valueCoding object.
            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            string ws2 = WhiteSpace(tab + 4);
            string ws3 = WhiteSpace(tab + 6);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.Append("\"linkId\" : \"");
            sb.Append(linkID);
            sb.AppendLine("\",");
            sb.Append(ws1);
            sb.AppendLine("\"answer\" : [");
            sb.Append(ws2);
            sb.AppendLine("{");
            sb.Append(ws3);
            sb.Append("\"valueDate\" : \"");
            sb.Append(value);
            sb.AppendLine("\"");
            sb.Append(ws2);
            sb.AppendLine("}");
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Single-row form of the string writer: it reads row 0.
        /// </summary>
        private string GetElementValueString(int tab, int table, int column, string linkID)
        {
            return GetElementValueString(tab, table, column, 0, linkID);
        }

        /// <summary>
        /// A valueString answer quotes the column text, with backslashes, quotes, tabs and line
        /// breaks escaped.
        /// </summary>
        private string GetElementValueString(int tab, int table, int column, int occ, string linkID)
        {
            if (dsA.Tables[table].Rows.Count == 0)
                return "";
            string value = dsA.Tables[table].Rows[occ][column].ToString();
            if (value.Trim().Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            string ws2 = WhiteSpace(tab + 4);
            string ws3 = WhiteSpace(tab + 6);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.Append("\"linkId\" : \"");
            sb.Append(linkID);
            sb.AppendLine("\",");
            sb.Append(ws1);
            sb.AppendLine("\"answer\" : [");
            sb.Append(ws2);
            sb.AppendLine("{");
            sb.Append(ws3);
            sb.Append("\"valueString\" : \"");
            // Order matters here. Replacing backslashes first turns the input C:\x into C:\\x and
            // a quote into \". With quotes replaced first, that \" would then become \\" and end
            // the JSON string early.
            sb.Append(value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t"));
            sb.AppendLine("\"");
            sb.Append(ws2);
            sb.AppendLine("}");
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Single-row form of the integer writer: it reads row 0.
        /// </summary>
        private string GetElementValueInteger(int tab, int table, int column, string linkID)
        {
            return GetElementValueInteger(tab, table, column, 0, linkID);
        }

        /// <summary>
        /// Writes a valueInteger answer with the cell text unquoted, under the same skip rules. No
        /// parsing is done, so the number appears exactly as the column value's ToString renders
        /// it. K1a, N3, N4 and the O3 to O6 columns go through here.
        /// </summary>
        private string GetElementValueInteger(int tab, int table, int column, int occ, string linkID)
        {
            if (dsA.Tables[table].Rows.Count == 0)
                return "";
            string value = dsA.Tables[table].Rows[occ][column].ToString();
            if (value.Trim().Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            string ws2 = WhiteSpace(tab + 4);
            string ws3 = WhiteSpace(tab + 6);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.Append("\"linkId\" : \"");
            sb.Append(linkID);
            sb.AppendLine("\",");
            sb.Append(ws1);
            sb.AppendLine("\"answer\" : [");
            sb.Append(ws2);
            sb.AppendLine("{");
            sb.Append(ws3);
            sb.Append("\"valueInteger\" : ");
            sb.AppendLine(value);
            sb.Append(ws2);
            sb.AppendLine("}");
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Single-row form of the decimal writer: it reads row 0.
        /// </summary>
        private string GetElementValueDecimal(int tab, int table, int column, string linkID)
        {
            return GetElementValueDecimal(tab, table, column, 0, linkID);
        }

        /// <summary>
        /// Writes a valueDecimal answer with the cell text unquoted, under the same skip rules; K1b
        /// is the only caller.
        /// </summary>
        private string GetElementValueDecimal(int tab, int table, int column, int occ, string linkID)
        {
            if (dsA.Tables[table].Rows.Count == 0)
                return "";
            string value = dsA.Tables[table].Rows[occ][column].ToString();
            if (value.Trim().Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            string ws2 = WhiteSpace(tab + 4);
            string ws3 = WhiteSpace(tab + 6);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.Append("\"linkId\" : \"");
            sb.Append(linkID);
            sb.AppendLine("\",");
            sb.Append(ws1);
            sb.AppendLine("\"answer\" : [");
            sb.Append(ws2);
            sb.AppendLine("{");
            sb.Append(ws3);
            sb.Append("\"valueDecimal\" : ");
            sb.AppendLine(value);
            sb.Append(ws2);
            sb.AppendLine("}");
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section A from table 0 at indent tab, with its questions at tab + 4. A8 is always
        /// attempted, and A9 is left out for tracking assessments. A2 and the A10 group apply their
        /// own type checks, and A11 is left out for tracking assessments and regular discharges. If
        /// none of them produces text, the whole section is omitted.
        /// </summary>
        private string GetElementsA(int tab)
        {
            // GetElementA2 and GetElementA10 wrap their answers in group items of their own, so
            // they take the child indent and place their answers a further four spaces in.
            string elementA2 = GetElementA2(tab + 4);
            string elementA8 = GetElementValueCode(tab + 4, 0, A8, "A8");

            string elementA9 = "";
            if (AssessmentType != AT_TRACK)
            {
                elementA9 = GetElementValueDate(tab + 4, 0, A9, "A9");
            }

            string elementA10 = GetElementA10(tab + 4);

            // discharge
            string elementA11 = "";
            // Example: AssessmentType 5 with the discharge code "FR" includes A11. The same type
            // with "RG" omits it, and so does any tracking assessment.
            if (AssessmentType != AT_TRACK && DischargeType != DT_REGULAR)
            {
                elementA11 = GetElementValueCode(tab + 4, 0, A11, "A11");
            }

            // check if empty
            if (elementA2.Length == 0 && elementA8.Length == 0 && elementA9.Length == 0 && elementA10.Length == 0 && elementA11.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"A\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementA2);
            sb.Append(elementA8);
            sb.Append(elementA9);
            sb.Append(elementA10);
            sb.Append(elementA11);
            // Removes the comma after whichever child was appended last, whether that is A8, A9,
            // the A10 group or A11.
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Wraps the A2b code in an A2 group. It returns an empty string for tracking assessments,
        /// or when A2b is blank, so no empty group is written. Column 0 is A2b's position.
        /// </summary>
        private string GetElementA2(int tab)
        {
            if (AssessmentType == AT_TRACK)
                return "";
            string elementA2b = GetElementValueCode(tab + 4, 0, 0, "A2b");
            if (elementA2b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"A2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementA2b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the group with linkId "A10g" from the A10 and A10a text columns, written as
        /// escaped strings. It is skipped for tracking assessments and regular discharges, and
        /// omitted when both strings are blank.
        /// </summary>
        private string GetElementA10(int tab)
        {
            if (AssessmentType == AT_TRACK || DischargeType == DT_REGULAR)
                return "";
            string elementA10 = GetElementValueString(tab + 4, 0, A10, "A10");
            string elementA10a = GetElementValueString(tab + 4, 0, A10a, "A10a");
            if (elementA10.Length == 0 && elementA10a.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"A10g\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementA10);
            sb.Append(elementA10a);
            // With only A10 answered, this removes A10's comma; with both answered it removes
            // A10a's, leaving A10's in place between them.
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section B from table 1. B1, B9 and B10 are included only for a first assessment
        /// or a first-type discharge, B3 only for a first assessment, and B5 and B8 under the
        /// first-or-discharge rule inside their own builders. B7 is always attempted.
        /// </summary>
        private string GetElementsB(int tab)
        {
            // admission or discharge
            string elementB1 = "";
            // Example: AssessmentType 2 with DischargeType DT_FIRST still includes B1, because
            // either condition is enough; AssessmentType 2 with DT_NA does not.
            if (AssessmentType == AT_FIRST || DischargeType == DT_FIRST)
            {
                elementB1 = GetElementValueCode(tab + 4, 1, B1, "B1");
            }

            string elementB3 = GetElementB3(tab + 4);
            string elementB5 = GetElementB5(tab + 4);

            string elementB7 = GetElementValueCode(tab + 4, 1, B7, "B7");
            string elementB8 = GetElementB8(tab + 4);

            // discharge
            string elementB9 = "";
            if (AssessmentType == AT_FIRST || DischargeType == DT_FIRST)
            {
                elementB9 = GetElementValueCode(tab + 4, 1, B9, "B9");
            }

            // admission or discharge
            string elementB10 = "";
            if (AssessmentType == AT_FIRST || DischargeType == DT_FIRST)
            {
                elementB10 = GetElementValueCode(tab + 4, 1, B10, "B10");
            }

            // check if empty
            if (elementB1.Length == 0 && elementB3.Length == 0 && elementB5.Length == 0 && elementB7.Length == 0 && elementB8.Length == 0 && elementB9.Length == 0 && elementB10.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"B\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementB1);
            sb.Append(elementB3);
            sb.Append(elementB5);
            sb.Append(elementB7);
            sb.Append(elementB8);
            sb.Append(elementB9);
            sb.Append(elementB10);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the B3 group from B3a to B3c, only for a first assessment. A first-type discharge
        /// alone does not qualify here, unlike B5 and B8.
        /// </summary>
        private string GetElementB3(int tab)
        {
            if (AssessmentType != AT_FIRST)
                return "";
            string elementB3a = GetElementValueCode(tab + 4, 1, B3a, "B3a");
            string elementB3b = GetElementValueCode(tab + 4, 1, B3b, "B3b");
            string elementB3c = GetElementValueCode(tab + 4, 1, B3c, "B3c");
            if (elementB3a.Length == 0 && elementB3b.Length == 0 && elementB3c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"B3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementB3a);
            sb.Append(elementB3b);
            sb.Append(elementB3c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Wraps the B5c code in a B5 group for a first assessment or a first-type discharge. It
        /// returns an empty string otherwise, or when B5c is blank.
        /// </summary>
        private string GetElementB5(int tab)
        {
            // Both conditions must fail for this early return, so meeting either one is enough to
            // continue.
            if (AssessmentType != AT_FIRST && DischargeType != DT_FIRST)
                return "";
            string elementB5c = GetElementValueCode(tab + 4, 1, B5c, "B5c");
            if (elementB5c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"B5\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementB5c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the B8 group from the six codes B8a to B8f under the same first-or-discharge
        /// rule. It is dropped only when all six are blank.
        /// </summary>
        private string GetElementB8(int tab)
        {
            if (AssessmentType != AT_FIRST && DischargeType != DT_FIRST)
                return "";
            string elementB8a = GetElementValueCode(tab + 4, 1, B8a, "B8a");
            string elementB8b = GetElementValueCode(tab + 4, 1, B8b, "B8b");
            string elementB8c = GetElementValueCode(tab + 4, 1, B8c, "B8c");
            string elementB8d = GetElementValueCode(tab + 4, 1, B8d, "B8d");
            string elementB8e = GetElementValueCode(tab + 4, 1, B8e, "B8e");
            string elementB8f = GetElementValueCode(tab + 4, 1, B8f, "B8f");
            if (elementB8a.Length == 0 && elementB8b.Length == 0 && elementB8c.Length == 0 && elementB8d.Length == 0 && elementB8e.Length == 0 && elementB8f.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"B8\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementB8a);
            sb.Append(elementB8b);
            sb.Append(elementB8c);
            sb.Append(elementB8d);
            sb.Append(elementB8e);
            sb.Append(elementB8f);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section C from table 2. Every question in it is skipped for tracking assessments,
        /// so for AT_TRACK this method always returns an empty string and the section disappears.
        /// </summary>
        private string GetElementsC(int tab)
        {
            string elementC1 = "";
            if (AssessmentType != AT_TRACK)
            {
                elementC1 = GetElementValueCode(tab + 4, 2, C1, "C1");
            }

            string elementC2 = GetElementC2(tab + 4);
            string elementC3 = GetElementC3(tab + 4);

            string elementC4 = "";
            if (AssessmentType != AT_TRACK)
            {
                elementC4 = GetElementValueCode(tab + 4, 2, C4, "C4");
            }

            string elementC5 = "";
            if (AssessmentType != AT_TRACK)
            {
                elementC5 = GetElementValueCode(tab + 4, 2, C5, "C5");
            }

            // check if empty
            if (elementC1.Length == 0 && elementC2.Length == 0 && elementC3.Length == 0 && elementC4.Length == 0 && elementC5.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"C\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementC1);
            sb.Append(elementC2);
            sb.Append(elementC3);
            sb.Append(elementC4);
            sb.Append(elementC5);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the C2 group from C2a to C2d. It is skipped for tracking assessments and when all
        /// four codes are blank.
        /// </summary>
        private string GetElementC2(int tab)
        {
            if (AssessmentType == AT_TRACK)
                return "";
            string elementC2a = GetElementValueCode(tab + 4, 2, C2a, "C2a");
            string elementC2b = GetElementValueCode(tab + 4, 2, C2b, "C2b");
            string elementC2c = GetElementValueCode(tab + 4, 2, C2c, "C2c");
            string elementC2d = GetElementValueCode(tab + 4, 2, C2d, "C2d");
            if (elementC2a.Length == 0 && elementC2b.Length == 0 && elementC2c.Length == 0 && elementC2d.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"C2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementC2a);
            sb.Append(elementC2b);
            sb.Append(elementC2c);
            sb.Append(elementC2d);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the C3 group from C3a to C3c, with the same tracking check and blank rule as C2.
        /// </summary>
        private string GetElementC3(int tab)
        {
            if (AssessmentType == AT_TRACK)
                return "";
            string elementC3a = GetElementValueCode(tab + 4, 2, C3a, "C3a");
            string elementC3b = GetElementValueCode(tab + 4, 2, C3b, "C3b");
            string elementC3c = GetElementValueCode(tab + 4, 2, C3c, "C3c");
            if (elementC3a.Length == 0 && elementC3b.Length == 0 && elementC3c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"C3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementC3a);
            sb.Append(elementC3b);
            sb.Append(elementC3c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section D from table 3. D1 and D2 are skipped for tracking assessments, but the
        /// D3 and D4 groups are built for every assessment type, so a tracking record can still
        /// carry section D.
        /// </summary>
        private string GetElementsD(int tab)
        {
            string elementD1 = "";
            if (AssessmentType != AT_TRACK)
            {
                elementD1 = GetElementValueCode(tab + 4, 3, D1, "D1");
            }

            string elementD2 = "";
            if (AssessmentType != AT_TRACK)
            {
                elementD2 = GetElementValueCode(tab + 4, 3, D2, "D2");
            }

            string elementD3 = GetElementD3(tab + 4);
            string elementD4 = GetElementD4(tab + 4);

            // check if empty
            if (elementD1.Length == 0 && elementD2.Length == 0 && elementD3.Length == 0 && elementD4.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"D\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementD1);
            sb.Append(elementD2);
            sb.Append(elementD3);
            sb.Append(elementD4);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the D3 group from D3a and D3b with no type check. The group is empty only when
        /// both codes are blank.
        /// </summary>
        private string GetElementD3(int tab)
        {
            string elementD3a = GetElementValueCode(tab + 4, 3, D3a, "D3a");
            string elementD3b = GetElementValueCode(tab + 4, 3, D3b, "D3b");
            if (elementD3a.Length == 0 && elementD3b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"D3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementD3a);
            sb.Append(elementD3b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the D4 group from D4a and D4b with no type check; it is omitted only when both
        /// codes are blank.
        /// </summary>
        private string GetElementD4(int tab)
        {
            string elementD4a = GetElementValueCode(tab + 4, 3, D4a, "D4a");
            string elementD4b = GetElementValueCode(tab + 4, 3, D4b, "D4b");
            if (elementD4a.Length == 0 && elementD4b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"D4\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementD4a);
            sb.Append(elementD4b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section E from table 4 out of three groups, none of which depends on the
        /// assessment type.
        /// </summary>
        private string GetElementsE(int tab)
        {
            string elementE1 = GetElementE1(tab + 4);
            string elementE2 = GetElementE2(tab + 4);
            string elementE3 = GetElementE3(tab + 4);

            // check if empty
            if (elementE1.Length == 0 && elementE2.Length == 0 && elementE3.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"E\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementE1);
            sb.Append(elementE2);
            sb.Append(elementE3);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the E1 group from the eleven codes E1a to E1k; a single answered code is enough
        /// for the group to appear.
        /// </summary>
        private string GetElementE1(int tab)
        {
            string elementE1a = GetElementValueCode(tab + 4, 4, E1a, "E1a");
            string elementE1b = GetElementValueCode(tab + 4, 4, E1b, "E1b");
            string elementE1c = GetElementValueCode(tab + 4, 4, E1c, "E1c");
            string elementE1d = GetElementValueCode(tab + 4, 4, E1d, "E1d");
            string elementE1e = GetElementValueCode(tab + 4, 4, E1e, "E1e");
            string elementE1f = GetElementValueCode(tab + 4, 4, E1f, "E1f");
            string elementE1g = GetElementValueCode(tab + 4, 4, E1g, "E1g");
            string elementE1h = GetElementValueCode(tab + 4, 4, E1h, "E1h");
            string elementE1i = GetElementValueCode(tab + 4, 4, E1i, "E1i");
            string elementE1j = GetElementValueCode(tab + 4, 4, E1j, "E1j");
            string elementE1k = GetElementValueCode(tab + 4, 4, E1k, "E1k");
            if (elementE1a.Length == 0 && elementE1b.Length == 0 && elementE1c.Length == 0 && elementE1d.Length == 0 && elementE1e.Length == 0 && elementE1f.Length == 0 && elementE1g.Length == 0 && elementE1h.Length == 0 && elementE1i.Length == 0 && elementE1j.Length == 0 && elementE1k.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"E1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementE1a);
            sb.Append(elementE1b);
            sb.Append(elementE1c);
            sb.Append(elementE1d);
            sb.Append(elementE1e);
            sb.Append(elementE1f);
            sb.Append(elementE1g);
            sb.Append(elementE1h);
            sb.Append(elementE1i);
            sb.Append(elementE1j);
            sb.Append(elementE1k);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the E2 group from E2a to E2c, at positions 11 to 13.
        /// </summary>
        private string GetElementE2(int tab)
        {
            string elementE2a = GetElementValueCode(tab + 4, 4, E2a, "E2a");
            string elementE2b = GetElementValueCode(tab + 4, 4, E2b, "E2b");
            string elementE2c = GetElementValueCode(tab + 4, 4, E2c, "E2c");
            if (elementE2a.Length == 0 && elementE2b.Length == 0 && elementE2c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"E2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementE2a);
            sb.Append(elementE2b);
            sb.Append(elementE2c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the E3 group from E3a to E3f, at positions 14 to 19.
        /// </summary>
        private string GetElementE3(int tab)
        {
            string elementE3a = GetElementValueCode(tab + 4, 4, E3a, "E3a");
            string elementE3b = GetElementValueCode(tab + 4, 4, E3b, "E3b");
            string elementE3c = GetElementValueCode(tab + 4, 4, E3c, "E3c");
            string elementE3d = GetElementValueCode(tab + 4, 4, E3d, "E3d");
            string elementE3e = GetElementValueCode(tab + 4, 4, E3e, "E3e");
            string elementE3f = GetElementValueCode(tab + 4, 4, E3f, "E3f");
            if (elementE3a.Length == 0 && elementE3b.Length == 0 && elementE3c.Length == 0 && elementE3d.Length == 0 && elementE3e.Length == 0 && elementE3f.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"E3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementE3a);
            sb.Append(elementE3b);
            sb.Append(elementE3c);
            sb.Append(elementE3d);
            sb.Append(elementE3e);
            sb.Append(elementE3f);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section F from table 5: the groups F1, F2, F3 and F5 plus the single F4 answer.
        /// F4 sits at the same level as the groups, between F3 and F5.
        /// </summary>
        private string GetElementsF(int tab)
        {
            string elementF1 = GetElementF1(tab + 4);
            string elementF2 = GetElementF2(tab + 4);
            string elementF3 = GetElementF3(tab + 4);
            string elementF4 = GetElementValueCode(tab + 4, 5, F4, "F4");
            string elementF5 = GetElementF5(tab + 4);

            // check if empty
            if (elementF1.Length == 0 && elementF2.Length == 0 && elementF3.Length == 0 && elementF4.Length == 0 && elementF5.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"F\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementF1);
            sb.Append(elementF2);
            sb.Append(elementF3);
            sb.Append(elementF4);
            sb.Append(elementF5);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the F1 group from F1a to F1c.
        /// </summary>
        private string GetElementF1(int tab)
        {
            string elementF1a = GetElementValueCode(tab + 4, 5, F1a, "F1a");
            string elementF1b = GetElementValueCode(tab + 4, 5, F1b, "F1b");
            string elementF1c = GetElementValueCode(tab + 4, 5, F1c, "F1c");
            if (elementF1a.Length == 0 && elementF1b.Length == 0 && elementF1c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"F1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementF1a);
            sb.Append(elementF1b);
            sb.Append(elementF1c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the F2 group from the seven codes F2a to F2g.
        /// </summary>
        private string GetElementF2(int tab)
        {
            string elementF2a = GetElementValueCode(tab + 4, 5, F2a, "F2a");
            string elementF2b = GetElementValueCode(tab + 4, 5, F2b, "F2b");
            string elementF2c = GetElementValueCode(tab + 4, 5, F2c, "F2c");
            string elementF2d = GetElementValueCode(tab + 4, 5, F2d, "F2d");
            string elementF2e = GetElementValueCode(tab + 4, 5, F2e, "F2e");
            string elementF2f = GetElementValueCode(tab + 4, 5, F2f, "F2f");
            string elementF2g = GetElementValueCode(tab + 4, 5, F2g, "F2g");
            if (elementF2a.Length == 0 && elementF2b.Length == 0 && elementF2c.Length == 0 && elementF2d.Length == 0 && elementF2e.Length == 0 && elementF2f.Length == 0 && elementF2g.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"F2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementF2a);
            sb.Append(elementF2b);
            sb.Append(elementF2c);
            sb.Append(elementF2d);
            sb.Append(elementF2e);
            sb.Append(elementF2f);
            sb.Append(elementF2g);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the F3 group from F3a to F3e.
        /// </summary>
        private string GetElementF3(int tab)
        {
            string elementF3a = GetElementValueCode(tab + 4, 5, F3a, "F3a");
            string elementF3b = GetElementValueCode(tab + 4, 5, F3b, "F3b");
            string elementF3c = GetElementValueCode(tab + 4, 5, F3c, "F3c");
            string elementF3d = GetElementValueCode(tab + 4, 5, F3d, "F3d");
            string elementF3e = GetElementValueCode(tab + 4, 5, F3e, "F3e");
            if (elementF3a.Length == 0 && elementF3b.Length == 0 && elementF3c.Length == 0 && elementF3d.Length == 0 && elementF3e.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"F3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementF3a);
            sb.Append(elementF3b);
            sb.Append(elementF3c);
            sb.Append(elementF3d);
            sb.Append(elementF3e);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the F5 group from F5a to F5c, at positions 16 to 18.
        /// </summary>
        private string GetElementF5(int tab)
        {
            string elementF5a = GetElementValueCode(tab + 4, 5, F5a, "F5a");
            string elementF5b = GetElementValueCode(tab + 4, 5, F5b, "F5b");
            string elementF5c = GetElementValueCode(tab + 4, 5, F5c, "F5c");
            if (elementF5a.Length == 0 && elementF5b.Length == 0 && elementF5c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"F5\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementF5a);
            sb.Append(elementF5b);
            sb.Append(elementF5c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section G from table 6: four groups followed by the single G5 answer.
        /// </summary>
        private string GetElementsG(int tab)
        {
            string elementG1 = GetElementG1(tab + 4);
            string elementG2 = GetElementG2(tab + 4);
            string elementG3 = GetElementG3(tab + 4);
            string elementG4 = GetElementG4(tab + 4);
            string elementG5 = GetElementValueCode(tab + 4, 6, G5, "G5");

            // check if empty
            if (elementG1.Length == 0 && elementG2.Length == 0 && elementG3.Length == 0 && elementG4.Length == 0 && elementG5.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"G\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementG1);
            sb.Append(elementG2);
            sb.Append(elementG3);
            sb.Append(elementG4);
            sb.Append(elementG5);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the G1 group from the ten codes G1a to G1j.
        /// </summary>
        private string GetElementG1(int tab)
        {
            string elementG1a = GetElementValueCode(tab + 4, 6, G1a, "G1a");
            string elementG1b = GetElementValueCode(tab + 4, 6, G1b, "G1b");
            string elementG1c = GetElementValueCode(tab + 4, 6, G1c, "G1c");
            string elementG1d = GetElementValueCode(tab + 4, 6, G1d, "G1d");
            string elementG1e = GetElementValueCode(tab + 4, 6, G1e, "G1e");
            string elementG1f = GetElementValueCode(tab + 4, 6, G1f, "G1f");
            string elementG1g = GetElementValueCode(tab + 4, 6, G1g, "G1g");
            string elementG1h = GetElementValueCode(tab + 4, 6, G1h, "G1h");
            string elementG1i = GetElementValueCode(tab + 4, 6, G1i, "G1i");
            string elementG1j = GetElementValueCode(tab + 4, 6, G1j, "G1j");
            if (elementG1a.Length == 0 && elementG1b.Length == 0 && elementG1c.Length == 0 && elementG1d.Length == 0 && elementG1e.Length == 0 && elementG1f.Length == 0 && elementG1g.Length == 0 && elementG1h.Length == 0 && elementG1i.Length == 0 && elementG1j.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"G1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementG1a);
            sb.Append(elementG1b);
            sb.Append(elementG1c);
            sb.Append(elementG1d);
            sb.Append(elementG1e);
            sb.Append(elementG1f);
            sb.Append(elementG1g);
            sb.Append(elementG1h);
            sb.Append(elementG1i);
            sb.Append(elementG1j);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the G2 group from G2a to G2d.
        /// </summary>
        private string GetElementG2(int tab)
        {
            string elementG2a = GetElementValueCode(tab + 4, 6, G2a, "G2a");
            string elementG2b = GetElementValueCode(tab + 4, 6, G2b, "G2b");
            string elementG2c = GetElementValueCode(tab + 4, 6, G2c, "G2c");
            string elementG2d = GetElementValueCode(tab + 4, 6, G2d, "G2d");
            if (elementG2a.Length == 0 && elementG2b.Length == 0 && elementG2c.Length == 0 && elementG2d.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"G2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementG2a);
            sb.Append(elementG2b);
            sb.Append(elementG2c);
            sb.Append(elementG2d);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the G3 group from G3a and G3b.
        /// </summary>
        private string GetElementG3(int tab)
        {
            string elementG3a = GetElementValueCode(tab + 4, 6, G3a, "G3a");
            string elementG3b = GetElementValueCode(tab + 4, 6, G3b, "G3b");
            if (elementG3a.Length == 0 && elementG3b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"G3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementG3a);
            sb.Append(elementG3b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the G4 group from G4a and G4b.
        /// </summary>
        private string GetElementG4(int tab)
        {
            string elementG4a = GetElementValueCode(tab + 4, 6, G4a, "G4a");
            string elementG4b = GetElementValueCode(tab + 4, 6, G4b, "G4b");
            if (elementG4a.Length == 0 && elementG4b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"G4\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementG4a);
            sb.Append(elementG4b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section H from table 7 as four direct answers without sub-groups. The section is
        /// dropped when all four codes are blank.
        /// </summary>
        private string GetElementsH(int tab)
        {
            string elementH1 = GetElementValueCode(tab + 4, 7, H1, "H1");
            string elementH2 = GetElementValueCode(tab + 4, 7, H2, "H2");
            string elementH3 = GetElementValueCode(tab + 4, 7, H3, "H3");
            string elementH4 = GetElementValueCode(tab + 4, 7, H4, "H4");

            // check if empty
            if (elementH1.Length == 0 && elementH2.Length == 0 && elementH3.Length == 0 && elementH4.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"H\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementH1);
            sb.Append(elementH2);
            sb.Append(elementH3);
            sb.Append(elementH4);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        private string GetElementsI(int tab)
        {
            string elementI1 = GetElementI1(tab + 4);
            string elementI2 = GetElementI2(tab + 4);

            // check if empty
            if (elementI1.Length == 0 && elementI2.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"I\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementI1);
            sb.Append(elementI2);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the I1 group from the twenty-one codes I1a to I1u.
        /// </summary>
        private string GetElementI1(int tab)
        {
            string elementI1a = GetElementValueCode(tab + 4, 8, I1a, "I1a");
            string elementI1b = GetElementValueCode(tab + 4, 8, I1b, "I1b");
            string elementI1c = GetElementValueCode(tab + 4, 8, I1c, "I1c");
            string elementI1d = GetElementValueCode(tab + 4, 8, I1d, "I1d");
            string elementI1e = GetElementValueCode(tab + 4, 8, I1e, "I1e");
            string elementI1f = GetElementValueCode(tab + 4, 8, I1f, "I1f");
            string elementI1g = GetElementValueCode(tab + 4, 8, I1g, "I1g");
            string elementI1h = GetElementValueCode(tab + 4, 8, I1h, "I1h");
            string elementI1i = GetElementValueCode(tab + 4, 8, I1i, "I1i");
            string elementI1j = GetElementValueCode(tab + 4, 8, I1j, "I1j");
            string elementI1k = GetElementValueCode(tab + 4, 8, I1k, "I1k");
            string elementI1l = GetElementValueCode(tab + 4, 8, I1l, "I1l");
            string elementI1m = GetElementValueCode(tab + 4, 8, I1m, "I1m");
            string elementI1n = GetElementValueCode(tab + 4, 8, I1n, "I1n");
            string elementI1o = GetElementValueCode(tab + 4, 8, I1o, "I1o");
            string elementI1p = GetElementValueCode(tab + 4, 8, I1p, "I1p");
            string elementI1q = GetElementValueCode(tab + 4, 8, I1q, "I1q");
            string elementI1r = GetElementValueCode(tab + 4, 8, I1r, "I1r");
            string elementI1s = GetElementValueCode(tab + 4, 8, I1s, "I1s");
            string elementI1t = GetElementValueCode(tab + 4, 8, I1t, "I1t");
            string elementI1u = GetElementValueCode(tab + 4, 8, I1u, "I1u");
            if (elementI1a.Length == 0 && elementI1b.Length == 0 && elementI1c.Length == 0 && elementI1d.Length == 0 && elementI1e.Length == 0 && elementI1f.Length == 0 && elementI1g.Length == 0 && elementI1h.Length == 0 && elementI1i.Length == 0 && elementI1j.Length == 0 && elementI1k.Length == 0 && elementI1l.Length == 0 && elementI1m.Length == 0 && elementI1n.Length == 0 && elementI1o.Length == 0 && elementI1p.Length == 0 && elementI1q.Length == 0 && elementI1r.Length == 0 && elementI1s.Length == 0 && elementI1t.Length == 0 && elementI1u.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"I1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementI1a);
            sb.Append(elementI1b);
            sb.Append(elementI1c);
            sb.Append(elementI1d);
            sb.Append(elementI1e);
            sb.Append(elementI1f);
            sb.Append(elementI1g);
            sb.Append(elementI1h);
            sb.Append(elementI1i);
            sb.Append(elementI1j);
            sb.Append(elementI1k);
            sb.Append(elementI1l);
            sb.Append(elementI1m);
            sb.Append(elementI1n);
            sb.Append(elementI1o);
            sb.Append(elementI1p);
            sb.Append(elementI1q);
            sb.Append(elementI1r);
            sb.Append(elementI1s);
            sb.Append(elementI1t);
            sb.Append(elementI1u);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Emits one I2 group per diagnosis row rather than one group for the whole table, so a
        /// record with three diagnoses yields three sibling items, each with linkId "I2". Rows
        /// whose two codes are both blank are skipped, and a table with no rows gives an empty
        /// string. Each group keeps its own trailing comma; the parent's trim removes only the last
        /// one.
        /// </summary>
        private string GetElementI2(int tab)
        {
            StringBuilder sb = new StringBuilder();
            // dsA.Tables[TBL_I_dg] is table 9, the same table the calls below reach through the
            // literal 9.
            for (int index = 0; index < dsA.Tables[TBL_I_dg].Rows.Count; index++)
            {
                // Passing the row index as occ reads that diagnosis row instead of row 0; the loop
                // bound keeps the index inside the table.
                string elementI2b = GetElementValueCode(tab + 4, 9, I2b, index, "I2b");
                string elementI2c = GetElementValueCode(tab + 4, 9, I2c, index, "I2c");
                if (elementI2b.Length == 0 && elementI2c.Length == 0)
                    continue;

                string ws = WhiteSpace(tab);
                string ws1 = WhiteSpace(tab + 2);
                StringBuilder sbx = new StringBuilder();
                sbx.Append(ws);
                sbx.AppendLine("{");
                sbx.Append(ws1);
                sbx.AppendLine("\"linkId\" : \"I2\",");
                sbx.Append(ws1);
                sbx.AppendLine("\"item\" : [");
                sbx.Append(elementI2b);
                sbx.Append(elementI2c);
                // Removes the comma after I2c, or after I2b when I2c is blank, inside this one
                // group only.
                sbx.Remove(sbx.Length - 3, 1);
                sbx.Append(ws1);
                sbx.AppendLine("]");
                sbx.Append(ws);
                sbx.AppendLine("},");
                sb.Append(sbx.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds section J from table 10: five groups and the single answers J3, J4 and J7,
        /// appended in question order. J3 and J4 come between J2 and J5, and J7 between J6 and J8.
        /// </summary>
        private string GetElementsJ(int tab)
        {
            string elementJ1 = GetElementJ1(tab + 4);
            string elementJ2 = GetElementJ2(tab + 4);
            string elementJ3 = GetElementValueCode(tab + 4, 10, J3, "J3");
            string elementJ4 = GetElementValueCode(tab + 4, 10, J4, "J4");
            string elementJ5 = GetElementJ5(tab + 4);
            string elementJ6 = GetElementJ6(tab + 4);
            string elementJ7 = GetElementValueCode(tab + 4, 10, J7, "J7");
            string elementJ8 = GetElementJ8(tab + 4);

            // check if empty
            if (elementJ1.Length == 0 && elementJ2.Length == 0 && elementJ3.Length == 0 && elementJ4.Length == 0 && elementJ5.Length == 0 && elementJ6.Length == 0 && elementJ7.Length == 0 && elementJ8.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"J\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementJ1);
            sb.Append(elementJ2);
            sb.Append(elementJ3);
            sb.Append(elementJ4);
            sb.Append(elementJ5);
            sb.Append(elementJ6);
            sb.Append(elementJ7);
            sb.Append(elementJ8);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the J1 group from J1a to J1c.
        /// </summary>
        private string GetElementJ1(int tab)
        {
            string elementJ1a = GetElementValueCode(tab + 4, 10, J1a, "J1a");
            string elementJ1b = GetElementValueCode(tab + 4, 10, J1b, "J1b");
            string elementJ1c = GetElementValueCode(tab + 4, 10, J1c, "J1c");
            if (elementJ1a.Length == 0 && elementJ1b.Length == 0 && elementJ1c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"J1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementJ1a);
            sb.Append(elementJ1b);
            sb.Append(elementJ1c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the J2 group from the twenty-one codes J2a to J2u, at positions 3 to 23.
        /// </summary>
        private string GetElementJ2(int tab)
        {
            string elementJ2a = GetElementValueCode(tab + 4, 10, J2a, "J2a");
            string elementJ2b = GetElementValueCode(tab + 4, 10, J2b, "J2b");
            string elementJ2c = GetElementValueCode(tab + 4, 10, J2c, "J2c");
            string elementJ2d = GetElementValueCode(tab + 4, 10, J2d, "J2d");
            string elementJ2e = GetElementValueCode(tab + 4, 10, J2e, "J2e");
            string elementJ2f = GetElementValueCode(tab + 4, 10, J2f, "J2f");
            string elementJ2g = GetElementValueCode(tab + 4, 10, J2g, "J2g");
            string elementJ2h = GetElementValueCode(tab + 4, 10, J2h, "J2h");
            string elementJ2i = GetElementValueCode(tab + 4, 10, J2i, "J2i");
            string elementJ2j = GetElementValueCode(tab + 4, 10, J2j, "J2j");
            string elementJ2k = GetElementValueCode(tab + 4, 10, J2k, "J2k");
            string elementJ2l = GetElementValueCode(tab + 4, 10, J2l, "J2l");
            string elementJ2m = GetElementValueCode(tab + 4, 10, J2m, "J2m");
            string elementJ2n = GetElementValueCode(tab + 4, 10, J2n, "J2n");
            string elementJ2o = GetElementValueCode(tab + 4, 10, J2o, "J2o");
            string elementJ2p = GetElementValueCode(tab + 4, 10, J2p, "J2p");
            string elementJ2q = GetElementValueCode(tab + 4, 10, J2q, "J2q");
            string elementJ2r = GetElementValueCode(tab + 4, 10, J2r, "J2r");
            string elementJ2s = GetElementValueCode(tab + 4, 10, J2s, "J2s");
            string elementJ2t = GetElementValueCode(tab + 4, 10, J2t, "J2t");
            string elementJ2u = GetElementValueCode(tab + 4, 10, J2u, "J2u");
            if (elementJ2a.Length == 0 && elementJ2b.Length == 0 && elementJ2c.Length == 0 && elementJ2d.Length == 0 && elementJ2e.Length == 0 && elementJ2f.Length == 0 && elementJ2g.Length == 0 && elementJ2h.Length == 0 && elementJ2i.Length == 0 && elementJ2j.Length == 0 && elementJ2k.Length == 0 && elementJ2l.Length == 0 && elementJ2m.Length == 0 && elementJ2n.Length == 0 && elementJ2o.Length == 0 && elementJ2p.Length == 0 && elementJ2q.Length == 0 && elementJ2r.Length == 0 && elementJ2s.Length == 0 && elementJ2t.Length == 0 && elementJ2u.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"J2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementJ2a);
            sb.Append(elementJ2b);
            sb.Append(elementJ2c);
            sb.Append(elementJ2d);
            sb.Append(elementJ2e);
            sb.Append(elementJ2f);
            sb.Append(elementJ2g);
            sb.Append(elementJ2h);
            sb.Append(elementJ2i);
            sb.Append(elementJ2j);
            sb.Append(elementJ2k);
            sb.Append(elementJ2l);
            sb.Append(elementJ2m);
            sb.Append(elementJ2n);
            sb.Append(elementJ2o);
            sb.Append(elementJ2p);
            sb.Append(elementJ2q);
            sb.Append(elementJ2r);
            sb.Append(elementJ2s);
            sb.Append(elementJ2t);
            sb.Append(elementJ2u);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the J5 group from J5a to J5e.
        /// </summary>
        private string GetElementJ5(int tab)
        {
            string elementJ5a = GetElementValueCode(tab + 4, 10, J5a, "J5a");
            string elementJ5b = GetElementValueCode(tab + 4, 10, J5b, "J5b");
            string elementJ5c = GetElementValueCode(tab + 4, 10, J5c, "J5c");
            string elementJ5d = GetElementValueCode(tab + 4, 10, J5d, "J5d");
            string elementJ5e = GetElementValueCode(tab + 4, 10, J5e, "J5e");
            if (elementJ5a.Length == 0 && elementJ5b.Length == 0 && elementJ5c.Length == 0 && elementJ5d.Length == 0 && elementJ5e.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"J5\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementJ5a);
            sb.Append(elementJ5b);
            sb.Append(elementJ5c);
            sb.Append(elementJ5d);
            sb.Append(elementJ5e);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the J6 group from J6a to J6c.
        /// </summary>
        private string GetElementJ6(int tab)
        {
            string elementJ6a = GetElementValueCode(tab + 4, 10, J6a, "J6a");
            string elementJ6b = GetElementValueCode(tab + 4, 10, J6b, "J6b");
            string elementJ6c = GetElementValueCode(tab + 4, 10, J6c, "J6c");
            if (elementJ6a.Length == 0 && elementJ6b.Length == 0 && elementJ6c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"J6\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementJ6a);
            sb.Append(elementJ6b);
            sb.Append(elementJ6c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the J8 group from J8a and J8b, the last two columns of table 10.
        /// </summary>
        private string GetElementJ8(int tab)
        {
            string elementJ8a = GetElementValueCode(tab + 4, 10, J8a, "J8a");
            string elementJ8b = GetElementValueCode(tab + 4, 10, J8b, "J8b");
            if (elementJ8a.Length == 0 && elementJ8b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"J8\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementJ8a);
            sb.Append(elementJ8b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section K from table 11: the K1 group, the K2 group, the single answers K3 and
        /// K4, and the K5 group.
        /// </summary>
        private string GetElementsK(int tab)
        {
            string elementK1 = GetElementK1(tab + 4);
            string elementK2 = GetElementK2(tab + 4);
            string elementK3 = GetElementValueCode(tab + 4, 11, K3, "K3");
            string elementK4 = GetElementValueCode(tab + 4, 11, K4, "K4");
            string elementK5 = GetElementK5(tab + 4);

            // check if empty
            if (elementK1.Length == 0 && elementK2.Length == 0 && elementK3.Length == 0 && elementK4.Length == 0 && elementK5.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"K\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementK1);
            sb.Append(elementK2);
            sb.Append(elementK3);
            sb.Append(elementK4);
            sb.Append(elementK5);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the K1 group from two stored numbers rather than lookup codes: K1a is written as
        /// an integer and K1b as a decimal.
        /// </summary>
        private string GetElementK1(int tab)
        {
            string elementK1a = GetElementValueInteger(tab + 4, 11, K1a, "K1a");
            string elementK1b = GetElementValueDecimal(tab + 4, 11, K1b, "K1b");
            if (elementK1a.Length == 0 && elementK1b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"K1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementK1a);
            sb.Append(elementK1b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the K2 group from the six codes K2a to K2f.
        /// </summary>
        private string GetElementK2(int tab)
        {
            string elementK2a = GetElementValueCode(tab + 4, 11, K2a, "K2a");
            string elementK2b = GetElementValueCode(tab + 4, 11, K2b, "K2b");
            string elementK2c = GetElementValueCode(tab + 4, 11, K2c, "K2c");
            string elementK2d = GetElementValueCode(tab + 4, 11, K2d, "K2d");
            string elementK2e = GetElementValueCode(tab + 4, 11, K2e, "K2e");
            string elementK2f = GetElementValueCode(tab + 4, 11, K2f, "K2f");
            if (elementK2a.Length == 0 && elementK2b.Length == 0 && elementK2c.Length == 0 && elementK2d.Length == 0 && elementK2e.Length == 0 && elementK2f.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"K2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementK2a);
            sb.Append(elementK2b);
            sb.Append(elementK2c);
            sb.Append(elementK2d);
            sb.Append(elementK2e);
            sb.Append(elementK2f);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the K5 group from the six codes K5a to K5f.
        /// </summary>
        private string GetElementK5(int tab)
        {
            string elementK5a = GetElementValueCode(tab + 4, 11, K5a, "K5a");
            string elementK5b = GetElementValueCode(tab + 4, 11, K5b, "K5b");
            string elementK5c = GetElementValueCode(tab + 4, 11, K5c, "K5c");
            string elementK5d = GetElementValueCode(tab + 4, 11, K5d, "K5d");
            string elementK5e = GetElementValueCode(tab + 4, 11, K5e, "K5e");
            string elementK5f = GetElementValueCode(tab + 4, 11, K5f, "K5f");
            if (elementK5a.Length == 0 && elementK5b.Length == 0 && elementK5c.Length == 0 && elementK5d.Length == 0 && elementK5e.Length == 0 && elementK5f.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"K5\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementK5a);
            sb.Append(elementK5b);
            sb.Append(elementK5c);
            sb.Append(elementK5d);
            sb.Append(elementK5e);
            sb.Append(elementK5f);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section L from table 12 as seven direct answers.
        /// </summary>
        private string GetElementsL(int tab)
        {
            string elementL1 = GetElementValueCode(tab + 4, 12, L1, "L1");
            string elementL2 = GetElementValueCode(tab + 4, 12, L2, "L2");
            string elementL3 = GetElementValueCode(tab + 4, 12, L3, "L3");
            string elementL4 = GetElementValueCode(tab + 4, 12, L4, "L4");
            string elementL5 = GetElementValueCode(tab + 4, 12, L5, "L5");
            string elementL6 = GetElementValueCode(tab + 4, 12, L6, "L6");
            string elementL7 = GetElementValueCode(tab + 4, 12, L7, "L7");

            // check if empty
            if (elementL1.Length == 0 && elementL2.Length == 0 && elementL3.Length == 0 && elementL4.Length == 0 && elementL5.Length == 0 && elementL6.Length == 0 && elementL7.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"L\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementL1);
            sb.Append(elementL2);
            sb.Append(elementL3);
            sb.Append(elementL4);
            sb.Append(elementL5);
            sb.Append(elementL6);
            sb.Append(elementL7);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section M from table 13: M1, the M2 group, then M3.
        /// </summary>
        private string GetElementsM(int tab)
        {
            string elementM1 = GetElementValueCode(tab + 4, 13, M1, "M1");
            string elementM2 = GetElementM2(tab + 4);
            string elementM3 = GetElementValueCode(tab + 4, 13, M3, "M3");

            // check if empty
            if (elementM1.Length == 0 && elementM2.Length == 0 && elementM3.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"M\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementM1);
            sb.Append(elementM2);
            sb.Append(elementM3);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the M2 group from the sixteen codes M2a to M2p.
        /// </summary>
        private string GetElementM2(int tab)
        {
            string elementM2a = GetElementValueCode(tab + 4, 13, M2a, "M2a");
            string elementM2b = GetElementValueCode(tab + 4, 13, M2b, "M2b");
            string elementM2c = GetElementValueCode(tab + 4, 13, M2c, "M2c");
            string elementM2d = GetElementValueCode(tab + 4, 13, M2d, "M2d");
            string elementM2e = GetElementValueCode(tab + 4, 13, M2e, "M2e");
            string elementM2f = GetElementValueCode(tab + 4, 13, M2f, "M2f");
            string elementM2g = GetElementValueCode(tab + 4, 13, M2g, "M2g");
            string elementM2h = GetElementValueCode(tab + 4, 13, M2h, "M2h");
            string elementM2i = GetElementValueCode(tab + 4, 13, M2i, "M2i");
            string elementM2j = GetElementValueCode(tab + 4, 13, M2j, "M2j");
            string elementM2k = GetElementValueCode(tab + 4, 13, M2k, "M2k");
            string elementM2l = GetElementValueCode(tab + 4, 13, M2l, "M2l");
            string elementM2m = GetElementValueCode(tab + 4, 13, M2m, "M2m");
            string elementM2n = GetElementValueCode(tab + 4, 13, M2n, "M2n");
            string elementM2o = GetElementValueCode(tab + 4, 13, M2o, "M2o");
            string elementM2p = GetElementValueCode(tab + 4, 13, M2p, "M2p");
            if (elementM2a.Length == 0 && elementM2b.Length == 0 && elementM2c.Length == 0 && elementM2d.Length == 0 && elementM2e.Length == 0 && elementM2f.Length == 0 && elementM2g.Length == 0 && elementM2h.Length == 0 && elementM2i.Length == 0 && elementM2j.Length == 0 && elementM2k.Length == 0 && elementM2l.Length == 0 && elementM2m.Length == 0 && elementM2n.Length == 0 && elementM2o.Length == 0 && elementM2p.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"M2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementM2a);
            sb.Append(elementM2b);
            sb.Append(elementM2c);
            sb.Append(elementM2d);
            sb.Append(elementM2e);
            sb.Append(elementM2f);
            sb.Append(elementM2g);
            sb.Append(elementM2h);
            sb.Append(elementM2i);
            sb.Append(elementM2j);
            sb.Append(elementM2k);
            sb.Append(elementM2l);
            sb.Append(elementM2m);
            sb.Append(elementM2n);
            sb.Append(elementM2o);
            sb.Append(elementM2p);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section N from table 15, with the medication items from table 14 first. The order
        /// is the N1 items, N2, the integers N3 and N4, N5, N6, the N7 group, then N8 to N10.
        /// </summary>
        private string GetElementsN(int tab)
        {
            string elementN1 = GetElementN1(tab + 4);
            string elementN2 = GetElementValueCode(tab + 4, 15, N2, "N2");
            // N3 and N4 are stored numbers in the query, so they go out as valueInteger rather
            // than valueCoding.
            string elementN3 = GetElementValueInteger(tab + 4, 15, N3, "N3");
            string elementN4 = GetElementValueInteger(tab + 4, 15, N4, "N4");
            string elementN5 = GetElementValueCode(tab + 4, 15, N5, "N5");
            string elementN6 = GetElementValueCode(tab + 4, 15, N6, "N6");
            string elementN7 = GetElementN7(tab + 4);
            string elementN8 = GetElementValueCode(tab + 4, 15, N8, "N8");
            string elementN9 = GetElementValueCode(tab + 4, 15, N9, "N9");
            string elementN10 = GetElementValueCode(tab + 4, 15, N10, "N10");

            // check if empty
            if (elementN1.Length == 0 && elementN2.Length == 0 && elementN3.Length == 0 && elementN4.Length == 0 && elementN5.Length == 0 && elementN6.Length == 0 && elementN7.Length == 0 && elementN8.Length == 0 && elementN9.Length == 0 && elementN10.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"N\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementN1);
            sb.Append(elementN2);
            sb.Append(elementN3);
            sb.Append(elementN4);
            sb.Append(elementN5);
            sb.Append(elementN6);
            sb.Append(elementN7);
            sb.Append(elementN8);
            sb.Append(elementN9);
            sb.Append(elementN10);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Emits one N1 group per medication row in table 14. N1b1 goes through the escaped string
        /// writer and the other five columns through the code writer. A row is skipped only when
        /// all six cells are blank, and an empty table produces an empty string.
        /// </summary>
        private string GetElementN1(int tab)
        {
            StringBuilder sb = new StringBuilder();
            // Table 14 is the medication table, TBL_N_md; each index selects one medication row in
            // turn.
            for (int index = 0; index < dsA.Tables[14].Rows.Count; index++)
            {
                string elementN1b1 = GetElementValueString(tab + 4, 14, N1b1, index, "N1b1");
                string elementN1c1 = GetElementValueCode(tab + 4, 14, N1c1, index, "N1c1");
                string elementN1d1 = GetElementValueCode(tab + 4, 14, N1d1, index, "N1d1");
                string elementN1e1 = GetElementValueCode(tab + 4, 14, N1e1, index, "N1e1");
                string elementN1f1 = GetElementValueCode(tab + 4, 14, N1f1, index, "N1f1");
                string elementN1g1 = GetElementValueCode(tab + 4, 14, N1g1, index, "N1g1");
                if (elementN1b1.Length == 0 && elementN1c1.Length == 0 && elementN1d1.Length == 0 && elementN1e1.Length == 0 && elementN1f1.Length == 0 && elementN1g1.Length == 0)
                    continue;

                string ws = WhiteSpace(tab);
                string ws1 = WhiteSpace(tab + 2);
                StringBuilder sbx = new StringBuilder();
                sbx.Append(ws);
                sbx.AppendLine("{");
                sbx.Append(ws1);
                sbx.AppendLine("\"linkId\" : \"N1\",");
                sbx.Append(ws1);
                sbx.AppendLine("\"item\" : [");
                sbx.Append(elementN1b1);
                sbx.Append(elementN1c1);
                sbx.Append(elementN1d1);
                sbx.Append(elementN1e1);
                sbx.Append(elementN1f1);
                sbx.Append(elementN1g1);
                sbx.Remove(sbx.Length - 3, 1);
                sbx.Append(ws1);
                sbx.AppendLine("]");
                sbx.Append(ws);
                sbx.AppendLine("},");
                sb.Append(sbx.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the N7 group from N7a to N7d.
        /// </summary>
        private string GetElementN7(int tab)
        {
            string elementN7a = GetElementValueCode(tab + 4, 15, N7a, "N7a");
            string elementN7b = GetElementValueCode(tab + 4, 15, N7b, "N7b");
            string elementN7c = GetElementValueCode(tab + 4, 15, N7c, "N7c");
            string elementN7d = GetElementValueCode(tab + 4, 15, N7d, "N7d");
            if (elementN7a.Length == 0 && elementN7b.Length == 0 && elementN7c.Length == 0 && elementN7d.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"N7\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementN7a);
            sb.Append(elementN7b);
            sb.Append(elementN7c);
            sb.Append(elementN7d);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section O from table 16: the O1, O2, O3 and O4 groups, the integers O5 and O6,
        /// then the O7 group.
        /// </summary>
        private string GetElementsO(int tab)
        {
            string elementO1 = GetElementO1(tab + 4);
            string elementO2 = GetElementO2(tab + 4);
            string elementO3 = GetElementO3(tab + 4);
            string elementO4 = GetElementO4(tab + 4);
            string elementO5 = GetElementValueInteger(tab + 4, 16, O5, "O5");
            string elementO6 = GetElementValueInteger(tab + 4, 16, O6, "O6");
            string elementO7 = GetElementO7(tab + 4);

            // check if empty
            if (elementO1.Length == 0 && elementO2.Length == 0 && elementO3.Length == 0 && elementO4.Length == 0 && elementO5.Length == 0 && elementO6.Length == 0 && elementO7.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"O\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementO1);
            sb.Append(elementO2);
            sb.Append(elementO3);
            sb.Append(elementO4);
            sb.Append(elementO5);
            sb.Append(elementO6);
            sb.Append(elementO7);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the O1 group from the eight codes O1a to O1h.
        /// </summary>
        private string GetElementO1(int tab)
        {
            string elementO1a = GetElementValueCode(tab + 4, 16, O1a, "O1a");
            string elementO1b = GetElementValueCode(tab + 4, 16, O1b, "O1b");
            string elementO1c = GetElementValueCode(tab + 4, 16, O1c, "O1c");
            string elementO1d = GetElementValueCode(tab + 4, 16, O1d, "O1d");
            string elementO1e = GetElementValueCode(tab + 4, 16, O1e, "O1e");
            string elementO1f = GetElementValueCode(tab + 4, 16, O1f, "O1f");
            string elementO1g = GetElementValueCode(tab + 4, 16, O1g, "O1g");
            string elementO1h = GetElementValueCode(tab + 4, 16, O1h, "O1h");
            if (elementO1a.Length == 0 && elementO1b.Length == 0 && elementO1c.Length == 0 && elementO1d.Length == 0 && elementO1e.Length == 0 && elementO1f.Length == 0 && elementO1g.Length == 0 && elementO1h.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"O1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementO1a);
            sb.Append(elementO1b);
            sb.Append(elementO1c);
            sb.Append(elementO1d);
            sb.Append(elementO1e);
            sb.Append(elementO1f);
            sb.Append(elementO1g);
            sb.Append(elementO1h);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the O2 group from the fourteen codes O2a to O2n.
        /// </summary>
        private string GetElementO2(int tab)
        {
            string elementO2a = GetElementValueCode(tab + 4, 16, O2a, "O2a");
            string elementO2b = GetElementValueCode(tab + 4, 16, O2b, "O2b");
            string elementO2c = GetElementValueCode(tab + 4, 16, O2c, "O2c");
            string elementO2d = GetElementValueCode(tab + 4, 16, O2d, "O2d");
            string elementO2e = GetElementValueCode(tab + 4, 16, O2e, "O2e");
            string elementO2f = GetElementValueCode(tab + 4, 16, O2f, "O2f");
            string elementO2g = GetElementValueCode(tab + 4, 16, O2g, "O2g");
            string elementO2h = GetElementValueCode(tab + 4, 16, O2h, "O2h");
            string elementO2i = GetElementValueCode(tab + 4, 16, O2i, "O2i");
            string elementO2j = GetElementValueCode(tab + 4, 16, O2j, "O2j");
            string elementO2k = GetElementValueCode(tab + 4, 16, O2k, "O2k");
            string elementO2l = GetElementValueCode(tab + 4, 16, O2l, "O2l");
            string elementO2m = GetElementValueCode(tab + 4, 16, O2m, "O2m");
            string elementO2n = GetElementValueCode(tab + 4, 16, O2n, "O2n");
            if (elementO2a.Length == 0 && elementO2b.Length == 0 && elementO2c.Length == 0 && elementO2d.Length == 0 && elementO2e.Length == 0 && elementO2f.Length == 0 && elementO2g.Length == 0 && elementO2h.Length == 0 && elementO2i.Length == 0 && elementO2j.Length == 0 && elementO2k.Length == 0 && elementO2l.Length == 0 && elementO2m.Length == 0 && elementO2n.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"O2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementO2a);
            sb.Append(elementO2b);
            sb.Append(elementO2c);
            sb.Append(elementO2d);
            sb.Append(elementO2e);
            sb.Append(elementO2f);
            sb.Append(elementO2g);
            sb.Append(elementO2h);
            sb.Append(elementO2i);
            sb.Append(elementO2j);
            sb.Append(elementO2k);
            sb.Append(elementO2l);
            sb.Append(elementO2m);
            sb.Append(elementO2n);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the O3 group from twenty-one stored numbers, O3aa to O3gc at positions 22 to 42,
        /// each written as an integer answer.
        /// </summary>
        private string GetElementO3(int tab)
        {
            string elementO3aa = GetElementValueInteger(tab + 4, 16, O3aa, "O3aa");
            string elementO3ab = GetElementValueInteger(tab + 4, 16, O3ab, "O3ab");
            string elementO3ac = GetElementValueInteger(tab + 4, 16, O3ac, "O3ac");
            string elementO3ba = GetElementValueInteger(tab + 4, 16, O3ba, "O3ba");
            string elementO3bb = GetElementValueInteger(tab + 4, 16, O3bb, "O3bb");
            string elementO3bc = GetElementValueInteger(tab + 4, 16, O3bc, "O3bc");
            string elementO3ca = GetElementValueInteger(tab + 4, 16, O3ca, "O3ca");
            string elementO3cb = GetElementValueInteger(tab + 4, 16, O3cb, "O3cb");
            string elementO3cc = GetElementValueInteger(tab + 4, 16, O3cc, "O3cc");
            string elementO3da = GetElementValueInteger(tab + 4, 16, O3da, "O3da");
            string elementO3db = GetElementValueInteger(tab + 4, 16, O3db, "O3db");
            string elementO3dc = GetElementValueInteger(tab + 4, 16, O3dc, "O3dc");
            string elementO3ea = GetElementValueInteger(tab + 4, 16, O3ea, "O3ea");
            string elementO3eb = GetElementValueInteger(tab + 4, 16, O3eb, "O3eb");
            string elementO3ec = GetElementValueInteger(tab + 4, 16, O3ec, "O3ec");
            string elementO3fa = GetElementValueInteger(tab + 4, 16, O3fa, "O3fa");
            string elementO3fb = GetElementValueInteger(tab + 4, 16, O3fb, "O3fb");
            string elementO3fc = GetElementValueInteger(tab + 4, 16, O3fc, "O3fc");
            string elementO3ga = GetElementValueInteger(tab + 4, 16, O3ga, "O3ga");
            string elementO3gb = GetElementValueInteger(tab + 4, 16, O3gb, "O3gb");
            string elementO3gc = GetElementValueInteger(tab + 4, 16, O3gc, "O3gc");
            if (elementO3aa.Length == 0 && elementO3ab.Length == 0 && elementO3ac.Length == 0 && elementO3ba.Length == 0 && elementO3bb.Length == 0 && elementO3bc.Length == 0 && elementO3ca.Length == 0 && elementO3cb.Length == 0 && elementO3cc.Length == 0 && elementO3da.Length == 0 && elementO3db.Length == 0 && elementO3dc.Length == 0 && elementO3ea.Length == 0 && elementO3eb.Length == 0 && elementO3ec.Length == 0 && elementO3fa.Length == 0 && elementO3fb.Length == 0 && elementO3fc.Length == 0 && elementO3ga.Length == 0 && elementO3gb.Length == 0 && elementO3gc.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"O3\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementO3aa);
            sb.Append(elementO3ab);
            sb.Append(elementO3ac);
            sb.Append(elementO3ba);
            sb.Append(elementO3bb);
            sb.Append(elementO3bc);
            sb.Append(elementO3ca);
            sb.Append(elementO3cb);
            sb.Append(elementO3cc);
            sb.Append(elementO3da);
            sb.Append(elementO3db);
            sb.Append(elementO3dc);
            sb.Append(elementO3ea);
            sb.Append(elementO3eb);
            sb.Append(elementO3ec);
            sb.Append(elementO3fa);
            sb.Append(elementO3fb);
            sb.Append(elementO3fc);
            sb.Append(elementO3ga);
            sb.Append(elementO3gb);
            sb.Append(elementO3gc);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the O4 group from the stored numbers O4a and O4b, written as integers.
        /// </summary>
        private string GetElementO4(int tab)
        {
            string elementO4a = GetElementValueInteger(tab + 4, 16, O4a, "O4a");
            string elementO4b = GetElementValueInteger(tab + 4, 16, O4b, "O4b");
            if (elementO4a.Length == 0 && elementO4b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"O4\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementO4a);
            sb.Append(elementO4b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the O7 group from the lookup codes O7a to O7c.
        /// </summary>
        private string GetElementO7(int tab)
        {
            string elementO7a = GetElementValueCode(tab + 4, 16, O7a, "O7a");
            string elementO7b = GetElementValueCode(tab + 4, 16, O7b, "O7b");
            string elementO7c = GetElementValueCode(tab + 4, 16, O7c, "O7c");
            if (elementO7a.Length == 0 && elementO7b.Length == 0 && elementO7c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"O7\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementO7a);
            sb.Append(elementO7b);
            sb.Append(elementO7c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section P from table 17 out of the P1 and P2 pairs.
        /// </summary>
        private string GetElementsP(int tab)
        {
            string elementP1 = GetElementP1(tab + 4);
            string elementP2 = GetElementP2(tab + 4);

            // check if empty
            if (elementP1.Length == 0 && elementP2.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"P\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementP1);
            sb.Append(elementP2);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the P1 group from P1a and P1b.
        /// </summary>
        private string GetElementP1(int tab)
        {
            string elementP1a = GetElementValueCode(tab + 4, 17, P1a, "P1a");
            string elementP1b = GetElementValueCode(tab + 4, 17, P1b, "P1b");
            if (elementP1a.Length == 0 && elementP1b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"P1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementP1a);
            sb.Append(elementP1b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the P2 group from P2a and P2b.
        /// </summary>
        private string GetElementP2(int tab)
        {
            string elementP2a = GetElementValueCode(tab + 4, 17, P2a, "P2a");
            string elementP2b = GetElementValueCode(tab + 4, 17, P2b, "P2b");
            if (elementP2a.Length == 0 && elementP2b.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"P2\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementP2a);
            sb.Append(elementP2b);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section Q from table 18: the Q1 group followed by the single Q2 answer.
        /// </summary>
        private string GetElementsQ(int tab)
        {
            string elementQ1 = GetElementQ1(tab + 4);
            string elementQ2 = GetElementValueCode(tab + 4, 18, Q2, "Q2");

            // check if empty
            if (elementQ1.Length == 0 && elementQ2.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"Q\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementQ1);
            sb.Append(elementQ2);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds the Q1 group from Q1a to Q1c.
        /// </summary>
        private string GetElementQ1(int tab)
        {
            string elementQ1a = GetElementValueCode(tab + 4, 18, Q1a, "Q1a");
            string elementQ1b = GetElementValueCode(tab + 4, 18, Q1b, "Q1b");
            string elementQ1c = GetElementValueCode(tab + 4, 18, Q1c, "Q1c");
            if (elementQ1a.Length == 0 && elementQ1b.Length == 0 && elementQ1c.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"Q1\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementQ1a);
            sb.Append(elementQ1b);
            sb.Append(elementQ1c);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section R from table 19 as four direct answers, R2 to R5.
        /// </summary>
        private string GetElementsR(int tab)
        {
            string elementR2 = GetElementValueCode(tab + 4, 19, R2, "R2");
            string elementR3 = GetElementValueCode(tab + 4, 19, R3, "R3");
            string elementR4 = GetElementValueCode(tab + 4, 19, R4, "R4");
            string elementR5 = GetElementValueCode(tab + 4, 19, R5, "R5");

            // check if empty
            if (elementR2.Length == 0 && elementR3.Length == 0 && elementR4.Length == 0 && elementR5.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"R\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementR2);
            sb.Append(elementR3);
            sb.Append(elementR4);
            sb.Append(elementR5);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        /// <summary>
        /// Builds section S from table 20 with the single S2 date. It returns an empty string for
        /// tracking assessments or a blank date, so the last section in the item list can be
        /// absent.
        /// </summary>
        private string GetElementsS(int tab)
        {
            if (AssessmentType == AT_TRACK)
                return "";
            string elementS2 = GetElementValueDate(tab + 4, 20, S2, "S2");
            if (elementS2.Length == 0)
                return "";

            string ws = WhiteSpace(tab);
            string ws1 = WhiteSpace(tab + 2);
            StringBuilder sb = new StringBuilder();
            sb.Append(ws);
            sb.AppendLine("{");
            sb.Append(ws1);
            sb.AppendLine("\"linkId\" : \"S\",");
            sb.Append(ws1);
            sb.AppendLine("\"item\" : [");
            sb.Append(elementS2);
            sb.Remove(sb.Length - 3, 1);
            sb.Append(ws1);
            sb.AppendLine("]");
            sb.Append(ws);
            sb.AppendLine("},");
            return sb.ToString();
        }

        #endregion

        #region Utility

        /// <summary>
        /// Returns len spaces; for example, 4 gives four spaces. Zero or a negative count gives an
        /// empty string, and the guard matters because PadRight throws on a negative width.
        /// </summary>
        private string WhiteSpace(int len)
        {
            if (len <= 0)
                return "";

            return "".PadRight(len);
        }

        /// <summary>
        /// Parses with int.TryParse and falls back to 0 for null, empty or non-numeric text. So "4"
        /// gives 4, while "", "X" or "4.0" give 0.
        /// </summary>
        private int ParseInteger(string value)
        {
            int result;
            if (!int.TryParse(value, out result))
                return 0;
            return result;
        }

        /// <summary>
        /// Takes the assessment type from column 1 of table 0, the [A8] lookup code, and parses it
        /// as an integer into AssessmentType. With no row, or with a code that is not a whole
        /// number, AssessmentType becomes 0, which matches no AT_ constant.
        /// </summary>
        private void SetAssessmentType()
        {
            // value zero is not valid value for assessment type
            string assessmentType = "0";
            if (dsA.Tables[0].Rows.Count > 0)
                assessmentType = dsA.Tables[0].Rows[0][1].ToString();
            AssessmentType = ParseInteger(assessmentType);
        }

        /// <summary>
        /// Maps the code in column 2 of table 0, the [DT] lookup code, to a DT_ value. The
        /// comparisons are exact and case-sensitive, so "rg" or " RG" leaves DT_NA, as does a
        /// missing row or a null code.
        /// </summary>
        private void SetDischargeType()
        {
            DischargeType = DT_NA;
            if (dsA.Tables[0].Rows.Count > 0)
            {
                string code = dsA.Tables[0].Rows[0][2].ToString();
                if (code == "RG") DischargeType = DT_REGULAR;
                if (code == "RT") DischargeType = DT_RETURN;
                if (code == "FR") DischargeType = DT_FIRST;
            }
        }

        /// <summary>
        /// Maps column 3 of table 0, the [TT] lookup code, to a TT_ value, using the same three
        /// codes and the same exact matching as the discharge type.
        /// </summary>
        private void SetTrackingType()
        {
            TrackingType = TT_NA;
            if (dsA.Tables[0].Rows.Count > 0)
            {
                string code = dsA.Tables[0].Rows[0][3].ToString();
                if (code == "RG") TrackingType = TT_REGULAR;
                if (code == "RT") TrackingType = TT_RETURN;
                if (code == "FR") TrackingType = TT_FIRST;
            }
        }

        #endregion

        #region Create Other Submit

        /// <summary>
        /// Writes a transaction Bundle shell at a two-space indent, with an empty entry array and
        /// no indent on the outer braces.
        /// </summary>
        private string CreateSubmitBundle(long recordID)
        {
            string ws = WhiteSpace(2);
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("{");
            sb.Append(ws);
            sb.AppendLine("\"resourceType\" : \"Bundle\",");
            sb.Append(ws);
            sb.AppendLine("\"type\" : \"transaction\",");
            sb.Append(ws);
            sb.AppendLine("\"entry\" : [");
            sb.Append(ws);
            sb.AppendLine("]");
            sb.AppendLine("}");
            return sb.ToString();
        }

        #endregion

        #region Event Handlers

        private void btnExecute_Click(object sender, EventArgs e)
        {
        }

        #endregion

        private void btnExecuteP_Click(object sender, EventArgs e)
        {
        }

        private void btnExecuteE_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads a fixed record, derives the three type properties from its header row, and shows
        /// the assessment as a bare resource at indent 0. The type setters must run after the load,
        /// because they read dsA, and before CreateAssessmentSubmit, because the builders read the
        /// types. If the load returns false, the text box is left unchanged.
        /// </summary>
        private void btnExecuteA_Click(object sender, EventArgs e)
        {
            // The id is a literal, so every click rebuilds the same record from freshly queried
            // data.
            long recordID = 1511856;
            if (!LoadAssessmentData(recordID))
                return;
            this.SetAssessmentType();
            this.SetDischargeType();
            this.SetTrackingType();
            // Passing bundle false omits the resource wrapper, and tab 0 puts the outer braces at
            // the left margin.
            txtResult.Text = CreateAssessmentSubmit(false, 0);
        }
    }

}
