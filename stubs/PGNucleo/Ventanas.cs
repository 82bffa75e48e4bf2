// Sustituto de PGNucleo (el marco de la aplicación anfitriona, no disponible aquí): las ventanas del
// anfitrión, que muestran las categorías de la ventana y una barra de botones que sigue a sus interfaces.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace PGNucleo
{
    public interface PGIFormulario
    {
        bool PermitirMultiplesInstancias { get; }
        bool BotonNuevoActivo { get; }
        bool BotonBuscarActivo { get; }
        bool BotonGuardarActivo { get; }
        bool BotonEliminarActivo { get; }
        bool BotonActualizarActivo { get; }
        bool BotonImprimirActivo { get; }
        bool BotonDeshacerActivo { get; }
        void OnBotonNuevo();
        void OnBotonBuscar();
        void OnBotonGuardar();
        void OnBotonEliminar();
        void OnBotonActualizar();
        void OnBotonImprimir();
        void OnBotonDeshacer();
    }

    public interface PGIFormularioConfiguracion
    {
        void Cargar();
        void EscribirDatosEnControles();
        void LeerDatosDeControles();
        bool ValidarControles();
        void Validar();
        void Guardar();
        bool HayDatosModificados();
        void CargarTrasDescartarCambiosOActualizar();
    }

    public class PGVentana : Form
    {
        public static bool InicializarComponentes { get; set; } = true;

        protected KryptonPanel _PanelFondo = new KryptonPanel(), PanelCategoria1 = new KryptonPanel(),
            PanelCategoria2 = new KryptonPanel(), PanelCategoria3 = new KryptonPanel(), PanelCategoria4 = new KryptonPanel(),
            PanelCategoria5 = new KryptonPanel(), PanelCategoria6 = new KryptonPanel(), PanelCategoria7 = new KryptonPanel(),
            PanelCategoria8 = new KryptonPanel(), PanelCategoria9 = new KryptonPanel(), PanelCategoria10 = new KryptonPanel(),
            PanelCategoria11 = new KryptonPanel(), PanelCategoria12 = new KryptonPanel(), PanelCategoria13 = new KryptonPanel(),
            PanelCategoria14 = new KryptonPanel(), PanelCategoria15 = new KryptonPanel(), PanelCategoria16 = new KryptonPanel(),
            PanelCategoria17 = new KryptonPanel(), PanelCategoria18 = new KryptonPanel(), PanelCategoria19 = new KryptonPanel(),
            PanelCategoria20 = new KryptonPanel();

        private readonly ToolStrip _Barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };

        public PGVentana()
        {
            _PanelFondo.Dock = DockStyle.Fill;
            _PanelFondo.AutoScroll = true;
            Controls.Add(_PanelFondo);
            Controls.Add(_Barra);
        }

        public List<PGCategoriaVentana> Categorias { get; } = new List<PGCategoriaVentana>();

        protected void AgregarBoton(string nombre, bool activo, Action accion)
        {
            var boton = new ToolStripButton(nombre) { Name = "Boton" + nombre, Enabled = activo };
            boton.Click += (s, e) => accion();
            _Barra.Items.Add(boton);
        }

        /// <summary>
        /// Coloca cada categoría bajo su título; la última ocupa el resto de la ventana
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            var categorias = Categorias.OrderBy(x => x.NumPanel).ToList();
            for (int i = categorias.Count - 1; i >= 0; i--)
            {
                var panel = categorias[i].Panel;
                if (i == categorias.Count - 1)
                {
                    panel.Dock = DockStyle.Fill;
                }
                else
                {
                    panel.Dock = DockStyle.Top;
                    panel.AutoSize = true;
                }
                _PanelFondo.Controls.Add(panel);
                var titulo = categorias[i].Titulo + (string.IsNullOrEmpty(categorias[i].Descripcion) ? "" : ": " + categorias[i].Descripcion);
                _PanelFondo.Controls.Add(new Label { Text = titulo, Dock = DockStyle.Top, Height = 24, Font = new Font(Font, FontStyle.Bold) });
            }
            base.OnLoad(e);
        }

        public class PGCategoriaVentana
        {
            private bool _SoloLectura;

            public string Titulo { get; set; }
            public string Descripcion { get; set; }
            public bool IncluirTituloEnDescripcion { get; set; }
            public int NumPanel { get; set; }
            public Panel Panel { get; set; }

            public bool SoloLectura
            {
                get { return _SoloLectura; }
                set
                {
                    _SoloLectura = value;
                    if (Panel != null) Panel.Enabled = !value;
                }
            }
        }
    }

    public class PGVentanaCliente : PGVentana
    {
        protected override void OnLoad(EventArgs e)
        {
            if (this is PGIFormulario f)
            {
                AgregarBoton("Nuevo", f.BotonNuevoActivo, f.OnBotonNuevo);
                AgregarBoton("Buscar", f.BotonBuscarActivo, f.OnBotonBuscar);
                AgregarBoton("Guardar", f.BotonGuardarActivo, f.OnBotonGuardar);
                AgregarBoton("Eliminar", f.BotonEliminarActivo, f.OnBotonEliminar);
                AgregarBoton("Actualizar", f.BotonActualizarActivo, f.OnBotonActualizar);
                AgregarBoton("Imprimir", f.BotonImprimirActivo, f.OnBotonImprimir);
                AgregarBoton("Deshacer", f.BotonDeshacerActivo, f.OnBotonDeshacer);
            }
            base.OnLoad(e);
        }
    }

    public class PGVentanaConfiguracion : PGVentana
    {
        private readonly Label _TextoEspecial = new Label { Dock = DockStyle.Top, Height = 36, ForeColor = Color.DarkRed, Visible = false };

        public PGVentanaConfiguracion()
        {
            Controls.Add(_TextoEspecial);
            Controls.SetChildIndex(_TextoEspecial, 1);
        }

        public string TextoEspecial
        {
            get { return _TextoEspecial.Text; }
            set
            {
                _TextoEspecial.Text = value;
                _TextoEspecial.Visible = !string.IsNullOrEmpty(value);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            if (this is PGIFormularioConfiguracion f)
            {
                f.Cargar();
                f.EscribirDatosEnControles();
                AgregarBoton("Guardar", true, () =>
                {
                    var vacio = Categorias.Where(x => !x.SoloLectura && x.Panel != null).SelectMany(x => Gestores(x.Panel))
                        .Select(x => x.CampoObligatorioVacio()).FirstOrDefault(x => x != null);
                    if (vacio != null)
                    {
                        PGMessageBox.Avisar("El campo «" + vacio.Titulo + "» es obligatorio.", Text);
                        return;
                    }
                    if (!f.ValidarControles()) return;
                    f.LeerDatosDeControles();
                    f.Guardar();
                });
                AgregarBoton("Actualizar", true, () =>
                {
                    f.Cargar();
                    f.EscribirDatosEnControles();
                    f.CargarTrasDescartarCambiosOActualizar();
                });
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Los GestorClase que hay dentro del control, a cualquier profundidad
        /// </summary>
        private static IEnumerable<GestorClase> Gestores(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(x => x is GestorClase gestor ? new[] { gestor } : Gestores(x));
        }
    }
}
