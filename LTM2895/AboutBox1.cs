/*
 * Shows a fixed-size About dialog with the program's assembly version and the FPGA version byte
 * passed in by the caller. The designer code builds three labels and an OK button, which is also
 * the accept button.
 */
using System.Windows.Forms;

namespace LTM2895
{
    /// <summary>About box of the LTM2895 application.</summary>
    public class AboutBox1 : Form
    {
        /// <summary>Constructor sets up the box's components.</summary>
        /// <param name="fpgaVersion">FPGA version read from the board</param>
        public AboutBox1(byte fpgaVersion)
        {
            // InitializeComponent must run first, because it creates the labels that the next two
            // lines overwrite.
            InitializeComponent();
            // Replaces the designer's placeholder text "Version" with the version of the assembly
            // that holds this form.
            versionLabel.Text = "Version " + typeof(AboutBox1).Assembly.GetName().Version;
            // The byte is formatted in decimal, so a version byte of 2 shows as "FPGA Version 2".
            fpgaVersionLabel.Text = "FPGA Version " + fpgaVersion;
        }

        #region windows designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Label productLabel;
        private Label versionLabel;
        private Label fpgaVersionLabel;
        private Button okButton;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null unless the designer adds components to it, and a disposing
            // value of false means only unmanaged cleanup is allowed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.productLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.fpgaVersionLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // productLabel
            // 
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new System.Drawing.Point(12, 12);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new System.Drawing.Size(104, 13);
            this.productLabel.TabIndex = 0;
            this.productLabel.Text = "LTM2895 / LTC2642";
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(12, 35);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(42, 13);
            this.versionLabel.TabIndex = 1;
            this.versionLabel.Text = "Version";
            // 
            // fpgaVersionLabel
            // 
            this.fpgaVersionLabel.AutoSize = true;
            this.fpgaVersionLabel.Location = new System.Drawing.Point(12, 58);
            this.fpgaVersionLabel.Name = "fpgaVersionLabel";
            this.fpgaVersionLabel.Size = new System.Drawing.Size(71, 13);
            this.fpgaVersionLabel.TabIndex = 2;
            this.fpgaVersionLabel.Text = "FPGA Version";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(137, 84);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 119);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.fpgaVersionLabel);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About LTM2895";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion windows designer
    }
}
