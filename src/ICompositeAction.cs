/*
 * Action that also holds child actions, which can be added or removed.
 */
namespace cyteTra.Actions
{
    public interface ICompositeAction : IAction
    {

        void Add(IAction action);

        void Remove(IAction action);

    }
}
