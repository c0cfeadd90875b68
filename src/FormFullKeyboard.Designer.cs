using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace china_touch_type
{
    partial class FormFullKeyboard
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormFullKeyboard));
            this.buttonTransfer = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonEnter = new System.Windows.Forms.Button();
            this.buttonNumLock = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.tableLayoutPanelKeys = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanelNums = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonBackspace = new System.Windows.Forms.Button();
            this.panelSettings = new System.Windows.Forms.Panel();
            this.buttonSpecial = new System.Windows.Forms.Button();
            this.panelRadio = new System.Windows.Forms.Panel();
            this.radioFSL = new System.Windows.Forms.RadioButton();
            this.checkBoxReduce = new System.Windows.Forms.CheckBox();
            this.radioFree = new System.Windows.Forms.RadioButton();
            this.radioMark = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanelFields = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanelSymbols = new System.Windows.Forms.FlowLayoutPanel();
            this.labelGlyph = new System.Windows.Forms.Label();
            this.buttonTransferBottom = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelSettings.SuspendLayout();
            this.panelRadio.SuspendLayout();
            this.tableLayoutPanelFields.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTransfer
            // 
            this.buttonTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTransfer.Location = new System.Drawing.Point(3, 372);
            this.buttonTransfer.Name = "buttonTransfer";
            this.buttonTransfer.Size = new System.Drawing.Size(90, 30);
            this.buttonTransfer.TabIndex = 1;
            this.buttonTransfer.Text = "Transfer";
            this.buttonTransfer.UseVisualStyleBackColor = true;
            this.buttonTransfer.Click += new System.EventHandler(this.buttonTransfer_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Image = global::china_touch_type.Properties.Resources.cog1;
            this.buttonSettings.Location = new System.Drawing.Point(48, 0);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(42, 32);
            this.buttonSettings.TabIndex = 1;
            this.buttonSettings.Text = "Settings";
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonEnter
            // 
            this.buttonEnter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEnter.Location = new System.Drawing.Point(3, 147);
            this.buttonEnter.Name = "buttonEnter";
            this.buttonEnter.Size = new System.Drawing.Size(90, 34);
            this.buttonEnter.TabIndex = 1;
            this.buttonEnter.Text = "Enter";
            this.buttonEnter.UseVisualStyleBackColor = true;
            this.buttonEnter.Click += new System.EventHandler(this.buttonEnter_Click);
            // 
            // buttonNumLock
            // 
            this.buttonNumLock.BackColor = System.Drawing.SystemColors.Control;
            this.buttonNumLock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonNumLock.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.buttonNumLock.Location = new System.Drawing.Point(3, 51);
            this.buttonNumLock.Name = "buttonNumLock";
            this.buttonNumLock.Size = new System.Drawing.Size(90, 34);
            this.buttonNumLock.TabIndex = 1;
            this.buttonNumLock.Text = "NumLock";
            this.buttonNumLock.UseVisualStyleBackColor = true;
            this.buttonNumLock.Click += new System.EventHandler(this.buttonNumLock_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonClear.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.buttonClear.Location = new System.Drawing.Point(3, 3);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(90, 34);
            this.buttonClear.TabIndex = 0;
            this.buttonClear.Text = "Clear";
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // tableLayoutPanelKeys
            // 
            this.tableLayoutPanelKeys.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelKeys.ColumnCount = 20;
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 5F));
            this.tableLayoutPanelKeys.Location = new System.Drawing.Point(12, 67);
            this.tableLayoutPanelKeys.MinimumSize = new System.Drawing.Size(660, 340);
            this.tableLayoutPanelKeys.Name = "tableLayoutPanelKeys";
            this.tableLayoutPanelKeys.RowCount = 10;
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelKeys.Size = new System.Drawing.Size(663, 350);
            this.tableLayoutPanelKeys.TabIndex = 4;
            this.tableLayoutPanelKeys.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tableLayoutPanelKeys_MouseDown);
            // 
            // tableLayoutPanelNums
            // 
            this.tableLayoutPanelNums.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelNums.BackColor = System.Drawing.SystemColors.Control;
            this.tableLayoutPanelNums.ColumnCount = 1;
            this.tableLayoutPanelNums.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelNums.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelNums.Location = new System.Drawing.Point(681, 67);
            this.tableLayoutPanelNums.MaximumSize = new System.Drawing.Size(50, 500);
            this.tableLayoutPanelNums.MinimumSize = new System.Drawing.Size(34, 340);
            this.tableLayoutPanelNums.Name = "tableLayoutPanelNums";
            this.tableLayoutPanelNums.RowCount = 10;
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelNums.Size = new System.Drawing.Size(34, 350);
            this.tableLayoutPanelNums.TabIndex = 5;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.buttonHelp, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.buttonClear, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonNumLock, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonEnter, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.buttonBackspace, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.panelSettings, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.buttonTransfer, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.panelRadio, 0, 12);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(721, 12);
            this.tableLayoutPanel1.MaximumSize = new System.Drawing.Size(96, 600);
            this.tableLayoutPanel1.MinimumSize = new System.Drawing.Size(96, 200);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 15;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(96, 405);
            this.tableLayoutPanel1.TabIndex = 6;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Cursor = System.Windows.Forms.Cursors.Help;
            this.buttonHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonHelp.Font = new System.Drawing.Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point);
            this.buttonHelp.Location = new System.Drawing.Point(3, 243);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(90, 26);
            this.buttonHelp.TabIndex = 15;
            this.buttonHelp.Text = "Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonBackspace
            // 
            this.buttonBackspace.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBackspace.Location = new System.Drawing.Point(3, 99);
            this.buttonBackspace.Name = "buttonBackspace";
            this.buttonBackspace.Size = new System.Drawing.Size(90, 34);
            this.buttonBackspace.TabIndex = 1;
            this.buttonBackspace.Text = "<- Backspace";
            this.buttonBackspace.UseVisualStyleBackColor = true;
            this.buttonBackspace.Click += new System.EventHandler(this.buttonBackspace_Click);
            // 
            // panelSettings
            // 
            this.panelSettings.Controls.Add(this.buttonSpecial);
            this.panelSettings.Controls.Add(this.buttonSettings);
            this.panelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelSettings.Location = new System.Drawing.Point(3, 195);
            this.panelSettings.Name = "panelSettings";
            this.panelSettings.Padding = new System.Windows.Forms.Padding(3);
            this.panelSettings.Size = new System.Drawing.Size(90, 34);
            this.panelSettings.TabIndex = 3;
            // 
            // buttonSpecial
            // 
            this.buttonSpecial.Font = new System.Drawing.Font("Palladium", 20.25F, FontStyle.Regular, GraphicsUnit.Point);
            this.buttonSpecial.Location = new System.Drawing.Point(0, 0);
            this.buttonSpecial.Name = "buttonSpecial";
            this.buttonSpecial.Size = new System.Drawing.Size(42, 32);
            this.buttonSpecial.TabIndex = 2;
            this.buttonSpecial.Text = "的";
            this.buttonSpecial.UseVisualStyleBackColor = true;
            this.buttonSpecial.Click += new System.EventHandler(this.buttonSpecial_Click);
            // 
            // panelRadio
            // 
            this.panelRadio.Controls.Add(this.radioFSL);
            this.panelRadio.Controls.Add(this.checkBoxReduce);
            this.panelRadio.Controls.Add(this.radioFree);
            this.panelRadio.Controls.Add(this.radioMark);
            this.panelRadio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRadio.Location = new System.Drawing.Point(3, 283);
            this.panelRadio.Name = "panelRadio";
            this.panelRadio.Size = new System.Drawing.Size(90, 75);
            this.panelRadio.TabIndex = 2;
            // 
            // radioFSL
            // 
            this.radioFSL.AutoSize = true;
            this.radioFSL.Location = new System.Drawing.Point(11, 35);
            this.radioFSL.Name = "radioFSL";
            this.radioFSL.Size = new System.Drawing.Size(43, 19);
            this.radioFSL.TabIndex = 3;
            this.radioFSL.TabStop = true;
            this.radioFSL.Text = "FSL";
            this.radioFSL.UseVisualStyleBackColor = true;
            // 
            // checkBoxReduce
            // 
            this.checkBoxReduce.AutoSize = true;
            this.checkBoxReduce.Location = new System.Drawing.Point(11, 55);
            this.checkBoxReduce.Name = "checkBoxReduce";
            this.checkBoxReduce.Size = new System.Drawing.Size(65, 19);
            this.checkBoxReduce.TabIndex = 2;
            this.checkBoxReduce.Text = "Reduce";
            this.checkBoxReduce.UseVisualStyleBackColor = true;
            this.checkBoxReduce.CheckedChanged += new System.EventHandler(this.checkBoxReduce_CheckedChanged);
            // 
            // radioFree
            // 
            this.radioFree.AutoSize = true;
            this.radioFree.Location = new System.Drawing.Point(11, 18);
            this.radioFree.Name = "radioFree";
            this.radioFree.Size = new System.Drawing.Size(45, 19);
            this.radioFree.TabIndex = 1;
            this.radioFree.Text = "free";
            this.radioFree.UseVisualStyleBackColor = true;
            // 
            // radioMark
            // 
            this.radioMark.AutoSize = true;
            this.radioMark.Checked = true;
            this.radioMark.Location = new System.Drawing.Point(11, 1);
            this.radioMark.Name = "radioMark";
            this.radioMark.Size = new System.Drawing.Size(52, 19);
            this.radioMark.TabIndex = 0;
            this.radioMark.TabStop = true;
            this.radioMark.Text = "mark";
            this.radioMark.UseVisualStyleBackColor = true;
            this.radioMark.CheckedChanged += new System.EventHandler(this.radioMark_CheckedChanged);
            // 
            // tableLayoutPanelFields
            // 
            this.tableLayoutPanelFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanelFields.ColumnCount = 2;
            this.tableLayoutPanelFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelFields.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFields.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanelFields.Controls.Add(this.labelGlyph, 0, 0);
            this.tableLayoutPanelFields.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanelFields.MinimumSize = new System.Drawing.Size(703, 52);
            this.tableLayoutPanelFields.Name = "tableLayoutPanelFields";
            this.tableLayoutPanelFields.RowCount = 1;
            this.tableLayoutPanelFields.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFields.Size = new System.Drawing.Size(703, 52);
            this.tableLayoutPanelFields.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanelSymbols);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(150, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(553, 52);
            this.panel1.TabIndex = 1;
            // 
            // flowLayoutPanelSymbols
            // 
            this.flowLayoutPanelSymbols.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.flowLayoutPanelSymbols.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelSymbols.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelSymbols.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flowLayoutPanelSymbols.Name = "flowLayoutPanelSymbols";
            this.flowLayoutPanelSymbols.Size = new System.Drawing.Size(553, 52);
            this.flowLayoutPanelSymbols.TabIndex = 1;
            this.flowLayoutPanelSymbols.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.flowLayoutPanelSymbols_ControlAdded);
            // 
            // labelGlyph
            // 
            this.labelGlyph.AutoEllipsis = true;
            this.labelGlyph.AutoSize = true;
            this.labelGlyph.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelGlyph.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelGlyph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelGlyph.Font = new System.Drawing.Font("Palladium", 24F, FontStyle.Regular, GraphicsUnit.Point);
            this.labelGlyph.Location = new System.Drawing.Point(0, 0);
            this.labelGlyph.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelGlyph.Name = "labelGlyph";
            this.labelGlyph.Size = new System.Drawing.Size(147, 52);
            this.labelGlyph.TabIndex = 2;
            this.labelGlyph.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelGlyph.UseMnemonic = false;
            // 
            // buttonTransferBottom
            // 
            this.buttonTransferBottom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTransferBottom.Font = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point);
            this.buttonTransferBottom.Location = new System.Drawing.Point(12, 380);
            this.buttonTransferBottom.Name = "buttonTransferBottom";
            this.buttonTransferBottom.Size = new System.Drawing.Size(805, 36);
            this.buttonTransferBottom.TabIndex = 9;
            this.buttonTransferBottom.Text = "Transfer";
            this.buttonTransferBottom.UseVisualStyleBackColor = true;
            this.buttonTransferBottom.Click += new System.EventHandler(this.buttonTransfer_Click);
            // 
            // FormFullKeyboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(828, 426);
            this.Controls.Add(this.buttonTransferBottom);
            this.Controls.Add(this.tableLayoutPanelNums);
            this.Controls.Add(this.tableLayoutPanelFields);
            this.Controls.Add(this.tableLayoutPanelKeys);
            this.Controls.Add(this.tableLayoutPanel1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(2000, 565);
            this.MinimumSize = new System.Drawing.Size(844, 465);
            this.Name = "FormFullKeyboard";
            this.Text = "ChTT Keyboard";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.ResizeBegin += new System.EventHandler(this.mainForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.mainForm_ResizeEnd);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.form_MouseWheel);
            this.Resize += new System.EventHandler(this.FormFullKeyboard_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelSettings.ResumeLayout(false);
            this.panelRadio.ResumeLayout(false);
            this.panelRadio.PerformLayout();
            this.tableLayoutPanelFields.ResumeLayout(false);
            this.tableLayoutPanelFields.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private Button buttonTransfer;
        private Button buttonSettings;
        private Button buttonEnter;
        private Button buttonNumLock;
        private Button buttonClear;
        public TableLayoutPanel tableLayoutPanelKeys;
        public TableLayoutPanel tableLayoutPanelNums;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelRadio;
        public CheckBox checkBoxReduce;
        public RadioButton radioFree;
        public RadioButton radioMark;
        private TableLayoutPanel tableLayoutPanelFields;
        private FlowLayoutPanel flowLayoutPanelSymbols;
        private Button buttonBackspace;
        private Panel panelSettings;
        private Button buttonSpecial;
        private Panel panel1;
        private Button buttonHelp;
        private Button buttonTransferBottom;
        private Label labelGlyph;
        private RadioButton radioFSL;
    }
}
