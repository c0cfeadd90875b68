/*
 * Runs a floating on-screen keyboard for entering Chinese characters by their components. The form
 * never takes focus and sends all output to the foreground window through SendKeys. Each left
 * click on the 10×20 component grid adds a component to labelGlyph. A lookup then narrows
 * lastFoundedIntersections, a list of indices into database.glyph, using the rule of the chosen
 * radio mode (mark, free or FSL). The matches, ordered by graphNum, become symbolBuffer and the
 * candidate buttons in flowLayoutPanelSymbols. Transfer, a right click or the wheel sends
 * symbolBuffer[0], and ClearFields resets the label, candidates, disabled keys and buffer
 * together. A global keyboard hook keeps the NumLock button and the ten-key pad labels in step
 * with the real NumLock state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Drawing;

using System.IO;



namespace china_touch_type
{
    public partial class FormFullKeyboard : Form
    {
        /// <summary>
        /// Supplies the glyph list that every lookup scans; it is filled by InitializationDb in the
        /// constructor.
        /// </summary>
        private Database database = new Database();
        private SettingsWork settingsWork = new SettingsWork();

        /// <summary>
        /// Row and column positions match tableLayoutPanelKeys cells, so [r, c] becomes the text of
        /// the key at row r, column c. That text is the component character that lookups compare
        /// against the database.
        /// </summary>
        private static string[,] keysButtonTextArray = new string[10, 20] {
            { "齿", "玄", "卯", "高", "音", "耳", "生", "匕", "斤", "攵", "方", "冫", "示", "豕", "甘", "士", "匚", "酉", "鱼", "豸"},
            { "矛", "毛", "气", "廴", "几", "冖", "\uE082", "艹", "米","山","囗","厂","丁","羊","*","⻊","彡","饣","黑","瓜" },
            { "骨","臣","斗","马","舌","工","\uE081","亅","厶","心","大","二","纟","冂","广","自","首","罒","幺","癶" },
            { "缶","风","身","长","青","儿","禾","丷","丨","手","土","丿","亠","王","⺮","隹","欠","虫","尢","黄" },
            { "龙","牙","无","石","金","止","目","讠","人","一","口","勹","月","⻏","小","乂","干","歹","采","臼" },
            { "飞","谷","皿","矢","丬","贝","八","扌","日","亻","乙","白","丶","又","彳","弓","而","非","革","鬼" },
            { "鬲","豆","支","⺼","户","田","己","戈","木","辶","刀","水","女","⺌","至","用","爫","雨","亡","辰" },
            { "髟","韦","疒","面","凵","见","子","疋","十","宀","卜","力","寸","立","火","氏","父","川","鸟","香" },
            { "耒","辛","齐","角","页","玉","里","耂","文","门","夕","㇙","夂","尸","走","衣","皮","入","麻","瓦" },
            { "禸","羽","舟","比","行","卩","殳","艮","覀","廾","牛","车","巾","犬","彐","穴","聿","片","虍","舛"}
        };

        /// <summary>
        /// Indexed [row, column] like the grid, and used to change every key at once (font,
        /// Enabled).
        /// </summary>
        private Button[,] keyboardButtonsArray = new Button[10, 20];
        private Font keyboardButtonsFont = new Font("Palladium", 18f, FontStyle.Regular, GraphicsUnit.Point);

        /// <summary>
        /// Row 0 is shown while NumLock is off and row 1 while it is on, and column n labels pad
        /// button n.
        /// </summary>
        private static char[,] numPadButtonText = new char[2, 10] {
            { '、', '。', ',', '.', ':', ';', '?', '!', '-', '"' },
            { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' }
        };

        /// <summary>
        /// Static, so it belongs to the type rather than the form; FillNumPadWithButtons fills it
        /// and the two ChangeNumPadButtonText methods relabel its buttons in place.
        /// </summary>
        private static Button[] numPadButtonArray = new Button[10];

        /// <summary>
        /// Database row indices that matched the components entered so far. Each lookup reads only
        /// the previous step's hits, then refills the list with the survivors.
        /// </summary>
        private List<int> lastFoundedIntersections = new List<int>();

        private FormInfo formInfo;

        private Settings currentSettings;

        /// <summary>
        /// Matching symbols joined in ascending graphNum order; index 0 is the one sent by
        /// Transfer, right click and wheel-up, and empty means no candidate.
        /// </summary>
        public string symbolBuffer = "";
        /// <summary>
        /// Holds every component clicked since the last clear, while labelGlyph.Text shows at most
        /// the last four; LabelGlyphLenth counts this string.
        /// </summary>
        public string labelGlyphText = "";
        /// <summary>
        /// Input language captured at startup, compared in buttonNumPad_Click to decide whether
        /// punctuation must be converted.
        /// </summary>
        private int startupLanguage;
        /// <summary>
        /// A hook that reports NumLock and F1 key-downs even though this window never becomes
        /// active.
        /// </summary>
        private KeyboardHook keyboardHook;

        /// <summary>
        /// Defaults to Normal, the last state FormFullKeyboard_Resize reacted to, so the first
        /// maximize is detected.
        /// </summary>
        private FormWindowState formWindowState;

        private bool isNumPadChangedToNumeric = false;
        public bool isFormCreated = false;

        /// <summary>
        /// WS_EX_NOACTIVATE keeps clicks from activating this window, so the user's target window
        /// stays active and receives SendKeys output; WS_EX_TOPMOST keeps the keyboard above it.
        /// </summary>
        private const int WS_EX_NOACTIVATE = 0x08000000;
        private const int WS_EX_TOPMOST = 0x00000008;
        /// <summary>
        /// Freezes or, with IntPtr.Zero, releases drawing of a window; ReduceKeyboardButtons wraps
        /// its 200 Enabled changes with it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")] static extern long LockWindowUpdate(IntPtr hWndLock);
        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE | WS_EX_TOPMOST;
                return cp;
            }
        }


        public FormFullKeyboard()
        {
            this.SuspendLayout();

            // Settings must be read before InitializeComponent and ConfigureForm, because
            // ConfigureForm and FillKeyboardWithButtonKeys both read currentSettings.
            currentSettings = settingsWork.ReadSettings(Environment.ExpandEnvironmentVariables(@"%AppData%\ChTT Keyboard\settings.cfg"));
            InitializeComponent();
            ConfigureForm();

            // The pad and grid are built in code after the designer controls exist, since they are
            // added to designer-created panels.
            FillNumPadWithButtons(this.tableLayoutPanelNums);
            FillKeyboardWithButtonKeys(this.tableLayoutPanelKeys);
            
            database.InitializationDb();

            // The handler is attached before Install so no NumLock or F1 event is missed once the
            // hook is active.
            keyboardHook = new KeyboardHook();
            keyboardHook.KeyDown += new KeyboardHook.KeyboardHookCallback(keyboardHook_KeyDown);
            keyboardHook.Install();

            this.ResumeLayout();
            startupLanguage = NativeMethods.GetCurrentLanguage();

        }



        /// <summary>
        /// Detaches and uninstalls the global hook when the form closes, so its callback no longer
        /// reaches this form.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            keyboardHook.KeyDown -= new KeyboardHook.KeyboardHookCallback(keyboardHook_KeyDown);
            keyboardHook.Uninstall();
        }

        /// <summary>
        /// Layout stays suspended for the whole drag and is resumed in mainForm_ResizeEnd after the
        /// key font is rescaled.
        /// </summary>
        private void mainForm_ResizeBegin(object sender, EventArgs e)
        {
            this.SuspendLayout();
        }

        private void mainForm_ResizeEnd(object sender, EventArgs e)
        {

            // Both scales run from 0 at the minimum size toward 100. Width is measured against a
            // fixed 1025, while height is measured against MaximumSize. Example with a minimum of
            // 844×465: a 934×515 window gives heightScale 50×100/100 = 50 and widthScale
            // 90×100/181 = 49 by integer division.
            int heightScale = ((this.Height - this.MinimumSize.Height) * 100) / (this.MaximumSize.Height - this.MinimumSize.Height);
            int widthScale = ((this.Width - this.MinimumSize.Width) * 100) / (1025 - this.MinimumSize.Width);
            int percent;
            // The smaller scale wins so the keys grow only as far as the tighter dimension allows;
            // in the example above percent is 49.
            if (heightScale < widthScale) { percent = heightScale; }
            else { percent = widthScale; }
            // Font size runs from 18 pt at 0 percent to 26 pt at 100; 49 percent gives 18 + 3.92 =
            // 21.92 pt.
            Font buttonFont = new Font("Palladium", 18f + 8f * percent / 100, FontStyle.Regular, GraphicsUnit.Point);

            foreach (Button button in keyboardButtonsArray)
            {
                button.Font = buttonFont;
            }

            this.ResumeLayout();
        }



        private void FormFullKeyboard_Resize(object sender, EventArgs e)
        {
            // Reacts only when the state flips between Normal and Maximized relative to
            // formWindowState; plain drags are left to ResizeEnd and minimize transitions are
            // ignored.
            if (WindowState == FormWindowState.Maximized && formWindowState == FormWindowState.Normal
                || WindowState == FormWindowState.Normal && formWindowState == FormWindowState.Maximized)
            {
                formWindowState = WindowState;
                this.SuspendLayout();

                int heightScale = ((this.Height - this.MinimumSize.Height) * 100) / (this.MaximumSize.Height - this.MinimumSize.Height);
                int widthScale = ((this.Width - this.MinimumSize.Width) * 100) / (1025 - this.MinimumSize.Width);
                int percent;
                if (heightScale < widthScale) { percent = heightScale; }
                else { percent = widthScale; }
                Font buttonFont = new Font("Palladium", 18f + 8f * percent / 100, FontStyle.Regular, GraphicsUnit.Point);

                foreach (Button button in keyboardButtonsArray)
                {
                    button.Font = buttonFont;
                }

                this.ResumeLayout();
            }
        }

        private void buttonClear_Click(object sender, EventArgs e)
        {
            ClearFields();
        }

        private void buttonNumLock_Click(object sender, EventArgs e)
        {
            NativeMethods.SimulateKeyPress(VirtualKeyStates.VK_NUMLOCK);
            ChangeNumPad();
        }

        private void buttonBackspace_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{BACKSPACE}");

        }

        private void buttonEnter_Click(object sender, EventArgs e)
        {
            SendKeys.Send("{ENTER}");

        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            BuildFormSettings();
        }

        /// <summary>
        /// Sends only the first candidate (lowest graphNum) and then resets the entry; with no
        /// candidates it does nothing.
        /// </summary>
        private void buttonTransfer_Click(object sender, EventArgs e)
        {
            if (symbolBuffer.Length > 0)
            {
                SendSymbolToWindows(symbolBuffer[0].ToString());
                ClearFields();
            }
        }

        /// <summary>
        /// Fires on both check and uncheck. The modes read the component sequence differently, so
        /// the entry is reset. Reduce is enabled only in mark mode because reduction uses the mark2
        /// and mark3 fields.
        /// </summary>
        private void radioMark_CheckedChanged(object sender, EventArgs e)
        {
            ClearFields();
            if (radioMark.Checked) checkBoxReduce.Enabled = true;
            else checkBoxReduce.Enabled = false;
        }

        /// <summary>
        /// Requires Enabled as well as Checked, so leaving mark mode stops reduction even if the
        /// box is still ticked.
        /// </summary>
        private bool CheckBoxReduceChecked()
        {
            if (checkBoxReduce.Enabled == true && checkBoxReduce.Checked == true)
                return true;
            else
                return false;

        }

        private void checkBoxReduce_CheckedChanged(object sender, EventArgs e)
        {
            ClearFields();
        }



        /// <summary>
        /// Creates one flat, borderless button per grid cell, named buttonKey{row}_{col}, and
        /// stores it in keyboardButtonsArray. All of them share keyboardButtonsFont until a resize
        /// assigns a new font.
        /// </summary>
        public void FillKeyboardWithButtonKeys(TableLayoutPanel tableLayoutPanelKeyboard)
        {
            Padding panelKey = new Padding(0);

            for (int rk = 0; rk < 10; rk++)
            {
                for (int ck = 0; ck < 20; ck++)
                {


                    Button btnKey = new Button();
                    Label lblKey = new Label();

                    btnKey.Dock = DockStyle.Fill;

                    btnKey.FlatAppearance.BorderSize = 0;
                    // With highlighting off, the hover colour equals the normal Control colour, so
                    // keys give no hover feedback.
                    if (currentSettings.isHighlightKeyboard == false)
                    {
                        btnKey.FlatAppearance.MouseOverBackColor = SystemColors.Control;
                        btnKey.FlatAppearance.CheckedBackColor = SystemColors.ActiveCaption;
                    }

                    btnKey.FlatStyle = FlatStyle.Flat;
                    btnKey.Margin = panelKey;
                    btnKey.Name = "buttonKey" + rk.ToString() + '_' + ck.ToString();
                    btnKey.Font = keyboardButtonsFont;
                    btnKey.Text = keysButtonTextArray[rk, ck];
                    btnKey.UseVisualStyleBackColor = true;
                    btnKey.MouseDown += new MouseEventHandler(buttonKey_MouseDown);
                    keyboardButtonsArray[rk, ck] = btnKey;


                    tableLayoutPanelKeyboard.Controls.Add(btnKey, ck, rk);
                }
            }
        }

        /// <summary>
        /// Undoes ReduceKeyboardButtons; ClearFields calls it so every entry starts with the full
        /// grid.
        /// </summary>
        public void EnableAllKeys()
        {
            foreach (Button button in keyboardButtonsArray)
            {
                button.Enabled = true;
            }
        }

        private void buttonKey_MouseDown(object sender, MouseEventArgs e)
        {
            string clickedSymbol = ((Button)sender).Text;

            if (e.Button == MouseButtons.Left)
            {
                buttonKey_LeftClick(clickedSymbol);
            }
            else if (e.Button == MouseButtons.Right)
            {
                buttonKey_RightClick(clickedSymbol);
            }

        }

        /// <summary>
        /// The count of components entered so far picks the step. The first key is looked up alone,
        /// and keys two and three narrow the previous hits. In mark mode, Reduce then disables keys
        /// that cannot come next. A fourth or later key is acted on only in free mode; in the other
        /// modes it is ignored.
        /// </summary>
        private void buttonKey_LeftClick(string btnText)
        {
            if (LabelGlyphLenth() == 0)
            {
                AddTextOnLabel(btnText);
                symbolBuffer = CheckAllInterSectionsInDatabase(btnText);
                CheckFoundedSymbols(symbolBuffer);
                // The Count check also skips reduction when CheckFoundedSymbols has just sent a
                // single match, because that path clears lastFoundedIntersections.
                if (CheckBoxReduceChecked() == true && lastFoundedIntersections.Count > 0)
                {
                    ReduceKeyboardButtons(1);
                }
            }
            else if (LabelGlyphLenth() == 1)
            {

                // labelGlyph.Text now holds two components, so the lookup compares its second
                // character with the survivors of step one.
                AddTextOnLabel(btnText);
                symbolBuffer = CheckAllInterSectionsInDatabase(labelGlyph.Text);
                CheckFoundedSymbols(symbolBuffer);
                if (CheckBoxReduceChecked() == true && lastFoundedIntersections.Count > 0) ReduceKeyboardButtons(2);
            }
            else if (LabelGlyphLenth() == 2)
            {

                AddTextOnLabel(btnText);
                symbolBuffer = CheckAllInterSectionsInDatabase(labelGlyph.Text);
                CheckFoundedSymbols(symbolBuffer);

            }
            else if (LabelGlyphLenth() > 2 && radioFree.Checked == true)
            {

                // Here labelGlyph.Text always has four characters, because AddTextOnLabel drops
                // the oldest one beyond four. The free lookup's length-four branch therefore
                // checks the last four components each time.
                AddTextOnLabel(btnText);
                symbolBuffer = CheckAllInterSectionsInDatabase(labelGlyph.Text);
                CheckFoundedSymbols(symbolBuffer);
            }
        }

        /// <summary>
        /// With candidates present, a right click on any key sends the first candidate; otherwise
        /// it types the clicked component itself.
        /// </summary>
        private void buttonKey_RightClick(string btnText)
        {

            if (symbolBuffer.Length != 0)
            {
                SendSymbolToWindows(symbolBuffer[0].ToString());
                ClearFields();
            }
            else
            {
                SendSymbolToWindows(btnText);
            }

        }

        /// <summary>
        /// Covers right clicks that land on the grid panel between keys rather than on a key
        /// button.
        /// </summary>
        private void tableLayoutPanelKeys_MouseDown(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right && symbolBuffer.Length != 0)
            {
                SendSymbolToWindows(symbolBuffer[0].ToString());
                ClearFields();
            }

        }

        /// <summary>
        /// In mark mode a unique match is sent at once and the entry is cleared. Zero or several
        /// matches are shown as candidate buttons, and zero leaves the strip empty. Free and FSL
        /// modes always just show the matches.
        /// </summary>
        private void CheckFoundedSymbols(string symbolString)
        {
            if (radioMark.Checked == true)
            {
                if (symbolString.Length == 0) { FillFlowPanelWithSymbols(symbolString); }
                else if (symbolString.Length == 1) { SendSymbolToWindows(symbolString); ClearFields(); lastFoundedIntersections.Clear(); }
                else { FillFlowPanelWithSymbols(symbolString); }
            }
            else
            {
                FillFlowPanelWithSymbols(symbolString);
            }
        }

        /// <summary>
        /// When neither mark nor free is checked, the FSL rule is used.
        /// </summary>
        private string CheckAllInterSectionsInDatabase(string s)
        {
            if (radioMark.Checked == true)
            {
                return CheckAllIntersectionsInDatabaseMarked(s);

            }

            else if (radioFree.Checked == true)
            {
                return CheckAllIntersectionsInDatabaseFree(s);
            }
            else
            {
                return CheckAllIntersectionsInDatabaseFSL(s);
            }
        }


        /// <summary>
        /// Matches by mark fields: the first component against mark1[0], then the second and third
        /// against mark2[0] and mark3[0] of the previous hits. Glyphs with fewer marks than
        /// components are dropped via markNum. For any other length the result is empty.
        /// </summary>
        private string CheckAllIntersectionsInDatabaseMarked(string s)
        {
            Dictionary<string, int> d = new Dictionary<string, int>();

            string returnString = "";


            int i = s.Length;
            // The copy is taken before the list is cleared, because the list is refilled with this
            // step's hits while the copy is iterated.
            List<int> lastFoundedIntersectionsCopy = new List<int>(lastFoundedIntersections);
            lastFoundedIntersections.Clear();

            if (i == 1)
            {
                for (int k = 0; k < database.glyph.Count; k++)
                {
                    // Length one scans the whole database and ignores the old list, so a stale
                    // list left after ClearFields is never used.
                    if (Equals(s[0], database.glyph[k].mark1[0]))
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            else if (i == 2)
            {
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    if (database.glyph[k].markNum >= 2 && Equals(s[1], database.glyph[k].mark2[0]))
                    {
                        // Dictionary.Add throws ArgumentException if two matching rows carry the
                        // same symbol.
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            else if (i == 3)
            {
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    if (database.glyph[k].markNum >= 3 && Equals(s[2], database.glyph[k].mark3[0]))
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            // Sorting by graphNum puts the lowest-numbered glyph first, where Transfer and right
            // click read it.
            foreach (KeyValuePair<string, int> key in d.OrderBy(key => key.Value))
            {
                returnString += key.Key;
            }


            return returnString;

        }

        /// <summary>
        /// Matches components anywhere in the graph string. Steps one to three test only the newest
        /// component against the previous hits, which already contain the earlier ones. Longer
        /// input re-checks all characters of s.
        /// </summary>
        private string CheckAllIntersectionsInDatabaseFree(string s)
        {
            Dictionary<string, int> d = new Dictionary<string, int>();
            string returnString = "";

            int i = s.Length;

            List<int> lastFoundedIntersectionsCopy = new List<int>(lastFoundedIntersections);
            lastFoundedIntersections.Clear();



            if (i == 1)
            {

                // Escaping makes the component match as a literal character, so this test is
                // equivalent to graph containing it.
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(s[0].ToString()));
                for (int k = 0; k < database.glyph.Count; k++)
                {
                    if (r.IsMatch(database.glyph[k].graph))
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            else if (i == 2)
            {
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(s[1].ToString()));
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    if (r.IsMatch(database.glyph[k].graph))
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            else if (i == 3)
            {
                System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(System.Text.RegularExpressions.Regex.Escape(s[2].ToString()));
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    if (r.IsMatch(database.glyph[k].graph))
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            else
            {
                // Reached with the four visible components. Example: with visible label ABCD, a
                // glyph survives only if its graph contains each of A, B, C and D, and only rows
                // that survived the previous step are tested.
                bool containedSymbol = false;
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    containedSymbol = true;
                    foreach (char symbol in s)
                    {
                        if (!database.glyph[k].graph.Contains(symbol))
                        {
                            containedSymbol = false;
                            break;
                        }
                    }

                    if (containedSymbol == true)
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }

            }


            foreach (KeyValuePair<string, int> key in d.OrderBy(key => key.Value))
            {
                returnString += key.Key;
            }
            return returnString;
        }
        /// <summary>
        /// Matches by position in graph. The first component must equal graph[0]. The second may
        /// equal graph[1] or the last character. With three, the second must equal graph[1] and the
        /// third the last character or graph[2].
        /// </summary>
        private string CheckAllIntersectionsInDatabaseFSL(string s)
        {

            Dictionary<string, int> d = new Dictionary<string, int>();
            string returnString = "";

            int i = s.Length;

            List<int> lastFoundedIntersectionsCopy = new List<int>(lastFoundedIntersections);
            lastFoundedIntersections.Clear();


            if (i == 1)
            {

                for (int k = 0; k < database.glyph.Count; k++)
                {
                    if (Equals(s[0], database.glyph[k].graph[0]))
                    {
                        d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                        lastFoundedIntersections.Add(k);
                    }
                }
            }
            else if (i == 2)
            {
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    if(database.glyph[k].graph.Length>1)
                    {
                        // Example: for graph "ABC", the sequences "AB" and "AC" both match, the
                        // first via graph[1] and the second via the last character.
                        if (Equals(s[1], database.glyph[k].graph[1]) || Equals(s[1], database.glyph[k].graph[database.glyph[k].graph.Length - 1]))
                        {
                            d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                            lastFoundedIntersections.Add(k);
                        }
                    }

                }
            }
            else if (i == 3)
            {
                foreach (int k in lastFoundedIntersectionsCopy)
                {
                    if(database.glyph[k].graph.Length>2)
                    {
                        // The length guard before this test keeps graph[2] in range.
                        if (Equals(s[1], database.glyph[k].graph[1]))
                        {
                            if (Equals(s[2], database.glyph[k].graph[database.glyph[k].graph.Length - 1]) || Equals(s[2], database.glyph[k].graph[2]))
                            {
                                d.Add(database.glyph[k].symbol, database.glyph[k].graphNum);
                            }  
                        } 
                    }

                }
            }


            foreach (KeyValuePair<string, int> key in d.OrderBy(key => key.Value))
            {
                returnString += key.Key;
            }
            return returnString;
        }



        /// <summary>
        /// Keeps enabled only keys whose text appears in the next marks of the current hits: mark2
        /// after one component, mark3 after two.
        /// </summary>
        private void ReduceKeyboardButtons(int markNumInLabel)
        {
            // The finally block always resumes layout and unlocks drawing, even if an exception
            // occurs while enabling keys.
            LockWindowUpdate(this.Handle);
            try
            {
                this.tableLayoutPanelKeys.SuspendLayout();
                string allowedMarks = ReturnAllowedMarks(markNumInLabel == 1);

                foreach (Button button in keyboardButtonsArray)
                {
                    // Contains is a substring test on the concatenated marks, so a one-character
                    // key is allowed if any hit lists it.
                    if (!allowedMarks.Contains(button.Text)) { button.Enabled = false; }
                    else { button.Enabled = true ; }
                }
            }
            finally
            {
                this.tableLayoutPanelKeys.ResumeLayout();
                LockWindowUpdate(IntPtr.Zero);
            }

        }

        /// <summary>
        /// Concatenates mark2 or mark3 of every current hit, treating the literal text "null" as no
        /// mark; an empty list gives an empty string, which disables every key.
        /// </summary>
        private string ReturnAllowedMarks(bool isFirstNum)
        {
            string str = "";
            foreach (int n in lastFoundedIntersections)
            {
                if (isFirstNum) str += database.glyph[n].mark2 == "null" ? "" : database.glyph[n].mark2;
                else str += database.glyph[n].mark3 == "null" ? "" : database.glyph[n].mark3;
            }

            return str;
        }


        /// <summary>
        /// Builds the ten pad buttons top to bottom and labels them from the row of
        /// numPadButtonText that matches the current NumLock state.
        /// </summary>
        public void FillNumPadWithButtons(TableLayoutPanel tableLayoutNumPad)
        {
            for (int n = 0; n < numPadButtonArray.Length; n++)
            {
                Button buttonNumPad = new Button();


                buttonNumPad.Dock = DockStyle.Fill;
                buttonNumPad.FlatStyle = FlatStyle.Flat;
                buttonNumPad.UseVisualStyleBackColor = true;
                buttonNumPad.Margin = new Padding(1, 1, 1, 1);
                buttonNumPad.Name = "buttonNumPad" + n.ToString();
                buttonNumPad.Font = new Font("Palladium", 18F, FontStyle.Regular, GraphicsUnit.Point);
                if (IsKeyLocked(Keys.NumLock) == false) buttonNumPad.Text = numPadButtonText[0, n].ToString();
                else buttonNumPad.Text = numPadButtonText[1, n].ToString();
                buttonNumPad.FlatAppearance.BorderColor = System.Drawing.SystemColors.ButtonShadow;
                buttonNumPad.Click += new EventHandler(buttonNumPad_Click);
                numPadButtonArray[n] = buttonNumPad;



                tableLayoutNumPad.Controls.Add(buttonNumPad, 0, n);
            }
            // Shows the NumLock button as pressed when NumLock is already on at startup.
            if (IsKeyLocked(Keys.NumLock) == true) ButtonPress(buttonNumLock);
        }
        /// <summary>
        /// If the input language has changed since startup, the text is first passed to
        /// NativeMethods.HardcodePunctuation with both language ids, and its result is sent
        /// instead.
        /// </summary>
        private void buttonNumPad_Click(object sender, EventArgs e)
        {
            string btnText = ((Button)sender).Text;
            int currentLanguage = NativeMethods.GetCurrentLanguage();

            if (currentLanguage != startupLanguage)
            {
                SendKeys.Send(NativeMethods.HardcodePunctuation(btnText, startupLanguage, currentLanguage));
            }
            else
            {
                SendKeys.Send(btnText);
            }

        }

        /// <summary>
        /// Reads the NumLock state at key-down, with the mapping inverted relative to ChangeNumPad:
        /// unlocked selects digits and locked selects punctuation.
        /// </summary>
        private void keyboardHook_KeyDown(KeyboardHook.VKeys key)
        {
            if (key == KeyboardHook.VKeys.NUMLOCK)
            {
                if (!IsKeyLocked(Keys.NumLock) == true)
                {
                    ButtonPress(buttonNumLock);
                    ChangeNumPadButtonTextToNumeric();

                }
                else
                {
                    ButtonUnpress(buttonNumLock);
                    ChangeNumPadButtonTextToPunctuation();
                }
            }
            else if (key == KeyboardHook.VKeys.F1)
            {
                // The relative path is resolved against the process's current directory, and
                // nothing happens if the file is absent there.
                if (File.Exists("ChTT.chm")) System.Diagnostics.Process.Start("explorer.exe", "ChTT.chm");

            }
        }


        /// <summary>
        /// Called after a simulated NumLock press, reading IsKeyLocked to set the button look and
        /// pad labels.
        /// </summary>
        private void ChangeNumPad()
        {
            if (IsKeyLocked(Keys.NumLock) == true)
            {
                ButtonPress(buttonNumLock);
                ChangeNumPadButtonTextToNumeric();
            }
            else
            {

                ButtonUnpress(buttonNumLock);
                ChangeNumPadButtonTextToPunctuation();
            }

        }
        public void ChangeNumPadButtonTextToPunctuation()
        {
            for (int n = 0; n < numPadButtonArray.Length; n++)
            {
                numPadButtonArray[n].Text = numPadButtonText[0, n].ToString();
            }
        }
        public void ChangeNumPadButtonTextToNumeric()
        {
            for (int n = 0; n < numPadButtonArray.Length; n++)
            {
                numPadButtonArray[n].Text = numPadButtonText[1, n].ToString();
            }
        }

        /// <summary>
        /// UseVisualStyleBackColor must be false for the custom BackColor to show; ButtonUnpress
        /// restores both.
        /// </summary>
        private void ButtonPress(Button button)
        {
            button.BackColor = SystemColors.ActiveCaption;
            button.UseVisualStyleBackColor = false;
        }
        private void ButtonUnpress(Button button)
        {
            button.BackColor = System.Drawing.SystemColors.Control;
            button.UseVisualStyleBackColor = true;
        }


        /// <summary>
        /// labelGlyphText keeps every component, while the label shows at most four. Example: after
        /// A, B, C, D the label reads "ABCD"; pressing E shows "BCDE", while labelGlyphText becomes
        /// "ABCDE".
        /// </summary>
        public void AddTextOnLabel(string s)
        {
            labelGlyphText += s;
            if (labelGlyph.Text.Length == 4) { labelGlyph.Text = labelGlyph.Text.Substring(1); }
            labelGlyph.Text += s;
        }
        private void ClearLabel()
        {
            labelGlyphText = "";
            labelGlyph.Text = "";
        }

        /// <summary>
        /// Left click sends the candidate and resets the entry; right click shows its details and
        /// keeps the entry.
        /// </summary>
        private void buttonSymbol_MouseDown(object sender, MouseEventArgs e)
        {
            Button btn = (Button)sender;


            if (e.Button == MouseButtons.Left)
            {
                SendKeys.Send(btn.Text);
                ClearFields();

            }
            else if (e.Button == MouseButtons.Right)
            {

                InfoAboutSymbol(btn.Text);
            }
        }
        private void ClearSymbolBuffer()
        {

            symbolBuffer = "";
        }
        /// <summary>
        /// Controls.Clear removes the buttons without disposing them, so they are copied out first
        /// and disposed afterwards.
        /// </summary>
        private void ClearFlowPanel()
        {

            Control[] candidates = new Control[this.flowLayoutPanelSymbols.Controls.Count];
            this.flowLayoutPanelSymbols.Controls.CopyTo(candidates, 0);
            this.flowLayoutPanelSymbols.Controls.Clear();
            // Each candidate button is released with the font that AddButtonSymbol made for it.
            foreach (Control candidate in candidates) using (candidate.Font) candidate.Dispose();

        }
        /// <summary>
        /// lastFoundedIntersections is not reset here; the next first-component lookup rebuilds it
        /// from the full database.
        /// </summary>
        public void ClearFields()
        {
            ClearLabel();
            ClearFlowPanel();
            EnableAllKeys();
            ClearSymbolBuffer();
            if (isFormCreated) formInfo.Close();


        }
        /// <summary>
        /// Same reset as ClearFields but leaves the candidate buttons on screen.
        /// </summary>
        public void ClearFieldStayFlowpanel()
        {
            ClearLabel();
            EnableAllKeys();
            ClearSymbolBuffer();
            if (isFormCreated) formInfo.Close();
        }
        /// <summary>
        /// Gives each candidate its own Font, which ClearFlowPanel later disposes, plus a fixed
        /// 33×30 size and the left/right mouse handler.
        /// </summary>
        private Button AddButtonSymbol(Button btn, string buttonText)
        {
            btn.Font = new Font("Palladium", 18F, FontStyle.Regular, GraphicsUnit.Point);

            btn.Margin = new Padding(0, 0, 0, 0);
            // With glyph highlighting off, the hover colour equals the panel background, so
            // candidates show no hover effect.
            btn.UseVisualStyleBackColor = currentSettings.isHighlightGlyphs;
            if (currentSettings.isHighlightGlyphs == false)
            {
                btn.FlatAppearance.MouseOverBackColor = SystemColors.ControlLightLight;
                btn.FlatAppearance.CheckedBackColor = SystemColors.ActiveCaption;
            }

            btn.MouseDown += new MouseEventHandler(buttonSymbol_MouseDown);
            btn.FlatAppearance.BorderSize = 0;

            btn.Size = new System.Drawing.Size(33, 30);

            btn.Text = buttonText;
            btn.FlatStyle = FlatStyle.Flat;

            return btn;
        }

        /// <summary>
        /// One button per character of symbolString; an empty string just clears the strip. All
        /// buttons are built before layout is suspended, and then added in a single layout pass.
        /// </summary>
        public void FillFlowPanelWithSymbols(string symbolString)
        {
            ClearFlowPanel();
            Button[] buttons = new Button[symbolString.Length];

            for (int i = 0; i < symbolString.Length; i++)
            {
                buttons[i] = AddButtonSymbol(new Button(), symbolString[i].ToString());
            }

            this.flowLayoutPanelSymbols.SuspendLayout();

            foreach (Button button in buttons)
            {
                this.flowLayoutPanelSymbols.Controls.Add(button);
            }
            this.flowLayoutPanelSymbols.ResumeLayout();

        }

        /// <summary>
        /// SendKeys delivers to the active window, which is the user's window because this form
        /// never activates.
        /// </summary>
        public void SendSymbolToWindows(string symbol)
        {

            SendKeys.Send(symbol);
        }
        public bool LabelGlyphNotEmpty()
        {
            if (labelGlyph.Text.Length < 1) return false;
            else return true;
        }
        /// <summary>
        /// Counts all components entered, not the at most four shown in labelGlyph.
        /// </summary>
        public int LabelGlyphLenth()
        {
            return labelGlyphText.Length;
        }

        /// <summary>
        /// Indexes the visible label text, so order must be below its length (at most four).
        /// </summary>
        public string GetLabelGlyphCharacterByOrder(int order)
        {
            return labelGlyph.Text[order].ToString();
        }

        /// <summary>
        /// Uses the first glyph with a matching symbol and does nothing if none exists. While
        /// isFormCreated is true it refreshes the open info window instead of creating another.
        /// </summary>
        private void InfoAboutSymbol(string symbol)
        {
            foreach (Database.Glyph glyph in database.glyph)
            {
                if (String.Equals(glyph.symbol, symbol))
                {
                    if (!isFormCreated) BuildFormInfo(symbol, glyph.graph, glyph.mark);
                    else WriteFormInfoLabels(symbol, glyph.graph, glyph.mark);
                    break;
                }
            }
        }

        private void BuildFormInfo(string symbol, string graph, string mark)
        {
            formInfo = new FormInfo(this, symbol, graph, mark);
            formInfo.Show();
        }

        private void WriteFormInfoLabels(string symbol, string graph, string mark)
        {
            formInfo.WriteLabels(symbol, graph, mark);
        }
        private void BuildFormSettings()
        {
            Form formSettings = new FormSettings(this);
            formSettings.Show();
        }

        private void buttonSpecial_Click(object sender, EventArgs e)
        {
            SendKeys.Send(((Button)sender).Text);
        }

        /// <summary>
        /// Applies the two layout settings. With isAdditionalButton, the special character button
        /// stays and the settings button shows only its icon. Without it, the settings button fills
        /// the panel as text.
        /// </summary>
        private void ConfigureForm()
        {
            
            labelGlyph.AutoSize = false;
            if(currentSettings.isAdditionalButton == true)
            {
                buttonSettings.Text = "";
            }
            else
            {
                buttonSpecial.Hide();
                buttonSettings.Margin = new Padding(0, 0, 0, 0);
                panelSettings.Padding = new Padding(0, 0, 0, 0);
                buttonSettings.Dock = DockStyle.Fill ;
                buttonSettings.Image = null;
            }

            if(currentSettings.isTransferBottom == false)
            {
                this.buttonTransferBottom.Hide(); 
            }
            else
            {
                this.buttonTransfer.Hide();

                // Moving Transfer to the bottom adds 43 pixels of height. The larger MinimumSize
                // also shifts the resize scale: a minimum height of 465 + 43 = 508 leaves a range
                // of only 565 − 508 = 57 pixels.
                int newHeight = 43;

                this.Height += newHeight;
                this.MinimumSize = new Size(this.MinimumSize.Width, this.MinimumSize.Height + newHeight);
                this.buttonTransferBottom.Location = new Point(this.buttonTransferBottom.Location.X, this.buttonTransferBottom.Location.Y + newHeight);
                int newSizeTheLayoutFields = 60;

                this.tableLayoutPanel1.Size = new System.Drawing.Size(this.tableLayoutPanel1.Size.Width, this.tableLayoutPanel1.Size.Height + newSizeTheLayoutFields);

            }

            // Horizontal scrolling is switched off before AutoScroll is switched on, because the
            // candidates wrap inside the strip and only overflow in height needs scrolling.
            this.flowLayoutPanelSymbols.HorizontalScroll.Enabled = false;
            this.flowLayoutPanelSymbols.HorizontalScroll.Visible = false;
            this.flowLayoutPanelSymbols.HorizontalScroll.Maximum = 0;
            this.flowLayoutPanelSymbols.HorizontalScroll.Value = 0;
            this.flowLayoutPanelSymbols.AutoScroll = true;

        }

        private void flowLayoutPanelSymbols_ControlAdded(object sender, ControlEventArgs e)
        {
        }

        /// <summary>
        /// Opens the online help page through explorer.exe.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("explorer.exe", "https://glyph-help.example/help");
        }

        /// <summary>
        /// Wheel up sends the first candidate and wheel down clears the entry; both handlers ignore
        /// their arguments, so passing null is accepted.
        /// </summary>
        private void form_MouseWheel(object sender, MouseEventArgs e)
        {
            if (e.Delta > 0)
            {
                buttonTransfer_Click(null, null);
            }
            else if (e.Delta < 0)
            {
                buttonClear_Click(null, null);
            }
        }



    }

}
