// Ejemplo de arranque: hace la parte del anfitrión y nada más. Carga el ensamblado del módulo, crea por
// reflexión sus secciones, módulos y acciones y los muestra en un árbol. El módulo requiere licencia y aquí
// no hay ninguna, así que abrir cualquiera de sus entradas sólo avisa de ello.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PGNucleo;

namespace Ejemplo
{
    internal static class Programa
    {
        [STAThread]
        private static void Main()
        {
            // Sets both the formatting culture and the UI culture to Spanish (Spain) before any
            // control is created, so numbers, dates and resource lookups in the window follow
            // es-ES.
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            Application.EnableVisualStyles();

            // The module assembly has to sit next to the executable; if it is missing, LoadFrom
            // throws and no window is shown.
            var ensamblado = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modulo_Tarificacion.dll"));
            // Abstract types are dropped because Activator.CreateInstance cannot build them. Each
            // class that is kept and derives from one of the three bases needs a public
            // parameterless constructor.
            var tipos = ensamblado.GetTypes().Where(x => !x.IsAbstract).ToList();
            // IsSubclassOf matches direct and indirect subclasses but not the base class itself.
            var secciones = tipos.Where(x => x.IsSubclassOf(typeof(PGSeccion))).Select(x => (PGSeccion)Activator.CreateInstance(x)).ToList();
            var modulos = tipos.Where(x => x.IsSubclassOf(typeof(PGModulo))).Select(x => (PGModulo)Activator.CreateInstance(x)).ToList();
            var acciones = tipos.Where(x => x.IsSubclassOf(typeof(PGAccionApartado))).Select(x => (PGAccionApartado)Activator.CreateInstance(x)).ToList();

            var arbol = new TreeView { Dock = DockStyle.Fill };
            foreach (var seccion in secciones.OrderBy(x => x.Posicion))
            {
                var nodoSeccion = arbol.Nodes.Add(seccion.Nombre + " (sección " + seccion.ID + ")");
                // A module is placed under a section only when its IDSeccion equals that section's
                // ID, so a module whose IDSeccion matches no section never appears in the tree.
                foreach (var modulo in modulos.Where(x => x.IDSeccion == seccion.ID).OrderBy(x => x.Posicion))
                {
                    var nodoModulo = nodoSeccion.Nodes.Add(modulo.Nombre + " (módulo " + modulo.ID + ", manual " + modulo.NombreFicheroManual + ")");
                    // The module kept in Tag is what the double-click handler reads. The section
                    // node has no Tag, and each apartado or vista node gets the same module, so
                    // double-clicking any of them shows that module's warning.
                    nodoModulo.Tag = modulo;
                    foreach (var apartado in modulo.Apartados.OrderBy(x => x.Posicion))
                    {
                        nodoModulo.Nodes.Add(new TreeNode(apartado.Nombre + " (apartado " + apartado.ID + ")") { Tag = modulo, ToolTipText = apartado.Descripcion });
                    }
                    foreach (var vista in modulo.VistasInforme)
                    {
                        nodoModulo.Nodes.Add(new TreeNode(vista.Nombre + " (vista " + vista.ID + ")") { Tag = modulo, ToolTipText = vista.Descripcion });
                    }
                }
            }
            // First throws if the assembly defines no PGModulo subclass, even when there are no
            // actions to show.
            var modulo0 = modulos.First();
            // Each distinct IDApartado gets one root node, with its actions under it ordered by
            // Posicion. Those actions are tagged with the first module found, so they report that
            // module's licence state.
            foreach (var grupo in acciones.GroupBy(x => x.IDApartado))
            {
                var nodoApartado = arbol.Nodes.Add("Apartado " + grupo.Key + " (de otro módulo)");
                foreach (var accion in grupo.OrderBy(x => x.Posicion))
                {
                    nodoApartado.Nodes.Add(new TreeNode(accion.Grupo + ": " + accion.Nombre) { Tag = modulo0, ToolTipText = accion.Descripcion });
                }
            }
            // Without this, the ToolTipText set on the nodes is never displayed.
            arbol.ShowNodeToolTips = true;
            arbol.ExpandAll();
            arbol.NodeMouseDoubleClick += (s, e) =>
            {
                // Nodes with no module in Tag, and modules that need no licence, make a
                // double-click do nothing.
                if (e.Node.Tag is PGModulo modulo && modulo.RequiereLicencia)
                {
                    MessageBox.Show("El módulo «" + modulo.Nombre + "» necesita una licencia y no hay ninguna.", "Licencia", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            };

            var ventana = new Form { Text = "Anfitrión de ejemplo", ClientSize = new System.Drawing.Size(640, 420) };
            ventana.Controls.Add(arbol);
            Application.Run(ventana);
        }
    }
}
