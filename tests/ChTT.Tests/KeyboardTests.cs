using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using china_touch_type;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChTT.Tests
{
    /// <summary>
    /// Each test builds the keyboard as Program does, on a fresh AppData that holds the shipped
    /// database, shows it under Xvfb and drives it through the controls' own events.
    /// </summary>
    public class KeyboardTests
    {
        const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static string NewAppData()
        {
            string appData = Path.Combine(Path.GetTempPath(), "chtt-" + Guid.NewGuid());
            Directory.CreateDirectory(Path.Combine(appData, "ChTT Keyboard"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ChiTTDb.db"), Path.Combine(appData, "ChTT Keyboard", "ChiTTDb.db"));
            Environment.SetEnvironmentVariable("AppData", appData);
            return appData;
        }

        static void WithKeyboard(Action<FormFullKeyboard> test)
        {
            FormFullKeyboard keyboard = new FormFullKeyboard();
            keyboard.Show();
            try { test(keyboard); }
            finally { keyboard.Close(); }
        }

        static void WithNewKeyboard(Action<FormFullKeyboard> test)
        {
            NewAppData();
            WithKeyboard(test);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        static Button Key(FormFullKeyboard keyboard, string text)
        {
            return keyboard.tableLayoutPanelKeys.Controls.Cast<Button>().Single(b => b.Text == text);
        }

        static void Press(Control control, MouseButtons button = MouseButtons.Left)
        {
            typeof(Control).GetMethod("OnMouseDown", Any).Invoke(control, new object[] { new MouseEventArgs(button, 1, 0, 0, 0) });
        }

        static void Type(FormFullKeyboard keyboard, string keys)
        {
            foreach (char key in keys) Press(Key(keyboard, key.ToString()));
        }

        static string Candidates(FormFullKeyboard keyboard)
        {
            return string.Concat(Field<FlowLayoutPanel>(keyboard, "flowLayoutPanelSymbols").Controls.Cast<Control>().Select(c => c.Text));
        }

        static string Label(FormFullKeyboard keyboard)
        {
            return Field<Label>(keyboard, "labelGlyph").Text;
        }

        static void Click(FormFullKeyboard keyboard, string button)
        {
            Field<Button>(keyboard, button).PerformClick();
        }

        static void Wheel(FormFullKeyboard keyboard, int delta)
        {
            typeof(Control).GetMethod("OnMouseWheel", Any).Invoke(keyboard, new object[] { new MouseEventArgs(MouseButtons.None, 0, 0, 0, delta) });
        }

        [Fact]
        public void StartBuildsTheLayoutAndLoadsTheGlyphs()
        {
            WithNewKeyboard(keyboard =>
            {
                string[,] layout = Field<string[,]>(keyboard, "keysButtonTextArray");
                Button[] keys = keyboard.tableLayoutPanelKeys.Controls.Cast<Button>().ToArray();
                Assert.Equal(200, keys.Length);
                Assert.Equal(layout.Cast<string>(), keys.Select(b => b.Text));
                Assert.Equal(10, keyboard.tableLayoutPanelNums.Controls.Count);

                Database database = Field<Database>(keyboard, "database");
                Assert.Equal(database.ReadCSVFile(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GlyphNew.csv"))), database.glyph);
            });
        }
        [Fact]
        public void MarkLookupFiltersByMarksInStrokeOrderAndTypesAUniqueMatch()
        {
            WithNewKeyboard(keyboard =>
            {
                Type(keyboard, "口");
                Assert.Equal("口呆吕叶品哭器", Candidates(keyboard));
                Control replaced = Field<FlowLayoutPanel>(keyboard, "flowLayoutPanelSymbols").Controls[0];
                Type(keyboard, "口");
                Assert.True(replaced.IsDisposed);
                Assert.Equal("吕品", Candidates(keyboard));
                Assert.Equal("吕品", keyboard.symbolBuffer);

                Click(keyboard, "buttonClear");
                Type(keyboard, "女");
                Assert.Equal("好妈姓如", Candidates(keyboard));
                Type(keyboard, "子");
                Assert.Equal("", Label(keyboard));
                Assert.Equal("", Candidates(keyboard));
                Assert.Equal("", keyboard.symbolBuffer);
            });
        }

        [Fact]
        public void FreeLookupKeepsFilteringPastThreeKeys()
        {
            WithNewKeyboard(keyboard =>
            {
                keyboard.radioFree.Checked = true;
                Type(keyboard, "木木木目");
                Assert.Equal("相想", Candidates(keyboard));
                Type(keyboard, "心");
                Assert.Equal("木木目心", Label(keyboard));
                Assert.Equal("想", Candidates(keyboard));
            });
        }

        [Fact]
        public void FslLookupMatchesFirstThenSecondOrLastComponent()
        {
            WithNewKeyboard(keyboard =>
            {
                Field<RadioButton>(keyboard, "radioFSL").Checked = true;
                Type(keyboard, "木");
                Assert.Equal("木林李杏本相森想", Candidates(keyboard));
                Type(keyboard, "目");
                Assert.Equal("相想", Candidates(keyboard));

                Click(keyboard, "buttonClear");
                Type(keyboard, "木心");
                Assert.Equal("想", Candidates(keyboard));
            });
        }

        [Fact]
        public void ReduceLeavesOnlyKeysThatContinueAMatch()
        {
            WithNewKeyboard(keyboard =>
            {
                Func<string> enabled = () => string.Concat(keyboard.tableLayoutPanelKeys.Controls.Cast<Button>().Where(b => b.Enabled).Select(b => b.Text));
                keyboard.checkBoxReduce.Checked = true;
                Type(keyboard, "口");
                Assert.Equal("口木十犬", enabled());
                Type(keyboard, "口");
                Assert.Equal("口", enabled());

                Click(keyboard, "buttonClear");
                Assert.Equal(200, enabled().Length);
                keyboard.radioFree.Checked = true;
                Assert.False(keyboard.checkBoxReduce.Enabled);
            });
        }

        [Fact]
        public void TransferRightClickAndWheelSendOrClearTheInput()
        {
            WithNewKeyboard(keyboard =>
            {
                Type(keyboard, "口");
                Click(keyboard, "buttonTransfer");
                Assert.Equal("", Label(keyboard));
                Assert.Equal("", Candidates(keyboard));

                Type(keyboard, "口");
                Press(keyboard.tableLayoutPanelKeys, MouseButtons.Right);
                Assert.Equal("", keyboard.symbolBuffer);

                Type(keyboard, "口");
                Wheel(keyboard, 120);
                Assert.Equal("", Label(keyboard));
                Assert.Equal("", keyboard.symbolBuffer);

                Type(keyboard, "口目");
                Assert.Equal("", keyboard.symbolBuffer);
                Press(Key(keyboard, "木"), MouseButtons.Right);
                Assert.Equal("口目", Label(keyboard));
                Wheel(keyboard, -120);
                Assert.Equal("", Label(keyboard));
            });
        }

        [Fact]
        public void RightClickOnACandidateShowsItsInfoInOneWindow()
        {
            WithNewKeyboard(keyboard =>
            {
                Func<string, Control> candidate = text => Field<FlowLayoutPanel>(keyboard, "flowLayoutPanelSymbols").Controls.Cast<Control>().Single(c => c.Text == text);
                Type(keyboard, "口");
                Press(candidate("器"), MouseButtons.Right);
                FormInfo info = Field<FormInfo>(keyboard, "formInfo");
                Assert.True(keyboard.isFormCreated);
                Assert.Equal(new[] { "器", "口口犬口口", "口犬口" }, new[] { info.labelSymbol.Text, info.labelGraph.Text, info.labelMark.Text });

                Press(candidate("吕"), MouseButtons.Right);
                Assert.Same(info, Field<FormInfo>(keyboard, "formInfo"));
                Assert.Equal(new[] { "吕", "口口", "口口" }, new[] { info.labelSymbol.Text, info.labelGraph.Text, info.labelMark.Text });

                Click(keyboard, "buttonClear");
                Assert.False(keyboard.isFormCreated);
                Assert.True(info.IsDisposed);
                Type(keyboard, "口");
                Press(candidate("品"), MouseButtons.Right);
                Assert.NotSame(info, Field<FormInfo>(keyboard, "formInfo"));
                Field<FormInfo>(keyboard, "formInfo").Close();
            });
        }

        [Fact]
        public void NumLockThroughTheHookSwitchesThePadAndALayoutSwitchIsSeen()
        {
            WithNewKeyboard(keyboard =>
            {
                Func<string> pad = () => string.Concat(keyboard.tableLayoutPanelNums.Controls.Cast<Button>().Select(b => b.Text));
                Assert.Equal("、。,.:;?!-\"", pad());
                NativeMethods.SimulateKeyPress(VirtualKeyStates.VK_NUMLOCK);
                Assert.Equal("1234567890", pad());

                keyboard.tableLayoutPanelNums.Controls.Cast<Button>().First().PerformClick();
                Environment.SetEnvironmentVariable("CHTT_KEYBOARD_LAYOUT", "0419");
                try
                {
                    Assert.NotEqual(Field<int>(keyboard, "startupLanguage"), NativeMethods.GetCurrentLanguage());
                    keyboard.tableLayoutPanelNums.Controls.Cast<Button>().First().PerformClick();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("CHTT_KEYBOARD_LAYOUT", null);
                }
            });
        }

        [Fact]
        public void HardcodePunctuationMapsPadCharsBetweenEnglishAndRussian()
        {
            Assert.Equal("{^}", NativeMethods.HardcodePunctuation(":", 0x0409, 0x0419));
            Assert.Equal("?", NativeMethods.HardcodePunctuation(",", 0x0409, 0x0419));
            Assert.Equal("Э", NativeMethods.HardcodePunctuation("\"", 0x0419, 0x0409));
            Assert.Equal(",", NativeMethods.HardcodePunctuation("?", 0x0419, 0x0409));
            Assert.Equal("、", NativeMethods.HardcodePunctuation("、", 0x0409, 0x0419));
            Assert.Equal(",", NativeMethods.HardcodePunctuation(",", 0x0409, 0x0804));
        }

        [Fact]
        public void SavedSettingsShowInTheSettingsWindowAndShapeTheNextKeyboard()
        {
            string appData = NewAppData();
            string path = Path.Combine(appData, "ChTT Keyboard", "settings.cfg");
            new SettingsWork().WriteSettings(path, new Settings { isHighlightGlyphs = false });
            int defaultHeight = 0;
            WithKeyboard(keyboard =>
            {
                defaultHeight = keyboard.MinimumSize.Height;
                Click(keyboard, "buttonSettings");
                FormSettings settings = keyboard.OwnedForms.OfType<FormSettings>().Single();
                Assert.Equal(new[] { true, false, true, false }, new[] { settings.checkBoxHighlightKeyboard.Checked, settings.checkBoxHighlightGlyphs.Checked, settings.checkBoxAdditionalButton.Checked, settings.checkBoxTransferBottom.Checked });
                settings.checkBoxAdditionalButton.Checked = false;
                settings.checkBoxTransferBottom.Checked = true;
                settings.buttonSave.PerformClick();
                Assert.True(settings.IsDisposed);
            });
            Assert.Contains("isTransferBottom=True", File.ReadAllLines(path));

            WithKeyboard(keyboard =>
            {
                Assert.False(Field<Button>(keyboard, "buttonTransfer").Visible);
                Assert.True(Field<Button>(keyboard, "buttonTransferBottom").Visible);
                Assert.False(Field<Button>(keyboard, "buttonSpecial").Visible);
                Assert.Equal(defaultHeight + 43, keyboard.MinimumSize.Height);
                Assert.True(keyboard.Height > defaultHeight);
            });
        }

        /// <summary>
        /// Maximising needs a window manager: this test runs on its own display that has one.
        /// </summary>
        [Fact, Trait("Display", "WindowManager")]
        public void MaximizeAndRestoreRescaleTheKeyFont()
        {
            WithNewKeyboard(keyboard =>
            {
                Button key = Key(keyboard, "木");
                SetWindowState(keyboard, FormWindowState.Maximized, key, 26f);
                SetWindowState(keyboard, FormWindowState.Normal, key, 18f);
            });
        }

        /// <summary>
        /// Under Mono the Resize that rescales the keys can come well after WindowState reads the
        /// new state, so events are pumped until the font has the wanted size, for 20 s at most.
        /// </summary>
        static void SetWindowState(Form form, FormWindowState state, Control key, float size)
        {
            form.WindowState = state;
            for (int i = 0; i < 400 && key.Font.Size != size; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            Assert.Equal(size, key.Font.Size);
        }
    }
}
