/*
 * Computes the comorbidity result for one abstract and writes it back to the shared holding
 * object, all from the constructor. The constructor copies grouper year, CMG, MCC, partition,
 * flagged interventions, institution type and the 25 diagnosis code and type slots. It then starts
 * a chain of Cmb steps in which each step calls the next, so the whole calculation is one call
 * stack that ends in Cmb000. Slot 0 is the principal diagnosis and slots 1 to 24 are the other
 * diagnoses; each is scored by a factor lookup and trimmed by exclusion lookups. The summed factor
 * is then mapped to a level, with the per-slot arrays and the factor table as shared state filled
 * along the way.
 */
using System;
using System.IO;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine

{
	internal class CalculatorComorbidity
	{		
		private MainDataAccess cmgDataAccess;
		private GlobalDataHolding cmgDataHolding;
		/// <summary>
		/// Written out by Cmb000 as two digits; the last step that sets it wins: "40" from a
		/// flagged-intervention match, "41" from a pair exclusion among counted diagnoses, "42"
		/// when no assign code row exists, "43" when no level row exists, "44" from a pair match
		/// against the principal.
		/// </summary>
		private string comorbidity_Return_Code;				        
		private string comorbidity_Level;				            
		private string comorbidity_Assign_Code;				        
		/// <summary>
		/// Backing field for the summed factor from Cmb026; it is an int even though Cmb000 prints
		/// it with four decimals.
		/// </summary>
		private int pcomorbidity_Total_Factor;				        
		/// <summary>
		/// Number of slots that received a factor; Cmb025 takes one off for each excluded pair.
		/// </summary>
		private int pcomorbidity_Count;				                
		/// <summary>
		/// Number of counted diagnoses whose exclusion flag is "Y"; it is also the next free index
		/// in comorbidity_Diag and the number of rows in factorTable.
		/// </summary>
		private int comorbidity_Exclusion_Count;				    
		/// <summary>
		/// Filled from factorTable in ascending factor order and kept parallel with
		/// comorbidity_DiagSorted.
		/// </summary>
		private int[] comorbidity_FactorSorted;				        
		private string[] comorbidity_DiagSorted;				    
		/// <summary>
		/// Non-blank slots 1 to 24 after filtering and de-duplication; zero means only the
		/// principal diagnosis can contribute.
		/// </summary>
		private int otherSignDiags = 0;	
		/// <summary>
		/// One (Diag, Factor) row per counted diagnosis flagged "Y"; its sorted view drives the
		/// pair-exclusion pass.
		/// </summary>
		private DataTable factorTable;		                        
		/// <summary>
		/// Hold the latest factor lookup until the flagged-intervention checks decide whether it
		/// goes into a slot.
		/// </summary>
		private string tempComorbidity_Exclusion_Flag;				
		private int tempComorbidity_Factor;				            
		private string methodology_Year;				            
		private string cmg_Code;				                    
		private string mcc_Code;				                    
		private string mcc_Subpartition;   				            
		private string mcc_Partition_Code;				            
		private int flagged_Interv_Count;				            
		private string[] flagged_Interv_Category_Code;				
		private string institution_Type;				            
		/// <summary>
		/// Per-slot arrays indexed like list_of_Diag_Codes; a factor left at 0 adds nothing to the
		/// total.
		/// </summary>
		private string[] comorbidity_Diag = new String[25];	        
		private string[] comorbidity_Exclusion_Flag = new string[25];	
		private int[] comorbidity_Factor = new int[25];	        
		/// <summary>
		/// Replaced by the holding object's arrays in InitilizeCalculation; Cmb004 and Cmb005 then
		/// blank entries of those arrays.
		/// </summary>
		private string[] list_of_Diag_Codes = new String[25];	    
		private string[] list_of_Diag_Types = new String[25];	    
		private bool exitLoopInd = false;
								
		public CalculatorComorbidity(MainDataAccess da1, GlobalDataHolding dh1)
		{		
		    cmgDataHolding = dh1;
            cmgDataAccess = da1;
			
		    // Building the object is what runs the calculation and fills the holding object's
		    // comorbidity fields.
		    InitilizeCalculation();
		 	
		}
		
		private void InitilizeCalculation()	
		{
			methodology_Year        = cmgDataHolding.GrouperYear;               
			cmg_Code                = cmgDataHolding.CMGValue;                          
			mcc_Code                = cmgDataHolding.MCCValue;                          
			mcc_Subpartition        = cmgDataHolding.MCCSubpartition;                   
			mcc_Partition_Code      = cmgDataHolding.MCCPartitionCode;                  
			// When above zero, Cmb102 reads this many entries of flagged_Interv_Category_Code.
			flagged_Interv_Count    = Convert.ToInt16(cmgDataHolding.FlaggedIntervCountCode);         	
			flagged_Interv_Category_Code  = cmgDataHolding.FlaggedInterventionCategoryCode;		
			institution_Type        = cmgDataHolding.InstType;
		    
			list_of_Diag_Codes = cmgDataHolding.GetDiagnosisCodes;		   
			list_of_Diag_Types = cmgDataHolding.GetDiagnosisTypes;	
			              	
			// The table has to exist before Cmb001 runs, because Cmb105 and Cmb020 add rows to it.
			factorTable = CreateFactorTable();
			Cmb001();
		}
		
		private int comorbidity_Total_Factor	            
		{
			get{ return pcomorbidity_Total_Factor;}
			set{ pcomorbidity_Total_Factor = value;  }
		}
		
		private int comorbidity_Count   
		{
			get{return pcomorbidity_Count;}
			set{pcomorbidity_Count = value;}	
		}
                	    	
    	
       private void TestingComorb()	            
       {		
        	CalculationError("ComorbidityTesting");  
        	
       }
       
       private void Cmb000()	
		{		
			// Padding keeps two digits: "0" becomes "00" and "42" stays "42".
			cmgDataHolding.Comorbidity_Return_Code  = comorbidity_Return_Code.ToString().PadLeft(2,'0');
			cmgDataHolding.Comorbidity_Level        = comorbidity_Level;
			cmgDataHolding.Comorbidity_Assign_Code  = comorbidity_Assign_Code;
			// Example: a total of 25 becomes "0025.0000".
			cmgDataHolding.Comorbidity_Total_Factor = comorbidity_Total_Factor.ToString("0000.0000"); 
            // Example: a count of 3 becomes "03".
            cmgDataHolding.Comorbidity_Count        = comorbidity_Count.ToString().PadLeft(2,'0');
            cmgDataHolding.Comorbidity_Exclusion_Count =  comorbidity_Exclusion_Count;		
		}	
		
		private void SortComorbidity_Exclusion_byFactor()
		{			
			// Sized one past the row count; the view yields exactly comorbidity_Exclusion_Count
			// rows, so the last element stays unset.
			comorbidity_FactorSorted = new Int32[comorbidity_Exclusion_Count + 1];
			comorbidity_DiagSorted = new String[comorbidity_Exclusion_Count + 1];
			
			DataView DV = factorTable.DefaultView;
			// The Factor column is Int32, so the sort is numeric: factors 12, 5, 30 come out as 5,
			// 12, 30. Cmb025 relies on the lower factor coming first.
			DV.Sort = "Factor ASC";
		
			int i = 0;
			foreach(DataRowView drv in DV)
			{
			    comorbidity_FactorSorted[i] = Convert.ToInt32(drv["Factor"].ToString());
				comorbidity_DiagSorted[i]   = drv["Diag"].ToString();
				i++;
			}
			
		}	
		
       private void Cmb001()	
		{		
			
			// Only type "A" skips scoring: it gets level "8" with zero count and total, and the
			// assign code is never set.
			if (institution_Type != "A")
			{
				comorbidity_Return_Code = "0";
				comorbidity_Count = 0;
				comorbidity_Total_Factor = 0;
				Cmb002();
			}
			else
			{
				comorbidity_Level = "8";
				comorbidity_Return_Code = "0";
				comorbidity_Count = 0;
				comorbidity_Total_Factor = 0;
				Cmb000();
			}
		}
		
		private void Cmb002()	
		{		
			DataView dv3 = cmgDataAccess.CMG_Get_ComorbidityAssignCode(methodology_Year, cmg_Code);

			if (dv3.Count != 0)
			{
			    // Only the first row returned is used.
			    comorbidity_Assign_Code = dv3[0]["COMORBIDITY_ASSIGN_CODE"].ToString();
			    
			    Cmb003();
			}
			else
			{
			    // With no assign code row for this year and CMG, no diagnosis is scored.
			    comorbidity_Level = "8";
			    comorbidity_Return_Code = "42";	
			    Cmb000();
			}
		}
		
		private void Cmb003()	
		{		
			// Assign code "0" gives level "8" with no error code. Any other value enters scoring,
			// and "2" also scores the principal diagnosis (see Cmb007).
			if (comorbidity_Assign_Code != "0")
    		{
    		    Cmb004();
    		}
    		else
    		{
    		    comorbidity_Level = "8";   		                        		        
    		    Cmb000();
    		}	
		}
		
		private void Cmb004()	
		{		
			//If the diagnosis type is not M,1,2,W,X or Y, set the
	        //diagnosis code to blanks.
	        //	    
		    for(int i = 0; i< 25; i++)
			{
			    // A slot with a null type fails every comparison as well, so its type and code
			    // both become "".
			    if(list_of_Diag_Types[i] != "M"
					& list_of_Diag_Types[i] != "1"
					& list_of_Diag_Types[i] != "2"
					& list_of_Diag_Types[i] != "W"
					& list_of_Diag_Types[i] != "X"
					& list_of_Diag_Types[i] != "Y")
			     {
			        list_of_Diag_Types[i] = "";
			        list_of_Diag_Codes[i] = "";
			     }
			}
	    	
	    	Cmb005();
		}
		
    	private void Cmb005()	
		{		
	    	for(int i=0;i<25; i++)
    		{
	        	// The earliest occurrence is kept. For codes A, B, A, B, indexes 2 and 3 are
	        	// blanked, and slot 0 is never blanked. Blank slots match each other, and blanking
	        	// them again changes nothing.
	        	for(int j = 0; j< 25; j++)
	        	{
	        		//If there are duplicate diagnosis codes in the other significant diagnosis
	        		//fields, then set the extra diagnosis fields to blanks.
	        		//
	    	    	if(list_of_Diag_Codes[i] ==  list_of_Diag_Codes[j]  
	    	   	   	   && i != j)
	    	    	{
	    	        	list_of_Diag_Types[j] = "";
	    	        	list_of_Diag_Codes[j] = "";
	    	    	}
	        	}
	        	//count the other significant diagnoses
	        	//
	        	if (i > 0 && list_of_Diag_Codes[i].Length > 0)
		      		otherSignDiags++;
		  	}
		  	
		  	Cmb007();
		}
		
       	private void  Cmb006()	            
       	{		
        	
        	                		
       	}
       	
		private void Cmb007()	
		{		
			if (comorbidity_Assign_Code == "2")
    			Cmb100();
    		else
    			Cmb010();		
		}
		
  		private void Cmb100()	
		{		    
			// The principal diagnosis gets a factor only under assign code "2", looked up against
			// the MCC.
			DataView dv4 = cmgDataAccess.Comorbidity_Factor_Assign(methodology_Year, mcc_Code, list_of_Diag_Codes[0]);
				
			if (dv4.Count != 0)
			{
			    tempComorbidity_Exclusion_Flag = dv4[0]["COMORBIDITY_EXCLUSION_FLAG"].ToString(); 
			    tempComorbidity_Factor  = Convert.ToInt32(dv4[0]["COMORBIDITY_FACTOR"]);
				
				Cmb101();
			}
			else
			    Cmb010();
		}	
		
            private void Cmb101()	
		{		
			if (flagged_Interv_Count > 0)
    			Cmb102();
    		else
    			Cmb104();		
		}
		
       		private void Cmb102()	
			{	
			bool countMatched = false;
			for(int i = 0; i < flagged_Interv_Count; i++)
    		    {
    			if (Cmb103(i))
    			    {
    				countMatched = true;
				// Pushing i past the count ends the loop at the first match, leaving return code
				// "40".
				i = flagged_Interv_Count + 1;
			     } 
    		    }
			
    		    // On a match the principal is neither stored nor counted.
    		    if (countMatched)
    				Cmb010();
    		    else
    				Cmb104();
			}
			
                	private bool Cmb103(int index)	
			{		
				DataView dv5 = cmgDataAccess.Comorbidity_FI_Exclusion_Count(methodology_Year, list_of_Diag_Codes[0],	flagged_Interv_Category_Code[index]);

				if (dv5.Count != 0)
				{
				    comorbidity_Return_Code = "40";
				    return true;
				}
				else
				    return false;
			}
				
		        private void Cmb104()	
			{		
				// Storing into slot 0 makes Cmb026's sum include the principal diagnosis.
				comorbidity_Exclusion_Flag[0] = tempComorbidity_Exclusion_Flag; 
				comorbidity_Factor[0] = tempComorbidity_Factor; 
				comorbidity_Count += 1;
				
			
				Cmb105();
			}
			
				private void Cmb105()	
				{		
					if (comorbidity_Exclusion_Flag[0] == "Y")
						{
						// comorbidity_Exclusion_Count is used as the free index and raised only
						// after the row is added.
						comorbidity_Diag[comorbidity_Exclusion_Count] = list_of_Diag_Codes[0];
					
						    //add diagnosis codes and factors to the data table
						DataRow newRow = factorTable.NewRow();
					    newRow["Diag"] = list_of_Diag_Codes[0];
					    newRow["Factor"] = comorbidity_Factor[0].ToString();         
					    factorTable.Rows.Add(newRow);
						comorbidity_Exclusion_Count
						++;
					    }
					Cmb010();
				}			
		
  		/// <summary>
  		/// Scores one slot directly, with no flagged-intervention or pair check; a lookup miss
  		/// leaves the slot unchanged.
  		/// </summary>
  		private void Comorbidity_Factor_Assign(int Index)	
		{		    
			DataView dv6 = cmgDataAccess.Comorbidity_Factor_Assign(methodology_Year, mcc_Code, list_of_Diag_Codes[Index]);
			
			if (dv6.Count != 0)
			{
			    comorbidity_Exclusion_Flag[Index] = dv6[0]["COMORBIDITY_EXCLUSION_FLAG"].ToString();		
			    comorbidity_Factor[Index]  = Convert.ToInt32(dv6[0]["COMORBIDITY_FACTOR"]);		
				comorbidity_Count += 1;
			}
		}
		
		private void Cmb010()	
		{		
			// With no other diagnoses, assign code "2" still goes to Cmb021 because the principal
			// may have been counted; any other code gives level "0".
			if (otherSignDiags > 0)
			    Cmb011();
			else if (comorbidity_Assign_Code == "2")
			    Cmb021();	
			else
			{
				comorbidity_Level = "0";
   				Cmb000();
			}
		}	
		
		
		private void Cmb011()	
		{		
			// Starts at 1 because the principal is handled only in Cmb100.
			for(int index = 1; index < 25; index++)
    		{
    		    //Do loop for each diagnosis code
    		    //
    			if (list_of_Diag_Codes[index].Length > 0)	
    				Cmb012(index);
    		}
    				
			Cmb021();
		}
		
		private void Cmb012(int index)	
		{		
			// Under assign code "2", other diagnoses skip the pair check against the principal.
			if (comorbidity_Assign_Code == "2")
    			Cmb015(index);
    		else
    			Cmb013(index);
		}	
		
		private void Cmb013(int index)	
		{		
			// The pair check is skipped only for slot 1 when MCC is "16" and subpartition is "1";
			// slot 2 under that MCC is still checked.
			if (index != 1 || mcc_Code != "16" || mcc_Subpartition != "1")     
				Cmb014(index);
			else
				Cmb015(index);
			
		}	
		
		private void Cmb014(int index)	
		{	
		
			// A hit means this diagnosis gets no factor and is not counted.
			DataView dv7 = cmgDataAccess.Comorbidity_Exclusion_Pair_Count(methodology_Year, "M", list_of_Diag_Codes[0], list_of_Diag_Codes[index]);

			if (dv7.Count != 0)
			{
				//Return Code(44) for exclusion.
				//
				comorbidity_Return_Code = "44";
			}
			else
				Cmb015(index);
		}	
		
		private void Cmb015(int index)	
		{		

			DataView dv8 = cmgDataAccess.Comorbidity_Factor_Assign(methodology_Year, mcc_Code, list_of_Diag_Codes[index]);
				
				// With no factor row, the diagnosis is dropped without any return code.
				if (dv8.Count != 0)
				{
					tempComorbidity_Exclusion_Flag = dv8[0]["COMORBIDITY_EXCLUSION_FLAG"].ToString(); 
					tempComorbidity_Factor = Convert.ToInt32(dv8[0]["COMORBIDITY_FACTOR"]);			
					
					Cmb016(index);
				}		
		}	
		
		private void Cmb016(int index)	
		{		
			if (flagged_Interv_Count > 0) 
				Cmb017(index);
			else
				{
					comorbidity_Exclusion_Flag[index] = tempComorbidity_Exclusion_Flag; 
					comorbidity_Factor[index] = tempComorbidity_Factor; 
					comorbidity_Count += 1;
					
					Cmb020(index);
				}
		}
		
		private void Cmb017(int index)	
		{		
			bool countMatches = false;
				int i = 0;
				// Walks every array element, skipping nulls, rather than the first
				// flagged_Interv_Count entries, and does not stop at the first match. i keeps
				// Cmb018 reading the same entry, and each match sets "40" again.
				foreach(string flaggedIntervCategoryCode in flagged_Interv_Category_Code)           	         																
		   		{
		       	      if (flaggedIntervCategoryCode != null)
		       	          if(Cmb018(index, i))
			   		       {
			     	           countMatches = true;
			            	                			  
		         	       }
                   	   i++;
   		   		}		    		
    		//
			// After all, Flagged Intervention Codes loop through the all of the
    		// Diag/Int Exclusion File for the existence of Diagnosis code.
    		//
    		if (!countMatches)
    				Cmb019(index);
		}
		
		private bool Cmb018(int D_index, int I_index)	
		{		
			DataView dv9 = cmgDataAccess.Comorbidity_FI_Exclusion_Count(methodology_Year, list_of_Diag_Codes[D_index], flagged_Interv_Category_Code[I_index]);

				if (dv9.Count != 0)
				{
					//	Return Code 40 for increment when a diagnosis is excluded as a CC based on an intervention.
	    		    	comorbidity_Return_Code = "40";
	    		    	return true;
				}
				else
					return false;
		}	
		
		private void Cmb019(int index)	
		{		
					comorbidity_Exclusion_Flag[index] = tempComorbidity_Exclusion_Flag; 
					comorbidity_Factor[index] = tempComorbidity_Factor; 
					comorbidity_Count += 1;
		
					Cmb020(index);
			
		}
		
		private void Cmb020(int index)	
		{		
			// Same bookkeeping as Cmb105, but for slot index.
			if (comorbidity_Exclusion_Flag[index] == "Y")
	    		{
					comorbidity_Diag[comorbidity_Exclusion_Count] = list_of_Diag_Codes[index];
			
					//add diagnosis codes and factors to the data table
					DataRow newRow = factorTable.NewRow();
		            newRow["Diag"] = list_of_Diag_Codes[index];
		            newRow["Factor"] = comorbidity_Factor[index].ToString();         
		            factorTable.Rows.Add(newRow);
	
					comorbidity_Exclusion_Count++;
	    		}
		}
		
		private void Cmb021()	
		{		
	
			// With nothing counted, the total is never summed and stays 0.
			if (comorbidity_Count == 0)
				{
					comorbidity_Level = "0";
		
					Cmb000();
				}
				else
					Cmb022();
		}
		
		
		private void Cmb022()	
		{		
			// A single counted diagnosis cannot form an excluded pair, so it goes straight to
			// summing.
			if (comorbidity_Count > 1)
				Cmb023();
			else
				Cmb026();
		}
		
		private void Cmb023()	
		{		
			// Only diagnoses flagged "Y" enter the sort and pair check, and at least two are
			// needed.
			if (comorbidity_Exclusion_Count > 1)
				{
					SortComorbidity_Exclusion_byFactor();
	
					Cmb024();
				}
			else
				Cmb026();
		}	
		
		private void Cmb024()	
		{		
			for(int i = 0; i < comorbidity_Exclusion_Count;  i++)
    		{    		    
				Cmb025(i);
			}
			
			Cmb026();
		}	
		
		private void Cmb025(int index)
		{		
  			// Compares this sorted entry with every higher-factor entry after it. The first
  			// excluded pair ends the scan, so an entry loses its factor at most once per call.
  			for(int j = index + 1; j < comorbidity_Exclusion_Count; j++)
    		{
    		     
				DataView dv10 = cmgDataAccess.Comorbidity_Exclusion_Pair_Count(methodology_Year, "C", comorbidity_DiagSorted[index], comorbidity_DiagSorted[j]);


					if (dv10.Count != 0)
					{
			
						//Set the factor to zero for the diagnosis code with the same factor
						//
						for(int k = 0; k <  25; k++)
	    		  		{
	    		           	// The slot is matched on both factor and code. Example: sorted
	    		           	// ("B",3),("A",5) with B–A excluded zeroes B's slot, the count drops
	    		           	// by 1, and the total becomes 5 instead of 8.
	    		           	if (comorbidity_Factor[k] == comorbidity_FactorSorted[index] &&  list_of_Diag_Codes[k] == comorbidity_DiagSorted[index])
	    		           	   {
	    		               	comorbidity_Factor[k] = 0;
	    		               	 break;
	    		           	}
	    		      	}
	    		      	// The exclusion count and sorted arrays stay unchanged, so later indexes
	    		      	// still compare against the zeroed diagnosis.
	    		      	comorbidity_Count -= 1;		
	    		   		
	    		   		// Return code(41) for exclusion pair excluded
	    		   		//
	    		   		comorbidity_Return_Code = "41";
	    		      	return;
	    		  	} 
	    	}
	    }		

		private void Cmb026()	
		{		
			int sum_comorbidity = 0;
	
			// Summing all 25 slots works because unscored and excluded slots hold 0.
			for(int k = 0; k < 25;  k++)
	    		sum_comorbidity = sum_comorbidity + comorbidity_Factor[k];
	    			
			comorbidity_Total_Factor = sum_comorbidity;
				
			Cmb027();
		}
		
		private void Cmb027()	
		{		
		
			// The level is chosen by year, MCC, partition and the total converted to decimal.
			DataView dv11 = cmgDataAccess.Comorbidity_Level_Assign(methodology_Year, mcc_Code, mcc_Partition_Code, (decimal)comorbidity_Total_Factor);

				if (dv11.Count != 0)	//Comorbidity level assignment
				{
					comorbidity_Level = dv11[0]["COMORBIDITY_LEVEL_CODE"].ToString();
					
					Cmb000();
				}
				else	//Comorbidity level not found	
				{
		
					// Written as "08" here and as "8" in the other paths.
					comorbidity_Level = "08";
					comorbidity_Return_Code = "43";
					
					Cmb000();
				}	
		} 
				
		private void Cmb600()	
		{		
			exitLoopInd = true;
		}

		
		private void CalculationError(string CalcError)
		{
			cmgDataHolding.CalculationError = CalcError;
			
		}
		
	    /// <summary>
	    /// The Factor column is typed Int32, so the string factor written in Cmb105 and Cmb020 is
	    /// stored as a number and sorts numerically.
	    /// </summary>
	    private DataTable CreateFactorTable()
		{
		  	// Declare DataColumn variable.
		  	 DataColumn column;

			 // Create new DataTable instance.
		     DataTable table = new DataTable("A");
		
			 // Create first column for the factor table
			 //
			 column = new DataColumn();
	     	 column.DataType = System.Type.GetType("System.String");
		     column.ColumnName = "Diag";
	     	 column.AutoIncrement = false;
	     	 column.ReadOnly = false;
		     column.Unique = false;
	     	 // Add the Column to the DataColumnCollection.
	     	 table.Columns.Add(column);

			 // Create second column for the factor table
			 //
			 column = new DataColumn();
		     column.DataType = System.Type.GetType("System.Int32");
		     column.ColumnName = "Factor";
		     column.AutoIncrement = false;
		     column.ReadOnly = false;
		     column.Unique = false;
			  // Add the Column to the DataColumnCollection.
		     table.Columns.Add(column);
			 
			return table;
		}

		
	}
}
