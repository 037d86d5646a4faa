/*
 * Declares delegate types for native JNI callbacks into managed code. Each one takes the JNI
 * environment pointer and a class handle first, then the Java method's arguments, with object
 * references passed as IntPtr.
 */
using System;

delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);
delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
/// <summary>
/// For example, PPLIIII_V takes one reference and four ints and returns nothing.
/// </summary>
delegate void _JniMarshal_PPLIIII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4);
delegate IntPtr _JniMarshal_PPLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate bool _JniMarshal_PPLI_Z (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1);
delegate IntPtr _JniMarshal_PPLLI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, int p2);
delegate IntPtr _JniMarshal_PPLLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPLLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, IntPtr p2);
delegate IntPtr _JniMarshal_PPLLZI_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2, int p3);
delegate IntPtr _JniMarshal_PPLLZ_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1, bool p2);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
delegate IntPtr _JniMarshal_PPZ_L (IntPtr jnienv, IntPtr klass, bool p0);
delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);
delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
