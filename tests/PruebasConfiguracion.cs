/*
 * Tests of the tariff configuration window, each run on the fresh bd-prueba.xml copy made by the
 * base class. A test may first rewrite that XML, then opens FConfiguracionTarificacion with
 * Mostrar and presses toolbar buttons by name with Pulsar. Modal dialogs opened by a press are
 * answered with actions queued beforehand with Responder, in the order the dialogs appear. Tests
 * that save read the result back through a new BDDataContext once the window is disposed. Texts
 * such as "12,5" follow the es-ES culture set by the base class.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using BD;
using PAComun;
using Modulo_Tarificacion;
using Xunit;

namespace Pruebas
{
    public class PruebasConfiguracion : Prueba
    {
        /// <summary>
        /// Replaces each "PASOS" in the Configuracion attribute of the single PGT_Servicio element,
        /// and throws unless there is exactly one such element. Called with "PASOS", the value
        /// stays as it was, which lets the Theory below test both types through one method.
        /// </summary>
        private static void TarificarPor(string tipo)
        {
            var datos = XDocument.Load(Ruta("bd-prueba.xml"));
            var servicio = datos.Root.Elements("PGT_Servicio").Single().Attribute("Configuracion");
            servicio.Value = servicio.Value.Replace("PASOS", tipo);
            datos.Save(Ruta("bd-prueba.xml"));
        }

        [Fact]
        public void ElegirOperadorMuestraSuTarifaYGuardarDaSuVersionALasLlamadasSinVersion()
        {
            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                var visor = Buscar<PAComun.Controles.VisorTarifas>(ventana).Single().Controls[0];
                // The viewer shows the tariff of the operator read at load. Picking index 1
                // changes it at once, before anything is saved, and Actualizar reloads the stored
                // choice.
                Assert.Contains("Tarifa: Movistar 2024", visor.Text);
                Buscar<ComboBox>(ventana).Single().SelectedIndex = 1;
                Assert.Contains("Tarifa: Vodafone Empresas", visor.Text);
                Pulsar(ventana, "Actualizar");
                Assert.Contains("Tarifa: Movistar 2024", visor.Text);
                Buscar<ComboBox>(ventana).Single().SelectedIndex = 1;
                // Under es-ES the comma is the decimal separator, so this is expected to be saved
                // as 12.5.
                Buscar<TextBox>(ventana).Single().Text = "12,5";
                Pulsar(ventana, "Guardar");
            }

            var bd = new BDDataContext();
            var configuracion = (PAComun.Clases.ModuloTarificacionTelefonica)bd.PGT_Modulos.Single().LeerConfiguracion();
            Assert.Equal(2, configuracion.IDOperador);
            Assert.Equal(12.5m, configuracion.Incremento);
            // Per the test's name, calls that had no tariff version take the one of the newly
            // chosen operator.
            Assert.Equal(new int?[] { 1, 2, 3, 3 }, bd.TAR_Llamadas.Select(x => x.IDVersionTarifa));
        }

        [Fact]
        public void SinConfiguracionDelModuloSeCreaUnaYSeGuardaAunqueNoCambieNada()
        {
            // Tariff by time first: as the next test shows, under PASOS saving with no operator
            // gives a warning and stores nothing.
            TarificarPor("TIEMPO");
            var datos = XDocument.Load(Ruta("bd-prueba.xml"));
            // Attribute returns null when it is absent, so Remove would throw a
            // NullReferenceException if the data lacked this attribute.
            datos.Root.Elements("PGT_Modulo").Single().Attribute("Configuracion").Remove();
            datos.Save(Ruta("bd-prueba.xml"));

            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                Assert.Equal(-1, Buscar<ComboBox>(ventana).Single().SelectedIndex);
                Pulsar(ventana, "Guardar");
            }

            var configuracion = (PAComun.Clases.ModuloTarificacionTelefonica)new BDDataContext().PGT_Modulos.Single().LeerConfiguracion();
            Assert.Null(configuracion.IDOperador);
            Assert.Equal(0m, configuracion.Incremento);
        }

        [Fact]
        public void PorPasosGuardarAvisaDeUnOperadorVacioYNoGuardaNada()
        {
            // The raw file text is compared after the window closes, to prove that nothing was
            // written.
            var antes = System.IO.File.ReadAllText(Ruta("bd-prueba.xml"));
            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                Buscar<ComboBox>(ventana).Single().SelectedIndex = -1;
                var avisado = false;
                // Queued before the click because the warning is modal: Pulsar returns only after
                // it closes, and the base class's timer answers it meanwhile.
                Responder(aviso =>
                {
                    avisado = true;
                    PulsarBoton(aviso, "OK");
                });
                Pulsar(ventana, "Guardar");
                Assert.True(avisado);
            }
            Assert.Equal(antes, System.IO.File.ReadAllText(Ruta("bd-prueba.xml")));
        }

        [Theory]
        [InlineData("TIEMPO", 0, "por tiempo")]
        [InlineData("PASOS", 1, "por pasos")]
        public void LaCategoriaQueExcluyeElTipoDeTarificacionEsDeSoloLectura(string tipo, int categoria, string texto)
        {
            // For example, "TIEMPO" with 0 expects category 0 read-only with its panel disabled,
            // category 1 editable, and a special text mentioning "por tiempo". The expression 1 -
            // categoria picks the other category.
            TarificarPor(tipo);
            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                Assert.True(ventana.Categorias[categoria].SoloLectura);
                Assert.False(ventana.Categorias[1 - categoria].SoloLectura);
                Assert.False(ventana.Categorias[categoria].Panel.Enabled);
                Assert.Contains(texto, ventana.TextoEspecial);
            }
        }

        /// <summary>
        /// The dialog must be a PGDialogoModal with exactly one date picker and one text box. A
        /// failed assertion here is caught by the base class, which closes the dialog and fails the
        /// test on disposal.
        /// </summary>
        private static Action<Form> Rellenar(DateTime fecha, string precio) => dialogo =>
        {
            Assert.IsType<PGNucleo.PGDialogoModal>(dialogo);
            Buscar<DateTimePicker>(dialogo).Single().Value = fecha;
            Buscar<TextBox>(dialogo).Single().Text = precio;
            PulsarBoton(dialogo, "Aceptar");
        };

        [Fact]
        public void NuevaYEditadaSeGuardanAlGuardar()
        {
            TarificarPor("TIEMPO");
            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                Responder(Rellenar(new DateTime(2025, 5, 1), "0,2"));
                Pulsar(ventana, "Nuevo");
                var rejilla = Buscar<DataGridView>(ventana).Single();
                Assert.Equal(2, rejilla.Rows.Count);

                // Cells[1] holds the price as es-ES text. The row priced 0,12 is made current so
                // that Editar opens it.
                rejilla.CurrentCell = rejilla.Rows.Cast<DataGridViewRow>().Single(x => x.Cells[1].Value.ToString() == "0,12").Cells[0];
                Responder(Rellenar(new DateTime(2022, 3, 1), "0,15"));
                Pulsar(ventana, "Editar");
                Pulsar(ventana, "Guardar");
            }

            var bd = new BDDataContext();
            var pasos = bd.TAR_VersionTarifaPasos.OrderBy(x => x.ID).ToList();
            // Ordered by ID, the edited step comes before the new one. The new step is expected
            // under a new version with ID 6, dated 1 May 2025.
            Assert.Equal(new[] { 0.15f, 0.2f }, pasos.Select(x => x.Precio));
            Assert.Equal(new DateTime(2025, 5, 1), pasos[1].TAR_VersionTarifa.FechaAplicacion.Date);
            Assert.Equal(6, pasos[1].IDVersionTarifa);
        }

        [Fact]
        public void UnaFechaRepetidaOUnPrecioCeroSeRechazanYElDialogoSigueAbierto()
        {
            TarificarPor("TIEMPO");
            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                Action<Form> aceptarAviso = aviso => PulsarBoton(aviso, "OK");
                // The five answers are used in order. The first fill repeats a date and is
                // expected to be refused despite its 18:00 hour, and its warning is accepted. The
                // dialog stays open, so a later timer tick finds it again, fills it with a zero
                // price and accepts that warning too. The last answer cancels.
                Responder(Rellenar(new DateTime(2022, 3, 1, 18, 0, 0), "0,3"), aceptarAviso,
                    Rellenar(new DateTime(2025, 1, 1), "0"), aceptarAviso,
                    dialogo => PulsarBoton((PGNucleo.PGDialogoModal)dialogo, "Cancelar"));
                Pulsar(ventana, "Nuevo");
                Assert.Equal(1, Buscar<DataGridView>(ventana).Single().Rows.Count);
                Assert.False(ventana.HayDatosModificados());
            }
        }

        [Fact]
        public void EliminarPreguntaAntesNoEliminaLaUltimaYSeGuardaAlGuardar()
        {
            TarificarPor("TIEMPO");
            var datos = XDocument.Load(Ruta("bd-prueba.xml"));
            // XML attributes use a dot as the decimal separator, whatever the culture.
            datos.Root.Add(XElement.Parse("<TAR_VersionTarifa ID=\"6\" FechaAplicacion=\"2024-09-01T00:00:00\" />"),
                XElement.Parse("<TAR_VersionTarifaPaso ID=\"2\" IDVersionTarifa=\"6\" Precio=\"0.25\" />"));
            datos.Save(Ruta("bd-prueba.xml"));

            using (var ventana = Mostrar(new FConfiguracionTarificacion()))
            {
                var rejilla = Buscar<DataGridView>(ventana).Single();
                rejilla.CurrentCell = rejilla.Rows[0].Cells[0];
                Responder(aviso => PulsarBoton(aviso, "No"));
                Pulsar(ventana, "Eliminar");
                Assert.Equal(2, rejilla.Rows.Count);

                // Two presses but one Yes: the second press would remove the last row, which is
                // expected to bring up only a warning, closed with OK. A question there would have
                // no OK button and would fail the test.
                Responder(aviso => PulsarBoton(aviso, "Yes"), aviso => PulsarBoton(aviso, "OK"));
                Pulsar(ventana, "Eliminar");
                Pulsar(ventana, "Eliminar");
                // The row left is the original 0,12 one, so row 0 was the version added above.
                Assert.Equal("0,12", rejilla.Rows.Cast<DataGridViewRow>().Single().Cells[1].Value);
                Pulsar(ventana, "Guardar");
            }

            var bd = new BDDataContext();
            Assert.Equal(new[] { 1 }, bd.TAR_VersionTarifaPasos.Select(x => x.ID));
            Assert.DoesNotContain(bd.TAR_VersionTarifas, x => x.ID == 6);
        }
    }
}
