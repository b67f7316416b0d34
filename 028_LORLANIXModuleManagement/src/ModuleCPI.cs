/*
 * Implements the CPI record module on top of cModule, supplying its rule set and hooking the
 * framework's lifecycle calls for fill, new, edit, save, delete and purge. Most Pre and Post hooks
 * build a cOperationElement from their own checks, such as hospital link, lock-down date,
 * duplicate chart number or child records, and then import the base class's result into it.
 * Because of that order, a flag that the base also reports ends up with the base value. Fields are
 * read by key through the inherited Fields collection, mostly at occurrence 1 and the System
 * value. After a save, a Volumes record may be created through a second module taken from the core
 * controller.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;
using LORLANIX.EditsRules;

namespace LORLANIX.ModuleManagement
{
  // ModuleCPI Class

  internal class ModuleCPI : cModule
  {
    #region Constructors
    /// <summary>
    /// Hands a new CPI_RuleSetFactory to the base constructor, then marks field FK1016 as the
    /// module title field.
    /// </summary>
    internal ModuleCPI(long userID,
                       ICoreController coreController,
                       IModuleElement moduleElement,
                       IModuleDataAccess moduleDataAccess,
                       IModuleTrigger moduleTrigger,
                       IModuleGrouper moduleGrouper) :

      base(userID,
           coreController,
           moduleElement,
           moduleDataAccess,
           moduleTrigger,
           moduleGrouper,
           new CPI_RuleSetFactory())
    {
      // Reads this.Fields, so it depends on the base constructor having built the field set before
      // this line runs.
      this.Fields["FK1016"].FieldDetail.ModuleTitleField = 1;
    }
    #endregion Constructors

    #region Properties
    /// <summary>
    /// Each read returns a fresh cVerifyType with Idle for both arguments.
    /// </summary>
    public override IVerifyType VerifyType
    {
      get { return new cVerifyType(eVerifyType.Idle, eVerifyType.Idle); }
    }
    #endregion Properties

    #region Methods
    #region Override ICoreInterfaceModule
    /// <summary>
    /// After a record is loaded, locks the chart number field and reports whether the hospital link
    /// in FK1013, parsed to a long, is invalid for the current control detail.
    /// </summary>
    public override IOperationElement PostFill()
    {
      // Disable chart number entry
      this.Fields["FK1016"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;

      long hospitalLink = cCommonMethods.ParseLong(this.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]);

      cOperationElement operationElement = new cOperationElement
      { [eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(this.CoreController.CoreControlDetail, hospitalLink) };
      // Import runs after this module's own flag is set, so if base.PostFill also reports
      // InvalidHospitalLink, the base value replaces this one.
      operationElement.Import(base.PostFill());
      return operationElement;
    }

    /// <summary>
    /// Calls base.New first. Then, when the profile's AutoGenChartNumber element parses as true, it
    /// writes the next generated chart number into FK1016, so that number is set after anything
    /// base.New writes.
    /// </summary>
    public override void New()
    {
      base.New();
      // Fill Default Chart Number for profile       
      if (cCommonMethods.ParseBoolean(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.AutoGenChartNumber)))
      {
        this.Fields["FK1016"].FieldElements[1][eFieldValueKey.System] = cNewChartNumberDefault.Next();
      }
    }

    /// <summary>
    /// Seeds a new record with FK1003 set to "1" and FK1022 set to "0" as System strings, then
    /// returns base.PostNew with the same parent, link and encounter IDs.
    /// </summary>
    public override IOperationElement PostNew(long parentID, long linkID,long enctrID)
    {
      // Disable chart number entry
      this.Fields["FK1016"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
      this.Fields["FK1016"].FieldElements[1].FieldEnabled = eFieldEnabled.Enable;

      // Default the Number of New record to 1.
      this.Fields["FK1003"].FieldElements[1][eFieldValueKey.System] = 1.ToString();

      // Default the Number of Expert Letters record to 0.
      this.Fields["FK1022"].FieldElements[1][eFieldValueKey.System] = "0";

      return base.PostNew(parentID, linkID,enctrID);
    }

    /// <summary>
    /// Before editing, sets InvalidLockDownDate by checking this module against the profile's
    /// LockDownDate element, then imports the base PreEdit flags, which win for any key both
    /// report.
    /// </summary>
    public override IOperationElement PreEdit()
    {
      cOperationElement operationElement = new cOperationElement
      {
        [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute
        (CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this)
      };
      operationElement.Import(base.PreEdit());
      return operationElement;
    }
   
    /// <summary>
    /// An object initializer evaluates every entry, so the hospital-link check, the lock-down check
    /// and the duplicate query all run on every PreSave, even when an earlier one flags a problem.
    /// </summary>
    public override IOperationElement PreSave()
    {
      long hospitalLink = cCommonMethods.ParseLong(this.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]);

      cOperationElement operationElement = new cOperationElement
      {
        [eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(this.CoreController.CoreControlDetail, hospitalLink),
        [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
        [eOperationElement.WarnDuplicateRecord] =  CheckDuplicate()                                                                        
      };

      operationElement.Import(base.PreSave());
      return operationElement;
    
    }

    /// <summary>
    /// For a record in any state other than New, a change to FK1014 or FK1017 at occurrence 1 runs
    /// cUpdateChartValues before base.Save. New records skip that step.
    /// </summary>
    public override bool Save()
    {
      // update the ChartCreatedDate and ChartCreatedBy when chart number changed
      if(ModuleElement.RecordElement.RecordState != eRecordState.New)
      {
        if (this.Fields["FK1014"].FieldElements[1].IsUpdated || this.Fields["FK1017"].FieldElements[1].IsUpdated)
        {
           cUpdateChartValues.Execute(this);
        } 
      }
      return base.Save();
    }


    /// <summary>
    /// Locks the chart number field again after saving, returns the base PostSave flags unchanged,
    /// and runs two follow-up actions that set no flags.
    /// </summary>
    public override IOperationElement PostSave()
    {
      // Disable chart number entry
      this.Fields["FK1016"].FieldElements[1].FieldEnabled = eFieldEnabled.Disable;
      cOperationElement operationElement = new cOperationElement();
      operationElement.Import(base.PostSave());
      // Retrieve last MRN by volume
      if (CoreController.CoreControlDetail.Profile.ProfileCDKey[eModuleID.ChartLocator] == eCDKeyPermission.FULL)
      {
        // cCheckVolume receives the record key, the region link (FK1012) and the hospital link
        // (FK1013). A result of 0 leads to one Volumes record being created for this record.
        if (cCheckVolume.Execute(ModuleDataAccess.RecordKey, cCommonMethods.ParseLong(Fields["FK1012"].FieldElements[1][eFieldValueKey.System]),
                                                             cCommonMethods.ParseLong(Fields["FK1013"].FieldElements[1][eFieldValueKey.System])) == 0)
        {
          // A separate Volumes module goes through PreNew, New, PostNew, Verify, Save and Close,
          // with this record's key as its parent, and is then closed through the controller.
          IModule tempModule = CoreController.GetModule(eModuleOwner.System, eModuleID.Volumes);
          tempModule.PreNew();
          tempModule.New();
          tempModule.PostNew(ModuleDataAccess.RecordKey,0,0);
          // The three volume fields are written after PostNew and before the full Verify, so the
          // verification and the save both see these values.
          tempModule.Fields["FK2040108"].FieldElements[1][eFieldValueKey.System] = "  000001";
          tempModule.Fields["FK2040110"].FieldElements[1][eFieldValueKey.System] = cCommonMethods.GetDateFormatWithBackSlash(DateTime.Now);
          tempModule.Fields["FK2040111"].FieldElements[1][eFieldValueKey.System] = "2099/03/31";
          tempModule.Verify(eVerifyLevel.Full, eEditLibrary.System);
          tempModule.Save();
          tempModule.Close();
          CoreController.CloseModule(tempModule);
        }
      }
      // This tests FK1027's Original value, not its System value. When that value is non-empty,
      // cUpdateOtherSysMRN_CCRS runs after the save.
      if(Fields["FK1027"].FieldElements[1][eFieldValueKey.Original].Length > 0)
      {
        cUpdateOtherSysMRN_CCRS.Execute(this);
      }
      return operationElement;
    }

    /// <summary>
    /// Gathers the delete checks: hospital link, lock-down date, and InvalidChildRecord, which is
    /// true when at least one child row exists for this record key.
    /// </summary>
    public override IOperationElement PreDelete()
    {
      long recordHospitalLink =cCommonMethods.ParseLong(this.Fields["FK1013"].FieldElements[1][eFieldValueKey.System]);
      cOperationElement operationElement = new cOperationElement
      {
        [eOperationElement.InvalidHospitalLink] = cCheckInvalidHospitalLink.Execute(this.CoreController.CoreControlDetail, recordHospitalLink),
        [eOperationElement.InvalidLockDownDate] = cCheckInvalidLockDownDate.Execute(CoreController.CoreControlDetail.Profile.GetProfileElement(ModuleElement.RecordProfileLinks.ProfileElementLinks, eProfileElement.LockDownDate), this),
        [eOperationElement.InvalidChildRecord] = CheckChildRecords()
      };
      operationElement.Import(base.PreDelete());
      return operationElement;
    }

    /// <summary>
    /// Purges through cPurgeCPI using the current record key. base.Purge is not called.
    /// </summary>
    public override void Purge()
    {
      cPurgeCPI.Execute(ModuleDataAccess.RecordKey);
    }

    /// <summary>
    /// SaveChartDefaultValue, SetComplete and SetFileCorrection are overridden with empty bodies,
    /// so calling any of them on this module has no effect.
    /// </summary>
    public override void SaveChartDefaultValue() 
    { 

    }
    public override void SetComplete() 
    {

    }
    public override void SetFileCorrection()
    {

    }
    #endregion Override ICoreInterfaceModule

    #region Override cModule
    /// <summary>
    /// Stamps SearchDate with the current local time, then refreshes the occurrence count fields.
    /// </summary>
    protected override void SetRecordElementsFill()
    {
      ModuleElement.RecordElement.SearchDate = DateTime.Now;
      SetMultiOccurrenceCounts();
    }
    #endregion Override cModule

    #region Supporting Routines
    /// <summary>
    /// Each count field receives the Count of FieldEdits() on its paired field as a decimal string.
    /// For example, three diagnosis entries in FK1602 give FK1617 the value "3", and none give "0".
    /// </summary>
    private void SetMultiOccurrenceCounts()
    {
      //FK1502 Entered Medical Specialty Occurrences
      Fields["FK1515"].FieldElements[1][eFieldValueKey.System] = Fields["FK1502"].FieldEdits().Count.ToString();
      //FK1702 Entered Surgical Specialty Occurrences
      Fields["FK1709"].FieldElements[1][eFieldValueKey.System] = Fields["FK1702"].FieldEdits().Count.ToString();
      //FK2002 Dementia Types Occurrences
      Fields["FK2007"].FieldElements[1][eFieldValueKey.System] = Fields["FK2002"].FieldEdits().Count.ToString();
      //FK2202 Dementia Characteristic Occurrences
      Fields["FK2207"].FieldElements[1][eFieldValueKey.System] = Fields["FK2202"].FieldEdits().Count.ToString();
      //FK1802 ADR Class Occurrences
      Fields["FK1804"].FieldElements[1][eFieldValueKey.System] = Fields["FK1802"].FieldEdits().Count.ToString();
      //FK1902 Adverse Reaction to Vaccine Occurrences
      Fields["FK1905"].FieldElements[1][eFieldValueKey.System] = Fields["FK1902"].FieldEdits().Count.ToString();
      //FK1602  Diagnosis Occurrences
      Fields["FK1617"].FieldElements[1][eFieldValueKey.System] = Fields["FK1602"].FieldEdits().Count.ToString();
      //FK2102 MH Key Words Occurrences
      Fields["FK2109"].FieldElements[1][eFieldValueKey.System] = Fields["FK2102"].FieldEdits().Count.ToString();

      //FK2302 MH Other Axes Occurrences
      Fields["FK2311"].FieldElements[1][eFieldValueKey.System] = Fields["FK2302"].FieldEdits().Count.ToString();

      //FK2402 Adverse Experiences During Pregnancy Occurrences
      Fields["FK2409"].FieldElements[1][eFieldValueKey.System] = Fields["FK2402"].FieldEdits().Count.ToString();

      //FK2502 Specialty Category Occurrences
      Fields["FK2505"].FieldElements[1][eFieldValueKey.System] = Fields["FK2502"].FieldEdits().Count.ToString();

    }

    /// <summary>
    /// Returns true when cCheckChildRecord finds any VH_Record row whose PatientID equals this
    /// record's key.
    /// </summary>
    private bool CheckChildRecords()
    {
      return cCheckChildRecord.Execute(ModuleDataAccess.RecordKey);
    }

    /// <summary>
    /// Builds a parameterised ad hoc query for another CPI_Record row with the same chart number in
    /// a matching region and hospital. The result from cCheckRecordDuplicate becomes the
    /// WarnDuplicateRecord flag in PreSave.
    /// </summary>
    private bool CheckDuplicate()
    {
      cCommand cmdCheckDuplicate = new cCommand(eCommandType.TextAdHocQuery, "", "");
      StringBuilder strQuery = new StringBuilder();

      strQuery.Append(" select RecordID from CPI_Record with (nolock) ");
      // Excluding the record's own key stops a saved record from matching itself. When the key is
      // 0, only a row with RecordID 0 is excluded.
      strQuery.Append(" where RecordID <> @recordKey ");
      // Stored rows with a null RegionID or HospitalID match any region or hospital. For example,
      // an existing chart number with no hospital collides with the same number entered under any
      // hospital.
      strQuery.Append(" and (RegionID is null or RegionID = @regionalLink) ");
      strQuery.Append(" and (HospitalID is null or HospitalID = @hospitalLink) ");
      strQuery.Append(" and ChartNumber = @chartNumber ");

      cmdCheckDuplicate.CommandText = strQuery.ToString();
      // The record key is bound as Int64, region and hospital as Int32, and the chart number as a
      // string of up to 50 characters.
      cmdCheckDuplicate.Parameters.Include(new cParameter("@recordKey", DbType.Int64, 0, cCommonMethods.IsNullDefaultZero(ModuleDataAccess.RecordKey.ToString())));
      cmdCheckDuplicate.Parameters.Include(new cParameter("@regionalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(this.Fields["FK1012"].FieldElements[1][eFieldValueKey.System])));
      cmdCheckDuplicate.Parameters.Include(new cParameter("@hospitalLink", DbType.Int32, 0, cCommonMethods.IsNullDefaultZero(this.Fields["FK1013"].FieldElements[1][eFieldValueKey.System])));
      cmdCheckDuplicate.Parameters.Include(new cParameter("@chartNumber", DbType.String, 50, this.Fields["FK1016"].FieldElements[1][eFieldValueKey.System]));

      return cCheckRecordDuplicate.Execute(cmdCheckDuplicate);
    }

    #endregion Supporting Routines
    #endregion Methods
  }
}
