// Sustituto de BD (la capa de datos LINQ to SQL sobre SQL Server, que no hay aquí): las entidades que usa el
// módulo. Las referencias se resuelven dentro del contexto y, como en las clases que genera LINQ to SQL,
// fijar un lado de una relación fija el otro.
using System;
using System.Linq;

namespace BD
{
    public class PGT_Modulo : Entidad
    {
        public string Configuracion { get; set; }
    }

    public class PGT_Servicio : Entidad
    {
        public string Configuracion { get; set; }
    }

    public class TAR_Operador : Entidad
    {
        public string Nombre { get; set; }
        public int? IDOperadorRemoto { get; set; }

        public string NombreTarifaActual => BuscarVersionActual()?.Nombre;

        /// <summary>
        /// La tarifa del operador en vigor: la última cuya versión no se aplica después de ahora
        /// </summary>
        public TAR_Tarifa BuscarVersionActual()
        {
            return Contexto?.Filas<TAR_Tarifa>()
                .Where(x => x.IDOperador == ID && x.TAR_VersionTarifa.FechaAplicacion <= DateTime.Now)
                .OrderByDescending(x => x.TAR_VersionTarifa.FechaAplicacion)
                .FirstOrDefault();
        }
    }

    /// <summary>
    /// Tarifa de un operador en una versión de tarifa
    /// </summary>
    public class TAR_Tarifa : Entidad
    {
        public int IDOperador { get; set; }
        public int IDVersionTarifa { get; set; }
        public string Nombre { get; set; }

        public TAR_VersionTarifa TAR_VersionTarifa => Buscar<TAR_VersionTarifa>(x => x.ID == IDVersionTarifa);
    }

    public class TAR_VersionTarifa : Entidad
    {
        private TAR_VersionTarifaPaso _Paso;

        public DateTime FechaAplicacion { get; set; }

        public TAR_VersionTarifaPaso TAR_VersionTarifaPaso
        {
            get { return _Paso ?? Buscar<TAR_VersionTarifaPaso>(x => x.IDVersionTarifa == ID); }
            set
            {
                _Paso = value;
                if (value != null && value.TAR_VersionTarifa != this) value.TAR_VersionTarifa = this;
            }
        }
    }

    public class TAR_VersionTarifaPaso : Entidad
    {
        private TAR_VersionTarifa _Version;

        public int IDVersionTarifa { get; set; }
        public float Precio { get; set; }

        public TAR_VersionTarifa TAR_VersionTarifa
        {
            get { return _Version ?? Buscar<TAR_VersionTarifa>(x => x.ID == IDVersionTarifa); }
            set
            {
                _Version = value;
                if (value != null && value.TAR_VersionTarifaPaso != this) value.TAR_VersionTarifaPaso = this;
            }
        }

        internal override void SincronizarClaves()
        {
            if (_Version != null) IDVersionTarifa = _Version.ID;
        }
    }

    public class TAR_Llamada : Entidad
    {
        public int? IDVersionTarifa { get; set; }
    }

    public class TAR_TipoTarificacion : Entidad
    {
        public string Nombre { get; set; }
    }

    public class PAC_Persona : Entidad
    {
        public string NombreCompleto { get; set; }
    }

    /// <summary>
    /// Cliente: su persona tiene su mismo ID
    /// </summary>
    public class CLI_Cliente : Entidad
    {
        public PAC_Persona PAC_Persona => Buscar<PAC_Persona>(x => x.ID == ID);
    }
}
