/*
 * Builds three configurable report searches over telephone call records, each returned as a new
 * PGConfigBuscadorSQL: a per-call listing of outgoing calls, per-client totals of those calls, and
 * a listing of incoming calls. Every method follows the same path: set title and description, add
 * result columns and search fields, name the ID and ordering columns, then assign the SQL view the
 * search runs against. The nullable idCliente decides the variant: with a value, the SQL is pinned
 * to that client and some search fields change; without one, the result is linked to person
 * records through the IDCliente column. The methods share no state, so they can be called in any
 * order.
 */
using PGNucleo;
using PGNucleo.Clases.Areas.PGBuscador;
using PGNucleo.Clases.Areas.PGConfigInforme;
using System;
using System.Linq;
using Modulo_Tarificacion.Properties;
using BD;

namespace Modulo_Tarificacion
{
    /// <summary>
    /// Holds only static factory methods and no fields, so every call builds its configuration from
    /// scratch and callers can change the returned object freely.
    /// </summary>
    public class Buscadores
    {
        /// <summary>
        /// Lists each outgoing call in TAR_Llamada with its extension, room, client, tariff type,
        /// duration, steps and two costs. Both costs come from dbo.TAR_CalcularCosteLlamada with
        /// the same arguments except the last: CosteIncrementado passes the row's IncrementoPrecio,
        /// while Coste passes 0, giving the cost without the increment. Both are rounded to 2
        /// decimals.
        /// </summary>
        public static PGConfigBuscadorSQL BuscadorLlamadasRealizadas(int ? idCliente)
        {
            PGConfigBuscadorSQL b = new PGConfigBuscadorSQL();
            b.Titulo = Resources.Buscadores_InformeDeTarificacionTelefonica;
            b.Descripcion = Resources.Buscadores_MuestraTodaLaInformacionRelacionadaConLasLlama_Etc;
            b.CamposResultado.Add(new PGCampoResultado("IDLlamada", "IDLlamada", false));
            b.CamposResultado.Add(new PGCampoResultado("ExtensionOrigen", Resources.Buscadores_Extension));
            b.CamposResultado.Add(new PGCampoResultado("Habitacion", Resources.Buscadores_Habitacion));
            b.CamposResultado.Add(new PGCampoResultado("LlamadaCliente", "LlamadaCliente", false));
            b.CamposResultado.Add(new PGCampoResultado("IDCliente", "IDCliente", false));
            b.CamposResultado.Add(new PGCampoResultado("Cliente", Resources.Buscadores_Cliente));
            b.CamposResultado.Add(new PGCampoResultado("TipoTarificacion", Resources.Buscadores_TipoDeTarificacion));
            b.CamposResultado.Add(new PGCampoResultado("HoraInicio", Resources.Buscadores_Hora));
            b.CamposResultado.Add(new PGCampoResultado("TelefonoDestino", Resources.Buscadores_TelefonoDestino));
            // The footer action and format set here are repeated for Pasos and the two cost
            // columns, so all four numeric columns get the same footer handling.
            b.CamposResultado.Add(new PGCampoResultado("Duracion", Resources.Buscadores_DuracionSeg, true, PGCampoResultado.FormatoResultado.Duracion, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("IncrementoPrecio", Resources.Buscadores_Incremento));
            b.CamposResultado.Add(new PGCampoResultado("Pasos", Resources.Buscadores_Pasos, true, PGCampoResultado.FormatoResultado.defecto, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("CosteIncrementado", Resources.Buscadores_Coste, true, PGCampoResultado.FormatoResultado.mostrarDecimales, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("Coste", Resources.Buscadores_CosteSinIncremento, true, PGCampoResultado.FormatoResultado.mostrarDecimales, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("TextoError", Resources.Buscadores_MensajeDeError));

            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Cliente", Resources.Buscadores_Cliente), 
                Resources.Buscadores_NombreDelClienteDelQueSeQuiereObtenerLaTarific_Etc));
            // The range field reads the HoraInicio column of the view, so the view must keep
            // exposing a column under that name.
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("HoraInicio", Resources.Buscadores_Fecha, PGConfigInforme.TipoRangoEspecial.ActualHoyEsteMesAnyoHoraActual),
                Resources.Buscadores_SeleccioneElIntervaloDeTiempoEnElQueSeProdujoL_Etc));
            // These lookups find the field added just above, so they must come after that Add. If
            // the lookup finds nothing, FirstOrDefault returns null and the property assignment
            // throws NullReferenceException.
            b.CamposBusqueda.FirstOrDefault(x => x.Campo == "HoraInicio").Configurable = true;
            b.CamposBusqueda.FirstOrDefault(x => x.Campo == "HoraInicio").Obligatorio = true;
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Habitacion", Resources.Buscadores_Habitacion), 
                Resources.Buscadores_IndiqueElNombreOUnaParteDelNombreDeLaPlaza));
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Cliente", Resources.Buscadores_Cliente), 
                Resources.Buscadores_NombreDelClienteDelQueSeQuiereObtenerLaTarific_Etc));
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("ExtensionOrigen", Resources.Buscadores_Extension), 
                Resources.Buscadores_IntroduzcaLaExtensionQueDeseaBuscarEnElInforme));
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("IDTipoTarificacion", Resources.Buscadores_TipoDeTarificacion, null, PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, typeof(TAR_TipoTarificacion), "ID", "Nombre"), 
                Resources.Buscadores_SeleccioneUnTipoDeTarificacion));
            // Builds an inline two-row list for the call-type combo: value 0 with the
            // administrative-calls text and value 1 with the client-calls text. The resource texts
            // are placed between single quotes inside the SQL literal.
            string queryTipo = 
@"SELECT * FROM (
          SELECT 0 AS Valor, '" + Resources.Buscadores_LlamadasAdministrativas + "' as Texto " +
@"         UNION " +
@"         SELECT 1 AS Valor, '" + Resources.Buscadores_LlamadasDeClientes + "' AS Texto " +
@")a ";
            // The combo compares LlamadaCliente for equality with the chosen 0 or 1 from
            // queryTipo, so those values must match what TAR_Llamada stores in that column.
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("LlamadaCliente", Resources.Buscadores_TipoDeLlamada, null,
                PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, queryTipo, "Valor", "Texto"), Resources.Buscadores_SeleccioneSiDeseaBuscarLlamadasRealizadasPorCl_Etc));

            
            // IDLlamada and HoraInicio are aliases or columns produced by the view below, so
            // renaming them in the SQL requires changing them here as well.
            b.CampoID = "IDLlamada";
            b.CampoOrden = "HoraInicio";
            // Set to true here and in BuscadorResultadosLlamadas, but never in
            // BuscadorLlamadasRecibidas.
            b.OpcionBD_ConcactNullYieldsNull = true;
            // Duration is turned into a minutes:seconds string. For 125 seconds, 125/60 gives 2
            // with integer division, 125%60 gives 5, and '00'+'5' cut to the right 2 characters
            // gives '05', so the column shows "2:05". The view has no WHERE clause of its own, so
            // the single-client branch can append one.
            b.VistaSQL =
@"SELECT t.ID as IDLlamada, p.NombreCompleto as Cliente, z.Nombre as Habitacion, tt.id as IDTipoTarificacion, t.telefonoDestino, t.ExtensionOrigen, t.IDHabitacionOrigen, t.LlamadaCliente, " +
@"     tt.Nombre as TipoTarificacion, t.ID, t.IDCliente, t.IDPlaza, t.HoraInicio, CAST(t.Duracion/60 AS nvarchar(10))+':'+RIGHT('00'+CAST(t.Duracion%60 AS nvarchar(2)),2) AS Duracion, " +
@"     t.IncrementoPrecio, t.Pasos, " +

@"     ROUND(dbo.TAR_CalcularCosteLlamada(t.idVersionTarifa, t.telefonoDestino, t.horaInicio, t.duracion, t.pasos, t.IDTipoTarificacion, t.IncrementoPrecio), 2) as costeIncrementado, " +
@"     ROUND(dbo.TAR_CalcularCosteLlamada(t.idVersionTarifa, t.telefonoDestino, t.horaInicio, t.duracion, t.pasos, t.IDTipoTarificacion, 0), 2) as Coste, t.TextoError " +

@"FROM TAR_Llamada t " +
@"LEFT JOIN PLA_Zona z ON t.IDHabitacionOrigen = z.ID " +
@"LEFT JOIN PAC_Persona p ON t.IDCliente = p.ID LEFT JOIN TAR_TipoTarificacion tt ON t.IDTipoTarificacion = tt.ID ";

            // For a given client, the view is filtered in SQL and the client, room, extension,
            // tariff-type and call-type search fields are removed. Only the HoraInicio date range
            // is left to the user.
            if (idCliente != null)
            {
                // The value is an int, so only digits go into the SQL text. The leading space
                // keeps WHERE apart from the final join condition.
                b.VistaSQL += string.Format(" WHERE IDCliente = {0} ", idCliente.Value);

                b.CamposBusqueda.RemoveAll(x => x.Campo == "Habitacion");
                // RemoveAll drops every field whose Campo is "Cliente", so both Cliente fields
                // added above are removed.
                b.CamposBusqueda.RemoveAll(x => x.Campo == "Cliente");
                b.CamposBusqueda.RemoveAll(x => x.Campo == "ExtensionOrigen");
                b.CamposBusqueda.RemoveAll(x => x.Campo == "IDTipoTarificacion");
                b.CamposBusqueda.RemoveAll(x => x.Campo == "LlamadaCliente");
            }
            else
            {
                // Only the general listing, which can span many clients, gets this link from the
                // IDCliente column to the personas entity.
                b.InformacionPersonalizada = new PGConfigBuscador.AccesoInfoPersonalizada()
                {
                    CampoID = "IDCliente",
                    Entidad = PGConfigBuscador.AccesoInfoPersonalizada.EntidadInfoPersonalizada.personas
                };
            }


            return b;
        }

        /// <summary>
        /// Totals outgoing calls per extension, client, tariff type, call kind and centre within a
        /// required date period. The inner query repeats the per-call SQL of
        /// BuscadorLlamadasRealizadas but keeps Duracion as raw seconds, so it can be summed before
        /// being formatted as minutes:seconds.
        /// </summary>
        public static PGConfigBuscadorSQL BuscadorResultadosLlamadas(int? idCliente)
        {
            PGConfigBuscadorSQL b = new PGConfigBuscadorSQL();

            b.Titulo = Resources.Buscadores_InformeDeResultadosDeTarificacionTelefonica;
            b.Descripcion = Resources.Buscadores_MuestraLaInformacionAgrupadaDelCosteTarificado_Etc;
            b.CamposResultado.Add(new PGCampoResultado("IDCliente", "IDCliente", false));
            b.CamposResultado.Add(new PGCampoResultado("LlamadaCliente", "LlamadaCliente", false));
            b.CamposResultado.Add(new PGCampoResultado("ExtensionOrigen", Resources.Buscadores_Extension));
            b.CamposResultado.Add(new PGCampoResultado("IDTipoTarificacion", "IDTipoTarificacion", false));
            b.CamposResultado.Add(new PGCampoResultado("Cliente", Resources.Buscadores_Cliente)); 
            b.CamposResultado.Add(new PGCampoResultado("TipoTarificacion", Resources.Buscadores_TipoDeTarificacion));
            // DuracionTotal is already a text value built in SQL from SUM(Duracion), in the same
            // minutes:seconds shape as the per-call listing.
            b.CamposResultado.Add(new PGCampoResultado("DuracionTotal", Resources.Buscadores_DuracionSeg, true, PGCampoResultado.FormatoResultado.Duracion, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("PasosTotales", Resources.Buscadores_Pasos, true, PGCampoResultado.FormatoResultado.defecto, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("Coste", Resources.Buscadores_CosteSinIncremento, true, PGCampoResultado.FormatoResultado.mostrarDecimales, PGCampoResultado.AccionFooter.contar));
            b.CamposResultado.Add(new PGCampoResultado("CosteIncrementado", Resources.Buscadores_Coste, true, PGCampoResultado.FormatoResultado.mostrarDecimales, PGCampoResultado.AccionFooter.contar));

            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Cliente", Resources.Buscadores_Cliente),
                Resources.Buscadores_NombreDelClienteDelQueSeQuiereObtenerLaTarific_Etc));
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("ExtensionOrigen", Resources.Buscadores_Extension), 
                Resources.Buscadores_IntroduzcaLaExtensionQueDeseaBuscarEnElInforme));
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("IDTipoTarificacion", Resources.Buscadores_TipoDeTarificacion, null, 
                PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, typeof(TAR_TipoTarificacion), "ID", "Nombre"), 
                Resources.Buscadores_SeleccioneUnTipoDeTarificacion));
            // The field name carries the @ prefix because the SQL view uses it as the @FechaInicio
            // parameter. Its default is the first day of the current month at midnight.
            b.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FechaInicio", Resources.Buscadores_FechaDeInicio, null, PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, PGFormatoFecha.DiaMesAnyo)
            {
                TextoAyuda = Resources.Buscadores_FechaDeInicioDelPeriodoDeFacturacion,
                Valor = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1),
                Obligatorio = true,
                Formato = PGFormatoFecha.DiaMesAnyo
            });
            // Defaults to the first day of next month minus one second, which is 23:59:59 on the
            // last day of the current month. The view then widens @FechaFin itself: a value at
            // midnight on day D becomes D at 23:59:59 through dateadd(day,1,...) followed by
            // dateadd(second,-1,...), so calls made during day D are included.
            b.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FechaFin", Resources.Buscadores_FechaDeFin, null, PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, PGFormatoFecha.DiaMesAnyo)
            {
                TextoAyuda = Resources.Buscadores_FechaDeFinDelPeriodoDeFacturacion,
                Valor = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddSeconds(-1),
                Obligatorio = true,
                Formato = PGFormatoFecha.DiaMesAnyo
            });
            // Same two-row call-type list as in BuscadorLlamadasRealizadas, compared against the
            // grouped LlamadaCliente column.
            string queryTipo =
@"SELECT * FROM (
          SELECT 0 AS Valor, '" + Resources.Buscadores_LlamadasAdministrativas + "' as Texto " +
@"         UNION " +
@"         SELECT 1 AS Valor, '" + Resources.Buscadores_LlamadasDeClientes + "' AS Texto " +
@")a ";
            b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_ComboBox("LlamadaCliente", Resources.Buscadores_TipoDeLlamada, null,
                PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, queryTipo, "Valor", "Texto"), Resources.Buscadores_SeleccioneSiDeseaBuscarLlamadasRealizadasPorCl_Etc));



            // Grouping also splits by extension, tariff type, call kind and centre, so one client
            // can appear on several rows.
            b.CampoID = "IDCliente";
            b.CampoOrden = "Cliente";
            b.OpcionBD_ConcactNullYieldsNull = true;
            // The {0} slot sits between the derived table alias and GROUP by. With no client it is
            // an empty string. Otherwise it becomes "WHERE IDCliente = n " with a trailing space,
            // without which the text would run into "GROUP". Because string.Format is used, any
            // literal brace added to this SQL would have to be doubled.
            b.VistaSQL = string.Format(
@"SELECT A.IDCliente, A.Cliente, a.ExtensionOrigen, " +
@"       A.IDTipoTarificacion, A.TipoTarificacion, CAST(SUM(Duracion)/60 AS nvarchar(10))+':'+RIGHT('00'+CAST(SUM(Duracion)%60 AS nvarchar(2)),2) AS DuracionTotal, a.LlamadaCliente, " +
@"       SUM(Pasos) AS PasosTotales, SUM(coste) as Coste, SUM(costeIncrementado) as CosteIncrementado, A.CentroId as Centro " +
@"FROM " +
@" ( " +
@"     SELECT t.CentroId, t.ID as IDLlamada, p.NombreCompleto as Cliente, z.Nombre as Habitacion, tt.id as IDTipoTarificacion, t.telefonoDestino, t.ExtensionOrigen, t.IDHabitacionOrigen, t.LlamadaCliente,  " +
@"            tt.Nombre as TipoTarificacion, t.ID, t.IDCliente, t.IDPlaza, t.HoraInicio, t.Duracion,  " +
@"            t.IncrementoPrecio, t.Pasos,  " +

@"            ROUND(dbo.TAR_CalcularCosteLlamada(t.idVersionTarifa, t.telefonoDestino, t.horaInicio, t.duracion, t.pasos, t.IDTipoTarificacion, t.IncrementoPrecio), 2) as costeIncrementado,  " +
@"            ROUND(dbo.TAR_CalcularCosteLlamada(t.idVersionTarifa, t.telefonoDestino, t.horaInicio, t.duracion, t.pasos, t.IDTipoTarificacion, 0), 2) as Coste, t.TextoError " +
@"     FROM TAR_Llamada t " +
@"     LEFT JOIN PLA_Zona z ON t.IDHabitacionOrigen = z.ID " +
@"     LEFT JOIN PAC_Persona p ON t.IDCliente = p.ID " +
@"     LEFT JOIN TAR_TipoTarificacion tt ON t.IDTipoTarificacion = tt.ID " +
@"     WHERE t.HoraInicio >= @FechaInicio AND t.HoraInicio <= dateadd( second, -1, dateadd(day,1, @FechaFin))" +
@" ) A  {0}" +
@"GROUP by a.ExtensionOrigen, A.IDCliente, A.Cliente, A.IDTipoTarificacion, A.TipoTarificacion,a.LlamadaCliente, A.CentroId", 
idCliente == null? "":  "WHERE IDCliente = " + idCliente.Value.ToString() + " ");

            // Unlike BuscadorLlamadasRealizadas, the single-client case keeps all search fields
            // and only the SQL is narrowed. The personas link is added only when no client is
            // fixed.
            if (idCliente == null)
            {
                b.InformacionPersonalizada = new PGConfigBuscador.AccesoInfoPersonalizada()
                {
                    CampoID = "IDCliente",
                    Entidad = PGConfigBuscador.AccesoInfoPersonalizada.EntidadInfoPersonalizada.personas
                };
            }

            return b;
        }

        /// <summary>
        /// Lists incoming calls from TAR_LlamadaEntrante with the caller's number and person, the
        /// destination client, the zone and the duration. Relacion is filled only when a
        /// CLI_Cliente_Contacto row links that exact client and caller pair, because the join
        /// matches both IDs.
        /// </summary>
        public static PGConfigBuscadorSQL BuscadorLlamadasRecibidas(int? idCliente)
        {
            PGConfigBuscadorSQL b = new PGConfigBuscadorSQL();

            b.Titulo = Resources.Buscadores_InformeDeLlamadasRecibidas;
            b.Descripcion = Resources.Buscadores_MuestraUnListadoConLasLlamadasRecibidasPorLosC_Etc;
            b.CamposResultado.Add(new PGCampoResultado("IDLlamada", "IDLlamada", false));
            b.CamposResultado.Add(new PGCampoResultado("TfnoOrigen", Resources.Buscadores_Origen));
            b.CamposResultado.Add(new PGCampoResultado("PersonaOrigen", Resources.Buscadores_Contacto));
            b.CamposResultado.Add(new PGCampoResultado("ClienteDestino", Resources.Buscadores_Cliente));
            b.CamposResultado.Add(new PGCampoResultado("IDCliente", "IDCliente", false));
            b.CamposResultado.Add(new PGCampoResultado("Relacion", Resources.Buscadores_Relacion));
            b.CamposResultado.Add(new PGCampoResultado("Zona", Resources.Buscadores_Habitacion));
            b.CamposResultado.Add(new PGCampoResultado("Fecha", Resources.Buscadores_Fecha));
            b.CamposResultado.Add(new PGCampoResultado("Duracion", Resources.Buscadores_DuracionSeg, true, PGCampoResultado.FormatoResultado.Duracion, PGCampoResultado.AccionFooter.contar));
            

            // Without a client, the user filters by client name, zone, caller number and a Fecha
            // range, and TextoError is added with the two-argument constructor. With a client,
            // TextoError gets false as its third argument, and two required date parameters
            // replace the text filters.
            if (idCliente == null)
            {
                b.CamposResultado.Add(new PGCampoResultado("TextoError", Resources.Buscadores_MensajeDeError));

                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("ClienteDestino", Resources.Buscadores_Cliente),
                    Resources.Buscadores_NombreDelClienteDelQueSeQuiereObtenerLaTarific_Etc));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("Zona", Resources.Buscadores_Habitacion),
                    Resources.Buscadores_NombreDeLaPlazaDelCliente));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_Cadena("TfnoOrigen", Resources.Buscadores_Telefono),
                    Resources.Buscadores_TelefonoQueRealizoLaLlamadaAlCentro));
                b.CamposBusqueda.Add(PGCampoBusqueda.InsertarDescripcion(new PGCampoBusqueda_RangoFecha("Fecha", Resources.Buscadores_Fecha),
                    Resources.Buscadores_SeleccioneLaFechaEnLaQueSeProdujeronLasLlamada_Etc));
            }
            else
            {
                b.CamposResultado.Add(new PGCampoResultado("TextoError", Resources.Buscadores_MensajeDeError, false));

                // These @FechaInicio and @FechaFin fields feed the parameters used by the WHERE
                // clause appended further down. Both are added only in this branch, which is the
                // same condition under which that clause is appended. Their defaults span the
                // current month, as in BuscadorResultadosLlamadas.
                b.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FechaInicio", Resources.Buscadores_FechaDeInicio, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, PGFormatoFecha.DiaMesAnyo)
                {
                    Obligatorio = true,
                    TextoAyuda = Resources.Buscadores_FechaAPartirDeLaCualSeVanABuscarLasLlamadasRec_Etc
                });
                b.CamposBusqueda.Add(new PGCampoBusqueda_Fecha("@FechaFin", Resources.Buscadores_FechaDeFin, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1).AddSeconds(-1), PGCampoBusqueda.TipoOperadorCampoBusqueda.igual, PGFormatoFecha.DiaMesAnyo)
                {
                    Obligatorio = true,
                    TextoAyuda = Resources.Buscadores_FechaHastaLaQueSeVanABuscarLasLlamadasEntrante_Etc
                });

                // Set only for the single-client variant, whose SQL carries the client filter and
                // date parameters.
                b.PermitirModificarVistaSQL = false;
            }

            

            // IDLlamada and Fecha must stay as column names in the view below. This method never
            // sets OpcionBD_ConcactNullYieldsNull.
            b.CampoID = "IDLlamada";
            b.CampoOrden = "Fecha";
            // The base view ends with a trailing space after z.ID so a WHERE clause can be
            // appended directly. In the general case it has no filter, so rows are limited only by
            // the search fields.
            b.VistaSQL =
@"SELECT t.ID AS IDLlamada, t.TfnoOrigen, p.NombreCompleto as PersonaOrigen, " +
@"       p1.NombreCompleto AS ClienteDestino, p1.ID AS IDCliente, tr.Nombre AS Relacion, " +
@"       z.Nombre AS Zona, t.Fecha, CAST(t.Duracion/60 AS nvarchar(10))+':'+RIGHT('00'+CAST(t.Duracion%60 AS nvarchar(2)),2) AS Duracion, t.TextoError" +
@"     FROM   TAR_LlamadaEntrante t" +
@"     LEFT JOIN" +
@"       PAC_Persona p ON t.IDPersonaOrigen = p.ID" +
@"     LEFT JOIN" +
@"       PAC_Persona p1 ON t.IDClienteDestino = p1.ID" +
@"     LEFT JOIN" +
@"       CLI_Cliente_Contacto cc ON cc.IDCliente = p1.ID AND cc.IDPersona = p.ID" +
@"     LEFT JOIN" +
@"       CLI_TipoRelacionContacto tr ON cc.IDTipoRelacionContacto = tr.ID" +
@"     LEFT JOIN" +
@"       PLA_Zona z ON T.IDZonaDestino = z.ID ";
            if (idCliente != null)
            {
                // Keeps calls addressed to this client or to no client, whose zone is among the
                // values of dbo.PLA_LeerHabitacionPadreDePlaza for the client's place assignments
                // overlapping the period. An assignment overlaps when it starts before the day
                // after @FechaFin and ends on or after @FechaInicio, or has no end. Calls count
                // when Fecha is at least @FechaInicio and before midnight after @FechaFin's date.
                // CAST AS date drops the time, so a FechaFin of 23:59:59 on the last day still
                // covers that whole day. {0} appears twice.
                b.VistaSQL += string.Format(@"WHERE (t.IDClienteDestino = {0} OR t.IDClienteDestino IS NULL) AND t.IDZonaDestino IN   (        SELECT dbo.PLA_LeerHabitacionPadreDePlaza( a.IDPlaza)        FROM PLA_AsignacionPlaza a        WHERE a.IDCliente = {0} AND a.FechaInicio < dateadd(day, 1, CAST(@FechaFin AS date)) AND ( a.FechaFin >= @FechaInicio OR a.FechaFin IS NULL)   ) AND t.Fecha >= @FechaInicio AND t.Fecha < dateadd(day, 1, CAST(@FechaFin AS date))", idCliente.Value);
            }
            else
            {
                b.InformacionPersonalizada = new PGConfigBuscador.AccesoInfoPersonalizada()
                {
                    CampoID = "IDCliente",
                    Entidad = PGConfigBuscador.AccesoInfoPersonalizada.EntidadInfoPersonalizada.personas
                };
            }

            // The caller receives a fully built configuration, and nothing in this class keeps a
            // reference to it.
            return b;
        }
    }
}
