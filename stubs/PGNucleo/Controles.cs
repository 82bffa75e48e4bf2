// Sustituto de PGNucleo (el marco de la aplicación anfitriona, no disponible aquí): los controles, diálogos
// y utilidades del marco que usa el módulo.
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PGNucleo
{
    public enum PGFormatoFecha { DiaMesAnyo, FechaHoraCorta }

    public class PGFlowLayoutPanel : FlowLayoutPanel
    {
    }

    /// <summary>
    /// Clase base de las configuraciones que se guardan como XML
    /// </summary>
    public abstract class PGObjetoSerializableXML
    {
        public static PGObjetoSerializableXML CrearInstancia(string nombre)
        {
            return (PGObjetoSerializableXML)Activator.CreateInstance(BuscarTipo(nombre));
        }

        public static Type BuscarTipo(string nombre)
        {
            foreach (var ensamblado in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] tipos;
                try
                {
                    tipos = ensamblado.GetTypes();
                }
                catch (ReflectionTypeLoadException ex)
                {
                    tipos = ex.Types.Where(x => x != null).ToArray();
                }
                var tipo = tipos.FirstOrDefault(x => x.Name == nombre && typeof(PGObjetoSerializableXML).IsAssignableFrom(x));
                if (tipo != null) return tipo;
            }
            throw new ArgumentException("No hay ninguna configuración llamada " + nombre);
        }
    }

    public static class PGMessageBox
    {
        public static void Avisar(string mensaje, string titulo = "")
        {
            MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static bool Preguntar(string mensaje, string titulo = "")
        {
            return MessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }

    /// <summary>
    /// Diálogo modal con Aceptar y Cancelar que aloja un control
    /// </summary>
    public class PGDialogoModal : Form
    {
        public delegate bool Delegate_General(object sender);

        public event Delegate_General OnAceptar;

        public Control Control { get; private set; }

        public bool Mostrar(string titulo, string texto, Control control)
        {
            Control = control;
            Text = titulo;
            ClientSize = new Size(360, 200);
            StartPosition = FormStartPosition.CenterParent;

            var aceptar = new Button { Name = "BotonAceptar", Text = "Aceptar" };
            var cancelar = new Button { Name = "BotonCancelar", Text = "Cancelar", DialogResult = DialogResult.Cancel };
            aceptar.Click += (s, e) =>
            {
                if (Aceptar()) DialogResult = DialogResult.OK;
            };
            var botones = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            botones.Controls.Add(cancelar);
            botones.Controls.Add(aceptar);

            control.Dock = DockStyle.Fill;
            Controls.Add(control);
            if (!string.IsNullOrEmpty(texto)) Controls.Add(new Label { Text = texto, Dock = DockStyle.Top });
            Controls.Add(botones);
            CancelButton = cancelar;

            return ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Rechaza un campo obligatorio vacío y luego pregunta a cada manejador de OnAceptar
        /// </summary>
        private bool Aceptar()
        {
            if (Control is GestorClase gestor)
            {
                var vacio = gestor.CampoObligatorioVacio();
                if (vacio != null)
                {
                    PGMessageBox.Avisar("El campo «" + vacio.Titulo + "» es obligatorio.", Text);
                    return false;
                }
            }
            return OnAceptar == null || OnAceptar.GetInvocationList().Cast<Delegate_General>().All(x => x(this));
        }
    }

    /// <summary>
    /// Barra de botones de gestión sobre el control que contiene
    /// </summary>
    public class PGControlPanelGestion : UserControl
    {
        private readonly ToolStrip _Barra = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly ToolStripButton _Nuevo, _Editar, _Eliminar, _Subir, _Bajar, _Extra1, _Extra2;

        public delegate void Delegate_BotonPulsado(object sender);

        public event Delegate_BotonPulsado BotonNuevoPulsado;
        public event Delegate_BotonPulsado BotonEditarPulsado;
        public event Delegate_BotonPulsado BotonEliminarPulsado;

        public PGControlPanelGestion()
        {
            _Nuevo = Boton("Nuevo", () => BotonNuevoPulsado?.Invoke(this));
            _Editar = Boton("Editar", () => BotonEditarPulsado?.Invoke(this));
            _Eliminar = Boton("Eliminar", () => BotonEliminarPulsado?.Invoke(this));
            _Subir = Boton("Subir", null);
            _Bajar = Boton("Bajar", null);
            _Extra1 = Boton("Extra1", null);
            _Extra2 = Boton("Extra2", null);
            Controls.Add(_Barra);
        }

        public bool BotonNuevoEnabled { get { return _Nuevo.Enabled; } set { _Nuevo.Enabled = value; } }
        public bool BotonNuevoVisible { get { return _Nuevo.Available; } set { _Nuevo.Available = value; } }
        public bool BotonEditarEnabled { get { return _Editar.Enabled; } set { _Editar.Enabled = value; } }
        public bool BotonEditarVisible { get { return _Editar.Available; } set { _Editar.Available = value; } }
        public bool BotonEliminarEnabled { get { return _Eliminar.Enabled; } set { _Eliminar.Enabled = value; } }
        public bool BotonEliminarVisible { get { return _Eliminar.Available; } set { _Eliminar.Available = value; } }
        public bool BotonSubirEnabled { get { return _Subir.Enabled; } set { _Subir.Enabled = value; } }
        public bool BotonSubirVisible { get { return _Subir.Available; } set { _Subir.Available = value; } }
        public bool BotonBajarEnabled { get { return _Bajar.Enabled; } set { _Bajar.Enabled = value; } }
        public bool BotonBajarVisible { get { return _Bajar.Available; } set { _Bajar.Available = value; } }
        public bool BotonExtra1Enabled { get { return _Extra1.Enabled; } set { _Extra1.Enabled = value; } }
        public bool BotonExtra1Visible { get { return _Extra1.Available; } set { _Extra1.Available = value; } }
        public Image BotonExtra1Imagen { get { return _Extra1.Image; } set { _Extra1.Image = value; } }
        public bool BotonExtra2Enabled { get { return _Extra2.Enabled; } set { _Extra2.Enabled = value; } }
        public bool BotonExtra2Visible { get { return _Extra2.Available; } set { _Extra2.Available = value; } }
        public Image BotonExtra2Imagen { get { return _Extra2.Image; } set { _Extra2.Image = value; } }
        public Image Imagen { get; set; }

        public bool SoloLectura
        {
            get { return !_Barra.Enabled; }
            set { _Barra.Enabled = !value; }
        }

        /// <summary>
        /// La barra queda encima del control añadido; Editar y Eliminar siguen a la fila actual de la rejilla
        /// </summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == _Barra) return;

            _Barra.SendToBack();
            if (e.Control is DataGridView rejilla)
            {
                rejilla.CurrentCellChanged += (s, a) => BotonEditarEnabled = BotonEliminarEnabled = rejilla.CurrentRow != null;
            }
        }

        private ToolStripButton Boton(string nombre, Action accion)
        {
            var boton = new ToolStripButton(nombre) { Name = "Boton" + nombre };
            if (accion != null) boton.Click += (s, e) => accion();
            _Barra.Items.Add(boton);
            return boton;
        }
    }
}

namespace PGNucleo.Controles
{
    public class PGDataGridEnPanel : DataGridView
    {
        public ComponentFactory.Krypton.Toolkit.DataGridViewStyles GridStyles { get; } = new ComponentFactory.Krypton.Toolkit.DataGridViewStyles();
        public bool SuspenderRepintado { get; set; }
    }
}
