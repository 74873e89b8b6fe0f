/*
 * Starts the application. It registers an assembly resolver, sets the UI culture to zh-CN, and
 * runs Form1 on an STA thread.
 */
using System;
using System.IO;
using System.Windows.Forms.DataVisualization.Charting;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace FENDARIA
{

    static class Program
    {
        /// <summary>
        ///  应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Runs only when normal probing fails. It looks for the assembly's simple name plus
            // .dll in the dll folder under the base directory; returning null lets the load fail
            // as usual.
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                var expectedDllName = new AssemblyName(args.Name).Name + ".dll";
                var dllPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dll", expectedDllName);
                if (File.Exists(dllPath))
                {
                    return Assembly.LoadFrom(dllPath);
                }
                return null;
            };
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
