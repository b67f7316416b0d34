namespace LORLANIX.EditsRules
{
	public static class IRRSAssessmentTypeExtensions
	{
		/// <summary>
		/// Individual assessment types.
		/// </summary>
		public enum eIRRSAssessmentType
		{
			/// <summary>
			/// Every Is_AT_ check returns false for None, so a record whose type could not be read
			/// passes none of these type filters.
			/// </summary>
			None = 0,
			First = 1,				// FA
			Routine = 2,            // RRA
			Return = 3,             // RA
			Change = 4,             // SCRA
			/// <summary>
			/// DA values start at 10, DT at 20 and RR at 30. Each Is_AT_ method lists its members
			/// explicitly rather than using these numeric ranges, so a new member must be added to
			/// each relevant switch.
			/// </summary>
			DRegular = 10,          // DA Regular
			DReturn = 11,           // DA Return
			DFirst = 12,            // DA First
			TRegular = 20,          // DT Regular
			TReturn = 21,           // DT Return
			TFirst = 22,            // DT First
			Referral = 30			// RR
		}

		/// <summary>
		/// FA, RRA, RA, SCRA and all DA types.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DaAll(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Routine:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.Change:
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// RRA, RA, SCRA, DA Regular, DA Return and all DT types.
		/// </summary>
		public static bool Is_AT_ApplicableTo_RRA_RA_SCSA_DARegular_DA_Return_DTAll(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.Routine:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.Change:
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.TRegular:
				case eIRRSAssessmentType.TReturn:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// RRA, RA, SCRA and DA Return.
		/// </summary>
		public static bool Is_AT_ApplicableTo_RRA_RA_SCSA_DA_Return(this eIRRSAssessmentType assessmentType)
		{
			// Kept as a subset of the RRA, RA, SCRA, DA Regular, DA Return and DT check above,
			// minus DA Regular and all DT types.
			switch (assessmentType)
			{
				case eIRRSAssessmentType.Routine:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.Change:
				case eIRRSAssessmentType.DReturn:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RRA, RA, SCRA, DA Return and DA First.
		/// </summary>
		public static bool Is_AT_Is_AT_ApplicableTo_FA_RRA_RA_SCSA_DA_Return_DA_First(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Routine:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.Change:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// RA and SCRA.
		/// </summary>
		public static bool Is_AT_ApplicableTo_RA_SCRA(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.Change:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, DA First and DT First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_DAFirst_DTFirst(this eIRRSAssessmentType assessmentType)
		{
			// Covers the first assessment of each kind. The FA_RR_ variant below adds Referral to
			// this same set.
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.DFirst:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RR, DA First and DT First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RR_DAFirst_DTFirst(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Referral:
				case eIRRSAssessmentType.DFirst:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA and DA First only. Unlike the check above, this one excludes DT First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_DAFirst(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}


		/// <summary>
		/// FA, RR and DA First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RR_DAFirst(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Referral:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// DA Regular, DA Return, DA First and DT Regular.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DAReg_DARet_DAFirst_DTReg(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
				case eIRRSAssessmentType.TRegular:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RA, DA Return, DA First, DT Return and DT First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RA_DA_ReturnAndFirst_DT_ReturnAndFirst(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
				case eIRRSAssessmentType.TReturn:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RR, RA, DA Return, DA First, DT Return and DT First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RR_RA_DA_ReturnAndFirst_DT_ReturnAndFirst(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Referral:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
				case eIRRSAssessmentType.TReturn:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA and RA.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RA(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Return:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RR and RA.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RR_RA(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Referral:
				case eIRRSAssessmentType.Return:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RA, DA First and DA Return.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RA_DAFirst_DAReturn(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// FA, RR, RA, DA First and DA Return.
		/// </summary>
		public static bool Is_AT_ApplicableTo_FA_RR_RA_DAFirst_DAReturn(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.First:
				case eIRRSAssessmentType.Referral:
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// All DA and all DT types.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DaAll_DtAll(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
				case eIRRSAssessmentType.TRegular:
				case eIRRSAssessmentType.TReturn:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// All DA types.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DaAll(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.DFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// All DT types.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DtAll(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.TRegular:
				case eIRRSAssessmentType.TReturn:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// RA, DA Return and DT Return.
		/// </summary>
		public static bool Is_AT_ApplicableTo_RA_DAReturn_DTReturn(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.Return:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.TReturn:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// DA Regular.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DARegular(this eIRRSAssessmentType assessmentType)
		{
			// Only DA Regular returns true. DT Regular is covered by the DARegular_DTRegular check
			// instead.
			if (assessmentType == eIRRSAssessmentType.DRegular)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// DT Return and DT First.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DTReturn_DTFirst(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.TReturn:
				case eIRRSAssessmentType.TFirst:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// DA Regular and DT Regular.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DARegular_DTRegular(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.TRegular:
					return true;
				default:
					return false;
			}
		}

		/// <summary>
		/// DA Regular, DA Return, DT Regular and DT Return.
		/// </summary>
		public static bool Is_AT_ApplicableTo_DARegular_DAReturn_DTRegular_DTReturn(this eIRRSAssessmentType assessmentType)
		{
			switch (assessmentType)
			{
				case eIRRSAssessmentType.DRegular:
				case eIRRSAssessmentType.DReturn:
				case eIRRSAssessmentType.TRegular:
				case eIRRSAssessmentType.TReturn:
					return true;
				default:
					return false;
			}
		}
	}

}
