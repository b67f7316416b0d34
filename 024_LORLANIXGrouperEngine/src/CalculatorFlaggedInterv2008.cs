/*
 * Works out a flagged-intervention count code, a return code and fourteen 0/1 category flags from
 * a case's intervention arrays, and writes them back to the shared data holder. All of the work
 * runs from the constructor: InitilizeCalculation copies the inputs, FIC001 starts a chain of
 * numbered rule steps, and FinalizeRoutine publishes the results. Each intervention goes through
 * eligibility, assignment and exclusion lookups to get a category letter from A to N, and that
 * letter sets the matching flag. The flags are summed to give the count code. Three boolean fields
 * steer the chain: one skips the rest of the current intervention, one ends the loop, and one
 * stops all further rules.
 */
using System;
using System.Data;

namespace LORLANIX.GrouperEngine
{
		internal class CalculatorFlaggedInterv2008
		{
				DataAccess.MainDataAccess cmgDataAccess;
				Interface.GlobalDataHolding cmgDataHolding;

				private string classCode;
				private string intervCode;
				private string intervStat;
				private string intervLoc;
				private string intervExt;
				private string cmgCode;
				private string grouperYear;
				private string[] intervCodes;
				private string[] intervExtents;
				private string[] intervLocations;
				private string[] intervStatus;
                /// <summary>
                /// Categories recorded by FIC008, one slot per accepted intervention, in loop
                /// order, so a repeated category appears more than once; there are 20 slots and
                /// unused ones stay null. FIC023A may remove H entries and close the gaps before
                /// FinalizeRoutine publishes the array.
                /// </summary>
                private string[] intervCategoryCode = new string[20];
                /// <summary>
                /// Next free slot in intervCategoryCode; it moves on only when FIC008 records a
                /// category.
                /// </summary>
                private int indexCategoryCode = 0;

				/// <summary>
				/// Count code values: "0" when no flag is set, "1" to "6" for the flag total capped
				/// at 6, and "8" when the CMG is above 989 or a category letter falls outside A to
				/// N.
				/// </summary>
				private string FLAGGED_INTERV_COUNT_CODE;
				/// <summary>
				/// Starts as "00", becomes "35" when a category was excluded for this CMG, and "36"
				/// when a letter is not recognised; a later write replaces an earlier one.
				/// </summary>
				private string FLAGGED_INTERV_RETURN_CODE;
				/// <summary>
				/// Holds the lookup result before the exclusion check; FLAGGED_INTERV_CATEGORY_CODE
				/// receives it only once FIC008 accepts it, and FIC009 to FIC022 test that field.
				/// </summary>
				private string TEMP_FLAGGED_INTERV_CATEGORY_CODE;
				private string FLAGGED_INTERV_CATEGORY_CODE;

				/// <summary>
				/// exitIteration skips the remaining checks for the current intervention and is
				/// reset at the top of each pass; exitLoop ends the loop; exitExceptionRule also
				/// suppresses the totals steps after the loop.
				/// </summary>
				private bool exitIteration = false;
				private bool exitLoop = false;
				private bool exitExceptionRule = false;

				private int interventionCount = 0;
				private int FLAGGED_INTERV_TOTAL_COUNT = 0;

				/// <summary>
				/// Each flag is only ever 0 or 1, so several interventions in the same category
				/// still add just 1 to the total.
				/// </summary>
				private int CARDIOVERSION_FLAG = 0;
				private int CELL_SAVER_FLAG = 0;
				private int CHEMOTHERAPY_FLAG = 0;
				private int DIALYSIS_FLAG = 0;
				private int FEEDING_TUBE_INTERVETION_FLAG = 0;
				private int HEART_RESUSCITATION_FLAG = 0;
				private int MECH_VENTILATION_GE_96_FLAG = 0;
				private int MECH_VENTILATION_LT_96_FLAG = 0;
				private int PARACENTESIS_FLAG = 0;
				private int PARENTERAL_NUTRITION_FLAG = 0;
				private int PLEUROCENTESIS_FLAG = 0;
				private int RADIOTHERAPY_FLAG = 0;
				private int TRACHEOSTOMY_FLAG = 0;
				private int VASCULAR_ACCESS_DEVICE_FLAG = 0;

				/// <summary>
				/// The whole calculation runs here and results reach callers only through dh1. The
				/// order matters: the rules read the arrays and CMG that InitilizeCalculation
				/// copies, and FinalizeRoutine must run last to publish what they set.
				/// </summary>
				public CalculatorFlaggedInterv2008(DataAccess.MainDataAccess da1, Interface.GlobalDataHolding dh1)
				{
						cmgDataHolding = dh1;
						cmgDataAccess = da1;

						InitilizeCalculation();

						FIC001();

						FinalizeRoutine();
				}

				private void InitilizeCalculation()
				{
						this.intervCodes = cmgDataHolding.GetinterventionCodes;
						this.intervExtents = cmgDataHolding.GetIntervExtCodes;
						this.intervLocations = cmgDataHolding.GetIntervLocCodes;
						this.intervStatus = cmgDataHolding.GetIntervStatusCodes;
						this.interventionCount = NumberOfInterventions(intervCodes);
						this.cmgCode = cmgDataHolding.CMGValue;
						this.grouperYear = cmgDataHolding.GrouperYear;
						// The class code is fixed at "0" here, and every lookup in FIC005 to
						// FIC007 is keyed on it.
						this.classCode = "0";
				}

				/// <summary>
				/// Uses the test data row selected by the holder's UID to replace the CMG, grouper
				/// year and class code, which lets classCode differ from "0"; the arrays are
				/// reloaded from the holder.
				/// </summary>
				private void TestCalculation()
				{
						string where;
						string columns;

						columns = "CMG, GrouperYear, FlaggedIntervCountCode, ClassCode";
						where = cmgDataHolding.UID;

						DataView testDataView = cmgDataAccess.Test_Data(where, columns);

						if (testDataView.Count > 0)
						{
								this.intervCodes = cmgDataHolding.GetinterventionCodes;
								this.intervExtents = cmgDataHolding.GetIntervExtCodes;
								this.intervLocations = cmgDataHolding.GetIntervLocCodes;
								this.intervStatus = cmgDataHolding.GetIntervStatusCodes;
								this.interventionCount = NumberOfInterventions(intervCodes);
								this.cmgCode = testDataView[0]["CMG"].ToString();
								this.grouperYear = testDataView[0]["GrouperYear"].ToString();
								this.classCode = testDataView[0]["ClassCode"].ToString();
						}
				}

				/// <summary>
				/// Counts entries that are neither null nor empty, so filler values still count;
				/// for example, {"X1", "", null, "ZZZZZZZZZZ"} gives 2.
				/// </summary>
				private int NumberOfInterventions(string[] intervCodes)
				{
						int counter = 0;
						for (int i = 0; i <= intervCodes.GetUpperBound(0); i++)
						{
								if (!String.IsNullOrEmpty(intervCodes[i]))
								{
										counter++;	
								}
						}
						return counter;
				}

				private void FinalizeRoutine()
				{
						cmgDataHolding.FlaggedIntervCountCode = FLAGGED_INTERV_COUNT_CODE;
						cmgDataHolding.FlaggedIntervReturn = FLAGGED_INTERV_RETURN_CODE;
            cmgDataHolding.FlaggedInterventionCategoryCode = intervCategoryCode;

						// Flags are published as the strings "0" or "1".
						cmgDataHolding.FI_CARDIOVERSION_FLAG = CARDIOVERSION_FLAG.ToString();
						cmgDataHolding.FI_CELL_SAVER_FLAG = CELL_SAVER_FLAG.ToString();
						cmgDataHolding.FI_CHEMOTHERAPY_FLAG = CHEMOTHERAPY_FLAG.ToString();
						cmgDataHolding.FI_DIALYSIS_FLAG = DIALYSIS_FLAG.ToString();
						cmgDataHolding.FI_FEEDING_TUBE_FLAG = FEEDING_TUBE_INTERVETION_FLAG.ToString();
						cmgDataHolding.FI_HEART_RESUSCITATION_FLAG = HEART_RESUSCITATION_FLAG.ToString();
						cmgDataHolding.FI_MECH_VENTILATION_GE96_FLAG = MECH_VENTILATION_GE_96_FLAG.ToString();
						cmgDataHolding.FI_MECH_VENTILATION_LT96_FLAG = MECH_VENTILATION_LT_96_FLAG.ToString();
						cmgDataHolding.FI_PARACENTESIS_FLAG = PARACENTESIS_FLAG.ToString();
						cmgDataHolding.FI_PARENTERAL_NUTRITION_FLAG = PARENTERAL_NUTRITION_FLAG.ToString();
						cmgDataHolding.FI_PLEUROCENTESIS_FLAG = PLEUROCENTESIS_FLAG.ToString();
						cmgDataHolding.FI_RADIOTHERAPY_FLAG = RADIOTHERAPY_FLAG.ToString();
						cmgDataHolding.FI_TRACHEOSTOMY_FLAG = TRACHEOSTOMY_FLAG.ToString();
						cmgDataHolding.FI_VASCULAR_ACCESS_DEVICE_FLAG = VASCULAR_ACCESS_DEVICE_FLAG.ToString();

						// Writes the first 20 codes back to holder positions 1 to 20, so
						// intervCodes must have at least 20 entries; codes that FIC003 blanked for
						// status "A" go back blank.
						for (int i = 1; i < 21; i++)
						{
								cmgDataHolding.SetInvterventionCode(intervCodes[i-1], i);
						}

				} 

				private void CalculationError(string CalcError)
				{
						cmgDataHolding.CalculationError = CalcError;
				}

				private void FIC000()
				{
						this.exitExceptionRule = true;
				}

				private void FIC300()
				{
						this.exitIteration = true;
				}

				private void FIC600()
				{
						this.exitLoop = true;
				}

				private void FIC001()
				{
						// Convert.ToInt16 throws on a non-numeric CMG. A CMG such as 995 skips
						// every intervention rule and gives count code "8".
						if (Convert.ToInt16(cmgCode) > 989)
						{
								FLAGGED_INTERV_COUNT_CODE = "8";
								FLAGGED_INTERV_TOTAL_COUNT = 0;
								FLAGGED_INTERV_RETURN_CODE = "00";
								FIC000(); 
						}
						else
						{
								FLAGGED_INTERV_RETURN_CODE = "00";
								FIC002();
						}
				}

				private void FIC002()
				{
						// Goes on to the per-intervention rules when any one of the three tests
						// holds; otherwise the count code is "0" and all rules stop.
						if ((String.IsNullOrEmpty(this.intervCodes[0]) == false) || (this.intervCodes[0] != "ZZZZZZZZZZ") || this.interventionCount > 0)
						{
								FIC003();
						}
						else
						{
								FLAGGED_INTERV_COUNT_CODE = "0";
								FLAGGED_INTERV_TOTAL_COUNT = 0;
								FIC000();
						}
				}

				private void FIC003()
				{
						// Blanking codes with status "A" makes FIC004 treat them as empty and skip
						// them; intervStatus must be at least as long as intervCodes.
						for (int i = 0; i <= this.intervCodes.GetUpperBound(0); i++)
						{
								if (this.intervStatus[i] == "A")
								{
										this.intervCodes[i] = "";	
								}
						}
						FIC004();
				}

				private void FIC004()
				{
						for (int i = 0; i <= this.intervCodes.GetUpperBound(0) && this.exitLoop == false && this.exitExceptionRule == false; i++)
						{
								this.exitIteration = false;
								this.intervCode = this.intervCodes[i]; 
								this.intervExt = this.intervExtents[i];
								this.intervLoc = this.intervLocations[i];
								this.intervStat = this.intervStatus[i];

								// Empty slots and the "ZZZZZZZZZZ" filler are skipped without any
								// lookup.
								if (String.IsNullOrEmpty(this.intervCode) == true || this.intervCode == "ZZZZZZZZZZ")
								{FIC300();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC005();}

								// A match on the code alone (FIC006) takes priority; only when
								// none exists does FIC007 try a match on status, location and
								// extent as well. No match from either skips the intervention.
								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{if (FIC006() == false){FIC007();}}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC008();}

								// FIC009 to FIC022 test the letters A to N in turn. A match sets
								// its flag and exitIteration, which skips the later tests, so
								// reaching FIC022's else branch means the letter is unknown.
								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC009();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC010();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC011();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC012();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC013();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC014();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC015();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC016();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC017();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC018();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC019();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC020();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC021();}

								if (this.exitIteration == false && this.exitLoop == false && this.exitExceptionRule == false)
								{FIC022();}
						}

						// Runs only when no step stopped the chain. FIC006's return value is
						// discarded here; it can only change TEMP_FLAGGED_INTERV_CATEGORY_CODE,
						// which the totals steps do not read.
						if (this.exitExceptionRule == false)
						{
								FIC006();
								FIC023A();
						}
				}

				private void FIC005()
				{
						// Check If Intervention Code Is Eligible For Counting
						DataView FICVdataView = cmgDataAccess.SearchFlaggedIntervAssignCCICodeFlag(this.grouperYear, this.classCode, this.intervCode);

						// With no eligibility row, the intervention is skipped before any category
						// lookup.
						if (FICVdataView.Count > 0)
						{ }
						else { FIC300(); }
				}

				private bool FIC006()
				{
						// Check For GrouperYear, ClassCode, PLUS CCI Code
						DataView FICVdataView = cmgDataAccess.SearchFlaggedIntervAssign(this.grouperYear, this.classCode, this.intervCode, "", "", "");

						if (FICVdataView.Count > 0)
						{
								// When several rows match, the category comes from the first row.
								this.TEMP_FLAGGED_INTERV_CATEGORY_CODE = FICVdataView[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
								return true;
						}
						else { return false; }
				}

				private void FIC007()
				{
						// Check For GrouperYear, ClassCode, CCICode, PLUS Intervention Status, Location Code, PLUS Intervention Extent Code
						DataView FICVdataView = cmgDataAccess.SearchFlaggedIntervAssign(this.grouperYear, this.classCode, this.intervCode, this.intervStat, this.intervLoc, this.intervExt);

						if (FICVdataView.Count > 0)
						{
								this.TEMP_FLAGGED_INTERV_CATEGORY_CODE = FICVdataView[0]["FLAGGED_INTERV_CATEGORY_CODE"].ToString();
						}
						else { FIC300(); }
				}

				private void FIC008()
				{
						// Check to see if this category should be ignored
						DataView FICVdataView = cmgDataAccess.SearchFlaggedIntervExclusion(this.grouperYear, cmgCode, this.TEMP_FLAGGED_INTERV_CATEGORY_CODE);

						// An excluded category sets return code "35" but only skips this
						// intervention; later interventions are still counted, and "35" stays
						// unless "36" follows.
						if (FICVdataView.Count > 0)
						{
								FLAGGED_INTERV_RETURN_CODE = "35";
								FIC300();
						}
						else
						{
								FLAGGED_INTERV_CATEGORY_CODE = TEMP_FLAGGED_INTERV_CATEGORY_CODE;
                // Recorded only for accepted categories, which keeps the published list matching
                // the flags before FIC023A adjusts it.
                intervCategoryCode[indexCategoryCode++] = this.FLAGGED_INTERV_CATEGORY_CODE;
						}
				}

				private void FIC009()
				{
						// Category "A" sets the cardioversion flag; each following step applies
						// the same pattern to its own letter.
						if (FLAGGED_INTERV_CATEGORY_CODE == "A")
						{
								CARDIOVERSION_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC010()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "B")
						{
								CELL_SAVER_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC011()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "C")
						{
								CHEMOTHERAPY_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC012()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "D")
						{
								DIALYSIS_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC013()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "E")
						{
								FEEDING_TUBE_INTERVETION_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC014()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "F")
						{
								HEART_RESUSCITATION_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC015()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "G")
						{
								MECH_VENTILATION_GE_96_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC016()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "H")
						{
								MECH_VENTILATION_LT_96_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC017()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "I")
						{
								PARACENTESIS_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC018()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "J")
						{
								PARENTERAL_NUTRITION_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC019()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "K")
						{
								PLEUROCENTESIS_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC020()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "L")
						{
								RADIOTHERAPY_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC021()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "M")
						{
								TRACHEOSTOMY_FLAG = 1;
								FIC300();
						}
						else
						{ }
				}

				private void FIC022()
				{
						if (FLAGGED_INTERV_CATEGORY_CODE == "N")
						{
								VASCULAR_ACCESS_DEVICE_FLAG = 1;
								FIC300();
						}
						else
						{
							// An unrecognised letter ends everything: count code "8", return code
							// "36", and the totals are never computed. Flags already set are still
							// published by FinalizeRoutine.
							FLAGGED_INTERV_COUNT_CODE = "8";
							FLAGGED_INTERV_TOTAL_COUNT = 0;
							FLAGGED_INTERV_RETURN_CODE = "36";
							FIC600();
							FIC000();
						}
				}

				private void FIC023()
				{
						// Fourteen 0/1 flags give a total from 0 to 14. For example, interventions
						// in categories D, D and L set two flags, so the total is 2.
						FLAGGED_INTERV_TOTAL_COUNT =
								CARDIOVERSION_FLAG + CELL_SAVER_FLAG + CHEMOTHERAPY_FLAG + DIALYSIS_FLAG
								+ FEEDING_TUBE_INTERVETION_FLAG + HEART_RESUSCITATION_FLAG + MECH_VENTILATION_GE_96_FLAG + MECH_VENTILATION_LT_96_FLAG
								+ PARACENTESIS_FLAG + PARENTERAL_NUTRITION_FLAG + PLEUROCENTESIS_FLAG + RADIOTHERAPY_FLAG
								+ TRACHEOSTOMY_FLAG + VASCULAR_ACCESS_DEVICE_FLAG;

						FIC024();
				}

				private void FIC023A()
				{
						// When both ventilation flags are set, only the GE96 flag is kept: the
						// LT96 flag is cleared and every "H" is removed from the recorded list.
						if (this.MECH_VENTILATION_GE_96_FLAG == 1 && this.MECH_VENTILATION_LT_96_FLAG == 1)
						{
								this.MECH_VENTILATION_LT_96_FLAG = 0;
                for (int i = 0; i < this.intervCategoryCode.Length; i++)
                {
                    if (this.intervCategoryCode[i] == null) { }
                    else if (this.intervCategoryCode[i] == "H")
                    {
                        this.intervCategoryCode[i] = null;
                    }
                }
                // Closes the gaps left by removed entries. For example, {G, H, D, null...} becomes
                // {G, null, D, null...} after removal; at j = 1 the later entries shift one slot
                // left, giving {G, D, null...}, and the inner loop stops once slot j is filled
                // again.
                for (int j = 0; j < this.intervCategoryCode.Length - 1; j++)
                {
                    if (intervCategoryCode[j] == null)
                    {
                        for (int m = j; m < this.intervCategoryCode.Length - 1; m++)
                        {
                            int n;
                            for (n = j; n < this.intervCategoryCode.Length - 2; n++)
                            {
                                this.intervCategoryCode[n] = this.intervCategoryCode[n + 1];
                            }
                            this.intervCategoryCode[n] = null;
                            if (this.intervCategoryCode[j] != null)
                            { break; }

                        }
                    }
                }
								this.FIC023();
						}
						else
						{
								this.FIC023();
						}
				}

				private void FIC024()
				{
						// No flags set: the count code is "0" and the chain ends.
						if (this.FLAGGED_INTERV_TOTAL_COUNT == 0)
						{
								this.FLAGGED_INTERV_COUNT_CODE = "0";
								this.FIC000();
						}
						else
						{
								this.FIC025();
						}
				}

				private void FIC025()
				{
						// The count code is capped at 6: a total of 8 gives "6", and a total of 3
						// gives "3".
						if (this.FLAGGED_INTERV_TOTAL_COUNT > 6)
						{
								this.FLAGGED_INTERV_COUNT_CODE = "6";
						}
						else
						{
								this.FLAGGED_INTERV_COUNT_CODE = this.FLAGGED_INTERV_TOTAL_COUNT.ToString();
						}
						FIC000();
				}
		}
}
