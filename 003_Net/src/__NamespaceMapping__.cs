using System;

/// <summary>
/// The P P prefix stands for the two leading JNI pointers, the environment and the class. The last
/// letter is the return: L is an object reference passed as IntPtr.
/// </summary>
delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
/// <summary>
/// V marks a void return, used for Java methods with a ()V signature.
/// </summary>
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
/// <summary>
/// Z marks the JNI boolean return.
/// </summary>
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
