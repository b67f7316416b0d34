  /*
   * Wraps a caller-supplied function as an IHL7Recode, so a recode rule can be written inline and
   * registered by name. The id is assigned later through the explicit interface setter. Execute
   * unpacks the message, set id and value from the parameters before it calls the function.
   */
  using LORLANIX.ClientInterfaces;
  using System;

  namespace LORLANIX.HL7.BIConvertor
  {
      public class DelegatedHL7Recode : IHL7Recode
      {
          private readonly Func<IHL7RecodeParameters, HMessage, int, string, string> _recodeMethod;

          public static IHL7Recode Create(string name, Func<IHL7RecodeParameters, HMessage, int, string, string> recodeMethod)
          {
              return new DelegatedHL7Recode(name, recodeMethod);
          }

          private DelegatedHL7Recode(string name, Func<IHL7RecodeParameters, HMessage, int, string, string> recodeMethod)
          {
              Name = name;
              _recodeMethod = recodeMethod;
          }

          void IHL7Recode.SetRecodeId(int id)
          {
              Id = id;
          }

          public int Id { get; private set; }

          public string Name { get; }

          public string Execute(IHL7RecodeParameters parameters)
          {
              // The parameters object is passed along with its own parts, so the function may read
              // either form.
              return _recodeMethod(parameters, parameters.Message, parameters.SetID, parameters.Value);
          }

          public string Execute_TESTONLY(HMessage message, int setID, string value)
          {
              // The function receives null for the parameters argument here; only the message, set
              // id and value are supplied.
              return _recodeMethod(null, message, setID, value);
          }

          public override string ToString()
          {
              // For example, id 7 and name "Gender" give "7:Gender"; before SetRecodeId runs, the
              // id part is 0.
              return $"{Id}:{Name}";
          }
      }
  }
