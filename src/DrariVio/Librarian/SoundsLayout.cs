/*
 * Declares a 132-byte sequential layout whose nested 12-byte struct has a static method that
 * passes both pointers unchanged to Module1.lso.
 */
using System;
using System.Runtime.InteropServices;

namespace DrariVio.Librarian
{
    [StructLayout(LayoutKind.Sequential, Size = 132)]
    internal struct SoundsLayout
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)]
        [CLSCompliant(false)]
        public struct isSoundEqual
        {
            public static unsafe void oth(isSoundEqual* lhs, isSoundEqual* rhs)
            {
                Module1.lso(lhs, rhs);
            }
        }
    }
}
