/*
 * Runs a PenManager from the console. It hooks up the manager's events by hand and starts it.
 * Then, for each pen that connected, it prints the pen's details and sets and reads back its
 * settings. Last, it shuts a pen down, disconnects and stops. The pens list is only filled by the
 * PenConnected handler, so the loop depends on those events having fired before Start returns.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using AnotoGenericStreamer;

class Program {
    static void Main() {
        PenManager manager = new PenManager();
        // Mono does not route += on the COM class's events to their provider; do the runtime's part:
        // create the provider that ComEventInterfaceAttribute names, with the object.
        Type provider = typeof(_IPenManagerEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        // NonPublic is in the binding flags so that the provider's constructor taking the source
        // object is found even if it isn't public. Every += below goes through this provider, not
        // through manager.
        var events = (_IPenManagerEvents_Event)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { manager }, null);
        var pens = new List<string>();
        events.PenConnected += (pen, type) => { pens.Add(pen); Console.WriteLine($"PenConnected {pen} {type}"); };
        events.PenDisconnected += pen => Console.WriteLine($"PenDisconnected {pen}");
        events.PenDown += (pen, tip) => Console.WriteLine($"PenDown {pen} {tip}");
        events.NewCoordinate += (pen, x, y, force) => Console.WriteLine($"NewCoordinate {pen} ({x}, {y}) force {force}");
        events.PenUp += pen => Console.WriteLine($"PenUp {pen}");
        events.PenError += (pen, code) => Console.WriteLine($"PenError {pen} {code}");
        events.DecodingStatus += (pen, status) => Console.WriteLine($"DecodingStatus {pen} {status}");

        manager.Start();
        foreach (string pen in pens) {
            manager.GetPenInfo(pen, out string product, out string report, out string hardware, out string software, out string address, out ushort vid, out ushort pid, out byte frameRate);
            Console.WriteLine($"{pen}: {product}, report {report}, hardware {hardware}, software {software}, {address}, vid {vid} pid {pid}, {frameRate} frames/s");
            // Each setter is followed by its getter, so the printed value shows what the manager
            // kept for that pen.
            manager.SetPenTimeout(pen, PenTimeoutType.AUTO_POWEROFF, 600);
            manager.GetPenTimeout(pen, PenTimeoutType.AUTO_POWEROFF, out ushort timeout);
            manager.SetPenActionArea(pen, 1, 250);
            manager.GetPenActionArea(pen, 1, out ushort area);
            Console.WriteLine($"{pen}: auto power-off {timeout}, action area 1: {area}");
            manager.SetPenMMI(pen, PenMMIActionType.PULSE_GREEN_ON, 500, 500);
            manager.GetEraserNbrOfVertices(pen, PenTipType.ERASER_PAD_LARGE, out ushort vertices);
            // Indices run from 0 to vertices minus one. An index equal to the count throws
            // ArgumentException, as the tests show for a three-vertex outline.
            for (ushort i = 0; i < vertices; i++) {
                manager.GetEraserVertex(pen, PenTipType.ERASER_PAD_LARGE, i, out float x, out float y);
                Console.WriteLine($"{pen}: eraser vertex {i}: ({x}, {y})");
            }
            manager.SetPenHoverMode(pen, true);
            // The final argument picks the channel, with true for the control channel. Each
            // channel holds its own value per report number, so reading back with true gives 42.
            manager.internalSetReport(pen, 7, 42, true);
            manager.internalGetReport(pen, 7, true, out ushort data);
            Console.WriteLine($"{pen}: report 7 on the control channel: {data}");
        }
        manager.ShutdownPen(pens[0]);
        manager.DisconnectBTStreamer();
        manager.Stop();
        // After Stop the pen no longer counts as connected, so this second ShutdownPen is expected
        // to throw ArgumentException, which is caught and printed.
        try {
            manager.ShutdownPen(pens[0]);
        } catch (ArgumentException e) {
            Console.WriteLine($"{pens[0]} is not connected: {e.GetType().Name}");
        }
    }
}
