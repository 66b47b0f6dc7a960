/*
 * Wraps a native CffSSEdge pointer in a disposable managed object and keeps a map of dependent
 * wrappers keyed by native address. The protected constructor adopts a pointer and calls
 * Module1.AddReference on it. The internal constructor registers with a parent ISubscribable and
 * creates the map. Dispose and the finalizer both run Cleanup, which passes the pointer, parent
 * and map to ScriptObject.Cleanup. The class also declares the EEdgeShape values.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class Edge : ISubscribable, IDisposable
    {
        private unsafe CffSSEdge* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe Edge(CffSSEdge* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe Edge(ISubscribable subscriber, CffSSEdge* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~Edge() {
        	Cleanup();
        }
        
        public void Dispose(
        ) {
        	Cleanup();
        	GC.SuppressFinalize(this);
        }


        #endregion 


        /// <summary>
        /// Members are listed alphabetically, but each int value is fixed explicitly, so the
        /// numbers define the values. Changing one would change what a stored or exchanged int
        /// means.
        /// </summary>
        public enum EEdgeShape : int
        {
            ArcConcave = 2,
            ArcConvex = 1,
            EdgeArcConcave = 4,
            EdgeArcConvex = 3,
            Normal = 0
		}


        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// This returns null once Cleanup has run, so callers must check the pointer before passing
        /// it on.
        /// </summary>
        internal unsafe CffSSEdge* GetScriptObj() { return fScriptObj; }


        #region Subscribing

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Add(ptr, dependency);
                }
            }
        }


        /// <summary>
        /// Removal matches on scriptObj's address only; the dependency argument is ignored.
        /// </summary>
        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                if (fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Remove(ptr);
                }
            }
        }


        #endregion


        protected unsafe void SetScriptObj(CffSSEdge* scriptObj) { fScriptObj = scriptObj; }




	}
}
