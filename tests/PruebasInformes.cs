/*
 * Tests the report searches built by Buscadores and the actions that open a report viewer for one
 * client. With null, a search keeps all its filters. With a client ID (7 here), the ID is written
 * into the SQL and some filters are dropped. The action tests answer the modal viewer through the
 * base class's queue and read what it shows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Modulo_Tarificacion;
using Xunit;

namespace Pruebas
{
    public class PruebasInformes : Prueba
    {
        [Fact]
        public void LlamadasRealizadasDeUnClienteFiltranPorElYQuitanSusFiltros()
        {
            Assert.Equal(7, Buscadores.BuscadorLlamadasRealizadas(null).CamposBusqueda.Count);
            var buscador = Buscadores.BuscadorLlamadasRealizadas(7);
            Assert.EndsWith(" WHERE IDCliente = 7 ", buscador.VistaSQL);
            Assert.Equal(new[] { "HoraInicio" }, buscador.CamposBusqueda.Select(x => x.Campo));
            Assert.Null(buscador.InformacionPersonalizada);
        }

        [Fact]
        public void ResultadosDeUnClienteFiltranPorElDentroDeLaAgrupacion()
        {
            Assert.Contains(") A  GROUP by", Buscadores.BuscadorResultadosLlamadas(null).VistaSQL);
            var buscador = Buscadores.BuscadorResultadosLlamadas(7);
            // The WHERE goes between the derived table A and GROUP by, filling the double space
            // seen without a client, so rows are filtered before they are grouped.
            Assert.Contains(") A  WHERE IDCliente = 7 GROUP by", buscador.VistaSQL);
            Assert.Null(buscador.InformacionPersonalizada);
        }

        [Fact]
        public void LlamadasRecibidasDeUnClienteFiltranPorSuHabitacionYFechas()
        {
            Assert.Equal(4, Buscadores.BuscadorLlamadasRecibidas(null).CamposBusqueda.Count);
            var buscador = Buscadores.BuscadorLlamadasRecibidas(7);
            Assert.Contains("WHERE (t.IDClienteDestino = 7 OR t.IDClienteDestino IS NULL)", buscador.VistaSQL);
            // The end date counts whole: with @FechaFin on 1 May 2025 the bound is t.Fecha < 2 May
            // 2025 00:00, which keeps calls at any hour of 1 May.
            Assert.Contains("t.Fecha < dateadd(day, 1, CAST(@FechaFin AS date))", buscador.VistaSQL);
            Assert.Equal(new[] { "@FechaInicio", "@FechaFin" }, buscador.CamposBusqueda.Select(x => x.Campo));
            Assert.False(buscador.CamposResultado.Single(x => x.Campo == "TextoError").Visible);
            Assert.False(buscador.PermitirModificarVistaSQL);
        }

        /// <summary>
        /// Ejecuta la acción sobre el cliente 7 y devuelve el título, las columnas y los filtros del visor que abre
        /// </summary>
        private static (string, List<string>, List<string>) Ejecutar(PGNucleo.PGAccionApartado accion)
        {
            (string, List<string>, List<string>) visto = default;
            // Queued before EjecutarAccion because the viewer is modal and the call returns only
            // once this answer closes it. If no viewer opens, the default tuple is returned.
            Responder(visor =>
            {
                // Each filter text is a viewer label: the title, then " *" when the filter is
                // required, then ": " and the value.
                visto = (visor.Text, Buscar<DataGridView>(visor).Single().Columns.Cast<DataGridViewColumn>().Select(x => x.Name).ToList(),
                    Buscar<FlowLayoutPanel>(visor).Single().Controls.Cast<Control>().Select(x => x.Text).ToList());
                visor.Close();
            });
            accion.EjecutarAccion(7, null);
            return visto;
        }

        [Fact]
        public void AccionLlamadasRealizadasMuestraLasDelClienteSinLasColumnasQuitadas()
        {
            var (titulo, columnas, filtros) = Ejecutar(new Acciones_Apartado.Accion_LllamadasRealizadas());
            Assert.Equal("Lista de llamadas realizadas por Ana García López", titulo);
            Assert.Equal(new[] { "ExtensionOrigen", "Habitacion", "Cliente", "HoraInicio", "TelefonoDestino", "Duracion", "Coste" }, columnas);
            // The one remaining filter is a required one titled Fecha.
            Assert.StartsWith("Fecha *", filtros.Single());
        }

        [Fact]
        public void AccionLlamadasRecibidasMuestraLasDelCliente()
        {
            var (titulo, columnas, filtros) = Ejecutar(new Acciones_Apartado.Accion_LlamadasRecibidas());
            Assert.Equal("Lista de llamadas recibidas por Ana García López", titulo);
            Assert.Equal(new[] { "TfnoOrigen", "PersonaOrigen", "ClienteDestino", "Relacion", "Zona", "Fecha", "Duracion" }, columnas);
            Assert.Equal(2, filtros.Count);
        }
    }
}
