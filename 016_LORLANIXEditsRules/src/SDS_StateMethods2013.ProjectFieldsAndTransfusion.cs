/*
 * Sets the state of the repeated project data fields 22 to 24 and of the blood unit fields. Each
 * method returns or records an IStateResult that says whether the field is enabled, whether it
 * carries an error status, and whether a trailing flag is set. In this file that flag is set only
 * on disabled fields. The project-field overrides take one occurrence, or every occurrence when
 * given zero, from parallel lists. They pass it to a private check that starts from the base
 * CheckProjectDataField result and may then override it. Blood component fields delegate to the
 * base CheckBloodFields with their own result code, and each component's typed, units and
 * crossmatch fields are enabled only while that component holds "Y".
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    public partial class SDS_StateMethods2013 : SDS_StateMethodsBase
    {
        /// <summary>
        /// Occurrence numbers are 1-based. A positive number checks only that occurrence, read from
        /// index occurrenceNumber - 1 of every list. Zero checks every entry of projectNumbers, and
        /// a negative number adds nothing to stateResults. All ten lists are read as parallel, so
        /// each must hold an entry at every index used, or List indexing throws.
        /// </summary>
        public override void SDS_ProjectDataField22(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) // Civie Fields - Project Data field #22
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckSDS_ProjectDataField22(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit field in projectNumbers)
                    stateResults.Include(CheckSDS_ProjectDataField22(field.OccurrenceNumber, instutionType, institutionNumber, field, projectDataField14s[field.OccurrenceNumber - 1], projectDataField15s[field.OccurrenceNumber - 1], projectDataField16s[field.OccurrenceNumber - 1], projectDataField17s[field.OccurrenceNumber - 1], projectDataField21s[field.OccurrenceNumber - 1], projectDataField22s[field.OccurrenceNumber - 1], projectDataField23s[field.OccurrenceNumber - 1], projectDataField24s[field.OccurrenceNumber - 1]));
        }
        /// <summary>
        /// Runs in a fixed order: the base check first, then the error rule, then the project 150
        /// clearing rule, which is tried only when the error rule does not fire.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField22(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // The base result for field 22, keyed by the project number's SystemValueAsInt, is
            // returned as it is unless one of the two rules below applies.
            IStateResult ret = CheckProjectDataField(projectDataField22, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Because && binds tighter than ||, this reads as two alternatives. The first is a
            // base status other than None together with project "150" and field 16 equal to "1",
            // "2" or "3". The second is project "100", institution type "1", a Left(1) of "5" on
            // the institution number, and any of fields 14 to 24 non-empty. The second group alone
            // sets the error, even when the base check returned None. Example: project "100", type
            // "1", Left(1) "5" and field 21 = "A" gives CIHIError.
            if (ret.FieldStatus != ClassInterfaces.eFieldStatus.None && (projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) || (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // The error branch always leaves the field enabled, even if the base check had
                // disabled it.
                ret.FieldStatus = ClassInterfaces.eFieldStatus.CIHIError;
                ret.FieldEnabled = ClassInterfaces.eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Reached only when the error rule did not fire. For project "150" with an empty
                // field 16, the status becomes None, the field is disabled and ClearValue is set,
                // whatever the base check returned. With project "150" and field 16 = "4", neither
                // rule applies and the base result stands.
                ret.FieldStatus = ClassInterfaces.eFieldStatus.None;
                ret.FieldEnabled = ClassInterfaces.eFieldEnabled.Disable;
                ret.ClearValue = true;
            }

            return ret;
        }

        /// <summary>
        /// Same dispatch as the field 22 override, routed to the field 23 check, with the same
        /// 1-based indexing and zero meaning every occurrence.
        /// </summary>
        public override void SDS_ProjectDataField23(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) //Civie Fields - Project Data field #23
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckSDS_ProjectDataField23(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit field in projectNumbers)
                    stateResults.Include(CheckSDS_ProjectDataField23(field.OccurrenceNumber, instutionType, institutionNumber, field, projectDataField14s[field.OccurrenceNumber - 1], projectDataField15s[field.OccurrenceNumber - 1], projectDataField16s[field.OccurrenceNumber - 1], projectDataField17s[field.OccurrenceNumber - 1], projectDataField21s[field.OccurrenceNumber - 1], projectDataField22s[field.OccurrenceNumber - 1], projectDataField23s[field.OccurrenceNumber - 1], projectDataField24s[field.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Applies the same two rules as the field 22 check but starts from the base result for
        /// field 23. The non-empty test still covers all of fields 14 to 24, so a value in field 22
        /// or 24 alone can raise the error here.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField23(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            // Only this base call differs from the field 22 check: it is given field 23.
            IStateResult ret = CheckProjectDataField(projectDataField23, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Same precedence as the field 22 rule: the project "100" group is enough by itself to
            // set CIHIError.
            if (ret.FieldStatus != ClassInterfaces.eFieldStatus.None && (projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) || (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // As with field 22, the error keeps field 23 enabled regardless of the base
                // result.
                ret.FieldStatus = ClassInterfaces.eFieldStatus.CIHIError;
                ret.FieldEnabled = ClassInterfaces.eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Project "150" with no field 16 value clears and disables field 23, overriding
                // whatever the base check set.
                ret.FieldStatus = ClassInterfaces.eFieldStatus.None;
                ret.FieldEnabled = ClassInterfaces.eFieldEnabled.Disable;
                ret.ClearValue = true;
            }

            return ret;
        }

        /// <summary>
        /// Same dispatch again, routed to the field 24 check. A positive occurrence reads one index
        /// of each list, and zero walks projectNumbers.
        /// </summary>
        public override void SDS_ProjectDataField24(IStateResults stateResults, int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, List<IFieldEdit> projectNumbers, List<IFieldEdit> projectDataField14s, List<IFieldEdit> projectDataField15s, List<IFieldEdit> projectDataField16s, List<IFieldEdit> projectDataField17s, List<IFieldEdit> projectDataField21s, List<IFieldEdit> projectDataField22s, List<IFieldEdit> projectDataField23s, List<IFieldEdit> projectDataField24s) //Civie Fields - Project Data field #24
        {
            if (occurrenceNumber > 0)
                stateResults.Include(CheckSDS_ProjectDataField24(occurrenceNumber, instutionType, institutionNumber, projectNumbers[occurrenceNumber - 1], projectDataField14s[occurrenceNumber - 1], projectDataField15s[occurrenceNumber - 1], projectDataField16s[occurrenceNumber - 1], projectDataField17s[occurrenceNumber - 1], projectDataField21s[occurrenceNumber - 1], projectDataField22s[occurrenceNumber - 1], projectDataField23s[occurrenceNumber - 1], projectDataField24s[occurrenceNumber - 1]));
            else if (occurrenceNumber == 0)
                foreach (IFieldEdit field in projectNumbers)
                    stateResults.Include(CheckSDS_ProjectDataField24(field.OccurrenceNumber, instutionType, institutionNumber, field, projectDataField14s[field.OccurrenceNumber - 1], projectDataField15s[field.OccurrenceNumber - 1], projectDataField16s[field.OccurrenceNumber - 1], projectDataField17s[field.OccurrenceNumber - 1], projectDataField21s[field.OccurrenceNumber - 1], projectDataField22s[field.OccurrenceNumber - 1], projectDataField23s[field.OccurrenceNumber - 1], projectDataField24s[field.OccurrenceNumber - 1]));
        }

        /// <summary>
        /// Mirrors the field 22 and 23 checks, starting from the base result for field 24.
        /// </summary>
        private IStateResult CheckSDS_ProjectDataField24(int occurrenceNumber, string instutionType, IFieldEdit institutionNumber, IFieldEdit projectNumber, IFieldEdit projectDataField14, IFieldEdit projectDataField15, IFieldEdit projectDataField16, IFieldEdit projectDataField17, IFieldEdit projectDataField21, IFieldEdit projectDataField22, IFieldEdit projectDataField23, IFieldEdit projectDataField24)
        {
            IStateResult ret = CheckProjectDataField(projectDataField24, occurrenceNumber, projectNumber.SystemValueAsInt);

            // Precedence as above, so for project "150" with field 16 = "2" the error appears only
            // if the base status was not None.
            if (ret.FieldStatus != ClassInterfaces.eFieldStatus.None && (projectNumber.ValidateValue == "150" && (projectDataField16.ValidateValue == "1" || projectDataField16.ValidateValue == "2" || projectDataField16.ValidateValue == "3")) || (projectNumber.ValidateValue == "100" && institutionNumber.Left(1) == "5" && instutionType == "1" && (projectDataField14.ValidateValue.Length > 0 || projectDataField15.ValidateValue.Length > 0 || projectDataField16.ValidateValue.Length > 0 || projectDataField17.ValidateValue.Length > 0 || projectDataField21.ValidateValue.Length > 0 || projectDataField22.ValidateValue.Length > 0 || projectDataField23.ValidateValue.Length > 0 || projectDataField24.ValidateValue.Length > 0)))
            {
                // Error case: status CIHIError and the field forced to enabled.
                ret.FieldStatus = ClassInterfaces.eFieldStatus.CIHIError;
                ret.FieldEnabled = ClassInterfaces.eFieldEnabled.Enable;
            }
            else if (projectNumber.ValidateValue == "150" && projectDataField16.ValidateValue.Length == 0)
            {
                // Clearing case for project "150" with an empty field 16: status reset, field
                // disabled, value cleared.
                ret.FieldStatus = ClassInterfaces.eFieldStatus.None;
                ret.FieldEnabled = ClassInterfaces.eFieldEnabled.Disable;
                ret.ClearValue = true;
            }

            return ret;
        }

        /// <summary>
        /// Both branches return code FK21802 with the field enabled; only the status differs,
        /// CIHIError or None.
        /// </summary>
        public override IStateResult SDS_TransfusionIndicator(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory) // Blood Units fields - Transfusion Indicator
        {
            // Each of the two ||-joined groups requires an admit category that is neither "S" nor
            // "R" after ToUpper, so "s" and "r" also avoid the error. The first group needs
            // institution type "1" and a Left(1) other than "4" and "9". The second needs Left(1)
            // to be "3" or "6", for any institution type. Example: Left(1) "6", type "2", admit
            // "U" gives CIHIError, while Left(1) "4", type "1", admit "U" gives None.
            if (institutionNumber.Left(1) != "4" && institutionNumber.Left(1) != "9" && institutionType == "1" && admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R" || ((institutionNumber.Left(1) == "3" || institutionNumber.Left(1) == "6") && (admitCategory.ValidateValue.ToUpper() != "S" && admitCategory.ValidateValue.ToUpper() != "R")))
                return new cStateResult("FK21802", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.CIHIError, false);
            else
                return new cStateResult("FK21802", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
        }

        /// <summary>
        /// Delegates to the base CheckBloodFields with code FK21803, passing the institution
        /// details and the full set of blood fields. The platelets, plasma, albumin and other-blood
        /// overrides pass the same arguments in the same order, changing only the code.
        /// </summary>
        public override IStateResult SDS_RedBloodCell(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) // Blood Units fields - Red Blood Cell
        {
            return this.CheckBloodFields("FK21803", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Enabled with status None only when the red cell value is "Y" after ToUpper, so "y"
        /// counts too. Any other value, empty included, gives a disabled result with the trailing
        /// flag true.
        /// </summary>
        public override IStateResult SDS_RedCellTyped(IFieldEdit redCell) // Blood Units fields - Red Blood Cell typed
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21804", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21804", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Same "Y" rule as the typed field, under code FK21805, so red cell units follow the red
        /// cell answer.
        /// </summary>
        public override IStateResult SDS_RedCellUnits(IFieldEdit redCell) // Blood Units fields - Red Blood Cell units
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21805", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21805", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Crossmatch follows the same rule under FK21806; status is None in both branches, so this
        /// field never reports an error itself.
        /// </summary>
        public override IStateResult SDS_RedCellXMatch(IFieldEdit redCell) // Blood Units fields - Red Blood Cell crossmatch
        {
            if (redCell.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21806", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21806", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Component check for platelets, code FK21807. The argument order must match the other
        /// component overrides, since CheckBloodFields receives them by position.
        /// </summary>
        public override IStateResult SDS_Platelets(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) // Blood Units fields - Platelets
        {
            return this.CheckBloodFields("FK21807", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Platelets typed is enabled only for a "Y" platelets value. Otherwise it is disabled with
        /// the trailing flag set.
        /// </summary>
        public override IStateResult SDS_PlateletsTyped(IFieldEdit platelets) // Blood Units fields - Platelets typed
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21808", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21808", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Platelets units, code FK21809, uses the identical "Y" test on the platelets field.
        /// </summary>
        public override IStateResult SDS_PlateletsUnits(IFieldEdit platelets) // Blood Units fields - Platelets units
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21809", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21809", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Platelets crossmatch, code FK21810, uses the same test, and the status stays None either
        /// way.
        /// </summary>
        public override IStateResult SDS_PlateletsXMatch(IFieldEdit platelets) // Blood Units fields - Platelets crossmatched
        {
            if (platelets.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21810", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21810", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Component check for plasma, code FK21811, delegated with the full blood field set.
        /// </summary>
        public override IStateResult SDS_Plasma(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) // Blood Units fields - Plasma
        {
            return this.CheckBloodFields("FK21811", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Plasma typed is enabled only while plasma is "Y" in any case, and disabled with the flag
        /// set otherwise.
        /// </summary>
        public override IStateResult SDS_PlasmaTyped(IFieldEdit plasma) // Blood Units fields - Plasma typed
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21812", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21812", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Plasma units, code FK21813, follows the same plasma "Y" test.
        /// </summary>
        public override IStateResult SDS_PlasmaUnits(IFieldEdit plasma) // Blood Units fields - Plasma units
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21813", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21813", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Plasma crossmatch, code FK21814, follows the same plasma "Y" test.
        /// </summary>
        public override IStateResult SDS_PlasmaXMatch(IFieldEdit plasma) // Blood Units fields - Plasma crossmatched
        {
            if (plasma.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21814", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21814", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Component check for albumin, code FK21815, delegated the same way as the other
        /// components.
        /// </summary>
        public override IStateResult SDS_Albumin(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) // Blood Units fields - Albumin
        {
            return this.CheckBloodFields("FK21815", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Albumin typed is enabled only for an albumin value of "Y" or "y"; an empty albumin value
        /// disables it.
        /// </summary>
        public override IStateResult SDS_AlbuminTyped(IFieldEdit albumin) // Blood Units fields - Albumin typed
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21816", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21816", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Albumin units, code FK21817, uses the same albumin "Y" test.
        /// </summary>
        public override IStateResult SDS_AlbuminUnits(IFieldEdit albumin) // Blood Units fields - Albumin units
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21817", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21817", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Albumin crossmatch, code FK21818, uses the same albumin "Y" test with status None.
        /// </summary>
        public override IStateResult SDS_AlbuminXMatch(IFieldEdit albumin) // Blood Units fields - Albumin crossmatched
        {
            if (albumin.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21818", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21818", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Component check for other blood products, code FK21819, delegated with the full blood
        /// field set.
        /// </summary>
        public override IStateResult SDS_OtherBlood(string institutionType, IFieldEdit institutionNumber, IFieldEdit admitCategory, IFieldEdit transfusionIndicator, IFieldEdit redCell, IFieldEdit platelets, IFieldEdit plasma, IFieldEdit albumin, IFieldEdit otherBlood, IFieldEdit cryoprecipitatePlasma, IFieldEdit cryosupernatantPlasma, IFieldEdit iVIG_SCIG, IFieldEdit pCC, IFieldEdit fEIBA, IFieldEdit antithrombinIII, IFieldEdit fibrinogen, IFieldEdit c1Inhibitor, IFieldEdit proteinC_OtherFactors) // Blood Units fields - Other
        {
            return this.CheckBloodFields("FK21819", institutionType, institutionNumber, admitCategory, transfusionIndicator, redCell, platelets, plasma, albumin, otherBlood, cryoprecipitatePlasma, cryosupernatantPlasma, iVIG_SCIG, pCC, fEIBA, antithrombinIII, fibrinogen, c1Inhibitor, proteinC_OtherFactors);
        }

        /// <summary>
        /// Other typed is enabled only while the other-blood value is "Y" after ToUpper.
        /// </summary>
        public override IStateResult SDS_OtherBloodTyped(IFieldEdit otherBlood) // Blood Units fields - Other typed
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21820", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21820", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Other units, code FK21821, uses the same other-blood "Y" test.
        /// </summary>
        public override IStateResult SDS_OtherBloodUnits(IFieldEdit otherBlood) // Blood Units fields - Other units
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21821", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21821", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }

        /// <summary>
        /// Other crossmatch, code FK21822, is the last of the three dependent fields. Like the
        /// rest, it is disabled with the flag set whenever its component is not "Y".
        /// </summary>
        public override IStateResult SDS_OtherBloodXMatch(IFieldEdit otherBlood) // Blood Units fields - Other crossmatched
        {
            if (otherBlood.ValidateValue.ToUpper() == "Y")
                return new cStateResult("FK21822", 1, ClassInterfaces.eFieldEnabled.Enable, ClassInterfaces.eFieldStatus.None, false);
            else
                return new cStateResult("FK21822", 1, ClassInterfaces.eFieldEnabled.Disable, ClassInterfaces.eFieldStatus.None, true);
        }
    }
}
