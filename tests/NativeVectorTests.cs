/*
 * Works managed lists through their native vector wrappers using the generated Stubs, RCWAdapter
 * and ICollectionRCWAdapter methods, for an untyped list and for byte and char lists. After each
 * step it inspects the managed list itself to see the change. Indices are unsigned. Out-of-range
 * indices must leave the list unchanged with no exception escaping, GetAt past the end returns
 * null, and RemoveAtEnd on an empty list does nothing. Views from GetView must follow later
 * appends.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xunit;
using Bytes = System.Collections.Generic.IList_A_byte_V___Impl;
using Chars = System.Collections.Generic.IList_A_char_V___Impl;

namespace Interop.Tests
{
    /// <summary>
    /// Native vectors worked from managed code.
    /// </summary>
    public class NativeVectorTests
    {
        [Fact]
        public void BindableVectorWorksThroughStubsAndAdapters()
        {
            var list = new ArrayList { "a", "b" };
            __ComObject vector = Native.Of<IList>(list);
            // Appending 3 gives a size of 3, and index 1 is still b.
            IList__Impl.Stubs.Append(vector, 3);
            Assert.Equal(3u, IList__Impl.Stubs.get_Size(vector));
            Assert.Equal("b", IList__Impl.Stubs.GetAt(vector, 1));
            IList__Impl.Stubs.SetAt(vector, 0, "A");
            // SetAt replaces index 0, and InsertAt at 1 shifts b and 3 right, giving A, x, b, 3.
            IList__Impl.Stubs.InsertAt(vector, 1, "x");
            Assert.Equal(new object[] { "A", "x", "b", 3 }, list.ToArray());
            // RemoveAt at 2 drops b, then RemoveAtEnd drops 3, leaving A, x.
            IList__Impl.Stubs.RemoveAt(vector, 2);
            IList__Impl.Stubs.RemoveAtEnd(vector);
            Assert.Equal(new object[] { "A", "x" }, list.ToArray());
            Assert.Equal(2u, IList__Impl.Stubs.GetView(vector).Size);
            // SyncRoot is expected to be the wrapper object itself.
            Assert.Same(vector, IList__Impl.ICollectionRCWAdapter.SyncRoot(vector));
            // Clear is checked twice, first through RCWAdapter and then through Stubs after a
            // fresh Append, and each time it must empty the managed list.
            IList__Impl.RCWAdapter.Clear(vector);
            Assert.Empty(list);
            IList__Impl.Stubs.Append(vector, "y");
            IList__Impl.Stubs.Clear(vector);
            Assert.Empty(list);
        }

        [Fact]
        public void ByteAndCharVectorsWorkThroughStubsAndAdapters()
        {
            var bytes = new List<byte> { 1, 2 };
            __ComObject byteVector = Native.Of<IList<byte>>(bytes);
            // From 1, 2, Add 3 and Append 4 give 1, 2, 3, 4. SetAt 0 to 9 and InsertAt 1 of 8 then
            // give 9, 8, 2, 3, 4.
            Bytes.ICollectionRCWAdapter.Add(byteVector, 3);
            Bytes.Stubs.Append(byteVector, 4);
            Bytes.Stubs.SetAt(byteVector, 0, 9);
            Bytes.Stubs.InsertAt(byteVector, 1, 8);
            Assert.Equal(new byte[] { 9, 8, 2, 3, 4 }, bytes);
            // RemoveAt 1 drops 8 and RemoveAtEnd drops 4, leaving 9, 2, 3.
            Bytes.Stubs.RemoveAt(byteVector, 1);
            Bytes.Stubs.RemoveAtEnd(byteVector);
            Assert.Equal(new byte[] { 9, 2, 3 }, bytes);
            Assert.Equal(3u, Bytes.Stubs.get_Size(byteVector));
            Assert.Equal(new byte[] { 9, 2, 3 }, Bytes.Stubs.GetView(byteVector));
            // IndexOf returns whether the value was found and writes its unsigned index through
            // out: 3 stands at index 2.
            Assert.True(Bytes.Stubs.IndexOf(byteVector, 3, out uint index));
            Assert.Equal(2u, index);
            Assert.True(Bytes.ICollectionRCWAdapter.Contains(byteVector, 2));
            Assert.False(Bytes.ICollectionRCWAdapter.IsReadOnly(byteVector));
            Bytes.ICollectionRCWAdapter.Clear(byteVector);
            Assert.Empty(bytes);

            var chars = new List<char> { 'a', 'b' };
            __ComObject charVector = Native.Of<IList<char>>(chars);
            // The same steps run for chars, with ĉ as a char outside ASCII: a, b becomes a, b, ĉ,
            // d and then A, x, b, ĉ, d.
            Chars.ICollectionRCWAdapter.Add(charVector, 'ĉ');
            Chars.Stubs.Append(charVector, 'd');
            Chars.Stubs.SetAt(charVector, 0, 'A');
            Chars.Stubs.InsertAt(charVector, 1, 'x');
            Assert.Equal("Axbĉd", new string(chars.ToArray()));
            // RemoveAt 1 drops x and RemoveAtEnd drops d, leaving A, b, ĉ.
            Chars.Stubs.RemoveAt(charVector, 1);
            Chars.Stubs.RemoveAtEnd(charVector);
            Assert.Equal("Abĉ", new string(chars.ToArray()));
            Assert.Equal(3u, Chars.Stubs.get_Size(charVector));
            Assert.Equal("Abĉ", new string(new List<char>(Chars.Stubs.GetView(charVector)).ToArray()));
            // index is reused from the byte part and is overwritten with 2, the position of ĉ.
            Assert.True(Chars.Stubs.IndexOf(charVector, 'ĉ', out index));
            Assert.Equal(2u, index);
            Assert.True(Chars.ICollectionRCWAdapter.Contains(charVector, 'b'));
            Chars.Stubs.Clear(charVector);
            Assert.Empty(chars);
        }

        [Fact]
        public void ContainsTellsPresenceAndAbsence()
        {
            __ComObject vector = Native.Of<IList>(new ArrayList { "a", 2 });
            // Contains finds the boxed int 2, which IndexOf places at 1, and not the absent b. The
            // byte and char collections must likewise report false for a missing value.
            Assert.True(IList__Impl.RCWAdapter.Contains(vector, 2));
            Assert.False(IList__Impl.RCWAdapter.Contains(vector, "b"));
            Assert.True(IList__Impl.Stubs.IndexOf(vector, 2, out uint index));
            Assert.Equal(1u, index);
            Assert.False(Bytes.ICollectionRCWAdapter.Contains(Native.Of<IList<byte>>(new List<byte> { 1 }), 2));
            Assert.False(Chars.ICollectionRCWAdapter.Contains(Native.Of<IList<char>>(new List<char> { 'a' }), 'b'));
        }

        [Fact]
        public void IndexOutOfRangeLeavesTheListAsItWas()
        {
            var list = new ArrayList { "a" };
            __ComObject vector = Native.Of<IList>(list);
            // Index 1 is past the end of a one-item list, so GetAt returns null. SetAt at 1,
            // InsertAt at 2 and RemoveAt at uint.MaxValue then change nothing.
            Assert.Null(IList__Impl.Stubs.GetAt(vector, 1));
            IList__Impl.Stubs.SetAt(vector, 1, "b");
            IList__Impl.Stubs.InsertAt(vector, 2, "b");
            IList__Impl.Stubs.RemoveAt(vector, uint.MaxValue);
            Assert.Equal(new object[] { "a" }, list.ToArray());
            // The second RemoveAtEnd runs on the now-empty list and must do nothing.
            IList__Impl.Stubs.RemoveAtEnd(vector);
            IList__Impl.Stubs.RemoveAtEnd(vector);
            Assert.Empty(list);

            var bytes = new List<byte> { 1 };
            __ComObject byteVector = Native.Of<IList<byte>>(bytes);
            // The same bounds hold for bytes: index 1 for SetAt and RemoveAt, and 2 for InsertAt,
            // are out of range for one item.
            Bytes.Stubs.SetAt(byteVector, 1, 2);
            Bytes.Stubs.InsertAt(byteVector, 2, 2);
            Bytes.Stubs.RemoveAt(byteVector, 1);
            Assert.Equal(new byte[] { 1 }, bytes);
        }

        [Fact]
        public void ViewFollowsALaterAppend()
        {
            __ComObject vector = Native.Of<IList>(new ArrayList { "a" });
            // The view is taken before the Append, so its Size of 2 shows that it reads the live
            // vector.
            var view = IList__Impl.Stubs.GetView(vector);
            IList__Impl.Stubs.Append(vector, "b");
            Assert.Equal(2u, view.Size);

            __ComObject byteVector = Native.Of<IList<byte>>(new List<byte>());
            // The byte view comes back as IReadOnlyList<byte> over an empty list and must show 5
            // after the later Append.
            IReadOnlyList<byte> bytes = Bytes.Stubs.GetView(byteVector);
            Bytes.Stubs.Append(byteVector, 5);
            Assert.Equal(new byte[] { 5 }, bytes);
        }
    }
}
