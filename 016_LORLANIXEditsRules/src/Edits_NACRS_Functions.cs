/*
 * Applies field-level edit rules to a NACRS module. Each cFunction subclass has an
 * Execute(occurrenceNumber) that reads and writes Module.Fields entries by key, picks an element
 * of FieldElements and selects its System, List or Filter value through eFieldValueKey.
 * Single-value fields are read and written at element 1, while occurrence fields use the number
 * passed in, and several rules return at once when that number is 0. The cFunctions subclasses at
 * the end build rule instances on the same module and register them through Include in the order
 * listed, so every rule in a group works on that module's shared field state. Many rules compare
 * before assigning, so an unchanged value is not written again.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess.Cache.LookUps;

namespace LORLANIX.EditsRules
{
    // PCS-8976 - Set 'Count' header of FK31203
	public class NACRS_SetProjectOccCount: cFunction
	{
		/// <summary>
		/// The name passed to cFunction is NACRS_SetProjectCount, not the class name, so searching
		/// for the class name as a string will not find this rule.
		/// </summary>
		public NACRS_SetProjectOccCount(LORLANIX.ClassInterfaces.IModule module):base(module, "NACRS_SetProjectCount")
        {
        }
		
		
		/// <summary>
		/// occurrenceNumber is not passed on. The helper gets only the module and the three field
		/// keys, so it runs the same way whichever occurrence triggered it.
		/// </summary>
		public override void Execute(int occurrenceNumber)
        {
            // Arguments: 	i_intProjectOccFld 	[FK31203]
            //			    i_intHdrRecordIDFld [FK31202]
            //			    i_intHdrCommentFld 	[FK31221]
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK31203", "FK31202", "FK31221");
        }
	}


    // PCS-8976 - Set 'Count' header of FK30605
    public class NACRS_SetProviderOccCount : cFunction
    {
        /// <summary>
        /// The rule name given to the base is NACRS_SetProviderCount, which differs from the class
        /// name.
        /// </summary>
        public NACRS_SetProviderOccCount(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetProviderCount")
        {
        }


        /// <summary>
        /// As with the project count, the occurrence number is ignored and only the FK30605
        /// occurrence key and its two header keys are handed to the shared helper.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Arguments: 	i_intProviderOccFld 	[FK30605]
            //			    i_intHdrRecordIDFld 	[FK30602]
            //			    i_intHdrCommentFld 	    [FK30611]
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK30605", "FK30602", "FK30611");
        }
    }


    // PCS-9138 
    // PCS-9138 - ED Physician Occurrence 
    // FK30704 - ED Diagnostic Code and Free Text 
    // PCS-14072 - EC-138 - Disposition Diagnosis Changing to SNOMED 
    // FK30711 - ED Diagnosis Code by SNOMED 
    public class NACRS_SetDiagnosisCodeBySNOMED : cFunction
    {
        public NACRS_SetDiagnosisCodeBySNOMED(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetDiagnosisCodeBySNOMED")
        {
        }


        /// <summary>
        /// Fills the diagnosis code FK30704 of one occurrence from the SNOMED id in FK30711 of the
        /// same occurrence, using the record's SearchDate for the lookup.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Only occurrences 1 and up are processed. A call with 0 or a negative number leaves
            // both fields untouched.
            if (occurrenceNumber > 0)
            {
                long lngSNOMED = cCommonMethods.ParseLong(this.Module.Fields["FK30711"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
                // Only a positive parsed SNOMED id leads to a lookup. A blank or zero FK30711
                // leaves whatever FK30704 already holds, so clearing the SNOMED id does not clear
                // the diagnosis.
                if (lngSNOMED > 0)
                {
                    // The final argument is false here and true in the discharge-diagnosis rule
                    // below. Everything else about the call has the same shape in both.
                    long lngDiagnosisId = cGetDiagnosisCodeBySNOMED.Execute(lngSNOMED, this.Module.ModuleElement.RecordElement.SearchDate, false);
                    // Both sides are compared as numbers rather than as text, and FK30704 is
                    // written only when they differ. A lookup result of 0 is stored as "0" unless
                    // the field already parses to 0.
                    if (lngDiagnosisId != cCommonMethods.ParseLong(this.Module.Fields["FK30704"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                    {
                        this.Module.Fields["FK30704"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lngDiagnosisId.ToString();
                    }
                }
            }
        }
    }


    // PCS-9136
    // PCS-14072 - EC-138 - Disposition Diagnosis Changing to SNOMED
    // FK31703 - ED Disposition Diagnostic Code and Free Text 
    // FK31705 - Disposition Diagnostic Code by SNOMED 
    public class NACRS_SetDischargeDiagnosisCodeBySNOMED : cFunction
    {
        public NACRS_SetDischargeDiagnosisCodeBySNOMED(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetDischargeDiagnosisCodeBySNOMED")
        {
        }

        /// <summary>
        /// Derives the disposition diagnosis FK31703 of an occurrence from its SNOMED id in
        /// FK31705, with the lookup flag set to true.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //Related to: EC-2077 - NACRS NOTE 2025-04-29 - PCS-13827

            // Related to code in header field 
            if (occurrenceNumber > 0 && Module.Fields["FK31705"].FieldElements[1][eFieldValueKey.List].Length > 0)
            {
                // The gate above tests the List value of element 1 of FK31705, not of the current
                // occurrence. The SNOMED id sent to the lookup is parsed from the current
                // occurrence and is not checked for being positive, unlike in the ED diagnosis
                // rule.
                long lngDiagnosisId = cGetDiagnosisCodeBySNOMED.Execute(cCommonMethods.ParseLong(this.Module.Fields["FK31705"].FieldElements[occurrenceNumber][eFieldValueKey.System]), this.Module.ModuleElement.RecordElement.SearchDate, true);
                // The numeric comparison avoids rewriting FK31703 when it already holds the
                // looked-up id. A different id replaces the old one as a plain string.
                if (lngDiagnosisId != cCommonMethods.ParseLong(this.Module.Fields["FK31703"].FieldElements[occurrenceNumber][eFieldValueKey.System]))
                {
                    this.Module.Fields["FK31703"].FieldElements[occurrenceNumber][eFieldValueKey.System] = lngDiagnosisId.ToString();
                }
            }
        }
    }

    // PCS-9138
    // FK30704 - ED Diagnostic Code and Free Text 
    // FK39999 - Visit Diagnosis Field (hidden)
    public class NACRS_SetVisitDiagnosisCode : cFunction
    {
        public NACRS_SetVisitDiagnosisCode(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetVisitDiagnosis")
        {
        }


        /// <summary>
        /// Copies the first diagnosis of the occurrence list into the single visit field FK39999.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // A number of 1 or less covers both a 0 call and the first occurrence. Later
            // occurrences never touch FK39999. The copy is unconditional, so a blank first
            // diagnosis blanks the visit field as well.
            if (occurrenceNumber <= 1)
            {
                // Set visit field [FK39999] when first occurrence of [FK30704] is ADDed
                this.Module.Fields["FK39999"].FieldElements[1][eFieldValueKey.System] = this.Module.Fields["FK30704"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }
    
    // PCS-9139
    // FK30806 - ED Intervention Table code
    // FK39998 - Default Visit Intervention Table code (hidden)
    public class NACRS_SetVisitInterventionCode : cFunction
    {
        public NACRS_SetVisitInterventionCode(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetVisitInterventionCode")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Same pattern as the visit diagnosis. Only calls with a number of 1 or less copy
            // element 1 of FK30806 into FK39998, including an empty value.
            if (occurrenceNumber <= 1)
            {
                // Set visit field [FK39998] when first occurrence of [FK30806] is ADDed
                this.Module.Fields["FK39998"].FieldElements[1][eFieldValueKey.System] = this.Module.Fields["FK30806"].FieldElements[1][eFieldValueKey.System];
            }
        }
    }

    // PCS-9139 - ED Interventions Occurrence
    // FK30809 - Is the call being paged on the patient's behalf?
    // FK30810 - Does the triage note and physician chart corroborate the patient's experience?                        
    // FK30808 - Was the criteria met for abscess drainage or packing?
    public class NACRS_ClearIntervAttributes : cFunction
    {
        public NACRS_ClearIntervAttributes(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_ClearIntervAttributes")
        {
        }

        public override void Execute(int occurrenceNumber)
        {
            // Nothing is reset for occurrence 0. For a real occurrence, all three attributes are
            // set to "0" without looking at their current values.
            if (occurrenceNumber > 0)
            {
                // "0" is written rather than an empty string. Code that reads these fields sees a
                // value, not a blank.
                Module.Fields["FK30809"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                Module.Fields["FK30810"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
                Module.Fields["FK30808"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "0";
            }
        }
    }

    // PCS-9138
    public class NACRS_CheckDiagnosisLinks : cFunction
    {
        public NACRS_CheckDiagnosisLinks(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_CheckDiagnosisLinks")
        {
        }


        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // No field is changed here. The module's OnNeedUserResponse receives the
                // CheckDiagnosisLinks request type together with the occurrence number, and any
                // further handling happens there.
                this.Module.OnNeedUserResponse(eNeedUserResponseType.CheckDiagnosisLinks, occurrenceNumber);
            }
        }
    }


    // PCS-9139
    public class NACRS_CheckInterventionLinks : cFunction
    {
        public NACRS_CheckInterventionLinks(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_CheckInterventionLinks")
        {
        }


        public override void Execute(int occurrenceNumber)
        {
            if (occurrenceNumber > 0)
            {
                // Same hand-off as the diagnosis link check, using the intervention link request
                // type. Occurrence 0 raises nothing.
                this.Module.OnNeedUserResponse(eNeedUserResponseType.ChecInterventionLinks, occurrenceNumber);
            }
        }
    }


    // PCS-8976
    public class NACRS_ProjectDataField065 : cFunction
    {
        public NACRS_ProjectDataField065(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_ProjectDataField065")
        {
        }


        /// <summary>
        /// Fills the five incident fields FK31205 to FK31209 of a project occurrence with a fixed
        /// preset chosen by FK31204, but only for project code 065.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Occurrence 0 returns at once, before any field is read.
            if (occurrenceNumber == 0)
            {
                return;
            }

            // Bail if Project Code not 065.
            if (Module.Fields["FK31203"].FieldElements[occurrenceNumber][eFieldValueKey.List] != "065")
            {
                // The project code is compared as the exact List string "065". A value such as
                // "65" does not match and leaves the fields alone.
                return;
            }

            long lngDataValue = cCommonMethods.ParseLong(Module.Fields["FK31204"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
            // Subtracting 8880 turns the data value into an index from 0 to 8. For example, 8884
            // gives 4 and runs SetKNER01.
            long lngSwitch = lngDataValue - 8880;
            // value 0 == 8880 -- BHKR01
            // value 1 == 8881 -- CABG01
            // value 2 == 8882 -- CABG02
            // value 3 == 8883 -- HIPR01
            // value 4 == 8884 -- KNER01
            // value 5 == 8885 -- SHOD01
            // value 6 == 8886 -- SHOD02
            // value 7 == 8887 -- STKE01
            // value 8 == 8888 -- STKE02
            if (lngSwitch < 0 || lngSwitch > 8)
            {
                // Anything outside 8880 to 8888 returns here without writing. For example, 8879
                // gives -1 and 8889 gives 9.
                return;
            }

            // The range check above guarantees that one of the nine cases matches, so no default
            // branch is needed.
            switch (lngSwitch)
            {
                case 0:
                    this.SetBHKR01(occurrenceNumber);
                    break;

                case 1:
                    this.SetCABG01(occurrenceNumber);
                    break;

                case 2:
                    this.SetCABG02(occurrenceNumber);
                    break;

                case 3:
                    this.SetHIPR01(occurrenceNumber);
                    break;

                case 4:
                    this.SetKNER01(occurrenceNumber);
                    break;

                case 5:
                    this.SetSHOD01(occurrenceNumber);
                    break;

                case 6:
                    this.SetSHOD02(occurrenceNumber);
                    break;

                case 7:
                    this.SetSTKE01(occurrenceNumber);
                    break;

                case 8:
                    this.SetSTKE02(occurrenceNumber);
                    break;
            }
        }


        // 8880 -- BHKR01
        private void SetBHKR01(int occurrenceNumber)
        {
            // Every preset writes all five fields of this occurrence unconditionally, replacing
            // whatever was entered. FK31208 gets the same code in all nine presets.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8911";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8923";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8933";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8941";     // Alcohol Involved
        }


        // 8881 -- CABG01
        private void SetCABG01(int occurrenceNumber)
        {
            // CABG01 and CABG02 write identical values to FK31205, FK31206 and FK31207.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8910";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8921";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8932";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8941";     // Alcohol Involved
        }


        // 8882 -- CABG02
        private void SetCABG02(int occurrenceNumber)
        {
            // Differs from CABG01 only in FK31209.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8910";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8921";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8932";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8942";     // Alcohol Involved
        }


        // 8883 -- HIPR01
        private void SetHIPR01(int occurrenceNumber)
        {
            // Shares FK31207, FK31208 and FK31209 with BHKR01 and KNER01. Only FK31205 and FK31206
            // set these three presets apart.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8912";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8925";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8933";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8941";     // Alcohol Involved
        }


        // 8884 -- KNER01
        private void SetKNER01(int occurrenceNumber)
        {
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8913";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8922";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8933";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8941";     // Alcohol Involved
        }


        // 8885 -- SHOD01
        private void SetSHOD01(int occurrenceNumber)
        {
            // Shares FK31205 with BHKR01 but has its own FK31206 and FK31207 codes.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8911";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8924";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8930";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8941";     // Alcohol Involved
        }


        // 8886 -- SHOD02
        private void SetSHOD02(int occurrenceNumber)
        {
            // Differs from SHOD01 only in FK31209.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8911";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8924";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8930";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8942";     // Alcohol Involved
        }


        // 8887 -- STKE01
        private void SetSTKE01(int occurrenceNumber)
        {
            // Shares FK31206 with BHKR01. Its FK31205 and FK31207 codes are used only by the two
            // STKE presets.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8914";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8923";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8931";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8941";     // Alcohol Involved
        }


        // 8888 -- STKE02
        private void SetSTKE02(int occurrenceNumber)
        {
            // Differs from STKE01 only in FK31209, the same one-field split seen in the CABG and
            // SHOD pairs.
            this.Module.Fields["FK31205"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8914";     // Type of Incident
            this.Module.Fields["FK31206"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8923";     // Activity at time of Incident
            this.Module.Fields["FK31207"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8931";     // Mechanism of Injury
            this.Module.Fields["FK31208"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8940";     // Protective Device Used
            this.Module.Fields["FK31209"].FieldElements[occurrenceNumber][eFieldValueKey.System] = "8942";     // Alcohol Involved
        }
    }


    public class NACRS_ZENVAFEN_SetVisitFilter : cFunction
    {
        public NACRS_ZENVAFEN_SetVisitFilter(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_ZENVAFEN_SetVisitFilter")
        {
        }

        /// <summary>
        /// Builds a four-part, semicolon-separated filter string from visit fields and stores it in
        /// the Filter value of FK32602. occurrenceNumber is not used, and every read is at element
        /// 1.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            StringBuilder strBuilder = new StringBuilder();

            // The hospital part comes from the System value, while gender, age group and triage
            // come from their List values.
            strBuilder.Append($"{Module.Fields["FK30022"].FieldElements[1][eFieldValueKey.System]};");                 // Hospital
            strBuilder.Append($"{Module.Fields["FK30102"].FieldElements[1][eFieldValueKey.List]};");  // Gender - M / F
            strBuilder.Append($"{Module.Fields["FK30104"].FieldElements[1][eFieldValueKey.List]};");  // Age Group - DAYS! / MONT / YEAR
            // No trailing separator is added, so there are always three semicolons. With an empty
            // gender the string is h;;YEAR;3, where h is the hospital value, and each part keeps
            // its position.
            strBuilder.Append($"{Module.Fields["FK30036"].FieldElements[1][eFieldValueKey.List]}");   // Triage - 1 / 2 / 3 / 4  / 5

            // The string is compared with the stored filter and written only when different, so
            // repeated runs with unchanged inputs leave FK32602 as it is.
            if (strBuilder.ToString() != Module.Fields["FK32602"].FieldElements[1][eFieldValueKey.Filter])
            {
                Module.Fields["FK32602"].FieldElements[1][eFieldValueKey.Filter] = strBuilder.ToString();
            }
        }
    }


    // PCS-9804
    public class NACRS_ZENVAFEN_DrugDeliveryOccCount : cFunction
    {
        public NACRS_ZENVAFEN_DrugDeliveryOccCount(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_ZENVAFEN_DrugDeliveryOccCount")
        {
        }

        /// <summary>
        /// The drug-delivery occurrence key and its two header keys go to the same count helper
        /// used by the project and provider counts. The order of the three keys is the same in
        /// every call.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Arguments: 	i_intDrugDelOccFld 	[FK32624]
            //			    i_intHdrRecordIDFld [FK32623]
            //			    i_intHdrCommentFld 	[FK32622]
            cSetOccurrenceHeaderCount.Execute(Module, "FK32624", "FK32623", "FK32622");
        }
    }


    // PCS-10199
    public class NACRS_ZENVAFEN_SetHCPProgramCode : cFunction
    {
        public NACRS_ZENVAFEN_SetHCPProgramCode(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_ZENVAFEN_SetHCPProgramCode")
        {
        }

        /// <summary>
        /// Sets the program code FK32603 and the HCP number FK32611 from the provider number
        /// FK32609. The lookups are keyed on the provider number and on FK30210.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            //PCS-10184
            if ((occurrenceNumber > 0) || ((occurrenceNumber == 0) && (Module.Fields["FK32603"].FieldElements[1][eFieldValueKey.List].Length == 0)))
            {
                // The block is entered for any positive occurrence number, or for 0 only while
                // FK32603's List value is empty. All reads and writes below use element 1.
                long lngProviderNumber = cCommonMethods.ParseLong(Module.Fields["FK32609"].FieldElements[1][eFieldValueKey.System]);
                // A provider number that does not parse as positive skips both lookups. In that
                // case FK32611 is blanked and FK32603 keeps its value.
                if (lngProviderNumber > 0)
                {
                    //Get Program Code
                    using (System.Data.DataSet objDataSet = cGetZENVAFEN_ProviderProgramCode.Execute(lngProviderNumber, Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]))
                    {
                        // Both lookups take the same two arguments, the program code first and the
                        // HCP number second. An empty or null result leaves FK32603 unchanged,
                        // unlike FK32611 below. Each data set is disposed when its using block
                        // ends.
                        if (objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // The program code written is the RecordID column of the first row.
                            // Any further rows are ignored.
                            if (Module.Fields["FK32603"].FieldElements[1][eFieldValueKey.System] != objDataSet.Tables[0].Rows[0]["RecordID"].ToString())
                            {
                                Module.Fields["FK32603"].FieldElements[1][eFieldValueKey.System] = objDataSet.Tables[0].Rows[0]["RecordID"].ToString();
                            }
                        }
                    }
                    //Get HCP Number <--PCS-10184
                    using (System.Data.DataSet objDataSet = cGetZENVAFEN_HCPNumber.Execute(lngProviderNumber, Module.Fields["FK30210"].FieldElements[1][eFieldValueKey.System]))
                    {
                        if (objDataSet != null && objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // The HCP number is read from the first column of the first row, by
                            // position rather than by column name.
                            if (Module.Fields["FK32611"].FieldElements[1][eFieldValueKey.System] != objDataSet.Tables[0].Rows[0][0].ToString())
                            {
                                Module.Fields["FK32611"].FieldElements[1][eFieldValueKey.System] = objDataSet.Tables[0].Rows[0][0].ToString();
                            }
                        }
                        else
                        {
                            // With no row, an existing HCP number is cleared. The length check
                            // avoids writing an empty value over an empty one.
                            if (Module.Fields["FK32611"].FieldElements[1][eFieldValueKey.System].Length > 0)
                                Module.Fields["FK32611"].FieldElements[1][eFieldValueKey.System] = "";
                        }

                    }
                }
                else
                {
                    //if provider number is not entered, HCP Number should be empty
                    if (Module.Fields["FK32611"].FieldElements[1][eFieldValueKey.System].Length > 0)
                        Module.Fields["FK32611"].FieldElements[1][eFieldValueKey.System] = "";

                }
            }

        }
    }

    // PCS-10629
    public class NACRS_ZENVAFEN_FormatWeightKilo : cFunction
    {
        public NACRS_ZENVAFEN_FormatWeightKilo(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_ZENVAFEN_FormatWeightKilo")
        {
        }

        /// <summary>
        /// Normalises the weight in FK32610 at element 1. It keeps a decimal from 1 to 999 with a
        /// dot as separator and clears anything else that is not blank.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Commas become dots before any check, so "72,5" is tested and stored as "72.5".
            string strWeight = Module.Fields["FK32610"].FieldElements[1][eFieldValueKey.System].Replace(",", ".");

            // Empty or whitespace-only input returns without writing, so a blank weight is left as
            // entered.
            if (strWeight.Trim().Length == 0)
            {
                return;
            }

            // Text that does not pass IsDecimal is cleared rather than kept.
            if (!cCommonMethods.IsDecimal(strWeight))
            {
                Module.Fields["FK32610"].FieldElements[1][eFieldValueKey.System] = "";
                return;
            }

            decimal dblWeight = cCommonMethods.ParseDecimal(strWeight);

            // The range is inclusive: 1 and 999 are kept, while 0.5 and 1000 are cleared.
            if (dblWeight < 1 || dblWeight > 999)
            {
                Module.Fields["FK32610"].FieldElements[1][eFieldValueKey.System] = "";
                return;
            }

            // By this point only the comma-to-dot change can make the text differ. "80" is left
            // alone, and "80,2" is rewritten as "80.2".
            if (strWeight != Module.Fields["FK32610"].FieldElements[1][eFieldValueKey.System])
            {
                Module.Fields["FK32610"].FieldElements[1][eFieldValueKey.System] = strWeight;
            }
        }
    }


    // PCS-10911 - Set 'Count' header of FK32504
    public class NACRS_SetEDInterventionPicklistOccCount : cFunction
    {
        /// <summary>
        /// The base receives NACRS_EDInterventionPicklistOccCount, without the "Set" of the class
        /// name.
        /// </summary>
        public NACRS_SetEDInterventionPicklistOccCount(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_EDInterventionPicklistOccCount")
        {
        }


        /// <summary>
        /// Sends the picklist occurrence key and its header keys to the shared count helper. The
        /// occurrence number is not used.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Arguments: 	i_intEDInterventionOccFld 	[FK32504]
            //			    i_intHdrRecordIDFld 	[FK32503]
            //			    i_intHdrCommentFld 	    [FK32502]
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK32504", "FK32503", "FK32502");
        }
    }


    // PCS-10945 - Set 'Count' header of FK32554
    public class NACRS_SetEDInvestigativeTechnologyOccCount : cFunction
    {
        /// <summary>
        /// As with the picklist count, the rule name given to the base drops "Set" from the class
        /// name.
        /// </summary>
        public NACRS_SetEDInvestigativeTechnologyOccCount(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_EDInvestigativeTechnologyOccCount")
        {
        }


        public override void Execute(int occurrenceNumber)
        {
            // Arguments: 	i_intEDInvTechnologyOccFld 	[FK32554]
            //			    i_intHdrRecordIDFld 	[FK32553]
            //			    i_intHdrCommentFld 	    [FK32552]
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK32554", "FK32553", "FK32552");
        }
    }


    //PCS-10982
    public class NACRS_SetEDVSOccCount : cFunction
    {
        public NACRS_SetEDVSOccCount(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetEDVSOccCount")
        {
        }


        /// <summary>
        /// The EDVS occurrence key FK32565 goes to the count helper with its header keys FK32563
        /// and FK32562.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Arguments: 	i_intEDVSOccFld 	[FK32565]
            //			    i_intHdrRecordIDFld [FK32563]
            //			    i_intHdrCommentFld 	[FK32562]
            cSetOccurrenceHeaderCount.Execute(this.Module, "FK32565", "FK32563", "FK32562");
        }
    }

    //PCS-10982
    public class NACRS_SetEDVSInterventionType: cFunction
    {
        public NACRS_SetEDVSInterventionType(LORLANIX.ClassInterfaces.IModule module) : base(module, "NACRS_SetEDVSInterventionType")
        {
        }


        /// <summary>
        /// Sets the type field FK32564 of an EDVS occurrence from the InterventionType of the
        /// value-set row selected in FK32565.
        /// </summary>
        public override void Execute(int occurrenceNumber)
        {
            // Both values start empty. FK32564 is therefore blanked whenever the selection is
            // missing, has no cached row, or has a type other than 1 or 2.
            string intTableId = "";
            string intType = "";

            // The selected record id is parsed as an int, and a value that is not positive skips
            // the lookup.
            int intRecord = cCommonMethods.ParseInteger(Module.Fields["FK32565"].FieldElements[occurrenceNumber][eFieldValueKey.System]);
            if (intRecord > 0)
            {
                // The row comes from the cached lookup table through CachedLookUps.GetInstance().
                // A missing row leaves intTableId empty, which matches neither branch below.
                LookUpICDEDInterventionValueSetRow drLookUpICDEDInterventionValueSet = CachedLookUps.GetInstance().LookUpICDEDInterventionValueSetTable.FindByRecordId(intRecord);
                if (drLookUpICDEDInterventionValueSet != null)
                {
                    // InterventionType is turned into text so it can be compared with "1" and "2".
                    intTableId = drLookUpICDEDInterventionValueSet.InterventionType.ToString();
                }

                // For example, an InterventionType of 2 becomes "2" and leads to "4632" being
                // stored.
                if (intTableId == "1")
                {
                    intType = "4631";    // 1 - Event/Condition
                }
                if (intTableId == "2")
                {
                    intType = "4632";    // 2 - Recurrent
                }
            }
            // The write has no compare first, so this occurrence's FK32564 ends up as "4631",
            // "4632" or empty each time the rule runs.
            Module.Fields["FK32564"].FieldElements[occurrenceNumber][eFieldValueKey.System] = intType;
        }
    }

    public class NACRS_ModuleLink_Functions : cFunctions
    {
        public NACRS_ModuleLink_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SetModuleLink(module));
        }
    }

    /// <summary>
    /// Besides the two chart-number rules, this group also rebuilds the visit filter defined above,
    /// which reads hospital, gender, age group and triage.
    /// </summary>
    public class NACRS_ChartNumber_Functions : cFunctions
    {
        public NACRS_ChartNumber_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SetHiddenChartNumber(module));
            Include(new NACRS_FormatFixChartNumber(module));
            Include(new NACRS_ZENVAFEN_SetVisitFilter(module));
        }
    }

    public class NACRS_UserDescription_Functions : cFunctions
    {
        public NACRS_UserDescription_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SetLookUpValues(module));
        }
    }

    public class NACRS_InstitutionNumber_Functions : cFunctions
    {
        public NACRS_InstitutionNumber_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Five rules run for the institution number, registered in this order on the shared
            // module.
            Include(new NACRS_SetBasicOptionHeader(module));
            Include(new NACRS_SetInstitutionCareType(module));
            Include(new NACRS_SetProvinceCode(module));
            Include(new NACRS_SetDefaultInstitutionSubmitLevel(module));
            Include(new NACRS_SetDefaultEncounterNumber(module));
        }
    }

    /// <summary>
    /// Differs from the disposition-time group by also including the fiscal year, search date and
    /// discharge age rules. The remaining four match that group.
    /// </summary>
    public class NACRS_DispositionDate_Functions : cFunctions
    {
        public NACRS_DispositionDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SetFiscalYear(module));
            Include(new NACRS_SetSearchDate(module));
            Include(new NACRS_DefaultDateTimeDisch(module));
            Include(new NACRS_CalculateLOS(module));
            Include(new NACRS_CalculateDischargeAge(module));
            Include(new NACRS_CalculateTransOverloadDispositionDifference(module));
            Include(new NACRS_CalculateDecisionAdmitDispositionDifference(module));
        }
    }

    public class NACRS_DispositionTime_Functions : cFunctions
    {
        public NACRS_DispositionTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // A subset of the disposition-date group, without the fiscal year, search date or
            // discharge age rules.
            Include(new NACRS_DefaultDateTimeDisch(module));
            Include(new NACRS_CalculateLOS(module));
            Include(new NACRS_CalculateTransOverloadDispositionDifference(module));
            Include(new NACRS_CalculateDecisionAdmitDispositionDifference(module));
        }
    }

    /// <summary>
    /// NACRS_SetModuleLink is registered here as well as in the module-link and visit MIS-code
    /// groups, so it can run from any of those three.
    /// </summary>
    public class NACRS_RegistrationDate_Functions : cFunctions
    {
        public NACRS_RegistrationDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SetModuleLink(module));
            Include(new NACRS_SetSearchDate(module));
            Include(new NACRS_SetVisitDate(module));
            Include(new NACRS_DefaultDateTimeAdmit(module));
            Include(new NACRS_DefaultIntervStartDate(module));
            Include(new NACRS_SetCJRRFlag(module));
            Include(new NACRS_CalculateLOS(module));
            Include(new NACRS_CalculateAdmissionAge(module));
            Include(new NACRS_CalculateAgeGroup(module));
        }
    }

    /// <summary>
    /// Holds only three of the registration-date rules. Age and search-date rules are not in this
    /// group.
    /// </summary>
    public class NACRS_RegistrationTime_Functions : cFunctions
    {
        public NACRS_RegistrationTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_SetVisitTime(module));
            Include(new NACRS_DefaultDateTimeAdmit(module));
            Include(new NACRS_CalculateLOS(module));
        }
    }

    public class NACRS_Gender_Functions : cFunctions
    {
        public NACRS_Gender_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_GenderSet(module));
            Include(new NACRS_SetReproductiveCareFlag(module));
        }
    }

    /// <summary>
    /// Recomputes both ages and the age group. The registration-date group covers admission age and
    /// age group, and the disposition-date group covers discharge age.
    /// </summary>
    public class NACRS_BirthDate_Functions : cFunctions
    {
        public NACRS_BirthDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculateAdmissionAge(module));
            Include(new NACRS_CalculateDischargeAge(module));
            Include(new NACRS_CalculateAgeGroup(module));
        }
    }

    public class NACRS_AmbulatoryRegistrationNumber_Functions : cFunctions
    {
        public NACRS_AmbulatoryRegistrationNumber_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_DefaultEncoutnerSequence(module));
        }
    }

    public class NACRS_PostalCode_Functions : cFunctions
    {
        public NACRS_PostalCode_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_DefaultResidenceCode(module));
        }
    }

    public class NACRS_VisitMISCode_Functions : cFunctions
    {
        public NACRS_VisitMISCode_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Mixes the ambulatory care group rule with the module link and three intervention
            // defaults, the last of which are also reached from the registration-date and provider
            // groups.
            Include(new NACRS_SetAmbulatoryCareGroup(module));
            Include(new NACRS_SetModuleLink(module));
            Include(new NACRS_DefaultIntervStartDate(module));
            Include(new NACRS_DefaultInterventionProvider(module));
            Include(new NACRS_DefaultInterventionLocation(module));
        }
    }

    public class NACRS_ArrivalDate_Functions : cFunctions
    {
        public NACRS_ArrivalDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Has the same three members as the arrival-time group, so arrival date and arrival
            // time trigger the same calculations.
            Include(new NACRS_CalculateTriageArrivalDifference(module));
            Include(new NACRS_CalculatePhysAssessmentArrivalDifference(module));
            Include(new NACRS_CalculateNurseAssessmentArrivalDifference(module));
        }
    }

    public class NACRS_ArrivalTime_Functions : cFunctions
    {
        public NACRS_ArrivalTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculateTriageArrivalDifference(module));
            Include(new NACRS_CalculatePhysAssessmentArrivalDifference(module));
            Include(new NACRS_CalculateNurseAssessmentArrivalDifference(module));
        }
    }

    public class NACRS_TriageDate_Functions : cFunctions
    {
        public NACRS_TriageDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Has the same two members as the triage-time group.
            Include(new NACRS_CalculateTriageArrivalDifference(module));
            Include(new NACRS_CalculatePhysAssessmentTriageDifference(module));
        }
    }

    public class NACRS_TriageTime_Functions : cFunctions
    {
        public NACRS_TriageTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculateTriageArrivalDifference(module));
            Include(new NACRS_CalculatePhysAssessmentTriageDifference(module));
        }
    }

    public class NACRS_PhysicianInitialAssessmentDate_Functions : cFunctions
    {
        public NACRS_PhysicianInitialAssessmentDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Has the same members as the initial-assessment time group. Both recompute the
            // arrival and triage differences.
            Include(new NACRS_CalculatePhysAssessmentArrivalDifference(module));
            Include(new NACRS_CalculatePhysAssessmentTriageDifference(module));
        }
    }

    public class NACRS_PhysicianInitialAssessmentTime_Functions : cFunctions
    {
        public NACRS_PhysicianInitialAssessmentTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculatePhysAssessmentArrivalDifference(module));
            Include(new NACRS_CalculatePhysAssessmentTriageDifference(module));
        }
    }

    public class NACRS_NurseInitialAssessmentDate_Functions : cFunctions
    {
        public NACRS_NurseInitialAssessmentDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Holds only the nurse-assessment difference, as does the matching time group below.
            Include(new NACRS_CalculateNurseAssessmentArrivalDifference(module));
        }
    }

    public class NACRS_NurseInitialAssessmentTime_Functions : cFunctions
    {
        public NACRS_NurseInitialAssessmentTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculateNurseAssessmentArrivalDifference(module));
        }
    }

    public class NACRS_DecisionAdmitDate_Functions : cFunctions
    {
        public NACRS_DecisionAdmitDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // The decision-admit date and time groups each hold only the decision-admit
            // difference. The disposition groups also include it.
            Include(new NACRS_CalculateDecisionAdmitDispositionDifference(module));
        }
    }

    public class NACRS_DecisionAdmitTime_Functions : cFunctions
    {
        public NACRS_DecisionAdmitTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculateDecisionAdmitDispositionDifference(module));
        }
    }

    public class NACRS_TransferOverloadDate_Functions : cFunctions
    {
        public NACRS_TransferOverloadDate_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // The transfer-overload difference appears in both transfer-overload groups and in
            // both disposition groups.
            Include(new NACRS_CalculateTransOverloadDispositionDifference(module));
        }
    }

    public class NACRS_TransferOverloadTime_Functions : cFunctions
    {
        public NACRS_TransferOverloadTime_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            Include(new NACRS_CalculateTransOverloadDispositionDifference(module));
        }
    }

    public class NACRS_ProviderNumber_Functions : cFunctions
    {
        public NACRS_ProviderNumber_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // The provider number sets a default service and also a default intervention provider.
            // The intervention provider is also defaulted from the visit MIS-code group.
            Include(new NACRS_ProviderNumber_DefaultService(module));
            Include(new NACRS_DefaultInterventionProvider(module));
        }
    }

    public class NACRS_ProviderService_Functions : cFunctions
    {
        public NACRS_ProviderService_Functions(LORLANIX.ClassInterfaces.IModule module)
        {
            // Includes NACRS_SetProviderOccCount from above, so a change to the provider service
            // also refreshes the FK30605 count header.
            Include(new NACRS_ProviderService_DefaultType(module));
            Include(new NACRS_DefaultInterventionProviderService(module));
            Include(new NACRS_SetProviderOccCount(module));
        }
    }
}

// Supporting Documents
// PCS_8976 -- FK31203 -- Set 'Count' header of FK31203
// PCS_9138 -- FK30704 -- Add additional information to edit code
// PCS_9139 -- FK30806 -- Add additional information to edit code
// PCS_9836 -- FK31204 -- Set data fields
// PCS-10980 - Set 'Count' header for FK32624 control
// PCS_9804 -- FK32624 -- Set header count
// PCS-10182 - HCP program code counter
// PCS-10184 - HCP number based on Provider number
// PCS-10629 - Format the value entered in the Weight (Kilograms)
// PCS-10911 - ED Intervention Picklist Occurrence - Header Count
// PCS-10945 - ED Investigative/ Technological Intervention - Header Count
// PCS-10981 - EDVS Entry Occurrence
// PCS-10982 - EDVS Occurrence - Header Count
