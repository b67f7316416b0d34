  /*
   * Handles the ER half of the QuameRix NACRS split and mirrors the clinic check, except that
   * IsClinic must be "0". The institution code is cross-referenced when possible and resolved to a
   * module type, and the pair of that type and the mapping's ModuleID must be in the same
   * four-entry set the clinic check uses. The IsClinic flag is read from the layout set only after
   * that pair matches. Both lookups run again on every call.
   */
  using System;
  using System.Collections.Generic;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.ClientInterfaces;
  using static LORLANIX.ClientInterfaces.Transmission;

  namespace LORLANIX.HL7.BIConvertor
  {
      /// <summary>
      /// ER variant of the QuameRix NACRS check. It passes only when IsClinic is exactly "0", so a
      /// blank or any other value matches neither this check nor the clinic check.
      /// </summary>
      public class cMapTypeCheckNACRSQuameRix_ER : IMapTypeCheck
      {
          private readonly IMapping _mapping;
          private readonly ILayoutSet _layout;
          public cMapTypeCheckNACRSQuameRix_ER(IMapping mapping, ILayoutSet layout)
          {
              _mapping = mapping;
              _layout = layout;
          }

          public bool Check(HL7Transmission hl7)
          {
              var moduleType = GetModuleType(hl7);
              var condition = truthConditions.Contains(Tuple.Create(moduleType, _mapping.ModuleID));

              // The pair match comes first, so the flag is never read for institutions outside
              // NACRSWeldania.
              if (condition)
                  condition = CheckIsClinic(hl7);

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

              // Without an institution key, null becomes Any in the module lookup, and that type
              // has no pair in the set.
              if (element == null)
                  return null;

              var result = hl7.GetValue(element.Source);
              return result;
          }

          private eModuleType GetModuleType(string institutionNumber)
          {
              var xrefResult = cGetInstitutionCrossRef.Execute(institutionNumber);

              // A failed cross-reference leaves the message's own code to be resolved.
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

              // This lookup uses the mapping's layout, while the IsClinic test below uses the
              // layout set given to the constructor.
              var result = _mapping.Layout.VisitLayout.LayoutElements[institutionKey];
              return result;
          }

          private bool CheckIsClinic(HL7Transmission hl7)
          {
              bool l_check = true;

              // Null from a missing element or value is not "0", so the check fails. For example,
              // "0 " passes after trimming, while "1", "00" or a blank value fails.
              if (_layout.VisitLayout.LayoutElements["IsClinic"]?.GetValue(hl7)?.Trim().ToUpper().Trim() != "0")
                  l_check = false;
              return l_check;
          }

          /// <summary>
          /// list of ModuleType and ModuleID pairs that will return "true" from this check
          /// </summary>
          private static readonly HashSet<Tuple<eModuleType, eModuleID>> truthConditions =
              new HashSet<Tuple<eModuleType, eModuleID>>
              {
                  Tuple.Create(eModuleType.NACRSWeldania, eModuleID.mNACRSOWSESCL),
                  Tuple.Create(eModuleType.NACRSWeldania, eModuleID.mNACRSOWSESCLCustom),
                  Tuple.Create(eModuleType.NACRSWeldania, eModuleID.mNACRSOWSOnlyESCL),
                  Tuple.Create(eModuleType.NACRSWeldania, eModuleID.mNACRSOWSAllEDSTREAMAllIsClinic),
              };
      }
  }
