/*
 * Hosts one MyWorkflow instance on the console. The first argument is the initiator, and each
 * later FIELD=VALUE argument becomes a field of the submitted Document. A DocumentService is wired
 * into the runtime's ExternalDataExchangeService, and the workflow starts with the document and a
 * chosen instance id. Each line read from standard input then becomes an approve, reject or assign
 * event raised for that id. The host and the workflow work on the one Document object, so after
 * each step Print shows the History lines added since the previous call, the current assignee and
 * status, and any ending message the runtime handlers left.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Activities;
using System.Workflow.Runtime;
using MIBERA.Workflow.DocumentBase;

namespace MIBERA.Example
{
    /// <summary>
    /// Plays the host's part for MyWorkflow: submits the advance payment form given on the command
    /// line, then raises the users' approve, reject and assign events read from standard input.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The assign words map as USER to the employee name, ATTACHMENTS to sAttachments and the
        /// rest of the line to sComments.
        /// </summary>
        private const string Commands = "commands: approve | reject | assign USER ATTACHMENTS COMMENTS...";

        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: Example INITIATOR [FIELD=VALUE]...");
                return 1;
            }
            WorkflowRuntime runtime = new WorkflowRuntime();
            ExternalDataExchangeService exchange = new ExternalDataExchangeService();
            runtime.AddService(exchange);
            DocumentService service = new DocumentService();
            exchange.AddService(service);
            // Set by the completion or termination handler below, and printed and cleared by Print
            // after the next step, so the message appears once.
            string ending = null;
            runtime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e)
            {
                ending = "Workflow completed.";
                foreach (KeyValuePair<string, object> output in e.OutputParameters)
                {
                    ending += Environment.NewLine + "  " + output.Key + " = " + output.Value;
                }
            };
            runtime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e)
            {
                ending = "Workflow terminated.";
            };

            Document document = new Document();
            for (int i = 1; i < args.Length; i++)
            {
                // The split is at the first '=', so "Amount=500" gives key "Amount" and value
                // "500", and "Note=a=b" gives "Note" and "a=b". A repeated key keeps its last
                // value, because the indexer overwrites.
                int equals = args[i].IndexOf('=');
                document.Fields[args[i].Substring(0, equals)] = args[i].Substring(equals + 1);
            }
            // The same id is given to CreateWorkflow and to every event below, so the exchange can
            // route each event to this instance.
            Guid instanceId = Guid.NewGuid();
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Each key names a property of MyWorkflow that receives the value when the workflow is
            // created.
            parameters.Add("Initiator", args[0]);
            parameters.Add("Document", document);
            parameters.Add("WFInstanceID", instanceId);
            runtime.CreateWorkflow(typeof(MyWorkflow), parameters, instanceId).Start();
            // Starts with shown at 0, so every History line written while the workflow started is
            // printed.
            int shown = Program.Print(document, 0, ref ending);

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // The count of 4 keeps the comments whole. "assign bob a.pdf needs review soon"
                // gives "assign", "bob", "a.pdf" and "needs review soon".
                string[] words = line.Split(new char[] { ' ' }, 4, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length == 1 && words[0] == "approve")
                    {
                        service.ApproveDocument(instanceId, document);
                    }
                    else if (words.Length == 1 && words[0] == "reject")
                    {
                        service.RejectDocument(instanceId, document);
                    }
                    else if (words.Length >= 3 && words[0] == "assign")
                    {
                        // Without a fourth word the comments are an empty string.
                        service.AssignDocument(instanceId, document, words[1], words.Length == 4 ? words[3] : string.Empty, words[2]);
                    }
                    else
                    {
                        Console.WriteLine(Program.Commands);
                        // Unknown input prints the help and skips Print, since nothing changed.
                        continue;
                    }
                }
                catch (InvalidOperationException e)
                {
                    // Delivery throws InvalidOperationException when the instance has ended or
                    // waits for no such event. The message is shown and reading goes on.
                    Console.WriteLine("error: " + e.Message);
                }
                // Runs after a failed command too, so any ending already recorded is still shown.
                shown = Program.Print(document, shown, ref ending);
            }
            return 0;
        }

        /// <summary>
        /// Prints the History lines from index shown on, AssignedTo, Status and how the workflow
        /// ended, if it just did; returns the number of History lines shown so far.
        /// </summary>
        private static int Print(IDocument document, int shown, ref string ending)
        {
            // Starts at the count returned by the previous call, so only new lines appear.
            for (int i = shown; i < document.History.Count; i++)
            {
                Console.WriteLine("  " + document.History[i]);
            }
            Console.WriteLine("AssignedTo: {0}; Status: {1}", document.AssignedTo, document.Status);
            if (ending != null)
            {
                Console.WriteLine(ending);
                // Cleared so a later call does not repeat it.
                ending = null;
            }
            // The caller passes this back as shown next time.
            return document.History.Count;
        }
    }
}
