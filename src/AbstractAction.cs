/*
 * Base action that stores a fixed name and an enabled flag, and runs the subclass's OnExecute only
 * while enabled, passing the caller's context dictionary through unchanged.
 */
using System.Collections.Generic;

namespace cyteTra.Actions
{
    public abstract class AbstractAction : IAction
    {
        private string _name;
        /// <summary>
        /// New actions start enabled.
        /// </summary>
        private bool _enabled = true;

        protected abstract void OnExecute(IDictionary<string, object> Context);

        public AbstractAction(string Name)
        {
            _name = Name;
        }

        #region IAction Members

        public bool Enabled
        {
            get
            {
                return _enabled;
            }
            set
            {
                _enabled = value;
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
        }

        public void Execute()
        {
            // This overload supplies a fresh empty context, so OnExecute still gets a dictionary.
            Execute(new Dictionary<string, object>());
        }

        public void Execute(IDictionary<string, object> Context)
        {
            // A disabled action does nothing and raises no error.
            if (_enabled)
            {
                OnExecute(Context);
            }
        }

        #endregion
    }
}
