/// <summary>
/// Native callback delegate shapes: JNI environment and class handles, then suffix-coded arguments,
/// void return.
/// </summary>
internal delegate void _JniMarshal_PPIF_V (nint jnienv, nint klass, int p0, float p1);
internal delegate void _JniMarshal_PPIJL_V (nint jnienv, nint klass, int p0, long p1, nint p2);
internal delegate void _JniMarshal_PPIL_V (nint jnienv, nint klass, int p0, nint p1);
internal delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
