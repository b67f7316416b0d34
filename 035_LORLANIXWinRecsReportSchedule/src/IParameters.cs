namespace LORLANIX.WinRecs.ReportSchedule
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides a set of methods for a collection of <see cref="IParameter"/>.
    /// </summary>
    public interface IParameters : IEnumerable<IParameter>, IDisposable
    {
        /// <summary>
        /// Adds the <paramref name="parameter"/> to the collection of <see cref="IParameter"/>.
        /// </summary>
        /// <param name="parameter">The parameter to be added.</param>
        void Include(IParameter parameter);
    }
}
