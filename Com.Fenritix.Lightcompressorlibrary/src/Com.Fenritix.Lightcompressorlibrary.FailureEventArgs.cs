/*
 * Carries the index and failure message of a Java onFailure callback to .NET event handlers; both
 * values are fixed at construction.
 */
using System;

#pragma warning disable CS1591, CS0108

namespace Com.Fenritix.Lightcompressorlibrary
{
	public partial class FailureEventArgs : global::System.EventArgs {

		public FailureEventArgs (int index, string failureMessage)
		{
			this.index = index;
			this.failureMessage = failureMessage;
		}

		int index;
		public int Index {
			get { return index; }
		}

		string failureMessage;
		public string FailureMessage {
			get { return failureMessage; }
		}
	}
}
