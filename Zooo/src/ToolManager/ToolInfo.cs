using System;
using System.Data;

namespace ToolManager
{
    /// <summary>
    /// The tool file: user tools (ToolData) and the display settings and positions of the locked
    /// fixed tools (FixedTool).
    /// </summary>
    public class ToolInfo : DataSet
    {
        public ToolDataDataTable ToolData;
        public FixedToolDataTable FixedTool;

        public ToolInfo()
        {
            DataSetName = "ToolInfo";
            ToolData = new ToolDataDataTable();
            FixedTool = new FixedToolDataTable();
            Tables.Add(ToolData);
            Tables.Add(FixedTool);
        }

        static DataColumn AddColumn(DataTable table, string name, Type type, object defaultValue)
        {
            DataColumn column = table.Columns.Add(name, type);
            column.DefaultValue = defaultValue;
            return column;
        }

        public class ToolDataDataTable : DataTable
        {
            public ToolDataDataTable() : base("ToolData")
            {
                AddColumn(this, "Title", typeof(string), "");
                AddColumn(this, "Command", typeof(string), "");
                AddColumn(this, "Arguments", typeof(string), "");
                AddColumn(this, "InitialDir", typeof(string), "");
                AddColumn(this, "Prompt", typeof(bool), false);
                AddColumn(this, "ImageIndex", typeof(int), -1);
                AddColumn(this, "ShortcutKey", typeof(int), 0);
                AddColumn(this, "ShowOnToolbar", typeof(bool), false);
                AddColumn(this, "Index", typeof(int), 0);
            }

            public ToolDataRow NewToolDataRow()
            {
                return (ToolDataRow)NewRow();
            }

            public void AddToolDataRow(ToolDataRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(ToolDataRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ToolDataRow(builder);
            }
        }

        public class FixedToolDataTable : DataTable
        {
            public FixedToolDataTable() : base("FixedTool")
            {
                AddColumn(this, "Title", typeof(string), "");
                AddColumn(this, "ImageIndex", typeof(int), -1);
                AddColumn(this, "ShortcutKey", typeof(int), 0);
                AddColumn(this, "ShowOnToolbar", typeof(bool), false);
                AddColumn(this, "Index", typeof(int), 0);
            }

            public FixedToolRow NewFixedToolRow()
            {
                return (FixedToolRow)NewRow();
            }

            public void AddFixedToolRow(FixedToolRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(FixedToolRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FixedToolRow(builder);
            }
        }

        /// <summary>
        /// A string left empty in the file reads as "".
        /// </summary>
        public class ToolDataRow : DataRow
        {
            internal ToolDataRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Title { get { return Text("Title"); } set { this["Title"] = value ?? ""; } }
            public string Command { get { return Text("Command"); } set { this["Command"] = value ?? ""; } }
            public string Arguments { get { return Text("Arguments"); } set { this["Arguments"] = value ?? ""; } }
            public string InitialDir { get { return Text("InitialDir"); } set { this["InitialDir"] = value ?? ""; } }
            public bool Prompt { get { return (bool)this["Prompt"]; } set { this["Prompt"] = value; } }
            public int ImageIndex { get { return (int)this["ImageIndex"]; } set { this["ImageIndex"] = value; } }
            public int ShortcutKey { get { return (int)this["ShortcutKey"]; } set { this["ShortcutKey"] = value; } }
            public bool ShowOnToolbar { get { return (bool)this["ShowOnToolbar"]; } set { this["ShowOnToolbar"] = value; } }
            public int Index { get { return (int)this["Index"]; } set { this["Index"] = value; } }

            string Text(string column)
            {
                return IsNull(column) ? "" : (string)this[column];
            }
        }

        public class FixedToolRow : DataRow
        {
            internal FixedToolRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string Title { get { return IsNull("Title") ? "" : (string)this["Title"]; } set { this["Title"] = value ?? ""; } }
            public int ImageIndex { get { return (int)this["ImageIndex"]; } set { this["ImageIndex"] = value; } }
            public int ShortcutKey { get { return (int)this["ShortcutKey"]; } set { this["ShortcutKey"] = value; } }
            public bool ShowOnToolbar { get { return (bool)this["ShowOnToolbar"]; } set { this["ShowOnToolbar"] = value; } }
            public int Index { get { return (int)this["Index"]; } set { this["Index"] = value; } }
        }
    }
}
