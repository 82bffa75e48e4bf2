// Sustituto de PGNucleo.GestorClase (editor de objetos del marco anfitrión, no disponible aquí): muestra un
// campo por propiedad del objeto enlazado, con su título y su editor, y lleva los valores del objeto a los
// editores y de vuelta.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace PGNucleo
{
    public class GestorClase : UserControl, ISupportInitialize
    {
        private bool _SoloLectura;
        private bool _SuspenderRepintado;

        public delegate void Delegate_ValorCambiado(object sender, Campo campo, EventArgs e);

        public event Delegate_ValorCambiado ValorCambiado;

        public List<Campo> Configuracion { get; } = new List<Campo>();
        public OrigenDatos_Objeto OrigenDatos { get; set; }
        public object Objeto => OrigenDatos?.Objeto;
        public bool DatosModificados { get; private set; }
        public bool MostrarCabecera { get; set; }
        public string TextoCabecera { get; set; }
        public Image ImagenCabecera { get; set; }
        public bool MostrarColumnaChecks { get; set; }
        public int SeparacionCabecera { get; set; }
        public int SeparacionVertical { get; set; }

        public bool SoloLectura
        {
            get { return _SoloLectura; }
            set
            {
                _SoloLectura = value;
                Distribuir();
            }
        }

        public bool SuspenderRepintado
        {
            get { return _SuspenderRepintado; }
            set
            {
                _SuspenderRepintado = value;
                Distribuir();
            }
        }

        public Campo this[string nombre] => Configuracion.FirstOrDefault(x => x.Nombre == nombre);

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// Un campo por cada propiedad pública del objeto, con el nombre de la propiedad
        /// </summary>
        public void RegenerarConfiguracionDefecto()
        {
            Configuracion.Clear();
            foreach (var propiedad in OrigenDatos.Tipo.GetProperties())
            {
                var tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                if (tipo == typeof(DateTime))
                    Configuracion.Add(new CampoFecha(propiedad.Name, propiedad.Name, "", false));
                else if (tipo.IsPrimitive || tipo == typeof(decimal))
                    Configuracion.Add(new CampoNumero(propiedad.Name, propiedad.Name, "", false) { PermitirDecimales = tipo == typeof(decimal) || tipo == typeof(float) || tipo == typeof(double) });
                else
                    Configuracion.Add(new Campo(propiedad.Name, propiedad.Name, "", false));
            }
        }

        public void EscribirDatosEnControles()
        {
            Distribuir();
            foreach (var campo in Configuracion)
            {
                var propiedad = Propiedad(campo);
                if (propiedad == null) continue;
                campo.Valor = propiedad.GetValue(Objeto);
                AvisarValorCambiado(campo);
            }
            DatosModificados = false;
        }

        public void LeerDatosDeControles()
        {
            foreach (var campo in Configuracion)
            {
                var propiedad = Propiedad(campo);
                if (propiedad == null || !propiedad.CanWrite) continue;

                var tipo = Nullable.GetUnderlyingType(propiedad.PropertyType) ?? propiedad.PropertyType;
                object valor = campo.Valor;
                if (valor == null || valor as string == "")
                    valor = tipo == propiedad.PropertyType && tipo.IsValueType ? Activator.CreateInstance(tipo) : null;
                else
                    valor = Convert.ChangeType(valor, tipo, CultureInfo.CurrentCulture);

                if (!Equals(valor, propiedad.GetValue(Objeto)))
                {
                    propiedad.SetValue(Objeto, valor);
                    DatosModificados = true;
                }
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            Distribuir();
            base.OnLoad(e);
        }

        internal void AvisarValorCambiado(Campo campo)
        {
            ValorCambiado?.Invoke(this, campo, EventArgs.Empty);
        }

        /// <summary>
        /// El primer campo obligatorio que está vacío, o null si no hay ninguno
        /// </summary>
        internal Campo CampoObligatorioVacio()
        {
            return Configuracion.FirstOrDefault(x => x.Obligatorio && (x.Valor == null || x.Valor as string == ""));
        }

        private System.Reflection.PropertyInfo Propiedad(Campo campo)
        {
            return campo.Nombre == null || OrigenDatos == null ? null : OrigenDatos.Tipo.GetProperty(campo.Nombre);
        }

        /// <summary>
        /// Coloca el título y el editor de cada campo, uno bajo otro; un salto de columna empieza otra columna
        /// </summary>
        private void Distribuir()
        {
            if (_SuspenderRepintado) return;

            SuspendLayout();
            Controls.Clear();
            int x = 3, arriba = 3;
            if (MostrarCabecera)
            {
                var fuente = new Font(Font, FontStyle.Bold);
                var ancho = Math.Max(Width - 6, 100);
                var tamaño = TextRenderer.MeasureText(TextoCabecera, fuente, new Size(ancho, 0), TextFormatFlags.WordBreak);
                Controls.Add(new Label { Text = TextoCabecera, Location = new Point(3, 3), Size = new Size(ancho, tamaño.Height + 4), Font = fuente });
                arriba += tamaño.Height + 4 + SeparacionCabecera;
            }
            int y = arriba;
            foreach (var campo in Configuracion)
            {
                campo.Gestor = this;
                if (campo is CampoSaltoColumna)
                {
                    x += 320;
                    y = arriba;
                    continue;
                }
                Controls.Add(new Label { Text = campo.Titulo, Location = new Point(x, y + 3), Size = new Size(130, 20) });
                campo.Editor.Location = new Point(x + 135, y);
                campo.Editor.Width = 170;
                campo.Editor.Enabled = !_SoloLectura;
                Controls.Add(campo.Editor);
                y += campo.Editor.Height + SeparacionVertical + 3;
            }
            ResumeLayout();
        }

        public class OrigenDatos_Objeto
        {
            public OrigenDatos_Objeto(Type tipo, object objeto)
            {
                Tipo = tipo;
                Objeto = objeto;
            }

            public Type Tipo { get; }
            public object Objeto { get; }
        }

        public class Campo
        {
            private Control _Editor;

            internal GestorClase Gestor;

            protected Campo()
            {
            }

            public Campo(string titulo, string nombre, string ayuda, bool mostrarCheck)
            {
                Titulo = titulo;
                Nombre = nombre;
                Ayuda = ayuda;
                MostrarCheck = mostrarCheck;
            }

            public string Titulo { get; set; }
            public string Nombre { get; set; }
            public string Ayuda { get; set; }
            public bool Obligatorio { get; set; }
            public bool MostrarCheck { get; set; }

            public Control Editor => _Editor ?? (_Editor = CrearEditor());

            public virtual object Valor
            {
                get { return Editor.Text; }
                set { Editor.Text = Convert.ToString(value, CultureInfo.CurrentCulture); }
            }

            protected virtual Control CrearEditor()
            {
                var editor = new TextBox();
                editor.TextChanged += (s, e) => Cambiado();
                return editor;
            }

            protected void Cambiado()
            {
                Gestor?.AvisarValorCambiado(this);
            }
        }

        public class CampoSaltoColumna : Campo
        {
        }

        public class CampoNumero : Campo
        {
            public CampoNumero(string titulo, string nombre, string ayuda, bool mostrarCheck) : base(titulo, nombre, ayuda, mostrarCheck)
            {
            }

            public bool PermitirDecimales { get; set; }
            public bool PermitirNegativos { get; set; }

            /// <summary>
            /// Sólo admite cifras, el separador decimal si se permiten decimales y el signo si se permiten negativos
            /// </summary>
            protected override Control CrearEditor()
            {
                var editor = base.CrearEditor();
                editor.KeyPress += (s, e) =>
                {
                    var tecla = e.KeyChar.ToString();
                    e.Handled = !(char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar)
                        || (PermitirDecimales && tecla == CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
                        || (PermitirNegativos && tecla == CultureInfo.CurrentCulture.NumberFormat.NegativeSign));
                };
                return editor;
            }
        }

        public class CampoFecha : Campo
        {
            public CampoFecha(string titulo, string nombre, string ayuda, bool mostrarCheck) : base(titulo, nombre, ayuda, mostrarCheck)
            {
            }

            public PGFormatoFecha FormatoDateTime
            {
                set { ((DateTimePicker)Editor).CustomFormat = value == PGFormatoFecha.FechaHoraCorta ? "dd/MM/yyyy HH:mm" : "dd/MM/yyyy"; }
            }

            public override object Valor
            {
                get { return ((DateTimePicker)Editor).Value; }
                set { ((DateTimePicker)Editor).Value = value is DateTime fecha ? fecha : DateTime.Now; }
            }

            protected override Control CrearEditor()
            {
                var editor = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy" };
                editor.ValueChanged += (s, e) => Cambiado();
                return editor;
            }
        }

        public class CampoCombo : Campo
        {
            private readonly List<KeyValuePair<object, string>> _Elementos = new List<KeyValuePair<object, string>>();

            public CampoCombo(Campo campo) : base(campo.Titulo, campo.Nombre, campo.Ayuda, campo.MostrarCheck)
            {
                Obligatorio = campo.Obligatorio;
            }

            /// <summary>
            /// Lista los elementos recibidos: muestra su miembro de texto y su valor es su miembro de valor
            /// </summary>
            public void SetDataSource(IEnumerable lista, string miembroTexto, string miembroValor)
            {
                var combo = (ComboBox)Editor;
                _Elementos.Clear();
                combo.Items.Clear();
                foreach (var elemento in lista)
                {
                    var tipo = elemento.GetType();
                    _Elementos.Add(new KeyValuePair<object, string>(tipo.GetProperty(miembroValor).GetValue(elemento), Convert.ToString(tipo.GetProperty(miembroTexto).GetValue(elemento))));
                    combo.Items.Add(_Elementos.Last().Value);
                }
            }

            public override object Valor
            {
                get
                {
                    var indice = ((ComboBox)Editor).SelectedIndex;
                    return indice < 0 ? null : _Elementos[indice].Key;
                }
                set { ((ComboBox)Editor).SelectedIndex = _Elementos.FindIndex(x => Equals(x.Key, value)); }
            }

            protected override Control CrearEditor()
            {
                var editor = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                editor.SelectedIndexChanged += (s, e) => Cambiado();
                return editor;
            }
        }
    }
}
