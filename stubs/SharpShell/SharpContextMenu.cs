// Stand-in for the SharpShell library: the context-menu base class, without COM or the registry.
using System.Collections.Generic;
using System.Windows.Forms;

namespace SharpShell
{
    /// <summary>
    /// Base of the shell extensions; it gives the namespace that the extension's code names.
    /// </summary>
    public abstract class SharpShellServer
    {
    }
}

namespace SharpShell.SharpContextMenu
{
    public abstract class SharpContextMenu : SharpShellServer
    {
        /// <summary>
        /// The paths the host selected; only QueryContextMenu sets them.
        /// </summary>
        public IEnumerable<string> SelectedItemPaths { get; private set; }

        protected abstract bool CanShowMenu();

        protected abstract ContextMenuStrip CreateMenu();

        /// <summary>
        /// Stands for the host's Initialize and QueryContextMenu calls: keeps the selection and
        /// returns the menu, or null when the extension shows none for it.
        /// </summary>
        public ContextMenuStrip QueryContextMenu(IEnumerable<string> selectedItemPaths)
        {
            SelectedItemPaths = selectedItemPaths;
            return CanShowMenu() ? CreateMenu() : null;
        }
    }
}
