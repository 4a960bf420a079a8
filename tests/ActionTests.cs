/*
 * Defines a test action that also keeps the last context it ran on, and a composite named "all"
 * that logs "before" and "after". The xUnit facts then check running on a given or a fresh
 * context, disabling, child order, removal and the name registry. xUnit creates a new test class
 * instance for each fact, so every test gets fresh actions and an empty context. The registry is
 * reached through the static Instance, so the registry tests use their own "tests." names.
 */
using System.Collections.Generic;
using Xunit;

namespace cyteTra.Actions.Tests
{
    public class LogAction : AbstractAction
    {
        /// <summary>
        /// Lets a test see which dictionary a parameterless Execute ran on.
        /// </summary>
        public IDictionary<string, object> LastContext;

        public LogAction(string Name):base(Name)
        {
        }

        protected override void OnExecute(IDictionary<string, object> Context)
        {
            LastContext = Context;
            Log(Context, Name);
        }

        public static void Log(IDictionary<string, object> Context, string Entry)
        {
            object ran;
            Context["ran"] = Context.TryGetValue("ran", out ran) ? ran + " " + Entry : Entry;
        }
    }

    public class LogComposite : CompositeAction
    {
        public LogComposite():base("all")
        {
        }

        protected override void OnBeforeExecution(IDictionary<string, object> Context)
        {
            LogAction.Log(Context, "before");
        }

        protected override void OnAfterExecution(IDictionary<string, object> Context)
        {
            LogAction.Log(Context, "after");
        }
    }

    public class ActionTests
    {
        private Dictionary<string, object> _context = new Dictionary<string, object>();
        private LogComposite _composite = new LogComposite();
        private LogAction _b = new LogAction("b");
        private LogAction _c = new LogAction("c");

        [Fact]
        public void ActionRunsOnTheGivenContextOrOnAFreshOne()
        {
            _b.Execute(_context);
            // If these two runs shared a dictionary, or used _context, the asserts below would see
            // "b b". They expect each run to get its own dictionary.
            _b.Execute();
            _b.Execute();

            Assert.Equal("b", _context["ran"]);
            Assert.NotSame(_context, _b.LastContext);
            Assert.Equal("b", _b.LastContext["ran"]);
        }

        [Fact]
        public void DisabledActionOrCompositeDoesNothing()
        {
            // The assert expects no entry at all, so neither the composite's hooks nor its child c
            // may run while it is disabled.
            _b.Enabled = false;
            _b.Execute(_context);
            _composite.Add(_c);
            _composite.Enabled = false;
            _composite.Execute(_context);

            Assert.Empty(_context);
        }

        [Fact]
        public void CompositeRunsHooksAroundChildrenInInsertionOrder()
        {
            _composite.Add(_c);
            _composite.Add(_b);
            // Adding _b twice is expected to run it twice, so duplicate children are kept.
            _composite.Add(_b);
            _composite.Execute(_context);

            Assert.Equal("before c b b after", _context["ran"]);
        }

        [Fact]
        public void CompositeSkipsDisabledAndRemovedChildrenButRunsHooks()
        {
            _composite.Add(_b);
            _composite.Add(_c);
            // Removing one child and disabling the other leave nothing to run between the hooks,
            // yet both hooks are still expected to log.
            _composite.Remove(_b);
            _c.Enabled = false;
            _composite.Execute(_context);

            Assert.Equal("before after", _context["ran"]);
        }

        [Fact]
        public void RegistryReturnsTheActionRegisteredUnderAName()
        {
            LogAction action = new LogAction("tests.lookup");
            ActionServices.Instance.Register(action);

            Assert.Same(action, ActionServices.Instance["tests.lookup"]);
        }

        [Fact]
        public void RegistryKeepsTheFirstOfANameAndGivesNullForAnUnknownOne()
        {
            LogAction first = new LogAction("tests.taken");
            ActionServices.Instance.Register(first);
            // A second registration under a taken name is expected to leave the first action in
            // place.
            ActionServices.Instance.Register(new LogAction("tests.taken"));

            Assert.Same(first, ActionServices.Instance["tests.taken"]);
            // An unknown name is expected to give null rather than throw.
            Assert.Null(ActionServices.Instance["tests.unknown"]);
        }
    }
}
