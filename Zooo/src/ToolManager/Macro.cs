using System;

namespace ToolManager
{
    /// <summary>
    /// A macro a tool's command, arguments or folder may hold, with the text the tool dialogs show
    /// for it. An empty macro stands for a separator in the macro menus.
    /// </summary>
    public class Macro
    {
        protected string _macro;
        protected string _desc;

        public Macro(string macro, string desc)
        {
            _macro = macro;
            _desc = desc;
        }

        public string MacroName
        {
            get { return _macro; }
        }

        public string Description
        {
            get { return _desc; }
        }
    }
}
