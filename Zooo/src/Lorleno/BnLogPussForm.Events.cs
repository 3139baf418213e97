/*
 * Event handlers and drawing code for a log-viewer child form that shows parsed log lines in an
 * owner-drawn virtual ListView. Typing in the filter boxes restarts two timers. When the filter
 * timer ticks, the box texts are split on '|' into key arrays and the log is refiltered. When the
 * MRU timer ticks, the typed texts are saved. Each visible cell is drawn by lvList_DrawSubItem,
 * which colours the row by selection, bookmark, memo and priority and draws the message and tag
 * cells piece by piece around the earliest matching filter or highlight key. Virtual rows are
 * built from mPussArray through mVisibleIndices and a small cache. Navigation turns line ids into
 * array indices by offset from the first line's id. Opening, merging and saving files opens a new
 * or refreshed form, and the last folder is stored in the settings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DreamyUtils;
using FenmeTec;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;


namespace Lorleno
{
    public partial class BnLogPussForm : Form, ILorlenoChild
    {


        /// <summary>
        /// Returns true when msg passes the show list and then the hide list. Both lists empty
        /// passes everything. When the show list is in use, an empty msg fails, and otherwise at
        /// least one trimmed show key must occur in msg. A show list that is not in use lets msg
        /// through to the hide stage. Empty keys are skipped in both lists. Example: show {"net"}
        /// and hide {"ping"} on "net ping ok" gives true, then false.
        /// </summary>
        private bool WeighUpMsgFilter(string msg, string[] showFilterList, string[] hideFilterList, bool bIgnoreCase, bool bHideExtact)
        {
            bool retval = false;

            StringComparison comp;
            int i = 0;
            int l = 0;
            
            if (bIgnoreCase)
            {
                comp = StringComparison.OrdinalIgnoreCase;
            }
            else
            {
                comp = StringComparison.Ordinal;
            }

            // Arrays made by string.Split always have at least one element ("".Split('|') gives
            // {""}), so whether a list is in use really rests on isValidFilter.
            if (hideFilterList.Length <= 0 && showFilterList.Length <= 0)
            {
                return true;
            }
            else if (showFilterList.Length > 0 && isValidFilter(showFilterList))
            {
                if (msg.Length == 0)
                {
                    retval = false;
                }
                else
                {
                    retval = false;
                   
                    l = showFilterList.Length;
                    for (i = 0; i < l; i++)
                    {
                        string key = showFilterList[i].Trim();
                        if (key.Length == 0) continue;

                        if (msg.IndexOf(key, comp) != -1)
                        {
                            retval = true;
                            break;
                        }
                    }
                }
            }
            else
            {
                retval = true;
            }

            // The hide stage runs only for a message that is still shown, and it stops at the
            // first key that hides it.
            if ( retval && hideFilterList.Length > 0 && isValidFilter(hideFilterList))
            {
                retval = true;
                l = hideFilterList.Length;
                for (i = 0; i < l; i++)
                {
                    string key = hideFilterList[i].Trim();
                    if (key.Length == 0) continue;

                    if (!retval) break;

                    // In exact mode a key is a pattern. "*x*" means x occurs anywhere, "*x" means
                    // msg ends with x, "x*" means msg starts with x, and a plain key must equal
                    // the whole msg. Example: hide "*.so" removes "load a.so" but keeps "a.so
                    // loaded".
                    if (bHideExtact)
                    {
                        char fc = key[0];
                        char ec = key[key.Length - 1];

                        // With case ignored, msg and key are both lowercased before the
                        // comparisons. msg stays lowercased for the later hide keys too.
                        if (bIgnoreCase)
                        {
                            msg = msg.ToLower();
                            key = key.ToLower();
                        }
                        
                        // The Length > 1 test keeps a lone "*" out of this branch, because
                        // Substring(1, -1) would throw. A lone "*" falls to the next branch and
                        // becomes an EndsWith("") test, which matches any msg.
                        if (key.Length > 1 && fc == '*' && ec == '*')
                        {
                            if (msg.IndexOf(key.Substring(1, key.Length - 2), comp) != -1) retval = false;
                        }
                        else if (fc == '*')
                        {
                            if (msg.EndsWith(key.Substring(1))) retval = false;
                        }
                        else if (ec == '*')
                        {
                            if (msg.StartsWith(key.Substring(0, key.Length-1))) retval = false;
                        }
                        else 
                        {
                            // retval is always true when this line is reached, so a plain key
                            // hides msg only on full equality.
                            retval = (msg != key);
                        }
                    }
                    else
                    {
                        if (msg.IndexOf(key, comp) != -1) retval = false;
                    }
                }
            }


            return retval;
        }

        private void lvList_Resize(object sender, EventArgs e)
        {
            // Mono may scale the form inside InitializeComponent, before the lists exist.
            if (mVisibleIndices == null) return;
            gummyHair_SetRegion();
            gummyHairReDraw();
        }

        /// <summary>
        /// Headers keep the stock look, and only the cells are owner-drawn.
        /// </summary>
        private void lvList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }
        /// <summary>
        /// Rebuilds every brush, the no-wrap format and the bold highlight font that
        /// lvList_DrawSubItem and DrawCellWithFilter draw with. It must run before the first paint
        /// and again after any colour change, as lbHilight_Click does.
        /// </summary>
        private void lvList_DrawSubItem_prepare()
        {
            brshFilter = new SolidBrush(Color.Red);

            brshHlightBg1 = new SolidBrush(lbHilight1.BackColor);
            brshHlightBg2 = new SolidBrush(lbHilight2.BackColor);
            brshHlightBg3 = new SolidBrush(lbHilight3.BackColor);
            brshHlightBg4 = new SolidBrush(lbHilight4.BackColor);
        
            brshHlight1 = new SolidBrush(colorHlight1);
            brshHlight2 = new SolidBrush(colorHlight2);
            brshHlight3 = new SolidBrush(colorHlight3);
            brshHlight4 = new SolidBrush(colorHlight4);

            brshSelect = new SolidBrush(Color.White);

            // One brush per log priority letter, chosen in lvList_DrawSubItem from the item's Tag.
            brF = new SolidBrush(Color.Purple);
            brE = new SolidBrush(Color.Red);
            brW = new SolidBrush(Color.Firebrick);
            brI = new SolidBrush(Color.DarkGreen);
            brD = new SolidBrush(Color.Blue);
            brV = new SolidBrush(Color.Black);

            drawFormat = new StringFormat();
            drawFormat.FormatFlags = StringFormatFlags.NoWrap;
            
            brshNormal = new SolidBrush(lvList.ForeColor);

            fontHlight = new Font(lvList.Font, FontStyle.Bold);
        }
        
        /// <summary>
        /// Paints one cell of a virtual row. The background shows selection first, then bookmark,
        /// then memo, then plain white. The text colour comes from the priority, except that a
        /// selected row uses white text. The message and tag cells go through DrawCellWithFilter
        /// when any show key or highlight is set, and every other cell is drawn as plain text.
        /// </summary>
        private void lvList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            bool hilight = false;
            bool selected = false;

            Graphics g = e.Graphics;

            selected = lvList.SelectedIndices.Contains(e.ItemIndex);

            // set background (only on a change: each set invalidates the row, which paints again)
            if (selected)
            {
                if (e.SubItem.BackColor != SystemColors.MenuHighlight) e.SubItem.BackColor = SystemColors.MenuHighlight;
            }
            else
            {
                // Bookmarks and memos are keyed by the line id text taken from the id column, the
                // same string used by _DoBookmarkToggle and lvListMakeItem.
                string sId = lvList.Items[e.ItemIndex].SubItems[chId.Index].Text;
                if (mBookmarks.Contains(sId))
                {
                    if (e.SubItem.BackColor != Color.LightBlue) e.SubItem.BackColor = Color.LightBlue;
                }
                else if (mMemos.Contains(sId))
                {
                    if (e.SubItem.BackColor != Color.LightPink) e.SubItem.BackColor = Color.LightPink;
                }
                else
                {
                    if (e.SubItem.BackColor != Color.White) e.SubItem.BackColor = Color.White;
                }
            }

            // The Tag value is the priority letter set in lvListMakeItem. A row whose letter is
            // not one of the six falls back to the list's foreground colour.
            SolidBrush _brush;
            // set foreground and font style by log type.
            switch ((string)lvList.Items[e.ItemIndex].Tag)
            {
                case "F": _brush = brF; break;
                case "E": _brush = brE; break;
                case "W": _brush = brW; break;
                case "I": _brush = brI; break;
                case "D": _brush = brD; break;
                case "V": _brush = brV; break;
                default: _brush = brshNormal; break;
            }

            if (selected) _brush = brshSelect;

 
            // draw default
            e.DrawBackground();

            // draw by part.
            if (e.Header == chMsg && sWordShow.Length + sHlight1.Length + sHlight2.Length +
                sHlight3.Length + sHlight4.Length > 0)
            {
                // The case checkbox means "match case", so it is negated into the ignore-case
                // flag. The message cell matches the word-show text, and the tag cell matches the
                // tag-show text.
                hilight = DrawCellWithFilter(e, _brush, sWordShow, !checkWordCase.Checked);
            }
            if (e.Header == chTag && sTagShow.Length + sHlight1.Length + sHlight2.Length +
                sHlight3.Length + sHlight4.Length > 0)
            {
                hilight = DrawCellWithFilter(e, _brush, sTagShow, !checkTagCase.Checked);
            }

            // DrawCellWithFilter returns false when nothing matched, so the cell is then drawn
            // whole as plain text.
            if (!hilight)
            {
                g.DrawString(e.SubItem.Text, e.Item.Font, _brush, e.SubItem.Bounds.Location, drawFormat);
            }
        }

        /// <summary>
        /// Adds the highlight arrays and the highlight case setting to the call, so callers only
        /// pass the cell, brush, show text and its case flag.
        /// </summary>
        private bool DrawCellWithFilter(DrawListViewSubItemEventArgs e, SolidBrush _brush, string keyWord, bool bIgnoreCase)
        {
            return DrawCellWithFilter(e, _brush, keyWord, bIgnoreCase, slHlightAll,
                        slHlight1, slHlight2, slHlight3, slHlight4, !checkHilightCase.Checked);
        }

        /// <summary>
        /// Draws the cell text left to right in pieces. Each round finds the earliest show key or
        /// highlight key in the rest of the text, draws the text before it in the row brush, and
        /// draws the key in bold in its highlight colours (red with no background for a show key).
        /// Then it cuts the drawn part off and searches again. Returns true only when at least one
        /// key was drawn this way.
        /// </summary>
        private bool DrawCellWithFilter(DrawListViewSubItemEventArgs e, SolidBrush _brush, 
            string keyWord, bool bIgnoreCase1,
            string[] hilightAll, string[] hilight1, string[] hilight2, string[] hilight3, string[] hilight4, bool bIgnoreCase2)
        {

            string txt = e.SubItem.Text;

            StringComparison comp;
            StringComparison comp2 = StringComparison.CurrentCulture;
            int curPos = 0;
            bool retval = false;

            Graphics g = e.Graphics;

            string hilightKey = "";

            if (keyWord == null) keyWord = "";

            if (bIgnoreCase1)
            {
                comp = StringComparison.CurrentCultureIgnoreCase;
            }
            else
            {
                comp = StringComparison.CurrentCulture;
            }

            if (bIgnoreCase2)
            {
                comp2 = StringComparison.CurrentCultureIgnoreCase;
            }
            else
            {
                comp2 = StringComparison.CurrentCulture;
            }

            // sHilightAll is searched together with keyWord. On a tie in position, the highlight
            // key wins.
            curPos = _StringIndexOf(txt, sHilightAll, comp2, keyWord, comp, out hilightKey);
     
            if (keyWord.Length + sHilightAll.Length > 0 && curPos != -1)
            {
                SolidBrush _bfg;
                SolidBrush _bbg;
                string frontS = txt;
                Rectangle rc = e.SubItem.Bounds;
                int strWidth = 0;
                Rectangle rc2 = rc;

                int start = 0;
                // curPos is relative to the remaining txt, and rc.X is moved right by the measured
                // width of everything drawn so far. Example: "abc err x" with key "err" draws "abc
                // " and then bold "err", and leaves " x" for the next search.
                while (curPos >= 0)
                {
                    // The colour is picked by which highlight list contains the matched key, by
                    // trimmed, length-checked comparison. The first list wins, and a key in no
                    // list is a show-filter hit.
                    if (hilight1.Length > 0 && _IsKeywordOf(slHlight1, hilightKey, bIgnoreCase2))
                    {
                        _bfg = brshHlight1;
                        _bbg = brshHlightBg1;
                    }
                    else if (hilight2.Length > 0 && _IsKeywordOf(slHlight2, hilightKey, bIgnoreCase2))
                    {
                        _bfg = brshHlight2;
                        _bbg = brshHlightBg2;
                    }
                    else if (hilight3.Length > 0 && _IsKeywordOf(slHlight3, hilightKey, bIgnoreCase2))
                    {
                        _bfg = brshHlight3;
                        _bbg = brshHlightBg3;
                    }
                    else if (hilight4.Length > 0 && _IsKeywordOf(slHlight4, hilightKey, bIgnoreCase2))
                    {
                        _bfg = brshHlight4;
                        _bbg = brshHlightBg4;
                    }
                    else
                    {
                        _bfg = brshFilter;
                        _bbg = null;
                    }

                    if (curPos != 0)
                    {
                        frontS = txt.Substring(0, curPos);

                        g.DrawString(frontS, e.Item.Font, _brush, rc, StringFormat.GenericTypographic);

                        // The extra pixel keeps the bold key from touching the normal text before
                        // it.
                        rc.X += (int)g.MeasureString(frontS, e.Item.Font, rc.Width, StringFormat.GenericTypographic).Width + 1;
                    }

                    frontS = txt.Substring(curPos, hilightKey.Length);

                    // The highlight piece is measured in the bold font, because that is how it is
                    // drawn, so the background box and the next X position match what is on
                    // screen.
                    strWidth = (int)g.MeasureString(frontS, fontHlight, rc.Width, StringFormat.GenericTypographic).Width;

                    if (_bbg != null)
                    {
                        rc2 = rc;
                        rc2.Width = strWidth;
                        g.FillRectangle(_bbg, rc2);
                    }

                    g.DrawString(frontS, fontHlight, _bfg, rc, StringFormat.GenericTypographic);

                    start = curPos + frontS.Length;

                    rc.X += strWidth;
                    txt = txt.Substring(start);
                    curPos = _StringIndexOf(txt, sHilightAll, comp2, keyWord, comp, out hilightKey);
                }

                // The remainder is drawn with the no-wrap format like a plain cell.
                g.DrawString(txt, e.Item.Font, _brush, rc.Location, drawFormat);
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// Tells whether keyword equals one entry of keylist. Entries of a different length are
        /// skipped before the string comparison, and case is ignored by lowercasing both sides.
        /// </summary>
        private bool _IsKeywordOf(string[] keylist, string keyword, bool bIgnoreCase)
        {
            foreach (string str in keylist)
            {
                if (str.Length != keyword.Length) continue;

                if (bIgnoreCase)
                {
                    if (str.ToLower() == keyword.ToLower()) return true;
                }
                else
                {
                    if (str == keyword) return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches txt for both '|'-separated patterns and returns the earlier match, putting the
        /// matched key in curKey. pattern1 wins ties. Example: in "abc err" pattern1 "err" is at 4
        /// and pattern2 "abc" is at 0, so this returns 0 with curKey "abc". Returns -1 with curKey
        /// "" when neither matches.
        /// </summary>
        private int _StringIndexOf(string txt, string pattern1, StringComparison comparisonType1, string pattern2, StringComparison comparisonType2, out string curKey)
        {
            int curPos = -1;

            int p1 = -1;
            int p2 = -1;
            string s1;
            string s2;

            p1 = _StringIndexOf(txt, pattern1, comparisonType1, out s1);
            p2 = _StringIndexOf(txt, pattern2, comparisonType2, out s2);

            if (p1 != -1 && p2 != -1)
            {
                if (p1 <= p2)
                {
                    curKey = s1;
                    curPos = p1;
                }
                else
                {
                    curKey = s2;
                    curPos = p2;
                }
            }
            else if (p1 == -1 && p2 == -1)
            {
                curPos = -1;
                curKey = "";
            }
            else if (p2 == -1)
            {
                curKey = s1;
                curPos = p1;
            }
            else
            {
                curKey = s2;
                curPos = p2;
            }


            return curPos;
        }

        /// <summary>
        /// An empty or null pattern matches nothing. A pattern without '|' is searched as it is,
        /// untrimmed. Otherwise each trimmed, non-empty key is searched, and the earliest position
        /// wins. On equal positions the key listed first stays, because the comparison is strict.
        /// Example: "a|bc" in "xbca" finds "bc" at 1.
        /// </summary>
        private int _StringIndexOf(string txt, string pattern, StringComparison comparisonType, out string curKey)
        {
            if (pattern == null || pattern == "") { curKey = ""; return -1; }

            if (pattern.IndexOf("|") == -1)
            {
                curKey = pattern;
                return txt.IndexOf(pattern, comparisonType);
            }

            string[] keys = pattern.Split('|');

            int curPos = -1;
            curKey = "";

            foreach (string str in keys)
            {
                string k = str.Trim();
                if (k.Length == 0) continue;

                int pos = txt.IndexOf(k, comparisonType);
                if (pos != -1)
                {
                    if (curPos == -1 || curPos > pos)
                    {
                        curPos = pos;
                        curKey = k;
                    }
                }
            }

            return curPos;
        }

        private void tscbEncoding_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 인코딩 변경에 의한 파일 다시 오픈
            OpenLogFile(mLogFile);
        }

        #region Filter key change & apply

        /// <summary>
        /// Only writes the eight filter boxes. The key arrays are rebuilt from the boxes later by
        /// updateFilterKeyWords.
        /// </summary>
        public void setFilter(string wordShow, string wordHide, string tagShow, string tagHide,
            string pidShow, string pidHide, string tidShow, string tidHide)
        {
            tbWordShow.Text = wordShow;
            tbWordHide.Text = wordHide;
            tbTagShow.Text = tagShow;
            tbTagHide.Text = tagHide;
            tbPidShow.Text = pidShow;
            tbPidHide.Text = pidHide;
            tbTidShow.Text = tidShow;
            tbTidHide.Text = tidHide;
        }

       
        public void setHilight(string str1, string str2, string str3, string str4)
        {
            tbHlight1.Text = str1;
            tbHlight2.Text = str2;
            tbHlight3.Text = str3;
            tbHlight4.Text = str4;
        }

        /// <summary>
        /// Copies the box texts into the s* fields and splits each one on '|' into the sl* arrays
        /// that the filter code reads. Keys are not trimmed here. Trimming and skipping empty keys
        /// happen where the arrays are used.
        /// </summary>
        private void updateFilterKeyWords()
        {

            sWordShow = tbWordShow.Text;
            sWordHide = tbWordHide.Text;
            sTagShow = tbTagShow.Text;
            sTagHide = tbTagHide.Text;
            sPidShow = tbPidShow.Text;
            sPidHide = tbPidHide.Text;
            sTidShow = tbTidShow.Text;
            sTidHide = tbTidHide.Text;

            slWordShow = sWordShow.Split('|');
            slWordHide = sWordHide.Split('|');
            slTagShow = sTagShow.Split('|');
            slTagHide = sTagHide.Split('|');
            slPidShow = sPidShow.Split('|');
            slPidHide = sPidHide.Split('|');
            slTidShow = sTidShow.Split('|');
            slTidHide = sTidHide.Split('|');


        }

        /// <summary>
        /// Restarting both timers on every change delays the refilter and the MRU save until the
        /// input has been quiet for a full timer interval. A burst of keystrokes therefore gives
        /// one refilter.
        /// </summary>
        private void logPuss_FilterChanged(object sender, System.EventArgs e)
        {
            timerFilter.Stop();
            timerFilter.Start();

            timerSaveMru.Stop();
            timerSaveMru.Start();
        }

        private void timerFilter_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer fire once per burst of changes.
            timerFilter.Stop();

      
            updateFilterKeyWords();
            RefilterLogFile();
            
        }

        /// <summary>
        /// Puts every non-empty filter and highlight text into its box's recent list, then logs the
        /// saved texts joined with ", ". The leading ", " is cut off. Example: "err" and "main"
        /// give ", err, main", which is logged as "err, main".
        /// </summary>
        private void timerSaveMru_Tick(object sender, EventArgs e)
        {
            timerSaveMru.Stop();

            ComboBoxEx[] arList = new ComboBoxEx[] { tbWordShow, tbWordHide, tbTagShow, tbTagHide, tbHlight1, tbHlight2, tbHlight3, tbHlight4 };
            String SavedList = "";

            foreach (ComboBoxEx cb in arList)
            {
                if (cb.Text.Length == 0) continue;

                String txt = cb.Text;
                cb.InsertMru(txt);

                // The text is written back after InsertMru. Both timers are then stopped, so any
                // change event raised by these writes does not start another refilter or save.
                cb.Text = txt;

                timerSaveMru.Stop();
                timerFilter.Stop();

                SavedList += ", " + txt;

            }

            if (SavedList.Length > 0)
            {
                pMain.printDebug("MRU Saved : " + SavedList.Substring(2));
            }
        }


        #endregion

        #region Tool bar button Click

        /// <summary>
        /// The bold highlight font must be rebuilt from the new font, or highlighted pieces would
        /// be measured and drawn at the old size. The size is stored cut to an int, so 9.75 is
        /// saved as 9.
        /// </summary>
        private void tsbSetFontType_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = lvList.Font;
            fd.ShowColor = false;
            fd.ShowEffects = false;
            fd.ShowHelp = false;
            DialogResult ret = fd.ShowDialog();

            if (ret == DialogResult.OK)
            {
                lvList.Font = fd.Font;
                fontHlight = new Font(fd.Font, FontStyle.Bold);

                updateFontBtn();

                regKey.SetValue("SetPuss_FontFace", fd.Font.FontFamily.Name);
                regKey.SetValue("SetPuss_FontSize", (int)fd.Font.Size);
            }
        }

        private void updateFontBtn()
        {
            tsbSetFontType.Text = lvList.Font.FontFamily.Name;
        }

       
        /// <summary>
        /// Each chosen file opens in a new maximised MDI child, not in this form. The form is shown
        /// before OpenLogFile runs.
        /// </summary>
        public void tsbFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();

            dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            dlg.Filter = "로그 파일 (*.log;*.txt)|*.log;*.log.1;*.log.2;*.log.3;*.log.4;*.log.5;*.log.6;*.log.7;*.log.8;*.log.9;*.log.10;*.log.11;*.log.12;*.txt|텍스트 파일 (*.txt)|*.txt|모든 파일 (*.*)|*.*";
            // This second assignment decides the starting folder: the last used folder from the
            // settings, or C:\ when none is stored.
            dlg.InitialDirectory = Reg.SettingValue_GET("SetPuss_RecentFolder", "C:\\");

            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                pMain.closeWelcomeForm();

                string fn = dlg.FileName;
                Reg.SettingValue_SET("SetPuss_RecentFolder", Path.GetDirectoryName(fn));

                BnLogPussForm newForm = new BnLogPussForm(pMain);
                newForm.MdiParent = pMain;
                newForm.WindowState = FormWindowState.Maximized;
                newForm.Show();

                newForm.OpenLogFile(fn);
            }
        }

        /// <summary>
        /// Merges the current log with a second chosen file into a new time-stamped file in the
        /// application folder, through the BnLogMerger dialog. On success the merged file opens in
        /// a new child form. On failure the merger's error message is shown.
        /// </summary>
        private void tsbFileCombine_Click(object sender, EventArgs e)
        {

            // Merging is refused while recording, unless the user agrees to stop the recording
            // first.
            if (!StopIfRecording()) return;

            if (logFile == null || logFile.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("No log file. Please open a log file first.", "Please select item", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
  

            OpenFileDialog dlg2 = new OpenFileDialog();
            dlg2.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            dlg2.Filter = "로그 파일 (*.log;*.txt)|*.log;*.log.1;*.log.2;*.log.3;*.log.4;*.log.5;*.log.6;*.log.7;*.log.8;*.log.9;*.log.10;*.log.11;*.log.12;*.txt|텍스트 파일 (*.txt)|*.txt|모든 파일 (*.*)|*.*";
            dlg2.InitialDirectory = Reg.SettingValue_GET("SetPuss_RecentFolder", "C:\\");
            if (dlg2.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string fn2 = dlg2.FileName;

                string logPath = Application.StartupPath;
                // The file name is built from the current local time to the second, so two merges
                // in the same second get the same name.
                string combinedFile = logPath + @"\PussADB_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + "_merged.log";

                Reg.SettingValue_SET("SetPuss_RecentFolder", Path.GetDirectoryName(fn2));

                BnLogMerger merger = new BnLogMerger(this, logFile, fn2, combinedFile);
                merger.ShowDialog();

                if (merger.bIsOK)
                {
                    merger.Dispose();
                    GC.Collect();

                    BnLogPussForm newForm = new BnLogPussForm(pMain);
                    newForm.MdiParent = pMain;
                    newForm.WindowState = FormWindowState.Maximized;
                    newForm.Show();

                    newForm.OpenLogFile(combinedFile);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Merge Failed : " + merger.ErrorMsg, "Merge failed!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    merger.Dispose();
                }

            }
        }

   
        /// <summary>
        /// Returns true when nothing is recording, or when the user agrees and recording has been
        /// stopped through tsbStop_Click. Returns false when the user declines, and callers then
        /// abort. The message is shown in Korean on a Korean system and in English otherwise.
        /// </summary>
        private bool StopIfRecording()
        {
            if (IsRecording)
            {
                string warnText = "현재 진행중인 로깅이 멈춥니다. 계속 하시겠습니까?";
                if (!Str.IsKoreanSystem())
                {
                    warnText = "Stopping current logging, continue?";
                }
                

                if (System.Windows.Forms.DialogResult.Yes == System.Windows.Forms.MessageBox.Show(warnText, "Warning", MessageBoxButtons.YesNo))
                {
                    tsbStop_Click(null, null);
                }
                else
                {
                    return false;
                }            
            }
            return true;
        }

        /// <summary>
        /// Writes the loaded lines and the bookmarks and memos to the chosen file, then reopens
        /// that file so the form works on the saved copy. Does nothing when no lines are loaded.
        /// </summary>
        public void tsbSaveAs_Click(object sender, EventArgs e)
        {
            if (Length == 0) return;

            if (!StopIfRecording()) return;
            

            SaveFileDialog dlg = new SaveFileDialog();

            dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            dlg.Filter = "로그 파일 (*.log;*.txt)|*.log;*.log.*;*.txt|텍스트 파일 (*.txt)|*.txt|모든 파일 (*.*)|*.*";
            dlg.InitialDirectory = Reg.SettingValue_GET("SetPuss_RecentFolder", "C:\\");
            dlg.FileName = Path.GetFileName(logFile);

            if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                string fn = dlg.FileName;

                Reg.SettingValue_SET("SetPuss_RecentFolder", Path.GetDirectoryName(fn));

                SaveLogFile(mPussArray, fn);
                // The second argument is one less than the first line's id, the same offset
                // getPussItemIndex uses to map ids to positions.
                SaveBookmarkNMemo(fn, this[0].id - 1);

                OpenLogFile(fn);
            }
        }

   

        #endregion

        #region Log Form drag & drop (special setting)
        /// <summary>
        /// The Copy effect is offered for any drag. The drop handler acts only when the data holds
        /// a file list.
        /// </summary>
        private void BnLogPussForm_DragEnter(object sender, DragEventArgs e)
        {
            Console.WriteLine("Target Form Drag Enter");
            e.Data.GetDataPresent(typeof(string));
            e.Effect = DragDropEffects.Copy;
        }

    
        /// <summary>
        /// Dropped files are opened by OpenLogFiles. Any exception during the drop is written to
        /// the console and not passed on.
        /// </summary>
        private void BnLogPussForm_DragDrop(object sender, DragEventArgs e)
        {
            Console.WriteLine("Target Form Drag Drop");
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop, false))
                {
                    pMain.closeWelcomeForm();
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);

                    this.OpenLogFiles(files);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
        #endregion


        #region Action : Detail Log, Copy selected lines.

        /// <summary>
        /// Shows the text of the clicked cell in the detail box. Any button other than the left one
        /// also copies that text to the clipboard. The column comes from a hit test at the mouse
        /// position, and the text is read from the focused item in that column.
        /// </summary>
        void lvList_MouseClick(object sender, MouseEventArgs e)
        {
            if (lvList.FocusedItem == null) return;

            try
            {
         
                Point cp = lvList.PointToClient(Control.MousePosition);
                ListViewHitTestInfo info = lvList.HitTest(cp);


                // A click that hits no row leaves info.Item null, and the exception it causes ends
                // in the catch below.
                int colNum = info.Item.SubItems.IndexOf(info.SubItem);
                string msg = lvList.FocusedItem.SubItems[colNum].Text;

                if (msg == null) return;

                if (e.Button == MouseButtons.Left)
                {
                    // 좌 버튼 : Message 보기.
                    tbDetail.Text = msg;
                }
                else
                {
                    // 우 버큰 : Detail + 클립보드로 복사
                    tbDetail.Text = msg;
                    copyToClipboard(msg);
                    pMain.StatusText = "Log text is copied.";
                }


            }
            catch (Exception lvListClick_ex)
            {
                Console.WriteLine(lvListClick_ex.ToString());
            }
        }

        /// <summary>
        /// Copies the full original text of every selected line, not the split columns, one line
        /// per CRLF. Each row's id cell is mapped back to its position in the log array.
        /// </summary>
        public void lvList_CopySelLines()
        {
            if (lvList.SelectedIndices.Count == 0) return;

            StringBuilder buffer = new StringBuilder();
            foreach (int ind in lvList.SelectedIndices)
            {
                int idx = getPussItemIndex(lvList.Items[ind].SubItems[chId.Index].Text);
                BnLogPussItem puss = this[idx];

                buffer.Append(puss.orgStr);
                buffer.Append("\r\n");
            }

            copyToClipboard(buffer.ToString());
            pMain.StatusText = "Selected lines are copied.";
        }

        #endregion

                
        #region Settings & options

        /// <summary>
        /// Null and empty text are ignored. A clipboard that cannot be opened makes Clear or
        /// SetText throw, and the exception is only logged.
        /// </summary>
        public static void copyToClipboard(string txt)
        {
            if (txt == null) return;
            if (txt.Length == 0) return;

            try
            {
                System.Windows.Forms.Clipboard.Clear();
                System.Windows.Forms.Clipboard.SetText(txt);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }


        /// <summary>
        /// A hidden column keeps its last width in Tag and is given width 0. Showing it restores
        /// that width, but never less than 20. Tag must already hold a number before the
        /// first show, or int.Parse throws.
        /// </summary>
        private void cbShowHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Example: hiding a column 120 wide stores "120" in Tag and sets the width to 0.
            // Showing it restores 120, and a stored "5" is shown at 20. The visible flag is saved
            // under "SetPuss_ShowCol" plus the checkbox's caption.
            ColumnHeader header = null;
            bool visible = true;
        
            if (cbHeadId == sender)
            {
                header = lvList.Columns[chId.Index];
                visible = cbHeadId.Checked;
            }
            else if (cbHeadDate == sender)
            {
                header = lvList.Columns[chDate.Index];
                visible = cbHeadDate.Checked;
            }
            else if (cbHeadTime == sender)
            {
                header = lvList.Columns[chTime.Index];
                visible = cbHeadTime.Checked;
            }
            else if (cbHeadMemo == sender)
            {
                header = lvList.Columns[chMemo.Index];
                visible = cbHeadMemo.Checked;
            }
            else if (cbHeadTid == sender)
            {
                header = lvList.Columns[chTid.Index];
                visible = cbHeadTid.Checked;
            }
            else
            {
                return;
            }

            Reg.SettingValue_SET("SetPuss_ShowCol" + ((CheckBox)sender).Text, visible.ToString());

            if (visible)
            {
                header.Width = Math.Max(20, int.Parse((string)header.Tag));
            }
            else
            {
                header.Tag = header.Width.ToString();
                header.Width = 0;
            }
        }

        /// <summary>
        /// The case options are saved and then go through the same delayed refilter as typed filter
        /// text.
        /// </summary>
        private void checkWordCase_CheckStateChanged(object sender, EventArgs e)
        {
            Reg.SettingValue_SET("SetPuss_CaseWord", checkWordCase.Checked.ToString());
            logPuss_FilterChanged(sender, e);
        }

        private void checkTagCase_CheckedChanged(object sender, EventArgs e)
        {
            Reg.SettingValue_SET("SetPuss_CaseTag", checkTagCase.Checked.ToString());
            logPuss_FilterChanged(sender, e);
        }


        private void checkHilightCase_CheckedChanged(object sender, EventArgs e)
        {
            Reg.SettingValue_SET("SetPuss_CaseHilight", checkHilightCase.Checked.ToString());
            logPuss_FilterChanged(sender, e);
        }

        /// <summary>
        /// Keeps the All box in step with the six priority boxes: unchecked when none are checked,
        /// checked when all six are, and indeterminate otherwise. Then the delayed refilter runs.
        /// </summary>
        private void checkPriority_CheckedChanged(object sender, EventArgs e)
        {

            if (!checkPriF.Checked && !checkPriE.Checked && !checkPriW.Checked &&
                !checkPriI.Checked && !checkPriD.Checked && !checkPriV.Checked)
            {
                checkPriAll.Checked = false;
                checkPriAll.CheckState = CheckState.Unchecked;
            }
            else if (checkPriF.Checked && checkPriE.Checked && checkPriW.Checked &&
            checkPriI.Checked && checkPriD.Checked && checkPriV.Checked)
            {
                checkPriAll.Checked = true;
                checkPriAll.CheckState = CheckState.Checked;
            }
            else
            {
                checkPriAll.CheckState = CheckState.Indeterminate;
            }

            logPuss_FilterChanged(sender, e);
        }

        /// <summary>
        /// Copies the All box's state to all six priority boxes at once.
        /// </summary>
        private void cbPriAll_Click(object sender, EventArgs e)
        {
            checkPriF.Checked = checkPriE.Checked = checkPriW.Checked = checkPriI.Checked = checkPriD.Checked = checkPriV.Checked = checkPriAll.Checked;
        }


        #endregion

        #region ListView Keydown event

        /// <summary>
        /// F2 starts label editing on the focused row, and Ctrl+C copies the selected lines as
        /// original text.
        /// </summary>
        private void lvList_KeyDown(object sender, KeyEventArgs e)
        {

            Keys key = e.KeyCode;

            if (key == Keys.F2)
            {
                if (lvList.FocusedItem == null) return;
                lvList.FocusedItem.BeginEdit();
                return;
            }

            if ( e.Control && (key == Keys.C))
            {
                lvList_CopySelLines();
                return;
            }
        }
        #endregion

        #region ListView ensureVisible

        /// <summary>
        /// Selects and scrolls to a visible row. An index past the end or below 0 becomes the last
        /// row, so with 10 rows both 15 and -1 go to 9. The extra EnsureVisible calls at index-3
        /// and index+3 keep up to three rows of context visible on each side, so for 50 the list
        /// shows 47 to 53. The shown line's id is remembered in lastCurId for restoreLastIndex.
        /// </summary>
        private void lvListEnsureVisible(int index)
        {
            int newIndex = index;

            if (lvListItemsCount() == 0) return;
            if (newIndex >= lvListItemsCount() || newIndex < 0) newIndex = lvListItemsCount() - 1;

            try
            {
                lvList.MultiSelect = false;
                lvList.Items[newIndex].Focused = true;
                lvList.Items[newIndex].Selected = true;
                lvList.MultiSelect = true;

                lvList.EnsureVisible(newIndex);
                int tmpI = 0;
                if (newIndex > 0)
                {
                    tmpI = Math.Max(0, newIndex - 3);
                    lvList.EnsureVisible(tmpI);
                }

                if (newIndex < lvList.Items.Count - 1)
                {
                    tmpI = Math.Min(lvList.Items.Count - 1, newIndex + 3);
                    lvList.EnsureVisible(tmpI);
                }


                // lastCurId holds the line id from the id column, not the row index. gotoIdNearBy
                // later turns it back into a row.
                lastCurId = int.Parse( lvList.Items[newIndex].SubItems[chId.Index].Text);
            }
            catch (Exception ex)
            {
                pMain.printDebug("[lvListEnsureVisible()] " + ex.Message);
            }

            gummyHairReDraw();
        }

        /// <summary>
        /// Selects a row without scrolling the list. It is used while recording, so incoming lines
        /// do not pull the view. Only indices past the end are clamped, and lastCurId is updated
        /// outside the try.
        /// </summary>
        private void lvListSetFocusedItem(int index)
        {
            if (lvListItemsCount() == 0) return;
            if (index >= lvListItemsCount()) index = lvListItemsCount() - 1;

            try
            {
                lvList.MultiSelect = false;
                lvList.Items[index].Selected = true;
                lvList.MultiSelect = true;
            }
            catch (Exception ex)
            {
                pMain.printException(ex);
            }
            lastCurId = int.Parse(lvList.Items[index].SubItems[chId.Index].Text);

            gummyHairReDraw();
        }

    

        #endregion

        #region ListView Item Change & Restore last position

        /// <summary>
        /// Dropping the cache together with the size stops RetrieveVirtualItem from serving rows
        /// built for the old list.
        /// </summary>
        private void lvListItemsClear()
        {
            lvList.VirtualListSize = 0;
            myCache = null;
        }

        /// <summary>
        /// The row count is the number of visible line positions, which is what the virtual list
        /// shows.
        /// </summary>
        private int lvListItemsCount()
        {
            return mVisibleIndices.Count;
        }

        
        private void restoreLastIndex()
        {

            // 0 means no line has been shown yet, so there is nothing to restore.
            if (lastCurId == 0) return;
   
            gotoIdNearBy(lastCurId);
        }

        /// <summary>
        /// Goes to the first line whose time is at or after target. Lines carry no year, so
        /// TryParseExact fills in the current year. Lines with an empty date or time, or with an
        /// unparsable one, are skipped. When no line qualifies, the last row is shown.
        /// </summary>
        private void gotoIdNearBy(DateTime target)
        {
            DateTime dt;

            for ( int i = 0; i < Length; i++)
            {
                if (this[i].date.Length == 0 || this[i].time.Length == 0) continue;

                bool ok = DateTime.TryParseExact(this[i].date + " " + this[i].time, "MM-dd HH:mm:ss.fff",
                        null, DateTimeStyles.AssumeLocal, out dt);
                if ( ok && dt >= target)
                {
                    gotoIdNearBy( this[i].id );
                    return;
                }
            }
            gotoIdNearBy(ID_LAST_ITEM);
        }

        /// <summary>
        /// Shows the nearest visible line at or before the line with item_id. Walking back from its
        /// position, the first visible line sets res to 0, and each earlier visible line adds one.
        /// res thus ends as that line's row in the visible list. Example: visibility T F T F F T
        /// with the target at position 4 gives res 1, which is the row of position 2. res stays -1,
        /// and nothing moves, when no visible line lies at or before the target.
        /// </summary>
        private void gotoIdNearBy(int item_id)
        {

            int res = -1;
            int selectedIndex = -1;
            int firstIndex = 0;

            if (mVisibleIndices.Count == 0) return;

            // ID_LAST_ITEM asks for the last visible row directly.
            if (item_id == ID_LAST_ITEM)
            {
                lvListEnsureVisible(mVisibleIndices.Count - 1);
                return;
            }

            firstIndex = getPussItemIndex(item_id);
            if (firstIndex == -1) return;

            for (int i = firstIndex; i >= 0; i--)
            {			

                BnLogPussItem puss = this[i];

                if (selectedIndex == -1 )
                {

                    if ( puss.visible )
                    {
                        selectedIndex = puss.id - 1;
                        res = 0;
                    }
                }
                else if ( puss.visible )
                {
                    res++;
                }
            }

            if (res != -1)
            {
                // While recording, the row is only selected, so the view does not scroll away from
                // incoming lines.
                if (IsRecording)
                {
                    lvListSetFocusedItem(res);
                }
                else
                {
                    lvListEnsureVisible(res);
                }
            }
        }



        /// <summary>
        /// When the form lives in a tab, Tag holds that TabPage. Its caption gets a trailing close
        /// mark, and its tooltip shows the plain title.
        /// </summary>
        public void setTitle(string txt)
        {
            this.Text = txt;
            if (this.Tag != null)
            {
                TabPage dock = (TabPage)this.Tag;


                // tab text
                dock.Text = txt + "  ×";

                // mouse over tooltip
                dock.ToolTipText = txt;
            }
        }

        #endregion

        #region BookMark and Memo


        /// <summary>
        /// Toggles the bookmark of every selected row and names each one after its message cell.
        /// The id text is parsed and reformatted, so the key matches puss.id.ToString() as used
        /// when drawing.
        /// </summary>
        public void BookmarkToggle()
        {
            if (lvList.SelectedIndices.Count == 0) return;

            foreach (int ind in lvList.SelectedIndices)
            {
                ListViewItem item = lvList.Items[ind];

                int id = int.Parse(item.SubItems[chId.Index].Text);
                string sId = id.ToString();
                _DoBookmarkToggle(sId, item.SubItems[chMsg.Index].Text);


            }
        }

        /// <summary>
        /// Removes an existing bookmark or adds one keyed by the id text, with the message as its
        /// value. The bookmarks and memos are saved on every toggle, and then the view is redrawn.
        /// </summary>
        private void _DoBookmarkToggle(string sId, string name)
        {

            if (mBookmarks.Contains(sId))
            {
                mBookmarks.Remove(sId);
                pMain.printDebug("Bookmard removed : " + sId);
            }
            else
            {
                mBookmarks[sId] = name;
                pMain.printDebug("Bookmard added : " + sId);
            }
            SaveBookmarkNMemo();


            gummyHairReDraw();
        }

        #endregion

        #region Virtual list

        /// <summary>
        /// Builds the row for a visible index; cells follow the column order memo, line, date,
        /// time, priority, PID, TID, tag, message, and Tag holds the priority for drawing.
        /// </summary>
        private ListViewItem lvListMakeItem(int index)
        {
            // An index beyond the visible list is used directly as an array position. The memo
            // cell comes from mMemos, and Convert.ToString gives an empty cell when the lookup
            // returns null.
            BnLogPussItem puss = this[(index < mVisibleIndices.Count) ? (int)mVisibleIndices[index] : index];
            string sId = puss.id.ToString();
            ListViewItem item = new ListViewItem(new string[] { Convert.ToString(mMemos[sId]), sId,
                puss.date, puss.time, puss.pri, puss.pid, puss.tid, puss.tag, puss.msg });
            item.Tag = puss.pri;
            return item;
        }

        /// <summary>
        /// Rows inside the cached window come from the cache, and all others are built on demand.
        /// </summary>
        private void lvList_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            if (myCache != null && e.ItemIndex >= firstItem && e.ItemIndex < firstItem + myCache.Length)
                e.Item = myCache[e.ItemIndex - firstItem];
            else
                e.Item = lvListMakeItem(e.ItemIndex);
        }

        /// <summary>
        /// Keeps the cache when the requested range already lies inside it, and otherwise rebuilds
        /// it for exactly that range. Example: a cache starting at 100 with 30 rows covers 100 to
        /// 129, so a request for 110 to 120 returns at once. A request for 125 to 140 rebuilds it
        /// as 16 rows from 125.
        /// </summary>
        private void lvList_CacheVirtualItems(object sender, CacheVirtualItemsEventArgs e)
        {
            if (myCache != null && e.StartIndex >= firstItem && e.EndIndex < firstItem + myCache.Length)
                return;

            firstItem = e.StartIndex;
            myCache = new ListViewItem[e.EndIndex - e.StartIndex + 1];
            for (int i = 0; i < myCache.Length; i++)
                myCache[i] = lvListMakeItem(firstItem + i);
        }

        private void lvList_OnScroll(object sender, ScrollEventArgs e)
        {
            gummyHairReDraw();
        }

        /// <summary>
        /// Turns a line id into its zero-based position in mPussArray, or -1 when no line has it.
        /// </summary>
        private int getPussItemIndex(int id)
        {
            // Relies on the ids in mPussArray being consecutive and ascending. With a first id of
            // 101, id 105 maps to position 4, and id 99 or an id past the end gives -1.
            if (Length == 0) return -1;
            int index = id - this[0].id;
            return (index < 0 || index >= Length) ? -1 : index;
        }

        private int getPussItemIndex(string id)
        {
            // Text that is not a number maps to -1, like an unknown id.
            int n;
            return int.TryParse(id, out n) ? getPussItemIndex(n) : -1;
        }

        #endregion

        #region Filter & highlight boxes

        /// <summary>
        /// Clearing a box's text counts as a filter change like any other text change.
        /// </summary>
        private void btnClearFilterWord_Click(object sender, EventArgs e)
        {
            tbWordShow.Text = tbWordHide.Text = "";
        }

        private void btnClearFilterTag_Click(object sender, EventArgs e)
        {
            tbTagShow.Text = tbTagHide.Text = "";
        }

        private void btnClearFilterPid_Click(object sender, EventArgs e)
        {
            tbPidShow.Text = tbPidHide.Text = "";
        }

        private void btnClearFilterTid_Click(object sender, EventArgs e)
        {
            tbTidShow.Text = tbTidHide.Text = "";
        }

        private void btnClearHilight_Click(object sender, EventArgs e)
        {
            tbHlight1.Text = tbHlight2.Text = tbHlight3.Text = tbHlight4.Text = "";
        }

        /// <summary>
        /// A label click picks the text colour of its highlight (H1..H4); the colour is stored as
        /// SetPuss_Hilight1..4.
        /// </summary>
        private void lbHilight_Click(object sender, EventArgs e)
        {
            // The label's caption after its first character picks the setting, so "H2" stores
            // SetPuss_Hilight2. The brushes are then rebuilt and the list repainted to show the
            // new colour.
            Label lb = (Label)sender;
            colorDlg.Color = lb.ForeColor;
            if (colorDlg.ShowDialog(this) != DialogResult.OK) return;

            lb.ForeColor = colorDlg.Color;
            regKey.SetValue("SetPuss_Hilight" + lb.Text.Substring(1), lb.ForeColor.ToArgb());
            lvList_DrawSubItem_prepare();
            lvList.Invalidate();
        }

        /// <summary>
        /// Highlights need no refilter, only a redraw; sHilightAll joins the four boxes with '|'.
        /// </summary>
        private void tbHlight_TextChanged(object sender, EventArgs e)
        {
            sHlight1 = tbHlight1.Text;
            sHlight2 = tbHlight2.Text;
            sHlight3 = tbHlight3.Text;
            sHlight4 = tbHlight4.Text;
            slHlight1 = sHlight1.Split('|');
            slHlight2 = sHlight2.Split('|');
            slHlight3 = sHlight3.Split('|');
            slHlight4 = sHlight4.Split('|');
            // Keys are trimmed as _StringIndexOf trims them, so the colour lookup finds them.
            foreach (string[] sl in new string[][] { slHlight1, slHlight2, slHlight3, slHlight4 })
                for (int i = 0; i < sl.Length; i++) sl[i] = sl[i].Trim();
            // Empty boxes leave '|' runs that Trim removes only at the ends. Example: "err", "",
            // "", "" gives "err|||", which becomes "err", while "a", "", "b", "" gives "a||b".
            // _StringIndexOf skips the empty keys in the middle.
            sHilightAll = (sHlight1 + "|" + sHlight2 + "|" + sHlight3 + "|" + sHlight4).Trim('|');
            slHlightAll = sHilightAll.Split('|');

            lvList.Invalidate();
            // The highlight texts take part in the delayed MRU save, but not in the refilter.
            timerSaveMru.Stop();
            timerSaveMru.Start();
        }

        #endregion

        #region List context menu

        /// <summary>
        /// Remembers the cell under the mouse for the column copy and the add-to-filter items.
        /// </summary>
        private void contextListView_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // When the menu opens over no cell, the text becomes "" and addToFilter does nothing,
            // while the previous column index is kept.
            ListViewHitTestInfo info = lvList.HitTest(lvList.PointToClient(Control.MousePosition));
            clvSelectedText = (info.SubItem == null) ? "" : info.SubItem.Text;
            if (info.SubItem != null) clvSelectedCol = info.Item.SubItems.IndexOf(info.SubItem);
        }

        /// <summary>
        /// Same copy of whole original lines as Ctrl+C.
        /// </summary>
        private void menuLvListCopyLines_Click(object sender, EventArgs e)
        {
            lvList_CopySelLines();
        }

        /// <summary>
        /// Copies only the column under the mouse when the menu opened, from every selected row,
        /// one CRLF per row.
        /// </summary>
        public void menuLvListCopyColumn_Click(object sender, EventArgs e)
        {
            StringBuilder buffer = new StringBuilder();
            foreach (int ind in lvList.SelectedIndices)
            {
                buffer.Append(lvList.Items[ind].SubItems[clvSelectedCol].Text);
                buffer.Append("\r\n");
            }

            copyToClipboard(buffer.ToString());
            pMain.StatusText = "Selected column is copied.";
        }

        /// <summary>
        /// Show and hide share the column-to-box mapping in addToFilter and differ only in the set
        /// of boxes passed.
        /// </summary>
        private void menuLvListAddFilterShow_Click(object sender, EventArgs e)
        {
            addToFilter(tbWordShow, tbTagShow, tbPidShow, tbTidShow);
        }

        private void menuLvListAddFilterHide_Click(object sender, EventArgs e)
        {
            addToFilter(tbWordHide, tbTagHide, tbPidHide, tbTidHide);
        }

        /// <summary>
        /// Appends the clicked cell's text to the box of its column (tag, PID, TID, else word) as
        /// one more '|' key.
        /// </summary>
        private void addToFilter(Control word, Control tag, Control pid, Control tid)
        {
            // Example: clicking the tag cell "net" while the tag box holds "main" sets it to
            // "main|net". The change then goes through the normal filter update.
            if (clvSelectedText.Length == 0) return;

            Control tb = word;
            if (clvSelectedCol == chTag.Index) tb = tag;
            else if (clvSelectedCol == chPid.Index) tb = pid;
            else if (clvSelectedCol == chTid.Index) tb = tid;

            tb.Text = (tb.Text.Length > 0) ? tb.Text + "|" + clvSelectedText : clvSelectedText;
        }

        /// <summary>
        /// A double-click toggles the bookmarks of all selected rows.
        /// </summary>
        private void lvList_DoubleClick(object sender, EventArgs e)
        {
            BookmarkToggle();
        }

        #endregion

        #region View

        /// <summary>
        /// Applies the boxes at once, without waiting for the filter timer.
        /// </summary>
        private void tsbRefilter_Click(object sender, EventArgs e)
        {
            updateFilterKeyWords();
            RefilterLogFile();
        }

        private void tsbShowGrid_CheckStateChanged(object sender, EventArgs e)
        {
            lvList.GridLines = tsbShowGrid.Checked;
            Reg.SettingValue_SET("SetPuss_ShowGrid", tsbShowGrid.Checked.ToString());
        }

        private void tsbFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            pMain.showFullScreen(tsbFullScreen.Checked);
        }

        /// <summary>
        /// The splitter keeps the focus after a drag; it goes back to the list.
        /// </summary>
        private void splitCont_SplitterMoved(object sender, SplitterEventArgs e)
        {
            lvList.Focus();
        }

        /// <summary>
        /// A colour of the list's scheme: the stored value, else the default below.
        /// </summary>
        public Color GetThemeColor(string valueName)
        {
            // The stored value is read back as an int ARGB. When nothing is stored, the default is
            // used.
            return Color.FromArgb((int)regKey.GetValue(valueName, GetThemeColorDefault(valueName).ToArgb()));
        }

        /// <summary>
        /// The colours the list draws with when nothing is stored (see lvList_DrawSubItem_prepare
        /// and the highlight labels).
        /// </summary>
        public Color GetThemeColorDefault(string valueName)
        {
            // Any name not listed falls back to black.
            switch (valueName)
            {
                case "SetPuss_ColorNormal": return Color.Black;
                case "SetPuss_ColorNormalBg": return Color.White;
                case "SetPuss_ColorFilter": return Color.Red;
                case "SetPuss_ColorSelect": return Color.White;
                case "SetPuss_ColorSelectBg": return SystemColors.MenuHighlight;
                case "SetPuss_ColorBookmarkBg": return Color.LightBlue;
                case "SetPuss_ColorMemoBg": return Color.LightPink;
                case "SetPuss_ColorPriF": return Color.Purple;
                case "SetPuss_ColorPriE": return Color.Red;
                case "SetPuss_ColorPriW": return Color.Firebrick;
                case "SetPuss_ColorPriI": return Color.DarkGreen;
                case "SetPuss_ColorPriD": return Color.Blue;
                case "SetPuss_ColorPriV": return Color.Black;
                case "SetPuss_ColorHilight1": return Color.FromArgb(192, 0, 0);
                case "SetPuss_ColorHilight2": return Color.MidnightBlue;
                case "SetPuss_ColorHilight3": return Color.Maroon;
                case "SetPuss_ColorHilight4": return Color.White;
                case "SetPuss_ColorHilightBg1": return Color.FromArgb(255, 255, 128);
                case "SetPuss_ColorHilightBg2": return Color.FromArgb(128, 255, 255);
                case "SetPuss_ColorHilightBg3": return Color.FromArgb(128, 255, 128);
                case "SetPuss_ColorHilightBg4": return Color.Black;
            }
            return Color.Black;
        }

        #endregion
    }



}
