/*
 * Base event arguments that carry one optional object, given through the constructor and read-only
 * to outside callers.
 */
using System;

namespace SELRIVAN.Commons.ElreVel.Events
{
	public class SELRIVANEventArgs : EventArgs
	{
		protected object _EventObject;

		public virtual object EventObject
		{
			get	{ return _EventObject; }
		}

		public SELRIVANEventArgs()
		{

		}

		public SELRIVANEventArgs(object eventObject)
		{
			_EventObject = eventObject;
		}
	}
}
