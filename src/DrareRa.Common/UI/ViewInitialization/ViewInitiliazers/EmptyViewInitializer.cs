/*
 * A view initializer that leaves the window untouched.
 */
using System.Windows;

namespace DrareRa.Common.UI.ViewInitialization.ViewInitiliazers;

public class EmptyViewInitializer : IViewInitializer
{
    public void InitializeView(Window view) { }
}
