using System;
using System.Linq;
using System.Net;
using Calviro.TicketBus.Stubs;
using Calviro.TicketBus.TicketBusClient.WebServices.ConstellationManager;
using Calviro.TicketBus.TicketBusClient.WebServices.EventManager;
using Xunit;
using Attribute = Calviro.TicketBus.TicketBusClient.DataModel.Attribute;
using ExecutionEnvironments = Calviro.TicketBus.TicketBusClient.DataModel.ExecutionEnvironments;

namespace Calviro.TicketBus.TicketBusClient.Tests
{
    /// <summary>
    /// One test for each operation of the library, called as a caller does, against the stand-in.
    /// </summary>
    [Collection("stand-in")]
    public class JobTests
    {
        /// <summary>
        /// The stub keys constellations by the environment's ToString, so sending Production means
        /// every lookup below passes "Production".
        /// </summary>
        private const ExecutionEnvironments Environment = ExecutionEnvironments.Production;
        private readonly StandInFixture _fixture;
        private readonly TicketBusClient _client;

        public JobTests(StandInFixture fixture)
        {
            _fixture = fixture;
            // xUnit builds a new instance for each test, so every test gets its own client while
            // the injected fixture stays shared.
            _client = fixture.Client();
        }

        [Fact]
        public void AddSubject_TheServiceHoldsTheSubjectWithEcosystemAttributes()
        {
            // A new subject type means this call alone creates the constellation looked up below,
            // so Assert.Single can demand exactly one subject.
            Guid subjectTypeId = Guid.NewGuid();

            Guid transactionId = _client.AddSubject(subjectTypeId, "ticket-1", StandInFixture.Attributes("Customer", "Ada"), Environment);

            // This match holds because tests of one xUnit collection run one after another, so no
            // other call is recorded in between.
            Assert.Equal(_fixture.LastTransactionId, transactionId.ToString());
            SubjectRecord subject = Assert.Single(_fixture.Constellation("Production", subjectTypeId).Subjects);
            Assert.Equal("ticket-1", subject.Code);
            // The stub stores attribute names as they arrive, so the Ecosystem. prefix on Customer
            // must come from the client.
            Assert.Equal("Ada", subject.Attributes["Ecosystem.Customer"]);
        }

        [Fact]
        public void SendEvent_OnlyThatSubjectGetsTheTermAndItsAttributes()
        {
            Guid subjectTypeId = AddSubjects("ticket-1", "ticket-2");

            Guid transactionId = _client.SendEvent(subjectTypeId, "ticket-1", "Checkin", StandInFixture.Attributes("Gate", "B7"), Environment);

            Assert.Equal(_fixture.LastTransactionId, transactionId.ToString());
            Constellation constellation = _fixture.Constellation("Production", subjectTypeId);
            // Subjects are kept in order of arrival, so Subjects[0] is ticket-1 and Subjects[1] is
            // ticket-2.
            EventRecord received = Assert.Single(constellation.Subjects[0].Events);
            Assert.Equal("Checkin", received.Term);
            // Event attributes are expected as Term.<term>.<name>, here Term.Checkin.Gate; the
            // stub's CreateEvent copies names unchanged, so the prefix is the client's.
            Assert.Equal("B7", received.Attributes["Term.Checkin.Gate"]);
            Assert.Empty(constellation.Subjects[1].Events);
            // Requires exactly one delegate on the process-wide certificate validation callback
            // after the calls made so far; a null callback makes this line throw and fails the
            // test too.
            Assert.Single(ServicePointManager.ServerCertificateValidationCallback.GetInvocationList());
        }

        [Fact]
        public void BroadcastEvent_EverySubjectOfTheTypeAndNoOtherGetsIt()
        {
            Guid subjectTypeId = AddSubjects("ticket-1", "ticket-2");
            Guid otherTypeId = AddSubjects("ticket-3");

            Guid transactionId = _client.BroadcastEvent(subjectTypeId, "Boarding", StandInFixture.Attributes("Time", "10:45"), Environment);

            Assert.Equal(_fixture.LastTransactionId, transactionId.ToString());
            // Assert.All passes on an empty list, so it is AddSubjects that gives this check
            // weight: ticket-1 and ticket-2 must each hold exactly one event with Time 10:45.
            Assert.All(_fixture.Constellation("Production", subjectTypeId).Subjects,
                subject => Assert.Equal("10:45", Assert.Single(subject.Events).Attributes["Term.Boarding.Time"]));
            // The other type's single subject, ticket-3, must get nothing, since a broadcast
            // reaches only its own subject type's constellation.
            Assert.Empty(_fixture.Constellation("Production", otherTypeId).Subjects[0].Events);
        }

        [Fact]
        public void RemoveSubjectComplete_TheSubjectIsGoneAsCompleted()
        {
            Guid subjectTypeId = AddSubjects("ticket-1", "ticket-2");

            Guid transactionId = _client.RemoveSubjectComplete(subjectTypeId, "ticket-1", Environment);

            Assert.Equal(_fixture.LastTransactionId, transactionId.ToString());
            // Removed must hold ticket-1 alone, so ticket-2 was not removed along with it.
            AssertRemoved(subjectTypeId, "Completed", "ticket-1");
        }

        [Fact]
        public void RemoveSubjectAbort_TheSubjectIsGoneAsAborted()
        {
            Guid subjectTypeId = AddSubjects("ticket-1", "ticket-2");

            Guid transactionId = _client.RemoveSubjectAbort(subjectTypeId, "ticket-1", Environment);

            Assert.Equal(_fixture.LastTransactionId, transactionId.ToString());
            AssertRemoved(subjectTypeId, "Aborted", "ticket-1");
        }

        [Fact]
        public void BroadcastCompleteSubject_EverySubjectOfTheTypeIsGoneAsCompleted()
        {
            Guid subjectTypeId = AddSubjects("ticket-1", "ticket-2");
            Guid otherTypeId = AddSubjects("ticket-3");

            Guid transactionId = _client.BroadcastCompleteSubject(subjectTypeId, Environment);

            Assert.Equal(_fixture.LastTransactionId, transactionId.ToString());
            AssertRemoved(subjectTypeId, "Completed", "ticket-1", "ticket-2");
            // ticket-3 of the other subject type must still be held.
            Assert.Single(_fixture.Constellation("Production", otherTypeId).Subjects);
        }

        [Fact]
        public void BroadcastRemoveSubjectAbort_ThroughTheGeneratedProxy_EverySubjectOfTheTypeIsGoneAsAborted()
        {
            Guid subjectTypeId = AddSubjects("ticket-1", "ticket-2");
            // The binding and address come from the fixture, so the contract's out parameters can
            // be checked exactly as the proxy returns them.
            ConstellationManagerClient proxy = new ConstellationManagerClient(StandInFixture.Binding(), _fixture.Address("ConstellationManager"));
            _fixture.SignIn(proxy.ClientCredentials);
            WebServices.ConstellationManager.TicketBusResponse trace;
            string transactionId;

            // A TicketBusBroadcast left at its defaults sends SubjectStartIndex 0, so the stub's
            // RemoveFrom skips no subject and removes ticket-1, then ticket-2.
            bool succeeded = proxy.BroadcastRemoveSubjectAbort(_fixture.Account.AccountId.ToString(), WebServices.ConstellationManager.ExecutionEnvironments.Production,
                subjectTypeId.ToString(), new TicketBusBroadcast(), out trace, out transactionId);
            // The session is closed before the asserts; the transaction id arrives as a string, so
            // it is compared without conversion.
            proxy.Close();

            Assert.True(succeeded);
            Assert.Equal(_fixture.LastTransactionId, transactionId);
            AssertRemoved(subjectTypeId, "Aborted", "ticket-1", "ticket-2");
        }

        [Fact]
        public void CheckSystemStatus_BothServicesAnswerWhatTheirStateIs()
        {
            ConstellationManagerClient constellationManager = new ConstellationManagerClient(StandInFixture.Binding(), _fixture.Address("ConstellationManager"));
            EventManagerClient eventManager = new EventManagerClient(StandInFixture.Binding(), _fixture.Address("EventManager"));
            _fixture.SignIn(constellationManager.ClientCredentials);
            _fixture.SignIn(eventManager.ClientCredentials);

            // Both services report the same shared state, so EventManager's text changes too
            // although no event is sent.
            string constellationBefore = constellationManager.CheckSystemStatus();
            string eventBefore = eventManager.CheckSystemStatus();
            AddSubjects("ticket-1");
            string constellationAfter = constellationManager.CheckSystemStatus();
            string eventAfter = eventManager.CheckSystemStatus();
            constellationManager.Close();
            eventManager.Close();

            Assert.StartsWith("ConstellationManager running:", constellationAfter);
            Assert.StartsWith("EventManager running:", eventAfter);
            // Earlier tests leave the before values unknown; adding a new subject type with one
            // subject still raises the constellation count and the subjects held by one each,
            // enough to make the strings differ.
            Assert.NotEqual(constellationBefore, constellationAfter);
            Assert.NotEqual(eventBefore, eventAfter);
        }

        [Fact]
        public void Refusals_ReachTheCallerWithTheServiceTrace()
        {
            Guid subjectTypeId = AddSubjects("ticket-1");

            // Assert.Throws<Exception> passes only for exactly Exception, not a subclass. The
            // second ticket-1 is refused as a duplicate, and ghost, never added, is refused as
            // unknown.
            Exception constellationRefusal = Assert.Throws<Exception>(() => _client.AddSubject(subjectTypeId, "ticket-1", new Attribute[0], Environment));
            Exception eventRefusal = Assert.Throws<Exception>(() => _client.SendEvent(subjectTypeId, "ghost", "Checkin", new Attribute[0], Environment));

            // The whole message is pinned, with its \n separators and the Source, Level and
            // Description of the stub's single trace item, so any change to how the client builds
            // it breaks this test.
            Assert.Equal("The operation did not succed, trace: \nSource: ConstellationManager, Level: Error, Description Subject ticket-1 already exists\n",
                constellationRefusal.Message);
            Assert.Equal("The operation did not succed, trace: \nSource: EventManager, Level: Error, Description Subject ghost does not exist\n",
                eventRefusal.Message);
        }

        /// <summary>
        /// Adds each code under one new random subject type with the attribute Customer set to the
        /// code; calling it twice gives two separate constellations.
        /// </summary>
        private Guid AddSubjects(params string[] codes)
        {
            Guid subjectTypeId = Guid.NewGuid();
            foreach (string code in codes)
            {
                _client.AddSubject(subjectTypeId, code, StandInFixture.Attributes("Customer", code), Environment);
            }

            return subjectTypeId;
        }

        private void AssertRemoved(Guid subjectTypeId, string outcome, params string[] codes)
        {
            Constellation constellation = _fixture.Constellation("Production", subjectTypeId);
            // Assert.Equal compares the sequences in order, and the stub's broadcasts remove in
            // arrival order, so ticket-1 must come before ticket-2.
            Assert.Equal(codes, constellation.Removed.Select(subject => subject.Code));
            Assert.All(constellation.Removed, subject => Assert.Equal(outcome, subject.Outcome));
            // None of the given codes may still be among the held subjects.
            Assert.DoesNotContain(constellation.Subjects, subject => codes.Contains(subject.Code));
        }
    }
}
