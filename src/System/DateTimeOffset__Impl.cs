using global::System.Runtime.InteropServices;

namespace System
{
    public static class DateTimeOffset__Impl
    {
        /// <summary>
        /// The native form of a DateTimeOffset: 100-nanosecond ticks since 1601-01-01 UTC.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct UnsafeType
        {
            public long UniversalTime;
        }
    }
}
