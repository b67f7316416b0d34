/*
 * Carries the outcome of parsing a message: success, failure and warning flags, the error and
 * warning texts, and the message itself through Value.
 */
namespace LORLANIX.HL7
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// HL7 Parser result including parsed message and errors found during parsing.
    /// </summary>
    public class HL7ParserResult
    {
        public bool IsSuccess { get; }

        public bool IsFailure { get; }

        public bool IsWarning { get; }

        public HMessage Value
        {
            get
            {
                // Reading Value when IsFailure is true throws InvalidOperationException. In every
                // other case the getter returns null.
                if (IsFailure)
                {
                    throw new InvalidOperationException();
                }

                return null;
            }
        }

        public IEnumerable<string> Errors { get; }

        public IEnumerable<string> Warnings { get; }
    }
}
