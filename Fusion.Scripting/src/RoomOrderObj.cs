/*
 * Owns a native CffSSOrder pointer through a managed IDisposable and keeps a map of dependent
 * wrappers keyed by native address. The protected constructor adopts a pointer and calls
 * Module1.AddReference. The internal constructor subscribes to a parent and creates the map used
 * by Subscribe and Unsubscribe. Dispose and the finalizer share Cleanup, which calls
 * ScriptObject.Cleanup while the pointer is set. The class also declares EDeliveryAddressType.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class RoomOrderObj : ISubscribable, IDisposable
    {
        private unsafe CffSSOrder* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe RoomOrderObj(CffSSOrder* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe RoomOrderObj(ISubscribable subscriber, CffSSOrder* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~RoomOrderObj() {
        	Cleanup();
        }
        
        public void Dispose(
        ) {
        	Cleanup();
        	GC.SuppressFinalize(this);
        }


        #endregion 


        /// <summary>
        /// The values are explicit ints, 0 to 2, so the numbers must stay fixed wherever they are
        /// stored or exchanged.
        /// </summary>
        public enum EDeliveryAddressType : int
        {
            Customer = 0,
            Dealer = 1,
            Other = 2
		}


        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// This returns null after Cleanup, and also when a null pointer was adopted.
        /// </summary>
        internal unsafe CffSSOrder* GetScriptObj() { return fScriptObj; }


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


        /// <summary>
        /// The field is replaced without an AddReference call, and Cleanup later acts on the new
        /// pointer.
        /// </summary>
        protected unsafe void SetScriptObj(CffSSOrder* scriptObj) { fScriptObj = scriptObj; }




	}
}
