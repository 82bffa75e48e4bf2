// Sustituto de ComponentFactory.Krypton.Toolkit (biblioteca de controles Krypton, no disponible aquí):
// controles de WinForms corrientes con las propiedades que usa el módulo.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum DataGridViewStyle { Custom1 }

    public enum PaletteBackStyle { GridBackgroundCustom1 }

    public enum GridStyle { Custom1 }

    public enum ButtonOrientation { FixedTop }

    public enum LabelStyle { BoldPanel }

    public class KryptonPanel : Panel, ISupportInitialize
    {
        public KryptonPanel()
        {
            StateCommon = new EstadoPanel(this);
        }

        public EstadoPanel StateCommon { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public class EstadoPanel
        {
            private readonly Panel _Panel;

            internal EstadoPanel(Panel panel)
            {
                _Panel = panel;
            }

            public Color Color1
            {
                get { return _Panel.BackColor; }
                set { _Panel.BackColor = value; }
            }
        }
    }

    public class KryptonDataGridViewTextBoxColumn : DataGridViewTextBoxColumn
    {
    }

    /// <summary>
    /// This stub only holds the chosen styles and nothing reads them, so the grid keeps the
    /// WinForms look, unlike Krypton's grid, which draws with these styles.
    /// </summary>
    public class DataGridViewStyles
    {
        public DataGridViewStyle Style { get; set; }
        public PaletteBackStyle StyleBackground { get; set; }
        public GridStyle StyleColumn { get; set; }
        public GridStyle StyleDataCells { get; set; }
        public GridStyle StyleRow { get; set; }
    }
}
