/*
 * Carries the index from a Java onProgressCancelled callback to .NET event handlers; it is fixed
 * at construction.
 */
using System;

#pragma warning disable CS1591, CS0108

namespace Com.Fenritix.Lightcompressorlibrary
{
	public partial class ProgressCancelledEventArgs : global::System.EventArgs {

		public ProgressCancelledEventArgs (int index)
		{
			this.index = index;
		}

		int index;
		public int Index {
			get { return index; }
		}
	}
}
