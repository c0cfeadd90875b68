using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace china_touch_type
{
    partial class FormInfo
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
            this.labelSymbol = new System.Windows.Forms.Label();
            this.labelGraph = new System.Windows.Forms.Label();
            this.labelMark = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelSymbol
            // 
            this.labelSymbol.Font = new System.Drawing.Font("Palladium", 48F, FontStyle.Regular, GraphicsUnit.Point);
            this.labelSymbol.Location = new System.Drawing.Point(12, 9);
            this.labelSymbol.Name = "labelSymbol";
            this.labelSymbol.Size = new System.Drawing.Size(96, 96);
            this.labelSymbol.TabIndex = 0;
            this.labelSymbol.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labelGraph
            // 
            this.labelGraph.Font = new System.Drawing.Font("Palladium", 18F, FontStyle.Regular, GraphicsUnit.Point);
            this.labelGraph.Location = new System.Drawing.Point(114, 20);
            this.labelGraph.Name = "labelGraph";
            this.labelGraph.Size = new System.Drawing.Size(200, 34);
            this.labelGraph.TabIndex = 1;
            // 
            // labelMark
            // 
            this.labelMark.Font = new System.Drawing.Font("Palladium", 18F, FontStyle.Regular, GraphicsUnit.Point);
            this.labelMark.Location = new System.Drawing.Point(114, 60);
            this.labelMark.Name = "labelMark";
            this.labelMark.Size = new System.Drawing.Size(200, 34);
            this.labelMark.TabIndex = 2;
            // 
            // FormInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(326, 114);
            this.Controls.Add(this.labelSymbol);
            this.Controls.Add(this.labelGraph);
            this.Controls.Add(this.labelMark);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormInfo";
            this.Text = "Info";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormInfo_FormClosed);
            this.ResumeLayout(false);

        }

        public Label labelSymbol;
        public Label labelGraph;
        public Label labelMark;
    }
}
