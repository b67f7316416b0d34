/*
 * Rebuilds a form's care-regime PS rows from the custom screen's admitting-area entries. The
 * constructor stores the module and picks one of two field-ID sets: FK209xx when the module is
 * CurrentSDS, FK109xx otherwise. It also takes the AdmittingArea dictionary from the custom
 * screen, so that screen must be a GALNEVIK_CustomerScreen. Execute runs UpdatePS, which keeps
 * entries flagged as administrative events, merges them by hospital service, orders them by care
 * days and passes the service and day arrays to UpdatePS_Data, which clears and rewrites the form
 * rows. HasNegativeDays is recomputed on each run for callers to read afterwards.
 */
using System.Collections.Generic;
using LORLANIX.ClassInterfaces;
using LORLANIX.Common;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// Populate all section related with the Care Regime (only in the form)
    /// </summary>
    public class cGALNEVIK_PopulateService
    {
        /// <summary>
        /// Keyed by int; UpdatePS reads keys 0 to Count-1 in turn, so the keys must be exactly that
        /// range or the dictionary lookup throws.
        /// </summary>
        private Dictionary<int, cGALNEVIK_PatientService> AdmittingArea;

        /// <summary>
        /// Constructor
        /// </summary>
        public cGALNEVIK_PopulateService(IModule module)
        {
            Module = module;

            // CurrentSDS selects the FK209xx fields in UpdatePS_Data; every other module ID
            // selects FK109xx.
            if (Module.ModuleElement.ModuleID == eModuleID.CurrentSDS)
            {
                IsDAD = false;
            }
            else
            {
                IsDAD = true;
            }

            // The cast throws InvalidCastException if the module's custom screen is of another
            // type.
            AdmittingArea = ((GALNEVIK_CustomerScreen)Module.GetCustomScreen()).AdmittingArea;
        }

        /// <summary>
        /// Property referent to a IModule
        /// </summary>
        private IModule Module
        {
            get; set;
        }

        private bool IsDAD
        {
            get; set;
        }

        /// <summary>
        /// UpdatePS resets this to false and sets it to true when any merged slot ends with a
        /// negative day total; the check runs only when two or more slots exist, so with a single
        /// slot it stays false.
        /// </summary>
        public bool HasNegativeDays
        {
            get; private set;
        }

        /// <summary>
        /// Populate PS section on interface from CR
        /// </summary>
        private void UpdatePS()
        {
            // Every array is sized for the worst case where each entry becomes its own slot.
            int TotalPS = AdmittingArea.Count;
            long[] arrServices = new long[TotalPS];
            int[] arrDays = new int[TotalPS];

            string[] arrPatType = new string[TotalPS];
            string[] arrPatTypeService = new string[TotalPS];
            string[] arrLocal = new string[TotalPS];
            string[] arrCirurgic = new string[TotalPS];
            string[] arrCirurgicName = new string[TotalPS];

            // Index of the last filled slot; -1 means no slot yet, which also makes the first
            // qualifying entry always start a new slot.
            int i = -1;

            bool allreadyInserted = false;
            long longTemp;
            int intTemp;

            string sPatType = "";
            string sPatTypeService = "";
            string sLocal = "";
            string sCirurgic = "";
            string sCirurgicName = "";

            // Preset to -1; the merge search below skips any slot holding -1.
            for (int k = 0; k < TotalPS; k++)
            {
                arrServices[k] = -1;
            }

            for (int k = 0; k < AdmittingArea.Count; k++)
            {
                // Only entries whose Administrative_Event is "1" contribute; all others are
                // ignored.
                if (AdmittingArea[k][eGALNEVIK_PatientServiceElement.Administrative_Event] == "1")
                {
                    allreadyInserted = false;

                    // Merging is tried only once a slot exists and the service parses above zero,
                    // so each entry whose service parses to zero or less gets its own slot.
                    if (i >= 0 && cCommonMethods.ParseLong(AdmittingArea[k][eGALNEVIK_PatientServiceElement.Hospital_Service]) > 0)
                    {
                        for (int j = 0; j <= i; j++)
                        {
                            // A match adds this entry's care days to the existing slot and keeps
                            // the first entry's type, location and surgical values. Example:
                            // service 10 with 3 days, then service 10 with 4 days, gives one slot
                            // of service 10 with 7 days.
                            if (arrServices[j] != -1 && arrServices[j] == cCommonMethods.ParseLong(AdmittingArea[k][eGALNEVIK_PatientServiceElement.Hospital_Service]))
                            {
                                allreadyInserted = true;

                                arrDays[j] += cCommonMethods.ParseInteger(AdmittingArea[k][eGALNEVIK_PatientServiceElement.Number_Of_Care_Days]);

                                break;
                            }
                        }
                    }

                    if (allreadyInserted == false)
                    {
                        // A new slot fills all seven arrays at the same index so they stay aligned
                        // through the sort below.
                        i++;

                        arrServices[i] = cCommonMethods.ParseLong(AdmittingArea[k][eGALNEVIK_PatientServiceElement.Hospital_Service]);

                        arrDays[i] = cCommonMethods.ParseInteger(AdmittingArea[k][eGALNEVIK_PatientServiceElement.Number_Of_Care_Days]);

                        arrPatType[i] = AdmittingArea[k][eGALNEVIK_PatientServiceElement.Service_User_Type];
                        arrPatTypeService[i] = AdmittingArea[k][eGALNEVIK_PatientServiceElement.Service_User_Type_Text];

                        arrLocal[i] = AdmittingArea[k][eGALNEVIK_PatientServiceElement.Out_Patient_Location_Code];
                        arrCirurgic[i] = AdmittingArea[k][eGALNEVIK_PatientServiceElement.Surgical_Intervention];
                        arrCirurgicName[i] = AdmittingArea[k][eGALNEVIK_PatientServiceElement.Surgical_Intervention_Text];
                    }
                }
            }

            HasNegativeDays = false;

            if (i > 0) //Should have more than 1 Service
            {
                /****** Orders PS Service, by days per service, descending ******/
                for (int k = 0; k < i; k++)
                {
                    // Exchange sort: for each position k, every later slot with more days is
                    // swapped in, moving all seven arrays together; equal day counts are not
                    // swapped. Example: (10,7),(20,5),(30,9) becomes (30,9),(10,7),(20,5).
                    for (int j = k + 1; j <= i; j++)
                    {
                        if (arrDays[k] < arrDays[j])
                        {
                            longTemp = arrServices[k];
                            intTemp = arrDays[k];

                            sPatType = arrPatType[k];
                            sPatTypeService = arrPatTypeService[k];
                            sLocal = arrLocal[k];
                            sCirurgic = arrCirurgic[k];
                            sCirurgicName = arrCirurgicName[k];

                            arrServices[k] = arrServices[j];
                            arrDays[k] = arrDays[j];

                            arrPatType[k] = arrPatType[j];
                            arrPatTypeService[k] = arrPatTypeService[j];
                            arrLocal[k] = arrLocal[j];
                            arrCirurgic[k] = arrCirurgic[j];
                            arrCirurgicName[k] = arrCirurgicName[j];

                            arrServices[j] = longTemp;
                            arrDays[j] = intTemp;

                            arrPatType[j] = sPatType;
                            arrPatTypeService[j] = sPatTypeService;
                            arrLocal[j] = sLocal;
                            arrCirurgic[j] = sCirurgic;
                            arrCirurgicName[j] = sCirurgicName;
                        }
                    }

                    // Position k is final after its inner pass, so its total is checked here; the
                    // last slot i is never a k and is checked after the loop.
                    if (arrDays[k] < 0)
                    {
                        HasNegativeDays = true;
                    }
                }

                if (arrDays[i] < 0)
                {
                    HasNegativeDays = true;
                }

                // When the top slot's patient type is "99", it trades places with the runner-up,
                // so the slot with the second-most days is shown first. This happens even if the
                // runner-up is also "99".
                if (arrPatType[0] == "99" && i > 0)
                {
                    longTemp = arrServices[0];
                    intTemp = arrDays[0];

                    sPatType = arrPatType[0];
                    sPatTypeService = arrPatTypeService[0];
                    sLocal = arrLocal[0];
                    sCirurgic = arrCirurgic[0];
                    sCirurgicName = arrCirurgicName[0];

                    arrServices[0] = arrServices[1];
                    arrDays[0] = arrDays[1];

                    arrPatType[0] = arrPatType[1];
                    arrPatTypeService[0] = arrPatTypeService[1];
                    arrLocal[0] = arrLocal[1];
                    arrCirurgic[0] = arrCirurgic[1];
                    arrCirurgicName[0] = arrCirurgicName[1];

                    arrServices[1] = longTemp;
                    arrDays[1] = intTemp;

                    arrPatType[1] = sPatType;
                    arrPatTypeService[1] = sPatTypeService;
                    arrLocal[1] = sLocal;
                    arrCirurgic[1] = sCirurgic;
                    arrCirurgicName[1] = sCirurgicName;
                }
            }

            // With no qualifying entries i is still -1, and the form rows are left as they were.
            if (i >= 0)
            {
                //Updates the PS section
                UpdatePS_Data(i, arrServices, arrDays);
            }
        }

        /// <summary>
        /// TotalPS here is the last filled index, not a count, so TotalPS + 1 rows are written.
        /// Rows are 1-based: form row n takes slot n-1.
        /// </summary>
        private void UpdatePS_Data(int TotalPS, long[] arrServices, int[] arrDays)
        {
            cFieldElements fe;

            cFieldElements feO;
            cFieldElements feSU;
            cFieldElements feST;
            cFieldElements feSN;
            cFieldElements feDC;
            cFieldElements feLO;
            cFieldElements feCI;

            cFieldElements feA;
            cFieldElements feB;
            cFieldElements feC;
            cFieldElements feD;

            // Both branches fetch the same twelve field roles; only the FK109xx or FK209xx prefix
            // differs, following IsDAD.
            if (IsDAD)
            {
                fe = (cFieldElements)Module.Fields["FK10901"].FieldElements;

                feO = (cFieldElements)Module.Fields["FK10912"].FieldElements;
                feSU = (cFieldElements)Module.Fields["FK10902"].FieldElements;
                feST = (cFieldElements)Module.Fields["FK10903"].FieldElements;
                feSN = (cFieldElements)Module.Fields["FK10904"].FieldElements;
                feDC = (cFieldElements)Module.Fields["FK10906"].FieldElements;
                feLO = (cFieldElements)Module.Fields["FK10907"].FieldElements;
                feCI = (cFieldElements)Module.Fields["FK10905"].FieldElements;

                feA = (cFieldElements)Module.Fields["FK10908"].FieldElements;
                feB = (cFieldElements)Module.Fields["FK10909"].FieldElements;
                feC = (cFieldElements)Module.Fields["FK10910"].FieldElements;
                feD = (cFieldElements)Module.Fields["FK10911"].FieldElements;
            }
            else
            {
                fe = (cFieldElements)Module.Fields["FK20901"].FieldElements;

                feO = (cFieldElements)Module.Fields["FK20912"].FieldElements;
                feSU = (cFieldElements)Module.Fields["FK20902"].FieldElements;
                feST = (cFieldElements)Module.Fields["FK20903"].FieldElements;
                feSN = (cFieldElements)Module.Fields["FK20904"].FieldElements;
                feDC = (cFieldElements)Module.Fields["FK20906"].FieldElements;
                feLO = (cFieldElements)Module.Fields["FK20907"].FieldElements;
                feCI = (cFieldElements)Module.Fields["FK20905"].FieldElements;

                feA = (cFieldElements)Module.Fields["FK20908"].FieldElements;
                feB = (cFieldElements)Module.Fields["FK20909"].FieldElements;
                feC = (cFieldElements)Module.Fields["FK20910"].FieldElements;
                feD = (cFieldElements)Module.Fields["FK20911"].FieldElements;
            }

            // Deletes from the highest row down and uses feSU's row count for every field. Row 1
            // of fe and feO is kept because they are deleted only above row 1, while row 1 of the
            // other ten fields is removed too.
            for (int i = feSU.Count; i >= 1; i--)
            {
                if (i > 1)
                {
                    fe.Delete(i);
                    feO.Delete(i);
                }

                feSU.Delete(i);
                feST.Delete(i);
                feSN.Delete(i);
                feDC.Delete(i);
                feLO.Delete(i);
                feCI.Delete(i);

                feA.Delete(i);
                feB.Delete(i);
                feC.Delete(i);
                feD.Delete(i);
            }

            // Recreates rows 1 through TotalPS + 1; fe and feO get only rows 2 onward because
            // their row 1 survived the delete. Only the ordinal, service and day fields are given
            // values here.
            for (int i = 1; i <= TotalPS + 1; i++)
            {
                if (i > 1)
                {
                    fe.Include(i);
                    feO.Include(i);
                }

                feSU.Include(i);
                feST.Include(i);
                feSN.Include(i);
                feDC.Include(i);
                feLO.Include(i);
                feCI.Include(i);

                feA.Include(i);
                feB.Include(i);
                feC.Include(i);
                feD.Include(i);

                // Example: with slots (30,9),(10,7), row 1 gets ordinal 1, service 30 and days 9,
                // and row 2 gets 2, 10 and 7.
                feSU[i][eFieldValueKey.System] = i.ToString();
                feST[i][eFieldValueKey.System] = arrServices[i - 1].ToString();
                feCI[i][eFieldValueKey.System] = arrDays[i - 1].ToString();
            }

            // Writes the row count into row 1 of the same field held as feO. Example: TotalPS 1
            // stores 2.
            if (IsDAD)
            {
                Module.Fields["FK10912"].FieldElements[1][eFieldValueKey.System] = (TotalPS + 1).ToString();
            }
            else
            {
                Module.Fields["FK20912"].FieldElements[1][eFieldValueKey.System] = (TotalPS + 1).ToString();
            }
        }

        /// <summary>
        /// Public entry point; it relies on AdmittingArea having been set by the constructor.
        /// </summary>
        public void Execute()
        {
            UpdatePS();
        }
    }
}
