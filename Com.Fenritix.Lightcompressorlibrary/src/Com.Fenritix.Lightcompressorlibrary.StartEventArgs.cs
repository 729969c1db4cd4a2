/*
 * Carries the index from a Java onStart callback to .NET event handlers; it is fixed at
 * construction.
 */
using System;

#pragma warning disable CS1591, CS0108

namespace Com.Fenritix.Lightcompressorlibrary
{
	public partial class StartEventArgs : global::System.EventArgs {

		public StartEventArgs (int index)
		{
			this.index = index;
		}

		int index;
		public int Index {
			get { return index; }
		}
	}
}
