/*
 * Stores a method together with a weak reference to its target, so a stored handler doesn't keep
 * that target alive. CreateAction rebuilds a delegate on demand and returns null once the target
 * has been collected.
 */
using System;
using System.Reflection;

namespace TeaRoomMVVM.Messages
{
    class WeakAction
    {
        #region Fields
        private readonly MethodInfo method;
        private readonly Type delegateType;
        private readonly WeakReference weakRef;
        #endregion //Fields

        internal System.Delegate CreateAction()
        {
            object target = this.weakRef.Target;

            if (target != null)
            {
                return Delegate.CreateDelegate(this.delegateType, this.weakRef.Target, this.method);
            }
            return null;
        }

        internal WeakAction(object target, MethodInfo method, Type parameterType)
        {
            this.weakRef = new WeakReference(target);
            this.method = method;
            // With no parameter type the delegate is a plain Action; for example, a parameter type
            // of TeaModel gives Action<TeaModel>.
            if (parameterType == null)
            {
                this.delegateType = typeof(Action);
            }
            else
            {
                this.delegateType = typeof(Action<>).MakeGenericType(new Type[] { parameterType });
            }
        }

        public bool IsAlive
        {
            get
            {
                return this.weakRef.IsAlive;
            }
        }

    }
}
