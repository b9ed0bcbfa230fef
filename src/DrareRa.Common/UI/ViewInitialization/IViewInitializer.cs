/*
 * Contract for preparing a given WPF window.
 */
using System.Windows;

namespace DrareRa.Common.UI.ViewInitialization;

public interface IViewInitializer
{
    void InitializeView(Window view);
}
