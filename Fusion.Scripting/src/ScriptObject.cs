using System;
using System.Collections.Generic;

namespace Fusion.Scripting
{
    /// <summary>
    /// The release step that every wrapper's Cleanup shares: its dependants go first, then it
    /// leaves the subscriber it registered with, or gives back the reference it holds.
    /// </summary>
    internal static class ScriptObject
    {
        internal static unsafe void Cleanup(IDisposable wrapper, CssObject* scriptObj, ISubscribable subscriber, Dictionary<IntPtr, IDisposable> dependencies)
        {
            DisposeDependants(dependencies);
            if (subscriber != null)
                subscriber.Unsubscribe(wrapper, scriptObj);
            else
                Module1.ReleaseScriptObject(scriptObj);
        }

        internal static void DisposeDependants(Dictionary<IntPtr, IDisposable> dependencies)
        {
            if (dependencies != null)
            {
                // Each dependant unsubscribes from its parent while it is disposed, so walk a copy.
                foreach (IDisposable dependency in new List<IDisposable>(dependencies.Values))
                    dependency.Dispose();
            }
        }
    }
}
