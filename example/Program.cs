/*
 * Exercises the K3DVSAX interface from the command line through K3DVSAXStandIn. It subscribes to
 * two events, opens the model named first, and adds and selects one root node per further
 * argument. It then prints the selection, writes and reads back a transform of the first node, and
 * terminates. Return codes are cast to ERROR_CODE so their names print.
 */
using System;
using K3DVSAXLib;

// Drives the control as an application would, here on the stand-in: model file first, then one node name per argument.
class Program
{
    static void Main(string[] args)
    {
        if (args.Length == 0)
        {
            Console.WriteLine("usage: Example MODEL [NODE ...]");
            return;
        }
        using (K3DVSAXStandIn standIn = new K3DVSAXStandIn())
        {
            K3DVSAX viewer = standIn;
            _DK3DVSAXEvents_OnSelectionChangedEventHandler selectionChanged = n => Console.WriteLine("event: selection changed, " + n + " selected");
            viewer.OnSelectionChanged += selectionChanged;
            viewer.OnHeartbeatExit += () => Console.WriteLine("event: heartbeat exit");
            viewer.Start3DVS();
            // OpenModel empties the scene, so nodes are added only after it. A missing file
            // returns ERR_UNABLE_TO_ACCESS_FILE, but the loop below still adds the nodes.
            Console.WriteLine("OpenModel " + args[0] + ": " + (ERROR_CODE)viewer.OpenModel(args[0]));
            for (int i = 1; i < args.Length; i++)
                Console.WriteLine("AddNode " + args[i] + ": " + (ERROR_CODE)viewer.AddNode(args[i], "", args[i]));
            for (int i = 1; i < args.Length; i++)
                viewer.SelectNode(args[i], 0);
            Console.WriteLine("selected: " + viewer.GetSelectionCount());
            for (int i = 0; i < viewer.GetSelectionCount(); i++)
                Console.WriteLine("  " + viewer.GetSelectionId(i));
            if (args.Length > 1)
            {
                // This is the identity matrix with 10, 20 and 30 in elements 12 to 14, so the
                // read-back prints 1 0 0 0 0 1 0 0 0 0 1 0 10 20 30 1.
                viewer.SetTransform(args[1], 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 10, 20, 30, 1);
                float[] m = new float[16];
                viewer.GetTransform(args[1], ref m[0], ref m[1], ref m[2], ref m[3], ref m[4], ref m[5], ref m[6], ref m[7], ref m[8], ref m[9], ref m[10], ref m[11], ref m[12], ref m[13], ref m[14], ref m[15]);
                Console.WriteLine("transform of " + args[1] + ": " + string.Join(" ", m));
            }
            viewer.OnSelectionChanged -= selectionChanged;
            viewer.Terminate();
        }
    }
}
