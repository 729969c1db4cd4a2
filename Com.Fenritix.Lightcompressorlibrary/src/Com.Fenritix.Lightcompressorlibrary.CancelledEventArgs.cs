/*
 * Carries the index passed to a Java onCancelled callback to .NET event handlers; the value is
 * fixed at construction.
 */
using System;

#pragma warning disable CS1591, CS0108

namespace Com.Fenritix.Lightcompressorlibrary
{
	public partial class CancelledEventArgs : global::System.EventArgs {

		public CancelledEventArgs (int index)
		{
			this.index = index;
		}

		int index;
		public int Index {
			get { return index; }
		}
	}
}
