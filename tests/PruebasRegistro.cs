/*
 * Checks the IDs, names, sub-sections, report views and manual file name that the billing section
 * and tariffing module expose, then changes the thread culture to show the manual name is
 * localised.
 */
using System.Globalization;
using System.Linq;
using System.Threading;
using Modulo_Tarificacion;
using Xunit;

namespace Pruebas
{
    public class PruebasRegistro : Prueba
    {
        [Fact]
        public void SeccionModuloApartadosVistasYManualComoLosLeeElAnfitrion()
        {
            var seccion = new Seccion_Facturacion();
            var modulo = new Modulo_Tarificacion.Modulo_Tarificacion();

            Assert.Equal((6, "Facturación"), (seccion.ID, seccion.Nombre));
            Assert.Equal((13000, 6, true), (modulo.ID, modulo.IDSeccion, modulo.RequiereLicencia));
            // Each sub-section pairs an ID with the form type it opens, compared in this order.
            Assert.Equal(new[] { (13001, typeof(FTarifas)), (13002, typeof(FConfiguracionTarificacion)) }, modulo.Apartados.Select(x => (x.ID, x.ClaseFormulario)));
            Assert.Equal(new[] { 13001, 13002, 13003 }, modulo.VistasInforme.Select(x => x.ID));
            Assert.Equal(new[] { "Informe de tarificación telefónica", "Informe de resultados de tarificación telefónica", "Informe de llamadas recibidas" },
                modulo.VistasInforme.Select(x => x.ConfigBuscador.Titulo));
            Assert.Equal("Capitulo.Tarificacion.Telefonica.pdf", modulo.NombreFicheroManual);

            // The manual name is read again after the culture change, so the property resolves it
            // from the current culture on each read.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
            Assert.Equal("Chapitre.Taxation.Telephonique.pdf", modulo.NombreFicheroManual);
        }
    }
}
