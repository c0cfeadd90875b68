using System;
using System.Windows.Forms;

namespace china_touch_type
{
    /// <summary>
    /// Saved settings take effect at the keyboard's next start, when its constructor reads them.
    /// </summary>
    public partial class FormSettings : Form
    {
        private SettingsWork settingsWork = new SettingsWork();
        private string settingsPath = Environment.ExpandEnvironmentVariables(@"%AppData%\ChTT Keyboard\settings.cfg");

        public FormSettings(FormFullKeyboard formFullKeyboard)
        {
            InitializeComponent();
            // Owned by the topmost keyboard, so it shows above it.
            this.Owner = formFullKeyboard;

            Settings settings = settingsWork.ReadSettings(settingsPath);
            checkBoxHighlightKeyboard.Checked = settings.isHighlightKeyboard;
            checkBoxHighlightGlyphs.Checked = settings.isHighlightGlyphs;
            checkBoxAdditionalButton.Checked = settings.isAdditionalButton;
            checkBoxTransferBottom.Checked = settings.isTransferBottom;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            Settings settings = new Settings();
            settings.isHighlightKeyboard = checkBoxHighlightKeyboard.Checked;
            settings.isHighlightGlyphs = checkBoxHighlightGlyphs.Checked;
            settings.isAdditionalButton = checkBoxAdditionalButton.Checked;
            settings.isTransferBottom = checkBoxTransferBottom.Checked;
            settingsWork.WriteSettings(settingsPath, settings);
            Close();
        }
    }
}
