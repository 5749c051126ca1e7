/*
 * Runs a submitted web form through a sequential approval workflow: it imports the page's fields,
 * auto-assigns the document to the user named in the procurement field, then waits for an approve
 * or a reject event. Each imported field has a string dependency property whose registered name
 * matches one entry in the page import's parameter list. The constructor calls InitializeComponent
 * to build the whole activity tree. An approval leads to more assignment steps and a second
 * approve-or-reject wait that runs in parallel, and either reject path ends the instance through a
 * terminate activity.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using MIBERA.Workflow.Activities;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA
{
    /// <summary>
    /// Ties the class to the workflow markup it was produced from; both arguments are kept exactly
    /// as they are.
    /// </summary>
    [WorkflowMarkupSource(@"C:\inetpub\wwwroot\Workflow\Runtime\CurrentWorkflows\CInetpubwwwrootWorkflowWebUserFormsAdvancPaymentForm.aspx.btnSubmit.xoml", @"910CC88658ED1099817BBCF6F3DD4952")]
    public class MyWorkflow : MIBERA.Workflow.Activities.SquentialWF
    {
        #region Designer generated code
        /// <summary>
        /// These fields are created and wired only in InitializeComponent. The approve, reject,
        /// terminate, initiator and auto-assign types each appear more than once because those
        /// steps repeat at different depths of the tree, so every instance needs its own field and
        /// its own Name.
        /// </summary>
        private TerminateActivity terminateActivity1;
        private RejectDocumentActivity rejectDocumentActivity2;
        private ApproveDocumentActivity approveDocumentActivity2;
        private EventDrivenActivity eventDrivenActivity4;
        private EventDrivenActivity eventDrivenActivity3;
        private AutoAssignActivity autoAssignActivity3;
        private InitiatorActivity initiatorActivity1;
        private ListenActivity listenActivity2;
        private SequenceActivity sequenceActivity2;
        private SequenceActivity sequenceActivity1;
        private TerminateActivity terminateActivity2;
        private RejectDocumentActivity rejectDocumentActivity1;
        private EmployeeActivity employeeActivity2;
        private AutoAssignActivity autoAssignActivity2;
        private InitiatorActivity initiatorActivity2;
        private ParallelActivity parallelActivity1;
        private AssignDocumentActivity assignDocumentActivity1;
        private EmployeeActivity employeeActivity1;
        private ApproveDocumentActivity approveDocumentActivity1;
        private EventDrivenActivity eventDrivenActivity2;
        private EventDrivenActivity eventDrivenActivity1;
        private ListenActivity listenActivity1;
        private AutoAssignActivity autoAssignActivity1;
        private ImportPageActivity importPageActivity1;

        /// <summary>
        /// The name passed to Register must equal the wrapper property's name, because ActivityBind
        /// paths and the import parameters refer to properties by that string.
        /// </summary>
        public static DependencyProperty WFInstanceIDProperty = DependencyProperty.Register("WFInstanceID", typeof(System.Guid), typeof(MIBERA.MyWorkflow));

        public System.Guid WFInstanceID
        {
            get
            {
                return ((System.Guid)(base.GetValue(MIBERA.MyWorkflow.WFInstanceIDProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.WFInstanceIDProperty, value);
            }
        }

        public static DependencyProperty InitiatorProperty = DependencyProperty.Register("Initiator", typeof(string), typeof(MIBERA.MyWorkflow));

        public string Initiator
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.InitiatorProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.InitiatorProperty, value);
            }
        }

        /// <summary>
        /// This property is not wired to the approve, reject or assign activities;
        /// InitializeComponent sets each of their Document properties to null.
        /// </summary>
        public static DependencyProperty DocumentProperty = DependencyProperty.Register("Document", typeof(MIBERA.Workflow.DocumentBase.IDocument), typeof(MIBERA.MyWorkflow));

        public MIBERA.Workflow.DocumentBase.IDocument Document
        {
            get
            {
                return ((MIBERA.Workflow.DocumentBase.IDocument)(base.GetValue(MIBERA.MyWorkflow.DocumentProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.DocumentProperty, value);
            }
        }

        /// <summary>
        /// All three auto-assign activities bind their EmployeeUserName to this property through an
        /// ActivityBind whose Path is this name. Renaming it breaks every one of those bindings
        /// when they resolve at run time.
        /// </summary>
        public static DependencyProperty ctrlProcurementValueProperty = DependencyProperty.Register("ctrlProcurementValue", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlProcurementValue
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlProcurementValueProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlProcurementValueProperty, value);
            }
        }

        /// <summary>
        /// Like the other string properties that follow, this one pairs by name with one import
        /// parameter; here it is parameter11. All those parameters are typed String and default to
        /// an empty value.
        /// </summary>
        public static DependencyProperty ctrlProcurementTextProperty = DependencyProperty.Register("ctrlProcurementText", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlProcurementText
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlProcurementTextProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlProcurementTextProperty, value);
            }
        }

        public static DependencyProperty ctrlPONUMValueProperty = DependencyProperty.Register("ctrlPONUMValue", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlPONUMValue
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlPONUMValueProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlPONUMValueProperty, value);
            }
        }

        public static DependencyProperty ctrlPONUMTextProperty = DependencyProperty.Register("ctrlPONUMText", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlPONUMText
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlPONUMTextProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlPONUMTextProperty, value);
            }
        }

        public static DependencyProperty ctrlcurrency2ValueProperty = DependencyProperty.Register("ctrlcurrency2Value", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlcurrency2Value
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlcurrency2ValueProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlcurrency2ValueProperty, value);
            }
        }

        public static DependencyProperty ctrlcurrency2TextProperty = DependencyProperty.Register("ctrlcurrency2Text", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlcurrency2Text
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlcurrency2TextProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlcurrency2TextProperty, value);
            }
        }

        public static DependencyProperty ctrlcurrency1ValueProperty = DependencyProperty.Register("ctrlcurrency1Value", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlcurrency1Value
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlcurrency1ValueProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlcurrency1ValueProperty, value);
            }
        }

        public static DependencyProperty ctrlcurrency1TextProperty = DependencyProperty.Register("ctrlcurrency1Text", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlcurrency1Text
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlcurrency1TextProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlcurrency1TextProperty, value);
            }
        }

        public static DependencyProperty ctrlpValueProperty = DependencyProperty.Register("ctrlpValue", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlpValue
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlpValueProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlpValueProperty, value);
            }
        }

        public static DependencyProperty ctrlpTextProperty = DependencyProperty.Register("ctrlpText", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string ctrlpText
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.ctrlpTextProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.ctrlpTextProperty, value);
            }
        }

        /// <summary>
        /// Pairs with parameter2 of the import list; it is stored as a string, not a boolean.
        /// </summary>
        public static DependencyProperty chkDeleteProperty = DependencyProperty.Register("chkDelete", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string chkDelete
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.chkDeleteProperty)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.chkDeleteProperty, value);
            }
        }

        /// <summary>
        /// Pairs with parameter1, the first entry added to the import parameter list.
        /// </summary>
        public static DependencyProperty wfTextBoxOnly12993Property = DependencyProperty.Register("wfTextBoxOnly12993", typeof(System.String), typeof(MIBERA.MyWorkflow));

        public string wfTextBoxOnly12993
        {
            get
            {
                return ((string)(base.GetValue(MIBERA.MyWorkflow.wfTextBoxOnly12993Property)));
            }
            set
            {
                base.SetValue(MIBERA.MyWorkflow.wfTextBoxOnly12993Property, value);
            }
        }

        /// <summary>
        /// Each new instance builds its own activity tree here, so every field above refers to an
        /// activity owned by this instance.
        /// </summary>
        public MyWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Creates every activity, sets its properties and nests it inside its parent.
        /// CanModifyActivities must be true while Activities collections are filled and is set back
        /// to false at the end to lock the tree. The root runs importPageActivity1, then
        /// autoAssignActivity1, then listenActivity1. A ListenActivity runs only the branch whose
        /// first event fires first and cancels the others. Here approve or reject is raised through
        /// the EventName set on each activity, on IDocumentService.
        /// </summary>
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.terminateActivity1 = new System.Workflow.ComponentModel.TerminateActivity();
            this.rejectDocumentActivity2 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.approveDocumentActivity2 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity4 = new System.Workflow.Activities.EventDrivenActivity();
            this.terminateActivity2 = new System.Workflow.ComponentModel.TerminateActivity();
            this.rejectDocumentActivity1 = new MIBERA.Workflow.Activities.RejectDocumentActivity();
            this.approveDocumentActivity1 = new MIBERA.Workflow.Activities.ApproveDocumentActivity();
            this.eventDrivenActivity3 = new System.Workflow.Activities.EventDrivenActivity();
            this.employeeActivity2 = new MIBERA.Workflow.Activities.EmployeeActivity();
            this.autoAssignActivity2 = new MIBERA.Workflow.Activities.AutoAssignActivity();
            this.employeeActivity1 = new MIBERA.Workflow.Activities.EmployeeActivity();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            this.autoAssignActivity3 = new MIBERA.Workflow.Activities.AutoAssignActivity();
            this.initiatorActivity1 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.eventDrivenActivity2 = new System.Workflow.Activities.EventDrivenActivity();
            this.eventDrivenActivity1 = new System.Workflow.Activities.EventDrivenActivity();
            this.initiatorActivity2 = new MIBERA.Workflow.Activities.InitiatorActivity();
            this.assignDocumentActivity1 = new MIBERA.Workflow.Activities.AssignDocumentActivity();
            this.listenActivity2 = new System.Workflow.Activities.ListenActivity();
            this.sequenceActivity2 = new System.Workflow.Activities.SequenceActivity();
            this.sequenceActivity1 = new System.Workflow.Activities.SequenceActivity();
            this.parallelActivity1 = new System.Workflow.Activities.ParallelActivity();
            this.listenActivity1 = new System.Workflow.Activities.ListenActivity();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            this.autoAssignActivity1 = new MIBERA.Workflow.Activities.AutoAssignActivity();
            this.importPageActivity1 = new MIBERA.Workflow.Activities.ImportPageActivity();
            // 
            // terminateActivity1
            // 
            this.terminateActivity1.Name = "terminateActivity1";
            // 
            // rejectDocumentActivity2
            // 
            this.rejectDocumentActivity2.ActionTitle = "Reject";
            this.rejectDocumentActivity2.Document = null;
            this.rejectDocumentActivity2.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity2.Name = "rejectDocumentActivity2";
            // 
            // approveDocumentActivity2
            // 
            this.approveDocumentActivity2.ActionTitle = "Approve";
            this.approveDocumentActivity2.Document = null;
            this.approveDocumentActivity2.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity2.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity2.Name = "approveDocumentActivity2";
            // 
            // eventDrivenActivity4
            // 
            this.eventDrivenActivity4.Activities.Add(this.rejectDocumentActivity2);
            this.eventDrivenActivity4.Activities.Add(this.terminateActivity1);
            this.eventDrivenActivity4.Name = "eventDrivenActivity4";
            // 
            // eventDrivenActivity3
            // 
            this.eventDrivenActivity3.Activities.Add(this.approveDocumentActivity2);
            this.eventDrivenActivity3.Name = "eventDrivenActivity3";
            // 
            // autoAssignActivity3
            // 
            activitybind4.Name = "MyWorkflow";
            activitybind4.Path = "ctrlProcurementValue";
            this.autoAssignActivity3.ManagerUserName = null;
            this.autoAssignActivity3.Name = "autoAssignActivity3";
            this.autoAssignActivity3.SetBinding(MIBERA.Workflow.Activities.AutoAssignActivity.EmployeeUserNameProperty, activitybind4);
            // 
            // initiatorActivity1
            // 
            this.initiatorActivity1.Name = "initiatorActivity1";
            // 
            // listenActivity2
            // 
            this.listenActivity2.Activities.Add(this.eventDrivenActivity3);
            this.listenActivity2.Activities.Add(this.eventDrivenActivity4);
            this.listenActivity2.Name = "listenActivity2";
            // 
            // sequenceActivity2
            // 
            this.sequenceActivity2.Activities.Add(this.initiatorActivity1);
            this.sequenceActivity2.Activities.Add(this.autoAssignActivity3);
            this.sequenceActivity2.Name = "sequenceActivity2";
            // 
            // sequenceActivity1
            // 
            this.sequenceActivity1.Activities.Add(this.listenActivity2);
            this.sequenceActivity1.Name = "sequenceActivity1";
            // 
            // terminateActivity2
            // 
            this.terminateActivity2.Name = "terminateActivity2";
            // 
            // rejectDocumentActivity1
            // 
            this.rejectDocumentActivity1.ActionTitle = "Reject";
            this.rejectDocumentActivity1.Document = null;
            this.rejectDocumentActivity1.EventName = "RaiseRejectDocumentWorkflowEvent";
            this.rejectDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.rejectDocumentActivity1.Name = "rejectDocumentActivity1";
            // 
            // employeeActivity2
            // 
            this.employeeActivity2.EmployeeName = "Second Reviewer";
            this.employeeActivity2.Name = "employeeActivity2";
            this.employeeActivity2.UserEmail = "second.reviewer@company.example";
            this.employeeActivity2.UserName = "SREVIEWER";
            // 
            // autoAssignActivity2
            // 
            activitybind3.Name = "MyWorkflow";
            activitybind3.Path = "ctrlProcurementValue";
            this.autoAssignActivity2.ManagerUserName = null;
            this.autoAssignActivity2.Name = "autoAssignActivity2";
            this.autoAssignActivity2.SetBinding(MIBERA.Workflow.Activities.AutoAssignActivity.EmployeeUserNameProperty, activitybind3);
            // 
            // initiatorActivity2
            // 
            this.initiatorActivity2.Name = "initiatorActivity2";
            // 
            // parallelActivity1
            // 
            this.parallelActivity1.Activities.Add(this.sequenceActivity1);
            this.parallelActivity1.Activities.Add(this.sequenceActivity2);
            this.parallelActivity1.Name = "parallelActivity1";
            // 
            // assignDocumentActivity1
            // 
            this.assignDocumentActivity1.Document = null;
            this.assignDocumentActivity1.EmployeeName = null;
            this.assignDocumentActivity1.EventName = "RaiseAssignDocumentWorkflowEvent";
            this.assignDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.assignDocumentActivity1.Name = "assignDocumentActivity1";
            this.assignDocumentActivity1.sAttachments = null;
            this.assignDocumentActivity1.sComments = null;
            // 
            // employeeActivity1
            // 
            this.employeeActivity1.EmployeeName = "First Approver";
            this.employeeActivity1.Name = "employeeActivity1";
            this.employeeActivity1.UserEmail = "first.approver@company.example";
            this.employeeActivity1.UserName = "FAPPROVER";
            // 
            // approveDocumentActivity1
            // 
            this.approveDocumentActivity1.ActionTitle = "Approve";
            this.approveDocumentActivity1.Document = null;
            this.approveDocumentActivity1.EventName = "RaiseApproveDocumentWorkflowEvent";
            this.approveDocumentActivity1.InterfaceType = typeof(MIBERA.Workflow.DocumentBase.IDocumentService);
            this.approveDocumentActivity1.Name = "approveDocumentActivity1";
            // 
            // eventDrivenActivity2
            // 
            this.eventDrivenActivity2.Activities.Add(this.rejectDocumentActivity1);
            this.eventDrivenActivity2.Activities.Add(this.terminateActivity2);
            this.eventDrivenActivity2.Name = "eventDrivenActivity2";
            // 
            // eventDrivenActivity1
            // 
            this.eventDrivenActivity1.Activities.Add(this.approveDocumentActivity1);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity1);
            this.eventDrivenActivity1.Activities.Add(this.assignDocumentActivity1);
            this.eventDrivenActivity1.Activities.Add(this.parallelActivity1);
            this.eventDrivenActivity1.Activities.Add(this.initiatorActivity2);
            this.eventDrivenActivity1.Activities.Add(this.autoAssignActivity2);
            this.eventDrivenActivity1.Activities.Add(this.employeeActivity2);
            this.eventDrivenActivity1.Name = "eventDrivenActivity1";
            // 
            // listenActivity1
            // 
            this.listenActivity1.Activities.Add(this.eventDrivenActivity1);
            this.listenActivity1.Activities.Add(this.eventDrivenActivity2);
            this.listenActivity1.Name = "listenActivity1";
            // 
            // autoAssignActivity1
            // 
            activitybind1.Name = "MyWorkflow";
            activitybind1.Path = "ctrlProcurementValue";
            this.autoAssignActivity1.ManagerUserName = null;
            this.autoAssignActivity1.Name = "autoAssignActivity1";
            this.autoAssignActivity1.SetBinding(MIBERA.Workflow.Activities.AutoAssignActivity.EmployeeUserNameProperty, activitybind1);
            // 
            // importPageActivity1
            // 
            this.importPageActivity1.ActionButton = "btnSubmit";
            MIBERA.Workflow.Activities.Parameter parameter1 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter2 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter3 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter4 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter5 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter6 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter7 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter8 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter9 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter10 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter11 = new MIBERA.Workflow.Activities.Parameter();
            MIBERA.Workflow.Activities.Parameter parameter12 = new MIBERA.Workflow.Activities.Parameter();
            parameter1.Name = "wfTextBoxOnly12993";
            parameter1.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter1.Value = "";
            parameter2.Name = "chkDelete";
            parameter2.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter2.Value = "";
            parameter3.Name = "ctrlpText";
            parameter3.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter3.Value = "";
            parameter4.Name = "ctrlpValue";
            parameter4.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter4.Value = "";
            parameter5.Name = "ctrlcurrency1Text";
            parameter5.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter5.Value = "";
            parameter6.Name = "ctrlcurrency1Value";
            parameter6.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter6.Value = "";
            parameter7.Name = "ctrlcurrency2Text";
            parameter7.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter7.Value = "";
            parameter8.Name = "ctrlcurrency2Value";
            parameter8.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter8.Value = "";
            parameter9.Name = "ctrlPONUMText";
            parameter9.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter9.Value = "";
            parameter10.Name = "ctrlPONUMValue";
            parameter10.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter10.Value = "";
            parameter11.Name = "ctrlProcurementText";
            parameter11.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter11.Value = "";
            parameter12.Name = "ctrlProcurementValue";
            parameter12.Type = MIBERA.Workflow.Activities.ParameterType.String;
            parameter12.Value = "";
            System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter> list1 = new System.Collections.Generic.List<MIBERA.Workflow.Activities.Parameter>();
            list1.Add(parameter1);
            list1.Add(parameter2);
            list1.Add(parameter3);
            list1.Add(parameter4);
            list1.Add(parameter5);
            list1.Add(parameter6);
            list1.Add(parameter7);
            list1.Add(parameter8);
            list1.Add(parameter9);
            list1.Add(parameter10);
            list1.Add(parameter11);
            list1.Add(parameter12);
            this.importPageActivity1.DynamicProperties = list1;
            this.importPageActivity1.FilePath = "C:\\inetpub\\wwwroot\\Workflow\\web\\userforms\\AdvancPaymentForm.aspx";
            this.importPageActivity1.Name = "importPageActivity1";
            // 
            // MyWorkflow
            // 
            this.Activities.Add(this.importPageActivity1);
            this.Activities.Add(this.autoAssignActivity1);
            this.Activities.Add(this.listenActivity1);
            this.Category = MIBERA.Workflow.DocumentBase.Category.Workflow;
            this.Name = "MyWorkflow";
            this.CanModifyActivities = false;

        }

        #endregion
    }
}
