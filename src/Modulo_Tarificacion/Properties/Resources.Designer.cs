using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Modulo_Tarificacion.Properties
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Modulo_Tarificacion.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Acciones_Apartado_ListaDeLlamadasRealizadasPor => ResourceManager.GetString("Acciones_Apartado_ListaDeLlamadasRealizadasPor", resourceCulture);

        internal static string Acciones_Apartado_ListaDeLlamadasRecibidasPor => ResourceManager.GetString("Acciones_Apartado_ListaDeLlamadasRecibidasPor", resourceCulture);

        internal static string Acciones_Apartado_Llamadas => ResourceManager.GetString("Acciones_Apartado_Llamadas", resourceCulture);

        internal static string Acciones_Apartado_LlamadasRealizadas => ResourceManager.GetString("Acciones_Apartado_LlamadasRealizadas", resourceCulture);

        internal static string Acciones_Apartado_LlamadasRecibidas => ResourceManager.GetString("Acciones_Apartado_LlamadasRecibidas", resourceCulture);

        internal static string Acciones_Apartado_MuestraUnInformeConLasLlamadasRecibidasPorElCl_Etc => ResourceManager.GetString("Acciones_Apartado_MuestraUnInformeConLasLlamadasRecibidasPorElCl_Etc", resourceCulture);

        internal static string Acciones_Apartado_MuestraUnListadoConLasLlamadasQueHaRecibidoElC_Etc => ResourceManager.GetString("Acciones_Apartado_MuestraUnListadoConLasLlamadasQueHaRecibidoElC_Etc", resourceCulture);

        internal static string Acciones_Apartado_YLasLlamadasRecibidasEnLaHabitacionPeroQueNoSe_Etc => ResourceManager.GetString("Acciones_Apartado_YLasLlamadasRecibidasEnLaHabitacionPeroQueNoSe_Etc", resourceCulture);

        internal static string Buscadores_Cliente => ResourceManager.GetString("Buscadores_Cliente", resourceCulture);

        internal static string Buscadores_Contacto => ResourceManager.GetString("Buscadores_Contacto", resourceCulture);

        internal static string Buscadores_Coste => ResourceManager.GetString("Buscadores_Coste", resourceCulture);

        internal static string Buscadores_CosteConIncremento => ResourceManager.GetString("Buscadores_CosteConIncremento", resourceCulture);

        internal static string Buscadores_CosteSinIncremento => ResourceManager.GetString("Buscadores_CosteSinIncremento", resourceCulture);

        internal static string Buscadores_DuracionSeg => ResourceManager.GetString("Buscadores_DuracionSeg", resourceCulture);

        internal static string Buscadores_Extension => ResourceManager.GetString("Buscadores_Extension", resourceCulture);

        internal static string Buscadores_Fecha => ResourceManager.GetString("Buscadores_Fecha", resourceCulture);

        internal static string Buscadores_FechaAPartirDeLaCualSeVanABuscarLasLlamadasRec_Etc => ResourceManager.GetString("Buscadores_FechaAPartirDeLaCualSeVanABuscarLasLlamadasRec_Etc", resourceCulture);

        internal static string Buscadores_FechaDeFin => ResourceManager.GetString("Buscadores_FechaDeFin", resourceCulture);

        internal static string Buscadores_FechaDeFinDelPeriodoDeFacturacion => ResourceManager.GetString("Buscadores_FechaDeFinDelPeriodoDeFacturacion", resourceCulture);

        internal static string Buscadores_FechaDeInicio => ResourceManager.GetString("Buscadores_FechaDeInicio", resourceCulture);

        internal static string Buscadores_FechaDeInicioDelPeriodoDeFacturacion => ResourceManager.GetString("Buscadores_FechaDeInicioDelPeriodoDeFacturacion", resourceCulture);

        internal static string Buscadores_FechaHastaLaQueSeVanABuscarLasLlamadasEntrante_Etc => ResourceManager.GetString("Buscadores_FechaHastaLaQueSeVanABuscarLasLlamadasEntrante_Etc", resourceCulture);

        internal static string Buscadores_Habitacion => ResourceManager.GetString("Buscadores_Habitacion", resourceCulture);

        internal static string Buscadores_Hora => ResourceManager.GetString("Buscadores_Hora", resourceCulture);

        internal static string Buscadores_Incremento => ResourceManager.GetString("Buscadores_Incremento", resourceCulture);

        internal static string Buscadores_IndiqueElNombreOUnaParteDelNombreDeLaPlaza => ResourceManager.GetString("Buscadores_IndiqueElNombreOUnaParteDelNombreDeLaPlaza", resourceCulture);

        internal static string Buscadores_InformeDeLlamadasRecibidas => ResourceManager.GetString("Buscadores_InformeDeLlamadasRecibidas", resourceCulture);

        internal static string Buscadores_InformeDeResultadosDeTarificacionTelefonica => ResourceManager.GetString("Buscadores_InformeDeResultadosDeTarificacionTelefonica", resourceCulture);

        internal static string Buscadores_InformeDeTarificacionTelefonica => ResourceManager.GetString("Buscadores_InformeDeTarificacionTelefonica", resourceCulture);

        internal static string Buscadores_IntroduzcaLaExtensionQueDeseaBuscarEnElInforme => ResourceManager.GetString("Buscadores_IntroduzcaLaExtensionQueDeseaBuscarEnElInforme", resourceCulture);

        internal static string Buscadores_LlamadasAdministrativas => ResourceManager.GetString("Buscadores_LlamadasAdministrativas", resourceCulture);

        internal static string Buscadores_LlamadasDeClientes => ResourceManager.GetString("Buscadores_LlamadasDeClientes", resourceCulture);

        internal static string Buscadores_MensajeDeError => ResourceManager.GetString("Buscadores_MensajeDeError", resourceCulture);

        internal static string Buscadores_MuestraLaInformacionAgrupadaDelCosteTarificado_Etc => ResourceManager.GetString("Buscadores_MuestraLaInformacionAgrupadaDelCosteTarificado_Etc", resourceCulture);

        internal static string Buscadores_MuestraTodaLaInformacionRelacionadaConLasLlama_Etc => ResourceManager.GetString("Buscadores_MuestraTodaLaInformacionRelacionadaConLasLlama_Etc", resourceCulture);

        internal static string Buscadores_MuestraUnListadoConLasLlamadasRecibidasPorLosC_Etc => ResourceManager.GetString("Buscadores_MuestraUnListadoConLasLlamadasRecibidasPorLosC_Etc", resourceCulture);

        internal static string Buscadores_NombreDeLaPlazaDelCliente => ResourceManager.GetString("Buscadores_NombreDeLaPlazaDelCliente", resourceCulture);

        internal static string Buscadores_NombreDelClienteDelQueSeQuiereObtenerLaTarific_Etc => ResourceManager.GetString("Buscadores_NombreDelClienteDelQueSeQuiereObtenerLaTarific_Etc", resourceCulture);

        internal static string Buscadores_Origen => ResourceManager.GetString("Buscadores_Origen", resourceCulture);

        internal static string Buscadores_Pasos => ResourceManager.GetString("Buscadores_Pasos", resourceCulture);

        internal static string Buscadores_Plaza => ResourceManager.GetString("Buscadores_Plaza", resourceCulture);

        internal static string Buscadores_Relacion => ResourceManager.GetString("Buscadores_Relacion", resourceCulture);

        internal static string Buscadores_SeleccioneElIntervaloDeTiempoEnElQueSeProdujoL_Etc => ResourceManager.GetString("Buscadores_SeleccioneElIntervaloDeTiempoEnElQueSeProdujoL_Etc", resourceCulture);

        internal static string Buscadores_SeleccioneLaFechaEnLaQueSeProdujeronLasLlamada_Etc => ResourceManager.GetString("Buscadores_SeleccioneLaFechaEnLaQueSeProdujeronLasLlamada_Etc", resourceCulture);

        internal static string Buscadores_SeleccioneSiDeseaBuscarLlamadasRealizadasPorCl_Etc => ResourceManager.GetString("Buscadores_SeleccioneSiDeseaBuscarLlamadasRealizadasPorCl_Etc", resourceCulture);

        internal static string Buscadores_SeleccioneUnTipoDeTarificacion => ResourceManager.GetString("Buscadores_SeleccioneUnTipoDeTarificacion", resourceCulture);

        internal static string Buscadores_Telefono => ResourceManager.GetString("Buscadores_Telefono", resourceCulture);

        internal static string Buscadores_TelefonoDestino => ResourceManager.GetString("Buscadores_TelefonoDestino", resourceCulture);

        internal static string Buscadores_TelefonoQueRealizoLaLlamadaAlCentro => ResourceManager.GetString("Buscadores_TelefonoQueRealizoLaLlamadaAlCentro", resourceCulture);

        internal static string Buscadores_TipoDeLlamada => ResourceManager.GetString("Buscadores_TipoDeLlamada", resourceCulture);

        internal static string Buscadores_TipoDeTarificacion => ResourceManager.GetString("Buscadores_TipoDeTarificacion", resourceCulture);

        internal static string FConfiguracionTarificacion_EditandoTarifaPorPasos => ResourceManager.GetString("FConfiguracionTarificacion_EditandoTarifaPorPasos", resourceCulture);

        internal static string FConfiguracionTarificacion_ElPrecioPorPasoDeUnaTarifaNoPuedeSerDe00 => ResourceManager.GetString("FConfiguracionTarificacion_ElPrecioPorPasoDeUnaTarifaNoPuedeSerDe00", resourceCulture);

        internal static string FConfiguracionTarificacion_EstaAccionEliminaraEstaTarifaDePrecioPorPasoYC_Etc => ResourceManager.GetString("FConfiguracionTarificacion_EstaAccionEliminaraEstaTarifaDePrecioPorPasoYC_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_FechaDeAplicacion => ResourceManager.GetString("FConfiguracionTarificacion_FechaDeAplicacion", resourceCulture);

        internal static string FConfiguracionTarificacion_IntroduzcaElPrecioAlQueSeCobraraCadaPasoTarifi_Etc => ResourceManager.GetString("FConfiguracionTarificacion_IntroduzcaElPrecioAlQueSeCobraraCadaPasoTarifi_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_LaConfiguracionDeLaTarificacionPorPasosNoSePue_Etc => ResourceManager.GetString("FConfiguracionTarificacion_LaConfiguracionDeLaTarificacionPorPasosNoSePue_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_LaConfiguracionDeLaTarificacionPorTiempoNoSePu_Etc => ResourceManager.GetString("FConfiguracionTarificacion_LaConfiguracionDeLaTarificacionPorTiempoNoSePu_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_LaTarifaSeleccionadaNoSePuedeEliminarPorqueEnL_Etc => ResourceManager.GetString("FConfiguracionTarificacion_LaTarifaSeleccionadaNoSePuedeEliminarPorqueEnL_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_ModuloDeTarificacionTelefonica => ResourceManager.GetString("FConfiguracionTarificacion_ModuloDeTarificacionTelefonica", resourceCulture);

        internal static string FConfiguracionTarificacion_NuevaTarifaPorPasos => ResourceManager.GetString("FConfiguracionTarificacion_NuevaTarifaPorPasos", resourceCulture);

        internal static string FConfiguracionTarificacion_PrecioPorPaso => ResourceManager.GetString("FConfiguracionTarificacion_PrecioPorPaso", resourceCulture);

        internal static string FConfiguracionTarificacion_SeHaProducidoUnErrorGuardandoLaConfiguracionDe_Etc => ResourceManager.GetString("FConfiguracionTarificacion_SeHaProducidoUnErrorGuardandoLaConfiguracionDe_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_SeleccionaLaFechaAPartirDeLaQueSeAplicaraEstaT_Etc => ResourceManager.GetString("FConfiguracionTarificacion_SeleccionaLaFechaAPartirDeLaQueSeAplicaraEstaT_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_SeleccioneUnOperadorTelefonicoParaRealizarLaTa_Etc => ResourceManager.GetString("FConfiguracionTarificacion_SeleccioneUnOperadorTelefonicoParaRealizarLaTa_Etc", resourceCulture);

        internal static string FConfiguracionTarificacion_TarifaPorPasos => ResourceManager.GetString("FConfiguracionTarificacion_TarifaPorPasos", resourceCulture);

        internal static string FConfiguracionTarificacion_YaExisteUnaTarifaConEsaFechaDeAplicacionIntrod_Etc => ResourceManager.GetString("FConfiguracionTarificacion_YaExisteUnaTarifaConEsaFechaDeAplicacionIntrod_Etc", resourceCulture);

        internal static string Modulo_Tarificacion_Configuracion => ResourceManager.GetString("Modulo_Tarificacion_Configuracion", resourceCulture);

        internal static string Modulo_Tarificacion_ConfiguracionDelModuloDeTarificacionTelefonica => ResourceManager.GetString("Modulo_Tarificacion_ConfiguracionDelModuloDeTarificacionTelefonica", resourceCulture);

        internal static string Modulo_Tarificacion_ConfiguracionDelSistemaDeTarificacionTelefonic_Etc => ResourceManager.GetString("Modulo_Tarificacion_ConfiguracionDelSistemaDeTarificacionTelefonic_Etc", resourceCulture);

        internal static string Modulo_Tarificacion_MuestraLasTarifasDisponiblesParaTarificar => ResourceManager.GetString("Modulo_Tarificacion_MuestraLasTarifasDisponiblesParaTarificar", resourceCulture);

        internal static string Modulo_Tarificacion_Tarifas => ResourceManager.GetString("Modulo_Tarificacion_Tarifas", resourceCulture);

        internal static string Modulo_Tarificacion_TarificacionTelefonica => ResourceManager.GetString("Modulo_Tarificacion_TarificacionTelefonica", resourceCulture);

        internal static string Modulo_Tarificacion_VistaDeLlamadasRecibidas => ResourceManager.GetString("Modulo_Tarificacion_VistaDeLlamadasRecibidas", resourceCulture);

        internal static string Modulo_Tarificacion_VistaDeResultadosDeTarificacionTelefonica => ResourceManager.GetString("Modulo_Tarificacion_VistaDeResultadosDeTarificacionTelefonica", resourceCulture);

        internal static string Modulo_Tarificacion_VistaDetalladaDeTarificacionTelefonica => ResourceManager.GetString("Modulo_Tarificacion_VistaDetalladaDeTarificacionTelefonica", resourceCulture);

        internal static string Seccion_Facturacion_Facturacion => ResourceManager.GetString("Seccion_Facturacion_Facturacion", resourceCulture);

        internal static string Seccion_Facturacion_SeccionQueAgrupaLosModulosRelacionadosLosProce_Etc => ResourceManager.GetString("Seccion_Facturacion_SeccionQueAgrupaLosModulosRelacionadosLosProce_Etc", resourceCulture);
    }
}
