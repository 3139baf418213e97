using System;
using System.Collections;
using System.Windows.Forms;

namespace Lorleno
{
    /// <summary>
    /// One panel of the property manager: its list of properties, the controls showing them and
    /// the device it was read from.
    /// </summary>
    public class PropMngrData
    {
        public ArrayList propList;
        public ListView listView;
        public ToolStripTextBox textBox;
        public Label lbDeviceName;
        public string deviceName = "";
        public string sNativeData;
    }

    public class AdbPropItem
    {
        public string name;
        public string value;

        public AdbPropItem(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    }
}
