using System;
using System.Windows.Forms;

namespace DxToryCrashFixGUI {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tbProgram = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBrowseProgram = new System.Windows.Forms.Button();
            this.numSeconds = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.tbGTA = new System.Windows.Forms.TextBox();
            this.btnBrowseGTA = new System.Windows.Forms.Button();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnSaveLocations = new System.Windows.Forms.Button();
            this.lblTime = new System.Windows.Forms.Label();
            this.cbClose = new System.Windows.Forms.CheckBox();
            this.numMinutes = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // tbProgram
            // 
            this.tbProgram.Location = new System.Drawing.Point(105, 6);
            this.tbProgram.Name = "tbProgram";
            this.tbProgram.Size = new System.Drawing.Size(244, 20);
            this.tbProgram.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Program to start:";
            // 
            // btnBrowseProgram
            // 
            this.btnBrowseProgram.Location = new System.Drawing.Point(355, 4);
            this.btnBrowseProgram.Name = "btnBrowseProgram";
            this.btnBrowseProgram.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseProgram.TabIndex = 2;
            this.btnBrowseProgram.Text = "Browse";
            this.btnBrowseProgram.UseVisualStyleBackColor = true;
            this.btnBrowseProgram.Click += new System.EventHandler(this.btnBrowseProgram_Click);
            // 
            // numSeconds
            // 
            this.numSeconds.Location = new System.Drawing.Point(181, 67);
            this.numSeconds.Maximum = new decimal(new int[] {
            59,
            0,
            0,
            0});
            this.numSeconds.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numSeconds.Name = "numSeconds";
            this.numSeconds.Size = new System.Drawing.Size(59, 20);
            this.numSeconds.TabIndex = 6;
            this.numSeconds.Value = new decimal(new int[] {
            45,
            0,
            0,
            0});
            this.numSeconds.ValueChanged += new System.EventHandler(this.numSeconds_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "GTA location:";
            // 
            // tbGTA
            // 
            this.tbGTA.Location = new System.Drawing.Point(105, 32);
            this.tbGTA.Name = "tbGTA";
            this.tbGTA.Size = new System.Drawing.Size(244, 20);
            this.tbGTA.TabIndex = 3;
            // 
            // btnBrowseGTA
            // 
            this.btnBrowseGTA.Location = new System.Drawing.Point(355, 32);
            this.btnBrowseGTA.Name = "btnBrowseGTA";
            this.btnBrowseGTA.Size = new System.Drawing.Size(75, 23);
            this.btnBrowseGTA.TabIndex = 4;
            this.btnBrowseGTA.Text = "Browse";
            this.btnBrowseGTA.UseVisualStyleBackColor = true;
            this.btnBrowseGTA.Click += new System.EventHandler(this.btnBrowseGTA_Click);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(260, 113);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 0;
            this.btnStart.Text = "Start";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnSaveLocations
            // 
            this.btnSaveLocations.Location = new System.Drawing.Point(341, 113);
            this.btnSaveLocations.Name = "btnSaveLocations";
            this.btnSaveLocations.Size = new System.Drawing.Size(90, 23);
            this.btnSaveLocations.TabIndex = 8;
            this.btnSaveLocations.Text = "Save Locations";
            this.btnSaveLocations.UseVisualStyleBackColor = true;
            this.btnSaveLocations.Click += new System.EventHandler(this.btnSaveLocations_Click);
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(0, 130);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(0, 13);
            this.lblTime.TabIndex = 7;
            // 
            // cbClose
            // 
            this.cbClose.AutoSize = true;
            this.cbClose.Location = new System.Drawing.Point(286, 68);
            this.cbClose.Name = "cbClose";
            this.cbClose.Size = new System.Drawing.Size(145, 17);
            this.cbClose.TabIndex = 7;
            this.cbClose.Text = "Close when start program";
            this.cbClose.UseVisualStyleBackColor = true;
            // 
            // numMinutes
            // 
            this.numMinutes.Location = new System.Drawing.Point(79, 67);
            this.numMinutes.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numMinutes.Name = "numMinutes";
            this.numMinutes.Size = new System.Drawing.Size(59, 20);
            this.numMinutes.TabIndex = 5;
            this.numMinutes.ValueChanged += new System.EventHandler(this.numMinutes_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 69);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Time:  min.:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(145, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "sec.:";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 147);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.numMinutes);
            this.Controls.Add(this.cbClose);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.btnSaveLocations);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnBrowseGTA);
            this.Controls.Add(this.tbGTA);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numSeconds);
            this.Controls.Add(this.btnBrowseProgram);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbProgram);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "DxTory Crash Fix";
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numSeconds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinutes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox tbProgram;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBrowseProgram;
        private System.Windows.Forms.NumericUpDown numSeconds;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbGTA;
        private System.Windows.Forms.Button btnBrowseGTA;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnSaveLocations;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.CheckBox cbClose;
        private System.Windows.Forms.NumericUpDown numMinutes;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
    }
}
