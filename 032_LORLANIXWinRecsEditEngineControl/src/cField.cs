namespace LORLANIX.WinRecs.EditEngineControls
{
    public class cField
    {
        /// <summary>
        /// The numbers are the DataType values stored per field, and cFields casts the raw integer
        /// straight into this enum. The gaps (14, 24, 27, 28, 75 and 78 to 96) have no name, and a
        /// stored value in a gap still casts into it without error.
        /// </summary>
        public enum eeFieldDataType : int
        {
            /// <summary>
            /// Accepts only digits and signs, up to 15 characters.
            /// </summary>
            eNUMERIC = 0, //Only allow (0-9, +, -) Max length 15 characters
            eALPHA = 1, //Only allow (A-Z,a-z) Max length 20 characters
            eALPHA_NUM = 2, //Only allow (A-Z,a-z,0-9,:) Max length 30 characters
            eMONEY = 3, //Only allow (0-9,-,".") Max length 15 characters Min length 1
            /// <summary>
            /// Accepts whole values from 1 to 9995.
            /// </summary>
            eOCCURRENCE = 4, //Allow values (1-9995)
            ePRINTER_LIST = 5,
            eWEEKDAY = 6, //Allow values (1-7)
            ePASSWORD_MASK = 7,
            eDECIMAL = 8, //Only allow (0-9,".") 
            eUPPER_CASE = 9, //Only allow (A-Z,a-z,0-9) Conv to Upper Case Alpha
            eZERO_FILL = 10,
            eSTANDARD_DATE = 11, //Allow values (yyyy-mm-dd) Max length 10
            eCCR_DATE = 12, //Allow values (yyyy-mm-dd OR yyyymmdd) Max length 10
            /// <summary>
            /// Today and tomorrow are not valid dates here, only later ones.
            /// </summary>
            eFUTURE_DATE = 13, //Allow values (yyyy-mm-dd) Max length 10 Excludes today and tomorrow
            eSHORT_TIME = 15, //Allow values (hh:mm OR hhmm) Max length 5
            eLONG_TIME = 16, //Allow values (hh:mm OR hhmm) Max length 5
            /// <summary>
            /// The longer hhmmss form is why the length reaches 8 rather than 5.
            /// </summary>
            eCCR_TIME = 17, //Allow values (hh:mm OR hhmm OR hhmmss) Max length 8
            eFILE_FILE = 18, //Max length 255
            eFILE_PATH = 19, //Max length 255
            eCHRT_NUM = 20,
            eLU_INST_NUM = 21,
            eLU_INST_FLTR = 22,
            eBATCH_YEARS = 23,
            eVOLUME_NUM = 25,
            eLU_SHARED = 26,
            eLU_APP_ID = 29,
            eLU_SYSTEM = 30,
            eLU_CF_CIHI_LIST = 31,
            eLU_CF_NO_LIST = 32,
            eLU_CF_FULL = 33,
            eFULL_CF_NO_CIHI = 34,
            eLU_USER_ROLES = 35,
            eLU_MAINT_NO_EDIT = 36,
            eASSOCIATE_LOOK_UP_NO_CIHI = 37,
            eLU_MAINT_ASSOCIATE_NO_CIHI = 38,
            eLU_MAINT_NO_ZERO = 39,
            eLU_MAINT_CIHI_LIST = 40,
            eLU_MAINT_NO_LIST = 41,
            eLU_MAINT_ASSOCIATE = 42,
            eLU_MAINT_NO_CIHI_LIST = 43,
            eLU_MAINT_BORROW_LIST = 44,
            eLU_MAINT_REPORT_LIST = 45,
            eLU_MAINT_NCODER_XREF = 46,
            eCIHI_LOOK_UP_CF = 47,
            eCIHI_LOOK_UP = 48,
            eCIHI_ASSOCIATE = 49,
            eSTANDARD_LOOK_UP = 50,
            eASSOCIATE_LOOK_UP = 51,
            ePOSTAL_LOOK_UP = 52,
            eFULL_LOOK_UP = 53,
            eLINK_LOOK_UP = 54,
            eFULL_LINK_LOOK_UP = 55,
            eAUTO_LOOK_UP_BOP = 56,
            eNO_CIHI_LOOK_UP = 57,
            eLOAN_BORROW_LOOK_UP = 58,
            eCHART_LOOK_UP = 59,
            eICD_DIAG = 60,
            eICD_INTERV = 61,
            eLU_PROVIDER = 62,
            eLU_INTERV_ATT = 63,
            eLU_ROI_LOOK_UP = 64,
            eAUTO_LOOK_UP_BRW = 65,
            eAUTO_LOOK_UP_REQ = 66,
            eN_CODER_LOOK_UP = 67,
            eLU_BATCH = 68,
            eLU_TOPHO_CODE = 69,
            eCTRL_MAIN = 70,
            eICD_DIAG_VALREFEN = 71,
            eICD_INTERV_VALREFEN = 72,
            eICD_DISCH_DIAG = 73,
            eICD_DIAG_CCRS = 74,
            eLU_SPECIAL_PROJECT = 76,
            eLU_SPECIAL_QUESTION = 77,
            eNOTE_FLD = 97,
            eNOTE_SHORT = 98,
            eNOTE_LONG = 99,
            eVOLUME_LOOK_UP = 100,
            ePATIENT_LOOK_UP = 101,
            eABSTRACT_LOOK_UP = 102,
            eZENVAFEN_LOOK_UP = 103,
            eLU_CUSTOMER_DORVITIA_HA_PROC = 1000,
            eDUMMY_FIELD = 100000,
        }

        /// <summary>
        /// A field is identified by FieldKey, which is "FK" followed by the FieldID, or "FK"
        /// followed by a fixed name for a grouper field.
        /// </summary>
        internal cField(string fieldKey, string header_User, int multipleIndex, eeFieldDataType fieldDataType)
        {
            FieldKey = fieldKey;
            Header_User = header_User;
            MultipleIndex = multipleIndex;
            FieldDataType = fieldDataType;
        }

        public string FieldKey { get; private set; }

        public string Header_User { get; private set; }

        public int MultipleIndex { get; private set; }

        public eeFieldDataType FieldDataType {get;}
    }
}
