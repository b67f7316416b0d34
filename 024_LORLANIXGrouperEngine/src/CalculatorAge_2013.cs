using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;



namespace LORLANIX.GrouperEngine
{
	/// CMG subprocess UC_4_2A (mostly)
	internal class CalculatorAge_2013
	{
		private MainDataAccess cmgDataAccess = null;
		private GlobalDataHolding cmgDataHolding = null;

		//output variables
		private string age_Category_Code = null;
		private string cmg_Age_Category_Return_Code = null;

		//local input variables
		private string methodology_Year = null;
		private string mcc_Code = null;
		private string entry_Code = null;
		private string grouper_age_code = null;
		/// <summary>
		/// Defaults to 0 until it is read from AgeUnits.
		/// </summary>
		private int grouper_age_num = 0;

		#region "Constructor..."

		/// <summary>
		/// Create new instance of calculator. Parameters are references to data holders created and populated elsewhere.
		/// </summary>
		public CalculatorAge_2013(MainDataAccess da1, GlobalDataHolding dh1)
		{
			this.cmgDataHolding = dh1;
			this.cmgDataAccess = da1;

			InitilizeCalculation();
		}

		#endregion

		#region "Control..."


		/// <summary>
		/// Copy CMG age inputs from the CMG input data holder to local variables. Then call step UC_4_2_4 and then unconditionally
		/// step UC_4_2_4A to copy outputs to the CMG output data holder.
		/// </summary>
		private void InitilizeCalculation()
		{
			// copy inputs from the data holders
			this.methodology_Year = cmgDataHolding.GrouperYear ?? "";
			this.mcc_Code = cmgDataHolding.MCCValue ?? "";
			this.entry_Code = cmgDataHolding.EntryCode ?? "";
			this.grouper_age_code = cmgDataHolding.AgeCode ?? "";
			this.grouper_age_num = cmgDataHolding.AgeUnits;

			UC24();
			// This runs on every path, including the early "A" and "R" outcomes, so the holder
			// always receives both outputs.
			Age000();		// copy age outputs back to the CMG output data holder
		}

		#endregion

		#region "Age"

		private void Age000() // place to copy outputs back to the output data holder
		{

			this.cmgDataHolding.AgeCategoryCode = this.age_Category_Code;
			this.cmgDataHolding.CMGAgeCategoryReturnCode = this.cmg_Age_Category_Return_Code.ToString().PadLeft(2, '0');

		}

		private void TestingAge()
		{
			CalculationError("AgeTesting");
		}

		#endregion //Age

		#region "UC_4_2_4 - Determine Patient's Age Category"

		/// <summary>
		/// 2013 method for Patient's Age Category generation (Step UC_4_2_4)
		/// </summary>
		private void UC24()	// used to be step 24
		{

			// Preset so that every branch ends with a return code. Only the "R" outcomes overwrite
			// it.
			this.cmg_Age_Category_Return_Code = "00";

			if (this.entry_Code == "N"  || this.entry_Code == "S")	// step 5
			{
				// In the (1) step: Verify EntryType = Normal or Stillborn => 
				this.age_Category_Code = "A";			//	the OUTPUT variable CMGAgeCategoryCode is set to "A" with...
			}
			else if (this.grouper_age_code.Length == 0 || this.grouper_age_num >= 131 || this.grouper_age_code == "U")	
			{
				// => In case (3.3) GrouperAgeCode is not assigned or GrouperAgeNumber >= 131 or GrouperAgeCode = U...
				this.age_Category_Code = "R";	// then the OUTPUT variable CMGAgeCategoryCode is set to "R" with CMG_Age_Category_Flag "31".
				this.cmg_Age_Category_Return_Code = "31";
			}
			else //begin fourth step, CMGResourceConsumptionAgeCategory
			{
				//
				// UC_4_2_4 = STEP: Translate GrouperAge and sex codes to patient's age category =
				//     first part of Main's residual Age Category assignment
				//

				if (this.grouper_age_code != "D")	// STEP (4.1): If GrouperAgeCode <> D (days)
				{
					if (this.grouper_age_code == "M")	// STEP: If (GrouperAgeCode = M and GrouperAgeNumber < 12) then GrouperAgeCode = Y and GrouperAgeNum = 0
					{
						this.grouper_age_code = "Y";
						// Months collapse to a 0-or-1 year value. For example, 5 M becomes 0 Y and
						// 40 M becomes 1 Y.
						if (this.grouper_age_num < 12)
						{
							this.grouper_age_num = 0;
						}
						else
						{
							this.grouper_age_num = 1;	// Else GrouperAgeCode = Y and GrouperAgeNum = 1.
						}
					}
					else if (this.grouper_age_code == "E")	// STEP: If GrouperAgeCode = E then GrouperAgeCode = Y, 
					{
						this.grouper_age_code = "Y";	//GrouperAgeNum is not altered since it has already been set as a valid age lower than 131.
					}
				}

				//
				// UC_4_2_4 = STEP: Determine Patient Age Category
				//

				DataView dv_AssignMAC;
				// STEP: Execute sub-process CMG_4_2_4 and obtain GrouperAgeCategoryCode.
				dv_AssignMAC = (DataView)this.cmgDataAccess.CMG_Age_Category_Assign(this.methodology_Year, this.mcc_Code, this.grouper_age_code, this.grouper_age_num);

				// The first matching row wins. The return code stays "00".
				if (dv_AssignMAC.Count > 0)
				{
					this.age_Category_Code = dv_AssignMAC[0]["CMG_AGE_CATEGORY_CODE"].ToString();
				}
				else //not found
				{
					// A failed lookup here gives "R" with return code "30".
					this.age_Category_Code = "R";
					this.cmg_Age_Category_Return_Code = "30";
				}

			}//end fourth step, CMGResourceConsumptionAgeCategory
		}


		#endregion //UC_4_2_4


		private void CalculationError(string CalcError)
		{
			this.cmgDataHolding.CalculationError = CalcError;
		}


	}
}
