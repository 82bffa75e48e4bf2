// Sustituto de Modulo_GestionClientes (el módulo de clientes de la aplicación, no disponible aquí): la carga
// de un cliente desde la BD y los iconos compuestos de sus acciones.
using System;
using System.Drawing;
using System.Linq;
using BD;
using PGNucleo;

namespace Modulo_GestionClientes
{
    public class Entidad_Cliente : IDisposable
    {
        private BDDataContext _DC;

        public CLI_Cliente ClienteActual { get; private set; }

        public void Cargar(int id)
        {
            _DC = new BDDataContext();
            ClienteActual = _DC.CLI_Clientes.First(x => x.ID == id);
        }

        public void Dispose()
        {
            _DC?.Dispose();
        }
    }

    public static class ContenedorCliente
    {
        /// <summary>
        /// La imagen al tamaño pedido con la marca del tipo de icono en su esquina inferior derecha
        /// </summary>
        public static Image CrearIconoCompuesto(Image imagen, PGTipoIcono tipo, Size tamaño)
        {
            var icono = new Bitmap(tamaño.Width, tamaño.Height);
            using (var g = Graphics.FromImage(icono))
            {
                g.DrawImage(imagen, 0, 0, tamaño.Width, tamaño.Height);
                if (tipo == PGTipoIcono.Finalizacion)
                {
                    g.FillEllipse(Brushes.ForestGreen, tamaño.Width / 2, tamaño.Height / 2, tamaño.Width / 2 - 1, tamaño.Height / 2 - 1);
                }
            }
            return icono;
        }
    }
}
