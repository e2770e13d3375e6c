/*
 * Runs each interop path once and prints what comes back. A managed list and array are driven
 * straight through the CCW adapter functions. Other values are first wrapped by
 * McgMarshal.ObjectToComInterface into native wrappers held in __ComObjects. They are then reached
 * through the Stubs and RCW adapter classes, whose calls go through the wrappers' vtables back to
 * the managed objects. The paths are independent of each other, but inside each one the order of
 * calls matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;

// The library's short example: each job called the way the program joins it.
class Program
{
    static void Main()
    {
        // A managed list handed to native code as a bindable vector.
        var list = new List<string> { "red" };
        // The view is taken before Append and read again after Clear, so the two view sizes
        // printed show whether it follows the list.
        var view = IBindableVector_CCWAdapter.GetView(list);
        IBindableVector_CCWAdapter.Append(list, "green");
        Console.WriteLine("vector size: " + IBindableVector_CCWAdapter.get_Size(list) + ", view size: " + view.Size);
        IBindableVector_CCWAdapter.Clear(list);
        Console.WriteLine("after Clear, view size: " + view.Size);

        // A managed sequence handed to native code as an iterator.
        IIterator<int> iterator = IIterable_CCWAdapter.First(new[] { 1, 2, 3, 4 });
        // The concatenation is evaluated left to right, so the first Current is read before
        // MoveNext moves the iterator and the second one after.
        Console.WriteLine("iterator current: " + iterator.Current + ", MoveNext: " + iterator.MoveNext() + ", current: " + iterator.Current);
        // Five slots is more than the four items in the sequence, so GetMany fills only part of
        // the buffer; count says how many, and Take drops the unfilled zeros.
        var rest = new int[5];
        uint count = ((IIteratorOfT_PrivateCCWAdapter<int>)iterator).GetMany(rest);
        Console.WriteLine("GetMany: " + count + " items: " + string.Join(", ", rest.Take((int)count)));

        // Boxed values read through native references.
        var flag = new __ComObject(McgMarshal.ObjectToComInterface(true, typeof(IReference<bool>).TypeHandle));
        // In the stub's GetValue, 42u takes the last branch, a pinned copy of Marshal.SizeOf(uint)
        // = 4 bytes, while true takes the bool branch, which writes the single byte 1.
        var number = new __ComObject(McgMarshal.ObjectToComInterface(42u, typeof(IReference<uint>).TypeHandle));
        Console.WriteLine("boxed bool: " + Nullable_A_bool_V___Impl.Stubs.get_Value(flag) + ", boxed uint: " + Nullable_A_uint_V___Impl.Stubs.get_Value(number));

        // A native bindable vector and a native byte vector, worked from managed code.
        var vector = new __ComObject(McgMarshal.ObjectToComInterface(new ArrayList { "one" }, typeof(IList).TypeHandle));
        // The native Append slot turns its argument back with IInspectableToObject, which returns
        // the target of a stub wrapper, so the ArrayList receives a managed string again.
        IList__Impl.Stubs.Append(vector, "two");
        Console.WriteLine("native vector size: " + IList__Impl.Stubs.get_Size(vector) + ", item 1: " + IList__Impl.Stubs.GetAt(vector, 1) + ", contains \"two\": " + IList__Impl.RCWAdapter.Contains(vector, "two"));
        var byteVector = new __ComObject(McgMarshal.ObjectToComInterface(new List<byte> { 7 }, typeof(IList<byte>).TypeHandle));
        IList_A_byte_V___Impl.Stubs.Append(byteVector, 8);
        Console.WriteLine("native byte vector size: " + IList_A_byte_V___Impl.Stubs.get_Size(byteVector) + ", item 1: " + IList_A_byte_V___Impl.Stubs.GetView(byteVector)[1] + ", contains 8: " + IList_A_byte_V___Impl.ICollectionRCWAdapter.Contains(byteVector, 8));

        // A native iterable enumerated from managed code.
        var iterable = new IEnumerable__Impl.DynamicRCWAdapter { ComObject = new __ComObject(McgMarshal.ObjectToComInterface(new ArrayList { "alpha", "beta", "gamma" }, typeof(IEnumerable).TypeHandle)) };
        Console.WriteLine("native iterable items: " + string.Join(", ", iterable.Cast<object>()));

        // A native collection's change event, listened to and stopped; a native command run.
        var collection = new ObservableCollection<string>();
        var observed = new __ComObject(McgMarshal.ObjectToComInterface(collection, typeof(INotifyCollectionChanged).TypeHandle));
        // The token returned here is kept for the removal below; the AddHandler slot subscribes
        // the unwrapped delegate to the collection's event.
        EventRegistrationToken token = INotifyCollectionChanged__Impl.RCWAdapter.add_CollectionChanged(observed, (sender, e) => Console.WriteLine("collection handler saw: " + e.Action + " " + e.NewItems[0]));
        collection.Add("first");
        // RemoveHandler finds the delegate stored under this token; an unknown token would remove
        // nothing.
        INotifyCollectionChanged__Impl.RCWAdapter.remove_CollectionChanged(observed, token);
        collection.Add("second (not seen: the handler was removed)");
        var command = new PrintCommand();
        ICommand__Impl.Stubs.Execute(new __ComObject(McgMarshal.ObjectToComInterface(command, typeof(ICommand).TypeHandle)), "hello");
    }

    class PrintCommand : ICommand
    {
        /// <summary>
        /// Adding or removing a handler does nothing, so a subscription through the native add slot
        /// succeeds but is never raised.
        /// </summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }
        public bool CanExecute(object parameter) => true;
        public void Execute(object parameter) => Console.WriteLine("command saw: " + parameter);
    }
}
