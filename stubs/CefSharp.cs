// Stand-in for CefSharp, the Chromium browser control for Windows Forms (a renderer, served by no
// registry here). Form2.Designer.cs names its namespaces and calls none of their members, so they
// are declared empty.
namespace CefSharp { }
namespace CefSharp.WinForms { }
