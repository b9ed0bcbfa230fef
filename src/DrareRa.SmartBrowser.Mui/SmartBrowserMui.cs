/*
 * Forwards localized string lookups and control-text setting to Ac.Mui.Localization, and picks
 * which assembly's resources are searched. The overload taking a name and default value looks in
 * this assembly. The overload taking format arguments looks in the assembly of whoever called it.
 */
using Ac.Mui;
using Localization = Ac.Mui.Localization;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows;
using System.Windows.Interop;

using System.Reflection;
using System.Windows.Forms;




#pragma warning disable IDE1006 // Estilos de nombres
#pragma warning disable IDE0060 // Quitar el parámetro
#pragma warning disable CS0168

#pragma warning disable CS1591
#nullable enable
namespace DrareRa.SmartBrowser.Mui {
    public static class SmartBrowserMui {

        /// <summary>
        /// NoInlining keeps GetExecutingAssembly inside this method, so it reports this assembly
        /// rather than the caller's.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetString(string mlCode, string defaultValue = "") {
            return Localization.GetString(
                    assembly: Assembly.GetExecutingAssembly(),
                    name: mlCode,
                    defaultValue: defaultValue);
        }

        /// <summary>
        /// NoInlining keeps this frame on the stack, so GetCallingAssembly reports the real caller
        /// rather than one further up.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetString(string name, object?[] arguments) {
            return Localization.GetString(Assembly.GetCallingAssembly(), name, arguments);
        }

        public static void SetControlsText(System.Windows.Forms.Control container) {
            Localization.SetControlsText(container);            
        }

    }

    public class SmartBrowserMuiHack {
        public SmartBrowserMuiHack() {

        }


    }

#pragma warning restore IDE1006 // Estilos de nombres
#nullable disable
}
