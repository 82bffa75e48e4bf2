// Sustituto de PGNucleo (el marco de la aplicación anfitriona, no disponible aquí): las clases con las que
// un módulo se da a conocer al anfitrión (sección, módulo, apartados, vistas de informe y acciones).
using System.Collections.Generic;
using System.Drawing;
using PGNucleo.Clases.Areas.PGBuscador;

namespace PGNucleo
{
    public enum PGTipoIcono { Finalizacion }

    public abstract class PGSeccion
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
    }

    public abstract class PGModulo
    {
        public abstract int ID { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
        public abstract int IDSeccion { get; }
        public virtual string NombreFicheroManual => null;
        public virtual bool RequiereLicencia => false;
        protected virtual List<PGApartado> ListaApartados => new List<PGApartado>();
        protected virtual List<PGVistaInforme> ListaVistasInforme => new List<PGVistaInforme>();

        /// <summary>
        /// Apartados y vistas tal como los lee el anfitrión
        /// </summary>
        public List<PGApartado> Apartados => ListaApartados;
        public List<PGVistaInforme> VistasInforme => ListaVistasInforme;
    }

    public class PGApartado
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public Image Imagen { get; set; }
        public int Posicion { get; set; }
        public System.Type ClaseFormulario { get; set; }
    }

    public class PGVistaInforme
    {
        public int ID { get; set; }
        public string Nombre { get; set; }
        public string Descripcion { get; set; }
        public PGConfigBuscador ConfigBuscador { get; set; }
    }

    public abstract class PGAccionApartado
    {
        protected static Size TamañoImagenPorDefecto => new Size(32, 32);
        public abstract int IDApartado { get; }
        public abstract string Grupo { get; }
        public abstract string Nombre { get; }
        public abstract string Descripcion { get; }
        public abstract Image Imagen { get; }
        public abstract int Posicion { get; }
        public virtual bool RequiereIDEntidad => false;
        public virtual bool ModificaDatos => true;
        public virtual List<int> ModulosRequeridos => new List<int>();
        public abstract void EjecutarAccion(int? idEntidad, PGVentanaCliente ventana);
    }
}
