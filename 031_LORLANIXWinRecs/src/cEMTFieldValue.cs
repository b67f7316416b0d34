/*
 * Keeps an editable value and description next to a baseline copy of each, so callers can tell
 * whether an edit changed anything. The constructor sets the baseline, IsUpdateValue compares
 * against it, and SyncOriginalValues moves the baseline up to the current values, typically after
 * a save.
 */
using System;

namespace LORLANIX.WinRecs
{
    public class cEMTFieldValue : IDisposable
    {
        #region Member Declarations

        private bool                                disposed = false; 
        
        #endregion  

        #region Constructor

        public cEMTFieldValue(string value
                                , string description)
        {
            this.Value = value;
            this.Description = description;

            this.ValueOriginal = value;
            this.DescriptionOriginal = description;
        }


        /// <summary>
        /// Disposal only sets a flag here, so the finalizer has nothing to release.
        /// </summary>
        ~cEMTFieldValue()
        {
            Dispose(false);
        }

        #endregion

        #region Properties

        public string                           Value { get; set; }
        public string                           Description { get; set; }
        public string                           ValueOriginal { get; private set; }
        public string                           DescriptionOriginal { get; private set; }

        #endregion

        #region Public Methods 

        /// <summary>
        /// The idea here is to allow the user to view an answerValue w/in the UI, 
        /// make edits and then save back. 
        /// </summary>
        public bool IsUpdateValue()
        {
            // String != compares contents, so null against null counts as unchanged, but null
            // against "" counts as a change.
            if(this.ValueOriginal != this.Value ||
               this.DescriptionOriginal != this.Description)
            {
                return true;
            }
            return false;
        }

        public void SyncOriginalValues()
        {
            // Until the next edit, IsUpdateValue returns false after this.
            this.ValueOriginal = this.Value;
            this.DescriptionOriginal = this.Description;
        }

        #endregion 


        #region Dispose Methods

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here and do nothing.
            if (disposed)
            {
                return;
            }
            disposed = true;
        }


        #endregion
    }
}
