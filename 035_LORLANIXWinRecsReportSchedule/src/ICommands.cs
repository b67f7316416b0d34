namespace LORLANIX.WinRecs.ReportSchedule
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// A collection of <see cref="ICommand"/>.
    /// </summary>
    public interface ICommands : IEnumerable<ICommand>, IDisposable
    {
        #region Methods

        /// <summary>
        /// Adds the <paramref name="command"/> to the collection of <see cref="ICommand"/>.
        /// </summary>
        /// <param name="command">The command to be added.</param>
        void Include(ICommand command);

        /// <summary>
        /// Adds a range of <see cref="ICommands"/> objects to the collection.
        /// </summary>
        /// <param name="commands">A defined range of <see cref="ICommand"/> objects.</param>
        void Import(ICommands commands);

        /// <summary>
        /// Clears all commands from the collection.
        /// </summary>
        void Clear();

        #endregion
    }
}
