/*
 * Builds and runs parameterized SQL queries that return a patient's visit-history records as a
 * DataSet, in a compact grid form and a fuller form. Each Execute rejects a non-positive patient
 * ID and then runs the statement from Command. Command keeps the select list and the from/join
 * clause in two separate builders, so ProcessField can add both a column and the join that column
 * needs for each user-selected field. The two builders are joined only after every field has been
 * processed. The where clause drops profile and deleted records, binds the patient ID as a
 * parameter and appends any region/hospital link conditions from cGetLinksSQL, and the rows come
 * back newest visit first.
 */
using System;
using System.Data;
using System.Text;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;
using LORLANIX.DataAccess;

namespace LORLANIX.WinRecs
{
  //========================================================================
  internal static class cGetVisitHistory
  {
    #region Business Logic - Public Methods

    //----------------------------------------------------------------------
    public static DataSet Execute(ICoreController coreController, long patientID)
    {
      // A patient ID of zero or below returns null without touching the database, so callers must
      // handle a null DataSet as well as an empty one.
      if (patientID <= 0)
        return null;

      // Command reads the current field selections and profile settings on each call, so the SQL
      // reflects them as they stand at the moment of the call.
      return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, patientID));
    }

    #endregion Business Logic - Public Methods

    #region Business Logic - Private Methods

    //----------------------------------------------------------------------
    private static ICommand Command(ICoreController coreController, long patientID)
    {
      // The command starts with empty text, which is set only once the whole statement has been
      // assembled below.
      ICommand command = new cCommand(eCommandType.ParameterizedQuery, "", "");

      // selectStatement holds the column list and later the whole statement. Keeping it apart from
      // the joins lets each field add its column here while its join goes to the other builder.
      StringBuilder selectStatement = new StringBuilder();
      // baseStatement collects the from clause and every join. It is appended after all columns,
      // so joins requested by fields still land between the column list and the where clause.
      StringBuilder baseStatement   = new StringBuilder();      
      
      // select
      selectStatement.Append(" select "); 
      // [IsV] is always returned, read through the l1 join below on s.IsValid, whether or not the
      // user also picked the Valid column.
      selectStatement.Append(" r.RecordID, r.AppID, l1.UserCode as [IsV] "); 

      // from      
      baseStatement.Append(" from VH_Record r with(nolock) "); 
      // Status, visit and demographic rows are left joined, so a record lacking any of them still
      // appears, with nulls in those columns. The v alias must stay, because the order by uses it
      // even when no visit field is chosen.
      baseStatement.Append(" left join VH_Status s with(nolock) on r.RecordID = s.RecordID "); 
      baseStatement.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID "); 
      baseStatement.Append(" left join VH_Demographic d with(nolock) on r.RecordID = d.RecordID "); 

      // Alias l1 is taken here. The aliases added in ProcessField start at l2, so a new case there
      // must not reuse l1 or any alias already in the switch.
      baseStatement.Append(" left join LU_LookUps l1 with(nolock) on l1.RecordID = s.IsValid "); 

      // fields based on user selections
      foreach (IVisitHistoryField fld in coreController.CoreControlDetail.VisitHistoryFields.GetEnumeratorSort())
      {
        // Fields are visited in the order GetEnumeratorSort gives, and each appends its column in
        // turn, so the grid's column order follows that enumeration.
        ProcessField(coreController, selectStatement, baseStatement, fld);
      }
      
      // This step must come after the loop; otherwise joins added by fields would be missing from
      // the from clause.
      selectStatement.Append(baseStatement.ToString()); 

      // where clause
      selectStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and (r.IsDelete is null or r.IsDelete = 0) "); 		
      // Null is kept explicitly here and in the line above, because a comparison such as <> with
      // null is not true in SQL and would drop those rows. Assessment types 9004 and 9005 are
      // excluded.
      selectStatement.Append(" and (r.AssessmentType is null or (r.AssessmentType <> 9004 and r.AssessmentType <> 9005)) ");
      // The patient ID is bound through @pID rather than written into the SQL text.
      selectStatement.Append(" and r.PatientID = @pID ");                  
      
      // When the ShowLiteRecords profile element parses as true, rows whose AppLink is 7046 are
      // dropped. A null AppLink also fails the <> test, so those rows are dropped too in that
      // case.
      if (cCommonMethods.ParseBoolean(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.ShowLiteRecords)))
        selectStatement.Append(" and r.AppLink <> 7046 ");
      
      // there also might be links based on region and hospital links      
      string links = cGetLinksSQL.Execute("r", command, coreController.CoreControlDetail.User.UserRegionProfileLinks, coreController.CoreControlDetail.User.UserHospitalProfileLinks);     
      // An empty string means no link restriction. The and is added only when a condition exists,
      // since a bare trailing and would make the where clause invalid.
      if (links.Length > 0)
      {
        selectStatement.Append(" and ");            
        selectStatement.Append(links);
      }

      // order by
      selectStatement.Append(" order by v.VisitDate desc, (case isnull(v.VisitTime, '') when '' then '23:59' else v.VisitTime end) desc, "
                                   + "v.AdmitDate desc, v.DischargeDate desc, r.HospitalID ");

      // The ordering above puts the latest VisitDate first. A blank or null VisitTime counts as
      // '23:59', so within one date an untimed visit sorts ahead of timed ones. AdmitDate,
      // DischargeDate and then ascending HospitalID break the remaining ties.
      command.CommandText = selectStatement.ToString();

      // The ID is passed in its string form with a declared type of Int32, input only.
      command.Parameters.Include(new cParameter("@pID", ParameterDirection.Input, DbType.Int32, 0, patientID.ToString()));

      return command;
    }   

    //----------------------------------------------------------------------
    private static void ProcessField(ICoreController coreController, StringBuilder s, StringBuilder f, IVisitHistoryField fld)
    {
      // A SortOrder of 0 marks a field the user has not selected; it adds neither a column nor a
      // join.
      if (fld.SortOrder == 0)
        return;

      // The date format is worked out for every selected field, but only the three date cases use
      // it, placing it verbatim into the SQL text.
      string format = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));

      // A key not listed here adds nothing. Each column text starts with a comma because the
      // select list already holds fixed columns, and each lookup join has its own alias so joins
      // from different keys do not clash.
      switch (fld.FieldKey)
      {
        case "R_RegID":
          s.Append(",l2.UserCode as [Regn]");
          f.Append(" left join REGN_LookUp l2 with(nolock) on l2.RecordID = r.RegionID ");
          break;
        case "R_HospID":
          s.Append(",l3.UserCode as [Hosp]");
          f.Append(" left join HOSP_LookUp l3 with(nolock) on l3.RecordID = r.HospitalID ");
          break;

        case "R_AppLink":
          // Type is the AppLink code, suffixed with the discharge assessment type when one is
          // present, else with the discharge tracking type. For example, codes 'A', '' and 'T'
          // give 'A-T'; with both suffix codes empty, the result is just 'A'.
          s.Append((",case ")); 
          s.Append(("when len(isnull(ldt.UserCode, '')) > 0 then l4.UserCode + '-' + ldt.UserCode ")); 
          s.Append(("when len(isnull(ltt.UserCode, '')) > 0 then l4.UserCode + '-' + ltt.UserCode ")); 
          s.Append(("else l4.UserCode end as [Type] "));

          // ia is joined only so that ldt and ltt can reach its DischAssessType and DischTrackType
          // columns.
          f.Append(" left join IRRS_SecA ia with(nolock) on r.RecordID = ia.RecordID ");
          f.Append(" left join LU_LookUps l4 with(nolock) on l4.RecordID = r.AppLink ");
          f.Append(" left join LU_LookUps ldt with(nolock) on ldt.RecordID = ia.[DischAssessType] ");
          f.Append(" left join LU_LookUps ltt with(nolock) on ltt.RecordID = ia.[DischTrackType] ");          
          break;

        case "V_InstNum":
          s.Append(",l5.UserCode as [Inst]");
          f.Append(" left join INST_LookUp l5 with(nolock) on l5.RecordID = v.InstitutionNumber ");
          break;
        case "R_HospAcc":
          s.Append(",r.HospitalAccountRecord as [Hosp Acc]");
          break;
        case "R_UniEpID":
          s.Append(",r.UniversalEpisodeIdentifier as [Uni Ep]");
          break;
        case "R_VolID":
          s.Append(",l6.VolumeNumber as [Vol]");
          f.Append(" left join VOL_Record l6 with(nolock) on l6.RecordID = r.VolumeID ");
          break;
        case "V_VisitD":
          // String.Format places the profile's date format as the second argument of
          // dbo.ConvertToDateString; the column name stays fixed.
          s.Append((String.Format(",dbo.ConvertToDateString(v.VisitDate, {0}) as [Visit Date]", format)));
          break;
        case "V_VisitT":
          s.Append(",v.VisitTime as [Visit Time]");
          break;
        case "V_AdmitD":
          s.Append((String.Format(",dbo.ConvertToDateString(v.AdmitDate, {0}) as [Admit Date]", format)));
          break;
        case "V_AdmitT":
          s.Append(",v.AdmitTime as [Admit Time]");
          break;
        case "V_DischD":
          s.Append((String.Format(",dbo.ConvertToDateString(v.DischargeDate, {0}) as [Disch Date]", format)));
          break;
        case "V_DischT":
          s.Append(",v.DischargeTime as [Disch Time]");
          break;
        case "V_EncNum":
          s.Append(",v.EncounterNumber as [Enc No]");
          break;
        case "V_EncSeq":
          s.Append(",v.EncounterSequence as [Enc Seq]");
          break;
        case "V_RegNum":
          s.Append(",v.RegisterNumber as [Reg No]");
          break;
        case "V_SecReg":
          s.Append(",v.SecondChartRegisterNumber as [Sec Reg No]");
          break;
        case "V_MIS":
          s.Append(",l8.UserCode as [MIS]");
          f.Append(" left join LU_MISCodes l8 with(nolock) on l8.RecordID = v.MISCode ");
          break;
        case "V_Nurse":
          s.Append(",l9.UserCode as [Nurse Unit]");          
          f.Append(" left join LU_NurseAreas l9 with(nolock) on l9.RecordID = v.VisitNurseArea ");
          break;
        case "V_AttPhys":
          s.Append(",l10.UserCode as [Att Phys]");
          f.Append(" left join PRVDR_LookUp l10 with(nolock) on l10.RecordID = v.AttendingPhysician ");
          break;
        case "V_RefProv":
          s.Append(",l11.UserCode as [Ref Prov]");
          f.Append(" left join PRVDR_LookUp l11 with(nolock) on l11.RecordID = v.ReferringProvider ");
          break;
        // AppType 100000 takes the code from the VALREFEN table and every other type takes it from the
        // ICD 10 table. Both tables are joined on the same DiagnosisCode, and the CASE picks one.
        case "V_Diag":
          s.Append((",(case when r.AppType = 100000 then l20.UserCode else l12.UserCode end) as [Diag]"));

          f.Append(" left join ICD_Diagnosis10 l12 with(nolock) on l12.RecordID = v.DiagnosisCode ");

          // Both code tables are always joined, though the CASE reads only one of them per row.
          f.Append(" left join ICD_DiagnosisVALREFEN l20 with(nolock) on l20.RecordID = v.DiagnosisCode ");
          break;
        case "V_Interv":
          // Interventions follow the same AppType rule as diagnoses, taking l21 from the VALREFEN
          // table for type 100000 and l13 from the ICD 10 table otherwise.
          s.Append((",(case when r.AppType = 100000 then l21.UserCode else l13.UserCode end) as [Interv]"));

          f.Append(" left join ICD_Interventions10 l13 with(nolock) on l13.RecordID = v.InterventionCode ");

          f.Append(" left join ICD_InterventionsVALREFEN l21 with(nolock) on l21.RecordID = v.InterventionCode ");
          break;
        case "S_IsV":
          s.Append(",l14.UserCode as [Valid]");
          // This joins LU_LookUps again as l14 on the same s.IsValid as l1, so [Valid] carries the
          // same value as the fixed [IsV] column.
          f.Append(" left join LU_LookUps l14 with(nolock) on l14.RecordID = s.IsValid ");
          break;
        case "S_IsCm":
          s.Append(",l15.UserCode as [Complete]");
          f.Append(" left join LU_LookUps l15 with(nolock) on l15.RecordID = s.IsComplete ");
          break;
        case "S_IsF":
          s.Append(",l16.UserCode as [File]");
          f.Append(" left join LU_LookUps l16 with(nolock) on l16.RecordID = s.IsFileCreate ");
          break;
        case "S_IsCr":
          s.Append(",l17.UserCode as [Correct]");
          f.Append(" left join LU_LookUps l17 with(nolock) on l17.RecordID = s.IsCorrect ");
          break;
        case "S_IsCV":
          s.Append(",l18.UserCode as [Cust Valid]");
          f.Append(" left join LU_LookUps l18 with(nolock) on l18.RecordID = s.IsCustomValid ");
          break;
        case "S_IsLS":
          s.Append(",l19.UserCode as [Lite]");
          f.Append(" left join LU_LookUps l19 with(nolock) on l19.RecordID = s.IsLiteSubmit ");
          break;         
      }
    }

    //----------------------------------------------------------------------
    #endregion Business Logic - Private Methods  
  }

  //========================================================================
  internal static class cGetVisitHistoryFull
  {
    #region Business Logic - Public Methods

    //----------------------------------------------------------------------
    public static DataSet Execute(ICoreController coreController, long patientID)
    {
      // As in the grid query, a non-positive patient ID returns null with no database call.
      if (patientID <= 0)
        return null;

      return cDataAccess.GetInstance().RetrieveStatement(Command(coreController, patientID));
    }

    #endregion Business Logic - Public Methods

    #region Business Logic - Private Methods

    //----------------------------------------------------------------------
    private static ICommand Command(ICoreController coreController, long patientID)
    {
      ICommand command = new cCommand(eCommandType.ParameterizedQuery, "", "");

      StringBuilder selectStatement = new StringBuilder();
      StringBuilder baseStatement   = new StringBuilder();      
      
      // select
      selectStatement.Append(" select "); 
      // The fixed columns differ from the grid query: HospitalID and an unnamed literal 0 are
      // returned instead of [IsV], so the l1 lookup join is not needed.
      selectStatement.Append(" r.RecordID, r.AppID, r.HospitalID, 0 "); 

      // from      
      baseStatement.Append(" from VH_Record r with(nolock) "); 
      baseStatement.Append(" left join VH_Status s with(nolock) on r.RecordID = s.RecordID "); 
      baseStatement.Append(" left join VH_Visit v with(nolock) on r.RecordID = v.RecordID "); 
      baseStatement.Append(" left join VH_Demographic d with(nolock) on r.RecordID = d.RecordID "); 

      // fields based on user selections
      foreach (IVisitHistoryField fld in coreController.CoreControlDetail.VisitHistoryFieldsFull.GetEnumeratorSort())
      {
        ProcessField(coreController, selectStatement, baseStatement, fld);
      }
      
      selectStatement.Append(baseStatement.ToString()); 

      // where clause
      selectStatement.Append(" where (r.IsProfile is null or r.IsProfile = 0) and (r.IsDelete is null or r.IsDelete = 0) "); 		
      // Unlike the grid query, there is no AssessmentType filter and no ShowLiteRecords check, so
      // those records appear here.
      selectStatement.Append(" and r.PatientID = @pID ");                  
      
      // there also might be links based on region and hospital links      
      string links = cGetLinksSQL.Execute("r", command, coreController.CoreControlDetail.User.UserRegionProfileLinks, coreController.CoreControlDetail.User.UserHospitalProfileLinks);
                        
      // As in the grid query, the and is added only when cGetLinksSQL returns a non-empty
      // condition.
      if (links.Length > 0)
      {
        selectStatement.Append(" and ");            
        selectStatement.Append(links);
      }

      // order by
      selectStatement.Append(" order by v.VisitDate desc, (case isnull(v.VisitTime, '') when '' then '23:59' else v.VisitTime end) desc, "
                                   + "v.AdmitDate desc, v.DischargeDate desc, r.HospitalID ");

      // The statement text is set only after every part has been appended, including the ordering
      // above, which matches the grid query.
      command.CommandText = selectStatement.ToString();

      command.Parameters.Include(new cParameter("@pID", ParameterDirection.Input, DbType.Int32, 0, patientID.ToString()));

      return command;
    }   

    //----------------------------------------------------------------------
    private static void ProcessField(ICoreController coreController, StringBuilder s, StringBuilder f, IVisitHistoryField fld)
    {
      // Unselected fields, with SortOrder 0, add nothing to the query.
      if (fld.SortOrder == 0)
        return;

      string format = cCommonMethods.GetSQLDateFormat(coreController.CoreControlDetail.Profile.GetProfileElement(eProfileElement.DateFormat));      
      // The trimmed header becomes a bracketed SQL Server identifier, with any ] doubled so it
      // cannot end the name early. For example, the header 'Adm ]x' gives [Adm ]]x].
      string name   = "[" + fld.Header.Trim().Replace("]", "]]") + "]";
      // A blank or all-space header yields "[]". It is cleared here, so each case below falls back
      // to its own default column name.
      if (name == "[]")
        name = "";
      
      switch (fld.FieldKey)
      {        
        case "R_RegID":
          // Default names carry their own spaces, and custom names need none, because each column
          // text before them already ends in "as ".
          if (name.Length == 0) name = " [Regn] ";
          s.Append(",l2.UserCode as ");
          s.Append(name);
          f.Append(" left join REGN_LookUp l2 with(nolock) on l2.RecordID = r.RegionID ");
          break;
        case "R_HospID":
          if (name.Length == 0) name = " [Hosp] ";
          s.Append(",l3.UserCode as ");
          s.Append(name);
          f.Append(" left join HOSP_LookUp l3 with(nolock) on l3.RecordID = r.HospitalID ");
          break;

        case "R_AppLink":
          if (name.Length == 0) name = " [Type] ";
          s.Append((",case ")); 
          s.Append(("when len(isnull(ldt.UserCode, '')) > 0 then l4.UserCode + '-' + ldt.UserCode ")); 
          s.Append(("when len(isnull(ltt.UserCode, '')) > 0 then l4.UserCode + '-' + ltt.UserCode ")); 
          // The ending "as " leaves the space the custom name relies on, matching the other cases.
          s.Append(("else l4.UserCode end as  "));
          s.Append(name);

          f.Append(" left join IRRS_SecA ia with(nolock) on r.RecordID = ia.RecordID ");
          f.Append(" left join LU_LookUps l4 with(nolock) on l4.RecordID = r.AppLink ");
          f.Append(" left join LU_LookUps ldt with(nolock) on ldt.RecordID = ia.[DischAssessType] ");
          f.Append(" left join LU_LookUps ltt with(nolock) on ltt.RecordID = ia.[DischTrackType] ");          
          break;

        case "V_InstNum":
          if (name.Length == 0) name = " [Inst] ";
          s.Append(",l5.UserCode as ");
          s.Append(name);

          // The description column keeps a fixed name, [Inst Desc]; only the code column takes the
          // user's header.
          s.Append(",l5.UserDescription as [Inst Desc] ");
          f.Append(" left join INST_LookUp l5 with(nolock) on l5.RecordID = v.InstitutionNumber ");
          break;
        case "R_HospAcc":
          if (name.Length == 0) name = " [Hosp Acc] ";
          s.Append(",r.HospitalAccountRecord as ");
          s.Append(name);
          break;
        case "R_UniEpID":
          if (name.Length == 0) name = " [Uni Ep] ";
          s.Append(",r.UniversalEpisodeIdentifier as ");
          s.Append(name);
          break;
        case "R_VolID":
          if (name.Length == 0) name = " [Vol] ";
          s.Append(",l6.VolumeNumber as ");
          s.Append(name);
          f.Append(" left join VOL_Record l6 with(nolock) on l6.RecordID = r.VolumeID ");
          break;
        case "V_VisitD":
          if (name.Length == 0) name = " [Visit Date] ";
          s.Append((String.Format(",dbo.ConvertToDateString(v.VisitDate, {0}) as ", format)));
          s.Append(name);
          break;
        case "V_VisitT":
          if (name.Length == 0) name = " [Visit Time] ";
          s.Append(",v.VisitTime as ");
          s.Append(name);
          break;
        case "V_AdmitD":
          if (name.Length == 0) name = " [Admit Date] ";
          s.Append((String.Format(",dbo.ConvertToDateString(v.AdmitDate, {0}) as ", format)));
          s.Append(name);
          break;
        case "V_AdmitT":
          if (name.Length == 0) name = " [Admit Time] ";
          s.Append(",v.AdmitTime as ");
          s.Append(name);
          break;
        case "V_DischD":
          if (name.Length == 0) name = " [Disch Date] ";
          s.Append((String.Format(",dbo.ConvertToDateString(v.DischargeDate, {0}) as ", format)));
          s.Append(name);
          break;
        case "V_DischT":
          if (name.Length == 0) name = " [Disch Time] ";
          s.Append(",v.DischargeTime as ");
          s.Append(name);
          break;
        case "V_EncNum":
          if (name.Length == 0) name = " [Enc No] ";
          s.Append(",v.EncounterNumber as ");
          s.Append(name);
          break;
        case "V_EncSeq":
          if (name.Length == 0) name = " [Enc Seq] ";
          s.Append(",v.EncounterSequence as ");
          s.Append(name);
          break;
        case "V_RegNum":
          if (name.Length == 0) name = " [Reg No] ";
          s.Append(",v.RegisterNumber as ");
          s.Append(name);
          break;
        case "V_SecReg":
          if (name.Length == 0) name = " [Sec Reg No] ";
          s.Append(",v.SecondChartRegisterNumber as ");
          s.Append(name);
          break;
        case "V_MIS":
          if (name.Length == 0) name = " [MIS] ";
          s.Append(",l8.UserCode as ");
          s.Append(name);

          // As with the institution field, the MIS description is added under a fixed name beside
          // the renamable code column.
          s.Append(",l8.UserDescription as [MIS Desc] ");
          f.Append(" left join LU_MISCodes l8 with(nolock) on l8.RecordID = v.MISCode ");
          break;
        case "V_Nurse":
          if (name.Length == 0) name = " [Nurse Unit] ";
          s.Append(",l9.UserCode as ");
          s.Append(name);

          s.Append(",l9.UserDescription as [Nurse Desc] ");
          f.Append(" left join LU_NurseAreas l9 with(nolock) on l9.RecordID = v.VisitNurseArea ");
          break;
        case "V_AttPhys":
          if (name.Length == 0) name = " [Att Phys] ";
          s.Append(",l10.UserCode as ");
          s.Append(name);

          s.Append(",l10.UserDescription as [Att Phys Desc] ");
          f.Append(" left join PRVDR_LookUp l10 with(nolock) on l10.RecordID = v.AttendingPhysician ");
          break;
        case "V_RefProv":
          if (name.Length == 0) name = " [Ref Prov] ";
          s.Append(",l11.UserCode as ");
          s.Append(name);

          s.Append(",l11.UserDescription as [Ref Prov Desc] ");
          f.Append(" left join PRVDR_LookUp l11 with(nolock) on l11.RecordID = v.ReferringProvider ");
          break;
        case "V_Diag":
          if (name.Length == 0) name = " [Diag] ";
          s.Append((",(case when r.AppType = 100000 then l20.UserCode else l12.UserCode end) as "));
          s.Append(name);

          // The description follows the same AppType rule as the code above it, so code and
          // description always come from the same table.
          s.Append((",(case when r.AppType = 100000 then l20.UserDescription else l12.UserDescription end) as [Diag Desc] "));

          f.Append(" left join ICD_Diagnosis10 l12 with(nolock) on l12.RecordID = v.DiagnosisCode ");

          f.Append(" left join ICD_DiagnosisVALREFEN l20 with(nolock) on l20.RecordID = v.DiagnosisCode ");
          break;
        case "V_Interv":
          if (name.Length == 0) name = " [Interv] ";
          s.Append((",(case when r.AppType = 100000 then l21.UserCode else l13.UserCode end) as "));
          s.Append(name);

          // The intervention description uses the same AppType choice as its code column.
          s.Append((",(case when r.AppType = 100000 then l21.UserDescription else l13.UserDescription end) as [Interv Desc] "));

          f.Append(" left join ICD_Interventions10 l13 with(nolock) on l13.RecordID = v.InterventionCode ");

          f.Append(" left join ICD_InterventionsVALREFEN l21 with(nolock) on l21.RecordID = v.InterventionCode ");

          break;
        case "S_IsV":
          if (name.Length == 0) name = " [Valid] ";
          s.Append(",l14.UserCode as ");
          s.Append(name);
          // As in the grid query, each status flag joins LU_LookUps under its own alias to turn
          // the stored status value into its UserCode.
          f.Append(" left join LU_LookUps l14 with(nolock) on l14.RecordID = s.IsValid ");
          break;
        case "S_IsCm":
          if (name.Length == 0) name = " [Complete] ";
          s.Append(",l15.UserCode as ");
          s.Append(name);
          f.Append(" left join LU_LookUps l15 with(nolock) on l15.RecordID = s.IsComplete ");
          break;
        case "S_IsF":
          if (name.Length == 0) name = " [File] ";
          s.Append(",l16.UserCode as ");
          s.Append(name);
          f.Append(" left join LU_LookUps l16 with(nolock) on l16.RecordID = s.IsFileCreate ");
          break;
        case "S_IsCr":
          if (name.Length == 0) name = " [Correct] ";
          s.Append(",l17.UserCode as ");
          s.Append(name);
          f.Append(" left join LU_LookUps l17 with(nolock) on l17.RecordID = s.IsCorrect ");
          break;
        case "S_IsCV":
          if (name.Length == 0) name = " [Cust Valid] ";
          s.Append(",l18.UserCode as ");
          s.Append(name);
          f.Append(" left join LU_LookUps l18 with(nolock) on l18.RecordID = s.IsCustomValid ");
          break;
        case "S_IsLS":
          if (name.Length == 0) name = " [Lite] ";
          s.Append(",l19.UserCode as ");
          s.Append(name);
          f.Append(" left join LU_LookUps l19 with(nolock) on l19.RecordID = s.IsLiteSubmit ");
          break;         
      }
    }

    //----------------------------------------------------------------------
    #endregion Business Logic - Private Methods  
  }
}
