// Sustituto de PGNucleo (el marco de la aplicación anfitriona, no disponible aquí): la configuración de los
// buscadores de informes y un visor sencillo. Las consultas de los informes son T-SQL y se ejecutan en
// SQL Server, que no hay en estas máquinas: el visor muestra el informe y sus filtros, pero no filas.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo.Clases.Areas.PGConfigInforme
{
    public class PGConfigInforme
    {
        public enum TipoRangoEspecial { ActualHoyEsteMesAnyoHoraActual }
    }
}

namespace PGNucleo.Clases.Areas.PGBuscador
{
    public class PGConfigBuscador
    {
        public string Titulo { get; set; }
        public string Descripcion { get; set; }
        public List<PGCampoResultado> CamposResultado { get; } = new List<PGCampoResultado>();
        public List<PGCampoBusqueda> CamposBusqueda { get; } = new List<PGCampoBusqueda>();
        public string CampoID { get; set; }
        public string CampoOrden { get; set; }
        public AccesoInfoPersonalizada InformacionPersonalizada { get; set; }

        public class AccesoInfoPersonalizada
        {
            public enum EntidadInfoPersonalizada { personas }

            public string CampoID { get; set; }
            public EntidadInfoPersonalizada Entidad { get; set; }
        }
    }

    public class PGConfigBuscadorSQL : PGConfigBuscador
    {
        public string VistaSQL { get; set; }
        public bool OpcionBD_ConcactNullYieldsNull { get; set; }
        public bool PermitirModificarVistaSQL { get; set; } = true;
    }

    public class PGCampoResultado
    {
        public enum FormatoResultado { defecto, Duracion, mostrarDecimales }

        public enum AccionFooter { ninguna, contar }

        public PGCampoResultado(string campo, string titulo, bool visible = true, FormatoResultado formato = FormatoResultado.defecto, AccionFooter accion = AccionFooter.ninguna)
        {
            Campo = campo;
            Titulo = titulo;
            Visible = visible;
            Formato = formato;
            Accion = accion;
        }

        public string Campo { get; }
        public string Titulo { get; }
        public bool Visible { get; }
        public FormatoResultado Formato { get; }
        public AccionFooter Accion { get; }
    }

    public abstract class PGCampoBusqueda
    {
        public enum TipoOperadorCampoBusqueda { igual }

        protected PGCampoBusqueda(string campo, string titulo, object valor, TipoOperadorCampoBusqueda operador)
        {
            Campo = campo;
            Titulo = titulo;
            Valor = valor;
            Operador = operador;
        }

        public string Campo { get; }
        public string Titulo { get; }
        public object Valor { get; set; }
        public TipoOperadorCampoBusqueda Operador { get; }
        public string TextoAyuda { get; set; }
        public bool Configurable { get; set; }
        public bool Obligatorio { get; set; }

        public static PGCampoBusqueda InsertarDescripcion(PGCampoBusqueda campo, string descripcion)
        {
            campo.TextoAyuda = descripcion;
            return campo;
        }
    }

    public class PGCampoBusqueda_Cadena : PGCampoBusqueda
    {
        public PGCampoBusqueda_Cadena(string campo, string titulo) : base(campo, titulo, null, TipoOperadorCampoBusqueda.igual)
        {
        }
    }

    public class PGCampoBusqueda_RangoFecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_RangoFecha(string campo, string titulo, PGConfigInforme.PGConfigInforme.TipoRangoEspecial? rango = null)
            : base(campo, titulo, rango, TipoOperadorCampoBusqueda.igual)
        {
        }
    }

    public class PGCampoBusqueda_Fecha : PGCampoBusqueda
    {
        public PGCampoBusqueda_Fecha(string campo, string titulo, object valor, TipoOperadorCampoBusqueda operador, PGFormatoFecha formato)
            : base(campo, titulo, valor, operador)
        {
            Formato = formato;
        }

        public PGFormatoFecha Formato { get; set; }
    }

    public class PGCampoBusqueda_ComboBox : PGCampoBusqueda
    {
        public PGCampoBusqueda_ComboBox(string campo, string titulo, object valor, TipoOperadorCampoBusqueda operador, Type tipo, string miembroValor, string miembroTexto)
            : base(campo, titulo, valor, operador)
        {
            Origen = tipo;
            MiembroValor = miembroValor;
            MiembroTexto = miembroTexto;
        }

        public PGCampoBusqueda_ComboBox(string campo, string titulo, object valor, TipoOperadorCampoBusqueda operador, string consultaSQL, string miembroValor, string miembroTexto)
            : base(campo, titulo, valor, operador)
        {
            Origen = consultaSQL;
            MiembroValor = miembroValor;
            MiembroTexto = miembroTexto;
        }

        /// <summary>
        /// La entidad o la consulta SQL de la que salen los elementos
        /// </summary>
        public object Origen { get; }
        public string MiembroValor { get; }
        public string MiembroTexto { get; }
    }
}

namespace PGNucleo.GenUI
{
    public class PGVisorInformes : Form
    {
        private readonly Label _Titulo = new Label { Dock = DockStyle.Top, Height = 28 };
        private readonly Label _Descripcion = new Label { Dock = DockStyle.Top, Height = 40 };
        private readonly FlowLayoutPanel _Buscador = new FlowLayoutPanel { Name = "Buscador", Dock = DockStyle.Top, AutoSize = true };
        private readonly DataGridView _Resultados = new DataGridView { Name = "Resultados", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly StatusStrip _Estado = new StatusStrip();
        private readonly ToolTip _Ayuda = new ToolTip();

        public PGVisorInformes()
        {
            ClientSize = new Size(900, 500);
            _Titulo.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
            Controls.AddRange(new Control[] { _Resultados, _Buscador, _Descripcion, _Titulo, _Estado });
        }

        public bool MostrarBuscador { get; set; }
        public bool PermitirCambiarDeInforme { get; set; }

        public string Titulo
        {
            get { return _Titulo.Text; }
            set { Text = _Titulo.Text = value; }
        }

        public string Descripcion
        {
            get { return _Descripcion.Text; }
            set { _Descripcion.Text = value; }
        }

        /// <summary>
        /// Muestra los campos de búsqueda (si se muestra el buscador) y las columnas visibles del resultado
        /// </summary>
        public void CargarInforme(PGConfigBuscador buscador)
        {
            _Buscador.Controls.Clear();
            _Buscador.Visible = MostrarBuscador;
            if (MostrarBuscador)
            {
                foreach (var campo in buscador.CamposBusqueda)
                {
                    var etiqueta = new Label { Text = campo.Titulo + (campo.Obligatorio ? " *" : "") + ": " + campo.Valor, AutoSize = true, Margin = new Padding(3, 3, 18, 3) };
                    _Ayuda.SetToolTip(etiqueta, campo.TextoAyuda);
                    _Buscador.Controls.Add(etiqueta);
                }
            }
            _Resultados.Columns.Clear();
            foreach (var campo in buscador.CamposResultado.Where(x => x.Visible))
            {
                _Resultados.Columns.Add(campo.Campo, campo.Titulo);
            }
        }

        public void EjecutarBusqueda()
        {
            _Resultados.Rows.Clear();
            _Estado.Items.Clear();
            _Estado.Items.Add("La consulta del informe se ejecuta en SQL Server, que no está en esta máquina: no hay filas.");
        }
    }
}
