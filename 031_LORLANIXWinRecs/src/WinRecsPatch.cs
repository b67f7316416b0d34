/*
 * Base type for a loaded patch: derived classes fill the metadata and Script through protected
 * setters, and Scripts exposes the batches parsed from Script.
 */
using System;

namespace LORLANIX.WinRecs
{
    public abstract class WinRecsPatch
    {
        private readonly Lazy<Scripts> scripts;

        public WinRecsPatch()
        {
            // Parse runs on first access to Scripts and its result is kept, so Script must be set
            // before then. Later changes to Script are ignored, and a null Script makes Parse
            // throw.
            scripts = new Lazy<Scripts>(() => Scripts.Parse(Script));
        }

        public string FileName { get; protected set; }
        public int Id { get; protected set; }
        public string Name { get; protected set; }
        public string Description { get; protected set; }
        public string Ticket { get; protected set; }
        public DateTime CreatedOn { get; protected set; }
        public string CreatedBy { get; protected set; }
        public DateTime ModifiedOn { get; protected set; }
        public string ModifiedBy { get; protected set; }

        public Version MinVersion { get; protected set; }
        public Version MaxVersion { get; protected set; }

        public bool IsRunOnce { get; protected set; }
        public string Script { get; protected set; }
        public Scripts Scripts { get { return scripts.Value; } }
    }
}
