// Stand-in for DevExpress.Xpf.Editors (DevExpress 14.2): editors that hold their edit value, keep their text and
// selection in step with it and raise EditValueChanged / Validate; no drawing.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Editors.Validation.Native;

namespace DevExpress.Xpf.Editors
{
    public enum MaskType { None, Numeric, DateTime }

    public enum GlyphKind { Regular }

    public enum EditorStringId { ImageEdit_OpenFileFilter }

    public delegate void EditValueChangedEventHandler(object sender, EditValueChangedEventArgs e);

    public delegate void ValidationEventHandler(object sender, ValidationEventArgs e);

    public partial class EditValueChangedEventArgs : RoutedEventArgs
    {
        public EditValueChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }

    public partial class ValidationEventArgs : RoutedEventArgs
    {
        public ValidationEventArgs(object value, UpdateEditorSource updateSource)
        {
            Value = value;
            UpdateSource = updateSource;
        }

        public object Value { get; }
        public UpdateEditorSource UpdateSource { get; }
        public bool IsValid { get; set; } = true;
    }

    public static partial class EditorLocalizer
    {
        public static string GetString(EditorStringId id)
        {
            switch (id)
            {
                case EditorStringId.ImageEdit_OpenFileFilter:
                    return "Image Files (*.bmp;*.jpg;*.jpeg;*.gif;*.png)|*.bmp;*.jpg;*.jpeg;*.gif;*.png|All files (*.*)|*.*";
                default:
                    return id.ToString();
            }
        }
    }

    // Base of every editor: the value, its change event and validation (on each change, and on leaving the editor).
    public partial class BaseEdit : Control
    {
        public static readonly DependencyProperty EditValueProperty = DependencyProperty.Register("EditValue", typeof(object), typeof(BaseEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((BaseEdit)d).OnEditValueChanged(e.OldValue, e.NewValue)));
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(BaseEdit));

        public object EditValue { get => GetValue(EditValueProperty); set => SetValue(EditValueProperty, value); }
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

        public event EditValueChangedEventHandler EditValueChanged;
        public event ValidationEventHandler Validate;

        // True while the last validation refused the value; a refusal while the value is being set (ValueChanging) counts once
        // the editor is left (LostFocus).
        public bool HasValidationError { get; private set; }

        protected virtual void OnEditValueChanged(object oldValue, object newValue)
        {
            Valider(UpdateEditorSource.ValueChanging);
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(oldValue, newValue));
        }

        protected override void OnLostKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnLostKeyboardFocus(e);
            Valider(UpdateEditorSource.LostFocus);
        }

        private void Valider(UpdateEditorSource source)
        {
            ValidationEventArgs e = new ValidationEventArgs(EditValue, source);
            Validate?.Invoke(this, e);
            if (e.IsValid || source != UpdateEditorSource.ValueChanging)
                HasValidationError = !e.IsValid;
        }

        // Value of a member (DisplayMember, ValueMember) of a list item: a DataRowView column or an object property.
        internal static object ValeurMembre(object element, string membre)
        {
            if (element == null || string.IsNullOrEmpty(membre))
                return element;
            object valeur = TypeDescriptor.GetProperties(element)[membre]?.GetValue(element);
            return valeur is DBNull ? null : valeur;
        }

        internal static IList ListeDe(object source)
        {
            if (source is DataTable table)
                return table.DefaultView;
            return source as IList ?? (source as IEnumerable)?.Cast<object>().ToList();
        }
    }

    // Text editors: Text and EditValue follow each other; EditValueType and the mask give the type of the value read from the text.
    public partial class TextEditBase : BaseEdit
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(TextEditBase),
            new FrameworkPropertyMetadata("", FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextEditBase)d).OnTextChanged((string)e.NewValue)));
        public static readonly DependencyProperty MaskTypeProperty = DependencyProperty.Register("MaskType", typeof(MaskType), typeof(TextEditBase),
            new FrameworkPropertyMetadata(MaskType.None));
        public static readonly DependencyProperty MaskProperty = DependencyProperty.Register("Mask", typeof(string), typeof(TextEditBase),
            new FrameworkPropertyMetadata(""));

        private bool synchroTexte;

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public MaskType MaskType { get => (MaskType)GetValue(MaskTypeProperty); set => SetValue(MaskTypeProperty, value); }
        public string Mask { get => (string)GetValue(MaskProperty); set => SetValue(MaskProperty, value); }
        public bool MaskUseAsDisplayFormat { get; set; }
        public Type EditValueType { get; set; }

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            if (!synchroTexte)
                AfficherValeur();
            base.OnEditValueChanged(oldValue, newValue);
        }

        // Shows EditValue as text, without reading the text back into EditValue.
        protected void AfficherValeur()
        {
            synchroTexte = true;
            try
            {
                Text = FormaterValeur(EditValue);
            }
            finally
            {
                synchroTexte = false;
            }
        }

        private void OnTextChanged(string texte)
        {
            if (synchroTexte)
                return;
            synchroTexte = true;
            try
            {
                EditValue = ConvertirTexte(texte);
            }
            finally
            {
                synchroTexte = false;
            }
        }

        protected virtual string FormaterValeur(object valeur)
        {
            if (MaskType != MaskType.None && !string.IsNullOrEmpty(Mask) && valeur is IFormattable formattable)
                return formattable.ToString(Mask, CultureInfo.CurrentCulture);
            return Convert.ToString(valeur, CultureInfo.CurrentCulture);
        }

        protected virtual object ConvertirTexte(string texte)
        {
            Type type = EditValueType != null ? Nullable.GetUnderlyingType(EditValueType) ?? EditValueType
                : MaskType == MaskType.Numeric ? typeof(decimal) : MaskType == MaskType.DateTime ? typeof(DateTime) : typeof(string);
            if (type == typeof(string))
                return texte;
            if (string.IsNullOrEmpty(texte))
                return null;
            if (type == typeof(DateTime))
                return DateTime.Parse(texte, CultureInfo.CurrentCulture);
            return Convert.ChangeType(decimal.Parse(texte, NumberStyles.Any, CultureInfo.CurrentCulture), type, CultureInfo.CurrentCulture);
        }
    }

    public partial class TextEdit : TextEditBase
    {
        public bool AcceptsReturn { get; set; }
        public string NullText { get; set; }
        public bool ShowBorder { get; set; } = true;
        public TextWrapping TextWrapping { get; set; }
        public ScrollBarVisibility VerticalScrollBarVisibility { get; set; }

        // The selection is drawn by the editor's template, which this stand-in does not have.
        public void SelectAll()
        {
        }
    }

    public partial class PasswordBoxEdit : TextEditBase
    {
        public string Password { get => Text; set => Text = value; }
    }

    public partial class ButtonInfo : FrameworkContentElement
    {
        public GlyphKind GlyphKind { get; set; }

#pragma warning disable CS0067 // raised by a click on the drawn button; this stand-in draws nothing
        public event RoutedEventHandler Click;
#pragma warning restore CS0067
    }

    public partial class ButtonEdit : TextEdit
    {
        public ObservableCollection<ButtonInfo> Buttons { get; } = new ObservableCollection<ButtonInfo>();
        public bool AllowDefaultButton { get; set; } = true;
    }

    public partial class DateEdit : ButtonEdit
    {
        static DateEdit()
        {
            MaskTypeProperty.OverrideMetadata(typeof(DateEdit), new FrameworkPropertyMetadata(MaskType.DateTime));
            MaskProperty.OverrideMetadata(typeof(DateEdit), new FrameworkPropertyMetadata("d"));
        }
    }

    public partial class SpinEdit : ButtonEdit
    {
        public bool IsFloatValue { get; set; } = true;
        public decimal? MinValue { get; set; }
    }

    // Editors with a list (ComboBoxEdit, LookUpEdit): EditValue is the ValueMember of the selected item, Text its DisplayMember.
    public partial class LookUpEditBase : ButtonEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(LookUpEditBase),
            new FrameworkPropertyMetadata(null, (d, e) => ((LookUpEditBase)d).ResoudreSelection()));
        public static readonly DependencyProperty SelectedIndexProperty = DependencyProperty.Register("SelectedIndex", typeof(int), typeof(LookUpEditBase),
            new FrameworkPropertyMetadata(-1, (d, e) => ((LookUpEditBase)d).OnSelectedIndexChanged((int)e.NewValue)));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(LookUpEditBase),
            new FrameworkPropertyMetadata(null, (d, e) => ((LookUpEditBase)d).OnSelectedItemChanged(e.NewValue)));

        private bool synchroListe;
        private string displayMember;
        private string valueMember;

        public LookUpEditBase()
        {
            Items.CollectionChanged += (s, e) => ResoudreSelection();
        }

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
        public bool IsTextEditable { get; set; } = true;
        public object SelectedItemValue => ValeurMembre(SelectedItem, ValueMember);
        public string DisplayMember { get => displayMember; set { displayMember = value; ResoudreSelection(); } }
        public string ValueMember { get => valueMember; set { valueMember = value; ResoudreSelection(); } }

        public event RoutedEventHandler SelectedIndexChanged;

        private IList Elements => ListeDe(ItemsSource) ?? Items;

        private object ElementDeValeur(object valeur)
        {
            return valeur == null ? null : Elements.Cast<object>().FirstOrDefault(el => Equals(ValeurMembre(el, ValueMember), valeur));
        }

        private int IndexDe(object element)
        {
            return element == null ? -1 : Elements.IndexOf(element);
        }

        // After the list, or the members that read it, change: the item that carries the current EditValue is selected again.
        private void ResoudreSelection()
        {
            if (synchroListe)
                return;
            synchroListe = true;
            try
            {
                object element = ElementDeValeur(EditValue);
                SelectedItem = element;
                SelectedIndex = IndexDe(element);
                AfficherValeur();
            }
            finally
            {
                synchroListe = false;
            }
        }

        private void OnSelectedIndexChanged(int index)
        {
            if (!synchroListe)
            {
                synchroListe = true;
                try
                {
                    IList elements = Elements;
                    SelectedItem = index >= 0 && index < elements.Count ? elements[index] : null;
                    EditValue = ValeurMembre(SelectedItem, ValueMember);
                }
                finally
                {
                    synchroListe = false;
                }
            }
            SelectedIndexChanged?.Invoke(this, new RoutedEventArgs());
        }

        private void OnSelectedItemChanged(object element)
        {
            if (synchroListe)
                return;
            synchroListe = true;
            try
            {
                SelectedIndex = IndexDe(element);
                EditValue = ValeurMembre(element, ValueMember);
            }
            finally
            {
                synchroListe = false;
            }
        }

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            if (!synchroListe)
            {
                synchroListe = true;
                try
                {
                    object element = ElementDeValeur(newValue);
                    SelectedItem = element;
                    SelectedIndex = IndexDe(element);
                }
                finally
                {
                    synchroListe = false;
                }
            }
            base.OnEditValueChanged(oldValue, newValue);
        }

        protected override string FormaterValeur(object valeur)
        {
            object element = ElementDeValeur(valeur);
            return element != null ? Convert.ToString(ValeurMembre(element, DisplayMember), CultureInfo.CurrentCulture) : base.FormaterValeur(valeur);
        }

        protected override object ConvertirTexte(string texte)
        {
            object element = Elements.Cast<object>().FirstOrDefault(el => Convert.ToString(ValeurMembre(el, DisplayMember), CultureInfo.CurrentCulture) == texte);
            return element != null ? ValeurMembre(element, ValueMember) : base.ConvertirTexte(texte);
        }
    }

    public partial class ComboBoxEdit : LookUpEditBase
    {
    }

    public partial class LookUpEdit : LookUpEditBase
    {
    }

    public partial class CheckEdit : BaseEdit
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(CheckEdit),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((CheckEdit)d).OnIsCheckedChanged((bool?)e.NewValue)));
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(CheckEdit));

        private bool synchroCoche;

        public bool? IsChecked { get => (bool?)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
        public object Content { get => GetValue(ContentProperty); set => SetValue(ContentProperty, value); }

        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;

        private void OnIsCheckedChanged(bool? coche)
        {
            if (!synchroCoche)
            {
                synchroCoche = true;
                try
                {
                    EditValue = coche;
                }
                finally
                {
                    synchroCoche = false;
                }
            }
            if (coche == true)
                Checked?.Invoke(this, new RoutedEventArgs());
            else if (coche == false)
                Unchecked?.Invoke(this, new RoutedEventArgs());
        }

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            if (!synchroCoche)
            {
                synchroCoche = true;
                try
                {
                    IsChecked = newValue == null || newValue is DBNull ? (bool?)null : Convert.ToBoolean(newValue);
                }
                finally
                {
                    synchroCoche = false;
                }
            }
            base.OnEditValueChanged(oldValue, newValue);
        }
    }

    // List editor: EditValue is the selected item; SelectedItems holds the items selected.
    public partial class ListBoxEdit : BaseEdit
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(object), typeof(ListBoxEdit));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(ListBoxEdit),
            new FrameworkPropertyMetadata(null, (d, e) => ((ListBoxEdit)d).OnSelectedItemChanged(e.NewValue)));

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }
        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();
        public ObservableCollection<object> SelectedItems { get; } = new ObservableCollection<object>();
        public string DisplayMember { get; set; }
        public SelectionMode SelectionMode { get; set; }

        private void OnSelectedItemChanged(object element)
        {
            SelectedItems.Clear();
            if (element != null)
                SelectedItems.Add(element);
            EditValue = element;
        }

        protected override void OnEditValueChanged(object oldValue, object newValue)
        {
            SelectedItem = newValue;
            base.OnEditValueChanged(oldValue, newValue);
        }
    }

    public partial class ProgressBarEdit : BaseEdit
    {
        public double Minimum { get; set; }
        public double Maximum { get; set; } = 100;
        public double Value { get; set; }
    }
}

namespace DevExpress.Xpf.Editors.Settings
{
    public partial class BaseEditSettings : DependencyObject
    {
    }

    public partial class SpinEditSettings : BaseEditSettings
    {
        public bool IsFloatValue { get; set; } = true;
        public decimal? MinValue { get; set; }
    }
}

namespace DevExpress.Xpf.Editors.Validation.Native
{
    public enum UpdateEditorSource { ValueChanging, TextInput, LostFocus, Closing, ClosingUpEdit }
}
