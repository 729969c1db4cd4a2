/*
 * Carries the index, size and path from a Java onSuccess callback to .NET event handlers; the size
 * arrives as a Java long, and all three values are fixed at construction.
 */
using System;

#pragma warning disable CS1591, CS0108

namespace Com.Fenritix.Lightcompressorlibrary
{
	public partial class SuccessEventArgs : global::System.EventArgs {

		public SuccessEventArgs (int index, long size, string path)
		{
			this.index = index;
			this.size = size;
			this.path = path;
		}

		int index;
		public int Index {
			get { return index; }
		}

		long size;
		public long Size {
			get { return size; }
		}

		string path;
		public string Path {
			get { return path; }
		}
	}
}
