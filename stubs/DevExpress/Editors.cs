// Stand-in for the DevExpress.XtraEditors controls: each editor wraps a plain Windows Forms control
// and keeps its value in EditValue, with the Properties object the screens configure.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public class GroupControl : GroupBox { }

    public class PanelControl : Panel { }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
    }

    public class SimpleButton : Button { }

    public class SeparatorControl : Control
    {
        public SeparatorControl() { Height = 10; }
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    /// <summary>
    /// An editor: a plain control hosted inside, and the value it edits in EditValue. A scrollable
    /// control, since Mono keeps a multi-line text box docked in a plain Control one line high.
    /// </summary>
    public class BaseEdit : ScrollableControl
    {
        private object editValue;
        private bool updating;
        private readonly RepositoryItem properties;

        public BaseEdit()
        {
            properties = CreateProperties();
            properties.OwnerEdit = this;
            Size = new Size(150, 20);
        }

        protected virtual RepositoryItem CreateProperties() { return new RepositoryItem(); }

        internal RepositoryItem PropertiesCore { get { return properties; } }

        public event EventHandler EditValueChanged;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                if (!updating)
                {
                    updating = true;
                    try { ShowValue(value); } finally { updating = false; }
                }
                OnEditValueChanged();
            }
        }

        public bool IsUpdating { get { return updating; } }

        /// <summary>Sets EditValue from the inner control without writing it back to that control.</summary>
        protected void ValueFromControl(object value)
        {
            if (updating) return;
            updating = true;
            try { EditValue = value; } finally { updating = false; }
        }

        protected virtual void ShowValue(object value) { }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        internal protected virtual void OnPropertiesChanged() { }

        protected void Host(Control inner)
        {
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyDown += (s, e) => OnKeyDown(e);
            inner.KeyPress += (s, e) => OnKeyPress(e);
            inner.Click += (s, e) => OnClick(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            inner.MouseDown += (s, e) => OnMouseDown(e);
        }
    }

    public class TextEdit : BaseEdit
    {
        protected readonly TextBox box = new TextBox();

        public TextEdit()
        {
            Host(box);
            box.TextChanged += (s, e) => ValueFromControl(TextToValue(box.Text));
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemTextEdit(); }
        public RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)PropertiesCore; } }

        public override string Text
        {
            get { return box.Text; }
            set { box.Text = value ?? ""; }
        }

        protected virtual object TextToValue(string text) { return text; }
        protected virtual string ValueToText(object value) { return value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }

        protected override void ShowValue(object value) { box.Text = ValueToText(value); }

        internal protected override void OnPropertiesChanged()
        {
            box.ReadOnly = Properties.ReadOnly;
            if (Properties.PasswordChar != '\0') box.PasswordChar = Properties.PasswordChar;
            // A PasswordChar of '\0' or a MaxLength of 0 is not passed to the box, so clearing
            // either one after a value was set keeps the old mask or limit. In DevExpress a
            // MaxLength of 0 means no limit.
            if (Properties.MaxLength > 0) box.MaxLength = Properties.MaxLength;
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            box.Multiline = true;
            box.AcceptsReturn = true;
            box.ScrollBars = ScrollBars.Vertical;
            Height = 60;
        }
    }

    public class SpinEdit : TextEdit
    {
        /// <summary>
        /// This is a plain text box with no spin buttons. DevExpress adds up and down buttons that
        /// step the value.
        /// </summary>
        public SpinEdit() { base.EditValue = 0m; box.Text = "0"; }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemSpinEdit(); }
        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)PropertiesCore; } }

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            // MinValue, MaxValue and IsFloatValue are never read, so any number is kept as typed.
            // DevExpress holds the value to the range and, when IsFloatValue is false, to whole
            // numbers.
            set { base.EditValue = value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture); }
        }

        protected override object TextToValue(string text)
        {
            decimal number;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? number : 0m;
        }
    }

    public class DateEdit : TextEdit
    {
        /// <summary>
        /// This is a plain text box with no calendar drop-down. DevExpress opens a calendar from a
        /// button at the right.
        /// </summary>
        public DateEdit() { }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemDateEdit(); }
        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)PropertiesCore; } }

        public DateTime DateTime
        {
            get { return ToDateTime(EditValue); }
            set { EditValue = value; }
        }

        internal static DateTime ToDateTime(object value)
        {
            if (value is DateTime date) return date;
            if (value is TimeSpan time) return DateTime.Today.Add(time);
            DateTime parsed;
            if (value != null && DateTime.TryParse(value.ToString(), CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed)) return parsed;
            TimeSpan span;
            if (value != null && TimeSpan.TryParse(value.ToString(), out span)) return DateTime.Today.Add(span);
            return DateTime.MinValue;
        }

        protected override object TextToValue(string text)
        {
            DateTime parsed;
            return DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out parsed) ? (object)parsed : null;
        }

        protected override string ValueToText(object value)
        {
            if (value == null || value is DBNull) return "";
            DateTime date = ToDateTime(value);
            return date == DateTime.MinValue ? value.ToString() : date.ToString(TextFormat, CultureInfo.CurrentCulture);
        }

        protected virtual string TextFormat { get { return "d"; } }
    }

    public class TimeEdit : DateEdit
    {
        public TimeEdit() { }
        public TimeSpan Time { get { return DateTime.TimeOfDay; } set { EditValue = DateTime.Today.Add(value); } }
        protected override string TextFormat { get { return "HH:mm"; } }
        protected override object TextToValue(string text)
        {
            TimeSpan time;
            if (TimeSpan.TryParse(text, out time)) return DateTime.Today.Add(time);
            return base.TextToValue(text);
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox check = new CheckBox();

        public CheckEdit()
        {
            Host(check);
            base.EditValue = false;
            check.CheckStateChanged += (s, e) => ValueFromControl(check.Checked);
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckEdit(); }
        public RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)PropertiesCore; } }

        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        public bool Checked { get { return Convert.ToBoolean(EditValue ?? false); } set { EditValue = value; } }

        public CheckState CheckState
        {
            // Indeterminate is never reported, and setting it counts as Checked. A DevExpress
            // CheckEdit can hold a third, grayed state when AllowGrayed is set.
            get { return Checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value == null || value is DBNull ? false : Convert.ToBoolean(value); }
        }

        protected override void ShowValue(object value) { check.Checked = Convert.ToBoolean(value ?? false); }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

        /// <summary>
        /// ReadOnly disables the check box, which greys it out. DevExpress keeps a read-only editor
        /// looking normal and only refuses changes.
        /// </summary>
        internal protected override void OnPropertiesChanged() { check.Text = Properties.Caption; check.Enabled = !Properties.ReadOnly; }
    }

    public class PictureEdit : BaseEdit
    {
        /// <summary>
        /// The picture is always zoomed, and Properties.SizeMode and ShowMenu are stored but never
        /// read. DevExpress applies the size mode and offers a context menu to cut, copy, paste and
        /// load the image.
        /// </summary>
        private readonly PictureBox picture = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom };

        public PictureEdit() { Host(picture); Size = new Size(100, 100); }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemPictureEdit(); }
        public RepositoryItemPictureEdit Properties { get { return (RepositoryItemPictureEdit)PropertiesCore; } }

        public Image Image { get { return picture.Image; } set { EditValue = value; } }

        protected override void ShowValue(object value)
        {
            byte[] bytes = value as byte[];
            picture.Image = bytes != null && bytes.Length > 0 ? Image.FromStream(new System.IO.MemoryStream(bytes)) : value as Image;
        }
    }

    /// <summary>A drop-down list of Properties.Items; EditValue is the item picked or the text typed.</summary>
    public class ComboBoxEdit : TextEdit
    {
        private readonly ComboBox combo = new ComboBox();

        public ComboBoxEdit()
        {
            Controls.Remove(box);
            Host(combo);
            combo.SelectedIndexChanged += (s, e) => { if (!IsUpdating) Properties.Select(combo.SelectedIndex, this); };
            combo.TextChanged += (s, e) => { if (combo.SelectedIndex < 0) ValueFromControl(combo.Text); };
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemComboBox(); }
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)PropertiesCore; } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex { get { return Properties.SelectedIndex; } set { Properties.Select(value, this); } }
        public object SelectedItem { get { return Properties.SelectedItem; } set { SelectedIndex = Properties.Items.IndexOf(value); } }

        public override string Text { get { return combo.Text; } set { combo.Text = value ?? ""; } }

        internal void RaiseSelection()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValue(object value)
        {
            int index = Properties.Items.IndexOf(value);
            combo.SelectedIndex = index;
            if (index < 0) combo.Text = ValueToText(value);
        }

        internal protected override void OnPropertiesChanged()
        {
            combo.Items.Clear();
            foreach (object item in Properties.Items) combo.Items.Add(item);
            // DisableTextEditor and HideTextEditor both give a fixed list. In DevExpress,
            // HideTextEditor leaves only the drop-down button showing.
            combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            ShowValue(EditValue);
        }
    }

    /// <summary>A list of the rows of Properties.DataSource showing DisplayMember; EditValue is the ValueMember.</summary>
    public class LookUpEdit : TextEdit
    {
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public LookUpEdit()
        {
            Controls.Remove(box);
            Host(combo);
            combo.SelectedIndexChanged += (s, e) => { if (!IsUpdating) ItemIndex = combo.SelectedIndex; };
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemLookUpEdit(); }
        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)PropertiesCore; } }

        public int ItemIndex
        {
            get { return Properties.IndexOfValue(EditValue); }
            set
            {
                IList rows = DataSourceReader.GetList(Properties.DataSource);
                EditValue = value >= 0 && value < rows.Count ? DataSourceReader.GetValue(rows[value], Properties.ValueMember) : null;
            }
        }

        public object GetSelectedDataRow()
        {
            int index = ItemIndex;
            IList rows = DataSourceReader.GetList(Properties.DataSource);
            return index >= 0 ? rows[index] : null;
        }

        public override string Text
        {
            get { return combo.Text; }
            set { int index = combo.FindStringExact(value ?? ""); if (index >= 0) ItemIndex = index; else if (string.IsNullOrEmpty(value)) EditValue = null; }
        }

        protected override void ShowValue(object value) { combo.SelectedIndex = Properties.IndexOfValue(value); }

        internal protected override void OnPropertiesChanged()
        {
            // The list is filled again only when DataSource, ValueMember or DisplayMember is set,
            // so rows added later to the same source do not appear. DevExpress follows changes in
            // a bound list.
            combo.Items.Clear();
            foreach (object row in DataSourceReader.GetList(Properties.DataSource))
                combo.Items.Add(Convert.ToString(DataSourceReader.GetValue(row, Properties.DisplayMember)));
            ShowValue(EditValue);
        }
    }

    /// <summary>A list of check boxes in a drop-down; EditValue is the checked values joined by the delimiter.</summary>
    public class CheckedComboBoxEdit : TextEdit
    {
        private object pending;

        public CheckedComboBoxEdit()
        {
            box.ReadOnly = true;
            box.Click += (s, e) => ShowPopup();
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemCheckedComboBoxEdit(); }
        public new RepositoryItemCheckedComboBoxEdit Properties { get { return (RepositoryItemCheckedComboBoxEdit)PropertiesCore; } }

        /// <summary>-1 unless code sets it: a checked list has no single selected item.</summary>
        public int SelectedIndex { get; set; } = -1;

        public override object EditValue
        {
            get { return Properties.Items.Count == 0 ? pending : Properties.Items.JoinChecked(Properties.EditValueDelimiter); }
            set
            {
                // The box only shows the value: its text coming back from the box is ignored.
                if (IsUpdating) return;
                pending = value;
                if (Properties.Items.Count > 0) Properties.Items.CheckValues(value, Properties.EditValueDelimiter);
                box.Text = Shown;
                base.EditValue = EditValue;
            }
        }

        /// <summary>The box shows the display texts of the checked items; the value not yet matched to items, as it is.</summary>
        private string Shown { get { return Properties.Items.Count == 0 ? Convert.ToString(pending) : Properties.Items.JoinChecked(Properties.EditValueDelimiter, true); } }
        protected override void ShowValue(object value) { box.Text = Shown; }

        public void CheckAll() { Properties.Items.SetAll(CheckState.Checked); ItemsChanged(); }

        public void SetEditValue(object value) { EditValue = value; }

        internal void ItemsChanged()
        {
            box.Text = Shown;
            base.EditValue = EditValue;
        }

        internal protected override void OnPropertiesChanged()
        {
            object value = pending;
            pending = null;
            if (value != null && Properties.Items.Count > 0) Properties.Items.CheckValues(value, Properties.EditValueDelimiter);
            else pending = value;
            box.Text = Shown;
        }

        public void ShowPopup()
        {
            CheckedListBox list = new CheckedListBox { CheckOnClick = true, Width = Math.Max(Width, 150), Height = 18 * Math.Min(Math.Max(Properties.Items.Count, 1), Properties.DropDownRows) + 4 };
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
            // Each click changes the value at once, and there is no Select All item and no OK or
            // Cancel button. A DevExpress checked combo offers these by default and applies the
            // checks on OK.
            list.ItemCheck += (s, e) => BeginInvoke(new Action(() => Properties.Items[e.Index].CheckState = e.NewValue));
            ToolStripDropDown drop = new ToolStripDropDown();
            drop.Items.Add(new ToolStripControlHost(list));
            drop.Show(this, new Point(0, Height));
        }
    }

    /// <summary>A text box with a button that drops down Properties.PopupControl.</summary>
    public class PopupContainerEdit : TextEdit
    {
        private ToolStripDropDown drop;

        public PopupContainerEdit()
        {
            box.ReadOnly = true;
            Button open = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
            open.Click += (s, e) => ShowPopup();
            Controls.Add(open);
        }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemPopupContainerEdit(); }
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)PropertiesCore; } }

        public event EventHandler Popup;
        public event ClosedEventHandler Closed;

        public void ShowPopup()
        {
            Control content = Properties.PopupControl;
            if (content == null) return;
            content.Parent?.Controls.Remove(content);
            content.Visible = true;
            drop = new ToolStripDropDown();
            drop.Items.Add(new ToolStripControlHost(content) { AutoSize = false, Size = content.Size });
            // Closed always reports Normal, even when Escape dismissed the drop-down. DevExpress
            // reports Cancel in that case.
            drop.Closed += (s, e) => Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
            Popup?.Invoke(this, EventArgs.Empty);
            drop.Show(this, new Point(0, Height));
        }

        public void ClosePopup()
        {
            if (drop != null && drop.Visible) drop.Close();
            else Closed?.Invoke(this, new ClosedEventArgs(PopupCloseMode.Normal));
        }
    }

    public class PopupContainerControl : Panel
    {
        public PopupContainerControl() { Visible = false; }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the Value of the item chosen.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel();

        public RadioGroup() { Host(panel); }

        protected override RepositoryItem CreateProperties() { return new RepositoryItemRadioGroup(); }
        public RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)PropertiesCore; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { for (int i = 0; i < Properties.Items.Count; i++) if (Equals(Properties.Items[i].Value, EditValue)) return i; return -1; }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ShowValue(object value)
        {
            int index = SelectedIndex;
            for (int i = 0; i < panel.Controls.Count; i++) ((RadioButton)panel.Controls[i]).Checked = i == index;
        }

        internal protected override void OnPropertiesChanged()
        {
            panel.Controls.Clear();
            foreach (RadioGroupItem item in Properties.Items)
            {
                RadioButton radio = new RadioButton { Text = item.Description, AutoSize = true, Tag = item.Value };
                radio.CheckedChanged += (s, e) => { if (((RadioButton)s).Checked) ValueFromControl(((RadioButton)s).Tag); };
                panel.Controls.Add(radio);
            }
            ShowValue(EditValue);
        }
    }

    /// <summary>A checked list of Items, or of the rows of DataSource showing DisplayMember.</summary>
    public class CheckedListBoxControl : ScrollableControl
    {
        private readonly CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };

        public CheckedListBoxControl()
        {
            Items = new CheckedListBoxItemCollection(Refill);
            Items.ItemChanged = ShowCheck;
            Controls.Add(list);
            list.SelectedIndexChanged += (s, e) => SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            list.ItemCheck += (s, e) => Items[e.Index].SetState(e.NewValue);
        }

        public CheckedListBoxItemCollection Items { get; }
        public event EventHandler SelectedIndexChanged;

        public IList CheckedItems
        {
            get { ArrayList items = new ArrayList(); foreach (CheckedListBoxItem item in Items) if (item.CheckState == CheckState.Checked) items.Add(item); return items; }
        }

        public int SelectedIndex { get { return list.SelectedIndex; } set { list.SelectedIndex = value; } }
        public object SelectedItem
        {
            get { int index = list.SelectedIndex; return index >= 0 ? Items[index] : null; }
            set { list.SelectedIndex = value is CheckedListBoxItem item ? Items.IndexOf(item) : -1; }
        }

        public void SetItemCheckState(int index, CheckState state) { Items[index].CheckState = state; }

        private void Refill()
        {
            list.Items.Clear();
            foreach (CheckedListBoxItem item in Items) list.Items.Add(item, item.CheckState == CheckState.Checked);
        }

        internal void ShowCheck(CheckedListBoxItem item)
        {
            int index = Items.IndexOf(item);
            if (index >= 0 && index < list.Items.Count) list.SetItemCheckState(index, item.CheckState);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum PopupCloseMode { Normal, Cancel, Immediate, CloseUpKey }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }

    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; }
    }

    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        /// <summary>
        /// Width, format, alignment and sort order are dropped, and only the visibility is kept.
        /// </summary>
        public LookUpColumnInfo(string fieldName, string caption, int width, DevExpress.Utils.FormatType formatType, string formatString, bool visible,
                                DevExpress.Utils.HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption) { Visible = visible; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        private readonly Action changed;
        public ComboBoxItemCollection(Action changed) { this.changed = changed; }
        public object this[int index] { get { return List[index]; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { foreach (object item in items) List.Add(item); }
        public int IndexOf(object item) { for (int i = 0; i < Count; i++) if (Equals(List[i], item) || (item != null && Equals(Convert.ToString(List[i]), Convert.ToString(item)))) return i; return -1; }
        protected override void OnClearComplete() { changed(); }
        protected override void OnInsertComplete(int index, object value) { changed(); }
        protected override void OnRemoveComplete(int index, object value) { changed(); }
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public object Value { get; set; }
        public string Description { get; set; }
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        private readonly Action changed;
        public RadioGroupItemCollection(Action changed) { this.changed = changed; }
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }
        public int Add(RadioGroupItem item) { return List.Add(item); }
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem item in items) List.Add(item); }
        protected override void OnClearComplete() { changed(); }
        protected override void OnInsertComplete(int index, object value) { changed(); }
    }

    public class CheckedListBoxItem
    {
        private CheckState state;
        internal Action<CheckedListBoxItem> Changed;

        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) { Value = value; }
        public CheckedListBoxItem(object value, string description) { Value = value; Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : this(value, description) { state = checkState; }
        public CheckedListBoxItem(object value, bool isChecked) : this(value) { state = isChecked ? CheckState.Checked : CheckState.Unchecked; }

        public object Value { get; set; }
        public string Description { get; set; }
        public CheckState CheckState { get { return state; } set { state = value; Changed?.Invoke(this); } }
        internal void SetState(CheckState value) { state = value; }
        public override string ToString() { return Description ?? Convert.ToString(Value); }
    }

    public class CheckedListBoxItemCollection : CollectionBase
    {
        private readonly Action changed;
        internal Action<CheckedListBoxItem> ItemChanged;
        public CheckedListBoxItemCollection(Action changed) { this.changed = changed; }
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }
        public int Add(CheckedListBoxItem item) { return List.Add(item); }
        public int Add(object value) { return List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public int Add(object value, string description) { return List.Add(new CheckedListBoxItem(value, description)); }
        public int Add(object value, bool isChecked) { return List.Add(new CheckedListBoxItem(value, isChecked)); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (CheckedListBoxItem item in items) List.Add(item); }
        public int IndexOf(CheckedListBoxItem item) { return List.IndexOf(item); }

        internal void SetAll(CheckState state) { foreach (CheckedListBoxItem item in this) item.SetState(state); changed(); }

        /// <summary>The checked items' values joined by the delimiter; their display texts when texts is set.</summary>
        internal string JoinChecked(string delimiter, bool texts = false)
        {
            ArrayList values = new ArrayList();
            foreach (CheckedListBoxItem item in this) if (item.CheckState == CheckState.Checked) values.Add(texts ? item.ToString() : Convert.ToString(item.Value));
            return string.Join(delimiter + " ", (string[])values.ToArray(typeof(string)));
        }

        internal void CheckValues(object value, string delimiter)
        {
            string text = Convert.ToString(value) ?? "";
            string[] parts = string.IsNullOrEmpty(delimiter) ? new[] { text } : text.Split(new[] { delimiter }, StringSplitOptions.None);
            foreach (CheckedListBoxItem item in this)
                item.SetState(Array.Exists(parts, p => p.Trim() == Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked);
        }

        protected override void OnClearComplete() { changed(); }
        protected override void OnInsertComplete(int index, object value)
        {
            ((CheckedListBoxItem)value).Changed = i => { ItemChanged?.Invoke(i); };
            changed();
        }
        protected override void OnRemoveComplete(int index, object value) { changed(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor; changes are shown by the editor that owns them.</summary>
    public class RepositoryItem : Component
    {
        private bool readOnly;
        internal BaseEdit OwnerEdit;

        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public string Name { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
        public event EventHandler EditValueChanged;

        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        protected void Changed() { OwnerEdit?.OnPropertiesChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;
        private int maxLength;
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; Changed(); } }
        public int MaxLength { get { return maxLength; } set { maxLength = value; Changed(); } }
        /// <summary>
        /// NullText is stored but never shown. DevExpress shows it in an editor whose value is
        /// null.
        /// </summary>
        public string NullText { get; set; }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit { }

    public class RepositoryItemTimeEdit : RepositoryItemDateEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public PictureSizeMode SizeMode { get; set; }
        public bool ShowMenu { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private int selectedIndex = -1;
        private TextEditStyles textEditStyle;

        public RepositoryItemComboBox() { Items = new ComboBoxItemCollection(Changed); }

        public ComboBoxItemCollection Items { get; }
        /// <summary>
        /// AutoComplete is never read, so typed text is not completed from Items as a DevExpress
        /// combo does by default.
        /// </summary>
        public bool AutoComplete { get; set; } = true;
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; Changed(); } }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        public int SelectedIndex
        {
            get { return OwnerEdit != null ? Items.IndexOf(OwnerEdit.EditValue) : selectedIndex; }
            set { Select(value, OwnerEdit as ComboBoxEdit); }
        }
        public object SelectedItem { get { int index = SelectedIndex; return index >= 0 && index < Items.Count ? Items[index] : null; } }

        internal void Select(int index, ComboBoxEdit edit)
        {
            selectedIndex = index >= 0 && index < Items.Count ? index : -1;
            if (edit != null) edit.EditValue = selectedIndex >= 0 ? Items[selectedIndex] : null;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            edit?.RaiseSelection();
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox { }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        private object dataSource;
        private string valueMember = "", displayMember = "";

        public RepositoryItemLookUpEdit() { Columns = new CollectionBase<LookUpColumnInfo>(); }

        public object DataSource { get { return dataSource; } set { dataSource = value; Changed(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; Changed(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; Changed(); } }
        public CollectionBase<LookUpColumnInfo> Columns { get; }
        public int LookUpItemWidth { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public int DropDownRows { get; set; } = 7;

        public int GetDataSourceRowCount() { return DataSourceReader.GetList(dataSource).Count; }

        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList rows = DataSourceReader.GetList(dataSource);
            return rowIndex >= 0 && rowIndex < rows.Count ? DataSourceReader.GetValue(rows[rowIndex], fieldName) : null;
        }

        internal int IndexOfValue(object value)
        {
            if (value == null) return -1;
            IList rows = DataSourceReader.GetList(dataSource);
            for (int i = 0; i < rows.Count; i++)
            {
                object key = DataSourceReader.GetValue(rows[i], valueMember);
                if (Equals(key, value) || Equals(Convert.ToString(key), Convert.ToString(value))) return i;
            }
            return -1;
        }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemTextEdit
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection(Changed);
            Items.ItemChanged = item => (OwnerEdit as CheckedComboBoxEdit)?.ItemsChanged();
        }

        public CheckedListBoxItemCollection Items { get; }
        public string EditValueDelimiter { get; set; } = ",";
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemTextEdit
    {
        public PopupContainerControl PopupControl { get; set; }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup() { Items = new RadioGroupItemCollection(Changed); }
        public RadioGroupItemCollection Items { get; }
    }

    /// <summary>A typed list whose Add, RemoveAt and Count the screens use.</summary>
    public class CollectionBase<T> : System.Collections.ObjectModel.Collection<T>
    {
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
    }
}
