/*
 * Shows one tab per telephone operator read from the database, each holding a rate viewer given
 * the operator plus a centre phone number, international prefix and price increment taken from
 * stored configuration. Cargar rebuilds every tab from a fresh data context, both when the form
 * loads and when the refresh button is pressed. The interface properties enable only the refresh
 * button, and the other button handlers do nothing.
 */
#region DECLARACIONES
using System;
using System.Linq;
#endregion

namespace Modulo_Tarificacion
{
    public partial class FTarifas : PGNucleo.PGVentanaCliente, PGNucleo.PGIFormulario
    {
        /// <summary>
        /// Replaced on each Cargar, so the operator entities handed to the viewers come from the
        /// context of the latest load.
        /// </summary>
        private BD.BDDataContext _DC;
        /// <summary>
        /// These three values persist between loads, so if a later load finds no configuration the
        /// values from the previous load remain.
        /// </summary>
        private string _Tfno;
        private string _Prefijo;
        private decimal _Incremento;

        public FTarifas()
        {
            // When the framework flag is false the designer controls are never created and
            // _KNTarifas stays null.
            if (!PGNucleo.PGVentana.InicializarComponentes) { return; }
            this.InitializeComponent();
        }

        #region FUNCIONES FORMULARIO IFORMULARIO


        bool PGNucleo.PGIFormulario.PermitirMultiplesInstancias
        {
            get { return false; }
        }
        bool PGNucleo.PGIFormulario.BotonNuevoActivo
        {
            get { return false; }

        }
        bool PGNucleo.PGIFormulario.BotonBuscarActivo
        {
            get { return false; }

        }
        bool PGNucleo.PGIFormulario.BotonGuardarActivo
        {
            get { return false; }

        }
        bool PGNucleo.PGIFormulario.BotonEliminarActivo
        {
            get { return false; }

        }
        bool PGNucleo.PGIFormulario.BotonActualizarActivo
        {
            get { return true; }

        }
        bool PGNucleo.PGIFormulario.BotonImprimirActivo
        {
            get { return false; }

        }
        bool PGNucleo.PGIFormulario.BotonDeshacerActivo
        {
            get { return false; }
        }

        void PGNucleo.PGIFormulario.OnBotonNuevo()
        {
        }
        void PGNucleo.PGIFormulario.OnBotonBuscar()
        {
        }
        void PGNucleo.PGIFormulario.OnBotonGuardar()
        {

        }
        void PGNucleo.PGIFormulario.OnBotonEliminar()
        {

        }
        void PGNucleo.PGIFormulario.OnBotonActualizar()
        {
            this.Cargar();
        }
        void PGNucleo.PGIFormulario.OnBotonImprimir()
        {
        }
        void PGNucleo.PGIFormulario.OnBotonDeshacer()
        {

        }
        #endregion

        private void FTarifas_Load(object sender, EventArgs e)
        {
            this.Cargar();
        }

        private void Cargar()
        {

            this._KNTarifas.Pages.Clear();
            this._DC = new BD.BDDataContext();

            PAComun.Clases.ServicioTarificacionTelefonica.ConfiguracionServicioTarificacion conf = null;
            try
            {
                // Any exception while reading or casting the service configuration is swallowed,
                // leaving conf null so the phone number and prefix keep their earlier values.
                conf = (PAComun.Clases.ServicioTarificacionTelefonica.ConfiguracionServicioTarificacion)PAComun.ExtensionBD.LeerConfiguracion(this._DC.PGT_Servicios.FirstOrDefault(x => x.ID == 12));
            }
            catch { }

            if (conf != null)
            {
                this._Tfno = conf.Tfno;
                this._Prefijo = conf.PrefijoInternacional;
            }

            // Unlike the service read this one is not guarded, so a failure here leaves Cargar
            // after the tabs were already cleared, with no tab added.
            PAComun.Clases.ModuloTarificacionTelefonica mod = (PAComun.Clases.ModuloTarificacionTelefonica)PAComun.ExtensionBD.LeerConfiguracion(this._DC.PGT_Modulos.FirstOrDefault(x => x.ID == 13000));
            if (mod != null)
            {
                this._Incremento = mod.Incremento;
            }


            this._KNTarifas.Pages.Clear();
            // One tab per operator row, in query order; with no operators the navigator is left
            // empty.
            foreach (var c in this._DC.TAR_Operadors)
            {
                this.InsertarPaginaOperador(c, this._Incremento, this._Tfno, this._Prefijo);
            }
        }

        private void InsertarPaginaOperador(BD.TAR_Operador operador, decimal incr, string tfno, string prefijo)
        {
            var kp = new ComponentFactory.Krypton.Navigator.KryptonPage();
            // The tab title is the operator's current rate name and its tooltip shows the operator
            // name.
            kp.Name = operador.NombreTarifaActual;
            kp.Text = operador.NombreTarifaActual;
            kp.ToolTipStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldPanel;
            kp.ToolTipBody = operador.Nombre;

            var v = new PAComun.Controles.VisorTarifas();
            v.Operador = operador;
            v.TelefonoCentro = tfno;
            v.PrefijoCentro = prefijo;
            v.IncrementoPrecio = incr;
            // Called only after the operator and the three centre values are assigned, so the
            // viewer fills its controls from complete data.
            v.EscribirDatosEnControles();
            kp.Controls.Add(v);

            this._KNTarifas.Pages.Add(kp);

        }

    }
}
