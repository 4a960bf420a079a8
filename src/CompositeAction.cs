/*
 * Action that runs its child actions in the order they were added, between subclass before and
 * after hooks, all sharing one context dictionary so later steps can read what earlier ones wrote.
 */
using System.Collections.Generic;

namespace cyteTra.Actions
{
    public abstract class CompositeAction : AbstractAction, ICompositeAction
    {
        private List<IAction> _lstActions = new List<IAction>(3);

        #region ICompositeAction Members

        public CompositeAction(string Name):base(Name)
        {
        }

        public void Add(IAction action)
        {
            _lstActions.Add(action);
        }

        public void Remove(IAction action)
        {
            _lstActions.Remove(action);
        }


        protected override void OnExecute(IDictionary<string, object> Context)
        {
            // Both hooks run even with no children, and a disabled child is skipped by its own
            // Execute while the rest still run.
            OnBeforeExecution(Context);

            foreach (IAction a in _lstActions)
            {
                a.Execute(Context);
            }

            OnAfterExecution(Context);
        }

        protected abstract void OnBeforeExecution(IDictionary<string, object> Context);

        protected abstract void OnAfterExecution(IDictionary<string, object> Context);
        #endregion
    }
}
