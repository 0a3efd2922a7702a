// Stand-in for Explorer's part, and no more: the arguments are the selected files, the first
// being the one right-clicked; a right-click in the window opens the extension's menu.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ImageToaster;
using SharpShell.Attributes;

namespace Example
{
    internal static class Program
    {
        [STAThread]
        private static int Main(string[] args)
        {
            var association = typeof(ImageToasterMenu).GetCustomAttribute<COMServerAssociationAttribute>();
            string extension = args.Length > 0 ? Path.GetExtension(args[0]).ToLowerInvariant() : "";
            if (!association.Associations.Contains(extension))
            {
                Console.WriteLine("No ImageToaster menu for '{0}': it is not one of {1}.",
                    args.FirstOrDefault(), string.Join(" ", association.Associations));
                return 1;
            }

            string[] files = args.Select(Path.GetFullPath).ToArray();
            var list = new ListBox { Dock = DockStyle.Fill };
            list.Items.AddRange(files);
            list.ContextMenuStrip = new ImageToasterMenu().QueryContextMenu(files);
            var window = new Form { Text = "Selected files (right-click for the menu)", Width = 600, Height = 300 };
            window.Controls.Add(list);
            Application.Run(window);
            return 0;
        }
    }
}
