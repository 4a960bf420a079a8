/*
 * Contract for a named action that can be switched off and run with or without a context.
 */
using System.Collections.Generic;

namespace cyteTra.Actions
{
    public interface IAction
    {
        bool Enabled { get; set; }
        string Name { get; }
        void Execute(IDictionary<string, object> Context);
        void Execute();
    }
}
