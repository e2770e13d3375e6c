using System;
using System.Runtime.InteropServices;

namespace Interop.Tests
{
    static class Native
    {
        /// <summary>
        /// A native object as managed code is handed it: the stand-in's native wrapper of target
        /// for the interface I.
        /// </summary>
        public static __ComObject Of<I>(object target)
        {
            return new __ComObject(McgMarshal.ObjectToComInterface(target, typeof(I).TypeHandle));
        }
    }
}
