/*
 * Keeps an ordered list of external-program tools, reads it from and writes it to XML through the
 * ToolInfo dataset, and turns it into menu items and toolbar buttons whose clicks run the tool.
 * The user file is loaded first. That load reserves one slot per saved row and remembers per-title
 * overrides for fixed tools. LoadFixedTools then reads a second file, applies those overrides and
 * locks its tools. Each Build call records the inserted range per container so the matching Remove
 * call can take exactly those items out. Tool holds one entry's settings, and its Execute prompts
 * for arguments, expands macros and starts the process.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace ToolManager
{
    /// <summary>
    /// Owns the list of user tools and locked fixed tools and their XML file. It builds and removes
    /// menu and toolbar items from that list. Each enumeration of the collection gets its own
    /// position in the list.
    /// </summary>
    public class Tools : IEnumerable
    {
        /// <summary>
        /// Receives the raw command, argument or directory text and returns it with macros
        /// replaced. Execute calls it on each of the three just before starting the process.
        /// </summary>
        public delegate string MacroExpander(string sMacro);

        /// <summary>
        /// Bits combine and are handed unchanged to ToolEditorDlg. For example, PromptToSave |
        /// ShowToolBarButton is 0x0003.
        /// </summary>
        [Flags]
            public enum EditFlags
        {
            PromptToSave = 0x0001,
            ShowToolBarButton = 0x0002,
            AllowLockedUIEdit = 0x0004
        }

        /// <summary>
        /// Its order is the menu and toolbar order and also the Index that SaveTools writes for
        /// each row. Locked and unlocked tools share the one list.
        /// </summary>
        protected List<Tool> toolList = new List<Tool>();
        protected List<Macro> commandMacroList = new List<Macro>();
        protected List<Macro> directoryMacroList = new List<Macro>();
        /// <summary>
        /// Keyed by the menu item or tool strip that received items. Each value is the MenuInfo for
        /// the last build on that container.
        /// </summary>
        protected Hashtable htTools = new Hashtable();
        /// <summary>
        /// The user file path, recorded only by a non-fixed load. Edit saves here, so the
        /// fixed-tool file is never written.
        /// </summary>
        protected string mStrFile;
        protected ImageList imageList = new ImageList();
        /// <summary>
        /// _offset is the position of the first inserted item and _toolCount is how many
        /// consecutive items followed it.
        /// </summary>
        protected class MenuInfo
        {
            public MenuInfo(int offset, int toolCount)
            {
                _offset = offset;
                _toolCount = toolCount;
            }
            public int _offset;
            public int _toolCount;
        }

        /// <summary>
        /// FixedTool rows from the user file, keyed by title. A title repeated in that table makes
        /// Hashtable.Add throw while loading.
        /// </summary>
        protected Hashtable mFixedToolInfo = new Hashtable();

        /// <summary>
        /// No macro expander is stored, so tools run their text as typed. The image list stays
        /// empty, so no tool shows an image.
        /// </summary>
        public Tools(string strToolFile)
        {
            LoadTools(strToolFile, null, false);
        }

        public Tools(string strToolFile, List<Macro> cmdMacros, MacroExpander fnMacroExpander, ImageList imgList)
        {
            // The macro lists and image list are assigned after loading. LoadTools reads none of
            // them, so the order does not affect the loaded tools.
            LoadTools(strToolFile, fnMacroExpander, false);
            commandMacroList = cmdMacros;
            imageList = imgList;
        }

        public Tools(string strToolFile, List<Macro> cmdMacros, List<Macro> dirMacros, MacroExpander fnMacroExpander, ImageList imgList)
        {
            LoadTools(strToolFile, fnMacroExpander, false);
            commandMacroList = cmdMacros;
            directoryMacroList = dirMacros;
            imageList = imgList;
        }

        public Tool CreateTool()
        {
            return CreateTool(string.Empty);
        }

        /// <summary>
        /// The new tool is appended at the end with no command and image index -1, and picks up
        /// whatever expander this Tools holds now.
        /// </summary>
        public Tool CreateTool(string title)
        {
            Tool tool = new Tool(title, this);
            Add(tool);
            return tool;
        }

        public Tool CreateTool(string title, string command, string args, string initialDir, bool prompt, MacroExpander fnMacroExpander)
        {
            Tool tool = new Tool(title, command, args, initialDir, prompt, -1, Keys.None, false, fnMacroExpander, this);
            Add(tool);
            return tool;
        }

        public Tool CreateTool(string title, string command, string args, string initialDir, bool prompt, int imageIndex, Keys shortcutKey, bool showOnToolbar, MacroExpander fnMacroExpander)
        {
            Tool tool = new Tool(title, command, args, initialDir, prompt, imageIndex, shortcutKey, showOnToolbar, fnMacroExpander, this);
            Add(tool);
            return tool;
        }

        public Tool this[int nIndex]
        {
            // An index outside 0..Count-1 throws, as List does.
            get { return toolList[nIndex]; }
        }

        internal List<Macro> CommandMacros
        {
            get { return commandMacroList; }
        }

        internal List<Macro> DirectoryMacros
        {
            get { return directoryMacroList; }
        }

        protected MacroExpander _fnMacroExpander;
        internal MacroExpander MacroDelegate
        {
            get { return _fnMacroExpander; }
        }

        /// <summary>
        /// The dialog works on this Tools. Only an OK result writes the whole list back to the user
        /// file.
        /// </summary>
        public DialogResult Edit(EditFlags flags)
        {
            ToolEditorDlg dlgToolEditor = new ToolEditorDlg(this, flags, imageList);
            DialogResult dr = dlgToolEditor.ShowDialog();
            if (dr == DialogResult.OK)
            {
                SaveTools(mStrFile);
            }
            return dr;
        }

        /// <summary>
        /// Call this after the user file has been loaded, because the override table and the
        /// pre-sized slot list come from that load. It reuses the expander from the last load.
        /// </summary>
        public void LoadFixedTools(string strFile)
        {
            LoadTools(strFile, _fnMacroExpander, true);
        }

        protected void LoadTools(string strFile, MacroExpander fnMacroExpander, bool bFixedTools)
        {
            if (!bFixedTools)
            {
                mStrFile = strFile;
            }
            // Overwritten on every load, fixed loads included. Tools created later through
            // CreateTool(title) take this value.
            _fnMacroExpander = fnMacroExpander;

            // A missing file leaves the list as it was. For a user load, the path and expander are
            // still recorded.
            if (File.Exists(strFile))
            {
                ToolInfo TI = new ToolInfo();
                TI.ReadXml(strFile, XmlReadMode.IgnoreSchema);

                int n;
                if (!bFixedTools)
                {
                    toolList.Clear();
                    // Each placeholder has a null Title, which marks the slot as free. With 2 data
                    // rows and 3 fixed rows, 5 empty slots are made. Data rows with Index 0 and 3
                    // fill those two slots, leaving slots 1, 2 and 4 for the fixed tools.
                    for (n = 0; n < TI.ToolData.Rows.Count + TI.FixedTool.Rows.Count; n++)
                    {
                        toolList.Add(new Tool());
                    }
                }
                foreach (ToolInfo.ToolDataRow row in TI.ToolData.Rows)
                {
                    Tool tool = new Tool(row.Title,
                                     row.Command,
                                     row.Arguments,
                                     row.InitialDir,
                                     row.Prompt,
                                     row.ImageIndex,
                                     (Keys)row.ShortcutKey,
                                     row.ShowOnToolbar,
                                     fnMacroExpander,
                                     this);
                    int nIndex = row.Index;
                    if (bFixedTools)
                    {
                        // A fixed tool with no saved override keeps the Index from its own file.
                        ToolInfo.FixedToolRow fr = mFixedToolInfo[tool.Title] as ToolInfo.FixedToolRow;
                        if (fr != null)
                        {
                            nIndex = fr.Index;
                            tool.ShortcutKey = (Keys)fr.ShortcutKey;
                            tool.ShowOnToolbar = fr.ShowOnToolbar;
                            tool.ImageIndex = fr.ImageIndex;
                        }
                        // Locked tools are written by SaveTools only as overrides, and Locked has
                        // no public setter.
                        tool.LockTool(true);
                    }
                    // Indexes past the end are appended, so an index of 7 in a 3-item list lands
                    // at position 3, not 7. A slot already holding a loaded tool is kept: the new
                    // tool goes in before it.
                    if (nIndex >= toolList.Count)
                    {
                        toolList.Add(tool);
                    }
                    else if (toolList[nIndex].Title != null)
                    {
                        toolList.Insert(nIndex, tool);
                    }
                    else
                    {
                        toolList[nIndex] = tool;
                    }
                }
                if (!bFixedTools)
                {
                    // Cleared before refilling, so titles missing from a reloaded user file lose
                    // their overrides. Only a user load fills the table.
                    mFixedToolInfo.Clear();
                    foreach (ToolInfo.FixedToolRow fixedRow in TI.FixedTool.Rows)
                    {
                        mFixedToolInfo.Add(fixedRow.Title, fixedRow);
                    }
                }
            }
        }

        /// <summary>
        /// A null or empty path writes nothing. n counts positions across the whole list, so locked
        /// and unlocked rows interleave by Index and a reload puts each tool back in place. For
        /// example, [user A, fixed F, user B] writes A at Index 0 and B at Index 2 into ToolData,
        /// and F at Index 1 into FixedTool.
        /// </summary>
        protected void SaveTools(string strFile)
        {
            if (strFile == null || strFile.CompareTo(string.Empty) == 0)
                return;

            ToolInfo TI = new ToolInfo();
            int n = 0;
            foreach (Tool tool in toolList)
            {
                if (tool.Locked)
                {
                    // Only title, image, shortcut, toolbar flag and position are kept. Command,
                    // arguments and directory come from the fixed file again on load.
                    ToolInfo.FixedToolRow toolRow = TI.FixedTool.NewFixedToolRow();
                    toolRow.Title = tool.Title;
                    toolRow.ImageIndex = tool.ImageIndex;
                    toolRow.ShortcutKey = (int)tool.ShortcutKey;
                    toolRow.ShowOnToolbar = tool.ShowOnToolbar;
                    toolRow.Index = n;
                    TI.FixedTool.AddFixedToolRow(toolRow);
                }
                else
                {
                    ToolInfo.ToolDataRow toolRow = TI.ToolData.NewToolDataRow();
                    toolRow.Title = tool.Title;
                    toolRow.Command = tool.Command;
                    toolRow.Arguments = tool.Args;
                    toolRow.InitialDir = tool.InitialDir;
                    toolRow.Prompt = tool.Prompt;
                    toolRow.ImageIndex = tool.ImageIndex;
                    toolRow.ShortcutKey = (int)tool.ShortcutKey;
                    toolRow.ShowOnToolbar = tool.ShowOnToolbar;
                    toolRow.Index = n;
                    TI.ToolData.AddToolDataRow(toolRow);
                }
                n++;
            }
            // A bare file name gives an empty folder, so no directory is created and the file is
            // written relative to the current directory.
            string strFolder = Path.GetDirectoryName(strFile);
            if (strFolder.Length > 0 && !Directory.Exists(strFolder))
            {
                Directory.CreateDirectory(strFolder);
            }
            TI.WriteXml(strFile, XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// Items go in at nMenuIndex in list order. Inserting at n + nMenuIndex keeps them
        /// contiguous even when the menu already has items after that point. A null menu gets
        /// nothing.
        /// </summary>
        public void BuildToolMenu(ToolStripDropDownItem parentMenu, int nMenuIndex)
        {
            int n = 0;
            if (parentMenu != null)
            {
                foreach (Tool tool in toolList)
                {
                    ToolStripMenuItem menuItem = CreateMenuItem(tool);
                    parentMenu.DropDownItems.Insert(n + nMenuIndex, menuItem);
                    n++;
                }
            }
            // Recorded only for a menu. Building again on the same menu replaces the old record,
            // so the earlier items can no longer be removed through it.
            if (parentMenu != null)
            {
                htTools[parentMenu] = new MenuInfo(nMenuIndex, n);
            }
        }

        protected ToolStripMenuItem CreateMenuItem(Tool tool)
        {
            ToolStripMenuItem menuItem = new ToolStripMenuItem(tool.Title);
            // An image index of -1, or one past the end of the image list, leaves the item without
            // an image.
            if (tool.ImageIndex != -1 && imageList != null && imageList.Images.Count > tool.ImageIndex)
            {
                menuItem.Image = imageList.Images[tool.ImageIndex];
            }
            if (tool.ShortcutKey != Keys.None)
            {
                // The ShortcutKeys setter throws InvalidEnumArgumentException for a combination it
                // rejects, such as a plain letter with no modifier. The empty catch then leaves
                // the item with no shortcut and no display string.
                try
                {
                    menuItem.ShortcutKeys = tool.ShortcutKey;
                    menuItem.ShortcutKeyDisplayString = tool.ShortcutDisplayString;
                }
                catch
                {
                }
            }
            // Tool_Click reads the tool back from Tag, so the item needs no other link to the
            // list.
            menuItem.Tag = tool;
            menuItem.Click += new EventHandler(Tool_Click);

            return menuItem;
        }

        /// <summary>
        /// Removing at the same offset _toolCount times works because each removal shifts the later
        /// items down. With offset 2 and count 3, it removes what were items 2, 3 and 4. This holds
        /// only if the items have not moved since the build. A container with no record is left
        /// alone.
        /// </summary>
        public void RemoveToolMenu(ToolStripDropDownItem parentMenu)
        {
            MenuInfo mi = parentMenu != null ? htTools[parentMenu] as MenuInfo : null;
            if (mi != null)
            {
                for (int n = mi._toolCount; n > 0; n--)
                {
                    if (parentMenu != null)
                    {
                        parentMenu.DropDownItems.RemoveAt(mi._offset);
                    }
                }
                htTools.Remove(parentMenu);
            }
        }

        public void BuildToolBar(ToolStrip toolBar,
                                 int nIndex,
                                 bool bShowAllTools,
                                 ToolStripItemDisplayStyle style)
        {
            int n = 0;
            if (toolBar != null)
            {
                foreach (Tool tool in toolList)
                {
                    // n counts only the buttons actually inserted, so RemoveToolBar later takes
                    // exactly that many.
                    if (tool.ShowOnToolbar || bShowAllTools)
                    {
                        ToolStripButton toolBarButton = CreateToolBarButton(tool, style);
                        toolBar.Items.Insert(nIndex + n, toolBarButton);
                        n++;
                    }
                }
            }
            if (toolBar != null)
            {
                htTools[toolBar] = new MenuInfo(nIndex, n);
            }
        }

        protected ToolStripButton CreateToolBarButton(Tool tool, ToolStripItemDisplayStyle style)
        {
            // Turns "&&" into a literal ampersand and drops single mnemonic ampersands. "Save &&
            // &Run" becomes "Save \t &Run", then "Save \t Run", then "Save & Run".
            string sToolTipTitle = tool.Title.Replace("&&", "\t");
            sToolTipTitle = sToolTipTitle.Replace("&", "");
            sToolTipTitle = sToolTipTitle.Replace("\t", "&");

            ToolStripButton toolBarButton = new ToolStripButton(sToolTipTitle);
            if (tool.ImageIndex != -1 && imageList != null && imageList.Images.Count > tool.ImageIndex)
            {
                toolBarButton.Image = imageList.Images[tool.ImageIndex];
            }
            toolBarButton.Tag = tool;
            toolBarButton.DisplayStyle = style;
            toolBarButton.ToolTipText = sToolTipTitle;
            toolBarButton.Text = sToolTipTitle;
            toolBarButton.Click += new EventHandler(Tool_Click);

            return toolBarButton;
        }

        /// <summary>
        /// Works the same way as RemoveToolMenu, but on the toolbar's own record.
        /// </summary>
        public void RemoveToolBar(ToolStrip toolBar)
        {
            MenuInfo mi = toolBar != null ? htTools[toolBar] as MenuInfo : null;
            if (mi != null)
            {
                for (int n = mi._toolCount; n > 0; n--)
                {
                    if (toolBar != null)
                    {
                        toolBar.Items.RemoveAt(mi._offset);
                    }
                }
                htTools.Remove(toolBar);
            }
        }

        /// <summary>
        /// Clicks from any item whose Tag is not a Tool are ignored.
        /// </summary>
        protected void Tool_Click(object sender, EventArgs e)
        {
            ToolStripItem item = sender as ToolStripItem;
            if (item != null)
            {
                Tool tool = item.Tag as Tool;
                if (tool != null)
                {
                    tool.Execute();
                }
            }
        }

        public int Count
        {
            get { return toolList.Count; }
        }

        /// <summary>
        /// These change only toolList. Menus and toolbars already built keep their old items until
        /// removed and rebuilt.
        /// </summary>
        internal void Add(Tool tool)
        {
            toolList.Add(tool);
        }

        internal void Insert(int nIndex, Tool tool)
        {
            toolList.Insert(nIndex, tool);
        }

        internal void Remove(Tool tool)
        {
            toolList.Remove(tool);
        }

        internal void RemoveAt(int nIndex)
        {
            toolList.RemoveAt(nIndex);
        }

        internal void Clear()
        {
            toolList.Clear();
        }

        // IEnumerable

        public IEnumerator GetEnumerator()
        {
            // Each call returns a fresh List enumerator. Changing the list while enumerating makes
            // the next MoveNext throw InvalidOperationException.
            return toolList.GetEnumerator();
        }
    }

    /// <summary>
    /// One tool's settings. _tools links back to the owning list for its macro lists.
    /// </summary>
    public class Tool
    {
        protected string _title;
        protected string _args;
        protected string _initialDir;
        protected string _command;
        protected int _imageIndex;
        protected Tools _tools;
        protected bool _prompt;
        protected bool _bLocked;
        protected Keys _shortcutKey;
        protected bool _toolbar;
        internal Tools.MacroExpander _cmdExpander;

        /// <summary>
        /// Used only for the free-slot placeholders in LoadTools. Every field is left at its
        /// default, so Title is null.
        /// </summary>
        internal Tool()
        {
        }

        internal Tool(string title, Tools tools)
        {
            _title = title;
            _tools = tools;
            // The expander is copied once, here. A later load that replaces the owner's expander
            // does not change tools that already exist.
            _cmdExpander = _tools.MacroDelegate;
            _imageIndex = -1;
        }

        internal Tool(string title,
                      string command,
                      string args,
                      string initialDir,
                      bool prompt,
                      int imageIndex,
                      Keys shortcutKey,
                      bool toolbar,
                      Tools.MacroExpander fnMacroExpander,
                      Tools tools)
        {
            _title = title;
            _command = command;
            _args = args;
            _initialDir = initialDir;
            _prompt = prompt;
            _imageIndex = imageIndex;
            _shortcutKey = shortcutKey;
            _toolbar = toolbar;
            _cmdExpander = fnMacroExpander;
            _tools = tools;
        }

        /// <summary>
        /// Copies every field, the lock state included. The copy shares the same owner and
        /// expander.
        /// </summary>
        internal Tool(Tool tool)
        {
            _title = tool._title;
            _command = tool._command;
            _args = tool._args;
            _initialDir = tool._initialDir;
            _prompt = tool._prompt;
            _cmdExpander = tool._cmdExpander;
            _tools = tool._tools;
            _bLocked = tool._bLocked;
            _imageIndex = tool._imageIndex;
            _shortcutKey = tool._shortcutKey;
            _toolbar = tool._toolbar;
        }

        public override string ToString()
        {
            return this.Title;
        }

        public void Execute()
        {
            string args = _args;
            string dir = _initialDir;
            string cmd = _command;
            // Cancelling the prompt returns without starting anything. Prompted arguments are used
            // for this run only, since _args is never assigned.
            if (_prompt)
            {
                ToolPromptDlg dlgToolPrompt = new ToolPromptDlg(this);
                if (dlgToolPrompt.ShowDialog() == DialogResult.OK)
                {
                    args = dlgToolPrompt.Arguments;
                }
                else
                {
                    return;
                }
            }
            // Expansion runs after the prompt, so macros typed into the prompt are expanded as
            // well.
            if (_cmdExpander != null)
            {
                args = _cmdExpander(args);
                dir = _cmdExpander(dir);
                cmd = _cmdExpander(cmd);
            }
            try
            {
                ProcessStartInfo startInfo = new ProcessStartInfo(cmd, args);
                // ErrorDialog shows the system's dialog when the file cannot be started. The using
                // block disposes the returned Process at once, without waiting for it to exit.
                startInfo.ErrorDialog = true;
                startInfo.WorkingDirectory = dir;
                using (Process.Start(startInfo))
                {
                }
            }
            catch (Exception ex)
            {
                // Start failures are written to the console and not rethrown, so a click never
                // propagates an exception.
                Console.WriteLine(ex.ToString());
            }
        }

        internal void LockTool(bool bLocked)
        {
            _bLocked = bLocked;
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }
        public string Command
        {
            get { return _command; }
            set { _command = value; }
        }
        public string Args
        {
            get { return _args; }
            set { _args = value; }
        }
        public string InitialDir
        {
            get { return _initialDir; }
            set { _initialDir = value; }
        }
        public bool Prompt
        {
            get { return _prompt; }
            set { _prompt = value; }
        }
        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }
        public Keys ShortcutKey
        {
            get { return _shortcutKey; }
            set { _shortcutKey = value; }
        }
        public bool ShowOnToolbar
        {
            get { return _toolbar; }
            set { _toolbar = value; }
        }
        public bool Locked
        {
            get { return _bLocked; }
        }

        /// <summary>
        /// x &amp; ~flag differs from x only when the flag bit is set. Modifiers come out in the
        /// order Ctrl, Alt, Shift, followed by the key. Keys.Control | Keys.Shift | Keys.F5 gives
        /// "Ctrl+Shift+F5", and Keys.None gives "None".
        /// </summary>
        public string ShortcutDisplayString
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if ((_shortcutKey & ~Keys.Control) != _shortcutKey)
                {
                    AppendString(ref sb, "Ctrl");
                }
                if ((_shortcutKey & ~Keys.Alt) != _shortcutKey)
                {
                    AppendString(ref sb, "Alt");
                }
                if ((_shortcutKey & ~Keys.Shift) != _shortcutKey)
                {
                    AppendString(ref sb, "Shift");
                }
                AppendString(ref sb, (_shortcutKey & ~(Keys.Control | Keys.Alt | Keys.Shift)).ToString());

                return sb.ToString();
            }
        }

        /// <summary>
        /// The "+" goes only between parts, never before the first one.
        /// </summary>
        protected void AppendString(ref StringBuilder sb, string strAppend)
        {
            if (sb.Length > 0)
            {
                sb.Append("+");
            }
            sb.Append(strAppend);
        }

        internal List<Macro> CommandMacros
        {
            get { return _tools.CommandMacros; }
        }
    }
}
