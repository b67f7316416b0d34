/*
 * Computes a patient's age category and its two-digit return code, and writes both back into the
 * shared GlobalDataHolding. The constructor copies year, MCC, entry code, age code and age units
 * into fields, then runs a chain of private steps starting at UC24. Each step either sets a final
 * result and writes it out through Age000, or hands off to the next step. Age006 ends the chain by
 * looking up the category from the data-access layer.
 */
using System.Data;
using LORLANIX.GrouperEngine.Interface;
using LORLANIX.GrouperEngine.DataAccess;

namespace LORLANIX.GrouperEngine
{
	internal class CalculatorAge_2011
	{
		private MainDataAccess cmgDataAccess = null;
		private GlobalDataHolding cmgDataHolding = null;

		//output variables
		private string age_Category_Code = null;
		private string cmg_Age_Category_Return_Code = null;

		//local variables
		private string methodology_Year = null;
		private string mcc_Code = null;
		private string entry_Code = null;
		private string age_Code = null;
		private int age_Units;

		#region "Constructor..."

		// constructor
		public CalculatorAge_2011(MainDataAccess da1, GlobalDataHolding dh1)
		{
			this.cmgDataHolding = dh1;
			this.cmgDataAccess = da1;

			// The whole calculation runs inside the constructor, so the results are already in the
			// holder once the object is built.
			InitilizeCalculation();
		}

		#endregion

		#region "Control..."

		private void InitilizeCalculation()
		{
			this.methodology_Year = cmgDataHolding.GrouperYear ?? "";
			this.mcc_Code = cmgDataHolding.MCCValue ?? "";
			this.entry_Code = cmgDataHolding.EntryCode ?? "";
			this.age_Code = cmgDataHolding.AgeCode ?? "";
			this.age_Units = cmgDataHolding.AgeUnits;

			UC24();
		}

		#endregion

		#region "Age"

		private void Age000() // place to set data
		{

			this.cmgDataHolding.AgeCategoryCode = this.age_Category_Code;
			// Padding makes the lookup's "0" come out as "00", matching the other branches.
			this.cmgDataHolding.CMGAgeCategoryReturnCode = this.cmg_Age_Category_Return_Code.ToString().PadLeft(2, '0');

		}

		private void TestingAge()
		{
			CalculationError("AgeTesting");
		}

		#endregion //Age


		#region "UC24 - Determine patient expected resource consumption category"


		// 24
		private void UC24()	// used to be step 24
		{
			if (entry_Code == "N" || entry_Code == "S")	// step 5
			{
				this.age_Category_Code = "A";
				this.cmg_Age_Category_Return_Code = "00";
				Age000();
			}
			else
				Age002();

		}

		private void Age002()	//25
		{
			// A missing age code, 131 or more units, or code "U" gives category "R" and return
			// code "31", with no lookup.
			if (age_Code.Length == 0 || age_Units >= 131 || age_Code == "U")
			{
				this.age_Category_Code = "R";
				this.cmg_Age_Category_Return_Code = "31";
				Age000();
			}
			else
				Age003();

		}

		private void Age003()	//26
		{
			if (age_Code == "D")
			{
				Age006();
			}
			else
				Age004();
		}

		private void Age004()	//28
		{
			// Months are turned into years: 8 months becomes Y with 0 units, and 12 or more months
			// (for example 30) becomes Y with 1 unit.
			if (age_Code == "M" && age_Units < 12)
			{
				age_Code = "Y";
				age_Units = 0;
				Age006();
			}
			else if (age_Code == "M")
			{
				age_Code = "Y";
				age_Units = 1;
			}
			
			Age005();
		}

		private void Age005()
		{
			if (age_Code == "E")
				age_Code = "Y";

			Age006();
		}

		private void Age006()
		{
			DataView dv_AssignMAC;
			dv_AssignMAC = (DataView)this.cmgDataAccess.CMG_Age_Category_Assign(this.methodology_Year, this.mcc_Code, this.age_Code, this.age_Units);

			// The first matching row supplies the category. If no row matches, the category is "9"
			// with return code "30".
			if (dv_AssignMAC.Count > 0)
			{
				this.age_Category_Code = dv_AssignMAC[0]["CMG_AGE_CATEGORY_CODE"].ToString();
				this.cmg_Age_Category_Return_Code = "0";
				Age000(); 
			}
			else //not found
			{
				this.age_Category_Code = "9";
				this.cmg_Age_Category_Return_Code = "30";
				Age000();
			}


		}


		#endregion //UC24: Determine patient expected resource consumption category


		private void CalculationError(string CalcError)
		{
			this.cmgDataHolding.CalculationError = CalcError;
		}


	}
}
