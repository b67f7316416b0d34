using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// This function calculates and sets the Reproductive Care Flag.  The flag is set based on a number of 
    /// account/patient specific situations.  This function will be used for all datasets &amp; will be enhanced 
    /// based on future requirements. This function will be used by all datasets as it is part of the common 
    /// record element attributes.  Therefore, when customizing new datasets, it is necessary that you only 
    /// modify what is contained within the comments.
    /// This function replaces this Fastrak function: cRepro_Flag_Default#0
    /// This has been coded in C#.
    /// </summary>
    public class SDS_SetReproductiveCareFlag : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module 
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_SetReproductiveCareFlag(ClassInterfaces.IModule module)
            : base(module, "SDS_ReprodFlag")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// Determine the reproductive care flag for the account
        /// </summary>
        /// <param name="occurrenceNumber">Ignored.</param>
        public override void Execute(int occurrenceNumber)
        {
            //We no longer convert the $14 flag to 'OB' for Free Standing Birth Center.  
            //Neonatal cases are not admited to ERs nor are outpatients and MB excluded from GB so does not matter
            //EDIT - no longer convert 6 into 0 based on RFC screen for $14 
            Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "0";
            // The order of these checks sets precedence, and the first match wins: newborn, then
            // undelivered, delivered, lactating and therapeutic abortion, and stillborn last.
            // Reordering them changes the flag for cases that match more than one check.
            if (CheckNewbornNeonate())
            {
                Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "1";
            }
            else if (CheckObstetricsUndelivered())
            {
                Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "5";
            }
            else if (CheckObstetricsDelivered())
            {
                Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "3";
            }
            else if (CheckLactatingMom())
            {
                Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "2";
            }
            else if (CheckTherapeuticAbortion())
            {
                Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "4";
            }

            //Per CIHI spec, stillborn cases (H20305==S and H20306==S) must have $14 = 7.  This exception came in at one time
            //When SDS4 & later was under development, it had to be removed due to a callout that only mortality cases can have a $14 = 7.
            //The requirement has returned effective January 1, 2018 according to CIHI.
            else if (Module.ModuleElement.RecordElement.FiscalYear >= 2018
                && CheckStillbornCase())
            {
                Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.ReproductiveCare] = "7";
            }
        }
        /// <summary>
        /// Confirm if the patient received the therapeutic abortion.
        /// </summary>
        /// <returns></returns>
        private bool CheckTherapeuticAbortion()
        {
            List<ClassInterfaces.IFieldEdit> diagnoses = Module.Fields["FK21104"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> so = Module.Fields["FK21105"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> ops = Module.Fields["FK21309"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> crp = Module.Fields["FK21320"].FieldEdits();
            foreach (ClassInterfaces.IFieldEdit diag in diagnoses)
            {
                // The diagnosis type list (FK21105) is indexed by occurrence, so it must have an
                // entry for every diagnosis.
                string soVal = so[diag.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (diag.Left(3) == "O04")
                {
                    if (soVal.ToUpper() == "M" || soVal.ToUpper() == "1" || soVal.ToUpper() == "2"
                        || soVal.ToUpper() == "W" || soVal.ToUpper() == "X" || soVal.ToUpper() == "Y")
                    {
                        foreach (ClassInterfaces.IFieldEdit op in ops)
                        {
                            // Interventions whose FK21320 value is "Y" are skipped. Only an
                            // unmarked 5CA88 or 5CA89 intervention, alongside an O04 diagnosis of
                            // a listed type, makes this true.
                            if (crp[op.OccurrenceNumber - 1].ValidateValue.ToUpper() != "Y")
                            {
                                if (op.Left(5) == "5CA88" || op.Left(5) == "5CA89")
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Confirm if the patient came here with delivery
        /// </summary>
        /// <returns></returns>
        private bool CheckObstetricsDelivered()
        {
            List<ClassInterfaces.IFieldEdit> diagnoses = Module.Fields["FK21104"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> so = Module.Fields["FK21105"].FieldEdits();
            foreach (ClassInterfaces.IFieldEdit diag in diagnoses)
            {
                string soVal = so[diag.OccurrenceNumber - 1].ValidateValue.ToUpper();
                // The test is true for a Z37 diagnosis of type M, W, X or Y, or for any O code
                // whose sixth character is 1 or 2. SubString(5, 1) is read as zero-based.
                if (((diag.Left(3) == "Z37") && (soVal.ToUpper() == "M" || soVal.ToUpper() == "W"
                    || soVal.ToUpper() == "X" || soVal.ToUpper() == "Y")) || (diag.Left(1) == "O"
                    && (diag.SubString(5, 1) == "1" || diag.SubString(5, 1) == "2")))
                {
                    return true;
                }

            }
            return false;
        }
        /// <summary>
        /// Confirm if the patient is pregnant and undelivered.
        /// </summary>
        /// <returns></returns>
        private bool CheckObstetricsUndelivered()
        {
            // Only the first diagnosis is checked: an O code with sixth character 3, or a code
            // starting Z34 or Z35.
            if ((Module.Fields["FK21104"].FieldEdit(1).Left(1) == "O" && Module.Fields["FK21104"].FieldEdit(1).SubString(5, 1) == "3")
                || (Module.Fields["FK21104"].FieldEdit(1).Left(3) == "Z34"
                    || Module.Fields["FK21104"].FieldEdit(1).Left(3) == "Z35"))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Confirm if account is for newborn
        /// </summary>
        /// <returns></returns>
        private bool CheckNewbornNeonate()
        {
            // The test is true for admit category N. It is also true for a patient under 29 in age
            // units who is not category S and has a valid birth date (FK20109).
            if (Module.Fields["FK20306"].FieldEdit(1).ValidateValue.ToUpper() == "N"
                || (CommonMethods.ParseLong(Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.AgeYears]) < 29
                    && Module.Fields["FK20306"].FieldEdit(1).ValidateValue.ToUpper() != "S"
                    && (CommonMethods.IsDate(Module.Fields["FK20109"].FieldEdit(1).ValidateValue))))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Confirm if mom came with lactation and given counselling 
        /// </summary>
        /// <returns></returns>
        private bool CheckLactatingMom()
        {
            List<ClassInterfaces.IFieldEdit> diagnoses = Module.Fields["FK21104"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> so = Module.Fields["FK21105"].FieldEdits();
            foreach (ClassInterfaces.IFieldEdit diag in diagnoses)
            {
                string soVal = so[diag.OccurrenceNumber - 1].ValidateValue.ToUpper();
                if (diag.Left(4) == "Z390" || diag.Left(4) == "Z391")
                {
                    // Z390 and Z391 count only when the diagnosis type is M or 3.
                    if (soVal == "M" || soVal == "3")
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Confirm if account is obstetrics and kid born alive
        /// </summary>
        /// <returns></returns>
        private bool CheckObstetricsCaseMB()
        {
            //Not for GB
            if (Module.Fields["FK20602"].FieldEdit(1).ValidateValue == "3"
                && Module.Fields["FK20106"].FieldEdit(1).ValidateValue.ToUpper() == "F"
                && Module.ModuleElement.RecordElement[ClassInterfaces.eRecordSettingKey.Dataset] == "MB")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Confirm if stillborn account
        /// </summary>
        /// <returns></returns>
        private bool CheckStillbornCase()
        {
            // Per CIHI spec, stillborn cases (H20305==S and H20306==S) must have $14 = 7.
            if (Module.Fields["FK20305"].FieldEdit(1).ValidateValue.ToUpper() == "S"
                && Module.Fields["FK20306"].FieldEdit(1).ValidateValue.ToUpper() == "S")
            {
                return true;
            }
            return false;
        }
        #endregion // Methods
    }
}
