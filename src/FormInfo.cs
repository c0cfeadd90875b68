using System.Drawing;
using System.Windows.Forms;

namespace china_touch_type
{
    /// <summary>
    /// Shows a candidate's symbol, graph and mark. The keyboard reuses this window while
    /// isFormCreated is true.
    /// </summary>
    public partial class FormInfo : Form
    {
        private FormFullKeyboard formFullKeyboard;

        public FormInfo(FormFullKeyboard formFullKeyboard, string symbol, string graph, string mark)
        {
            InitializeComponent();
            this.formFullKeyboard = formFullKeyboard;
            this.Owner = formFullKeyboard;
            // Below the keyboard, so the candidates stay free for the next right click.
            this.StartPosition = FormStartPosition.Manual;
            this.Location = new Point(formFullKeyboard.Left, formFullKeyboard.Bottom);
            WriteLabels(symbol, graph, mark);
            formFullKeyboard.isFormCreated = true;
        }

        public void WriteLabels(string symbol, string graph, string mark)
        {
            labelSymbol.Text = symbol;
            labelGraph.Text = graph;
            labelMark.Text = mark;
        }

        private void FormInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            formFullKeyboard.isFormCreated = false;
        }
    }
}
