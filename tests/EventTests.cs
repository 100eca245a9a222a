/*
 * Tests whether events on the WFICALib event interfaces travel from a stub ConnectableControl,
 * through a ComObjectWrapper, to the handlers subscribed to them. Each test builds a Session that
 * pairs a control exposing one source interface with a wrapper. The Session subscribes by invoking
 * event accessors through reflection, then has the control call source methods with distinct
 * values and records every handler call. The tests check one-to-one delivery, that each remove
 * undoes one add, and that unadvising follows the last remove or Release. They also check that
 * subscribing to an interface the control lacks throws and leaves other subscriptions working.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.InteropServices;
using Stubs;
using WFICALib;
using Xunit;

public class EventTests
{
    static readonly Type[] EventInterfaces =
    {
        typeof(_IICAClientEvents_Event), typeof(_IKeyboardEvents_Event), typeof(_IMouseEvents_Event), typeof(_IWindowEvents_Event),
    };

    public static IEnumerable<object[]> Interfaces => EventInterfaces.Select(i => new object[] { i });

    /// <summary>
    /// One row per event, given as declaring type and name; the test looks the event up again by
    /// name.
    /// </summary>
    public static IEnumerable<object[]> Events =>
        EventInterfaces.SelectMany(i => i.GetEvents()).Select(e => new object[] { e.DeclaringType, e.Name });

    [Theory, MemberData(nameof(Interfaces))]
    public void EveryEventReachesOnlyItsOwnHandlerWithItsArguments(Type eventInterface)
    {
        var session = new Session(eventInterface);
        EventInfo[] events = eventInterface.GetEvents();
        // Each source method must have a matching event, so raising every event covers the whole
        // source interface.
        Assert.Equal(Session.Source(eventInterface).GetMethods().Length, events.Length);
        foreach (EventInfo e in events)
        {
            session.Add(e, session.Handler(e, e.Name));
        }

        foreach (EventInfo e in events)
        {
            // Cleared before each raise so Assert.Single sees only this event's delivery.
            session.Calls.Clear();
            object[] args = session.Raise(e);
            var call = Assert.Single(session.Calls);
            Assert.Equal(e.Name, call.Handler);
            // Raise returns the values it passed, so this shows they arrive unchanged and in
            // order.
            Assert.Equal(args, call.Args);
        }
    }

    [Theory, MemberData(nameof(Events))]
    public void RemoveUndoesOneAddOfItsOwnEventOnly(Type eventInterface, string name)
    {
        var session = new Session(eventInterface);
        EventInfo e = eventInterface.GetEvent(name);
        // Needs at least two events on the interface, otherwise First throws.
        EventInfo other = eventInterface.GetEvents().First(o => o != e);
        Delegate handler = session.Handler(e, "handler");
        // Removing before any add must be a harmless no-op.
        session.Remove(e, handler);
        session.Add(e, handler);
        session.Add(e, handler);
        session.Add(other, session.Handler(other, "other"));

        // A fresh handler equals no added one, so this remove must change nothing.
        session.Remove(e, session.Handler(e, "never added"));
        // Two adds minus one remove leaves one copy, so the next raise records "handler" once, and
        // after the second remove nothing.
        session.Remove(e, handler);
        session.Raise(e);
        session.Remove(e, handler);
        session.Raise(e);
        session.Raise(other);

        Assert.Equal(new[] { "handler", "other" }, session.Calls.Select(c => c.Handler));
        // Both events share one source interface, so the handler left on the other event keeps one
        // advise.
        Assert.Equal(1, session.Advised(e));
    }

    [Theory, MemberData(nameof(Events))]
    public void RemovingTheLastHandlerUnadvisesItAndReleasesThePoint(Type eventInterface, string name)
    {
        var session = new Session(eventInterface);
        EventInfo e = eventInterface.GetEvent(name);
        Delegate handler = session.Handler(e, "handler");
        session.Add(e, handler);

        // Any exception is captured. Off Windows it must be PlatformNotSupportedException, and on
        // every platform the sink must already be unadvised.
        Exception thrown = Record.Exception(() => session.Remove(e, handler));

        if (!OperatingSystem.IsWindows())
        {
            Assert.IsType<PlatformNotSupportedException>(thrown);
        }
        Assert.Equal(0, session.Advised(e));
        session.Raise(e);
        Assert.Empty(session.Calls);
    }

    [Theory, MemberData(nameof(Interfaces))]
    public void ReleaseUnadvisesEverySinkLeft(Type eventInterface)
    {
        var session = new Session(eventInterface);
        EventInfo[] events = eventInterface.GetEvents();
        foreach (EventInfo e in events)
        {
            session.Add(e, session.Handler(e, e.Name));
        }

        session.Release();

        // All events share one source interface, so the first event's count covers them all.
        Assert.Equal(0, session.Advised(events[0]));
        foreach (EventInfo e in events)
        {
            session.Raise(e);
        }
        Assert.Empty(session.Calls);
    }

    [Fact]
    public void SubscribingOnAControlWithoutTheInterfaceFailsAndOthersStillWork()
    {
        var control = new ConnectableControl(typeof(_IKeyboardEvents));
        var wrapper = new ComObjectWrapper(control);
        var keys = new List<int>();

        // The control only exposes the keyboard source, so the mouse subscription throws and must
        // leave no advise behind.
        Assert.Throws<COMException>(() => wrapper.Events<_IMouseEvents_Event>().OnMove += (x, y, button, shift) => { });
        Assert.Equal(0, control.Advised(typeof(_IKeyboardEvents)));

        wrapper.Events<_IKeyboardEvents_Event>().OnKeyDown += (a, b) => keys.Add(a);
        control.Raise<_IKeyboardEvents>(k => k.OnKeyDown(65, 0));
        Assert.Equal(new[] { 65 }, keys);
    }

    /// <summary>
    /// A control with the source interfaces of the given event interfaces, subscribed to through
    /// the runtime's routing, with handlers that record what reaches them.
    /// </summary>
    sealed class Session
    {
        readonly ConnectableControl control;
        readonly ComObjectWrapper wrapper;
        /// <summary>
        /// Shared by every Raise, so argument values never repeat within one session.
        /// </summary>
        int lastValue;

        public readonly List<(string Handler, object[] Args)> Calls = new List<(string, object[])>();

        public Session(Type eventInterface)
        {
            control = new ConnectableControl(Source(eventInterface));
            wrapper = new ComObjectWrapper(control);
        }

        public static Type Source(Type eventInterface) =>
            eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>().SourceInterface;

        /// <summary>A new handler for the event, equal to no other, that records its tag and arguments.</summary>
        public Delegate Handler(EventInfo e, string tag)
        {
            ParameterExpression[] parameters = e.EventHandlerType.GetMethod("Invoke").GetParameters()
                .Select(p => Expression.Parameter(p.ParameterType)).ToArray();
            Action<object[]> record = args => Calls.Add((tag, args));
            Expression args = Expression.NewArrayInit(typeof(object), parameters.Select(p => Expression.Convert(p, typeof(object))));
            // Compiled anew on each call, so the delegate equals no other, even one with the same
            // tag.
            return Expression.Lambda(e.EventHandlerType, Expression.Invoke(Expression.Constant(record), args), parameters).Compile();
        }

        public void Add(EventInfo e, Delegate handler) => Call(e.AddMethod, handler);

        public void Remove(EventInfo e, Delegate handler) => Call(e.RemoveMethod, handler);

        /// <summary>
        /// DoNotWrapExceptions lets accessor exceptions such as COMException surface directly, not
        /// wrapped in TargetInvocationException.
        /// </summary>
        void Call(MethodInfo accessor, Delegate handler) =>
            accessor.Invoke(wrapper.Events(accessor.DeclaringType), BindingFlags.DoNotWrapExceptions, null, new object[] { handler }, null);

        /// <summary>Has the control raise the event with values that no other raise uses.</summary>
        public object[] Raise(EventInfo e)
        {
            // The source method has the same name as the event.
            MethodInfo method = Source(e.DeclaringType).GetMethod(e.Name);
            object[] args = method.GetParameters()
                .Select(p => p.ParameterType == typeof(string) ? "text " + ++lastValue : (object)++lastValue).ToArray();
            // Delegates the call to the control for the source interface, passing the same args
            // array that is returned.
            control.Raise(method.DeclaringType, sink => method.Invoke(sink, BindingFlags.DoNotWrapExceptions, null, args, null));
            return args;
        }

        /// <summary>
        /// Counts advises on the event's source interface, not on the single event.
        /// </summary>
        public int Advised(EventInfo e) => control.Advised(Source(e.DeclaringType));

        public void Release() => wrapper.Release();
    }
}
