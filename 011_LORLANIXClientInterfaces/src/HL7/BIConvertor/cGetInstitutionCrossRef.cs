  /*
   * Looks up the InstitutionMap cross-reference for a value taken from a message and returns it as
   * a Result. An empty input or a missing row gives a failure with a reason, so callers can keep
   * the original value. A value that is found is returned as text.
   */
  using System;
  using System.Data;
  using System.Linq;
  using CSharpFunctionalExtensions;
  using LORLANIX.DataAccess;

  namespace LORLANIX.HL7.BIConvertor
  {
      public static class cGetInstitutionCrossRef
      {
          public static Result<string> Execute(string messageValue)
          {
              if (string.IsNullOrEmpty(messageValue))
                  return Result.Failure<string>("Empty messageValue.");

              var value = Fetch(messageValue);

              // A null scalar means no HL7_CrossReference row has this MessageValue.
              if (value == null)
                  return Result.Failure<string>("No XRef found.");

              // Interpolation converts the column value to its string form, whatever its database
              // type.
              return Result.Success($"{value}");
          }

          private static object Fetch(string messageValue)
          {
              return cDataAccess.GetInstance()
                                .ExecuteScalar(Command(messageValue));
          }

          private static ClassInterfaces.ICommand Command(string messageValue)
          {
              var com =
                  new cCommand(ClassInterfaces.eCommandType.ParameterizedQuery,
                      "select InstitutionMap from HL7_CrossReference where MessageValue = @MessageValue");

              com.Parameters.Include(new cParameter("@MessageValue", DbType.String, 50, messageValue));

              return com;
          }
      }
  }
