using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules;

public partial class Irrs_LTC_EditsFactory : IEditsFactory
{
    #region Levels

    #region Level B2 - DateStayBegan

    /// <summary>
    /// Registers the edits for the date stay began field (B2) under the given parent. Each
    /// Subscribe call pairs an edit key with the edit method it runs. The same false flag is passed
    /// on every call in this file.
    /// </summary>
    private void DateStayBegan(IEdits parent)
    {

        // S-Edit [InvalidDate_B2] 

        //Edit B2 checks that Date Stay Began is a valid date

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "InvalidDate_B2", 
                EDITS => EDITS.DateStayBegan_B2_InvalidDate, false);

        //Edit - [LORLANIX-Date-B2]
        //Date Begin Date |y4       x     m     x      d   x
        //must be equal to or later than than the Program Start
        //Date  y4  z k |m|d

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "LORLANIX_Date_B2",
                EDITS => EDITS.DateStayBegan_B2_LORLANIX_Date, false);

        // E-Edit [IRRS_0003_B2]

        //IRRS_Rule_B2
        //Date begin on IRRS event must be greater than or equal to MAR Program Start Date in rule B4

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0003_B2", 
                EDITS => EDITS.DateStayBegan_B2_0003, false);

        //Date stay began |y4     x     m     x      d   x must be equal to or later than than the Program Start Date  y4  z k |m|d

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0044", 
                EDITS => EDITS.DateStayBegan_B2_0044, false);

        //IRRS_Rule_B2, when SENT SERVICES occures in IRRS events, Date Begin Stay ≥ Program Start minus 90 days

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0253", 
                EDITS => EDITS.DateStayBegan_B2_0253, false);

        //IRRS_Rule_B2
        //Date begin on IRRS event must be less than or equal to IRRS Occurendate  in rule B4
        //B2 date stay began |y4       x     m     x      d   x must be equal to or before the IRRS event date  y4  z k |m|d   

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0339_B2", 
                EDITS => EDITS.DateStayBegan_B2_0339, false);

        //IRRS_Rule_A9

        //If A9 Assessment Ref Date is less than MAR Program Start Date, IRRS Only Occurrences

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0033", 
                EDITS => EDITS.AssessRefDate_A9_0033, false);

        //Edit - if Date Stay Began is not greater than or equal to Date of Birth in A3 , IRRS Rule

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0062_B2", 
                EDITS => EDITS.DateStayBegan_B2_0062, false);

        //if no ARI was performed in the PSI program the Date Stay Began must be greater than or equal to Program start 


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0069_B2", 
                EDITS => EDITS.DateStayBegan_B2_0069, false);

        // Date Stay Began is not greater than or equal to Date of Birth
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0176",
                EDITS => EDITS.Birthdate_A3_0176, false);

        //IRRS_Rule_AD4b

        //If program Start Date in AD4b < 10-1-2009, it would be a nun-qualifying event.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0247", 
                EDITS => EDITS.ProgramStartDate_AD4b_0247, false);

        // This key does not follow the IRRS or LORLANIX naming used above. Its method name carries
        // an iB2 tag rather than B2.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "FHIR-PER-001", 
                 EDITS => EDITS.Fhir_PER_001_DateStayBegan_iB2, false);

    }

    #endregion

    #region Level B3 - Indigenous Identity
    /// <summary>
    /// Registers the First Nations identity edits (B3a). The Métis (B3b) and Inuit (B3c) methods
    /// below follow the same two-key pattern.
    /// </summary>
    private void FirstNations(IEdits parent) // B3a
    {

        //Indiginous Identity First Nation must have valid numeric input -  if not give an error out of range 


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B3a", 
                EDITS => EDITS.IndiginousIdentity_B3a_ValidValue, false);

        // This key runs the same method as the previous call, IndiginousIdentity_B3a_ValidValue.
        // Both keys therefore apply one check under two edit names.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_ASKU_ASKD_UNK_B3a", 
                EDITS => EDITS.IndiginousIdentity_B3a_ValidValue, false);


    }

    /// <summary>
    /// The method name contains a non-ASCII character. Any code that refers to it must use the
    /// exact same spelling.
    /// </summary>
    private void Métis(IEdits parent) //B3b
    {
        

        //IRRS_Rule_B3b

        //Indiginious Identity - Métis can only be valid values based on data dictionary

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B3b", 
                EDITS => EDITS.IndiginousIdentity_B3b_ValidValue, false);

        // This key shares IndiginousIdentity_B3b_ValidValue with the key above it, so one check
        // sits under two edit names.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_ASKU_ASKD_UNK_B3b", 
                EDITS => EDITS.IndiginousIdentity_B3b_ValidValue, false);

    }

    /// <summary>
    /// Registers the Inuit identity edits (B3c).
    /// </summary>
    private void Inuit(IEdits parent) //B3c
    {
        

        //IRRS_Rule_B3c

        //Indiginous Identity - Inuit can only be valid values based on data dictionary


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B3c", 
                EDITS => EDITS.IndiginousIdentity_B3c_ValidValue, false);

        // This key shares IndiginousIdentity_B3c_ValidValue with the key above it.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_ASKU_ASKD_UNK_B3c", 
                EDITS => EDITS.IndiginousIdentity_B3c_ValidValue, false);


    }

    #endregion

    #region Level B4 - Primary Language

    /// <summary>
    /// Registers a single value check on primary language (B4).
    /// </summary>
    private void PrimaryLanguage(IEdits parent)
    {
 

        //Edit - If the Primary Language not equal to blank, 1-9, -99 -> IRRS Error


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "InvalidValue_B4", 
                EDITS => EDITS.PrimaryLanguage_B4_ValidValue, false);

       
    }
    #endregion

    #region Level B5 - Residential Status

    /// <summary>
    /// Registers the admitted-from edits for B5a. IRRS_0080 and IRRS_0081 are also registered under
    /// AdmittedFromFacilityNum, each with the same method there. A change to either pairing has to
    /// be made in both places to keep them alike.
    /// </summary>
    private void ResStatusAdmittedFrom(IEdits parent) // B5a
    {

        //Blank Check and Low Range B5a

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "LORLANIX_B5a",
                EDITS => EDITS.ResidentialStatusAdmittedFrom_B5a_ValidValues, false);

        //IRRS_Rule_B5a

        //If B5a Residential status before event is 14-Emergency or Disaster Shelter, then B5b - Admitted from Facility cannot be blank, 000.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0350_B5a", 
                EDITS => EDITS.ResidentialStatusAdmittedFrom_B5a_0350, false);

        //If B5a Residential status before event is 1-15, then R5-discharged to facility cannot be blank, 000.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0080", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0080, false);

        // T-Edit [checks that if B5a Residential status before admission is 16-24 then B5b or R5 must¬≠ be Blank 000 ]

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0081", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0081, false);

      
    }

    /// <summary>
    /// Registers the usual residential status check (B5c).
    /// </summary>
    private void ResStatusUsual(IEdits parent) //B5c
    {


        // Edit - Verify IRRS event resident Status usual is an MDS Resident Status Usual ( 7-Bed is Unavailable or 13-Respite ,-99 Discharged before admission to reference is not an IRRS occurance)

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_1_Thru_15_B5c", 
                EDITS => EDITS.ResidentialStatusUsual_B5c_ValidValue, false);

 

    }

    /// <summary>
    /// Holds the largest set of registrations in this file. Besides B5b itself, it carries the
    /// IRRS_0408 group that compares IRRS event fields with assessment fields: A5c, A10, A10a, A2c,
    /// EBI, B5b, R4 and N1g1. It also registers the A6 facility number length check.
    /// </summary>
    private void AdmittedFromFacilityNum(IEdits parent) //B5b
    {


        //Edit - Admitted From Facility Cannot Be Blank





        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0001_B5b", 
                EDITS => EDITS.AdmittedFromFacilityNum_B5b_001, false);

        // Edit - Check discharge to facility number: If R4 or B5b is provided, it must be 9 characters. If not provided: set to null.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "InvalidMaxLength_B5b", 
                EDITS => EDITS.AdmittedFromFacilityNum_B5b_Length, false);

        // IRRS_Rule_B5b

        //If Admitted from - B5b cannot be blank (unless B5a=16-24)

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0080", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0080, false);

        // Edit - Check facility number: If K6 is provided, it must be 9 characters. If not provided: set to null.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "InvalidMaxLength_A6", 
                EDITS => EDITS.FacilityNumber_A6_Length, false);

        // T-Edit [checks that if B5a Residential status before admission is 16-24 then B5b or R5 must¬≠ be Blank 000 ]

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0081", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0081, false);

        //IRRS_Rule_B5b
        //If B5a = 1-14, then facility number B5b must be equal to A6a

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0350_B5b", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0350, false);

        // IRRS_Rule_B5b
        //If B5a = 1-15  then B5b must be equal to A6a


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0382_B5b", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0382, false);

        // IRRS_Rule_B5b
        //If B5a = 23-25 reference in (A1gg, A1n-q, A1), then B5b must be equal to K6


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0405_B5b", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0405, false);

        //IRRS_Rule_A5c
        //A5c CaseRecordNumber will only occur in B5b An IRRS event can be created and the CaseRecordNumber added to the B5b event automatically when assessments are inserted into the database. It will match both instances and assessment reference dates. 

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_A5c", 
                EDITS => EDITS.CaseRecordNumber_A5c_0408, false);

  

        //IRRS_Rule_A10
        //if A10 goals of care occurs in the B5b an IRRS event it should be the same as the A10 goal of care preference in  the assessment. 


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_A10", 
                EDITS => EDITS.GoalsOfCarePrimary_A10_0408, false);

        //A 10a goal of care text can occur in a B5b event. It should be the same as the A 10a primary goal of care text in the assessment.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_A10a", 
                EDITS => EDITS.ExpressedGoalsOfCare_Text_A10a_0408, false);

        //A2c IRRS_Rule_A2c
        //A2c Gender can occur in a B5b event. 

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_A2c", 
                EDITS => EDITS.GenderID_Text_A2c_0408, false);



        // Registers the IRRS_0408 edit for the external business identifier. It is the only key in
        // the 0408 group here without a comment of its own.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_EBI", 
                EDITS => EDITS.ExternalBusinessIdentifier_EBI_0408, false);

        // R5-discharged to facility cannot be blank, 000. IRRS_Rule_R5
        //Discharge to facility number occurs in a B5b an IRRS event revised by hard coding the discharge facility number to the admitted from facility number. 


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_B5b", 
                EDITS => EDITS.AdmittedFromFacilityNumber_B5b_0408, false);

        // IRRS_Rule_R4
        //Discharge to facility number in the IRRS event should match the one in the assessment.

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_R4", 
                EDITS => EDITS.DischargeToFacilityNumber_R4_0408, false);

        // IRRS_Rule_N1g1
        //Drug identification number is adjusted - zeroes inserted into leftmost digits. Comparisons not to fail if drug identification numbers are equal but of differing lengths. 


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_N1g1", 
                EDITS => EDITS.DrugIdentificationNumber_N1g1_0408, false);
    }

    /// <summary>
    /// Registers the postal code edits for B6. The second call reuses the key IRRS_0408_R4 and the
    /// method DischargeToFacilityNumber_R4_0408, both of which are also registered under
    /// AdmittedFromFacilityNum.
    /// </summary>
    private void PostalCode(IEdits parent) //B6
    {


        //IRRS_Rule_B6
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0026", 
                EDITS => EDITS.PostalCode_B6_IRRS_0026, false);

        //IRRS_Rule_A3i

        //Update the B6 IRRS event postal code to reflect the A3i postal code in the matching or most recent assessment


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0408_R4", 
                EDITS => EDITS.DischargeToFacilityNumber_R4_0408, false);
    }
    #endregion

    #region Level B7 - Resident Lived Before Admission or Discharge

    /// <summary>
    /// Takes a parent like the other level methods but registers nothing. A call to it adds no
    /// edits.
    /// </summary>
    private void ResidenceCode(IEdits parent)
    {


        //Residence Code Level B7 is Unused
    }

    #endregion

    #region Level B7 - Prior/LivingArrangementsBeforeEventBool/PriorLivingArr

    /// <summary>
    /// Registers the prior living arrangement edit for level B7. A second region in this file also
    /// carries the B7 label.
    /// </summary>
    private void PriorLivingArr(IEdits parent)
    {


        // The key names the range 1 through 8 for B7.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_1_THRU_8_B7",
                EDITS => EDITS.PriorLivingArr_B7_ValidValues, false);

   
    }
    #endregion

    #region Top Level B8 - Arrangements before admission or discharge
    
    #region RH_ResCare_LTC_NursHome Subscriber - Nested Level B8a

    /// <summary>
    /// Registers one residential history edit for each B8 sub-level. The sub-levels in this region
    /// appear in the order a, b, d, e, c, f. Their comments give differing B5a and B7 ranges for
    /// each sub-level.
    /// </summary>
    private void RH_ResCare_LTC_NursHome(IEdits parent) //Nested Level B8a
    {
   

        //If Before event Residential status B5a = 1-14, B7 =1-16, residential history not blank tell them their should be a Residential History



        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B8a",
                EDITS => EDITS.RH_ResidentialCareLongTermCareHome_B8a_ValidValues, false);
    

   
     }
    #endregion

    #region RH_BrdCareHome_AsstLiv (B8b) Edit Subscriber Grouping

    // RH_Board_and_Care_OR_AssistedLiving_Residence Edit @ Level 'B8b'
    private void RH_BrdCareHome_AsstLiv(IEdits parent) //Nested Level B8b
    {

    
        //If Before event Residential status B5a = 1-13, B7 =1-17, residential history not blank tell them their should be a Residential History
    
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B8b",
                EDITS => EDITS.RH_BoardAndCareHome_AssistedLiving_B8b_ValidValues, false);

    

  
    }
    #endregion

    #region RH_PsychHospitalUnit (B8d) Edit Subscriber Grouping

    // RH_Psychiatric_Hospital_OR_Unit Edit @ Level 'B8d'
    private void RH_PsychHospitalUnit(IEdits parent) //Nested Level B8d
    {


    

        //If Before event Residential status B5a = 1-15, B7 =1-16, residential history not blank tell them their should be a Residential History
   
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B8d",
                EDITS => EDITS.RH_PsychiatricHospitalOrUnit_B8d_ValidValues, false);

     


     


  
    }
    #endregion

    #region RH_Setting_IntellectualDisab (B8e) Edit Subscriber Grouping

    //RH_Setting_For_Persons_with_Intellectual_Disability Edit @ Level 'B8e'
    private void RH_Setting_IntellectualDisab(IEdits parent) //Nested Level B8e
    {
    

        //If Before event Residential status B5a = 1-13, B7 =1-16, residential history not blank tell them their should be a Residential History

        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B8e",
                EDITS => EDITS.RH_SettingForPersonsWithIntellectualDisability_B8e_ValidValues, false);

    


    }
  
    #endregion

    #region RH_MentalHealthRes_PsychGroupHome Subscriber - Nested Level B8c

    /// <summary>
    /// The comment below states B5a = 14, a single value, where the other B8 sub-levels state
    /// ranges.
    /// </summary>
    private void RH_MentalHealthRes_PsychGroupHome(IEdits parent) //Nested Level B8c
    {
   
        //If Before event Residential status B5a = 14, B7 =1-17, residential history not blank tell them their should be a Residential History
    
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B8c",
                EDITS => EDITS.RH_MentalHealthResidence_PsychiatricGroupHome_B8c_ValidValues, false);
 
   }

    #endregion

    #region RH_ContCareHospitalUnit Sub - Nested Level B8f

    /// <summary>
    /// The comment below uses the range 1-14 for both B5a and B7.
    /// </summary>
    private void RH_ContCareHospitalUnit(IEdits parent) //Nested Level B8f
    {
   

        //If Before event Residential status B5a = 1-14, B7 =1-14, residential history not blank tell them their should be a Residential History
    
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B8f",
                EDITS => EDITS.RH_ContinuingCareHospital_Unit_B8f_ValidValues, false);

  
     }
    #endregion

    #endregion

    #region Top Level B9 - HistoryOfMentalIllness
    /// <summary>
    /// Registers a single value check on history of mental illness (B9).
    /// </summary>
    private void HistoryMentalIllness(IEdits parent) //B9
    {

   
        // The key prefix IRRS_0_1 is the same one used by the other value checks in this file.
        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B9",
                EDITS => EDITS.HistoryOfMentalIllness_B9_ValidValues, false);
 

    }
    #endregion

    #region Top Level B10 - Interpreter Needed
    /// <summary>
    /// Registers the interpreter needed check (B10). The comment below says both lowercase and
    /// uppercase values and blank input are accepted.
    /// </summary>
    private void InterpreterNeeded_PrimLang(IEdits parent) //B10
    {

        //If B10 - Interpreter Needed(for communication) is blank - valid lowercase and uppercase values, or blank input.


        EditFactoryHelpers.Subscribe<Irrs_LTC_Edit, IRRS_LTC_EditMethodsBase>(module, parent,
            "IRRS_0_1_B10",
                EDITS => EDITS.InterpreterNeeded_PrimLang_B10_ValidValues, false);
    }
    #endregion
    #endregion
}
