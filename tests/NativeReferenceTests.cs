/*
 * Reads boxed values back out of managed values wrapped as native IReference objects. It uses
 * either the per-type Nullable stubs' get_Value or the generic ForwardComStubs getters Stub_N,
 * called directly. Values sit at a type's limits or sign edges, such as 200 in a byte, 60000 in a
 * ushort, 4000000000 in a uint, ulong.MaxValue - 1, and a negative short and sbyte, so that any
 * narrowing or sign mix-up would change the value read.
 */
using System;
using Windows.Foundation;
using Xunit;
using static __Interop.ForwardComStubs;

namespace Interop.Tests
{
    /// <summary>
    /// Boxed values read from native references.
    /// </summary>
    public class NativeReferenceTests
    {
        [Fact]
        public void NullableStubsReadTheBoxedValue()
        {
            // Each Nullable stub is called on the wrapper for its own IReference type and must
            // return the boxed value unchanged, a Type included.
            Assert.True(Nullable_A_bool_V___Impl.Stubs.get_Value(Native.Of<IReference<bool>>(true)));
            Assert.Equal((byte)200, Nullable_A_byte_V___Impl.Stubs.get_Value(Native.Of<IReference<byte>>((byte)200)));
            Assert.Equal((short)-300, Nullable_A_short_V___Impl.Stubs.get_Value(Native.Of<IReference<short>>((short)-300)));
            Assert.Equal((ushort)60000, Nullable_A_ushort_V___Impl.Stubs.get_Value(Native.Of<IReference<ushort>>((ushort)60000)));
            Assert.Equal(4000000000u, Nullable_A_uint_V___Impl.Stubs.get_Value(Native.Of<IReference<uint>>(4000000000u)));
            Assert.Equal(ulong.MaxValue - 1, Nullable_A_ulong_V___Impl.Stubs.get_Value(Native.Of<IReference<ulong>>(ulong.MaxValue - 1)));
            Assert.Equal(typeof(Uri), Nullable_A__s_Type_V___Impl.Stubs.get_Value(Native.Of<IReference<Type>>(typeof(Uri))));
        }

        [Fact]
        public void SharedGetterStubsReadEachKind()
        {
            Guid guid = Guid.NewGuid();
            // Each Stub_N is generic over the interface type and returns one value kind, so each
            // call pairs the stub with the IReference of its type and passes the same second
            // argument, 6.
            Assert.Equal(-7, Stub_3<IReference<int>>(Native.Of<IReference<int>>(-7), 6));
            Assert.Equal(long.MinValue, Stub_16<IReference<long>>(Native.Of<IReference<long>>(long.MinValue), 6));
            Assert.Equal(1.5f, Stub_18<IReference<float>>(Native.Of<IReference<float>>(1.5f), 6));
            Assert.Equal(-2.25, Stub_19<IReference<double>>(Native.Of<IReference<double>>(-2.25), 6));
            Assert.Equal('é', Stub_20<IReference<char>>(Native.Of<IReference<char>>('é'), 6));
            Assert.Equal(guid, Stub_21<IReference<Guid>>(Native.Of<IReference<Guid>>(guid), 6));
            Assert.Equal(TimeSpan.FromMinutes(3), Stub_23<IReference<TimeSpan>>(Native.Of<IReference<TimeSpan>>(TimeSpan.FromMinutes(3)), 6));
            Assert.Equal(new Point { X = 1, Y = 2 }, Stub_24<IReference<Point>>(Native.Of<IReference<Point>>(new Point { X = 1, Y = 2 }), 6));
            Assert.Equal(new Size { Width = 3, Height = 4 }, Stub_25<IReference<Size>>(Native.Of<IReference<Size>>(new Size { Width = 3, Height = 4 }), 6));
            Assert.Equal((sbyte)-8, Stub_36<IReference<sbyte>>(Native.Of<IReference<sbyte>>((sbyte)-8), 6));
        }

        [Fact]
        public void GettersConvertTheNativeForms()
        {
            // Any nonzero native byte reads as true.
            Assert.True(Nullable_A_bool_V___Impl.Stubs.get_Value(Native.Of<IReference<bool>>((byte)2)));
            // false must read back as false.
            Assert.False(Nullable_A_bool_V___Impl.Stubs.get_Value(Native.Of<IReference<bool>>(false)));

            // A string with a non-ASCII char must come back intact.
            Assert.Equal("héllo", Stub_1<IReference<string>>(Native.Of<IReference<string>>("héllo"), 6));

            // The same instant, with the local offset.
            var time = new DateTimeOffset(2026, 12, 14, 10, 30, 0, TimeSpan.FromHours(3));
            // UtcTicks compares the instant whatever the offset, and the offset read back is not
            // the three hours the value was made with.
            DateTimeOffset read = Stub_22<IReference<DateTimeOffset>>(Native.Of<IReference<DateTimeOffset>>(time), 6);
            Assert.Equal(time.UtcTicks, read.UtcTicks);
            Assert.Equal(TimeZoneInfo.Local.GetUtcOffset(time), read.Offset);

            // A type of another assembly than the library's.
            Assert.Equal(typeof(NativeReferenceTests), Stub_31<IReference<Type>>(Native.Of<IReference<Type>>(typeof(NativeReferenceTests)), 6));

            // The result is compared with a fresh TimeoutException by HResult only, not by type or
            // message.
            Exception exception = Stub_33<IReference<Exception>>(Native.Of<IReference<Exception>>(new TimeoutException()), 6);
            Assert.Equal(new TimeoutException().HResult, exception.HResult);

            // Rect's four fields are compared as floats in the order X, Y, Width, Height.
            Rect rect = Stub_26<IReference<Rect>>(Native.Of<IReference<Rect>>(new Rect { X = 1, Y = 2, Width = 3, Height = 4 }), 6);
            Assert.Equal(new[] { 1f, 2f, 3f, 4f }, new[] { rect.X, rect.Y, rect.Width, rect.Height });
        }
    }
}
