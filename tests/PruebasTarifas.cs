/*
 * Opens the tariffs window, checks its tab titles and the text of the first tab's rate viewer,
 * then adds an operator and a tariff to the XML test data and checks that pressing Actualizar
 * rebuilds the tabs.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Modulo_Tarificacion;
using Xunit;

namespace Pruebas
{
    public class PruebasTarifas : Prueba
    {
        [Fact]
        public void MuestraUnaPaginaPorOperadorConSuTarifaElTelefonoYElIncrementoYActualizar()
        {
            using (var ventana = Mostrar(new FTarifas()))
            {
                var paginas = Buscar<TabControl>(ventana).Single().TabPages.Cast<TabPage>().ToList();
                // One tab per tariff, titled with the tariff name, as the Orange check below also
                // shows.
                Assert.Equal(new[] { "Movistar 2024", "Vodafone Empresas" }, paginas.Select(x => x.Text));
                var visor = paginas[0].Controls.OfType<PAComun.Controles.VisorTarifas>().Single();
                // The viewer's first child control holds the summary text with the centre phone
                // and the increment percentage.
                Assert.Contains("Teléfono del centro: +34 912345678", visor.Controls[0].Text);
                Assert.Contains("Incremento: 10 %", visor.Controls[0].Text);

                var datos = XDocument.Load(Ruta("bd-prueba.xml"));
                // The new tariff points to the new operator through IDOperador 3.
                datos.Root.Add(new XElement("TAR_Operador", new XAttribute("ID", 3), new XAttribute("Nombre", "Orange")),
                    new XElement("TAR_Tarifa", new XAttribute("ID", 5), new XAttribute("IDOperador", 3), new XAttribute("IDVersionTarifa", 1), new XAttribute("Nombre", "Orange Básica")));
                datos.Save(Ruta("bd-prueba.xml"));
                Pulsar(ventana, "Actualizar");

                // Index 2 is the tab after the two existing ones, so it only exists if Actualizar
                // reloaded the saved file.
                Assert.Equal("Orange Básica", Buscar<TabControl>(ventana).Single().TabPages[2].Text);
            }
        }
    }
}
