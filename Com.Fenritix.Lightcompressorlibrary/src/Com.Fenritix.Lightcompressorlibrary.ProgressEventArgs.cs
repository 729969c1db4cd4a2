/*
 * Carries the index and percent from a Java onProgress callback to .NET event handlers; both
 * values are fixed at construction.
 */
using System;

#pragma warning disable CS1591, CS0108

namespace Com.Fenritix.Lightcompressorlibrary
{
	public partial class ProgressEventArgs : global::System.EventArgs {

		public ProgressEventArgs (int index, float percent)
		{
			this.index = index;
			this.percent = percent;
		}

		int index;
		public int Index {
			get { return index; }
		}

		float percent;
		public float Percent {
			get { return percent; }
		}
	}
}
