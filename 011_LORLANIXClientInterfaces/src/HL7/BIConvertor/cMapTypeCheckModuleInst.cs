  /*
   * Decides whether an HL7 transmission belongs to a mapping's module. The sending institution's
   * code is read through the mapping's institution layout element and replaced by its
   * cross-reference when one exists. That code is then resolved to a module type, and the pair of
   * module type and mapping ModuleID must be in a fixed set. Nothing is cached, so each Check call
   * runs both lookups again.
   */
  using System;
  using System.Collections.Generic;
  using LORLANIX.ClassInterfaces;
  using LORLANIX.ClientInterfaces;
  using static LORLANIX.ClientInterfaces.Transmission;

  namespace LORLANIX.HL7.BIConvertor
  {
      public class cMapTypeCheckModuleInst : IMapTypeCheck
      {
          private readonly IMapping _mapping;
          private readonly ILayoutSet _layout;

          public cMapTypeCheckModuleInst(IMapping mapping, ILayoutSet layout)
          {
              _mapping = mapping;
              _layout = layout;
          }

          public bool Check(HL7Transmission hl7)
          {
              var moduleType = GetModuleType(hl7);

              // Tuple equality compares values, so a newly created tuple matches an equal entry in
              // the set. For example, Inst with mi_ER passes, but Inst with mi_RI fails.
              var condition = truthConditions.Contains(Tuple.Create(moduleType, _mapping.ModuleID));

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

              // With no institution key, null flows on: the cross-reference rejects it as empty
              // and the module lookup returns Any, which appears in no pair, so the check fails.
              if (element == null)
                  return null;

              var result = hl7.GetValue(element.Source);
              return result;
          }

          private eModuleType GetModuleType(string institutionNumber)
          {
              var xrefResult = cGetInstitutionCrossRef.Execute(institutionNumber);

              // If the lookup fails because the code is empty or has no cross-reference row, the
              // raw code from the message is resolved unchanged.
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

              // The element comes from the mapping's own layout, not from the layout set passed to
              // the constructor.
              var result = _mapping.Layout.VisitLayout.LayoutElements[institutionKey];
              return result;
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
                  Tuple.Create(eModuleType.CCAC, eModuleID.mmCCAC),
              };
      }
  }
