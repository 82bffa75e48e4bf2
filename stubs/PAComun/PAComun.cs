// Sustituto de PAComun (la biblioteca común de la aplicación, no disponible aquí): sus imágenes (marcadores
// en blanco), las configuraciones de la tarificación y la lectura y escritura de configuraciones en la BD.
using System.Drawing;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using BD;
using PGNucleo;

namespace PAComun.Properties
{
    public static class Resources
    {
        public static Image TarificacionLlamadas => new Bitmap(32, 32);
        public static Image Apartado_ConfiguracionTarificacionTelefonica => new Bitmap(32, 32);
        public static Image Seccion_Facturacion => new Bitmap(32, 32);
        public static Image LlamadaSaliente => new Bitmap(32, 32);
        public static Image LlamadaEntrante => new Bitmap(32, 32);
    }
}

namespace PAComun.Clases
{
    /// <summary>
    /// Configuración del módulo de tarificación telefónica
    /// </summary>
    public class ModuloTarificacionTelefonica : PGObjetoSerializableXML
    {
        public int? IDOperador { get; set; }
        public decimal Incremento { get; set; }
    }

    public class ServicioTarificacionTelefonica
    {
        public enum TipoTarificacion { TIEMPO, PASOS }

        public class ConfiguracionServicioTarificacion : PGObjetoSerializableXML
        {
            public TipoTarificacion Tarificacion { get; set; }
            public string PrefijoInternacional { get; set; }
            public string Tfno { get; set; }
        }
    }
}

namespace PAComun
{
    /// <summary>
    /// La configuración de un módulo o de un servicio se guarda como XML en su fila
    /// </summary>
    public static class ExtensionBD
    {
        public static PGObjetoSerializableXML LeerConfiguracion(this PGT_Modulo modulo)
        {
            return Leer(modulo?.Configuracion);
        }

        public static PGObjetoSerializableXML LeerConfiguracion(this PGT_Servicio servicio)
        {
            return Leer(servicio?.Configuracion);
        }

        public static void EscribirConfiguracion(this PGT_Modulo modulo, PGObjetoSerializableXML configuracion)
        {
            var texto = new StringWriter();
            using (var escritor = XmlWriter.Create(texto, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(configuracion.GetType()).Serialize(escritor, configuracion);
            }
            modulo.Configuracion = texto.ToString();
        }

        private static PGObjetoSerializableXML Leer(string xml)
        {
            if (string.IsNullOrEmpty(xml)) return null;
            var tipo = PGObjetoSerializableXML.BuscarTipo(XElement.Parse(xml).Name.LocalName);
            return (PGObjetoSerializableXML)new XmlSerializer(tipo).Deserialize(new StringReader(xml));
        }
    }
}

namespace PAComun.Controles
{
    /// <summary>
    /// Muestra la tarifa en vigor de un operador, el teléfono del centro con su prefijo y el incremento
    /// </summary>
    public class VisorTarifas : System.Windows.Forms.UserControl
    {
        private readonly System.Windows.Forms.Label _Texto = new System.Windows.Forms.Label { Dock = System.Windows.Forms.DockStyle.Fill };

        public VisorTarifas()
        {
            Controls.Add(_Texto);
        }

        public TAR_Operador Operador { get; set; }
        public string OperadorTelefonico { get; set; }
        public string TelefonoCentro { get; set; }
        public string PrefijoCentro { get; set; }
        public decimal IncrementoPrecio { get; set; }

        public void EscribirDatosEnControles()
        {
            var tarifa = Operador?.BuscarVersionActual();
            _Texto.Text = "Operador: " + Operador?.Nombre
                + "\nTarifa: " + tarifa?.Nombre + (tarifa == null ? "" : " (desde el " + tarifa.TAR_VersionTarifa.FechaAplicacion.ToShortDateString() + ")")
                + "\nTeléfono del centro: +" + PrefijoCentro + " " + TelefonoCentro
                + "\nIncremento: " + IncrementoPrecio + " %";
        }
    }
}
