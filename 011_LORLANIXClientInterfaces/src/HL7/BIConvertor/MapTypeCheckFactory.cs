  /*
   * Chooses the IMapTypeCheck implementation for a mapping from its MappingCheckID alone. Most
   * checks are built with the mapping and the layout set, while three take neither. Any id without
   * its own case falls back to the plain institution-module check. Every call builds a new
   * instance, so the returned checks share no state with one another.
   */
  using LORLANIX.ClientInterfaces;

  namespace LORLANIX.HL7.BIConvertor
  {

      public class MapTypeCheckFactory
      {
          public IMapTypeCheck Create(IMapping mapping, ILayoutSet layout)
          {
              // Only MappingCheckID is read here; no other property of the mapping or layout
              // affects which check is chosen.
              switch(mapping.MappingCheckID)
              {
                  case MappingCheckID.Chart:
                      // The Chart, DEF and CPI_Only_Talverix checks take no mapping or layout, so
                      // their result does not depend on this mapping's module or fields.
                      return new cMapTypeCheckCPI();

                  case MappingCheckID.GALNEVIK:
                      return new cMapTypeCheckModuleGALNEVIK(mapping, layout);

                  case MappingCheckID.VH:
                      return new cMapTypeCheckModuleVisitHistory(mapping, layout);

                  case MappingCheckID.DEF:
                      return new cMapTypeCheckDEF();

                  case MappingCheckID.ModuleCondition:
                      return new cMapTypeCheck_CorrectModuleANDConditions(mapping, layout);

                  case MappingCheckID.CPI_Only_Talverix:
                      return new cMapTypeCheckCPI_Talverix();

                  case MappingCheckID.NACRS_Level3_Elmenia:
                      return new cMapTypeCheckNACRSElmenia(mapping, layout);

                  case MappingCheckID.NACRS_QuameRix_ER:
                      return new cMapTypeCheckNACRSQuameRix_ER(mapping, layout);

                  case MappingCheckID.NACRS_QuameRix_Clinic:
                      return new cMapTypeCheckNACRSQuameRix_Clinic(mapping, layout);

                  case MappingCheckID.ConditionOnly:
                      return new MapTypeLayoutConditionsOnly(mapping, layout);

                  // Every MappingCheckID value not named above, whether an unlisted value or an
                  // unexpected one, gets the basic module and institution pair check.
                  default:
                      return new cMapTypeCheckModuleInst(mapping, layout);
              }

          }
      }
  }
