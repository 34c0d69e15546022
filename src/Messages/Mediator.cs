using System.Reflection;

namespace TeaRoomMVVM.Messages
{
    /// <summary>
    /// Passes messages between view models: a registered object receives each message named by the
    /// MediatorMessageSink attribute of one of its methods.
    /// </summary>
    public class Mediator
    {
        private readonly MessageToActionsMap invocationList = new MessageToActionsMap();

        /// <summary>
        /// Registers every method of the object that is marked with MediatorMessageSink.
        /// </summary>
        public void Register(object view)
        {
            foreach (var method in view.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                foreach (MediatorMessageSinkAttribute attribute in method.GetCustomAttributes(typeof(MediatorMessageSinkAttribute), true))
                    invocationList.AddAction(attribute.Message, view, method, attribute.ParameterType);
        }

        /// <summary>
        /// Calls every live method registered for the message with the parameter.
        /// </summary>
        public void NotifyColleagues<T>(string message, T parameter)
        {
            var actions = invocationList.GetActions(message);
            if (actions == null)
                return;

            foreach (var action in actions)
                if (action != null)
                    action.DynamicInvoke(parameter);
        }
    }
}
