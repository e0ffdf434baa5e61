// Stand-in for the TicketBus web service: the work of ConstellationManager and EventManager, kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using cs = Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager;
using ev = Calviro.TicketBus.TicketBusClient.WebServices.EventManager;

namespace Calviro.TicketBus.Stubs
{
    public class EventRecord
    {
        public string Term { get; set; }

        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();
    }

    public class SubjectRecord
    {
        public string Code { get; set; }

        public Dictionary<string, string> Attributes { get; } = new Dictionary<string, string>();

        public List<EventRecord> Events { get; } = new List<EventRecord>();

        /// <summary>
        /// Null while the subject is held; "Completed" or "Aborted" once it is removed.
        /// </summary>
        public string Outcome { get; set; }
    }

    /// <summary>
    /// The subjects of one subject type, for one account and one environment, in order of arrival.
    /// </summary>
    public class Constellation
    {
        public List<SubjectRecord> Subjects { get; } = new List<SubjectRecord>();

        public List<SubjectRecord> Removed { get; } = new List<SubjectRecord>();
    }

    public class TicketBusState
    {
        private readonly Dictionary<string, Constellation> _constellations = new Dictionary<string, Constellation>();

        /// <summary>
        /// Every transaction id it answered with, in order.
        /// </summary>
        public List<string> TransactionIds { get; } = new List<string>();

        /// <summary>
        /// The constellation of a subject type, or null when nothing was ever sent for it.
        /// </summary>
        public Constellation Find(Guid accountId, string environment, Guid subjectTypeId)
        {
            lock (this)
            {
                Constellation constellation;
                _constellations.TryGetValue(Key(accountId.ToString(), environment, subjectTypeId.ToString()), out constellation);
                return constellation;
            }
        }

        internal Constellation Get(string accountId, string environment, string subjectTypeId)
        {
            string key = Key(accountId, environment, subjectTypeId);
            if (!_constellations.ContainsKey(key))
            {
                _constellations.Add(key, new Constellation());
            }

            return _constellations[key];
        }

        internal string Status(string serviceName)
        {
            lock (this)
            {
                string status = string.Format("{0} running: {1} constellations, {2} subjects held, {3} removed, {4} events received",
                    serviceName, _constellations.Count,
                    _constellations.Values.Sum(c => c.Subjects.Count),
                    _constellations.Values.Sum(c => c.Removed.Count),
                    _constellations.Values.Sum(c => c.Subjects.Concat(c.Removed).Sum(s => s.Events.Count)));
                Console.WriteLine("CheckSystemStatus outcome={0}", status);
                return status;
            }
        }

        private static string Key(string accountId, string environment, string subjectTypeId)
        {
            return (accountId + "/" + environment + "/" + subjectTypeId).ToLowerInvariant();
        }
    }

    /// <summary>
    /// One call's service instance: the caller is the account of the session that sent it.
    /// </summary>
    public class TicketBusService : cs.IConstellationManager, ev.IEventManager
    {
        private readonly TicketBusState _state;
        private readonly Guid _callerAccountId;

        public TicketBusService(TicketBusState state, Guid callerAccountId)
        {
            _state = state;
            _callerAccountId = callerAccountId;
        }

        public cs.CheckSystemStatusResponse CheckSystemStatus(cs.CheckSystemStatusRequest request)
        {
            return new cs.CheckSystemStatusResponse(_state.Status("ConstellationManager"));
        }

        public ev.CheckSystemStatusResponse CheckSystemStatus(ev.CheckSystemStatusRequest request)
        {
            return new ev.CheckSystemStatusResponse(_state.Status("EventManager"));
        }

        public cs.AddSubjectResponse AddSubject(cs.AddSubjectRequest request)
        {
            cs.TicketBusAddSubject body = request.TicketBusAddSubject;
            string transactionId;
            string error = Execute("AddSubject", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, body.SubjectCode, constellation =>
            {
                if (constellation.Subjects.Any(s => s.Code == body.SubjectCode))
                {
                    return "Subject " + body.SubjectCode + " already exists";
                }

                SubjectRecord subject = new SubjectRecord() { Code = body.SubjectCode };
                foreach (cs.Attribute attribute in body.Attributes ?? new cs.Attribute[0])
                {
                    subject.Attributes[attribute.Name] = attribute.Value;
                }

                constellation.Subjects.Add(subject);
                return null;
            }, out transactionId);

            return new cs.AddSubjectResponse(error == null, ConstellationTrace(error), transactionId);
        }

        public cs.RemoveSubjectCompleteResponse RemoveSubjectComplete(cs.RemoveSubjectCompleteRequest request)
        {
            string code = request.TicketBusComplete.SubjectCode;
            string transactionId;
            string error = Execute("RemoveSubjectComplete", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, code,
                constellation => Remove(constellation, code, "Completed"), out transactionId);

            return new cs.RemoveSubjectCompleteResponse(error == null, ConstellationTrace(error), transactionId);
        }

        public cs.RemoveSubjectAbortResponse RemoveSubjectAbort(cs.RemoveSubjectAbortRequest request)
        {
            string code = request.TicketBusAbort.SubjectCode;
            string transactionId;
            string error = Execute("RemoveSubjectAbort", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, code,
                constellation => Remove(constellation, code, "Aborted"), out transactionId);

            return new cs.RemoveSubjectAbortResponse(error == null, ConstellationTrace(error), transactionId);
        }

        public cs.BroadcastRemoveSubjectCompleteResponse BroadcastRemoveSubjectComplete(cs.BroadcastRemoveSubjectCompleteRequest request)
        {
            string transactionId;
            string error = Execute("BroadcastRemoveSubjectComplete", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, "*",
                constellation => RemoveFrom(constellation, request.TicketBusBroadcast.SubjectStartIndex, "Completed"), out transactionId);

            return new cs.BroadcastRemoveSubjectCompleteResponse(error == null, ConstellationTrace(error), transactionId);
        }

        public cs.BroadcastRemoveSubjectAbortResponse BroadcastRemoveSubjectAbort(cs.BroadcastRemoveSubjectAbortRequest request)
        {
            string transactionId;
            string error = Execute("BroadcastRemoveSubjectAbort", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, "*",
                constellation => RemoveFrom(constellation, request.TicketBusBroadcast.SubjectStartIndex, "Aborted"), out transactionId);

            return new cs.BroadcastRemoveSubjectAbortResponse(error == null, ConstellationTrace(error), transactionId);
        }

        public ev.SendEventResponse SendEvent(ev.SendEventRequest request)
        {
            ev.TicketBusSendEvent body = request.TicketBusSendEvent;
            string transactionId;
            string error = Execute("SendEvent", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, body.SubjectCode, constellation =>
            {
                SubjectRecord subject = constellation.Subjects.FirstOrDefault(s => s.Code == body.SubjectCode);
                if (subject == null)
                {
                    return "Subject " + body.SubjectCode + " does not exist";
                }

                subject.Events.Add(CreateEvent(request.TermName, body.Attributes));
                return null;
            }, out transactionId);

            return new ev.SendEventResponse(error == null, EventTrace(error), transactionId);
        }

        public ev.BroadcastEventResponse BroadcastEvent(ev.BroadcastEventRequest request)
        {
            ev.TicketBusBroadcastEvent body = request.TicketBusBroadcastEvent;
            string transactionId;
            string error = Execute("BroadcastEvent", request.AccountId, request.ExecutionEnvironment, request.SubjectTypeId, "*", constellation =>
            {
                foreach (SubjectRecord subject in constellation.Subjects.Skip((int)body.SubjectStartIndex))
                {
                    subject.Events.Add(CreateEvent(request.TermName, body.Attributes));
                }

                return null;
            }, out transactionId);

            return new ev.BroadcastEventResponse(error == null, EventTrace(error), transactionId);
        }

        /// <summary>
        /// Runs one operation on its constellation, once the account is the caller's; returns why it was refused, or null.
        /// </summary>
        private string Execute(string operation, string accountId, object environment, string subjectTypeId, string subjectCode,
            Func<Constellation, string> work, out string transactionId)
        {
            string error;
            Guid requestAccountId;
            lock (_state)
            {
                if (!Guid.TryParse(accountId, out requestAccountId) || requestAccountId != _callerAccountId)
                {
                    error = "Account " + accountId + " is not the account of this session";
                }
                else
                {
                    error = work(_state.Get(accountId, environment.ToString(), subjectTypeId));
                }

                transactionId = Guid.NewGuid().ToString();
                _state.TransactionIds.Add(transactionId);
            }

            Console.WriteLine("{0} account={1} environment={2} subjectType={3} subject={4} outcome={5} transaction={6}",
                operation, accountId, environment, subjectTypeId, subjectCode, error == null ? "succeeded" : "refused: " + error, transactionId);
            return error;
        }

        private static string Remove(Constellation constellation, string code, string outcome)
        {
            SubjectRecord subject = constellation.Subjects.FirstOrDefault(s => s.Code == code);
            if (subject == null)
            {
                return "Subject " + code + " does not exist";
            }

            constellation.Subjects.Remove(subject);
            subject.Outcome = outcome;
            constellation.Removed.Add(subject);
            return null;
        }

        private static string RemoveFrom(Constellation constellation, long startIndex, string outcome)
        {
            foreach (SubjectRecord subject in constellation.Subjects.Skip((int)startIndex).ToList())
            {
                Remove(constellation, subject.Code, outcome);
            }

            return null;
        }

        private static EventRecord CreateEvent(string term, ev.Attribute[] attributes)
        {
            EventRecord record = new EventRecord() { Term = term };
            foreach (ev.Attribute attribute in attributes ?? new ev.Attribute[0])
            {
                record.Attributes[attribute.Name] = attribute.Value;
            }

            return record;
        }

        private static cs.TicketBusResponse ConstellationTrace(string error)
        {
            if (error == null)
            {
                return null;
            }

            cs.TraceItem item = new cs.TraceItem() { Source = "ConstellationManager", Level = cs.TraceLevels.Error, Description = error };
            return new cs.TicketBusResponse() { ResponseCode = "Error", Trace = new[] { item } };
        }

        private static ev.TicketBusResponse EventTrace(string error)
        {
            if (error == null)
            {
                return null;
            }

            ev.TraceItem item = new ev.TraceItem() { Source = "EventManager", Level = ev.TraceLevels.Error, Description = error };
            return new ev.TicketBusResponse() { ResponseCode = "Error", Trace = new[] { item } };
        }
    }
}
