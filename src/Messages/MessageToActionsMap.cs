/*
 * Keeps a list of weakly held handlers for each message name and turns the live ones into
 * delegates on demand. AddAction files a target and method under a message. GetActions builds
 * delegates for the handlers whose targets still exist and drops the dead ones. Both lock the
 * dictionary, so registration and lookup can run on different threads.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace TeaRoomMVVM.Messages
{
    //Dispose is not needed, as we are using WeakAction for everything
    internal class MessageToActionsMap
    {
        private readonly Dictionary<string, List<WeakAction>> map = new Dictionary<string, List<WeakAction>>();

        internal void AddAction(string message, object target, MethodInfo method, Type actionType)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            if (method == null)
                throw new ArgumentNullException("method");

            lock (map)
            {
                if (!map.ContainsKey(message))
                    map[message] = new List<WeakAction>();

                map[message].Add(new WeakAction(target, method, actionType));
            }
        }

        internal List<Delegate> GetActions(string message)
        {
            if (message == null)
                throw new ArgumentNullException("message");

            List<Delegate> result;

            lock (map)
            {
                // An unknown message yields null, not an empty list, so callers must check for
                // null.
                if (!map.ContainsKey(message))
                    return null;

                var list = map[message];

                result = new List<Delegate>(list.Count);

                // Walking backwards lets RemoveAt run without skipping entries, so the delegates
                // come out in reverse order of registration.
                for (int i = list.Count - 1; i > -1; --i)
                {
                    var weakAction = list[i];

                    //Clean up old actions to avoid memory leaks
                    if (!weakAction.IsAlive)
                        list.RemoveAt(i);
                    else
                        result.Add(weakAction.CreateAction());
                }

                // Dropping the emptied key makes later lookups for this message return null.
                if (list.Count == 0)
                    map.Remove(message);
            }

            return result;
        }
    }
}
