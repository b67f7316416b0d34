using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// This function determines the total number of days that elapsed between the discharge date from the hospital
    /// to the surgery date.  The surgery date is based on the latest occurrence of an intervention provided 
    /// for an operative procedure.  NOTE: The post-op days count is only used for reporting purposes and will be 
    /// removed when the data is automatically sent to CIHI (as per CPO the count has no research value).
    ///
    /// This function replaces the below Fastrak expressions in the SDS journal: 
    /// OTH/POST-OP DAYS(CIHi) [$H21711]/Validate/Change
    /// if (($H20402!='')&amp;&amp;($H210601R?3!='')&amp;&amp;($H210601R?8!='')&amp;&amp;($H210601R?13!='')&amp;&amp;($H210601R?22!='')
    /// ),
    /// #(($#don?3=='')&amp;&amp;($#don?8=='')&amp;&amp;($#don?13=='')&amp;&amp;($#don?22=='')),
    /// @([$H21711].fk_act(ret,"5  .?"),
    /// &amp;([$H20402].fk_pat(date,"su"),
    /// &amp;([$H210601R?1].fk_transia(date?:su,time?:pu),
    /// &amp;([$H210601R?3].fk_transia(date?:sa,time?:pa),
    /// &amp;([$H210601R?8].fk_transia(date?:ea,time?:pa),
    /// &amp;([$H210601R?13].fk_transia(date?:eu,time?:pu),
    /// &amp;([210601R?22].fk_transia(date?:fb,time?:pb),0)))))))
    /// &amp;?:i(But&lt;[$H210601R?1]||(But&lt;[$H210601R?13]&amp;&amp;Date1stOcc=0),?:f(date1stocc?309,date=[$H210601R?13].fk_transia(date),[$H21711]),0)
    /// &amp;?:i(And&lt;[$H210601R?13]||Date1stOcc=0,?:g(date1stocc?309,date=[$H210601R?13].fk_transia(date),[$H21711]),0)!=0,
    /// %:e("3 Operative procedure: Discharge date is missing from Demographic inpatient tab."),
    /// :e("3Operative procedures: Discharge date missing from Demographic inpatient tab.")),0)
    ///
    /// This function has been relocated to new Fastrak since it is beneficial validation code
    /// This has been coded in C#.  
    /// </summary>
    public class SDS_CalculatePostOpDays : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_CalculatePostOpDays(ClassInterfaces.IModule module)
            : base(module, "SDS_CalcPostOpDay")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// Calculates the number of days between intervention date and the discharge date.
        /// Post-op days are calculated when a surgical code present among procedures.
        /// </summary>
        /// <param name="occurrenceNumber">Ignored.</param>
        public override void Execute(int occurrenceNumber)
        {
            // The flag records that any operative code exists, even one with no usable date, so
            // the output is cleared instead of being left stale.
            bool haveSurgery = false;
            int postOpDay = 0;
            string surgeryDate = "";
            List<ClassInterfaces.IFieldEdit> codes = Module.Fields["FK21309"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> interventions = Module.Fields["FK21304"].FieldEdits();
            foreach (ClassInterfaces.IFieldEdit code in codes)
            {
                if (CheckInterventionOperative.Execute(code.ValidateValue))
                {
                    haveSurgery = true;
                    // The validity check reads SystemValue but the first date is taken from
                    // ValidateValue, while later dates come from SystemValue, so both must hold
                    // the same date format.
                    if (!CommonMethods.IsDate(surgeryDate)
                        && CommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue))
                    {
                        surgeryDate = interventions[code.OccurrenceNumber - 1].ValidateValue;
                    }
                    else if (CommonMethods.IsDate(surgeryDate)
                        && CommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue)
                        && (DateTime.Compare(CommonMethods.ParseDateTime(surgeryDate),
                        CommonMethods.ParseDateTime(interventions[code.OccurrenceNumber - 1].SystemValue)) < 0))
                    {
                        // This keeps the latest operative date, because post-op days count from
                        // the last surgery; for example, 03/02 and 03/05 leave 03/05.
                        surgeryDate = interventions[code.OccurrenceNumber - 1].SystemValue;
                    }

                }
            }
            if (CommonMethods.IsDate(surgeryDate)
                && CommonMethods.IsDate(Module.Fields["FK20402"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate]))
            {
                // This is the discharge date (FK20402, first occurrence) minus the surgery date.
                // For example, surgery on 03/05 with discharge on 03/09 gives 4.
                TimeSpan diff = CommonMethods.ParseDateTime(Module.Fields["FK20402"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate]).Subtract(
                    CommonMethods.ParseDateTime(surgeryDate));
                // TimeSpan.Days keeps only whole days, so a time of day carried by either date
                // could lower the count by one.
                postOpDay = diff.Days;
            }
            // Zero or a negative count, as with discharge on the day of surgery, is stored as
            // blank, and so is a missing date.
            if (haveSurgery && postOpDay > 0)
            {
                Module.Fields["FK22711"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] = postOpDay.ToString();
            }
            else
            {
                Module.Fields["FK22711"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] = "";
            }
        }
        #endregion // Methods
    }
}
