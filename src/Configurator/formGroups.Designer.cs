namespace Configurator
{
    partial class formGroups
    {
        private System.ComponentModel.IContainer components = null;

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
            this.gr0 = new System.Windows.Forms.CheckBox();
            this.gr1 = new System.Windows.Forms.CheckBox();
            this.gr3 = new System.Windows.Forms.CheckBox();
            this.gr2 = new System.Windows.Forms.CheckBox();
            this.gr7 = new System.Windows.Forms.CheckBox();
            this.gr6 = new System.Windows.Forms.CheckBox();
            this.gr5 = new System.Windows.Forms.CheckBox();
            this.gr4 = new System.Windows.Forms.CheckBox();
            this.grNone = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // gr0
            // 
            this.gr0.AutoSize = true;
            this.gr0.Location = new System.Drawing.Point(5, 23);
            this.gr0.Name = "gr0";
            this.gr0.Size = new System.Drawing.Size(32, 17);
            this.gr0.TabIndex = 0;
            this.gr0.Text = "0";
            this.gr0.UseVisualStyleBackColor = true;
            this.gr0.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr1
            // 
            this.gr1.AutoSize = true;
            this.gr1.Location = new System.Drawing.Point(5, 39);
            this.gr1.Name = "gr1";
            this.gr1.Size = new System.Drawing.Size(32, 17);
            this.gr1.TabIndex = 1;
            this.gr1.Text = "1";
            this.gr1.UseVisualStyleBackColor = true;
            this.gr1.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr3
            // 
            this.gr3.AutoSize = true;
            this.gr3.Location = new System.Drawing.Point(5, 71);
            this.gr3.Name = "gr3";
            this.gr3.Size = new System.Drawing.Size(32, 17);
            this.gr3.TabIndex = 3;
            this.gr3.Text = "3";
            this.gr3.UseVisualStyleBackColor = true;
            this.gr3.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr2
            // 
            this.gr2.AutoSize = true;
            this.gr2.Location = new System.Drawing.Point(5, 55);
            this.gr2.Name = "gr2";
            this.gr2.Size = new System.Drawing.Size(32, 17);
            this.gr2.TabIndex = 2;
            this.gr2.Text = "2";
            this.gr2.UseVisualStyleBackColor = true;
            this.gr2.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr7
            // 
            this.gr7.AutoSize = true;
            this.gr7.Location = new System.Drawing.Point(5, 135);
            this.gr7.Name = "gr7";
            this.gr7.Size = new System.Drawing.Size(32, 17);
            this.gr7.TabIndex = 7;
            this.gr7.Text = "7";
            this.gr7.UseVisualStyleBackColor = true;
            this.gr7.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr6
            // 
            this.gr6.AutoSize = true;
            this.gr6.Location = new System.Drawing.Point(5, 119);
            this.gr6.Name = "gr6";
            this.gr6.Size = new System.Drawing.Size(32, 17);
            this.gr6.TabIndex = 6;
            this.gr6.Text = "6";
            this.gr6.UseVisualStyleBackColor = true;
            this.gr6.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr5
            // 
            this.gr5.AutoSize = true;
            this.gr5.Location = new System.Drawing.Point(5, 103);
            this.gr5.Name = "gr5";
            this.gr5.Size = new System.Drawing.Size(32, 17);
            this.gr5.TabIndex = 5;
            this.gr5.Text = "5";
            this.gr5.UseVisualStyleBackColor = true;
            this.gr5.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // gr4
            // 
            this.gr4.AutoSize = true;
            this.gr4.Location = new System.Drawing.Point(5, 87);
            this.gr4.Name = "gr4";
            this.gr4.Size = new System.Drawing.Size(32, 17);
            this.gr4.TabIndex = 4;
            this.gr4.Text = "4";
            this.gr4.UseVisualStyleBackColor = true;
            this.gr4.CheckedChanged += new System.EventHandler(this.gr0_CheckedChanged);
            // 
            // grNone
            // 
            this.grNone.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.grNone.AutoSize = true;
            this.grNone.Location = new System.Drawing.Point(5, 7);
            this.grNone.Name = "grNone";
            this.grNone.Size = new System.Drawing.Size(44, 17);
            this.grNone.TabIndex = 8;
            this.grNone.Text = "нет";
            this.grNone.UseVisualStyleBackColor = true;
            this.grNone.CheckedChanged += new System.EventHandler(this.grNone_CheckedChanged);
            // 
            // formGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(46, 155);
            this.ControlBox = false;
            this.Controls.Add(this.grNone);
            this.Controls.Add(this.gr7);
            this.Controls.Add(this.gr6);
            this.Controls.Add(this.gr5);
            this.Controls.Add(this.gr4);
            this.Controls.Add(this.gr3);
            this.Controls.Add(this.gr2);
            this.Controls.Add(this.gr1);
            this.Controls.Add(this.gr0);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formGroups";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Deactivate += new System.EventHandler(this.formGroups_Deactivate);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckBox gr0;
        private System.Windows.Forms.CheckBox gr1;
        private System.Windows.Forms.CheckBox gr3;
        private System.Windows.Forms.CheckBox gr2;
        private System.Windows.Forms.CheckBox gr7;
        private System.Windows.Forms.CheckBox gr6;
        private System.Windows.Forms.CheckBox gr5;
        private System.Windows.Forms.CheckBox gr4;
        private System.Windows.Forms.CheckBox grNone;
    }
}
