/*
 * A ComboBox that keeps a most-recently-used list of entered strings and persists it as one
 * '^'-separated string, stored under the Category and ControlName keys. Inititialize sets both
 * keys and loads the stored items. Until both keys are non-empty, every load and save returns
 * without doing anything. Pressing Enter, or calling InsertMru, moves the text to the top of the
 * drop-down items and trims the list to MRU_MAX_NUM. It then merges the text into the stored
 * string separately. Mouse wheel events are swallowed so the wheel does not change the selection.
 */
using DreamyUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace FenmeTec
{
    [ToolboxItem(true)]
    public class ComboBoxEx : ComboBox
    {
        private const int WM_PAINT = 0x0F;
        private const int WM_HSCROLL = 0x0114;
        private const int WM_VSCROLL = 0x0115;
        private const int WM_MOUSEWHEEL = 0x020A;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_LBUTTONUP = 0x0202;

        [Browsable(true)]
        [Category("ComboBoxEx Properties")]
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }
        // The control's name used to store MRU string inside registry.
        [Category("ComboBoxEx Properties")]
        [Browsable(true)]
        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }
        private string _category = "";
        private string _controlName = "";
        [Browsable(true)]
        [Category("ComboBoxEx Properties")]
        public int MRU_MAX_NUM
        {
            get { return _MRU_MAX_NUM; }
            set { _MRU_MAX_NUM = value; }
        }
        /// <summary>
        /// Zero or a negative value turns off trimming, since both trim checks require a value
        /// above zero.
        /// </summary>
        private int _MRU_MAX_NUM = 20;

        /// <summary>
        /// Stored entries are split on this character, so an entry that contains it comes back as
        /// separate items.
        /// </summary>
        char cSeperator = '^';

        #region Public Methods
        /// <summary>
        /// LoadMruList only appends, so calling this again adds the stored items a second time and
        /// attaches a second wheel handler.
        /// </summary>
        public void Inititialize(string sCategory, string sControlName)
        {
            Category = sCategory;
            ControlName = sControlName;
            LoadMruList();

            this.MouseWheel += ComboBoxEx_MouseWheel;
        }

        /// <summary>
        /// Setting Handled stops the base control from acting on the wheel.
        /// </summary>
        private void ComboBoxEx_MouseWheel(object sender, MouseEventArgs e)
        {
            ((HandledMouseEventArgs)e).Handled = true;
        }

        protected override bool ProcessKeyMessage(ref Message m)
        {
            if (m.Msg == WM_KEYDOWN)
            {
                // For WM_KEYDOWN, wParam holds the virtual key code, which is compared with
                // Keys.Enter.
                int wParam = m.WParam.ToInt32();
                if (wParam == (int)Keys.Enter)
                {
                    // The entry is recorded before base processing, so the Enter key is still
                    // passed on afterwards.
                    InsertMru(this.Text);
                }
            }

            return base.ProcessKeyMessage(ref m);
        }
        public void SetMruMaxNum(int num)
        {
            MRU_MAX_NUM = num;
        }
        public void InsertMru(string str)
        {
            if (str == "") return;
            // Removing first and then inserting keeps one copy at the top; for example [a,b,c]
            // with b becomes [b,a,c].
            if (Items.Contains(str))
            {
                Items.Remove(str);
            }
            Items.Insert(0, str);
            // Trims from the end; for example with a maximum of 2, [d,a,b] becomes [d,a].
            while (MRU_MAX_NUM > 0 && Items.Count > MRU_MAX_NUM)
            {
                Items.RemoveAt(Items.Count - 1);
            }
            PushMruList(str);
            Text = str;
        }
        public void ResetMruList()
        {
            // An empty stored string makes getMruData return null, so the reload leaves Items
            // empty.
            Reg.SettingValue_SET(Category, ControlName, "");
            ReloadMruList();
        }
        #endregion
        #region MRU List
        // Checks if the control has been initialized.
        private bool checkName()
        {
            if (ControlName == "" || Category == "")
                return false;

            return true;
        }

        private string[] getMruData()
        {
            var mru = Reg.SettingValue_GET(Category, ControlName, "");
            if (mru == "")
                return null;

            string[] sep = mru.Split(cSeperator);
            // Empty pieces and repeats are dropped, and the first occurrence keeps its place.
            return GetSlimStringList(sep);
        }

        // Loads MRU list into the the drop down menu.
        public void ReloadMruList()
        {
            if (!checkName())
                return;

            // Clearing is needed because LoadMruList only appends.
            Items.Clear();
            LoadMruList();
        }

        private void LoadMruList()
        {
            if (!checkName())
                return;

            string[] pathArr = getMruData();
            if (pathArr != null)
                Items.AddRange(pathArr);
        }

        // Saves a new MRU list into registry.
        private void PushMruList(string mru)
        {
            if (!checkName())
                return;

            if (mru == null || mru.Length == 0)
                return;

            string[] strArr = getMruData();

            string data = "";
            if (strArr != null)
            {
                // The new entry goes in front of the old ones; for example b with stored "a^b^c"
                // gives "b^a^b^c", which slims to [b,a,c].
                data = mru + cSeperator + String.Join(cSeperator + "", strArr);
            }
            else
            {
                data = mru;
            }


            string[] resArr = GetSlimStringList(data.Split(cSeperator));
            // Truncation keeps the front of the array, where the newest entries are.
            if (MRU_MAX_NUM > 0 && resArr.Length > MRU_MAX_NUM)
                Array.Resize(ref resArr, MRU_MAX_NUM);
            string resPaths = String.Join(cSeperator + "", resArr);
            Reg.SettingValue_SET(Category, ControlName, resPaths);
        }

        private string[] GetSlimStringList(string[] strList)
        {
            List<string> res = new List<string>();

            for (int i = 0; i < strList.Length; i++)
            {
                if (strList[i] == null || strList[i].Length == 0) continue;
                if (!res.Contains(strList[i]))
                {
                    res.Add(strList[i]);
                }
            }

            return res.ToArray();
        }
        #endregion

        #region Utility Methods
        /// <summary>
        /// Uses default equality and keeps the order of first occurrence.
        /// </summary>
        public T[] GetDistinctValues<T>(T[] array)
        {
            List<T> res = new List<T>();

            for (int i = 0; i < array.Length; i++)
            {
                if (!res.Contains(array[i]))
                {
                    res.Add(array[i]);
                }
            }

            return res.ToArray();
        }
        #endregion
    }
}
