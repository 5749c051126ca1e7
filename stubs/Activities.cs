// Stand-in for System.Workflow.Activities (Windows Workflow Foundation 3), which .NET here lacks:
// the composite activities, the external event activity and the service that delivers its events.
using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities.Rules
{
}

namespace System.Workflow.Activities
{
    /// <summary>
    /// Runs its children in order and closes after the last.
    /// </summary>
    public class SequenceActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (this.Activities.Count == 0)
            {
                return ActivityExecutionStatus.Closed;
            }
            executionContext.Schedule(this.Activities[0]);
            return ActivityExecutionStatus.Executing;
        }

        internal override void OnChildClosed(Activity child, ActivityExecutionContext executionContext)
        {
            int next = this.Activities.IndexOf(child) + 1;
            if (next < this.Activities.Count)
            {
                executionContext.Schedule(this.Activities[next]);
            }
            else
            {
                executionContext.Close(this);
            }
        }
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    /// <summary>
    /// Runs every branch and closes when all of them have closed.
    /// </summary>
    public class ParallelActivity : CompositeActivity
    {
        private int closedBranches;

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (Activity branch in this.Activities)
            {
                executionContext.Schedule(branch);
            }
            return this.Activities.Count == 0 ? ActivityExecutionStatus.Closed : ActivityExecutionStatus.Executing;
        }

        internal override void OnChildClosed(Activity child, ActivityExecutionContext executionContext)
        {
            this.closedBranches++;
            if (this.closedBranches == this.Activities.Count)
            {
                executionContext.Close(this);
            }
        }
    }

    /// <summary>
    /// Starts every EventDriven branch; the branch whose event arrives first runs, and the listen
    /// closes with it.
    /// </summary>
    public class ListenActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (Activity branch in this.Activities)
            {
                executionContext.Schedule(branch);
            }
            return ActivityExecutionStatus.Executing;
        }
    }

    /// <summary>
    /// A branch whose first activity waits for an event; inside a listen, that event cancels the
    /// other branches before this one goes on.
    /// </summary>
    public class EventDrivenActivity : SequenceActivity
    {
        internal override void OnChildClosed(Activity child, ActivityExecutionContext executionContext)
        {
            if (child == this.Activities[0] && this.Parent is ListenActivity)
            {
                foreach (Activity branch in this.Parent.Activities)
                {
                    if (branch != this)
                    {
                        executionContext.Cancel(branch);
                    }
                }
            }
            base.OnChildClosed(child, executionContext);
        }
    }

    /// <summary>
    /// Waits for the event EventName of InterfaceType raised for its own instance.
    /// </summary>
    public class HandleExternalEventActivity : Activity
    {
        public string EventName { get; set; }

        public Type InterfaceType { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            executionContext.Wait(this);
            return ActivityExecutionStatus.Executing;
        }

        protected virtual void OnInvoked(EventArgs e)
        {
        }

        internal void Invoke(EventArgs e)
        {
            this.OnInvoked(e);
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    public class ExternalDataEventArgs : EventArgs
    {
        public ExternalDataEventArgs(Guid instanceId)
        {
            this.InstanceId = instanceId;
        }

        public Guid InstanceId { get; private set; }
    }

    /// <summary>
    /// Subscribes to the events of each [ExternalDataExchange] interface of its services and hands
    /// each raised event to the workflow instance named in its args.
    /// </summary>
    public class ExternalDataExchangeService
    {
        internal WorkflowRuntime Runtime { get; set; }

        public void AddService(object service)
        {
            foreach (Type interfaceType in service.GetType().GetInterfaces())
            {
                if (!interfaceType.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                {
                    continue;
                }
                foreach (EventInfo eventInfo in interfaceType.GetEvents())
                {
                    Subscription subscription = new Subscription(this, interfaceType, eventInfo.Name);
                    eventInfo.AddEventHandler(service, Delegate.CreateDelegate(eventInfo.EventHandlerType, subscription, typeof(Subscription).GetMethod("Raised")));
                }
            }
        }

        private sealed class Subscription
        {
            private ExternalDataExchangeService owner;
            private Type interfaceType;
            private string eventName;

            public Subscription(ExternalDataExchangeService owner, Type interfaceType, string eventName)
            {
                this.owner = owner;
                this.interfaceType = interfaceType;
                this.eventName = eventName;
            }

            public void Raised(object sender, ExternalDataEventArgs e)
            {
                this.owner.Runtime.Deliver(e.InstanceId, this.interfaceType, this.eventName, e);
            }
        }
    }
}
