/*
 * Builds two logging actions and a composite that holds both, registers all three by name, then
 * runs each action named on the command line against one shared dictionary and prints its entries.
 * Every run appends to the "ran" entry, so the printed value records the order in which the
 * actions ran. A name with no registered action is reported and skipped.
 */
using System;
using System.Collections.Generic;

namespace cyteTra.Actions.Example
{
    /// <summary>
    /// Appends its name to the "ran" entry of the context.
    /// </summary>
    public class LogAction : AbstractAction
    {
        public LogAction(string Name):base(Name)
        {
        }

        protected override void OnExecute(IDictionary<string, object> Context)
        {
            Log(Context, Name);
        }

        public static void Log(IDictionary<string, object> Context, string Entry)
        {
            object ran;
            // The entry starts as Entry alone and each later call adds a space and Entry, so
            // logging "hello" and then "world" leaves "hello world".
            Context["ran"] = Context.TryGetValue("ran", out ran) ? ran + " " + Entry : Entry;
        }
    }

    /// <summary>
    /// Logs its before and after hooks around its children.
    /// </summary>
    public class LogComposite : CompositeAction
    {
        public LogComposite(string Name):base(Name)
        {
        }

        protected override void OnBeforeExecution(IDictionary<string, object> Context)
        {
            // The suffixes tell apart the composite's own hooks from its children's entries in the
            // same log.
            LogAction.Log(Context, Name + ".before");
        }

        protected override void OnAfterExecution(IDictionary<string, object> Context)
        {
            LogAction.Log(Context, Name + ".after");
        }
    }

    public class Program
    {
        public static void Main(string[] args)
        {
            LogAction hello = new LogAction("hello");
            LogAction world = new LogAction("world");
            LogComposite both = new LogComposite("both");
            both.Add(hello);
            both.Add(world);

            ActionServices.Instance.Register(hello);
            ActionServices.Instance.Register(world);
            ActionServices.Instance.Register(both);

            // One dictionary is used for every argument, so the log builds up across all the
            // actions run.
            IDictionary<string, object> context = new Dictionary<string, object>();
            foreach (string name in args)
            {
                IAction action = ActionServices.Instance[name];
                // A null lookup is taken to mean that no action has that name.
                if (action == null)
                {
                    Console.WriteLine("No action is named " + name);
                    continue;
                }
                action.Execute(context);
            }

            foreach (KeyValuePair<string, object> entry in context)
            {
                Console.WriteLine(entry.Key + " = " + entry.Value);
            }
        }
    }
}
