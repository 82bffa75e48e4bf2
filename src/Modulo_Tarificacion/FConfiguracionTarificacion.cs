/*
 * Edits the telephone call costing setup: the settings of module record 13000 go into the
 * _GCConfigTiempo editor, and step-price tariff versions are listed in a grid. Cargar must run
 * first, because it creates the shared data context _DC and fills _ListaPasos, which
 * EscribirDatosEnControles then shows. LeerDatosDeControles copies edited values back into the
 * module record. Grid additions and deletions are only queued on _DC until Guardar submits them
 * and gives calls that have no tariff version the operator's current one. The configuration of
 * service record 12 decides which of the two window categories the user may edit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BD;
using PAComun;
using PAComun.Clases;
using PGNucleo;

namespace Modulo_Tarificacion
{
    public class FConfiguracionTarificacion : PGVentanaConfiguracion, PGIFormularioConfiguracion
    {
        /// <summary>
        /// One data context shared by every method; created in Cargar, and inserts and deletes
        /// queued by the step panel stay pending until Guardar calls SubmitChanges.
        /// </summary>
        private BDDataContext   _DC;
        /// <summary>
        /// Module settings object that _GCConfigTiempo edits through _ObjetoConfig and
        /// LeerDatosDeControles writes back into _Modulo.
        /// </summary>
        ModuloTarificacionTelefonica    _ConfigModulo;
        PGNucleo.GestorClase.OrigenDatos_Objeto _ObjetoConfig;
        PGT_Modulo _Modulo;
        /// <summary>
        /// In-memory copy of the step tariffs shown in the grid, kept in step with additions and
        /// deletions so d_OnAceptar can check dates against it.
        /// </summary>
        List<TAR_VersionTarifaPaso> _ListaPasos;

        private System.ComponentModel.IContainer components;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private PGNucleo.GestorClase _GCConfigTiempo;
        private PGNucleo.PGControlPanelGestion _PanelPasos;
        private PGNucleo.Controles.PGDataGridEnPanel _DGVPasos;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Fecha;
        private ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn Precio;
        private PAComun.Controles.VisorTarifas _VisorTarifas;
        private PGNucleo.PGFlowLayoutPanel pgFlowLayoutPanel1;

        public FConfiguracionTarificacion()
        {
			// Whether the designer layout is built depends on the InicializarComponentes flag
			// inherited from the base window.
			if (InicializarComponentes)InitializeComponent();
		}

        void PGIFormularioConfiguracion.CargarTrasDescartarCambiosOActualizar()
		{
        }

        public bool HayDatosModificados()
        {
            // Also true when only step tariffs were added or deleted, because those changes sit in
            // the data context's change set, not in the editor.
            return _GCConfigTiempo.DatosModificados ||
                _DC.GetChangeSet().Inserts.Count > 0 ||
                _DC.GetChangeSet().Deletes.Count > 0 ||
                _DC.GetChangeSet().Updates.Count > 0;
        }

         
        public void EscribirDatosEnControles()
        {
            // If record 13000 is missing, the editor is left unfilled and _ConfigModulo stays
            // null, but the step grid is still loaded below.
            _Modulo = _DC.PGT_Modulos.FirstOrDefault(x => x.ID == 13000);
            if (_Modulo != null)
            {
                _ConfigModulo = (ModuloTarificacionTelefonica) _Modulo.LeerConfiguracion();
                if (_ConfigModulo == null)
                {
                    // A fresh instance is created by type name when nothing is stored yet, so the
                    // editor always has an object to bind.
                    _ConfigModulo = (ModuloTarificacionTelefonica) PGObjetoSerializableXML.CrearInstancia("ModuloTarificacionTelefonica");
                }

                _ObjetoConfig = new PGNucleo.GestorClase.OrigenDatos_Objeto(_ConfigModulo.GetType(), _ConfigModulo);
                _GCConfigTiempo.OrigenDatos = _ObjetoConfig;
                // Builds the field list from the object's type; repainting is suspended while that
                // list is rearranged below.
                _GCConfigTiempo.RegenerarConfiguracionDefecto();
                _GCConfigTiempo.MostrarCabecera = true;
                _GCConfigTiempo.TextoCabecera = Properties.Resources.FConfiguracionTarificacion_SeleccioneUnOperadorTelefonicoParaRealizarLaTa_Etc;
                _GCConfigTiempo.SuspenderRepintado = true;

                try
                {
                    // First throws when no field is named IDOperador; the empty catch then skips
                    // both the combo swap and the column break, leaving the default fields.
                    var campoOperador = _GCConfigTiempo.Configuracion.First(x => x.Nombre == "IDOperador");

                    if (_GCConfigTiempo.Configuracion.IndexOf(campoOperador) != -1)
                    {
                        var cc = new PGNucleo.GestorClase.CampoCombo(campoOperador);
                        // The combo shows each operator's NombreTarifaActual and stores its ID;
                        // the field goes to position 0 and a column break to position 1, so the
                        // operator stands alone in the first column.
                        cc.SetDataSource(_DC.TAR_Operadors.Select(x => new { x.ID, Nombre = x.NombreTarifaActual }).ToList(), "Nombre", "ID");
                        cc.Valor = _ConfigModulo.IDOperador;
                        _GCConfigTiempo.Configuracion.Remove(campoOperador);
                        _GCConfigTiempo.Configuracion.Insert(0, cc);
                    }

                    _GCConfigTiempo.Configuracion.Insert(1, new PGNucleo.GestorClase.CampoSaltoColumna());
                }
                catch
                {
                }
                _GCConfigTiempo.SuspenderRepintado = false;
                _GCConfigTiempo.EscribirDatosEnControles();
                    
                // In TIEMPO mode, category 0 (editor and tariff viewer) becomes read-only and
                // category 1 (step grid) editable; any other mode reverses this.
                var servicio = _DC.PGT_Servicios.FirstOrDefault(x => x.ID == 12);
                if (servicio != null)
                {
                    var config = (ServicioTarificacionTelefonica.ConfiguracionServicioTarificacion) servicio.LeerConfiguracion();
                    if (config.Tarificacion == ServicioTarificacionTelefonica.TipoTarificacion.TIEMPO)
                    {
                        Categorias[0].SoloLectura = true;
                        Categorias[1].SoloLectura = false;
                        TextoEspecial = Properties.Resources.FConfiguracionTarificacion_LaConfiguracionDeLaTarificacionPorTiempoNoSePu_Etc;
                    }
                    else
                    {
                        Categorias[0].SoloLectura = false;
                        Categorias[1].SoloLectura = true;
                        TextoEspecial = Properties.Resources.FConfiguracionTarificacion_LaConfiguracionDeLaTarificacionPorPasosNoSePue_Etc;
                    }

                    // Operator and increment are required only outside TIEMPO mode, the case in
                    // which category 0 is editable.
                    _GCConfigTiempo["IDOperador"].Obligatorio = 
                        config.Tarificacion != ServicioTarificacionTelefonica.TipoTarificacion.TIEMPO;
                    _GCConfigTiempo["Incremento"].Obligatorio = 
                        config.Tarificacion != ServicioTarificacionTelefonica.TipoTarificacion.TIEMPO;

                }
            }

            CargarListaTarificacionPasos();
        }

        public void LeerDatosDeControles()
        {
            // The editor writes control values into _ConfigModulo; the module is saved when
            // something changed or when it had no stored settings, so a newly created default gets
            // stored. A failed write only shows a warning.
            _GCConfigTiempo.LeerDatosDeControles();
            if (_GCConfigTiempo.DatosModificados || _Modulo.LeerConfiguracion() == null) 
            {
                try
                {
                    _Modulo.EscribirConfiguracion(_ConfigModulo);
                }
                catch
                {
                    PGNucleo.PGMessageBox.Avisar(Properties.Resources.FConfiguracionTarificacion_SeHaProducidoUnErrorGuardandoLaConfiguracionDe_Etc, Properties.Resources.FConfiguracionTarificacion_ModuloDeTarificacionTelefonica);
                }
            }
        }

        public bool ValidarControles()
        {
            // Performs no checks and always returns true.
            return true;
        }

        public void Guardar()
        {
            // Nothing is submitted unless the editor or the change set reports a change.
            if (HayDatosModificados())
            {
                // This first submit stores the module settings and the queued step tariff inserts
                // and deletes before calls are updated.
                _DC.SubmitChanges();

                //Comprobamos si hay llamadas telefónicas añadidas que no tengan establecida la versión de la tarifa,
                //  para ello,  el ID de la primera llamada introducida a partir de la más nueva llamada con versión no nula,
                //  porque partimos de la base de que las llamadas están introducidas en la BD en orden de ID, de menos a más
                int indice;

                try
                {
                    // Any exception, including Last finding no call with a version, sets the start
                    // to ID 1. Example: if call 57 is the last one with a version, calls from 58
                    // onward are checked.
                    var ultimaConVersion = _DC.TAR_Llamadas.OrderBy(x => x.ID).Last(x => x.IDVersionTarifa != null);
                    indice = ultimaConVersion.ID + 1;
                }
                catch
                {
                    indice = 1;
                }

                // If the configured operator is not found, no call is updated and only the first
                // submit has taken effect.
                var operador = _DC.TAR_Operadors.FirstOrDefault(x => x.ID == _ConfigModulo.IDOperador);
                if (operador != null)
                {
                    // Calls that already have a version keep it; only those with none get the
                    // current version of the configured operator.
                    var versionTarifa = operador.BuscarVersionActual();
                    foreach (var llamada in _DC.TAR_Llamadas.Where(x => x.ID >= indice))
                    {
                        if (!llamada.IDVersionTarifa.HasValue)
                        {
                            //Actualizamos la versión de la tarifa en las llamadas introducidas
                            llamada.IDVersionTarifa = versionTarifa.IDVersionTarifa;
                        }
                    }

                    _DC.SubmitChanges();
                }
            }
        }

        public void Cargar()
        {
            // Each call creates a new context, so changes still pending in a previous one are not
            // carried over.
            _DC = new BDDataContext();
            _ListaPasos = _DC.TAR_VersionTarifaPasos.ToList();  
        }

        public void Validar()
        {
        }

        private void _GCConfigTiempo_ValorCambiado(object sender, PGNucleo.GestorClase.Campo campo, EventArgs e)
        {
            // Only the operator field matters here; a null value becomes 0, which
            // MostrarTarifaOperador ignores, so the viewer keeps the previous operator.
            if (campo.Nombre == "IDOperador")
            {
                if (campo.Valor == null)
                    MostrarTarifaOperador(0);
                else
                    MostrarTarifaOperador((int) campo.Valor);
            }
        }

        /// <summary>
        /// Método que mostrará la tarifa del operador con el ID recibido
        /// </summary>
        /// <param name="idOperador"> ID del operador a mostrar la tarifa </param>
        private void MostrarTarifaOperador(int idOperador)
        {
            if (idOperador != 0)
            {
                if (_VisorTarifas.Operador != null)
                {
                    // Returns early when the same operator is already shown, avoiding a reload.
                    if (_VisorTarifas.Operador.ID == idOperador) return;
                }

                _VisorTarifas.Operador = _DC.TAR_Operadors.FirstOrDefault(x => x.ID == idOperador);
                _VisorTarifas.IncrementoPrecio = _ConfigModulo.Incremento;

                // Any failure reading service 12's configuration is swallowed; the prefix and
                // phone keep their previous values and the viewer is still refreshed.
                try
                {
                    var servicio = _DC.PGT_Servicios.FirstOrDefault(x => x.ID == 12);
                    var config = (ServicioTarificacionTelefonica.ConfiguracionServicioTarificacion)servicio.LeerConfiguracion();
                    _VisorTarifas.PrefijoCentro = config.PrefijoInternacional;
                    _VisorTarifas.TelefonoCentro = config.Tfno;
                }
                catch
                {
                }

                _VisorTarifas.EscribirDatosEnControles();
            }
        }

        private void CargarListaTarificacionPasos()
        {
            // The grid is rebuilt with the most recent application date first; rows added later
            // through the New button are appended at the end, unsorted.
            _DGVPasos.Rows.Clear();

            foreach (var versionPaso in _ListaPasos.OrderByDescending(x => x.TAR_VersionTarifa.FechaAplicacion))
            {
                InsertarFilaListaTarificacionPasos(_DGVPasos.Rows.Add(1), versionPaso);
            }
        }

        private void InsertarFilaListaTarificacionPasos(int indice, TAR_VersionTarifaPaso tar)
        {
            var fila = _DGVPasos.Rows[indice];

            // The row's Tag holds the entity so that Edit and Delete can reach it; the Fecha
            // column's "d" format shows only the date, and the price is stored as text.
            fila.Tag = tar;
            fila.Cells[Fecha.Name].Value = tar.TAR_VersionTarifa.FechaAplicacion;
            fila.Cells[Precio.Name].Value = tar.Precio.ToString();
        }

        private void _PanelPasos_BotonEliminarPulsado(object sender)
        {
            if (_DGVPasos.CurrentRow == null) return;
            if (_DGVPasos.CurrentRow.Index == -1) return;

            // Deletion is refused while only one row remains, so at least one step tariff always
            // stays in the grid.
            if (_DGVPasos.Rows.Count == 1)
            {
                PGNucleo.PGMessageBox.Avisar(Properties.Resources.FConfiguracionTarificacion_LaTarifaSeleccionadaNoSePuedeEliminarPorqueEnL_Etc);
                return;
            }

            if (PGNucleo.PGMessageBox.Preguntar(Properties.Resources.FConfiguracionTarificacion_EstaAccionEliminaraEstaTarifaDePrecioPorPasoYC_Etc))
            {
                var tarPaso = _DGVPasos.CurrentRow.Tag as TAR_VersionTarifaPaso;

                // Both the step and its parent version are queued for deletion; they leave the
                // database only when Guardar submits.
                _DC.TAR_VersionTarifaPasos.DeleteOnSubmit(tarPaso);
                _DC.TAR_VersionTarifas.DeleteOnSubmit(tarPaso.TAR_VersionTarifa);

                _DGVPasos.Rows.Remove(_DGVPasos.CurrentRow);

                //Lo eliminamos de la lista para que no se pueda intentar eliminar la misma fila dos veces
                _ListaPasos.Remove(tarPaso);
            }
        }

        private void _PanelPasos_BotonNuevoPulsado(object sender)
        {
            // The new version and its linked step get the current time as their application date;
            // on cancel they are never attached to the context or the list.
            var versionTarifa = new TAR_VersionTarifa();
            versionTarifa.TAR_VersionTarifaPaso = new TAR_VersionTarifaPaso();

            var tarPaso = versionTarifa.TAR_VersionTarifaPaso;
             
            versionTarifa.FechaAplicacion = DateTime.Now;

            if (MostarVentanaModificarPasos(tarPaso, true))
            {
                _DC.TAR_VersionTarifas.InsertOnSubmit(versionTarifa);
                _DC.TAR_VersionTarifaPasos.InsertOnSubmit(tarPaso);

                InsertarFilaListaTarificacionPasos(_DGVPasos.Rows.Add(1), tarPaso);

                _ListaPasos.Add(tarPaso);
            }
        }

        private void _PanelPasos_BotonEditarPulsado(object sender)
        {
            Editar();
        }

        void Editar()
        {
            // The row is rewritten whatever the dialog returns; the tracked entity holds the
            // edits, and Guardar picks them up as updates.
            var tarPaso = _DGVPasos.CurrentRow.Tag as TAR_VersionTarifaPaso;
            
            MostarVentanaModificarPasos(tarPaso, false);

            InsertarFilaListaTarificacionPasos(_DGVPasos.CurrentRow.Index, tarPaso);
        }

        /// <summary>
        /// Método que mostrará los campos necesarios para insertar o editar la tarifa por pasos
        /// </summary>
        /// <param name="tarP"> Tarifa por pasos </param>
        /// <param name="nuevo"> Lo usaremos para colocar el título de la ventana, si es nuevo o editando </param>
        /// <returns> True si hemos pulsado en Aceptar. False, en caso contrario </returns>
        private bool MostarVentanaModificarPasos(TAR_VersionTarifaPaso tarP, bool nuevo)
        {
            // A temporary editor with two required fields, date and price, bound to the step
            // entity; its values are taken from the parent version's date and the price, and
            // d_OnAceptar checks them and copies them back.
            var configuracion = new PGNucleo.GestorClase();

            configuracion.MostrarCabecera = true;
            configuracion.TextoCabecera = Properties.Resources.FConfiguracionTarificacion_TarifaPorPasos;

            var fecha = new PGNucleo.GestorClase.CampoFecha(Properties.Resources.FConfiguracionTarificacion_FechaDeAplicacion, "Fecha", Properties.Resources.FConfiguracionTarificacion_SeleccionaLaFechaAPartirDeLaQueSeAplicaraEstaT_Etc, false);
            fecha.Obligatorio = true;
            fecha.MostrarCheck = false;
            fecha.FormatoDateTime = PGNucleo.PGFormatoFecha.FechaHoraCorta;
            configuracion.Configuracion.Add(fecha);

            var precio = new PGNucleo.GestorClase.CampoNumero(Properties.Resources.FConfiguracionTarificacion_PrecioPorPaso, "Precio", Properties.Resources.FConfiguracionTarificacion_IntroduzcaElPrecioAlQueSeCobraraCadaPasoTarifi_Etc, false);
            precio.Obligatorio = true;
            precio.PermitirDecimales = true;
            precio.PermitirNegativos = false;
            configuracion.Configuracion.Add(precio);

            configuracion.OrigenDatos = new PGNucleo.GestorClase.OrigenDatos_Objeto(typeof(TAR_VersionTarifaPaso), tarP);

            configuracion["Fecha"].Valor = tarP.TAR_VersionTarifa.FechaAplicacion;
            configuracion["Precio"].Valor = tarP.Precio;
            
            var dialogo = new PGNucleo.PGDialogoModal();  
            string vTit;

            if (nuevo)
                vTit = Properties.Resources.FConfiguracionTarificacion_NuevaTarifaPorPasos;
            else
                vTit = Properties.Resources.FConfiguracionTarificacion_EditandoTarifaPorPasos;

            dialogo.OnAceptar += new PGNucleo.PGDialogoModal.Delegate_General(d_OnAceptar);
            // The accept handler is attached before the dialog is shown; the dialog is disposed
            // after the call returns.
            bool resultado = dialogo.Mostrar(vTit, "", configuracion);
            dialogo.Dispose();

            return resultado;
        }

        /// <summary>
        /// Método que se ejecutará cuando pulsemos en aceptar en el diálogo modal de los campos
        /// </summary>
        /// <param name="sender"> Diálogo modal </param>
        /// <returns> True. Y False, si ha habido algún error </returns>
        bool d_OnAceptar(object sender)
        {
            var gestorClase = (sender as PGNucleo.PGDialogoModal).Control as PGNucleo.GestorClase;
            var vFecha = (DateTime) gestorClase["Fecha"].Valor;
            var vTar = gestorClase.Objeto as TAR_VersionTarifaPaso;

            // Dates are compared by calendar day, leaving out the entity being edited, so two
            // tariffs on the same day at different times are rejected as duplicates.
            var otraConLaMismaFecha = _ListaPasos.FirstOrDefault(x => x != vTar && x.TAR_VersionTarifa.FechaAplicacion.Date == vFecha.Date);

            if (otraConLaMismaFecha != null)
            {
                PGNucleo.PGMessageBox.Avisar(Properties.Resources.FConfiguracionTarificacion_YaExisteUnaTarifaConEsaFechaDeAplicacionIntrod_Etc);
                return false;
            }

            // The price text is parsed as decimal to reject zero and then stored as float; the
            // date and price are only written to the entity after both checks pass.
            if(decimal.Parse((string) gestorClase["Precio"].Valor) == 0)
            {
                PGNucleo.PGMessageBox.Avisar(Properties.Resources.FConfiguracionTarificacion_ElPrecioPorPasoDeUnaTarifaNoPuedeSerDe00);
                return false;
            }

            vTar.TAR_VersionTarifa.FechaAplicacion = vFecha;
            vTar.Precio = float.Parse((string) gestorClase["Precio"].Valor);
            return true;
        }

        private void _VisorTarifas_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's component container before the base window's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Category 1 holds the flow panel with the editor and the tariff viewer, and category 2
        /// holds the step panel; adding them in this order gives Categorias indices 0 and 1. The
        /// Edit and Delete buttons start disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FConfiguracionTarificacion));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana1 = new PGNucleo.PGVentana.PGCategoriaVentana();
            PGNucleo.PGVentana.PGCategoriaVentana pgCategoriaVentana2 = new PGNucleo.PGVentana.PGCategoriaVentana();
            this.kryptonPanel1 = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this._GCConfigTiempo = new PGNucleo.GestorClase();
            this._PanelPasos = new PGNucleo.PGControlPanelGestion();
            this._DGVPasos = new PGNucleo.Controles.PGDataGridEnPanel();
            this.Fecha = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this.Precio = new ComponentFactory.Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
            this._VisorTarifas = new PAComun.Controles.VisorTarifas();
            this.pgFlowLayoutPanel1 = new PGNucleo.PGFlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).BeginInit();
            this.PanelCategoria1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).BeginInit();
            this.PanelCategoria2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCConfigTiempo)).BeginInit();
            this._PanelPasos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._DGVPasos)).BeginInit();
            this.pgFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelCategoria1
            // 
            this.PanelCategoria1.Controls.Add(this.pgFlowLayoutPanel1);
            // 
            // PanelCategoria2
            // 
            this.PanelCategoria2.Controls.Add(this._PanelPasos);
            // 
            // kryptonPanel1
            // 
            resources.ApplyResources(this.kryptonPanel1, "kryptonPanel1");
            this.kryptonPanel1.Name = "kryptonPanel1";
            this.kryptonPanel1.StateCommon.Color1 = System.Drawing.Color.White;
            // 
            // _GCConfigTiempo
            // 
            this._GCConfigTiempo.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this._GCConfigTiempo.BackColor = System.Drawing.Color.Transparent;
            this._GCConfigTiempo.ImagenCabecera = null;
            resources.ApplyResources(this._GCConfigTiempo, "_GCConfigTiempo");
            this._GCConfigTiempo.MostrarCabecera = false;
            this._GCConfigTiempo.MostrarColumnaChecks = false;
            this._GCConfigTiempo.Name = "_GCConfigTiempo";
            this._GCConfigTiempo.OrigenDatos = null;
            this._GCConfigTiempo.SeparacionCabecera = 13;
            this._GCConfigTiempo.SeparacionVertical = 3;
            this._GCConfigTiempo.SoloLectura = false;
            this._GCConfigTiempo.ValorCambiado += new PGNucleo.GestorClase.Delegate_ValorCambiado(this._GCConfigTiempo_ValorCambiado);
            // 
            // _PanelPasos
            // 
            this._PanelPasos.BackColor = System.Drawing.Color.Transparent;
            this._PanelPasos.BotonBajarEnabled = false;
            resources.ApplyResources(this._PanelPasos, "_PanelPasos");
            this._PanelPasos.BotonBajarVisible = false;
            this._PanelPasos.BotonEditarEnabled = false;
            this._PanelPasos.BotonEditarVisible = true;
            this._PanelPasos.BotonEliminarEnabled = false;
            this._PanelPasos.BotonEliminarVisible = true;
            this._PanelPasos.BotonExtra1Enabled = true;
            this._PanelPasos.BotonExtra1Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPasos.BotonExtra1Imagen")));
            this._PanelPasos.BotonExtra1Visible = false;
            this._PanelPasos.BotonExtra2Enabled = true;
            this._PanelPasos.BotonExtra2Imagen = ((System.Drawing.Image)(resources.GetObject("_PanelPasos.BotonExtra2Imagen")));
            this._PanelPasos.BotonExtra2Visible = false;
            this._PanelPasos.BotonNuevoEnabled = true;
            this._PanelPasos.BotonNuevoVisible = true;
            this._PanelPasos.BotonSubirEnabled = false;
            this._PanelPasos.BotonSubirVisible = false;
            this._PanelPasos.Controls.Add(this._DGVPasos);
            this._PanelPasos.ForeColor = System.Drawing.Color.Crimson;
            this._PanelPasos.Imagen = null;
            this._PanelPasos.Name = "_PanelPasos";
            this._PanelPasos.SoloLectura = false;
            this._PanelPasos.BotonNuevoPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPasos_BotonNuevoPulsado);
            this._PanelPasos.BotonEliminarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPasos_BotonEliminarPulsado);
            this._PanelPasos.BotonEditarPulsado += new PGNucleo.PGControlPanelGestion.Delegate_BotonPulsado(this._PanelPasos_BotonEditarPulsado);
            // 
            // _DGVPasos
            // 
            this._DGVPasos.AllowUserToAddRows = false;
            this._DGVPasos.AllowUserToDeleteRows = false;
            this._DGVPasos.AllowUserToResizeRows = false;
            this._DGVPasos.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this._DGVPasos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Fecha,
            this.Precio});
            resources.ApplyResources(this._DGVPasos, "_DGVPasos");
            this._DGVPasos.GridStyles.Style = ComponentFactory.Krypton.Toolkit.DataGridViewStyle.Custom1;
            this._DGVPasos.GridStyles.StyleBackground = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundCustom1;
            this._DGVPasos.GridStyles.StyleColumn = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPasos.GridStyles.StyleDataCells = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPasos.GridStyles.StyleRow = ComponentFactory.Krypton.Toolkit.GridStyle.Custom1;
            this._DGVPasos.MultiSelect = false;
            this._DGVPasos.Name = "_DGVPasos";
            this._DGVPasos.ReadOnly = true;
            this._DGVPasos.RowHeadersVisible = false;
            this._DGVPasos.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this._DGVPasos.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this._DGVPasos.SuspenderRepintado = false;
            // 
            // Fecha
            // 
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.Fecha.DefaultCellStyle = dataGridViewCellStyle1;
            resources.ApplyResources(this.Fecha, "Fecha");
            this.Fecha.Name = "Fecha";
            this.Fecha.ReadOnly = true;
            // 
            // Precio
            // 
            resources.ApplyResources(this.Precio, "Precio");
            this.Precio.Name = "Precio";
            this.Precio.ReadOnly = true;
            // 
            // _VisorTarifas
            // 
            this._VisorTarifas.IncrementoPrecio = new decimal(new int[] {
            0,
            0,
            0,
            0});
            resources.ApplyResources(this._VisorTarifas, "_VisorTarifas");
            this._VisorTarifas.Name = "_VisorTarifas";
            this._VisorTarifas.Operador = null;
            this._VisorTarifas.OperadorTelefonico = null;
            this._VisorTarifas.PrefijoCentro = null;
            this._VisorTarifas.TelefonoCentro = null;
            this._VisorTarifas.Load += new System.EventHandler(this._VisorTarifas_Load);
            // 
            // pgFlowLayoutPanel1
            // 
            this.pgFlowLayoutPanel1.Controls.Add(this._GCConfigTiempo);
            this.pgFlowLayoutPanel1.Controls.Add(this._VisorTarifas);
            resources.ApplyResources(this.pgFlowLayoutPanel1, "pgFlowLayoutPanel1");
            this.pgFlowLayoutPanel1.Name = "pgFlowLayoutPanel1";
            // 
            // FConfiguracionTarificacion
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(pgCategoriaVentana1, "pgCategoriaVentana1");
            pgCategoriaVentana1.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana1.NumPanel = 0;
            pgCategoriaVentana1.Panel = this.PanelCategoria1;
            pgCategoriaVentana1.SoloLectura = false;
            resources.ApplyResources(pgCategoriaVentana2, "pgCategoriaVentana2");
            pgCategoriaVentana2.IncluirTituloEnDescripcion = true;
            pgCategoriaVentana2.NumPanel = 1;
            pgCategoriaVentana2.Panel = this.PanelCategoria2;
            pgCategoriaVentana2.SoloLectura = false;
            this.Categorias.Add(pgCategoriaVentana1);
            this.Categorias.Add(pgCategoriaVentana2);
            this.Controls.Add(this.kryptonPanel1);
            this.Name = "FConfiguracionTarificacion";
            this.Controls.SetChildIndex(this.kryptonPanel1, 0);
            this.Controls.SetChildIndex(this._PanelFondo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria1)).EndInit();
            this.PanelCategoria1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria2)).EndInit();
            this.PanelCategoria2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelCategoria20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._PanelFondo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._GCConfigTiempo)).EndInit();
            this._PanelPasos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._DGVPasos)).EndInit();
            this.pgFlowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
