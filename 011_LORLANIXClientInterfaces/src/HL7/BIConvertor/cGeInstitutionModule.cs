  /*
   * Resolves an institution code to a module type. It reads the FilterLink column for the matching
   * interchange code and parses that text into eModuleType, with eModuleType.Any as the fallback.
   * A null or empty code skips the database and returns Any.
   */
  using System;
  using System.Data;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.Common;
  using LORLANIX.DataAccess;

  namespace LORLANIX.HL7.BIConvertor
  {
      public static class cGeInstitutionModule
      {
          public static eModuleType Execute(string institution)
          {
              if (string.IsNullOrEmpty(institution))
                  return eModuleType.Any;

              var result = cCommonMethods.ParseEnum(QueryFilterLink(institution), eModuleType.Any);
              return result;
          }

          private static string QueryFilterLink(string institution)
          {
              var value = cDataAccess.GetInstance()
                                    .ExecuteScalar(Command(institution));
              // Interpolation turns a null scalar from a missing row into an empty string rather
              // than null.
              return $"{value}";
          }

          private static ICommand Command(string institution)
          {
              var com = new cCommand(eCommandType.ParameterizedQuery, @"
              select l.FilterLink 
              from INST_LookUp l 
              inner join INST_Interchange i on l.RecordID = i.RecordID 
              where i.InterchangeCode = @InterchangeCode");

              // The code is bound as a 50-character string parameter, not concatenated into the
              // SQL.
              com.Parameters.Include(new cParameter("@InterchangeCode", DbType.String, 50, institution));

              return com;
          }
      }
  }
