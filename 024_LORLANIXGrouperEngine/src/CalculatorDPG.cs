/*
 * Assigns a DPG code, its relative weight and its description for one abstract, writing them into
 * the shared holding object from the constructor. DPGOO1 starts a chain of single-condition steps.
 * Each step either sets a fixed DPG (3100, 3999 or 3000) and jumps to the weight lookup in DPGO24,
 * or passes to the next check. Only abstracts that pass every check reach the table lookups in
 * DPGO20 to DPGO23. Every path ends in DPGOOO, which formats the weight and looks up the
 * description; the checks read the comorbidity level and CMG already stored in the holding object.
 */
using System;
using System.Data;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine

{
	internal class CalculatorDPG
	{		
		private MainDataAccess dpgDataAccess;
		private GlobalDataHolding dpgDataHolding;
		private string DPGAnestheticFlag;			    
		private string DPG_PRIMARY_CODE;			    
		
		
		public  CalculatorDPG(MainDataAccess da1, GlobalDataHolding dh1)
		{		
		    dpgDataHolding = dh1;
            dpgDataAccess = da1;
			
		    InitilizeCalculation();
		
		}                    
		
        private void InitilizeCalculation()	
		{		
            // Class code "0" is passed to both assign-table searches.
            dpgDataHolding.CLASS_CODE = "0";
		    DPG_PRIMARY_CODE = "";
		    DPGOO1();
		    // FinalizeRoutine has already run through DPGOOO at the end of every path. Running it
		    // again gives the same text, because "0001.2500" parses and formats back unchanged.
		    FinalizeRoutine();
		}
		
        private void FinalizeRoutine()	
		{		
         	// Example: "1.25" becomes "0001.2500" and "0" becomes "0000.0000".
         	decimal todecimal = Convert.ToDecimal(dpgDataHolding.DPGRIW);
         	dpgDataHolding.DPGRIW = Convert.ToString(todecimal.ToString("0000.0000"));
         	DPGDescription();
		}
		
		private void CalculationError(string CalcError)
		{
			dpgDataHolding.CalculationError = CalcError;
			
		}
		
       	private void DPGOOO()	
		{		
         	FinalizeRoutine();
		}
		
       	public void DPGOO1()	
		{		
         	// Type "1" goes through the full list of checks; every other type goes to DPGO16.
         	if (dpgDataHolding.InstType == "1")
		    { 
		    DPGOO2();
	        }
   	        else
	      	{  
		    DPGO16();
	        }
		}
		
		private void DPGOO2()	
		{		
		 if (dpgDataHolding.EntryCode == "S")
         {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
	     else
		    DPGOO3();
		    
		}	
		
		private void DPGOO3()	
		{		
		 if (dpgDataHolding.EntryCode == "N")
         {
    	  dpgDataHolding.DPG	= "3100";
    	  DPGO24();
    	 }
	     else
		    DPGOO4();
		    
		}	
		
		private void DPGOO4()	
		{		
		 // Stays longer than 3 days get 3100.
		 if (Convert.ToInt16(dpgDataHolding.LengthOfStay) > 3)
         {
    	  dpgDataHolding.DPG	= "3100";
    	  DPGO24();
    	 }
	     else
		    DPGOO5();
		    
		}	
		
		private void DPGOO5()	
		{		
		 // Levels "8" and "08" both parse to 8 and qualify; levels 0 and 1 pass on to the next
		 // check.
		 if (Convert.ToInt16(dpgDataHolding.Comorbidity_Level) > 1 &&
		     Convert.ToInt16(dpgDataHolding.Comorbidity_Level) <= 8)
         {
    	  dpgDataHolding.DPG	= "3100";
    	  DPGO24();
    	 }
	      else
		    DPGOO5A();
		    
		}	
		
		private void DPGOO5A()	
		{		
		 // Codes of 6 or more characters check the first letter and the sixth character. Codes of
		 // 3 to 6 characters check only the "Z37" prefix. Null or shorter codes go on to the next
		 // check.
		 if (dpgDataHolding.GetDiagnosisCodes[0] != null && dpgDataHolding.GetDiagnosisCodes[0].Length >= 6)
		 {
		     if ((dpgDataHolding.GetDiagnosisCodes[0].Substring(0,1) == "O" &&
		        (dpgDataHolding.GetDiagnosisCodes[0].Substring(5,1) == "2"||
		         dpgDataHolding.GetDiagnosisCodes[0].Substring(5,1) == "1"))
		     || dpgDataHolding.GetDiagnosisCodes[0].Substring(0,3) == "Z37")
         	    {
    	  	    dpgDataHolding.DPG	= "3100";
    	  	    DPGO24();
    	 	    }
	           else
		           DPGOO6();
		 }
		 else if (	dpgDataHolding.GetDiagnosisCodes[0] != null 
		                && dpgDataHolding.GetDiagnosisCodes[0].Length <= 6
	        	        && dpgDataHolding.GetDiagnosisCodes[0].Length >= 3
	        	    )
	        { 
	             // Only lengths 3 to 5 reach this branch, because a code of exactly 6 characters
	             // took the first branch.
	             if (dpgDataHolding.GetDiagnosisCodes[0].Substring(0,3) == "Z37")
	             {
    	  	        dpgDataHolding.DPG	= "3100";
    	  	        DPGO24();
    	 	     }
	           else
		           DPGOO6();
		    }
		 else
		     DPGOO6();
		}	
		
		private void DPGOO6()	
		{		
		 // Compared as a number, so a CMG of 990 or more gets 3100.
		 if (Convert.ToInt16(dpgDataHolding.CMGValue) > 989)
         {
    	  dpgDataHolding.DPG	= "3100";
    	  DPGO24();
    	 }
	     else
		    DPGOO7();
		    
		}	
		
		private void DPGOO7()	
		{		
		 // Example: a stay of 3 against an acute stay of 2 gives 1 > 0, so the DPG is 3100.
		 if (Convert.ToInt16(dpgDataHolding.LengthOfStay) -
	         Convert.ToInt16(dpgDataHolding.AcuteLOS) > 0)
         {
    	  dpgDataHolding.DPG	= "3100";
    	  DPGO24();
    	 }
	     else
		    DPGOO8();
		    
		}	
		
		private void DPGOO8()	
		{		
		 // Text comparison of two-digit codes: "06" and above get 3100, "05" and below pass on.
		 if (string.Compare(dpgDataHolding.DischargeDisp, "05") > 0)
         {
    	  dpgDataHolding.DPG	= "3100";
    	  DPGO24();
    	 }
	     else
		    DPGOO9();
		    
		}	
		
		private void DPGOO9()	
		{		
		 if (string.Compare(dpgDataHolding.TransferTo, "1") == 0 ||
	        string.Compare(dpgDataHolding.TransferFrom, "1") == 0)
         {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
	     else
		    DPGO10();
		    
		}	
		
		private void DPGO10()	
		{		
		 // Partition "I" checks that the intervention used for grouping is the first in sequence;
		 // other partitions check the first intervention itself.
		 if (string.Compare(dpgDataHolding.MCCPartitionCode, "I") == 0 )
    	  DPGO11();
		 else
    	  DPGO12();
		}	
		
		private void DPGO11()	
		{		
         if (dpgDataHolding.InterventionSeqUsed != "0"  ||
             dpgDataHolding.IntervEpisodeSeqUsed != "01" ||
             dpgDataHolding.InterventionUsed != dpgDataHolding.GetinterventionCodes[0])
    	 {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
    	 else
    	  DPGO15();
    	  
		}	
		
		private void DPGO12()	
		{		
         // Null and "" are tested in separate steps with the status check between them; both lead
         // to 3100.
         if (dpgDataHolding.GetinterventionCodes[0] == null)
    	 {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
    	 else
    	  DPGO13();
    	  
		}	
		
		private void DPGO13()	
		{		
         if (dpgDataHolding.GetIntervStatusCodes[0] == "A")
    	 {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
    	 else
    	  DPGO14();
    	  
		}	
		
		private void DPGO14()	
		{		
         if (dpgDataHolding.GetinterventionCodes[0] == "")
    	 {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
    	 else
    	  DPGO15();
    	  
		}	
		
		private void DPGO15()	
		{		
         // Either an out-of-hospital flag "Y" on the first intervention or an OOH return code "01"
         // gives 3100.
         if (string.Compare(dpgDataHolding.GetIntervOOHCodes[0], "Y") == 0 ||
             string.Compare(dpgDataHolding.OOHReturnCode, "01") == 0)
    	 {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
    	 else
    	  DPGO20();
    	  
		}	
		
		private void DPGO16()	
		{		
         // Types other than "1" and "A" get 3100; type "A" uses 3999 for its missing-intervention
         // cases instead.
         if (dpgDataHolding.InstType == "A")
         
    	  DPGO17();
    	 else
    	 {
    	  dpgDataHolding.DPG = "3100";
    	  DPGO24();
    	 }
    	 
		}	
		
		private void DPGO17()	
		{		
         if (dpgDataHolding.GetinterventionCodes[0] == null)
    	 {
    	  dpgDataHolding.DPG = "3999";
    	  DPGO24();
    	 }
    	 else
    	  DPGO18();
    	  
		}	
		
		private void DPGO18()	
		{		
         if (dpgDataHolding.GetIntervStatusCodes[0] == "A")
    	 {
    	  dpgDataHolding.DPG = "3999";
    	  DPGO24();
    	 }
    	 else
    	  DPGO19();
    	  
		}	
		
		private void DPGO19()	
		{		
         if (dpgDataHolding.GetinterventionCodes[0] == "")
         {
    	  dpgDataHolding.DPG = "3999";
    	  DPGO24();
    	 }
    	 else
    	  DPGO20();
    	  
		}	
		
		private void DPGO20()	
		{		
	    // The first search leaves location blank; on a miss, DPGO21 retries with the first
	    // intervention's location code.
	    DataView dv25 = dpgDataAccess.SearchDpgAssignTable(dpgDataHolding.GrouperYear,
		                                                dpgDataHolding.CLASS_CODE, 
										                dpgDataHolding.GetinterventionCodes[0], 
										                "",
		                                                "",
		                                                ""
						                               );
		   
			if (dv25.Count != 0)
			{
				DPG_PRIMARY_CODE = dv25[0]["PRIMARY_DPG_CODE"].ToString();

				DPGAnestheticFlag = dv25[0]["ANESTHETIC_FLAG"].ToString();
				
				DPGO22();	
			}
			else
				DPGO21();
			
		}	
		
		private void DPGO21()	
		{		
	    DataView dv26 = dpgDataAccess.SearchDpgAssignTable(dpgDataHolding.GrouperYear,
		                                                dpgDataHolding.CLASS_CODE, 
										                dpgDataHolding.GetinterventionCodes[0], 
										                "",
										                dpgDataHolding.GetIntervLocCodes[0],
										                ""
						                             );
		   
			if (dv26.Count != 0)
			{
				DPG_PRIMARY_CODE = dv26[0]["PRIMARY_DPG_CODE"].ToString();
				DPGAnestheticFlag = dv26[0]["ANESTHETIC_FLAG"].ToString();
				DPGO22();	
			}
			else
			{
			  // With no assign row from either search, the DPG is "3000".
			  dpgDataHolding.DPG = "3000";
    	      DPGO24();
    	      	    	  
    	    }  				
    	  
		}	
		
		private void DPGO22()	
		{		
         // Any flag other than "Y" takes the primary DPG directly; "Y" needs a split lookup by
         // anesthetic code.
         if (DPGAnestheticFlag != "Y")
         {
             dpgDataHolding.DPG = DPG_PRIMARY_CODE;
    	     DPGO24();
    	 }
    	 else
    	  DPGO23();
    	  
		}	
		
		private void DPGO23()	
		{		
	    DataView dv27 = dpgDataAccess.SearchDpgSplitTable(dpgDataHolding.GrouperYear,
		                                                DPG_PRIMARY_CODE, 
										                dpgDataHolding.GetIntervAnestCodes[0]
										                );
		   
			if (dv27.Count != 0)
			{
				dpgDataHolding.DPG = dv27[0]["DPG_CODE"].ToString();

    	        DPGO24();
			}
			else
			{
			  // A split miss goes straight to DPGOOO and skips DPGO24, so the weight stays "0"
			  // with return code "92".
			  dpgDataHolding.DPG = "3999";
			  dpgDataHolding.DPGRIW = "0";
			  dpgDataHolding.DPGRIWReturn = "92";
    	      DPGOOO();
    	      	    	  
    	    }  				
    	  
		}	
		
		private void DPGO24()	
		{		
	    DataView dv28 = dpgDataAccess.SearchDpgTable(dpgDataHolding.GrouperYear,
		                                                dpgDataHolding.DPG
										                );
		   
			if (dv28.Count != 0)
			{
				dpgDataHolding.DPGRIW = dv28[0]["DPG_RIW"].ToString();
				dpgDataHolding.DPGRIWReturn = dv28[0]["DPG_RETURN_CODE"].ToString();
    	        DPGOOO();
			}
			else
			{
			  // A weight miss replaces the DPG with 3999 and does not look up a weight for 3999.
			  dpgDataHolding.DPG = "3999";
			  dpgDataHolding.DPGRIW = "0";
			  dpgDataHolding.DPGRIWReturn = "93";
    	      DPGOOO();
    	      	    	  
    	    }  				
    	  
		}	
		
        private void DPGDescription()	
		{		
	    	    // Looks up the final DPG, including a 3999 set by a miss; with no row, the
	    	    // description is "".
	    	    DataView dv27 = dpgDataAccess.SearchDpgTable(dpgDataHolding.GrouperYear,
    			                                        dpgDataHolding.DPG);

    	        if (dv27.Count != 0)
    		    {
    				dpgDataHolding.DPGDescription = dv27[0]["DPG_LONG_E_DESC"].ToString();
	    		}
		    else
			{
			  dpgDataHolding.DPGDescription = "";
			}
		}
		
 
	}
}
