using LORLANIX.ClassInterfaces;

namespace LORLANIX.EditsRules
{
    /// <summary>
    /// (FL2b) When ADL Code = 2 - Portion Help, the assessment must have been completed for ADL Code = 4 - Have Necessary Equipment.
    /// </summary>
    public class CCRS_ADL_G1iB : cState
    {
        /// <summary>
        /// The element key given to the base is the field this rule belongs to. The related fields
        /// it reads are looked up separately in Validate, so changing this key does not change the
        /// values sent to the engine.
        /// </summary>
        public CCRS_ADL_G1iB(IModule module, bool externalOccurrence)
            : base(module, "FK201120", externalOccurrence)
        {
        }

        /// <summary>
        /// occurrenceNumber is not used. The engine receives only the module ID and field values,
        /// so every occurrence gives the same call.
        /// </summary>
        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The rule engine is chosen by the record's fiscal year, so the same rule can judge
            // differently from one year to the next. The null-conditional means that when Create
            // yields null, no engine method runs and stateResult is null. That null is still
            // passed to Include.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1iB(
                this.Module.ModuleElement.ModuleID,
                this.Module.Fields["FK201119"].FieldEdit());
            stateResults.Include(stateResult);
        }
    }

     /// <summary>
    /// (FL2c) When ADL Code = 2 - Portion Help, the assessment must have been completed for ADL Code = 9 - Spills Common Objects.
    /// </summary>
     public class CCRS_ADL_G1jA : cState
     {
         public CCRS_ADL_G1jA(IModule module, bool externalOccurrence)
             : base(module, "FK201121", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             // This uses FK200602 as its related value. Several rules in this file share that
             // field, so changing how it is edited affects all of them.
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1jA(
                 this.Module.ModuleElement.ModuleID,
                 this.Module.Fields["FK200602"].FieldEdit());
             stateResults.Include(stateResult);
         }
     }

    /// <summary>
    /// (FL2d) When ADL Code = 2 - Portion Help, the assessment must have been completed for ADL Code = 13 - Uses Vision.
    /// </summary>
    public class CCRS_ADL_G1jB : cState
    {
        public CCRS_ADL_G1jB(IModule module, bool externalOccurrence)
            : base(module, "FK201122", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This reads FK201121, which is the element that CCRS_ADL_G1jA validates. Renaming or
            // retyping that element touches both rules.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADL_G1jB(
                 this.Module.ModuleElement.ModuleID,
                 this.Module.Fields["FK201121"].FieldEdit());
            stateResults.Include(stateResult);
        }
       
    }

    /// <summary>
     /// (FL3j) Determine if the resident requires assistance or cueing.
     /// </summary>
     public class CCRS_Bathing_G2a : cState
     {
         public CCRS_Bathing_G2a(IModule module, bool externalOccurrence)
             : base(module, "FK201132", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             // Only the module ID is passed, so any field data this check needs must come from the
             // engine itself.
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Bathing_G2a(
                 this.Module.ModuleElement.ModuleID);
             stateResults.Include(stateResult);            
         }
     }

    /// <summary>
    /// (FL3j) Determine if the resident initiates, stops with no blind spot, continues to completion.
    /// </summary>
    public class CCRS_Bathing_G2b : cState
    {
        public CCRS_Bathing_G2b(IModule module, bool externalOccurrence)
            : base(module, "FK201133", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This reads FK201132, the element of CCRS_Bathing_G2a, so G2b depends on the value
            // G2a checks.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Bathing_G2b(
                         this.Module.ModuleElement.ModuleID,
                         this.Module.Fields["FK201132"].FieldEdit());
            stateResults.Include(stateResult);   
        }

       
    }

    /// <summary>
    /// (FL2e) When Balance Code = 2 - Unsteady Upright Position, the assessment must have been completed for Balance Code = 4 - Lifts Either Foot in . the Standing Position.
    /// </summary>
    public class CCRS_Balance_G3a : cState
    {
        public CCRS_Balance_G3a(IModule module, bool externalOccurrence)
            : base(module, "FK201136", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This and G3b both send FK200602 as their only field value. They differ only in the
            // engine method and the own element key.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Balance_G3a(
                  this.Module.ModuleElement.ModuleID,
                  this.Module.Fields["FK200602"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    
    }

    /// <summary>
     /// (FL2f) When Balance Code = 2 - Unsteady Upright Position, the assessment must have been completed for Balance Code = 5 - Keeps Balance While
     /// Stepping or Standing.
     /// </summary>
     public class CCRS_Balance_G3b : cState
     {
         public CCRS_Balance_G3b(IModule module, bool externalOccurrence)
             : base(module, "FK201137", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_Balance_G3b(
                   this.Module.ModuleElement.ModuleID,
                   this.Module.Fields["FK200602"].FieldEdit());
             stateResults.Include(stateResult); 
         }
     }

    /// <summary>
    /// Range of Motion code only should be greater than 1 when Skilled Rehabilitation Services (MDS Section O, Item O0100) codes 1A-CMT - 1E or 2A-CIG - 2F and has an 
    /// episode Assessment Reference Date once each week.
    /// </summary>
    public class CCRS_RangeMotion_G4aA : cState
    {
        public CCRS_RangeMotion_G4aA(IModule module, bool externalOccurrence)
            : base(module, "FK201141", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
           // Only the module ID goes to the engine. Each "A" and "B" Range of Motion pair follows
           // this shape and differs only in element key and engine method.
           IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4aA(
                   this.Module.ModuleElement.ModuleID);
           stateResults.Include(stateResult); 
        }
    }

    /// <summary>
     /// Range of Motion Coding and Status Coding must be consistent with assessment type
     /// OTH cannot be coded when both Skilled Rehabilitation Services (MDS Item O0100A1-2) and Ancillary and Restorative Services (MDS Item O0110A1-l2j) are coded as No
     /// </summary>
     public class CCRS_RangeMotion_G4aB : cState
     {
         public CCRS_RangeMotion_G4aB(IModule module, bool externalOccurrence)
             : base(module, "FK201142", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             // The "B" variant also sends only the module ID. The rest-of-assessment condition
             // described above is left entirely to the engine.
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4aB(
                    this.Module.ModuleElement.ModuleID);
             stateResults.Include(stateResult); 
         }
     }

    /// <summary>
    /// Range of Motion code only should be greater than 1 when Skilled Rehabilitation Services (MDS Section O, Item O0100) codes 1A-CMT - 1E or 2A-CIG - 2F and has an
    /// episode Assessment Reference Date once each week.
    /// </summary>
    public class CCRS_RangeMotion_G4bA : cState
    {
        public CCRS_RangeMotion_G4bA(IModule module, bool externalOccurrence)
            : base(module, "FK201143", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4bA(
                    this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

     /// <summary>
     /// Range of Motion Coding and Status Coding must be consistent with assessment type
     /// OTH cannot be coded when both Skilled Rehabilitation Services (MDS Item O0100B1-3) and Ancillary and Restorative Services (MDS Item O0110A1-|2j) are coded as No
     /// </summary>
     public class CCRS_RangeMotion_G4bB : cState
     {
         public CCRS_RangeMotion_G4bB(IModule module, bool externalOccurrence)
             : base(module, "FK201144", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4bB(
                    this.Module.ModuleElement.ModuleID);
             stateResults.Include(stateResult); 
         }
     }

    /// <summary>
   /// Range of Motion code only should be greater than 2 when Skilled Rehabilitation Services (MDS Section O, Item O0100) codes 1A-CMT - 1E or 2A-C1G - 2F and has an
   /// episode Assessment Reference Date once each day.
   /// </summary>
    public class CCRS_RangeMotion_G4cA : cState
    {
        public CCRS_RangeMotion_G4cA(IModule module, bool externalOccurrence)
            : base(module, "FK201145", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4cA(
                        this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// Range of Motion Coding and Status Coding must be consistent with assessment type
    /// OTH cannot be coded when both Skilled Rehabilitation Services (MDS Item O0100A1-2) and Ancillary and Restorative Services (MDS Item O0110A1-|2j) are coded as No
    /// </summary>
    public class CCRS_RangeMotion_G4cB : cState
    {
        public CCRS_RangeMotion_G4cB(IModule module, bool externalOccurrence)
            : base(module, "FK201146", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4cB(
                        this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
        
    }

     /// <summary>
     /// Range of Motion code only should be greater than 2 when Skilled Rehabilitation Services (MDS Section O, Item O0100) codes 1A-CMT - 1E or 2A-CIG - 2F and has an
     /// episode Assessment Reference Date once each day.
     /// </summary>
     public class CCRS_RangeMotion_G4dA : cState
     {
         public CCRS_RangeMotion_G4dA(IModule module, bool externalOccurrence)
             : base(module, "FK201147", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4dA(
                        this.Module.ModuleElement.ModuleID);
             stateResults.Include(stateResult); 
         }
     }

     /// <summary>
     /// Range of Motion Coding and Status Coding must be consistent with assessment type
     /// OTH cannot be coded when both Skilled Rehabilitation Services (MDS Item O0100B1-3) and Ancillary and Restorative Services (MDS Item O0110A1-|2j) are coded as No
     /// </summary>
     public class CCRS_RangeMotion_G4dB : cState
     {
         public CCRS_RangeMotion_G4dB(IModule module, bool externalOccurrence)
             : base(module, "FK201148", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4dB(
                  this.Module.ModuleElement.ModuleID);
             stateResults.Include(stateResult); 
         }
     }

    /// <summary>
   /// Range of Motion code only should be greater than 3 when Skilled Rehabilitation Services (MDS Section O, Item O0100) codes 1A-CMT - 1E or 2A-CIG - 2F and has an
   /// episode Assessment Reference Date twice in a single day.
   /// </summary>
    public class CCRS_RangeMotion_G4eA : cState
    {
        public CCRS_RangeMotion_G4eA(IModule module, bool externalOccurrence)
            : base(module, "FK201149", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4eA(
                 this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// Range of Motion Coding and Status Coding must be consistent with assessment type
    /// OTH cannot be coded when both Skilled Rehabilitation Services (MDS Item O0100A1-2) and Ancillary and Restorative Services (MDS Item O0110A1-|2j) are coded as No
    /// </summary>
    public class CCRS_RangeMotion_G4eB : cState
    {
        public CCRS_RangeMotion_G4eB(IModule module, bool externalOccurrence)
            : base(module, "FK201150", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4eB(
                 this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
        
    }

    /// <summary>
   /// Range of Motion code only should be greater than 3 when Skilled Rehabilitation Services (MDS Section O, Item O0100) codes 1A-CMT - 1E or 2A-CIG - 2F and has an
   /// episode Assessment Reference Date twice in one day.
   /// </summary>
    public class CCRS_RangeMotion_G4fA : cState
    {
        public CCRS_RangeMotion_G4fA(IModule module, bool externalOccurrence)
            : base(module, "FK201151", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4fA(
              this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// Range of Motion Coding and Status Coding must be consistent with assessment type
    /// OTH cannot be coded when both Skilled Rehabilitation Services (MDS Item O0100B1-3) and Ancillary and Restorative Services (MDS Item O0110A1-|2j) are coded as No
    /// </summary>
    public class CCRS_RangeMotion_G4fB : cState
    {
        public CCRS_RangeMotion_G4fB(IModule module, bool externalOccurrence)
            : base(module, "FK201152", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_RangeMotion_G4fB(
             this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
        
    }


   /// <summary>
   /// At least one observation occurrence has a code 1-7 (indicating a non-impassable road or path) when Section L,Item LOZOOA (Trip Purpose) = 3 
    /// (indicating the member actually took an off-site community trip.)
   /// </summary>
    public class CCRS_ModeLocomotion_G5all : cState
    {
        public CCRS_ModeLocomotion_G5all(IModule module, bool externalOccurrence)
            : base(module, "FK201162", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Rules of this group run only for records whose kind setting is "FA". For any other
            // kind the method returns before asking the engine, so nothing at all is added to
            // stateResults, not even an empty result.
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;
                       
            // This passes FK200602 as the observation value. FK201162, this rule's own element, is
            // in turn read by G5a to G5d.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeLocomotion_G5all(
                            this.Module.ModuleElement.ModuleID,
                            this.Module.Fields["FK200602"].FieldEdit());
            stateResults.Include(stateResult);             
        }
    }

    /// <summary>
    /// When at least one observation occurrence has code 0 (indicating a " road or path is " impassable," day of observation), then either at least 
    /// one observation occurrence has a code 1-7 (indicating a non-impassable road or path or a member out-of-nursing-home trip is scheduled on
    /// date of observation.
    /// </summary>
    public class CCRS_ModeLocomotion_G5a : cState
    {
        public CCRS_ModeLocomotion_G5a(IModule module, bool externalOccurrence)
            : base(module, "FK201163", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This uses the same "FA" gate as G5all. Without it, non-FA records would be checked
            // against a G5all value that was never validated.
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            // This passes two related values: FK200602 and FK201162. FK201162 is the element that
            // CCRS_ModeLocomotion_G5all validates, so this rule reads the sibling field's current
            // edit value, whatever that rule decided.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeLocomotion_G5a(
                            this.Module.ModuleElement.ModuleID,
                            this.Module.Fields["FK200602"].FieldEdit(),
                            this.Module.Fields["FK201162"].FieldEdit());
            stateResults.Include(stateResult); 
        }
      
    }

    /// <summary>
    /// At least one observation occurrence has code 0 (indicating a " road or path is " impassable." day of observation), and at least one observation 
    /// occurrence has "Locomotion with Supervision - Independently " (code 5)
    /// </summary>
    public class CCRS_ModeLocomotion_G5b : cState
    {
        public CCRS_ModeLocomotion_G5b(IModule module, bool externalOccurrence)
            : base(module, "FK201164", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The "FA" gate must stay in line with G5all and G5a, since this rule also reads
            // FK201162.
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            // The argument order is module ID, then FK200602, then FK201162. The engine method's
            // parameters must keep the same order.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeLocomotion_G5b(
                            this.Module.ModuleElement.ModuleID,
                            this.Module.Fields["FK200602"].FieldEdit(),
                            this.Module.Fields["FK201162"].FieldEdit());
            stateResults.Include(stateResult); 
        }
        
    }

    /// <summary>
    /// At least one observation occurrence has code 0 (indicating a " road or path is" impassable." day of observation),                                                       and Section L,Item LOZOOA (Trip 
    /// Purpose) - 3 (indicating member actually took an off-site community trip.) 
    /// </summary>
    public class CCRS_ModeLocomotion_G5c : cState
    {
        public CCRS_ModeLocomotion_G5c(IModule module, bool externalOccurrence)
            : base(module, "FK201165", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // G5c and G5d send only FK201162, not FK200602.
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeLocomotion_G5c(
                           this.Module.ModuleElement.ModuleID,
                           this.Module.Fields["FK201162"].FieldEdit());
            stateResults.Include(stateResult); 
        }
        
    }

    /// <summary>
    /// At least one observation occurrence has code 0 (indicating a " road or path is" impassable." day of observation), and LOZOOA (Trip Purpose) = 3 
    /// (indicating member actually took an off-site community trip.)
    /// </summary>
    public class CCRS_ModeLocomotion_G5d : cState
    {
        public CCRS_ModeLocomotion_G5d(IModule module, bool externalOccurrence)
            : base(module, "FK201166", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeLocomotion_G5d(
                           this.Module.ModuleElement.ModuleID,
                           this.Module.Fields["FK201162"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// At least one observation occurrence has code 0 (indicating a " road or path is impassable" day of observation).
    /// </summary>
    public class CCRS_ModeTransfer_G6all : cState
    {
        public CCRS_ModeTransfer_G6all(IModule module, bool externalOccurrence)
            : base(module, "FK201172", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Transfer G6all has no record-kind gate, so it runs for every kind. G6c to G6e, which
            // read its element FK201172, do have one.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeTransfer_G6all(
                                  this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
        
    }


    /// <summary>
    /// At least one observation occurrence has code between 1 and 7 (indicating a non-impassable road or path and member was not on a trip that
    /// day OR indicating a non-impassable road or path and member was on an off-site community trip),
    /// </summary>
    /// <remarks>
    /// This error applies, independent of the value in Section L,ltem LOZOOA.
    /// </remarks>
    public class CCRS_ModeTransfer_G6a : cState
    {
        public CCRS_ModeTransfer_G6a(IModule module, bool externalOccurrence)
            : base(module, "FK201173", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // G6a and G6b read FK201172 without the "FA" gate. For non-FA records they still run,
            // even though only G6all is checked there.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeTransfer_G6a(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201172"].FieldEdit());
            stateResults.Include(stateResult); 
        }
       
    }

    /// <summary>
   /// At least one observation occurrence has code 0 (indicating a " road or path is" impassable." day of observation), and at least one observation 
   /// occurrence has code 8-13 (indicating locomotion without supervision).
   /// </summary>
    public class CCRS_ModeTransfer_G6b : cState
    {
        public CCRS_ModeTransfer_G6b(IModule module, bool externalOccurrence)
            : base(module, "FK201174", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeTransfer_G6b(
                                      this.Module.ModuleElement.ModuleID,
                                      this.Module.Fields["FK201172"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }

     /// <summary>
     /// At least one observation occurrence has code 0 (indicating a " road or path is" impassable." day of observation), Section L,Item LOZOOA (Trip Purpose) = 
     /// 3 (indicating the member actually took an off-site community trip.)
     /// </summary>
     public class CCRS_ModeTransfer_G6c : cState
     {
         public CCRS_ModeTransfer_G6c(IModule module, bool externalOccurrence)
             : base(module, "FK201175", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             // From G6c on, the transfer rules apply only to "FA" records.
             if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeTransfer_G6c(
                               this.Module.ModuleElement.ModuleID,
                               this.Module.Fields["FK201172"].FieldEdit());
             stateResults.Include(stateResult); 
         }
     }

    /// <summary>
   /// At least one observation occurrence has code 1-7 (indicating a non-impassable road or path and member was not on a trip that day OR indicating a 
   /// non-impassable road or path and member was on an off-site community trip), when Section L, Item LOZOOA (Trip Purpose) = 0 (not on a trip gr 0ut-of- 
   /// nursing home trip)
    /// </summary>
    public class CCRS_ModeTransfer_G6d : cState
    {
        public CCRS_ModeTransfer_G6d(IModule module, bool externalOccurrence)
            : base(module, "FK201176", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeTransfer_G6d(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201172"].FieldEdit());
            stateResults.Include(stateResult); 
        }
       
    }

    /// <summary>
    /// At least one observation occurrence has code between 8 and 13 (indicating Locomotion without supervision), when Section L,Item LoZooA (Trip
    /// Purpose) = 0 (not on a trip or out-of-nursing-home trip).
    /// </summary>
    public class CCRS_ModeTransfer_G6e : cState
    {
        public CCRS_ModeTransfer_G6e(IModule module, bool externalOccurrence)
            : base(module, "FK201177", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ModeTransfer_G6e(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201172"].FieldEdit());
            stateResults.Include(stateResult); 
        }
        
    }

    /// <summary>
    /// Advanced ADL code at least 9.0 hours per week and no rehab services "received.
    /// </summary>
    public class CCRS_TaskSegmentation_G7 : cState
    {
        public CCRS_TaskSegmentation_G7(IModule module, bool externalOccurrence)
            : base(module, "FK201182", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Task segmentation has no kind gate and reads FK200602.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_TaskSegmentation_G7(
                 this.Module.ModuleElement.ModuleID,
                 this.Module.Fields["FK200602"].FieldEdit());
            stateResults.Include(stateResult);
        }
    }

    /// <summary>
    /// One of these statements must be true for a rehabilitation observation period: 
    /// 1) ADL Codes 2-6 during a rehabilitation stay segment 
    /// 2) Skilled Rehabilitation Codes (1A-1E & 2A-2F) 
    /// 3) Ancillary and Restorative Codes (11-L)
    /// </summary>
    public class CCRS_ADLRehabilitation_G8all : cState
    {
        public CCRS_ADLRehabilitation_G8all(IModule module, bool externalOccurrence)
            : base(module, "FK201186", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // G8all is gated to "FA". Its element FK201186 is passed to G8a to G8d, which use the
            // same gate.
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADLRehabilitation_G8all(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK200602"].FieldEdit());
            stateResults.Include(stateResult); 
        }
        
    }

    /// <summary>
    /// Within an episode, a Treatment Rest Day and an Assessment Rest day cannot occur on the same day.
    /// </summary>
    public class CCRS_ADLRehabilitation_G8a : cState
    {
        public CCRS_ADLRehabilitation_G8a(IModule module, bool externalOccurrence)
            : base(module, "FK201187", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            // This passes FK201186, the element that CCRS_ADLRehabilitation_G8all checks, next to
            // FK200602. The G8a to G8d rules therefore all judge against the same rehabilitation
            // field value.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADLRehabilitation_G8a(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK200602"].FieldEdit(),
                                 this.Module.Fields["FK201186"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }

     /// <summary>
     /// Contiguous Treatment Rest Days are not allowed within an episode.
     /// </summary>
     public class CCRS_ADLRehabilitation_G8b : cState
     {
         public CCRS_ADLRehabilitation_G8b(IModule module, bool externalOccurrence)
             : base(module, "FK201188", externalOccurrence)
         {
         }

         public override void Validate(int occurrenceNumber, IStateResults stateResults)
         {
             if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

             // G8b, G8c and G8d send the same two values as G8a. The rest-day rules differ only by
             // engine method.
             IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADLRehabilitation_G8b(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK200602"].FieldEdit(),
                                 this.Module.Fields["FK201186"].FieldEdit());
             stateResults.Include(stateResult); 
         }
     }

    /// <summary>
    /// Within an episode, an Assessment Rest Day should not immediately be followed by a Treatment Rest Day.
    /// </summary>
    public class CCRS_ADLRehabilitation_G8c : cState
    {
        public CCRS_ADLRehabilitation_G8c(IModule module, bool externalOccurrence)
            : base(module, "FK201189", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADLRehabilitation_G8c(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK200602"].FieldEdit(),
                                 this.Module.Fields["FK201186"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }
    
    /// <summary>
    ///  Within an episode, a Treatment Rest Day and a Treatment Day cannot occur on the same day.
    /// </summary>
    public class CCRS_ADLRehabilitation_G8d : cState
    {
        public CCRS_ADLRehabilitation_G8d(IModule module, bool externalOccurrence)
            : base(module, "FK201190", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ADLRehabilitation_G8d(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK200602"].FieldEdit(),
                                 this.Module.Fields["FK201186"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }


    /// <summary>
   /// Complete Form 2669 to describe the subsequent change in the resident's ADL function (Section G3l) and confirm what effect (if any) the
   /// change in status has had on the Residents rehabilitation potential
   /// </summary>
    public class CCRS_ChangeADLFunction_G9 : cState
    {
        public CCRS_ChangeADLFunction_G9(IModule module, bool externalOccurrence)
            : base(module, "FK201196", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // This sends only the module ID.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_ChangeADLFunction_G9(
                                 this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
        
    }

    /// <summary>
    /// At least one observation occurrence has code 1, 3, or 4 when the member does not have ALS disease and is not almost continent or incontinent.
    /// </summary>
    public class CCRS_BowelContinence_H1a : cState
    {
        public CCRS_BowelContinence_H1a(IModule module, bool externalOccurrence)
            : base(module, "FK201202", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // The bowel and bladder continence rules send only the module ID.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BowelContinence_H1a(
                                 this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// At least one observation occurrence has code 1, 3, 4, or 7 when the member does not have ALS disease and is not almost continent or incontinent.
    /// </summary>
    public class CCRS_BladderContinence_H1b : cState
    {
        public CCRS_BladderContinence_H1b(IModule module, bool externalOccurrence)
            : base(module, "FK201203", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BladderContinence_H1b(
                                  this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// Precondition. Bowel Continence Code 1
    /// </summary>
    public class CCRS_BowelEliminationPattern_H2all : cState
    {
        public CCRS_BowelEliminationPattern_H2all(IModule module, bool externalOccurrence)
            : base(module, "FK201212", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // FK201212, this rule's element, is the related value for H2a to H2d.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BowelEliminationPattern_H2all(
                               this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// Normal
    /// </summary>
    public class CCRS_BowelEliminationPattern_H2a : cState
    {
        public CCRS_BowelEliminationPattern_H2a(IModule module, bool externalOccurrence)
            : base(module, "FK201213", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // H2a and H2b apply only to "FA" records. H2c and H2d below have no gate and run for
            // every kind while reading the same FK201212 value.
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BowelEliminationPattern_H2a(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201212"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// Diarrhea
    /// </summary>
    public class CCRS_BowelEliminationPattern_H2b : cState
    {
        public CCRS_BowelEliminationPattern_H2b(IModule module, bool externalOccurrence)
            : base(module, "FK201214", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            if (this.Module.ModuleElement.RecordElement[eRecordSettingKey.kind] != "FA") return;

            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BowelEliminationPattern_H2b(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201212"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// "Constipation
    /// </summary>
    public class CCRS_BowelEliminationPattern_H2c : cState
    {
        public CCRS_BowelEliminationPattern_H2c(IModule module, bool externalOccurrence)
            : base(module, "FK201215", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // There is no record-kind gate here, unlike H2a and H2b.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BowelEliminationPattern_H2c(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201212"].FieldEdit());
            stateResults.Include(stateResult); 
        }

    }

    /// <summary>
    /// Bowel Incontinence
    /// </summary>    
    public class CCRS_BowelEliminationPattern_H2d : cState
    {
        public CCRS_BowelEliminationPattern_H2d(IModule module, bool externalOccurrence)
            : base(module, "FK201216", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_BowelEliminationPattern_H2d(
                                 this.Module.ModuleElement.ModuleID,
                                 this.Module.Fields["FK201212"].FieldEdit());
            stateResults.Include(stateResult); 
        }
    }

    /// <summary>
    /// At least one observation occurrence has code <> 1 when the resident is 
    /// </summary>
    public class CCRS_AppliancesPrograms_H3all : cState
    {
        public CCRS_AppliancesPrograms_H3all(IModule module, bool externalOccurrence)
            : base(module, "FK201222", externalOccurrence)
        {
        }

        public override void Validate(int occurrenceNumber, IStateResults stateResults)
        {
            // Only the module ID is sent. Whatever condition the check needs is left to the
            // engine.
            IStateResult stateResult = CCRS_StateMethodFactory.Create(this.Module.ModuleElement.RecordElement.FiscalYear)?.CCRS_AppliancesPrograms_H3all(
                                 this.Module.ModuleElement.ModuleID);
            stateResults.Include(stateResult);             
        }
        
    }
}
