/*
 * Checks that handlers added through the K3DVSAX interface of K3DVSAXStandIn receive the events it
 * fires, each with its own arguments and in call order. They stop receiving events once removed or
 * once the object is disposed.
 */
using System.Collections.Generic;
using K3DVSAXLib;
using Xunit;

public class EventTests
{
    [Fact]
    public void SelectionChangedReachesHandlerUntilRemovedAndAgainWhenReadded()
    {
        using (K3DVSAXStandIn standIn = new K3DVSAXStandIn())
        {
            K3DVSAX viewer = standIn;
            viewer.AddNode("a", "", "A");
            List<int> counts = new List<int>();
            _DK3DVSAXEvents_OnSelectionChangedEventHandler handler = n => counts.Add(n);
            viewer.OnSelectionChanged += handler;
            // Reset value 1 empties the selection before adding, so the handler records a count of
            // 1.
            Assert.Equal((int)ERROR_CODE.ERR_SUCCESS, viewer.SelectNode("a", 1));
            viewer.OnSelectionChanged -= handler;
            // The handler is detached at this point, so this 0 is not recorded. The 0 fired after
            // re-adding is recorded, giving 1 then 0.
            viewer.DeSelectAll(0);
            viewer.OnSelectionChanged += handler;
            viewer.DeSelectAll(0);
            Assert.Equal(new[] { 1, 0 }, counts);
        }
    }

    [Fact]
    public void EachEventReachesOnlyItsOwnHandlerWithItsArguments()
    {
        using (K3DVSAXStandIn standIn = new K3DVSAXStandIn())
        {
            K3DVSAX viewer = standIn;
            List<string> seen = new List<string>();
            viewer.OnSelectionChanged += n => seen.Add("selection " + n);
            viewer.OnCustomContextMenuItemSelected += id => seen.Add("menu " + id);
            viewer.OnMeasurementFinished += (type, count) => seen.Add("measurement " + type + " " + count);
            viewer.OnHeartbeatConnectionLost += (host, port, beats) => seen.Add("lost " + host + " " + port + " " + beats);
            viewer.OnHeartbeatExit += () => seen.Add("exit");
            viewer.AddNode("a", "", "A");
            viewer.SelectNode("a", 0);
            viewer.AddContextMenuItem("Inspect", 7);
            // This fires only because id 7 was registered just before; an unregistered id fires
            // nothing.
            standIn.ChooseContextMenuItem(7);
            viewer.ActivateMeasurement(INTERACTION_TYPE.MT_EdgeLength);
            // Sends the type set by ActivateMeasurement as an int, and the number of values, here
            // 2, as the count.
            standIn.Measure(2.5f, 4f);
            standIn.LoseHeartbeat("localhost", 8080, 3);
            viewer.Terminate();
            Assert.Equal(new[] { "selection 1", "menu 7", "measurement 102 2", "lost localhost 8080 3", "exit" }, seen);
        }
    }

    [Fact]
    public void RemovingOneOfTwoHandlersLeavesTheOtherCalled()
    {
        using (K3DVSAXStandIn standIn = new K3DVSAXStandIn())
        {
            K3DVSAX viewer = standIn;
            List<string> seen = new List<string>();
            _DK3DVSAXEvents_OnHeartbeatExitEventHandler first = () => seen.Add("first");
            viewer.OnHeartbeatExit += first;
            viewer.OnHeartbeatExit += () => seen.Add("second");
            // Removing one delegate leaves the other sink connected, so only "second" runs.
            viewer.OnHeartbeatExit -= first;
            viewer.Terminate();
            Assert.Equal(new[] { "second" }, seen);
        }
    }

    [Fact]
    public void DisposingUnadvisesEveryHandlerStillAdded()
    {
        K3DVSAXStandIn standIn = new K3DVSAXStandIn();
        K3DVSAX viewer = standIn;
        List<string> seen = new List<string>();
        viewer.OnSelectionChanged += n => seen.Add("selection");
        viewer.OnHeartbeatExit += () => seen.Add("exit");
        // The object is disposed explicitly, not by a using block, and before any event fires. So
        // the later selection change and exit reach no handler.
        standIn.Dispose();
        viewer.DeSelectAll(0);
        viewer.Terminate();
        Assert.Empty(seen);
    }
}
