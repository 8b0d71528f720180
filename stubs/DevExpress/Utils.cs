// Stand-in for DevExpress.Utils and DevExpress.Data: the helper types the program's screens name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }

    public class AppearanceObject
    {
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>Images kept for a control; Images holds them in the order they were added.</summary>
    public class ImageCollection : Component
    {
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container.Add(this); }
        public List<Image> Images { get; } = new List<Image>();
        public Size ImageSize { get; set; } = new Size(16, 16);
    }

    /// <summary>
    /// This controller has no members and shows no tooltips; the DevExpress one supplies tooltips
    /// to the controls it serves.
    /// </summary>
    public class DefaultToolTipController : Component
    {
        public DefaultToolTipController() { }
        public DefaultToolTipController(IContainer container) { container.Add(this); }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }

    /// <summary>Reads rows and fields of any data source the controls are given.</summary>
    public static class DataSourceReader
    {
        public static IList GetList(object source)
        {
            if (source == null) return new object[0];
            if (source is DataTable table) return table.DefaultView;
            if (source is DataSet set) return set.Tables.Count > 0 ? set.Tables[0].DefaultView : (IList)new object[0];
            if (source is IListSource listSource) return listSource.GetList();
            if (source is IList list) return list;
            if (source is IEnumerable items && !(source is string))
            {
                ArrayList copy = new ArrayList();
                foreach (object item in items) copy.Add(item);
                return copy;
            }
            return new object[] { source };
        }

        public static object GetValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            if (row is DataRowView view)
                return view.Row.Table.Columns.Contains(member) ? view[member] : null;
            if (row is DataRow dataRow)
                return dataRow.Table.Columns.Contains(member) ? dataRow[member] : null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[member];
            if (property != null) return property.GetValue(row);
            System.Reflection.FieldInfo field = row.GetType().GetField(member);
            return field != null ? field.GetValue(row) : null;
        }

        public static void SetValue(object row, string member, object value)
        {
            if (row is DataRowView view) view[member] = value ?? DBNull.Value;
            else if (row is DataRow dataRow) dataRow[member] = value ?? DBNull.Value;
            else TypeDescriptor.GetProperties(row)[member]?.SetValue(row, value);
        }
    }
}
