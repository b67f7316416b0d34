  /*
   * Matches a transmission to an Elmenia NACRS mapping in two stages. First, as in the other
   * module checks, the institution code from the message is cross-referenced and resolved to a
   * module type, and the pair of module type and mapping ModuleID must be in the set. Only then
   * does the lite-site test run: it queries the MIS code's ClinicLite flag for the admit date and
   * compares the result with the layout set's module. cFetchMISCodeIsLiteFlag builds that query
   * and turns any error into a null result.
   */
  using System;
  using System.Collections.Generic;
  using System.Data;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.ClientInterfaces;
  using static LORLANIX.ClientInterfaces.Transmission;
  using LORLANIX.Common;
  using LORLANIX.DataAccess;

  namespace LORLANIX.HL7.BIConvertor
  {
      /// <summary>
      /// Module check for Elmenia NACRS mappings. A module match must also pass the lite-site
      /// test, which splits traffic between the ESCL and Lite ESCL modules.
      /// </summary>
      public class cMapTypeCheckNACRSElmenia : IMapTypeCheck
      {
          private readonly IMapping _mapping;
          private readonly ILayoutSet _layout;

          public cMapTypeCheckNACRSElmenia(IMapping mapping, ILayoutSet layout)
          {
              _mapping = mapping;
              _layout = layout;
          }

          public bool Check(HL7Transmission hl7)
          {
              var moduleType = GetModuleType(hl7);
              var condition = truthConditions.Contains(Tuple.Create(moduleType, _mapping.ModuleID));

              // The MIS lookup runs only after a pair match, so mappings for other modules never
              // cost the extra query.
              if (condition)
                  condition = CheckMISCode(hl7);

              return condition;
          }

          private eModuleType GetModuleType(HL7Transmission hl7)
          {
              var institution = GetInstitutionNumber(hl7);
              var result = GetModuleType(institution);
              return result;
          }

          private string GetInstitutionNumber(HL7Transmission hl7)
          {
              var element = GetInstitutionLayoutElement();

              // A mapping without an institution key resolves to Any and fails the pair match
              // before the MIS code is read.
              if (element == null)
                  return null;

              var result = hl7.GetValue(element.Source);
              return result;
          }

          private eModuleType GetModuleType(string institutionNumber)
          {
              var xrefResult = cGetInstitutionCrossRef.Execute(institutionNumber);

              // On failure, the raw institution code from the message is resolved unchanged.
              if (xrefResult.IsSuccess)
                  institutionNumber = xrefResult.Value;

              var result = cGeInstitutionModule.Execute(institutionNumber);
              return result;
          }

          private ILayoutElement GetInstitutionLayoutElement()
          {
              var institutionKey = _mapping.InstitutionFieldKey;

              if (string.IsNullOrEmpty(institutionKey))
                  return null;

              // The element comes from the mapping's layout, while the MIS and admit-date elements
              // below come from _layout.
              var result = _mapping.Layout.VisitLayout.LayoutElements[institutionKey];
              return result;
          }



          /// <summary>
          /// Decides between the Lite and the regular ESCL module from the MIS code's ClinicLite
          /// flag on the admit date. Any blank code, invalid date, missing row or query error
          /// leaves the flag empty. In that case only mNACRSElmeniaESCL passes.
          /// </summary>
          private bool CheckMISCode(HL7Transmission hl7)
          {
              string liteFlag = "";
              bool bValidSite = false;
              // The code is trimmed and upper-cased before it is used as the query parameter; for
              // example, " ab12 " is sent as "AB12".
              string misCode = _layout.VisitLayout.LayoutElements["VH_Visit.MISCode.1"].GetValue(hl7).Trim().ToUpper();
              if (misCode.Trim().Length > 0)
              {
                  string admitDate = _layout.VisitLayout.LayoutElements["VH_Visit.AdmitDate.1"].GetValue(hl7).Trim();

                  // Only text that cCommonMethods.IsDate accepts is sent. It goes to SQL as a
                  // string and is compared there with the record's validity range.
                  if (cCommonMethods.IsDate(admitDate))
                  {
                      using (DataSet ds = cFetchMISCodeIsLiteFlag.Execute(misCode, admitDate))
                      {
                          // Only the first column of the first row is read, so if several MIS
                          // records cover the date, the first one returned decides.
                          if (ds != null && ds.Tables[0].Rows.Count > 0)
                              liteFlag = ds.Tables[0].Rows[0][0].ToString();
                      }
                  }
              }

              if (liteFlag == "1") // if lite code record then only Elmenia Lite ESCL module should pass
              {
                  // The lite test reads the module id of the layout set, not the _mapping.ModuleID
                  // used in the pair match.
                  if (_layout.ModuleId == eModuleID.mNACRSElmeniaLiteESCL)
                      bValidSite = true;
              }
              else
              {
                  // A layout set whose ModuleId is ESCLCustom or AllEDSTREAM passes the pair match
                  // but fails here whatever the flag, because only the two ESCL ids can set
                  // bValidSite.
                  if (_layout.ModuleId == eModuleID.mNACRSElmeniaESCL)
                      bValidSite = true;
              }

              return bValidSite;
          }


          /// <summary>
          /// list of ModuleType and ModuleID pairs that will return "true" from this check
          /// </summary>
          private static readonly HashSet<Tuple<eModuleType, eModuleID>> truthConditions =
              new HashSet<Tuple<eModuleType, eModuleID>>
              {
                  Tuple.Create(eModuleType.NACRSElmenia, eModuleID.mNACRSElmeniaESCL),
                  Tuple.Create(eModuleType.NACRSElmenia, eModuleID.mNACRSElmeniaLiteESCL),
                  Tuple.Create(eModuleType.NACRSElmenia, eModuleID.mNACRSElmeniaESCLCustom),
                  Tuple.Create(eModuleType.NACRSElmenia, eModuleID.mNACRSElmeniaAllEDSTREAM)
              };
      }


      /// <summary>
      /// Runs the ClinicLite query. The empty catch turns any exception into null, which
      /// CheckMISCode treats the same as a non-lite site.
      /// </summary>
      internal static class cFetchMISCodeIsLiteFlag
      {
          public static DataSet Execute(string misCode, string admitDate)
          {
              try
              {
                  var result = cDataAccess.GetInstance()
                                .RetrieveStatement(Command(misCode, admitDate));
                  return result;
              }
              catch { }

              return null;
          }

          private static ICommand Command(string misCode, string admitDate)
          {
              var sql = new System.Text.StringBuilder();
              // isnull maps a NULL ClinicLite to 0, so a row that has no flag counts as non-lite.
              sql.AppendLine("select isnull(m.ClinicLite, 0) ");
              sql.AppendLine("from LU_MISCodes m inner join LU_MISCode_Interchange i on m.RecordID = i.RecordID ");
              sql.AppendLine("where i.InterchangeCode = @InterchangeCode ");
              // SQL between is inclusive, so an admit date equal to ValidFrom or ValidTo still
              // matches the record.
              sql.AppendLine(" and @AdmitDate between m.ValidFrom and m.ValidTo ");
              var returnVal = new cCommand(eCommandType.ParameterizedQuery, sql.ToString());
              returnVal.Parameters.Include(new cParameter("@InterchangeCode", DbType.String, 50, misCode));
              returnVal.Parameters.Include(new cParameter("@AdmitDate", DbType.String, 50, admitDate));
              return returnVal;
          }
      }
  }
