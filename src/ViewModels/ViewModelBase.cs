using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using TeaRoomMVVM.Messages;

namespace TeaRoomMVVM.ViewModels
{
    /// <summary>
    /// Base class for all ViewModel classes in the application.  
    /// </summary>
    public abstract class ViewModelBase : INotifyPropertyChanged
    {
        #region Global Messenger Instance

        /// <summary>
        /// System wide messenger (Enables Inter View-Model communiation).
        /// </summary>
        private static readonly Mediator mediator = new Mediator();
        // Static cannot be invocated from another ViewModel via inheritance

        /// <summary>
        /// Returns application wide mediator (Enables inter view-model comunication)
        /// </summary>
        public Mediator Mediator
        {
            // Every view model returns the same static instance, so a message sent from one
            // reaches sinks registered by any other.
            get
            {
                return mediator;
            }
        }

        #endregion

        #region Debugging Aides

        /// <summary>
        /// Warns the developer if this object does not have
        /// a public property with the specified name. This 
        /// method does not exist in a Release build.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real,  
            // public, instance property on this object.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
                string msg = "Invalid property name: " + propertyName;

                // A subclass used in unit tests can override ThrowOnInvalidPropertyName to get an
                // exception. Otherwise Debug.Fail shows an assertion and execution continues.
                if (this.ThrowOnInvalidPropertyName)
                    throw new Exception(msg);
                else
                    Debug.Fail(msg);
            }
        }


        /// <summary>
        /// Returns true if an exception should be thrown when a null or invalid property name is used.
        /// Used to alert the developer to errors when unit testing.
        /// </summary>
        protected virtual bool ThrowOnInvalidPropertyName { get; private set; }
        #endregion // Debugging Aides

        #region INotifyPropertyChanged Members

        /// <summary>
        /// When data or object in ViewModel are changed, the data should be intimated
        /// to the View to reflect the changes, using this interface
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises this object's PropertyChanged event.
        /// </summary>
        /// <param name="propertyName">The property that has a new value.</param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Because of Conditional("DEBUG"), this call and its argument evaluation are removed
            // in Release builds. Property names are checked only in debug.
            this.VerifyPropertyName(propertyName);

            // Copy the delegate first, so a handler unsubscribing on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }
        #endregion
         
    }
}
