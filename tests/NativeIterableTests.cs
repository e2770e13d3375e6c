/*
 * Enumerates managed sequences wrapped as native iterables through the DynamicRCWAdapter classes;
 * each adapter gets its native object through the ComObject property before use. The tests cover
 * order and exact values, a null item, a non-ASCII char, empty input, and the enumerator's
 * MoveNext, Current and Reset behaviour.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Xunit;

namespace Interop.Tests
{
    /// <summary>
    /// Native iterables enumerated from managed code.
    /// </summary>
    public class NativeIterableTests
    {
        [Fact]
        public void DynamicAdaptersEnumerateInOrder()
        {
            // A native bindable vector answers IEnumerable as well.
            var bindable = new IEnumerable__Impl.DynamicRCWAdapter { ComObject = Native.Of<IList>(new ArrayList { "a", 2, null }) };
            // The byte and char adapters must keep order and exact values, including the accented
            // char in héllo.
            var bytes = new IEnumerable_A_byte_V___Impl.DynamicRCWAdapter { ComObject = Native.Of<IEnumerable<byte>>(new byte[] { 3, 1, 2 }) };
            var chars = new IEnumerable_A_char_V___Impl.DynamicRCWAdapter { ComObject = Native.Of<IEnumerable<char>>("héllo") };
            Assert.Equal(new object[] { "a", 2, null }, bindable.Cast<object>());
            Assert.Equal(new byte[] { 3, 1, 2 }, bytes.Cast<byte>());
            Assert.Equal("héllo", new string(chars.Cast<char>().ToArray()));
        }

        [Fact]
        public void EmptySequenceGivesNoItem()
        {
            // Empty sources must yield no item from either the bindable or the byte adapter.
            Assert.Empty(new IEnumerable__Impl.DynamicRCWAdapter { ComObject = Native.Of<IEnumerable>(new ArrayList()) });
            Assert.Empty(new IEnumerable_A_byte_V___Impl.DynamicRCWAdapter { ComObject = Native.Of<IEnumerable<byte>>(new byte[0]) });
        }

        [Fact]
        public void RcwIteratorReadsTheFirstItemAndStopsAtTheEnd()
        {
            IEnumerator items = new IEnumerable__Impl.DynamicRCWAdapter { ComObject = Native.Of<IEnumerable>(new[] { "a", "b" }) }.GetEnumerator();
            // Unlike the CCW iterators, this enumerator follows the IEnumerator rule of starting
            // before the first item, so the first MoveNext lands on a.
            Assert.True(items.MoveNext());
            Assert.Equal("a", items.Current);
            Assert.True(items.MoveNext());
            Assert.Equal("b", items.Current);
            Assert.False(items.MoveNext());
            // Further MoveNext calls past the end keep returning false, and Reset is not
            // supported.
            Assert.False(items.MoveNext());
            Assert.Throws<NotSupportedException>(() => items.Reset());
        }
    }
}
