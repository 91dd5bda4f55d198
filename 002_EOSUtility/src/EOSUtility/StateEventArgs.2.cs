/*
 * Carries an unsigned integer state value through an event.
 */
using System;

namespace EOSUtility 
{ 

	public class StateEventArgs : EventArgs
	{
		public uint State
		{
			get { return state;}
		}

		public StateEventArgs(uint state)
		{
			this.state = state;
		}
		private uint state;
	}
}
