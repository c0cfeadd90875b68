using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace china_touch_type
{
    partial class FormSettings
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
            this.checkBoxHighlightKeyboard = new System.Windows.Forms.CheckBox();
            this.checkBoxHighlightGlyphs = new System.Windows.Forms.CheckBox();
            this.checkBoxAdditionalButton = new System.Windows.Forms.CheckBox();
            this.checkBoxTransferBottom = new System.Windows.Forms.CheckBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkBoxHighlightKeyboard
            // 
            this.checkBoxHighlightKeyboard.AutoSize = true;
            this.checkBoxHighlightKeyboard.Location = new System.Drawing.Point(12, 12);
            this.checkBoxHighlightKeyboard.Name = "checkBoxHighlightKeyboard";
            this.checkBoxHighlightKeyboard.TabIndex = 0;
            this.checkBoxHighlightKeyboard.Text = "Highlight keyboard";
            this.checkBoxHighlightKeyboard.UseVisualStyleBackColor = true;
            // 
            // checkBoxHighlightGlyphs
            // 
            this.checkBoxHighlightGlyphs.AutoSize = true;
            this.checkBoxHighlightGlyphs.Location = new System.Drawing.Point(12, 37);
            this.checkBoxHighlightGlyphs.Name = "checkBoxHighlightGlyphs";
            this.checkBoxHighlightGlyphs.TabIndex = 1;
            this.checkBoxHighlightGlyphs.Text = "Highlight glyphs";
            this.checkBoxHighlightGlyphs.UseVisualStyleBackColor = true;
            // 
            // checkBoxAdditionalButton
            // 
            this.checkBoxAdditionalButton.AutoSize = true;
            this.checkBoxAdditionalButton.Location = new System.Drawing.Point(12, 62);
            this.checkBoxAdditionalButton.Name = "checkBoxAdditionalButton";
            this.checkBoxAdditionalButton.TabIndex = 2;
            this.checkBoxAdditionalButton.Text = "Additional button";
            this.checkBoxAdditionalButton.UseVisualStyleBackColor = true;
            // 
            // checkBoxTransferBottom
            // 
            this.checkBoxTransferBottom.AutoSize = true;
            this.checkBoxTransferBottom.Location = new System.Drawing.Point(12, 87);
            this.checkBoxTransferBottom.Name = "checkBoxTransferBottom";
            this.checkBoxTransferBottom.TabIndex = 3;
            this.checkBoxTransferBottom.Text = "Transfer at the bottom";
            this.checkBoxTransferBottom.UseVisualStyleBackColor = true;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(12, 117);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 30);
            this.buttonSave.TabIndex = 4;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // FormSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(220, 159);
            this.Controls.Add(this.checkBoxHighlightKeyboard);
            this.Controls.Add(this.checkBoxHighlightGlyphs);
            this.Controls.Add(this.checkBoxAdditionalButton);
            this.Controls.Add(this.checkBoxTransferBottom);
            this.Controls.Add(this.buttonSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormSettings";
            this.Text = "Settings";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public CheckBox checkBoxHighlightKeyboard;
        public CheckBox checkBoxHighlightGlyphs;
        public CheckBox checkBoxAdditionalButton;
        public CheckBox checkBoxTransferBottom;
        public Button buttonSave;
    }
}
