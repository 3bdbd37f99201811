/*
 * Checks what PenManager reports for its two pens, P1 and P2, through events and through values
 * read back via out parameters. The constructor builds the event provider for the manager by hand.
 * Handlers append short strings to seen, and each fact compares seen or the read-back values with
 * fixed expectations. Per-pen calls come after Start, since a pen only counts as connected once
 * Start has run. Dispose unhooks the provider after each fact.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using AnotoGenericStreamer;
using Xunit;

public class PenManagerTests : IDisposable {
    /// <summary>
    /// xunit creates a new instance for each fact, so manager, events and seen never carry state
    /// from one fact to the next.
    /// </summary>
    readonly PenManager manager = new PenManager();
    readonly _IPenManagerEvents_Event events;
    readonly List<string> seen = new List<string>();

    public PenManagerTests() {
        // What the runtime does for += and Mono lacks: the provider that ComEventInterfaceAttribute names, given the object.
        Type provider = typeof(_IPenManagerEvents_Event).GetCustomAttribute<ComEventInterfaceAttribute>().EventProvider;
        // Subscribing through this provider instead of manager is what makes += reach the manager.
        // The same object is cast to IDisposable in Dispose.
        events = (_IPenManagerEvents_Event)Activator.CreateInstance(provider, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { manager }, null);
    }

    // Unadvise before xunit unloads the test domain: Mono crashes when a sink is released during that unload.
    public void Dispose() => ((IDisposable)events).Dispose();

    [Fact]
    public void StartConnectsEachPenAndStopDisconnectsThem() {
        events.PenConnected += (pen, type) => seen.Add($"connected {pen} {type}");
        events.PenDisconnected += pen => seen.Add($"disconnected {pen}");
        manager.Start();
        manager.Stop();
        // Connections arrive in pen order during Start and disconnections in the same order during
        // Stop, each before its call returns.
        Assert.Equal(new[] { "connected P1 DP_301", "connected P2 ADE_511", "disconnected P1", "disconnected P2" }, seen);
    }

    [Fact]
    public void StrokeErrorAndDecodingStatusArriveInOrder() {
        events.PenDown += (pen, tip) => seen.Add($"down {pen} {tip}");
        // Invariant formatting keeps the decimal separator a period, so 1.5 and 2.25 read the same
        // under any current culture.
        events.NewCoordinate += (pen, x, y, force) => seen.Add(FormattableString.Invariant($"dot {pen} {x} {y} {force}"));
        events.PenUp += pen => seen.Add($"up {pen}");
        events.PenError += (pen, code) => seen.Add($"error {pen} {code}");
        events.DecodingStatus += (pen, status) => seen.Add($"decoding {pen} {status}");
        manager.Start();
        Assert.Equal(new[] { "down P1 MARKER", "dot P1 1.5 2.25 90", "up P1", "error P2 ERROR_TOO_MANY_PENS", "decoding P1 FRAME_SKIPPED" }, seen);
    }

    [Fact]
    public void GetPenInfoGivesThePensDetails() {
        manager.Start();
        manager.GetPenInfo("P2", out string product, out string report, out string hardware, out string software, out string address, out ushort vid, out ushort pid, out byte frameRate);
        // Comparing object arrays checks all eight values in one assertion. The casts matter
        // because a boxed int 4661 does not equal a boxed ushort 4661.
        Assert.Equal(new object[] { "ADE-511", "1.3", "5.1", "3.0.2", "00:0A:05:06:07:08", (ushort)4661, (ushort)34, (byte)100 },
                     new object[] { product, report, hardware, software, address, vid, pid, frameRate });
    }

    [Fact]
    public void EachTimeoutTypeIsReadBackApart() {
        manager.Start();
        manager.SetPenTimeout("P1", PenTimeoutType.HID_DATA_INACTIVITY, 30);
        manager.SetPenTimeout("P1", PenTimeoutType.AUTO_POWEROFF, 900);
        manager.GetPenTimeout("P1", PenTimeoutType.HID_DATA_INACTIVITY, out ushort inactivity);
        manager.GetPenTimeout("P1", PenTimeoutType.AUTO_POWEROFF, out ushort powerOff);
        // Both types are written before either is read, so one shared slot would make both reads
        // give 900.
        Assert.Equal(new ushort[] { 30, 900 }, new[] { inactivity, powerOff });
    }

    [Fact]
    public void EachActionAreaTypeIsReadBackApart() {
        manager.Start();
        manager.SetPenActionArea("P1", 1, 250);
        manager.SetPenActionArea("P1", 2, 500);
        manager.GetPenActionArea("P1", 1, out ushort first);
        manager.GetPenActionArea("P1", 2, out ushort second);
        Assert.Equal(new ushort[] { 250, 500 }, new[] { first, second });
    }

    [Fact]
    public void SetPenMMIIsTakenForAConnectedPen() {
        manager.Start();
        // Record.Exception returns null when the call completes, so this only asserts that nothing
        // is thrown.
        Assert.Null(Record.Exception(() => manager.SetPenMMI("P1", PenMMIActionType.PULSE_RED_ON, 200, 800)));
    }

    [Fact]
    public void TheEraserOutlineGivesEachVertex() {
        manager.Start();
        manager.GetEraserNbrOfVertices("P2", PenTipType.ERASER_PAD_SMALL, out ushort count);
        var outline = new List<float>();
        for (ushort i = 0; i < count; i++) {
            manager.GetEraserVertex("P2", PenTipType.ERASER_PAD_SMALL, i, out float x, out float y);
            outline.AddRange(new[] { x, y });
        }
        // The small pad on P2 has three vertices, flattened here as x, y pairs.
        Assert.Equal(new[] { 1f, 2f, 3.5f, 4f, 5f, 6.25f }, outline);
    }

    [Fact]
    public void SetPenHoverModeOnAndOffIsTaken() {
        manager.Start();
        Assert.Null(Record.Exception(() => { manager.SetPenHoverMode("P1", true); manager.SetPenHoverMode("P1", false); }));
    }

    [Fact]
    public void EachReportChannelIsReadBackApart() {
        manager.Start();
        manager.internalSetReport("P1", 5, 111, false);
        manager.internalSetReport("P1", 5, 222, true);
        manager.internalGetReport("P1", 5, false, out ushort data);
        manager.internalGetReport("P1", 5, true, out ushort control);
        // false and true select separate channels for the same report number 5, so 111 and 222
        // come back apart.
        Assert.Equal(new ushort[] { 111, 222 }, new[] { data, control });
    }

    [Fact]
    public void ShutdownPenDisconnectsThatPenAloneAndDisconnectBTStreamerTheRest() {
        events.PenDisconnected += pen => seen.Add(pen);
        manager.Start();
        manager.ShutdownPen("P2");
        // Only P2 disconnects on ShutdownPen. DisconnectBTStreamer then disconnects the remaining
        // P1.
        Assert.Equal(new[] { "P2" }, seen);
        manager.DisconnectBTStreamer();
        Assert.Equal(new[] { "P2", "P1" }, seen);
    }

    [Fact]
    public void BadArgumentsGiveArgumentException() {
        // Before Start no pen is connected, so even P1 is rejected.
        Assert.Throws<ArgumentException>(() => manager.ShutdownPen("P1"));
        manager.Start();
        Assert.Throws<ArgumentException>(() => manager.GetPenTimeout("P9", PenTimeoutType.AUTO_POWEROFF, out _));
        // The casts to 2 and 4 give enum values the manager rejects. Index 3 equals the vertex
        // count of 3, one past the last valid index.
        Assert.Throws<ArgumentException>(() => manager.SetPenTimeout("P1", (PenTimeoutType)2, 1));
        Assert.Throws<ArgumentException>(() => manager.SetPenMMI("P1", (PenMMIActionType)4, 0, 0));
        Assert.Throws<ArgumentException>(() => manager.GetEraserVertex("P2", PenTipType.ERASER_PAD_SMALL, 3, out _, out _));
    }

    [Fact]
    public void RemovingTheLastHandlerStopsTheEvents() {
        _IPenManagerEvents_PenUpEventHandler first = pen => seen.Add("first"), second = pen => seen.Add("second");
        events.PenUp += first;
        events.PenUp -= first;
        manager.Start();
        // With its only handler removed, PenUp reaches nothing even though Start runs.
        Assert.Empty(seen);
        events.PenUp += second;
        // Start runs a second time without Stop and raises PenUp again, which now reaches only
        // second.
        manager.Start();
        Assert.Equal(new[] { "second" }, seen);
    }
}
