/*
 * Thin static wrappers that hand their arguments straight to other helper routines and return
 * those results. The wrappers cover string comparison predicates built on three-way results, value
 * construction for several pointer types, backward copies over pointer ranges, a character append,
 * a 64-bit time query, and long min, max and absolute value. The bool results are marshaled as
 * one-byte values.
 */
using System.Runtime.InteropServices;
using std;

internal unsafe partial class Module1
{
/// <summary>
/// U1 marshals the bool as one byte. The result is true only when irt returns a negative value: -1
/// gives true, while 0 or 1 give false.
/// </summary>
[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool StringLess(cc* _Left, cc* _Right)
{
  return irt(_Left, _Right) < 0;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool StringGreater(cc* _Left, cc* _Right)
{
  // Swapping the operands reuses the less-than test, since a is greater than b exactly when b is
  // less than a.
  return StringLess(_Right, _Left);
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool StringEquals(cc* _Left, cc* _Right)
{
  // Equality is a zero result from the same three-way comparison used by StringLess.
  return irt(_Left, _Right) == 0;
}

[return: MarshalAs(UnmanagedType.U1)]
internal static unsafe bool WideStringEquals(cd* _Left, char* _Right)
{
  // Same zero-result test, done by jgq against a plain char pointer on the right.
  return jgq(_Left, _Right) == 0;
}

internal static unsafe void ConstructValue(ie* _Alval, kg* _Pdest, sv* _Src)
{
  jkb(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(
  ig* _Alval,
  Native.IfcBaseGeometricItem** _Pdest,
  Native.IfcCartesianPoint** _Src)
{
  jkh(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(
  ig* _Alval,
  Native.IfcBaseGeometricItem** _Pdest,
  Native.IfcDirection** _Src)
{
  jki(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(
  ih* _Alval,
  Native.IfcBaseAxis2Placement** _Pdest,
  Native.IfcAxis2Placement2D** _Src)
{
  jkj(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(
  ih* _Alval,
  Native.IfcBaseAxis2Placement** _Pdest,
  Native.IfcAxis2Placement3D** _Src)
{
  jkk(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(iv* _Alval, ku* _Pdest, tc* _Src)
{
  jkl(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(iu* _Alval, kt* _Pdest, sx* _Src)
{
  jkm(_Alval, _Pdest, _Src);
}

internal static unsafe void ConstructValue(gl* _Alval, gm* _Pdest, tt* _Src)
{
  jkn(_Alval, _Pdest, _Src);
}

internal static unsafe Native.IfcInstance** CopyBackward(
  Native.IfcInstance** _First,
  Native.IfcInstance** _Last,
  Native.IfcInstance** _Dest)
{
  // A default-valued iterator tag is passed with the range, and jkr's returned pointer is handed
  // back unchanged.
  _Scalar_ptr_iterator_tag defaultIterator1 = default(_Scalar_ptr_iterator_tag);
  Native.IfcInstance** _IfcInstancePtr = jkr(_First, _Last, _Dest, defaultIterator1);
  return _IfcInstancePtr;
}

internal static unsafe cc* AppendChar(cc* a, sbyte _Ch)
{
  return isi(a, 1U, _Ch);
}

internal static unsafe Native.IfcRootEntity** CopyBackward(
  Native.IfcRootEntity** _First,
  Native.IfcRootEntity** _Last,
  Native.IfcRootEntity** _Dest)
{
  _Scalar_ptr_iterator_tag defaultIterator = default(_Scalar_ptr_iterator_tag);
  Native.IfcRootEntity** _IfcRootEntityPtr = jma(_First, _Last, _Dest, defaultIterator);
  return _IfcRootEntityPtr;
}

internal static unsafe long GetTime64(long* _Time)
{
  // The C runtime _time64 returns the current time in seconds and also stores it through _Time
  // when that pointer is non-null.
  return _time64(_Time);
}

internal static long bmin(long value1, long value2)
{
  // On a tie, value2 is returned, which equals value1, so bmin(3, 7) gives 3.
  return value1 >= value2 ? value2 : value1;
}

internal static long bmax(long value1, long value2)
{
  return value1 <= value2 ? value2 : value1;
}

internal static long babs(long a)
{
  // A negative input is negated, so -5 becomes 5, while zero and positive values pass through
  // unchanged.
  if (a < 0L)
    a = -a;
  return a;
}

internal static unsafe void WriteLogMessage(Bool_Engine* a, sbyte* b)
{
  jod(a, b);
}
}
