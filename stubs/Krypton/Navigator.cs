// Sustituto de ComponentFactory.Krypton.Navigator (navegador de páginas Krypton, no disponible aquí):
// un TabControl de WinForms con una pestaña por página, titulada con su texto.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace ComponentFactory.Krypton.Navigator
{
    public enum BarItemSizing { SameWidthAndHeight }

    public enum ButtonDisplayLogic { None }

    public enum ButtonDisplay { Hide }

    public class KryptonNavigator : TabControl, ISupportInitialize
    {
        /// <summary>
        /// Bar, Button and Panel only store their settings, which change nothing in this stub; in
        /// Krypton they set the tabs' orientation and sizing, the close button and the panel
        /// background.
        /// </summary>
        public Barra Bar { get; } = new Barra();
        public Botones Button { get; } = new Botones();
        public PanelNavegador Panel { get; } = new PanelNavegador();

        public TabPageCollection Pages
        {
            get { return TabPages; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class Barra
        {
            public ButtonOrientation ItemOrientation { get; set; }
            public BarItemSizing ItemSizing { get; set; }
        }

        public class Botones
        {
            public ButtonDisplayLogic ButtonDisplayLogic { get; set; }
            public ButtonDisplay CloseButtonDisplay { get; set; }
        }

        public class PanelNavegador
        {
            public PaletteBackStyle PanelBackStyle { get; set; }
        }
    }

    public class KryptonPage : TabPage, ISupportInitialize
    {
        public Size AutoHiddenSlideSize { get; set; }
        public int Flags { get; set; }
        public bool LastVisibleSet { get; set; }
        public string UniqueName { get; set; }
        public LabelStyle ToolTipStyle { get; set; }

        public string ToolTipBody
        {
            get { return ToolTipText; }
            set { ToolTipText = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
