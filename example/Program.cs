// Starts the library: dotnet run --project example -- <zoom factor> <object> <x> <y>
using System;
using System.Globalization;
using HysysPfdCtrlLib;
using PfdCtrlStubs;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
double factor = double.Parse(args[0]);
string name = args[1];
double x = double.Parse(args[2]);
double y = double.Parse(args[3]);

// Where the control is installed, new HysysPfdCtrl() creates it; this machine has no COM, so the
// stand-in from stubs/ takes its place.
HysysPfdCtrl control = new PfdCtrlStandIn();
PfdCtrlStandIn user = (PfdCtrlStandIn)control;

_DHysysPfdCtrlEvents_OnObjectCommandEventHandler first = (command, path) => Console.WriteLine($"first handler: {command} {path}");
control.OnObjectCommand += first;
control.OnObjectCommand += (command, path) => Console.WriteLine($"second handler: {command} {path}");
control.CreateMDIWPFWindow += (int parent, string title, string view, string odf, int style, int X, int Y, int width, int height, int viewable, int defaultLayout, double scale, int enforceMinimum, out int child) =>
{
    child = 100 + parent;
    Console.WriteLine($"window handler: {title} {view} at {X},{Y}, {width}x{height}, scale {scale}");
};

control.Zoom(factor);
Console.WriteLine($"zoom: {control.CurrentZoom()}");
if (control.DropTest(name, x, y) != 0)
{
    control.DoDrop(name, x, y);
    Console.WriteLine($"dropped {name} at {x},{y}");
}
else
{
    Console.WriteLine($"{name} can't be dropped at {x},{y}");
}

user.RaiseObjectCommand("open", name);
int window = user.RaiseCreateMDIWPFWindow(1, name, "PFD", "", 0, (int)x, (int)y, 400, 300, 0, 1, control.CurrentZoom(), 0);
Console.WriteLine($"child: {window}");

control.OnObjectCommand -= first;
user.RaiseObjectCommand("delete", name);

control.ZoomToFit();
Console.WriteLine($"zoom after fit: {control.CurrentZoom()}");
user.Dispose();
