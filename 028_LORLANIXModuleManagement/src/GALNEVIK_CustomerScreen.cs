using System.Collections.Generic;
using LORLANIX.ClassInterfaces;

namespace LORLANIX.ModuleManagement
{
    /// <summary>
    /// The GALNEVIK customer screen of a DAD/SDS/CCR record: its admitting areas (patient services),
    /// nursing areas, OR episodes and OR procedures, keyed by occurrence. Built from its callers
    /// (ModuleCCR/DAD/SDS, the record screens). No query that loads these rows is known from the
    /// code, so the lists start as null (the modules then keep the stored counts) until the screen
    /// fills them; Save writes every row through the row's own Save.
    /// </summary>
    public class GALNEVIK_CustomerScreen
    {
        public GALNEVIK_CustomerScreen(IModule module)
        {
            Module = module;
        }

        public IModule Module { get; private set; }

        public Dictionary<int, cGALNEVIK_PatientService> AdmittingArea { get; set; }
        public Dictionary<int, cGALNEVIK_NursingArea> NursingArea { get; set; }
        public Dictionary<int, cGALNEVIK_SurgicalEpisode> OREpisode { get; set; }
        public Dictionary<int, cGALNEVIK_SurgicalProcedure> ORProcedure { get; set; }

        public bool HasTransfer => AdmittingArea != null && AdmittingArea.Count > 0;
        public bool HasSurgical => OREpisode != null && OREpisode.Count > 0;

        /// <summary>
        /// Saves all rows; false when any row fails (the others are still saved).
        /// </summary>
        public bool Save()
        {
            bool ok = true;
            if (AdmittingArea != null) foreach (var row in AdmittingArea.Values) ok &= row.Save();
            if (NursingArea != null) foreach (var row in NursingArea.Values) ok &= row.Save();
            if (OREpisode != null) foreach (var row in OREpisode.Values) ok &= row.Save();
            if (ORProcedure != null) foreach (var row in ORProcedure.Values) ok &= row.Save();
            return ok;
        }
    }
}
