/*
 * Provides the activities that workflows built on SquentialWF are composed of, together with the
 * Routing helpers they share. Every activity reaches the workflow's state by climbing to the root
 * activity and reading or writing its dependency properties by name. The IDocument held in the
 * root's "Document" property is the state they all change. ImportPageActivity copies posted form
 * fields onto root properties. The assign activities set the document's AssignedTo and add a
 * History line. The approve and reject activities run when their external event arrives and stamp
 * the document's Status. Routing.Decide reads AssignedTo before anything else changes it, so a
 * decision line names whoever held the document at that moment.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Workflow.Activities
{
    /// <summary>
    /// Base class of the generated workflows.
    /// </summary>
    public class SquentialWF : SequentialWorkflowActivity
    {
        public Category Category { get; set; }
    }

    public enum ParameterType
    {
        String
    }

    /// <summary>
    /// A form field to import; Value is used where the form did not post the field.
    /// </summary>
    public class Parameter
    {
        public string Name { get; set; }

        public ParameterType Type { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// Sets each of its parameters on the workflow property of the same name, from the field the
    /// form posted into the workflow's Document.
    /// </summary>
    public class ImportPageActivity : Activity
    {
        public string ActionButton { get; set; }

        public string FilePath { get; set; }

        public List<Parameter> DynamicProperties { get; set; }

        /// <summary>
        /// Each workflow property named by a parameter is set to the posted field of the same name,
        /// or else to the parameter's Value. With Value "0", Fields {Amount=500} sets Amount to
        /// "500", and an empty Fields sets it to "0".
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Activity workflow = Routing.Workflow(this);
            // The workflow must register a "Document" property that holds the document before this
            // activity runs.
            IDocument document = (IDocument)Routing.GetWorkflowValue(this, "Document");
            foreach (Parameter parameter in this.DynamicProperties)
            {
                string value;
                if (!document.Fields.TryGetValue(parameter.Name, out value))
                {
                    value = parameter.Value;
                }
                // The value is written to the root workflow, not to this activity, under the
                // property registered for the workflow's runtime type. It is always stored as a
                // string.
                workflow.SetValue(DependencyProperty.FromName(parameter.Name, workflow.GetType()), value);
            }
            return ActivityExecutionStatus.Closed;
        }
    }

    public class AutoAssignActivity : Activity
    {
        /// <summary>
        /// Registering it as a dependency property lets the workflow bind it to another activity's
        /// property, and GetValue then reads that source when Execute runs.
        /// </summary>
        public static DependencyProperty EmployeeUserNameProperty = DependencyProperty.Register("EmployeeUserName", typeof(string), typeof(AutoAssignActivity));

        public string EmployeeUserName
        {
            get
            {
                return ((string)(base.GetValue(AutoAssignActivity.EmployeeUserNameProperty)));
            }
            set
            {
                base.SetValue(AutoAssignActivity.EmployeeUserNameProperty, value);
            }
        }

        public string ManagerUserName { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The empty note makes the History line just "Assigned to " plus the user name.
            Routing.Assign((IDocument)Routing.GetWorkflowValue(this, "Document"), this.EmployeeUserName, string.Empty);
            return ActivityExecutionStatus.Closed;
        }
    }

    public class EmployeeActivity : Activity
    {
        public string EmployeeName { get; set; }

        public string UserName { get; set; }

        public string UserEmail { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Of this activity's three properties, only UserName is used: it becomes the assignee.
            Routing.Assign((IDocument)Routing.GetWorkflowValue(this, "Document"), this.UserName, string.Empty);
            return ActivityExecutionStatus.Closed;
        }
    }

    public class InitiatorActivity : Activity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Reads the initiator from the root's "Initiator" property, which the host sets when
            // it creates the workflow.
            Routing.Assign((IDocument)Routing.GetWorkflowValue(this, "Document"), (string)Routing.GetWorkflowValue(this, "Initiator"), string.Empty);
            return ActivityExecutionStatus.Closed;
        }
    }

    public class ApproveDocumentActivity : HandleExternalEventActivity
    {
        public string ActionTitle { get; set; }

        public IDocument Document { get; set; }

        protected override void OnInvoked(EventArgs e)
        {
            // Runs when the approve event is delivered. With ActionTitle "Manager approval" and
            // AssignedTo "bob", the History line is "Manager approval by bob: Approved".
            this.Document = Routing.Decide(e, this.ActionTitle, "Approved");
        }
    }

    public class RejectDocumentActivity : HandleExternalEventActivity
    {
        public string ActionTitle { get; set; }

        public IDocument Document { get; set; }

        protected override void OnInvoked(EventArgs e)
        {
            // Same as approval, but the status and History line say "Rejected".
            this.Document = Routing.Decide(e, this.ActionTitle, "Rejected");
        }
    }

    /// <summary>
    /// Takes the document, the employee it goes to, the comments and the attachments from its
    /// event and assigns the document to that employee.
    /// </summary>
    public class AssignDocumentActivity : HandleExternalEventActivity
    {
        public IDocument Document { get; set; }

        public string EmployeeName { get; set; }

        public string sComments { get; set; }

        public string sAttachments { get; set; }

        protected override void OnInvoked(EventArgs e)
        {
            // The assign event carries AssignDocumentEventArgs, so this cast holds for events
            // raised through RaiseAssignDocumentWorkflowEvent.
            AssignDocumentEventArgs args = (AssignDocumentEventArgs)e;
            this.Document = args.Document;
            this.EmployeeName = args.EmployeeName;
            this.sComments = args.sComments;
            this.sAttachments = args.sAttachments;
            // With comments "ok" and attachments "a.pdf", the History line is "Assigned to bob;
            // comments: ok; attachments: a.pdf".
            Routing.Assign(this.Document, this.EmployeeName, string.Format("; comments: {0}; attachments: {1}", this.sComments, this.sAttachments));
        }
    }

    /// <summary>
    /// Finds the workflow's properties on its root activity by their registered names, and records
    /// each step of the document.
    /// </summary>
    internal static class Routing
    {
        /// <summary>
        /// Climbs Parent links until it reaches the activity that has none, which is the workflow
        /// itself.
        /// </summary>
        public static Activity Workflow(Activity activity)
        {
            while (activity.Parent != null)
            {
                activity = activity.Parent;
            }
            return activity;
        }

        public static object GetWorkflowValue(Activity activity, string name)
        {
            Activity workflow = Routing.Workflow(activity);
            // Reads the property registered under this name for the root's runtime type.
            return workflow.GetValue(DependencyProperty.FromName(name, workflow.GetType()));
        }

        /// <summary>
        /// The note is appended directly after the user name, so a non-empty note must carry its
        /// own leading separator.
        /// </summary>
        public static void Assign(IDocument document, string userName, string note)
        {
            document.AssignedTo = userName;
            document.History.Add("Assigned to " + userName + note);
        }

        public static IDocument Decide(EventArgs e, string actionTitle, string status)
        {
            // The document comes from the event args rather than the workflow's "Document"
            // property. The caller stores the returned document in its own Document property.
            IDocument document = ((DocumentEventArgs)e).Document;
            document.Status = status;
            // AssignedTo is read before anything else changes it, so the line names who decided.
            document.History.Add(string.Format("{0} by {1}: {2}", actionTitle, document.AssignedTo, status));
            return document;
        }
    }
}
