/*
 * Drives managed objects through their native wrappers, made by Native.Of, and calls the generated
 * RCW adapter, stub and Invoke methods on those wrappers as managed code would call a native
 * object. The event tests add a handler, raise, remove it, then raise again. Only events raised
 * before removal may reach the handler, and the EventRegistrationToken returned by add is what
 * remove needs. The delegate tests check that Invoke passes each argument, null included, through
 * to the managed delegate behind the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Windows.Input;
using Windows.Foundation;
using Xunit;

namespace Interop.Tests
{
    /// <summary>
    /// Native events, commands and delegates used from managed code.
    /// </summary>
    public class NativeEventTests
    {
        /// <summary>
        /// Records the last parameter Execute was given and lets the test raise CanExecuteChanged
        /// at will. CanExecute always returns true.
        /// </summary>
        class Command : ICommand
        {
            public event EventHandler CanExecuteChanged;
            public object Parameter;
            public bool CanExecute(object parameter) => true;
            public void Execute(object parameter) => Parameter = parameter;
            public void Raise() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Has an empty body and serves only as an object whose identity Invoke must carry through
        /// to the handler.
        /// </summary>
        class AsyncAction : IAsyncAction
        {
        }

        [Fact]
        public void ChangeEventsReachTheHandlerUntilRemoved()
        {
            var collection = new ObservableCollection<int>();
            var changes = new List<NotifyCollectionChangedAction>();
            var properties = new List<string>();
            // Two wrappers are made for one collection, one per interface, so each adapter is
            // called on the wrapper for its own interface.
            __ComObject collectionChanged = Native.Of<INotifyCollectionChanged>(collection);
            __ComObject propertyChanged = Native.Of<INotifyPropertyChanged>(collection);
            EventRegistrationToken changeToken = INotifyCollectionChanged__Impl.RCWAdapter.add_CollectionChanged(collectionChanged, (sender, e) => changes.Add(e.Action));
            EventRegistrationToken propertyToken = INotifyPropertyChanged__Impl.RCWAdapter.add_PropertyChanged(propertyChanged, (sender, e) => properties.Add(e.PropertyName));
            // Adding 1 makes ObservableCollection raise one Add change plus property changes for
            // Count and Item[]. Both handlers are removed before the second Add, so these are the
            // only entries recorded.
            collection.Add(1);
            INotifyCollectionChanged__Impl.RCWAdapter.remove_CollectionChanged(collectionChanged, changeToken);
            INotifyPropertyChanged__Impl.RCWAdapter.remove_PropertyChanged(propertyChanged, propertyToken);
            collection.Add(2);
            Assert.Equal(new[] { NotifyCollectionChangedAction.Add }, changes);
            Assert.Equal(new[] { "Count", "Item[]" }, properties);
        }

        [Fact]
        public unsafe void CanExecuteChangedHandlerStopsAfterRemove()
        {
            var command = new Command();
            int calls = 0;
            __ComObject native = Native.Of<ICommand>(command);
            // The handler is wrapped by hand as a native EventHandler interface pointer and
            // registered through a raw call on the ICommand wrapper, which writes the token.
            IntPtr handler = System.Runtime.InteropServices.McgMarshal.ObjectToComInterface((EventHandler)((sender, e) => calls++), typeof(EventHandler).TypeHandle);
            EventRegistrationToken token;
            __Interop.ComCallHelpers.Call(native, typeof(ICommand).TypeHandle, 6, (void*)handler, &token);
            // The test releases its own reference to the handler before raising, yet still expects
            // the one call from the first Raise.
            System.Runtime.InteropServices.McgMarshal.ComSafeRelease(handler);
            command.Raise();
            // After removal by token, the second Raise must not reach the handler, so calls stays
            // 1.
            ICommand__Impl.Stubs.remove_CanExecuteChanged(native, token);
            command.Raise();
            Assert.Equal(1, calls);
        }

        [Fact]
        public void ExecuteHandsTheParameterToTheCommand()
        {
            var command = new Command();
            // The string crosses through the wrapper and must reach Command.Execute as an equal
            // string.
            ICommand__Impl.Stubs.Execute(Native.Of<ICommand>(command), "go");
            Assert.Equal("go", command.Parameter);
        }

        [Fact]
        public void InvokeHandsItsArgumentsToTheHandler()
        {
            var action = new AsyncAction();
            object seenInfo = null, seenSender = null, seenArgs = null;
            AsyncStatus seenStatus = AsyncStatus.Started;
            AsyncActionCompletedHandler completed = (info, status) => { seenInfo = info; seenStatus = status; };
            EventHandler<object> handler = (sender, args) => { seenSender = sender; seenArgs = args; };
            // Assert.Same on seenInfo requires the managed action object itself to come back, and
            // the boxed 5 must arrive as an equal value.
            AsyncActionCompletedHandler__Impl.Invoke(Native.Of<AsyncActionCompletedHandler>(completed), action, AsyncStatus.Canceled);
            EventHandler_A__o__V___Impl.Invoke(Native.Of<EventHandler<object>>(handler), "sender", 5);
            Assert.Same(action, seenInfo);
            Assert.Equal(AsyncStatus.Canceled, seenStatus);
            Assert.Equal("sender", seenSender);
            Assert.Equal(5, seenArgs);

            // The second round passes nulls, which must reach the handlers as null and overwrite
            // the values kept from the first round.
            AsyncActionCompletedHandler__Impl.Invoke(Native.Of<AsyncActionCompletedHandler>(completed), null, AsyncStatus.Error);
            EventHandler_A__o__V___Impl.Invoke(Native.Of<EventHandler<object>>(handler), null, null);
            Assert.Null(seenInfo);
            Assert.Null(seenSender);
            Assert.Null(seenArgs);
        }

        [Fact]
        public void TwoHandlersGetTwoTokensAndRemovingOneLeavesTheOther()
        {
            var collection = new ObservableCollection<string>();
            int first = 0, second = 0;
            __ComObject native = Native.Of<INotifyCollectionChanged>(collection);
            // Two adds on one wrapper must hand out distinct token values, so that removal by
            // firstToken can tell the handlers apart.
            EventRegistrationToken firstToken = INotifyCollectionChanged__Impl.RCWAdapter.add_CollectionChanged(native, (sender, e) => first++);
            EventRegistrationToken secondToken = INotifyCollectionChanged__Impl.RCWAdapter.add_CollectionChanged(native, (sender, e) => second++);
            Assert.NotEqual(firstToken.Value, secondToken.Value);
            // Only the first handler is removed, so the one Add counts once for second and never
            // for first.
            INotifyCollectionChanged__Impl.RCWAdapter.remove_CollectionChanged(native, firstToken);
            collection.Add("a");
            Assert.Equal(0, first);
            Assert.Equal(1, second);
        }
    }
}
