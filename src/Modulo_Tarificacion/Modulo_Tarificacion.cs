/*
 * Registers the telephone tariffing module with its PGModulo base and declares the billing section
 * it belongs to. The overrides return fixed identifiers, positions, localized names and images,
 * plus a manual file name chosen by the current thread's culture. Two list properties rebuild
 * their contents on every read. One lists two apartados, each naming a form type to open. The
 * other lists three report views, each taking its search configuration from a Buscadores factory
 * and reusing that configuration's description.
 */
using PAComun.Properties;
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;

namespace Modulo_Tarificacion
{
    public class Modulo_Tarificacion : PGModulo
    {
        public override string NombreFicheroManual
        {
            get
            {
                // Keeps only the two-letter language prefix of the culture name, so "fr-FR" and
                // "fr-CA" both yield "fr".
                string idioma = System.Threading.Thread.CurrentThread.CurrentCulture.Name.Substring(0, 2);

                switch (idioma)
                {
                    case "fr": return "Chapitre.Taxation.Telephonique.pdf";
                    // Every language other than French, for example "es" or "en", gets this
                    // manual.
                    default: return "Capitulo.Tarificacion.Telefonica.pdf";
                }
            }
        }

        /// <summary>
        /// The apartado and view IDs below are numbered upward from 13001, just above this module
        /// ID.
        /// </summary>
        public override int ID => 13000;

        public override string Nombre => Properties.Resources.Modulo_Tarificacion_TarificacionTelefonica;

        public override string Descripcion => Properties.Resources.Modulo_Tarificacion_ConfiguracionDelSistemaDeTarificacionTelefonic_Etc;

        public override Image Imagen => PAComun.Properties.Resources.TarificacionLlamadas;

        public override int Posicion => 1;

        /// <summary>
        /// Equals the ID of Seccion_Facturacion declared below.
        /// </summary>
        public override int IDSeccion => 6;

        protected override List<PGApartado> ListaApartados
        {
            get
            {
                // A new list and new PGApartado objects are created on each read, so changes a
                // caller makes are not kept between reads.
                List<PGApartado> listaApartados = new List<PGApartado>();

                // Apartado 1

                PGApartado apartado = new PGApartado();

                // The ID is computed before Add, from the current list count: the first apartado
                // gets 0 + 13001 = 13001 and the second gets 1 + 13001 = 13002. Inserting an
                // apartado ahead of these would shift every later ID.
                apartado.ID = listaApartados.Count + 13001;
                apartado.Imagen = PAComun.Properties.Resources.TarificacionLlamadas;
                apartado.Nombre = Properties.Resources.Modulo_Tarificacion_Tarifas;
                apartado.Descripcion = Properties.Resources.Modulo_Tarificacion_MuestraLasTarifasDisponiblesParaTarificar;
                apartado.Posicion = 1;

                // Stores the form's type rather than an instance.
                apartado.ClaseFormulario = typeof(FTarifas);

                listaApartados.Add(apartado);

                // Apartado 2

                apartado = new PGApartado();

                apartado.ID = listaApartados.Count + 13001;
                apartado.Imagen = PAComun.Properties.Resources.Apartado_ConfiguracionTarificacionTelefonica;
                apartado.Nombre = Properties.Resources.Modulo_Tarificacion_Configuracion;
                apartado.Descripcion = Properties.Resources.Modulo_Tarificacion_ConfiguracionDelModuloDeTarificacionTelefonica;
                apartado.Posicion = 2;

                apartado.ClaseFormulario = typeof(FConfiguracionTarificacion);

                listaApartados.Add(apartado);

                return listaApartados;
            }
        }

        protected override List<PGVistaInforme> ListaVistasInforme
        {
            get
            {
                List<PGVistaInforme> listaVistasInforme = new List<PGVistaInforme>();

                // Vista 1

                PGVistaInforme vistaInforme = new PGVistaInforme();

                vistaInforme.ConfigBuscador = Buscadores.BuscadorLlamadasRealizadas(null);
                vistaInforme.Nombre = Properties.Resources.Modulo_Tarificacion_VistaDetalladaDeTarificacionTelefonica;
                vistaInforme.Descripcion = vistaInforme.ConfigBuscador.Descripcion;
                // Uses the same count-based scheme as the apartados, so the three views get IDs
                // 13001, 13002 and 13003 in their own list.
                vistaInforme.ID = listaVistasInforme.Count + 13001;

                listaVistasInforme.Add(vistaInforme);

                // Vista 2

                vistaInforme = new PGVistaInforme();

                vistaInforme.ConfigBuscador = Buscadores.BuscadorResultadosLlamadas(null);
                vistaInforme.Nombre = Properties.Resources.Modulo_Tarificacion_VistaDeResultadosDeTarificacionTelefonica;
                vistaInforme.Descripcion = vistaInforme.ConfigBuscador.Descripcion;
                vistaInforme.ID = listaVistasInforme.Count + 13001;

                listaVistasInforme.Add(vistaInforme);

                // Vista 3

                vistaInforme = new PGVistaInforme();

                vistaInforme.ConfigBuscador = Buscadores.BuscadorLlamadasRecibidas(null);
                vistaInforme.Nombre = Properties.Resources.Modulo_Tarificacion_VistaDeLlamadasRecibidas;
                vistaInforme.Descripcion = vistaInforme.ConfigBuscador.Descripcion;
                vistaInforme.ID = listaVistasInforme.Count + 13001;

                listaVistasInforme.Add(vistaInforme);

                return listaVistasInforme;
            }
        }
        public override bool RequiereLicencia => true;
    }

    // SECCIONES //

    public class Seccion_Facturacion : PGSeccion
    {
        /// <summary>
        /// Matches the IDSeccion of Modulo_Tarificacion, which links the module to this section.
        /// </summary>
        public override int ID => 6;

        public override string Nombre => Properties.Resources.Seccion_Facturacion_Facturacion;

        public override string Descripcion => Properties.Resources.Seccion_Facturacion_SeccionQueAgrupaLosModulosRelacionadosLosProce_Etc;

        public override Image Imagen => PAComun.Properties.Resources.Seccion_Facturacion;

        public override int Posicion => 6;
    }
}
