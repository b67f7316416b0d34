  /*
   * Combines the institution-module match with the layout's discovery conditions. A transmission
   * passes only when the resolved pair of module type and ModuleID is in the set and every
   * discovery condition evaluates true on the value its key names. Module resolution follows the
   * same path as the other module checks: institution element, optional cross-reference, then the
   * FilterLink lookup. Conditions are examined only after a pair match, and at that point a
   * missing layout or condition list raises NullReferenceException instead of returning false.
   */
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.ClientInterfaces;

  namespace LORLANIX.HL7.BIConvertor
  {
      internal class cMapTypeCheck_CorrectModuleANDConditions : IMapTypeCheck
      {
          private readonly IMapping _mapping;
          private readonly ILayoutSet _layout;
          public cMapTypeCheck_CorrectModuleANDConditions(IMapping mapping, ILayoutSet layout)
          {
              _mapping = mapping;
              _layout = layout;
          }

          /// <summary>
          /// list of ModuleType and ModuleID pairs that will return "true" from this check
          /// </summary>
          private static readonly HashSet<Tuple<eModuleType, eModuleID>> truthConditions =
              new HashSet<Tuple<eModuleType, eModuleID>>
              {
                  Tuple.Create(eModuleType.Inst, eModuleID.mi_ER),
                  Tuple.Create(eModuleType.Inst, eModuleID.mi_DI),
                  Tuple.Create(eModuleType.RI, eModuleID.mi_RI),
                  Tuple.Create(eModuleType.SW, eModuleID.mse_Clinic),
                  Tuple.Create(eModuleType.SW, eModuleID.mse_DI),
                  Tuple.Create(eModuleType.SW, eModuleID.mse_DE),
                  Tuple.Create(eModuleType.SW, eModuleID.mse_CP),
                  Tuple.Create(eModuleType.WOSCAN_TRIAGE, eModuleID.mwoTriage),
                  Tuple.Create(eModuleType.ISAS, eModuleID.misasOnly),
                  Tuple.Create(eModuleType.Lab, eModuleID.mLab),
                  Tuple.Create(eModuleType.VELTEZA, eModuleID.mVELTEZA),
              };

          public bool Check(ClientInterfaces.Transmission.HL7Transmission transmission)
          {
              var moduleType = GetModuleType(transmission);

              // This set has the same pairs as the plain module check except CCAC, so a CCAC
              // mapping with this check id never passes.
              bool result = truthConditions.Contains(Tuple.Create(moduleType, _mapping.ModuleID));

              // Returning early skips the layout checks below, so an empty layout only throws for
              // messages whose pair matches.
              if (!result)
                  return false;

              if (_layout == Layout.Empty)
                  throw new NullReferenceException("_mapping.Layout");

              if (_layout.DiscoveryConditions == null)
                  throw new NullReferenceException("_mapping.Layout.DiscoveryConditions");

              // All is true for an empty list, so a layout with no conditions passes on the pair
              // match alone. Evaluation stops at the first false condition.
              bool conditionsSatisfied = _layout.DiscoveryConditions.All(c => CheckCondition(c, transmission));

              // result is already true here, so the outcome equals conditionsSatisfied.
              return result && conditionsSatisfied;
          }

          private bool CheckCondition(ILayoutCondition condition, ClientInterfaces.ITransmission transmission)
          {
              var value = GetTransmissionValue(transmission, condition.IndexKey);
              return condition.Evaluate(value);
          }

          private ClientInterfaces.LayoutConditions.LayoutConditionInputValue GetTransmissionValue(ClientInterfaces.ITransmission transmission, string indexKey)
          {
              // Condition keys are looked up in the mapping's visit layout, not in _layout, which
              // supplied the conditions.
              var layoutItem = _mapping.Layout.VisitLayout.LayoutElements[indexKey];

              // An unknown key gives a null input value, and Evaluate decides how a null compares.
              if (layoutItem == null)
                  return new ClientInterfaces.LayoutConditions.LayoutConditionInputValue((string)null);

              // Values are trimmed before evaluation; a null from GetValue stays null through the
              // conditional access.
              return new ClientInterfaces.LayoutConditions.LayoutConditionInputValue(transmission.GetValue(layoutItem.Source)?.Trim());
          }

          private eModuleType GetModuleType(ClientInterfaces.Transmission.HL7Transmission hl7)
          {
              var institution = GetInstitutionNumber(hl7);
              var result = GetModuleType(institution);
              return result;
          }

          private string GetInstitutionNumber(ClientInterfaces.Transmission.HL7Transmission hl7)
          {
              var element = GetInstitutionLayoutElement();

              // With no institution key, null resolves to Any, so the pair match fails and no
              // condition is evaluated.
              if (element == null)
                  return null;

              var result = hl7.GetValue(element.Source);
              return result;
          }

          private eModuleType GetModuleType(string institutionNumber)
          {
              var xrefResult = cGetInstitutionCrossRef.Execute(institutionNumber);

              // If there is no cross-reference, the raw code from the message is looked up.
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

              var result = _mapping.Layout.VisitLayout.LayoutElements[institutionKey];
              return result;
          }
      }
  }
