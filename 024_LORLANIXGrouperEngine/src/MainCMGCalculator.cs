/*
 * Runs one grouping calculation over a shared GlobalDataHolding record. MainCalculator stores the
 * data-access object and the holding object in fields. StepThroughCalculation then picks a chain
 * of calculator classes by GrouperYear and constructs them in a fixed order, passing each the same
 * two objects. The steps share state through cmgDataHolding, which also carries the
 * CalculationsFailed flag that stops the chain. An audit step closes each chain whenever UID is
 * set, and a separate private routine compares the holding's fields with a stored row for the same
 * UID.
 */
using System;
using LORLANIX.GrouperEngine.DataAccess;
using LORLANIX.GrouperEngine.Interface;

namespace LORLANIX.GrouperEngine
{
    /// <summary>
    /// Holds the two shared objects for one run. MainCalculator must be called before anything
    /// else, because both private methods dereference these fields and they stay null until it
    /// assigns them.
    /// </summary>
    class MainCMGCalculator
    {
        /// <summary>
        /// Data-access object passed unchanged to every calculator step. The comparison routine
        /// also uses it for its lookup and for every record it writes.
        /// </summary>
        MainDataAccess cmgDataAccess;
        /// <summary>
        /// Shared record for one run. It supplies GrouperYear and UID for branch selection and
        /// carries the CalculationsFailed flag checked between steps. It also holds the result
        /// properties that the comparison routine reads.
        /// </summary>
        GlobalDataHolding cmgDataHolding;

        /// <summary>
        /// Entry point that stores both arguments and runs the whole chain synchronously, so on
        /// return cmgDataHolding holds whatever the steps wrote. Calling it again on the same
        /// instance replaces both fields and runs a fresh chain over the new holding object.
        /// </summary>
        public void MainCalculator(MainDataAccess da1, GlobalDataHolding dh1)
        {
            // Both fields are assigned before the chain starts because StepThroughCalculation
            // reads them rather than taking parameters.
            cmgDataHolding = dh1;
            cmgDataAccess = da1;
            // Runs the chain immediately. An exception from any step except the HIG steps, which
            // are wrapped below, propagates out of this call and skips the audit step.
            StepThroughCalculation();
        }

        /// <summary>
        /// Selects one set of calculator classes by GrouperYear and constructs them in order, each
        /// with the same cmgDataAccess and cmgDataHolding. No method is called on any constructed
        /// object here, so each step's effect comes from its constructor acting on those shared
        /// objects. After PreCalculator, each step runs only while CalculationsFailed is false, so
        /// once a step sets it every later step is skipped except the audit.
        /// </summary>
        private void StepThroughCalculation()
        {
            // A null or empty GrouperYear matches no branch, so nothing runs at all: no
            // PreCalculator, no audit, and cmgDataHolding is left as passed in.
            if (String.IsNullOrEmpty(cmgDataHolding.GrouperYear) == true)
            { }
            else
            {
                // Declared outside the branches because every year chain uses
                // CalculatorIntervEvent, PostCalculator and AuditAdd.
                CalculatorIntervEvent intervCalc;
                PostCalculator pc;
                AuditAdd aa1;
                // Years 2007 to 2015 are matched as exact strings. A value such as " 2007" fails
                // all of these tests, and Int32.Parse below turns it into 2007, which no later
                // branch accepts, so nothing runs for it.
                if (cmgDataHolding.GrouperYear == "2007")
                {
                    CalculatorCMG cmg1;
                    CalculatorAge age1;
                    CalculatorFlaggedInterv fi1;
                    CalculatorComorbidity comorb1;
                    CalculatorIntervOOH oohcalc1;
                    CalculatorELOSRIW RIWcalc1;
                    CalculatorDPG dpgCalc1;
                    // PreCalculator runs unconditionally in every branch and is the first step
                    // that can set CalculationsFailed. The flag never skips it.
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);
                    // Each guarded step reads the flag again, so a failure set by any earlier
                    // step, including PreCalculator, stops this step and all that follow. For
                    // example, if the flag becomes true during CalculatorAge, nothing from
                    // CalculatorFlaggedInterv through PostCalculator is constructed.
                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW(cmgDataAccess, cmgDataHolding);
                    // In 2007 through 2010 the DPG step runs before PostCalculator. From 2011 on
                    // there is no DPG step, and a CalculatorDADCACS step runs after PostCalculator
                    // instead.
                    if (cmgDataHolding.CalculationsFailed == false) dpgCalc1 = new CalculatorDPG(cmgDataAccess, cmgDataHolding);
                    // PostCalculator is the same class in every chain. It is the last flag-guarded
                    // step up to 2010.
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);
                    // The audit step is gated on UID only, not on CalculationsFailed. A failed run
                    // with a UID is still audited, while a run with a null UID is never audited,
                    // even when it succeeds.
                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);

                }
                else if (cmgDataHolding.GrouperYear == "2008")
                {
                    // 2008 replaces CalculatorCMG, CalculatorFlaggedInterv, CalculatorIntervOOH,
                    // CalculatorELOSRIW and CalculatorDPG with their 2008 classes. The age,
                    // comorbidity, intervention-event and post steps keep the 2007 classes.
                    CalculatorCMG2008 cmg1;
                    CalculatorAge age1;
                    CalculatorFlaggedInterv2008 fi1;
                    CalculatorComorbidity comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2008 RIWcalc1;
                    CalculatorDPG2008 dpgCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2008(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);
 
                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) dpgCalc1 = new CalculatorDPG2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);

                }
                else if (cmgDataHolding.GrouperYear == "2009")
                {
                    // 2009 reuses CalculatorCMG2008 and CalculatorIntervOOH2008 and switches the
                    // flagged-intervention, ELOS/RIW and DPG steps to their 2009 classes.
                    CalculatorCMG2008 cmg1;
                    CalculatorAge age1;
                    CalculatorFlaggedInterv2009 fi1;
                    CalculatorComorbidity comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2009 RIWcalc1;
                    CalculatorDPG2009 dpgCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2008(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) dpgCalc1 = new CalculatorDPG2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (cmgDataHolding.GrouperYear == "2010")
                {
                    // 2010 differs from 2009 only in using CalculatorELOSRIW2010.
                    CalculatorCMG2008 cmg1;
                    CalculatorAge age1;
                    CalculatorFlaggedInterv2009 fi1;
                    CalculatorComorbidity comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2010 RIWcalc1;
                    CalculatorDPG2009 dpgCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2008(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2010(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) dpgCalc1 = new CalculatorDPG2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (cmgDataHolding.GrouperYear == "2011")
                {
                    // 2011 switches to CalculatorAge_2011 and CalculatorELOSRIW2011 and drops the
                    // DPG step. CalculatorDADCACS takes that slot but runs after PostCalculator
                    // rather than before it.
                    CalculatorCMG2008 cmg1;
                    CalculatorAge_2011 age1;
                    CalculatorFlaggedInterv2009 fi1;
                    CalculatorComorbidity comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2011 RIWcalc1;
                    CalculatorDADCACS cacsCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2008(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2011(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2011(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);
                    // Running after PostCalculator means this step receives cmgDataHolding as
                    // PostCalculator left it. It is skipped if the failure flag became true at any
                    // earlier point, including during PostCalculator.
                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc1 = new CalculatorDADCACS(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (cmgDataHolding.GrouperYear == "2012")
                {
                    // 2012 moves to the 2012 CMG, comorbidity, ELOS/RIW and CACS classes and adds
                    // CalculateHIG as the last calculation step before the audit.
                    CalculatorCMG2012 cmg1;
                    CalculatorAge_2011 age1;
                    CalculatorFlaggedInterv2009 fi1;
                    CalculatorComorbidity2012 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2012 RIWcalc1;
                    CalculatorDADCACS2012 cacsCalc1;
                    CalculateHIG hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2012(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2011(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2012(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2012(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc1 = new CalculatorDADCACS2012(cmgDataAccess, cmgDataHolding);
                    // Any exception thrown while constructing CalculateHIG is caught and
                    // discarded, so the run still reaches the audit step. Results written by
                    // earlier steps stay in cmgDataHolding, as does anything CalculateHIG wrote
                    // before it threw; every later chain wraps its HIG step the same way.
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (cmgDataHolding.GrouperYear == "2013")
                {
                    // 2013 uses CalculatorCMG2013, CalculatorAge_2013 and CalculatorDADCACS2013
                    // and keeps the 2012 comorbidity and ELOS/RIW classes.
                    CalculatorCMG2013 cmg1;
                    CalculatorAge_2013 age1;
                    CalculatorFlaggedInterv2009 fi1;
                    CalculatorComorbidity2012 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2012 RIWcalc1;
                    CalculatorDADCACS2013 cacsCalc1;
                    CalculateHIG hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2013(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2013(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2012(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2012(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc1 = new CalculatorDADCACS2013(cmgDataAccess, cmgDataHolding);
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (cmgDataHolding.GrouperYear == "2014")
                {
                    // 2014 changes only the comorbidity and CACS steps, to
                    // CalculatorComorbidity2014 and CalculatorDADCACS2014.
                    CalculatorCMG2013 cmg1;
                    CalculatorAge_2013 age1;
                    CalculatorFlaggedInterv2009 fi1;
                    CalculatorComorbidity2014 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2012 RIWcalc1;
                    CalculatorDADCACS2014 cacsCalc1;
                    CalculateHIG hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2013(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2013(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2009(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2014(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2012(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc1 = new CalculatorDADCACS2014(cmgDataAccess, cmgDataHolding);
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (cmgDataHolding.GrouperYear == "2015")
                {
                    // 2015 moves the CMG, flagged-intervention, ELOS/RIW and HIG steps to
                    // CalculatorCMG2015, CalculatorFlaggedInterv2015, CalculatorELOSRIW2015 and
                    // CalculateHIG_2015. It keeps CalculatorDADCACS2014.
                    CalculatorCMG2015 cmg1;
                    CalculatorAge_2013 age1;
                    CalculatorFlaggedInterv2015 fi1;
                    CalculatorComorbidity2014 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2015 RIWcalc1;
                    CalculatorDADCACS2014 cacsCalc;
                    CalculateHIG_2015 hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2015(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2013(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2015(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2014(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2015(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc = new CalculatorDADCACS2014(cmgDataAccess, cmgDataHolding);
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG_2015(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (Int32.Parse(cmgDataHolding.GrouperYear) == 2016 || Int32.Parse(cmgDataHolding.GrouperYear) == 2017)
                {
                    // 2016 and 2017 share one chain: the 2015 chain with CalculatorELOSRIW2016 in
                    // place of CalculatorELOSRIW2015.
                    CalculatorCMG2015 cmg1;
                    CalculatorAge_2013 age1;
                    CalculatorFlaggedInterv2015 fi1;
                    CalculatorComorbidity2014 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2016 RIWcalc1;
                    CalculatorDADCACS2014 cacsCalc;
                    CalculateHIG_2015 hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2015(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2013(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2015(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2014(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2016(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc = new CalculatorDADCACS2014(cmgDataAccess, cmgDataHolding);
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG_2015(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (Int32.Parse(cmgDataHolding.GrouperYear) >= 2018 && Int32.Parse(cmgDataHolding.GrouperYear) <= 2021)
                {
                    // 2018 to 2021 use the 2018 CMG, ELOS/RIW, CACS and HIG classes and keep the
                    // earlier age, flagged-intervention, comorbidity and OOH classes.
                    CalculatorCMG2018 cmg1;
                    CalculatorAge_2013 age1;
                    CalculatorFlaggedInterv2015 fi1;
                    CalculatorComorbidity2014 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2018 RIWcalc1;
                    CalculatorDADCACS2018 cacsCalc;
                    CalculateHIG_2018 hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2018(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2013(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2015(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2014(cmgDataAccess, cmgDataHolding);
                    // From 2018 on, CalculatorIntervEvent runs before CalculatorIntervOOH2008, the
                    // reverse of every earlier chain. Each step receives the holding object as the
                    // previous step left it, so keep this order when editing either chain.
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2018(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc = new CalculatorDADCACS2018(cmgDataAccess, cmgDataHolding);
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG_2018(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }
                else if (Int32.Parse(cmgDataHolding.GrouperYear) >= 2022)
                {
                    // Same as the 2018 chain except for CalculatorCMG2022 and
                    // CalculatorDADCACS2022. CalculatorELOSRIW2018 and CalculateHIG_2018 are kept.
                    CalculatorCMG2022 cmg1;
                    CalculatorAge_2013 age1;
                    CalculatorFlaggedInterv2015 fi1;
                    CalculatorComorbidity2014 comorb1;
                    CalculatorIntervOOH2008 oohcalc1;
                    CalculatorELOSRIW2018 RIWcalc1;
                    CalculatorDADCACS2022 cacsCalc;
                    CalculateHIG_2018 hipCalc1;
                    PreCalculator pc1 = new PreCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cmg1 = new CalculatorCMG2022(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) age1 = new CalculatorAge_2013(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) fi1 = new CalculatorFlaggedInterv2015(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) comorb1 = new CalculatorComorbidity2014(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) intervCalc = new CalculatorIntervEvent(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) oohcalc1 = new CalculatorIntervOOH2008(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) RIWcalc1 = new CalculatorELOSRIW2018(cmgDataAccess, cmgDataHolding);
                    if (cmgDataHolding.CalculationsFailed == false) pc = new PostCalculator(cmgDataAccess, cmgDataHolding);

                    if (cmgDataHolding.CalculationsFailed == false) cacsCalc = new CalculatorDADCACS2022(cmgDataAccess, cmgDataHolding);
                    try
                    {
                        if (cmgDataHolding.CalculationsFailed == false) hipCalc1 = new CalculateHIG_2018(cmgDataAccess, cmgDataHolding);
                    }
                    catch { }

                    if (cmgDataHolding.UID != null) aa1 = new AuditAdd(cmgDataAccess, cmgDataHolding);
                }



            }

        }


        /// <summary>
        /// Compares the values in cmgDataHolding with a stored row fetched by
        /// cmgDataAccess.testingResults and records each difference through
        /// cmgDataAccess.testingGrouper, then writes the UID to the console. Each check is an exact
        /// string comparison that is skipped when the stored value is empty. Only dv[0] is read, so
        /// the view needs at least one row, or the indexer throws. Example: stored MCC "05" against
        /// MCCValue "06" records "MCC C-05 M-06".
        /// </summary>
        private void TestAgainstCIHI()
        {
            // UID keys both the lookup and each record written below. The fields must already be
            // set by MainCalculator, or this line dereferences a null cmgDataHolding.
            String id = cmgDataHolding.UID;
            System.Data.DataView dv = cmgDataAccess.testingResults(id);
            // ToString on a DBNull column gives an empty string, so null stored columns are
            // skipped by the second test rather than reported.
            if(dv[0]["MCC"].ToString() != cmgDataHolding.MCCValue && dv[0]["MCC"].ToString() != "")
            {
                // The message gives the column name, then C- with the stored value, then M- with
                // the value from cmgDataHolding. Every later check follows the same pattern.
                cmgDataAccess.testingGrouper(id, "MCC C-" + dv[0]["MCC"].ToString() + " M-" + cmgDataHolding.MCCValue);
            }
            if (dv[0]["MCCPartition"].ToString() != cmgDataHolding.MCCPartitionCode && dv[0]["MCCPartition"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "MCCPartition C-" + dv[0]["MCCPartition"].ToString() + " M-" + cmgDataHolding.MCCPartitionCode);
            }
            if (dv[0]["MCCSubPartition"].ToString() != cmgDataHolding.MCCSubpartition && dv[0]["MCCSubPartition"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "MCCSubPartition C-" + dv[0]["MCCSubPartition"].ToString() + " M-" + cmgDataHolding.MCCSubpartition);
            }
            if (dv[0]["Comorbidity"].ToString() != cmgDataHolding.Comorbidity_Level && dv[0]["Comorbidity"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "Comorbidity C-" + dv[0]["Comorbidity"].ToString() + " M-" + cmgDataHolding.Comorbidity_Level);
            }
            if (dv[0]["CMGAgeCat"].ToString() != cmgDataHolding.AgeCategoryCode && dv[0]["CMGAgeCat"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "CMGAgeCat C-" + dv[0]["CMGAgeCat"].ToString() + " M-" + cmgDataHolding.AgeCategoryCode);
            }
            // Column and property names differ for several checks. ComorbidityCountCode is
            // compared with Comorbidity_Count, and the later IntervOOHCountCode, Trim,
            // IntervEventReturn and DPGReturn checks use OOHCount, TRIM,
            // SetIntervEventReturnCodeValue and DPGRIWReturn.
            if (dv[0]["ComorbidityCountCode"].ToString() != cmgDataHolding.Comorbidity_Count && dv[0]["ComorbidityCountCode"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "ComorbidityCountCode C-" + dv[0]["ComorbidityCountCode"].ToString() + " M-" + cmgDataHolding.Comorbidity_Count);
            }
            if (dv[0]["FlaggedIntervCountCode"].ToString() != cmgDataHolding.FlaggedIntervCountCode && dv[0]["FlaggedIntervCountCode"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "FlaggedIntervCountCode C-" + dv[0]["FlaggedIntervCountCode"].ToString() + " M-" + cmgDataHolding.FlaggedIntervCountCode);
            }
            if (dv[0]["IntervEventCountCode"].ToString() != cmgDataHolding.IntervEventCntCode && dv[0]["IntervEventCountCode"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "IntervEventCountCode C-" + dv[0]["IntervEventCountCode"].ToString() + " M-" + cmgDataHolding.IntervEventCntCode);
            }
            if (dv[0]["IntervOOHCountCode"].ToString() != cmgDataHolding.OOHCount && dv[0]["IntervOOHCountCode"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "IntervOOHCountCode C-" + dv[0]["IntervOOHCountCode"].ToString() + " M-" + cmgDataHolding.OOHCount);
            }
            if (dv[0]["IntervEpisodeSeqUsed"].ToString() != cmgDataHolding.IntervEpisodeSeqUsed && dv[0]["IntervEpisodeSeqUsed"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "IntervEpisodeSeqUsed C-" + dv[0]["IntervEpisodeSeqUsed"].ToString() + " M-" + cmgDataHolding.IntervEpisodeSeqUsed);
            }
            // RIWValue and ELOS are compared as text, so a formatting difference is recorded even
            // when the numbers are equal. For example, stored "1.50" against "1.5" produces
            // "RIWValue C-1.50 M-1.5".
            if (dv[0]["RIWValue"].ToString() != cmgDataHolding.RIWValue && dv[0]["RIWValue"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "RIWValue C-" + dv[0]["RIWValue"].ToString() + " M-" + cmgDataHolding.RIWValue);
            }
            if (dv[0]["ELOS"].ToString() != cmgDataHolding.ELOS && dv[0]["ELOS"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "ELOS C-" + dv[0]["ELOS"].ToString() + " M-" + cmgDataHolding.ELOS);
            }
            if (dv[0]["Trim"].ToString() != cmgDataHolding.TRIM && dv[0]["Trim"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "Trim C-" + dv[0]["Trim"].ToString() + " M-" + cmgDataHolding.TRIM);
            }
            if (dv[0]["ComorbTotal"].ToString() != cmgDataHolding.Comorbidity_Total_Factor && dv[0]["ComorbTotal"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "ComorbTotal C-" + dv[0]["ComorbTotal"].ToString() + " M-" + cmgDataHolding.Comorbidity_Total_Factor);
            }
            if (dv[0]["ComorbReturn"].ToString() != cmgDataHolding.Comorbidity_Return_Code && dv[0]["ComorbReturn"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "ComorbReturn C-" + dv[0]["ComorbReturn"].ToString() + " M-" + cmgDataHolding.Comorbidity_Return_Code);
            }
            if (dv[0]["FlaggedIntervReturn"].ToString() != cmgDataHolding.FlaggedIntervReturn && dv[0]["FlaggedIntervReturn"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "FlaggedIntervReturn C-" + dv[0]["FlaggedIntervReturn"].ToString() + " M-" + cmgDataHolding.FlaggedIntervReturn);
            }
            if (dv[0]["IntervEventReturn"].ToString() != cmgDataHolding.SetIntervEventReturnCodeValue && dv[0]["IntervEventReturn"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "IntervEventReturn C-" + dv[0]["IntervEventReturn"].ToString() + " M-" + cmgDataHolding.SetIntervEventReturnCodeValue);
            }
            if (dv[0]["IntervOOHReturn"].ToString() != cmgDataHolding.OOHReturnCode && dv[0]["IntervOOHReturn"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "IntervOOHReturn C-" + dv[0]["IntervOOHReturn"].ToString() + " M-" + cmgDataHolding.OOHReturnCode);
            }
            // These checks do not look at GrouperYear. For chains without a DPG step, DPG and
            // DPGRIW are compared using whatever values those properties carry after the chain.
            if (dv[0]["DPG"].ToString() != cmgDataHolding.DPG && dv[0]["DPG"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "DPG C-" + dv[0]["DPG"].ToString() + " M-" + cmgDataHolding.DPG);
            }
            if (dv[0]["DPGRIW"].ToString() != cmgDataHolding.DPGRIW && dv[0]["DPGRIW"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "DPGRIW C-" + dv[0]["DPGRIW"].ToString() + " M-" + cmgDataHolding.DPGRIW);
            }
            if (dv[0]["DPGReturn"].ToString() != cmgDataHolding.DPGRIWReturn && dv[0]["DPGReturn"].ToString() != "")
            {
                cmgDataAccess.testingGrouper(id, "DPGReturn C-" + dv[0]["DPGReturn"].ToString() + " M-" + cmgDataHolding.DPGRIWReturn);
            }

            // Written once after all checks, whether or not any difference was recorded.
            Console.WriteLine(id);
        }
    }
}
