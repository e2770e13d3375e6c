/*
 * Checks that managed collections answer native-style vector and iterator calls through the CCW
 * adapter classes, whose static methods take the managed object itself as their first argument.
 * The iterator tests fix one order of steps: an adapter does not move its enumerator when it is
 * made, but moves onto the first item on the first read of Current or HasCurrent. So a MoveNext
 * issued before any read steps past that first item. Views from GetView must keep reading the live
 * list, and GetMany must copy from the current item onward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation.Collections;
using Xunit;

namespace Interop.Tests
{
    /// <summary>
    /// Managed collections handed to native code, called through the CCW adapters.
    /// </summary>
    public class CcwAdapterTests
    {
        [Fact]
        public void ManagedListServesAsBindableVector()
        {
            // The list holds a string and, after Append, the int 2, so Size and the view's Size
            // must both count 2.
            var list = new ArrayList { "a" };
            IBindableVector_CCWAdapter.Append(list, 2);
            Assert.Equal(2u, IBindableVector_CCWAdapter.get_Size(list));
            Assert.Equal(2u, IBindableVector_CCWAdapter.GetView(list).Size);
            // Clear goes through the adapter but must empty the very list passed in, which
            // Assert.Empty reads directly.
            IBindableVector_CCWAdapter.Clear(list);
            Assert.Empty(list);
        }

        [Fact]
        public void ViewFollowsLaterChangesOfTheList()
        {
            var list = new List<string> { "a" };
            // The view is taken before the Add, so a Size of 2 and the items a, b show that it
            // reads the live list and not a copy made at GetView.
            var view = IBindableVector_CCWAdapter.GetView(list);
            list.Add("b");
            Assert.Equal(2u, view.Size);
            Assert.Equal(new object[] { "a", "b" }, ((IEnumerable)view).Cast<object>());
        }

        [Fact]
        public void ManagedSequenceServesAsIterator()
        {
            // Current is read without any MoveNext, so the iterator already stands on 1. With
            // three items, two MoveNext calls succeed (to 2, then 3) and the third fails, after
            // which HasCurrent is false.
            IIterator<int> iterator = IIterable_CCWAdapter.First(new[] { 1, 2, 3 });
            Assert.Equal(1, iterator.Current);
            Assert.True(iterator.MoveNext());
            Assert.Equal(2, iterator.Current);
            Assert.True(iterator.MoveNext());
            Assert.False(iterator.MoveNext());
            Assert.False(iterator.HasCurrent);

            // The non-generic adapter is built over a raw enumerator and must follow the same
            // rule: it starts on x, one MoveNext reaches y, and the next returns false.
            var bindable = new IBindableIterator_PrivateCCWAdapter(new ArrayList { "x", "y" }.GetEnumerator());
            Assert.True(bindable.HasCurrent);
            Assert.Equal("x", bindable.Current);
            Assert.True(bindable.MoveNext());
            Assert.Equal("y", bindable.Current);
            Assert.False(bindable.MoveNext());

            // A MoveNext before any read leaves the first item behind.
            Assert.False(IIterable_CCWAdapter.First(new[] { 5 }).MoveNext());
            Assert.False(new IBindableIterator_PrivateCCWAdapter(new ArrayList { "z" }.GetEnumerator()).MoveNext());
        }

        [Fact]
        public void FirstMoveIsDeferredUntilFirstRead()
        {
            // moves counts how often the iterator body starts running, which C# does only on the
            // enumerator's first MoveNext.
            int moves = 0;
            IEnumerable<int> Counted()
            {
                moves++;
                yield return 7;
            }

            IIterator<int> iterator = IIterable_CCWAdapter.First(Counted());
            var bindable = new IBindableIterator_PrivateCCWAdapter(Counted().GetEnumerator());
            // Making both adapters must not move either enumerator, so zero moves here means First
            // and the constructor defer that step.
            Assert.Equal(0, moves);
            Assert.True(iterator.HasCurrent);
            Assert.Equal(7, bindable.Current);
            // The HasCurrent read on one adapter and the Current read on the other each trigger
            // the deferred move once, one per enumerator, giving 2.
            Assert.Equal(2, moves);
        }

        [Fact]
        public void CurrentPastTheEndThrowsEBounds()
        {
            // Both sources are empty, so the deferred first move finds nothing, and Current must
            // throw ArgumentOutOfRangeException whose HResult is E_BOUNDS.
            IIterator<int> iterator = IIterable_CCWAdapter.First(new int[0]);
            var bindable = new IBindableIterator_PrivateCCWAdapter(new ArrayList().GetEnumerator());
            Assert.Equal(__HResults.E_BOUNDS, Assert.Throws<ArgumentOutOfRangeException>(() => iterator.Current).HResult);
            Assert.Equal(__HResults.E_BOUNDS, Assert.Throws<ArgumentOutOfRangeException>(() => bindable.Current).HResult);
        }

        [Fact]
        public void GetManyFillsFromTheCurrentItem()
        {
            var numbers = (IIteratorOfT_PrivateCCWAdapter<int>)IIterable_CCWAdapter.First(new[] { 1, 2, 3, 4 });
            // A null buffer asks for nothing: GetMany returns 0 and leaves the iterator on item 1.
            Assert.Equal(0u, numbers.GetMany(null));
            Assert.Equal(1, numbers.Current);
            numbers.MoveNext();
            var buffer = new[] { 9, 9, 9, 9, 9 };
            // After one MoveNext the iterator stands on 2, so GetMany copies 2, 3 and 4 into the
            // first three of the five slots, returns 3, and leaves the last two slots at 9.
            Assert.Equal(3u, numbers.GetMany(buffer));
            Assert.Equal(new[] { 2, 3, 4, 9, 9 }, buffer);

            var strings = (IIteratorOfT_PrivateCCWAdapter<string>)IIterable_CCWAdapter.First(new[] { "a" });
            var names = new[] { "x", "y", null };
            // Only one string is copied, so the count is 1. The unfilled slots, including the one
            // that held null, must come back as empty strings.
            Assert.Equal(1u, strings.GetMany(names));
            Assert.Equal(new[] { "a", "", "" }, names);
        }
    }
}
