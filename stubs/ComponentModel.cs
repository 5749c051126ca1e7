// Stand-in for System.Workflow.ComponentModel (Windows Workflow Foundation 3), which .NET here lacks:
// activities, dependency properties with bindings, and the scheduler that runs one workflow instance.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Workflow.Activities;
using System.Workflow.Runtime;

namespace System.Workflow.ComponentModel.Compiler
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkflowMarkupSourceAttribute : Attribute
    {
        /// <summary>
        /// Both arguments are dropped here. The WF3 attribute keeps them as its FileName and
        /// MD5Digest properties.
        /// </summary>
        public WorkflowMarkupSourceAttribute(string fileName, string md5Digest)
        {
        }
    }
}

namespace System.Workflow.ComponentModel.Serialization
{
}

namespace System.Workflow.ComponentModel.Design
{
}

namespace System.Workflow.ComponentModel
{
    public sealed class DependencyProperty
    {
        private static Dictionary<string, DependencyProperty> registered = new Dictionary<string, DependencyProperty>();

        private DependencyProperty(Type propertyType)
        {
            this.PropertyType = propertyType;
        }

        public Type PropertyType { get; private set; }

        public static DependencyProperty Register(string name, Type propertyType, Type ownerType)
        {
            DependencyProperty property = new DependencyProperty(propertyType);
            DependencyProperty.registered.Add(ownerType.FullName + "." + name, property);
            return property;
        }

        public static DependencyProperty FromName(string propertyName, Type ownerType)
        {
            DependencyProperty property;
            DependencyProperty.registered.TryGetValue(ownerType.FullName + "." + propertyName, out property);
            return property;
        }
    }

    /// <summary>
    /// Points a dependency property at the property named Path on the activity named Name.
    /// </summary>
    public sealed class ActivityBind
    {
        public string Name { get; set; }

        public string Path { get; set; }
    }

    /// <summary>
    /// Only two states exist in this stub. The WF3 enum also has Initialized, Canceling,
    /// Compensating and Faulting.
    /// </summary>
    public enum ActivityExecutionStatus
    {
        Executing,
        Closed
    }

    public class Activity
    {
        private Dictionary<DependencyProperty, object> values = new Dictionary<DependencyProperty, object>();
        private Dictionary<DependencyProperty, ActivityBind> bindings = new Dictionary<DependencyProperty, ActivityBind>();

        public string Name { get; set; }

        public CompositeActivity Parent { get; internal set; }

        /// <summary>
        /// A bound property reads its source each time; one never set reads as its type's default.
        /// </summary>
        public object GetValue(DependencyProperty dependencyProperty)
        {
            ActivityBind bind;
            object value;
            if (this.bindings.TryGetValue(dependencyProperty, out bind))
            {
                Activity source = Activity.Find(this.Root, bind.Name);
                return source.GetType().GetProperty(bind.Path).GetValue(source);
            }
            if (this.values.TryGetValue(dependencyProperty, out value))
            {
                return value;
            }
            return dependencyProperty.PropertyType.IsValueType ? Activator.CreateInstance(dependencyProperty.PropertyType) : null;
        }

        public void SetValue(DependencyProperty dependencyProperty, object value)
        {
            this.values[dependencyProperty] = value;
        }

        public void SetBinding(DependencyProperty dependencyProperty, ActivityBind bind)
        {
            this.bindings[dependencyProperty] = bind;
        }

        internal Activity Root
        {
            get
            {
                Activity root = this;
                while (root.Parent != null)
                {
                    root = root.Parent;
                }
                return root;
            }
        }

        protected virtual ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return ActivityExecutionStatus.Closed;
        }

        internal void Run(ActivityExecutionContext executionContext)
        {
            if (this.Execute(executionContext) == ActivityExecutionStatus.Closed)
            {
                executionContext.Close(this);
            }
        }

        private static Activity Find(Activity activity, string name)
        {
            if (activity.Name == name)
            {
                return activity;
            }
            CompositeActivity composite = activity as CompositeActivity;
            if (composite != null)
            {
                foreach (Activity child in composite.Activities)
                {
                    Activity found = Activity.Find(child, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    public sealed class ActivityCollection : Collection<Activity>
    {
        private CompositeActivity owner;

        internal ActivityCollection(CompositeActivity owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Activity item)
        {
            item.Parent = this.owner;
            base.InsertItem(index, item);
        }
    }

    public class CompositeActivity : Activity
    {
        public CompositeActivity()
        {
            this.Activities = new ActivityCollection(this);
        }

        public ActivityCollection Activities { get; private set; }

        /// <summary>
        /// Set but never read, so children can always be added here. WF3 throws when Activities is
        /// changed while this is false.
        /// </summary>
        protected bool CanModifyActivities { get; set; }

        /// <summary>
        /// Called when a child has closed; the composite decides what runs next.
        /// </summary>
        internal virtual void OnChildClosed(Activity child, ActivityExecutionContext executionContext)
        {
            executionContext.Close(this);
        }
    }

    /// <summary>
    /// Ends the whole workflow instance: every wait is removed and nothing after it runs.
    /// </summary>
    public sealed class TerminateActivity : Activity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            executionContext.Terminate();
            return ActivityExecutionStatus.Closed;
        }
    }

    /// <summary>
    /// Runs one workflow instance on the caller's thread: scheduled activities run in order until
    /// every branch waits for an event or the instance ends.
    /// </summary>
    public sealed class ActivityExecutionContext
    {
        private Queue<Activity> scheduled = new Queue<Activity>();
        private List<HandleExternalEventActivity> waits = new List<HandleExternalEventActivity>();
        private WorkflowRuntime runtime;
        private Guid instanceId;
        private bool ended;

        internal ActivityExecutionContext(WorkflowRuntime runtime, Guid instanceId)
        {
            this.runtime = runtime;
            this.instanceId = instanceId;
        }

        internal void Schedule(Activity activity)
        {
            this.scheduled.Enqueue(activity);
        }

        internal void Run()
        {
            while (!this.ended && this.scheduled.Count > 0)
            {
                this.scheduled.Dequeue().Run(this);
            }
        }

        internal void Close(Activity activity)
        {
            if (this.ended)
            {
                return;
            }
            if (activity.Parent != null)
            {
                activity.Parent.OnChildClosed(activity, this);
                return;
            }
            this.ended = true;
            Dictionary<string, object> outputs = new Dictionary<string, object>();
            foreach (System.Reflection.PropertyInfo property in activity.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly))
            {
                outputs[property.Name] = property.GetValue(activity);
            }
            this.runtime.OnCompleted(this.instanceId, outputs);
        }

        internal void Terminate()
        {
            this.ended = true;
            this.scheduled.Clear();
            this.waits.Clear();
            this.runtime.OnTerminated(this.instanceId);
        }

        internal void Wait(HandleExternalEventActivity activity)
        {
            this.waits.Add(activity);
        }

        /// <summary>
        /// Removes the waits of a branch that will not run.
        /// </summary>
        internal void Cancel(Activity branch)
        {
            this.waits.RemoveAll(delegate(HandleExternalEventActivity wait)
            {
                for (Activity activity = wait; activity != null; activity = activity.Parent)
                {
                    if (activity == branch)
                    {
                        return true;
                    }
                }
                return false;
            });
        }

        /// <summary>
        /// Delivery runs the instance on to its next wait inside the raiser's own call, so errors
        /// surface to whoever raised the event. WF3 queues the event for the instance, and the
        /// raiser returns before the instance handles it.
        /// </summary>
        internal void Deliver(Type interfaceType, string eventName, ExternalDataEventArgs e)
        {
            HandleExternalEventActivity activity = this.waits.Find(delegate(HandleExternalEventActivity wait)
            {
                return wait.InterfaceType == interfaceType && wait.EventName == eventName;
            });
            if (activity == null)
            {
                throw new InvalidOperationException(string.Format("Workflow instance {0} does not wait for the event {1}.", this.instanceId, eventName));
            }
            this.waits.Remove(activity);
            activity.Invoke(e);
            this.Close(activity);
            this.Run();
        }
    }
}
