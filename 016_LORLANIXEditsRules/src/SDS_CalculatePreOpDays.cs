using System;
using System.Collections.Generic;

namespace LORLANIX.EditsRules
{
    using CommonMethods = LORLANIX.Common.cCommonMethods;

    /// <summary>
    /// This function determines the total number of days that elapsed between the arrival date to the hospital
    /// to the surgery date.  The surgery date is based on the earliest occurrence of an intervention provided 
    /// for an operative procedure.  NOTE: The pre-op days count is only used for reporting purposes and will be 
    /// removed when the data is automatically sent to CIHI (as per CPO the count has no research value).
    ///
    /// This function replaces the below Fastrak expressions in the SDS journal: 
    /// OTH/PRE-OP DAYS [$H21710]/Validate/Change
    /// if (($H20302!='')&amp;&amp;($H210601R?3!='')&amp;&amp;($H210601R?8!='')&amp;&amp;($H210601R?13!='')&amp;&amp;($H210601R?22!='')), 
    /// #(($#don?3=='')&amp;&amp;($#don?8=='')&amp;&amp;($#don?13=='')&amp;&amp;($#don?22=='')),
    /// @([$H21710].fk_act(ret,"5  .?"),
    /// &amp;([$H20302].fk_pat(date,"su"),
    /// &amp;([$H210601R?1].fk_transia(date?:su,time?:pu),
    /// &amp;([$H210601R?3].fk_transia(date?:sa,time?:pa),
    /// &amp;([$H210601R?8].fk_transia(date?:ea,time?:pa),
    /// &amp;([$H210601R?13].fk_transia(date?:eu,time?:pu),
    /// &amp;([$H210601R?22].fk_transia(date?:fb,time?:pb),0)))))))
    /// &amp;?:i(But&lt;[$H210601R?1]||But&lt;[$H210601R?13],?:f(date1stocc?309,date=[$H210601R?1].fk_transia(date),[$H21710]),0)
    /// &amp;?:i(And([$H210601R?1]&lt;And&lt;[$H210601R?13]||Date1stOcc=0),?:g(date1stocc?309,date=[$H210601R?13].fk_transia(date),[$H210601R?13]),0)!=0,
    /// %:e("3 Operative procedure: Hospital arrival date is missing from Demographic inpatient tab."),
    /// :e("3 Operative procedures: Hospital arrival date is missing from Demographic inpatient tab.")),0)
    ///
    /// This function has been relocated to new Fastrak since it is beneficial validation code.
    /// This has been coded in C#. 
    /// </summary>
    public class SDS_CalculatePreOpDays : cFunction
    {
        #region " Constructors"
        /// <summary>
        /// Base class has the module
        /// </summary>
        /// <param name="module">The module with an active demographic data reference</param>
        public SDS_CalculatePreOpDays(ClassInterfaces.IModule module)
            : base(module, "SDS_CalcPreOpDay")
        {
        }
        #endregion // Constructors

        #region " Methods" // ----------------------------------------------------------------------------------
        /// <summary>
        /// Calculates the number of days between intervention date and the admit date.
        /// Preop days are calculated when a surgical code present among procedures.
        /// </summary>
        /// <param name="occurrenceNumber">Ignored.</param>
        public override void Execute(int occurrenceNumber)
        {
            // The flag records that any operative code exists, even one with no usable date, so
            // the output is cleared instead of being left stale.
            bool haveSurgery = false;
            int preOpDay = 0;
            string surgeryDate = "";
            List<ClassInterfaces.IFieldEdit> codes = Module.Fields["FK21309"].FieldEdits();
            List<ClassInterfaces.IFieldEdit> interventions = Module.Fields["FK21304"].FieldEdits();
            foreach (ClassInterfaces.IFieldEdit code in codes)
            {
                // Only intervention codes that the operative check accepts can supply the surgery
                // date; other codes are ignored.
                if (CheckInterventionOperative.Execute(code.ValidateValue))
                {
                    haveSurgery = true;
                    // The validity check reads SystemValue but the first date is taken from
                    // ValidateValue, while later dates come from SystemValue, so both must hold
                    // the same date format.
                    if (!CommonMethods.IsDate(surgeryDate) 
                        && CommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue)  )
                    {
                        surgeryDate = interventions[code.OccurrenceNumber - 1].ValidateValue;
                    }
                    else if ( CommonMethods.IsDate(surgeryDate)
                        && CommonMethods.IsDate(interventions[code.OccurrenceNumber - 1].SystemValue)
                        && (DateTime.Compare(CommonMethods.ParseDateTime( surgeryDate),
                        CommonMethods.ParseDateTime(interventions[code.OccurrenceNumber - 1].SystemValue) ) >0 ) )
                    {
                        // This keeps the earliest operative date; for example, operative dates of
                        // 2020/03/05 and 2020/03/02 leave 2020/03/02.
                        surgeryDate = interventions[code.OccurrenceNumber - 1].SystemValue;
                    }

                }
            }
            if( CommonMethods.IsDate(surgeryDate)
                && CommonMethods.IsDate(Module.Fields["FK20302"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate]) )
            {
                // This is the surgery date minus the arrival date (FK20302, first occurrence). For
                // example, an arrival on 03/01 with surgery on 03/04 gives 3.
                TimeSpan diff = CommonMethods.ParseDateTime(surgeryDate).Subtract(
                    CommonMethods.ParseDateTime(Module.Fields["FK20302"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] ) );
                preOpDay = diff.Days;
            }
            // Zero or a negative count, as when surgery falls on the arrival day or before it, is
            // stored as blank, and so is a missing date.
            if (haveSurgery && preOpDay > 0 )
            {
                Module.Fields["FK22710"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] = preOpDay.ToString();
            }
            else
            {
                Module.Fields["FK22710"].FieldElements[1][ClassInterfaces.eFieldValueKey.Validate] = "";
            }
        }
        #endregion // Methods
    }
}
