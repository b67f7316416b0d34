/*
 * Gathers the message sets of several records into one batch and keeps batch-wide totals. The
 * totals cover Count and the critical, error, warning and information levels of both system and
 * EMT types. SetCounts adds a set's figures when it is included and subtracts them when it is
 * removed, instead of recomputing from the list. Sets whose MajorMessageTypeBoth is None are not
 * taken in, and the two MajorMessageType properties rank the totals by severity.
 */
using LORLANIX.ClassInterfaces;
using System;
using System.Collections.Generic;

namespace LORLANIX.Utility
{

    public class cMessagesBatch : IMessagesBatch
    {

        /// <summary>
        /// Holds the included sets in order; a set included twice appears twice and is counted
        /// twice.
        /// </summary>
        private List<IMessages> messagesObjects;

        /// <summary>
        /// The institution, year and period strings are stored as given, and every total starts at
        /// zero.
        /// </summary>
        public cMessagesBatch(String institutionNumber, String batchYear, String batchPeriod)
        {

            this.InstitutionNumber = institutionNumber;
            this.BatchYear = batchYear;
            this.BatchPeriod = batchPeriod;
            this.Count = 0;
            this.CountCriticalMessages = 0;
            this.CountErrorMessages = 0;
            this.CountWarningMessages = 0;
            this.CountInformationMessages = 0;
            this.CountEMTCriticalMessages = 0;
            this.CountEMTErrorMessages = 0;
            this.CountEMTWarningMessages = 0;
            this.CountEMTInformationMessages = 0;
            this.messagesObjects = new List<IMessages>();
        }

        public String InstitutionNumber
        {
            get;
            set;
        }

        public String BatchYear
        {
            get;
            set;
        }

        public String BatchPeriod
        {
            get;
            set;
        }

        /// <summary>
        /// Ranks Critical, Error, Warning and Information from the batch totals. Exception,
        /// question and submit counts are not summed into the batch, so they never decide this
        /// value.
        /// </summary>
        public eMessageType MajorMessageTypeSystem
        {
            get
            {
                if (this.messagesObjects == null)
                    return eMessageType.None;

                if (this.CountCriticalMessages > 0)
                    return eMessageType.Critical;
                if (this.CountErrorMessages > 0)
                    return eMessageType.Error;
                if (this.CountWarningMessages > 0)
                    return eMessageType.Warning;
                if (this.CountInformationMessages > 0)
                    return eMessageType.Information;
                return eMessageType.None;
            }
        }

        /// <summary>
        /// Ranks EMT_Critical, EMT_Error, EMT_Warning and EMT_Information. With no EMT total above
        /// zero it returns None even if system messages exist.
        /// </summary>
        public eMessageType MajorMessageTypeEMT
        {
            get
            {
                if (this.messagesObjects == null)
                    return eMessageType.None;

                if (this.CountEMTCriticalMessages > 0)
                    return eMessageType.EMT_Critical;
                if (this.CountEMTErrorMessages > 0)
                    return eMessageType.EMT_Error;
                if (this.CountEMTWarningMessages > 0)
                    return eMessageType.EMT_Warning;
                if (this.CountEMTInformationMessages > 0)
                    return eMessageType.EMT_Information;
                return eMessageType.None;
            }
        }

        public Int32 Count
        {
            get;
            private set;
        }

        public Int32 CountCriticalMessages
        {
            get;
            private set;
        }

        public Int32 CountErrorMessages
        {
            get;
            private set;
        }

        public Int32 CountWarningMessages
        {
            get;
            private set;
        }

        public Int32 CountInformationMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTCriticalMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTErrorMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTWarningMessages
        {
            get;
            private set;
        }

        public Int32 CountEMTInformationMessages
        {
            get;
            private set;
        }

        /// <summary>
        /// Empties the list and zeroes the totals but leaves institution, year and period
        /// unchanged.
        /// </summary>
        public void Clear()
        {
            this.Count = 0;
            this.CountCriticalMessages = 0;
            this.CountErrorMessages = 0;
            this.CountWarningMessages = 0;
            this.CountInformationMessages = 0;
            this.CountEMTCriticalMessages = 0;
            this.CountEMTErrorMessages = 0;
            this.CountEMTInformationMessages = 0;
            this.CountEMTWarningMessages = 0;
            this.messagesObjects.Clear();
        }

        /// <summary>
        /// Copies another batch's sets into this one, each through Include(IMessages), so empty
        /// sets are filtered again and totals added per set; a null batch is ignored.
        /// </summary>
        public void Include(IMessagesBatch messagesBatch)
        {
            if (messagesBatch == null)
                return;

            foreach (IMessages messages in messagesBatch)
            {
                this.Include(messages);
            }
        }

        /// <summary>
        /// A set with no message of any ranked type is skipped, so it is neither enumerated nor
        /// added to Count. A set holding only type None messages is skipped as well, even though
        /// its own Count is nonzero.
        /// </summary>
        public void Include(IMessages messages)
        {
            if (messages == null)
                return;
            if (messages.MajorMessageTypeBoth == eMessageType.None)
                return;

            this.messagesObjects.Add(messages);
            this.SetCounts(messages, 1);
        }

        /// <summary>
        /// List.Remove uses Equals, which cMessages does not override, so the same instance must be
        /// passed; a set that was never included changes nothing.
        /// </summary>
        public void Remove(IMessages messages)
        {
            // Counts of a removed set are taken back out of the totals.
            if (this.messagesObjects.Remove(messages))
                this.SetCounts(messages, -1);
        }

        /// <summary>
        /// Enumerates the live list, so Include or Remove during a loop makes List throw
        /// InvalidOperationException.
        /// </summary>
        public IEnumerator<IMessages> GetEnumerator()
        {
            return this.messagesObjects.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Multiplying by sign keeps add and remove symmetric only if the set's counts have not
        /// changed between Include and Remove.
        /// </summary>
        private void SetCounts(IMessages messages, int sign)
        {
            // A snapshot sum; messages added to a set after Include are not reflected. Sets with
            // Count 3 and 2 give a batch Count of 5. Remove takes a set back out with sign -1.
            this.Count += sign * messages.Count;
            this.CountCriticalMessages += sign * messages.CountCriticalMessages;
            this.CountErrorMessages += sign * messages.CountErrorMessages;
            this.CountWarningMessages += sign * messages.CountWarningMessages;
            this.CountInformationMessages += sign * messages.CountInformationMessages;
            this.CountEMTCriticalMessages += sign * messages.CountEMTCriticalMessages;
            this.CountEMTErrorMessages += sign * messages.CountEMTErrorMessages;
            this.CountEMTWarningMessages += sign * messages.CountEMTWarningMessages;
            this.CountEMTInformationMessages += sign * messages.CountEMTInformationMessages;
        }
    }
}
