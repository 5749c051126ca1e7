/*
 * Drives MyWorkflow through a WorkflowRuntime hosted inside the test, raising events on a
 * DocumentService to walk each approve, reject and assign path of its reviews. Every test shares
 * the state built in the constructor: one runtime, one document and one running instance, with
 * completion and termination captured in fields. Assertions then read the document's status,
 * assignee and history, the output parameters, and the exceptions thrown for events the instance
 * no longer expects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using MIBERA.Workflow.DocumentBase;
using Xunit;

namespace MIBERA.Tests
{
    /// <summary>
    /// Submits the form to MyWorkflow as the console host does, with PROC1 as the procurement
    /// officer and INIT as the initiator, and follows each path of its reviews.
    /// </summary>
    public class MyWorkflowTests
    {
        /// <summary>
        /// The same service is registered with the exchange, so each Approve, Reject or Assign call
        /// on it becomes an event delivered to the instance named by instanceId.
        /// </summary>
        private DocumentService service = new DocumentService();
        private Document document = new Document();
        private Guid instanceId = Guid.NewGuid();
        /// <summary>
        /// Stays null while the workflow runs; it is filled only by the completed handler, so a
        /// null value means the instance has not finished.
        /// </summary>
        private Dictionary<string, object> outputs;
        private bool terminated;

        public MyWorkflowTests()
        {
            // xUnit creates a new class instance for each fact, so every test starts with its own
            // runtime and a newly started workflow waiting at its first review.
            WorkflowRuntime runtime = new WorkflowRuntime();
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            runtime.AddService(exchange);
            exchange.AddService(this.service);
            // Neither handler checks the instance id, which is sound only because this runtime
            // hosts a single instance.
            runtime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e) { this.outputs = e.OutputParameters; };
            runtime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e) { this.terminated = true; };
            // These form values are expected back unchanged in the output parameters once the
            // workflow completes.
            this.document.Fields["ctrlProcurementValue"] = "PROC1";
            this.document.Fields["ctrlPONUMText"] = "PO-42";
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("Initiator", "INIT");
            parameters.Add("Document", this.document);
            // The dictionary keys must match public properties of MyWorkflow, since the runtime
            // assigns each entry to the property of that name.
            runtime.CreateWorkflow(typeof(MyWorkflow), parameters, this.instanceId).Start();
        }

        [Fact]
        public void SubmitImportsTheFieldsAndRoutesToTheOfficer()
        {
            Assert.Equal("PROC1", this.document.AssignedTo);
            this.ApproveAndAssign();
            this.service.ApproveDocument(this.instanceId, this.document);
            Assert.Equal("PO-42", this.outputs["ctrlPONUMText"]);
            Assert.Equal("PROC1", this.outputs["ctrlProcurementValue"]);
            // chkDelete is never set on the form, yet the outputs are expected to hold it as an
            // empty string.
            Assert.Equal("", this.outputs["chkDelete"]);
        }

        [Fact]
        public void RejectAtTheFirstReviewTerminates()
        {
            this.service.RejectDocument(this.instanceId, this.document);
            Assert.Equal("Rejected", this.document.Status);
            Assert.True(this.terminated);
        }

        [Fact]
        public void ApproveAtTheFirstReviewGoesToTheApproverThenBackForASecondReview()
        {
            this.service.ApproveDocument(this.instanceId, this.document);
            Assert.Equal("FAPPROVER", this.document.AssignedTo);
            this.service.AssignDocument(this.instanceId, this.document, "JDOE", "Check the amount", "quote.pdf");
            // Skip(3) ignores the first three entries; the rest show the assignment to JDOE with
            // its comments and attachments, then INIT, then PROC1 for the second review.
            Assert.Equal(new[] { "Assigned to JDOE; comments: Check the amount; attachments: quote.pdf", "Assigned to INIT", "Assigned to PROC1" }, this.document.History.Skip(3));
            Assert.Null(this.outputs);
        }

        [Fact]
        public void RejectAtTheSecondReviewTerminatesTheWholeInstance()
        {
            this.ApproveAndAssign();
            this.service.RejectDocument(this.instanceId, this.document);
            Assert.Equal("Rejected", this.document.Status);
            Assert.True(this.terminated);
            // Once terminated, the instance rejects further events, and the message is expected to
            // carry its id.
            Exception error = Assert.Throws<InvalidOperationException>(delegate { this.service.ApproveDocument(this.instanceId, this.document); });
            Assert.Contains(this.instanceId.ToString(), error.Message);
        }

        [Fact]
        public void ApproveAtTheSecondReviewGoesOnToTheSecondReviewerAndCompletes()
        {
            this.ApproveAndAssign();
            this.service.ApproveDocument(this.instanceId, this.document);
            // Skip(6) keeps the tail from PROC1's approval through the final assignment to
            // SREVIEWER.
            Assert.Equal(new[] { "Approve by PROC1: Approved", "Assigned to INIT", "Assigned to PROC1", "Assigned to SREVIEWER" }, this.document.History.Skip(6));
            Assert.Equal("Approved", this.document.Status);
            Assert.NotNull(this.outputs);
            Assert.False(this.terminated);
        }

        [Fact]
        public void TheBranchThatLosesTheFirstReviewTakesNoEvent()
        {
            this.service.ApproveDocument(this.instanceId, this.document);
            // After an approval the reject branch no longer waits, so raising a rejection throws
            // and leaves the status as Approved.
            Exception error = Assert.Throws<InvalidOperationException>(delegate { this.service.RejectDocument(this.instanceId, this.document); });
            Assert.Contains("RaiseRejectDocumentWorkflowEvent", error.Message);
            Assert.Equal("Approved", this.document.Status);
            this.service.AssignDocument(this.instanceId, this.document, "JDOE", "", "");
            Assert.Equal("PROC1", this.document.AssignedTo);
        }

        /// <summary>
        /// Moves the instance past the first review and the approver's assignment, leaving it at
        /// the second review with PROC1.
        /// </summary>
        private void ApproveAndAssign()
        {
            this.service.ApproveDocument(this.instanceId, this.document);
            this.service.AssignDocument(this.instanceId, this.document, "JDOE", "Check the amount", "quote.pdf");
        }
    }
}
