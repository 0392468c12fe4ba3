namespace HysysPfdCtrlLib.Tests
{
    using System.Collections.Generic;
    using PfdCtrlStubs;
    using Xunit;

    public class EventTests
    {
        /// <summary>
        /// Passes parent 7, X 10 and y 20, so a handler computing parent + X + y yields 37.
        /// </summary>
        private static int RaiseWindow(PfdCtrlStandIn control)
        {
            return control.RaiseCreateMDIWPFWindow(7, "Mixer", "PFD", "", 0, 10, 20, 400, 300, 0, 1, 1.0, 0);
        }

        [Fact]
        public void ObjectCommandReachesEachHandlerUntilItIsRemoved()
        {
            PfdCtrlStandIn control = new PfdCtrlStandIn();
            List<string> heard = new List<string>();
            // Kept in a variable so that the removal below passes the very delegate that was
            // added.
            _DHysysPfdCtrlEvents_OnObjectCommandEventHandler first = (command, path) => heard.Add("first " + command + " " + path);
            control.OnObjectCommand += first;
            control.OnObjectCommand += (command, path) => heard.Add("second " + command + " " + path);

            control.RaiseObjectCommand("open", "Mixer");
            control.OnObjectCommand -= first;
            control.RaiseObjectCommand("delete", "Mixer");

            // Handlers run in the order they were added, and after removing first only the second
            // hears delete.
            Assert.Equal(new[] { "first open Mixer", "second open Mixer", "second delete Mixer" }, heard);
        }

        [Fact]
        public void WindowHandlerHandsItsChildBackAndNoHandlerGivesZero()
        {
            PfdCtrlStandIn handled = new PfdCtrlStandIn();
            handled.OnObjectCommand += (command, path) => { };
            handled.CreateMDIWPFWindow += (int parent, string title, string view, string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child) => child = parent + X + y;
            PfdCtrlStandIn unhandled = new PfdCtrlStandIn();
            // Only an object command handler is added here, so no handler sets the window child
            // and the test expects 0.
            unhandled.OnObjectCommand += (command, path) => { };

            Assert.Equal(37, RaiseWindow(handled));
            Assert.Equal(0, RaiseWindow(unhandled));
        }

        [Fact]
        public void RemovingAHandlerNeverAddedChangesNothing()
        {
            PfdCtrlStandIn control = new PfdCtrlStandIn();
            int heard = 0;
            // Each lambda written here is a distinct delegate equal to no added handler, so these
            // removals must leave both counters in place and heard ends at 2.
            control.OnObjectCommand -= (command, path) => heard += 100;
            control.OnObjectCommand += (command, path) => heard++;
            control.OnObjectCommand += (command, path) => heard++;
            control.OnObjectCommand -= (command, path) => heard += 100;
            control.CreateMDIWPFWindow -= (int parent, string title, string view, string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child) => child = 1;

            control.RaiseObjectCommand("open", "Mixer");

            Assert.Equal(2, heard);
        }

        [Fact]
        public void DisposeUnadvisesEverySink()
        {
            PfdCtrlStandIn control = new PfdCtrlStandIn();
            int heard = 0;
            control.OnObjectCommand += (command, path) => heard++;
            control.CreateMDIWPFWindow += (int parent, string title, string view, string odf, int style, int X, int y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child) => child = 5;

            // After Dispose, neither handler may run and the window call must give 0.
            control.Dispose();
            control.RaiseObjectCommand("open", "Mixer");

            Assert.Equal(0, heard);
            Assert.Equal(0, RaiseWindow(control));
        }
    }
}
