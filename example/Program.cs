// The host's part: a control with all four event interfaces, handlers subscribed through the
// runtime's event routing, and the control raising events with values.
using System;
using System.Runtime.InteropServices;
using Stubs;
using WFICALib;

// The control keys a point by each interface's Guid, so each Events call below finds its point.
var control = new ConnectableControl(typeof(_IICAClientEvents), typeof(_IKeyboardEvents), typeof(_IMouseEvents), typeof(_IWindowEvents));
var wrapper = new ComObjectWrapper(control);

var client = wrapper.Events<_IICAClientEvents_Event>();
client.OnConnect += () => Console.WriteLine("OnConnect");
client.OnWindowCreated += (screenid, x, y, cx, cy) => Console.WriteLine($"OnWindowCreated screen {screenid} at {x},{y} size {cx}x{cy}");
client.OnChannelDataReceived += chanData => Console.WriteLine($"OnChannelDataReceived \"{chanData}\"");

var keyboard = wrapper.Events<_IKeyboardEvents_Event>();
// Kept in a variable because -= must receive an equal delegate; a second, identical lambda would
// not match and would remove nothing.
_IKeyboardEvents_OnKeyDownEventHandler keyDown = (a, b) => Console.WriteLine($"OnKeyDown {a} {b}");
keyboard.OnKeyDown += keyDown;
keyboard.OnKeyUp += (a, b) => Console.WriteLine($"OnKeyUp {a} {b}");

var mouse = wrapper.Events<_IMouseEvents_Event>();
mouse.OnMouseDown += (x, y, button, shift) => Console.WriteLine($"OnMouseDown at {x},{y} button {button} shift {shift}");
mouse.OnDoubleClick += () => Console.WriteLine("OnDoubleClick");

var window = wrapper.Events<_IWindowEvents_Event>();
window.OnCaptionChange += caption => Console.WriteLine($"OnCaptionChange \"{caption}\"");
window.OnSize += (width, height) => Console.WriteLine($"OnSize {width}x{height}");

// Raise calls every sink advised on that interface's point, so output follows this order.
control.Raise<_IICAClientEvents>(c => c.OnConnect());
control.Raise<_IICAClientEvents>(c => c.OnWindowCreated(1, 10, 20, 800, 600));
control.Raise<_IICAClientEvents>(c => c.OnChannelDataReceived("channel data"));
control.Raise<_IKeyboardEvents>(k => k.OnKeyDown(65, 0));
control.Raise<_IKeyboardEvents>(k => k.OnKeyUp(65, 0));
control.Raise<_IMouseEvents>(m => m.OnMouseDown(120, 45, 1, 0));
control.Raise<_IMouseEvents>(m => m.OnDoubleClick());
control.Raise<_IWindowEvents>(w => w.OnCaptionChange("Session 1"));
control.Raise<_IWindowEvents>(w => w.OnSize(1024, 768));

keyboard.OnKeyDown -= keyDown;
Console.WriteLine("OnKeyDown handler removed; OnKeyUp stays");
// For key 66 only OnKeyUp prints, since the OnKeyDown handler was removed.
control.Raise<_IKeyboardEvents>(k => k.OnKeyDown(66, 0));
control.Raise<_IKeyboardEvents>(k => k.OnKeyUp(66, 0));

// This control has only a keyboard point. Subscribing to a mouse event therefore ends in
// FindConnectionPoint's COMException with CONNECT_E_NOCONNECTION, printed as 0x80040200; the
// wrapper's DoNotWrapExceptions lets it through unwrapped.
var keyboardOnly = new ConnectableControl(typeof(_IKeyboardEvents));
try
{
    new ComObjectWrapper(keyboardOnly).Events<_IMouseEvents_Event>().OnMove += (x, y, button, shift) => { };
}
catch (COMException e)
{
    Console.WriteLine($"OnMove on a control without mouse events refused: 0x{e.HResult:X8}");
}

// Release disposes every provider the wrapper created; the next line reads how many keyboard sinks
// remain on the control's point.
wrapper.Release();
Console.WriteLine($"Released; keyboard sinks still advised: {control.Advised(typeof(_IKeyboardEvents))}");
