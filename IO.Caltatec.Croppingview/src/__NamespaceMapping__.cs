/*
 * Declares one delegate signature that takes jnienv, klass and one pointer argument, and returns
 * nothing.
 */
using System;

delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
