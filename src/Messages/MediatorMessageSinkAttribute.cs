using System;

namespace TeaRoomMVVM.Messages
{
    /// <summary>
    /// Attribute for methods, which should receive messages from the Mediator class
    /// </summary>
    [AttributeUsage( AttributeTargets.Method )]
    public class MediatorMessageSinkAttribute : Attribute
    {
        /// <summary>
        /// Name of the message the marked method receives. ParameterType stays null unless it is
        /// set as a named argument.
        /// </summary>
        public string Message { get; private set; }

        public MediatorMessageSinkAttribute( string message )
        {
            Message = message;
        }

        /// <summary>
        /// When using this attribute, you can specify the type it is expecting using this named property.
        /// </summary>
        public Type ParameterType { get; set; }
    }
}
