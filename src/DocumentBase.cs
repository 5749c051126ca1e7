using System;
using System.Collections.Generic;
using System.Workflow.Activities;

namespace MIBERA.Workflow.DocumentBase
{
    public enum Category
    {
        Workflow
    }

    /// <summary>
    /// The submitted form as a document that the workflow routes from one employee to the next.
    /// </summary>
    public interface IDocument
    {
        /// <summary>
        /// The form's posted values by control name.
        /// </summary>
        IDictionary<string, string> Fields { get; }

        /// <summary>
        /// The user name of the employee the document waits on.
        /// </summary>
        string AssignedTo { get; set; }

        /// <summary>
        /// "Approved" or "Rejected" once decided, else empty.
        /// </summary>
        string Status { get; set; }

        /// <summary>
        /// One line for each step the document went through.
        /// </summary>
        IList<string> History { get; }
    }

    public class Document : IDocument
    {
        public Document()
        {
            this.Fields = new Dictionary<string, string>();
            this.Status = string.Empty;
            this.History = new List<string>();
        }

        public IDictionary<string, string> Fields { get; private set; }

        public string AssignedTo { get; set; }

        public string Status { get; set; }

        public IList<string> History { get; private set; }
    }

    public class DocumentEventArgs : ExternalDataEventArgs
    {
        public DocumentEventArgs(Guid instanceId, IDocument document)
            : base(instanceId)
        {
            this.Document = document;
        }

        public IDocument Document { get; private set; }
    }

    public class AssignDocumentEventArgs : DocumentEventArgs
    {
        public AssignDocumentEventArgs(Guid instanceId, IDocument document, string employeeName, string sComments, string sAttachments)
            : base(instanceId, document)
        {
            this.EmployeeName = employeeName;
            this.sComments = sComments;
            this.sAttachments = sAttachments;
        }

        public string EmployeeName { get; private set; }

        public string sComments { get; private set; }

        public string sAttachments { get; private set; }
    }

    /// <summary>
    /// The events that users' pages raise on a waiting workflow; the approve, reject and assign
    /// activities name them by these strings.
    /// </summary>
    [ExternalDataExchange]
    public interface IDocumentService
    {
        event EventHandler<DocumentEventArgs> RaiseApproveDocumentWorkflowEvent;

        event EventHandler<DocumentEventArgs> RaiseRejectDocumentWorkflowEvent;

        event EventHandler<AssignDocumentEventArgs> RaiseAssignDocumentWorkflowEvent;
    }

    /// <summary>
    /// Added to the runtime's ExternalDataExchangeService by the host; each method raises its
    /// event for one workflow instance.
    /// </summary>
    public class DocumentService : IDocumentService
    {
        public event EventHandler<DocumentEventArgs> RaiseApproveDocumentWorkflowEvent;

        public event EventHandler<DocumentEventArgs> RaiseRejectDocumentWorkflowEvent;

        public event EventHandler<AssignDocumentEventArgs> RaiseAssignDocumentWorkflowEvent;

        public void ApproveDocument(Guid instanceId, IDocument document)
        {
            this.RaiseApproveDocumentWorkflowEvent(this, new DocumentEventArgs(instanceId, document));
        }

        public void RejectDocument(Guid instanceId, IDocument document)
        {
            this.RaiseRejectDocumentWorkflowEvent(this, new DocumentEventArgs(instanceId, document));
        }

        public void AssignDocument(Guid instanceId, IDocument document, string employeeName, string sComments, string sAttachments)
        {
            this.RaiseAssignDocumentWorkflowEvent(this, new AssignDocumentEventArgs(instanceId, document, employeeName, sComments, sAttachments));
        }
    }
}
