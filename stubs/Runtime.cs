// Stand-in for System.Workflow.Runtime (Windows Workflow Foundation 3), which .NET here lacks:
// creates workflow instances, runs them on the caller's thread and reports how they end.
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;

namespace System.Workflow.Runtime
{
    public class WorkflowCompletedEventArgs : EventArgs
    {
        internal WorkflowCompletedEventArgs(Dictionary<string, object> outputParameters)
        {
            this.OutputParameters = outputParameters;
        }

        /// <summary>
        /// The workflow's own public properties by name, as they stood when it completed.
        /// </summary>
        public Dictionary<string, object> OutputParameters { get; private set; }
    }

    /// <summary>
    /// Empty here. WF3's version also carries the Exception that ended the instance.
    /// </summary>
    public class WorkflowTerminatedEventArgs : EventArgs
    {
    }

    public sealed class WorkflowInstance
    {
        private Activity workflow;

        internal WorkflowInstance(Activity workflow, ActivityExecutionContext context, Guid instanceId)
        {
            this.workflow = workflow;
            this.Context = context;
            this.InstanceId = instanceId;
        }

        public Guid InstanceId { get; private set; }

        internal ActivityExecutionContext Context { get; private set; }

        /// <summary>
        /// Runs the instance up to its first wait or its end before returning. WF3's default
        /// scheduler runs it on a pool thread after Start has returned.
        /// </summary>
        public void Start()
        {
            this.Context.Schedule(this.workflow);
            this.Context.Run();
        }
    }

    public class WorkflowRuntime
    {
        private Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        /// <summary>
        /// Any service other than an ExternalDataExchangeService is ignored here, while WF3 keeps
        /// every added service.
        /// </summary>
        public void AddService(object service)
        {
            ExternalDataExchangeService exchange = service as ExternalDataExchangeService;
            if (exchange != null)
            {
                exchange.Runtime = this;
            }
        }

        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            return this.CreateWorkflow(workflowType, namedArgumentValues, Guid.NewGuid());
        }

        /// <summary>
        /// Builds the workflow with its public constructor and sets each named argument on the
        /// public property of that name.
        /// </summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            foreach (KeyValuePair<string, object> argument in namedArgumentValues)
            {
                workflowType.GetProperty(argument.Key).SetValue(workflow, argument.Value);
            }
            WorkflowInstance instance = new WorkflowInstance(workflow, new ActivityExecutionContext(this, instanceId), instanceId);
            this.instances.Add(instanceId, instance);
            return instance;
        }

        internal void Deliver(Guid instanceId, Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            WorkflowInstance instance;
            if (!this.instances.TryGetValue(instanceId, out instance))
            {
                throw new InvalidOperationException(string.Format("Workflow instance {0} is not running.", instanceId));
            }
            instance.Context.Deliver(interfaceType, eventName, e);
        }

        internal void OnCompleted(Guid instanceId, Dictionary<string, object> outputParameters)
        {
            this.instances.Remove(instanceId);
            if (this.WorkflowCompleted != null)
            {
                this.WorkflowCompleted(this, new WorkflowCompletedEventArgs(outputParameters));
            }
        }

        internal void OnTerminated(Guid instanceId)
        {
            this.instances.Remove(instanceId);
            if (this.WorkflowTerminated != null)
            {
                this.WorkflowTerminated(this, new WorkflowTerminatedEventArgs());
            }
        }
    }
}
