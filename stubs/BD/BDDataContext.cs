// Sustituto de BD (la capa de datos LINQ to SQL sobre SQL Server, que no hay aquí): la base de datos es un
// fichero XML, el que nombra el valor "FicheroBD" de la configuración (.config) del programa. Cada contexto
// lee el fichero al crearse y trabaja sobre su copia; SubmitChanges la vuelve a escribir.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace BD
{
    /// <summary>
    /// Fila de una tabla: su clave es ID
    /// </summary>
    public abstract class Entidad
    {
        internal BDDataContext Contexto;

        public int ID { get; set; }

        /// <summary>
        /// Toma las claves ajenas de las referencias fijadas
        /// </summary>
        internal virtual void SincronizarClaves()
        {
        }

        protected T Buscar<T>(Func<T, bool> condicion) where T : Entidad
        {
            return Contexto?.Filas<T>().FirstOrDefault(condicion);
        }
    }

    public class ChangeSet
    {
        public IList<object> Inserts { get; internal set; }
        public IList<object> Deletes { get; internal set; }
        public IList<object> Updates { get; internal set; }
    }

    public class Table<T> : IEnumerable<T> where T : Entidad
    {
        private readonly BDDataContext _Contexto;

        internal Table(BDDataContext contexto)
        {
            _Contexto = contexto;
        }

        public void InsertOnSubmit(T entidad)
        {
            entidad.Contexto = _Contexto;
            _Contexto.Insertadas.Add(entidad);
        }

        public void DeleteOnSubmit(T entidad)
        {
            _Contexto.Eliminadas.Add(entidad);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _Contexto.Filas<T>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class BDDataContext : IDisposable
    {
        private static readonly Type[] Tablas =
        {
            typeof(PGT_Modulo), typeof(PGT_Servicio), typeof(TAR_Operador), typeof(TAR_VersionTarifa), typeof(TAR_Tarifa),
            typeof(TAR_VersionTarifaPaso), typeof(TAR_Llamada), typeof(PAC_Persona), typeof(CLI_Cliente)
        };

        private readonly string _Fichero;
        private readonly Dictionary<Type, List<Entidad>> _Filas = Tablas.ToDictionary(x => x, x => new List<Entidad>());
        private Dictionary<Entidad, string> _Originales;
        internal readonly List<Entidad> Insertadas = new List<Entidad>();
        internal readonly List<Entidad> Eliminadas = new List<Entidad>();

        /// <summary>
        /// Unlike the LINQ to SQL DataContext, which takes a connection and queries on demand, this
        /// constructor loads every row from the XML file at once.
        /// </summary>
        public BDDataContext()
        {
            _Fichero = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["FicheroBD"]);
            foreach (var elemento in XDocument.Load(_Fichero).Root.Elements())
            {
                var tipo = Tablas.First(x => x.Name == elemento.Name.LocalName);
                var entidad = (Entidad)Activator.CreateInstance(tipo);
                entidad.Contexto = this;
                foreach (var atributo in elemento.Attributes())
                {
                    var propiedad = tipo.GetProperty(atributo.Name.LocalName);
                    var tipoValor = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                    propiedad.SetValue(entidad, Convert.ChangeType(atributo.Value, tipoValor, CultureInfo.InvariantCulture));
                }
                _Filas[tipo].Add(entidad);
            }
            _Originales = _Filas.Values.SelectMany(x => x).ToDictionary(x => x, Valores);
        }

        public Table<PGT_Modulo> PGT_Modulos => new Table<PGT_Modulo>(this);
        public Table<PGT_Servicio> PGT_Servicios => new Table<PGT_Servicio>(this);
        public Table<TAR_Operador> TAR_Operadors => new Table<TAR_Operador>(this);
        public Table<TAR_Tarifa> TAR_Tarifas => new Table<TAR_Tarifa>(this);
        public Table<TAR_VersionTarifa> TAR_VersionTarifas => new Table<TAR_VersionTarifa>(this);
        public Table<TAR_VersionTarifaPaso> TAR_VersionTarifaPasos => new Table<TAR_VersionTarifaPaso>(this);
        public Table<TAR_Llamada> TAR_Llamadas => new Table<TAR_Llamada>(this);
        public Table<PAC_Persona> PAC_Personas => new Table<PAC_Persona>(this);
        public Table<CLI_Cliente> CLI_Clientes => new Table<CLI_Cliente>(this);

        internal IEnumerable<T> Filas<T>() where T : Entidad
        {
            return _Filas[typeof(T)].Cast<T>();
        }

        public ChangeSet GetChangeSet()
        {
            foreach (var entidad in _Originales.Keys) entidad.SincronizarClaves();
            return new ChangeSet
            {
                Inserts = Insertadas.Cast<object>().ToList(),
                Deletes = Eliminadas.Cast<object>().ToList(),
                Updates = _Originales.Where(x => !Eliminadas.Contains(x.Key) && Valores(x.Key) != x.Value).Select(x => (object)x.Key).ToList()
            };
        }

        /// <summary>
        /// Da a las filas nuevas el ID siguiente de su tabla, quita las eliminadas, toma las claves ajenas de las
        /// referencias y escribe el fichero
        /// </summary>
        public void SubmitChanges()
        {
            foreach (var entidad in Insertadas)
            {
                var filas = _Filas[entidad.GetType()];
                // The database assigns no identity here: a new row gets its table's highest ID
                // plus one. For example, IDs 3 and 7 give 8, and an empty table gives 1.
                entidad.ID = filas.Select(x => x.ID).DefaultIfEmpty().Max() + 1;
                filas.Add(entidad);
            }
            foreach (var entidad in Eliminadas) _Filas[entidad.GetType()].Remove(entidad);
            Insertadas.Clear();
            Eliminadas.Clear();

            var todas = _Filas.Values.SelectMany(x => x).ToList();
            foreach (var entidad in todas) entidad.SincronizarClaves();
            new XDocument(new XElement("BD", todas.Select(entidad => new XElement(entidad.GetType().Name,
                Columnas(entidad.GetType()).Where(x => x.GetValue(entidad) != null).Select(x => new XAttribute(x.Name, Texto(x.GetValue(entidad)))))))).Save(_Fichero);
            _Originales = todas.ToDictionary(x => x, Valores);
        }

        /// <summary>
        /// This method is empty. The LINQ to SQL DataContext releases its connection on Dispose.
        /// </summary>
        public void Dispose()
        {
        }

        private static IEnumerable<PropertyInfo> Columnas(Type tipo)
        {
            return tipo.GetProperties().Where(x => x.CanWrite && (x.PropertyType.IsValueType || x.PropertyType == typeof(string)));
        }

        private static string Texto(object valor)
        {
            return valor is DateTime fecha ? fecha.ToString("s") : Convert.ToString(valor, CultureInfo.InvariantCulture);
        }

        private static string Valores(Entidad entidad)
        {
            return string.Join("|", Columnas(entidad.GetType()).Select(x => Texto(x.GetValue(entidad))));
        }
    }
}
