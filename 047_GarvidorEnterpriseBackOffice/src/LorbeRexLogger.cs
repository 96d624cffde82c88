/*
 * Reads, lists, saves and allocates LorbeRexLog records, and each method that touches the database
 * opens its own AEPersistence for the session and disposes it before returning. ReadLog looks up
 * the oldest entry by assessment number and originator, or else by BOI reference, and can return
 * an unsaved new entry. The two Get methods return incomplete or completed entries, passing
 * LorbeRexLogDetail to the search, and UpdateLogEntry saves an entry group.
 * AllocateNextAvailableAssessmentNumber walks forward from a given number until it finds one
 * unused in both the log and the assessment summaries. It then saves a log row that claims the
 * number and may update the work provider's prefix sequence.
 */
using System;
using System.Collections.Generic;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Persistence;


namespace Garvidor.Enterprise.BackOffice
{
    public class LorbeRexLogger
    {
        #region Public Methods

        /// <summary>
        /// Attempts to find a log entry. If this fails and existingOnly is false, creates a new object
        /// to insert into the log table. The object is saved by the calling code.
        /// </summary>
        public static LorbeRexLog ReadLog(Guid sessionId, string assessmentNumber, string originator, string BOIReference, bool existingOnly)
        {
            LorbeRexLog ret = null;
            // The assessment number and originator pair takes priority. When both are non-empty, a
            // miss there leaves ret null without trying BOIReference, which is searched only when
            // the pair is incomplete.
            if (!String.IsNullOrEmpty(assessmentNumber) && !String.IsNullOrEmpty(originator))
                ret = ReadLog(sessionId, assessmentNumber, originator);
            else if (!String.IsNullOrEmpty(BOIReference))
                ret = ReadLog(sessionId, BOIReference);
            // A new entry is built only when nothing was found and existingOnly is false. It
            // carries just the three lookup values and is not saved here.
            if (ret == null && !existingOnly)
            {
                ret = new LorbeRexLog();
                ret.AssessmentNumber = assessmentNumber;
                ret.Originator = originator;
                ret.BOIReference = BOIReference;
            }
            return ret;
        }

        /// <summary>
        /// Returns list of lorberex log entries not yet marked as completed.
        /// </summary>
        public static List<LorbeRexLog> GetIncompleteLogEntries(Guid sessionId)
        {
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                // Selects entries with no completion date that have been created or queued,
                // ordered with the newest queue date first.
                EntityList<LorbeRexLog> logList = (EntityList<LorbeRexLog>)persistence.Search(
                    "DateCompleted is null and (DateCreated is not null or DateQueued is not null)", "DateQueued desc",
                    typeof(LorbeRexLog), new string[] { "LorbeRexLogDetail" }, new string[] { "startTime" },
                    new object[] { (DateTime)(persistence.DatabaseDateTime - (new TimeSpan(1, 0, 0))) }, 0);
                // The EntityList is copied into a plain List inside the using block, before the
                // persistence is disposed.
                List<LorbeRexLog> ret = new List<LorbeRexLog>();
                foreach (LorbeRexLog log in logList)
                    ret.Add(log);
                return ret;
            }
        }

        /// <summary>
        /// Returns list of lorberex log entries completed between the given dates/times
        /// </summary>
        public static List<LorbeRexLog> GetCompletedLogEntries(Guid sessionId, DateTime dtStart, DateTime dtEnd)
        {
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                // Both bounds are inclusive, so an entry completed exactly at dtStart or dtEnd is
                // included, and results are ordered with the newest completion first.
                EntityList<LorbeRexLog> logList = (EntityList<LorbeRexLog>)persistence.Search(
                    "DateCompleted is not null and DateCompleted >=:dtStart and DateCompleted <=:dtEnd", "DateCompleted desc",
                    typeof(LorbeRexLog), new string[] { "LorbeRexLogDetail" }, new string[] { "dtStart", "dtEnd" },
                    new object[] { dtStart, dtEnd }, 0);
                List<LorbeRexLog> ret = new List<LorbeRexLog>();
                foreach (LorbeRexLog log in logList)
                    ret.Add(log);
                return ret;
            }
        }

        /// <summary>
        /// Writes the given entry to the database
        /// </summary>
        public static void UpdateLogEntry(Guid sessionId, LorbeRexLog logEntry)
        {
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                // The save uses a fresh persistence that is disposed straight after, so the caller
                // needs no open persistence.
                persistence.SaveEntityGroup(logEntry);
            }
        }

        /// <summary>
        /// Allocates the next assessment number from the one given.
        /// </summary>
        public static LorbeRexLog AllocateNextAvailableAssessmentNumber(Guid sessionId, string originator, string assessmentNumber)
        {
            // With no work provider, no prefix sequence is ever updated, because the later match
            // requires a non-null provider.
            return AllocateNextAvailableAssessmentNumber(sessionId, originator, assessmentNumber, null);
        }

        /// <summary> 
        /// Allocates the next assessment number from the one given. 
        /// </summary> 
        public static LorbeRexLog AllocateNextAvailableAssessmentNumber(Guid sessionId, string originator, string assessmentNumber, WorkProvider workprovider) 
        { 
            //Assumes that 8-character numbers are used: '{prefix}{number}' 
            const int MAXLENGTH = 8; 

            LorbeRexLog newLog = new LorbeRexLog();
            int prefixEndPos = 0;
            // Scans backwards for the last non-digit, and prefixEndPos is the index just after it,
            // or 0 when every character is a digit. For "AB000123" the scan stops at 'B', giving
            // prefixEndPos 2, prefix "AB" and number 123.
            for (int i = assessmentNumber.Length - 1; i >= 0; i--)
            {
                if (!Char.IsNumber(assessmentNumber[i]))
                {
                    prefixEndPos = i + 1;
                    break;
                }
            }
            int prefixStartPos = 0;
            // Throws FormatException when there are no trailing digits, because the substring is
            // then empty.
            int numberInit = int.Parse(assessmentNumber.Substring(prefixEndPos, assessmentNumber.Length - prefixEndPos));
            int numberLocal = numberInit;
            string prefix = assessmentNumber.Substring(prefixStartPos, prefixEndPos);

            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                bool found = false;
                // The first candidate is the given number itself, so that number is returned if it
                // is free, and each miss advances by one.
                while (!found)
                {
                    // Digits are zero-padded to 8 minus the prefix length, so "AB12" is first
                    // tried as "AB000012". A prefix longer than 8 characters makes the width
                    // negative, and PadLeft then throws.
                    string testNumber = String.Format("{0}{1}", prefix, numberLocal.ToString().PadLeft(MAXLENGTH - prefixEndPos, '0'));

                    EntityList<LorbeRexLog> logRecords = (EntityList<LorbeRexLog>)persistence.Search(
                        "assessmentnumber=:assnum and originator=:orig", null, typeof(LorbeRexLog),
                        new string[] { "assnum", "orig" }, new object[] { testNumber, originator }, 1);
                    // A number is free only if neither a log row nor an AssessmentSummary for the
                    // same originator holds it.
                    if (logRecords.Count == 0)
                    {

                        EntityList<AssessmentSummary> assRecords = (EntityList<AssessmentSummary>)persistence.Search(
                                "assessmentnumber=:assnum and originator=:orig", null, typeof(AssessmentSummary),
                                new string[] { "assnum", "orig" }, new object[] { testNumber, originator }, 1);

                        if (assRecords.Count == 0)
                        {
                            found = true;
                            
                            // The claiming row is saved as soon as a free number is found, so
                            // later searches for this number and originator see it.
                            newLog.DateAllocated = persistence.DatabaseDateTime;                            
                            newLog.AssessmentNumber = testNumber;
                            newLog.Originator = originator;
                            persistence.SaveEntity(newLog);
                            
                            // need to detect whether that was the 'correct' number, if not, reset it.
                            if (numberLocal != numberInit)                                
                            {                                
                                // Get Role for the given Session.
                                AeeBusRole role = null;

                                // The sequence is stored only when the number had to move. If the
                                // session is not valid, nothing further is updated.
                                if (Business.UserServices.IsSessionIdValid(sessionId, out role, persistence))
                                {
                                    EntityList<AeeBusRoleSettings> settingsList = (EntityList<AeeBusRoleSettings>)persistence.Search(
                                        "AEEBusRole_FK = :OBID", null, typeof(AeeBusRoleSettings), new string[] { "AssessmentPrefix" },
                                        new string[] { "OBID" }, new object[] { role.OID.OBID.ToByteArray() }, 0);

                                    if (settingsList.Count >= 1)
                                    {
                                        AeeBusRoleSettings settings = settingsList[0] as AeeBusRoleSettings;
                                        if (settings.AssessmentPrefix != null && settings.AssessmentPrefix.Count > 0)
                                        {
                                            foreach (AssessmentPrefix prefixObj in settings.AssessmentPrefix)
                                            {
                                                // Only the first prefix entry whose WorkProviderCode
                                                // matches the provider is changed. Its Sequence is
                                                // set to the number just allocated, not to the one
                                                // after it.
                                                if (workprovider != null && prefixObj.WorkProviderCode == workprovider.Code)
                                                {                                                    
                                                    prefixObj.Sequence = numberLocal;
                                                    persistence.SaveEntity(prefixObj);                                                    
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }                                
                            }
                        }
                    }
                    if (!found)
                    {
                        numberLocal++;
                        // The digit field wraps to 0 after its largest value: a 6-digit field
                        // gives maxPrefixInt 1,000,000, so 999999 is followed by 0.
                        int maxPrefixInt = (int)Math.Pow(10, MAXLENGTH - prefixEndPos);
                        if (numberLocal >= maxPrefixInt)
                            numberLocal = 0;
                        // Returning to the starting number means every value in the field was
                        // tried, and the message shows the format as the prefix followed by zeros,
                        // such as "AB000000".
                        if (numberLocal == numberInit)
                            throw new Exception("No more assessment numbers left for this format: " + String.Format("{0}{1}", prefix, "0".PadLeft(MAXLENGTH - prefixEndPos, '0')));
                    }
                }
            }
            return newLog;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Finds the oldest log entry for the given assessment number and originator.
        /// </summary>
        private static LorbeRexLog ReadLog(Guid sessionId, string assessmentNumber, string originator)
        {
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                EntityList<LorbeRexLog> logList = (EntityList<LorbeRexLog>)persistence.Search(
                    "assessmentnumber=:assnum and originator=:orig", "DateCreated asc",
                    typeof(LorbeRexLog), new string[] { "LorbeRexLogDetail" }, new string[] { "assnum", "orig" },
                    new object[] { assessmentNumber.ToUpper(), originator.ToUpper() }, 0);
                // Both values are uppercased for the search and results are sorted oldest created
                // first, so the earliest match is returned.
                if (logList.Count >= 1)
                    return logList[0];
            }
            return null;
        }

        /// <summary>
        /// Finds the oldest log entry for the given BOI reference.
        /// </summary>
        private static LorbeRexLog ReadLog(Guid sessionId, string BOIReference)
        {
            using (AEPersistence persistence = new AEPersistence(sessionId))
            {
                // The BOI reference is matched as passed, without uppercasing.
                EntityList<LorbeRexLog> logList = (EntityList<LorbeRexLog>)persistence.Search(
                    "BOIReference=:boiref", "DateCreated asc",
                    typeof(LorbeRexLog), new string[] { "LorbeRexLogDetail" }, new string[] { "boiref" },
                    new object[] { BOIReference }, 0);
                if (logList.Count >= 1)
                    return logList[0];
            }
            return null;
        }

        #endregion
    }
}
