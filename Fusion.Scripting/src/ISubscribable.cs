/*
 * Declares the registration contract wrappers use to record dependents by native script-object
 * address.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe interface ISubscribable : IDisposable
	{
		void Subscribe(IDisposable dependency, CssObject* scriptObj);

		void Unsubscribe(IDisposable dependency, CssObject* scriptObj);
	}
}
