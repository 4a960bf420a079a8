/*
 * Shared registry reached through one static instance that maps action names to actions; lookup
 * returns null for a name never registered.
 */
using System.Collections.Generic;

namespace cyteTra.Actions
{
    public class ActionServices
    {

        #region Singleton

        public static ActionServices Instance = new ActionServices();

        #endregion

        private IDictionary<string,IAction> _dictActions = new Dictionary<string,IAction>();

        public void Register(IAction action)
        {
            // A later action with an already registered name is ignored, so the first one stays.
            if (_dictActions.ContainsKey(action.Name))
            {
                return;
            }

            _dictActions.Add(action.Name, action);
        }

        public IAction this[string ActionName]
        {
            get
            {
                if(!_dictActions.ContainsKey(ActionName))
                {
                    return null;
                }
                return _dictActions[ActionName];
            }
        }

    }
}
