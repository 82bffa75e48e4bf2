/*
 * Two report actions for one customer's calls: one for calls made and one for calls received. Each
 * action loads the customer from the entity id it is given, gets a search from Buscadores for that
 * id and sets up a modal report viewer. It then loads the search into the viewer, runs the search
 * and shows the viewer. The made-calls action also removes some result columns and filters before
 * loading. The customer object and the viewer are disposed once the dialog closes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PGNucleo;
using PGNucleo.GenUI;
using PGNucleo.Clases.Areas.PGConfigInforme;
using PGNucleo.Clases.Areas.PGBuscador;
using Modulo_GestionClientes;

namespace Modulo_Tarificacion
{
    /// <summary>
    /// Has no members of its own and only nests the action types.
    /// </summary>
    public class Acciones_Apartado
    {
        /// <summary>
        /// Llamadas realizadas desde la habitación
        /// </summary>
        public class Accion_LllamadasRealizadas : PGNucleo.PGAccionApartado
        {
            /// <summary>
            /// Both actions here return the same IDApartado and Grupo. Posicion (1 here, 2 for
            /// received calls) gives their order.
            /// </summary>
            public override int IDApartado
            {
                get
                {
                    return 3001;
                }
            }
            public override string Grupo
            {
                get
                {
                    return Properties.Resources.Acciones_Apartado_Llamadas;
                }
            }
            public override string Nombre
            {
                get
                {
                    return Properties.Resources.Acciones_Apartado_LlamadasRealizadas;
                }
            }
            public override string Descripcion
            {
                get
                {
                    return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasLlamadasRecibidasPorElCl_Etc;
                }
            }
            public override Image Imagen
            {
                // The icon is the outgoing-call image combined with the Finalizacion overlay, at
                // the default image size.
                get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.LlamadaSaliente, PGTipoIcono.Finalizacion, TamañoImagenPorDefecto); }
            }
            public override int Posicion
            {
                get
                {
                    return 1;
                }
            }
            /// <summary>
            /// EjecutarAccion reads idEntidad.Value, which throws InvalidOperationException when
            /// the id is null, so this must stay true.
            /// </summary>
            public override bool RequiereIDEntidad
            {
                get { return true; }
            }
            public override void EjecutarAccion(int? idEntidad, PGNucleo.PGVentanaCliente ventana)
            {
                // The customer is loaded only to put the person's full name in the viewer title.
                using (Entidad_Cliente objCliente = new Entidad_Cliente())
                {
                    //Cargamos el cliente
                    objCliente.Cargar(idEntidad.Value);
                    using (PGVisorInformes visor = new PGVisorInformes())
                    {
                    // The search is built already tied to this customer's id.
                    var buscador = Buscadores.BuscadorLlamadasRealizadas(idEntidad);
                        //Eliminamos los campos del informe que no queremos meter
                        buscador.CamposResultado.Remove(buscador.CamposResultado.FirstOrDefault(x => x.Campo == "TipoTarificacion"));
                        // Each removal matches on the exact Campo string and removes only the
                        // first field with that name.
                        buscador.CamposResultado.Remove(buscador.CamposResultado.FirstOrDefault(x => x.Campo == "IncrementoPrecio"));
                        buscador.CamposResultado.Remove(buscador.CamposResultado.FirstOrDefault(x => x.Campo == "Pasos"));
                        buscador.CamposResultado.Remove(buscador.CamposResultado.FirstOrDefault(x => x.Campo == "CosteIncrementado"));
                        buscador.CamposResultado.Remove(buscador.CamposResultado.FirstOrDefault(x => x.Campo == "TextoError"));

                        //Se elimina los campos por los que se puede filtrar que no interesan
                        buscador.CamposBusqueda.Remove(buscador.CamposBusqueda.FirstOrDefault(x =>  x.Campo == "Cliente"));
                        buscador.CamposBusqueda.Remove(buscador.CamposBusqueda.FirstOrDefault(x => x.Campo == "IDTipoTarificacion"));
                        //Configuramos el visor y lo mostramos
                        visor.MostrarBuscador = true;
                        // The search panel is shown, but the user cannot switch the viewer to a
                        // different report.
                        visor.PermitirCambiarDeInforme = false;
                        visor.Titulo = Properties.Resources.Acciones_Apartado_ListaDeLlamadasRealizadasPor + " " + objCliente.ClienteActual.PAC_Persona.NombreCompleto;
                        // The description comes from the search itself, while the received-calls
                        // action builds its own description.
                        visor.Descripcion =buscador.Descripcion;

                        // The order matters. The search is loaded, then run, and only then is the
                        // modal dialog opened, so results are already there. ShowDialog blocks
                        // until the user closes the viewer, and then both using blocks dispose.
                        visor.CargarInforme(buscador);
                        visor.EjecutarBusqueda();
                        visor.ShowDialog();
                    }
                }
            }

            public override bool ModificaDatos
            {
                get { return false; }
            }
            /// <summary>
            /// Lists module 3000. Only this action overrides ModulosRequeridos; the received-calls
            /// action does not.
            /// </summary>
            public override List<int> ModulosRequeridos
            {
                get
                {
                    return new List<int>() { 3000 };
                }
            }
        }
        /// <summary>
        ///  Llamadas recibidas
        /// </summary>
        public class Accion_LlamadasRecibidas : PGNucleo.PGAccionApartado
        {
            public override int IDApartado
            {
                get
                {
                    return 3001;
                }
            }
            public override string Grupo
            {
                get
                {
                    return Properties.Resources.Acciones_Apartado_Llamadas;
                }
            }
            public override string Nombre
            {
                get
                {
                    return Properties.Resources.Acciones_Apartado_LlamadasRecibidas;
                }
            }
            public override string Descripcion
            {
                get
                {
                    return Properties.Resources.Acciones_Apartado_MuestraUnInformeConLasLlamadasRecibidasPorElCl_Etc;
                }
            }
            public override Image Imagen
            {
                // Same as the made-calls icon, but built from the incoming-call image.
                get { return ContenedorCliente.CrearIconoCompuesto(PAComun.Properties.Resources.LlamadaEntrante, PGTipoIcono.Finalizacion, TamañoImagenPorDefecto); }
            }
            public override int Posicion
            {
                get
                {
                    return 2;
                }
            }
            public override bool RequiereIDEntidad
            {
                get { return true; }
            }
            public override void EjecutarAccion(int? idEntidad, PGNucleo.PGVentanaCliente ventana)
            {
                using (Entidad_Cliente objCliente = new Entidad_Cliente())
                {
                    //Cargamos el cliente
                    objCliente.Cargar(idEntidad.Value);
                    using (PGVisorInformes visor = new PGVisorInformes())
                    {
                        // Unlike the made-calls action, every result column and filter from this
                        // search is kept.
                        var buscador = Buscadores.BuscadorLlamadasRecibidas(idEntidad);
                        //Configuramos el visor y lo mostramos
                        visor.MostrarBuscador = true;
                        visor.PermitirCambiarDeInforme = false;
                        visor.Titulo = Properties.Resources.Acciones_Apartado_ListaDeLlamadasRecibidasPor + " " + objCliente.ClienteActual.PAC_Persona.NombreCompleto;
                        // The customer's name sits between two resource texts. A space is added
                        // before the name but not after it, so any separator must come from the
                        // second resource.
                        visor.Descripcion = Properties.Resources.Acciones_Apartado_MuestraUnListadoConLasLlamadasQueHaRecibidoElC_Etc + " " + objCliente.ClienteActual.PAC_Persona.NombreCompleto+
                            Properties.Resources.Acciones_Apartado_YLasLlamadasRecibidasEnLaHabitacionPeroQueNoSe_Etc;
                        visor.CargarInforme(buscador);
                        visor.EjecutarBusqueda();
                        visor.ShowDialog();
                    }
                }
            }

            /// <summary>
            /// Neither action changes data; both only show a report.
            /// </summary>
            public override bool ModificaDatos
            {
                get { return false; }
            }
        }
    }
}
