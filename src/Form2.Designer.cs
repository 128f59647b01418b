namespace AT_1500
{
    partial class Form2
    {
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
            this.propertyGrid_settings = new System.Windows.Forms.PropertyGrid();
            this.button_save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // propertyGrid_settings
            // 
            this.propertyGrid_settings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid_settings.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid_settings.Name = "propertyGrid_settings";
            this.propertyGrid_settings.Size = new System.Drawing.Size(400, 517);
            this.propertyGrid_settings.TabIndex = 0;
            // 
            // button_save
            // 
            this.button_save.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.button_save.Location = new System.Drawing.Point(0, 517);
            this.button_save.Name = "button_save";
            this.button_save.Size = new System.Drawing.Size(400, 33);
            this.button_save.TabIndex = 1;
            this.button_save.Text = "Save";
            this.button_save.UseVisualStyleBackColor = true;
            this.button_save.Click += new System.EventHandler(this.button_save_Click);
            // 
            // Form2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 550);
            this.Controls.Add(this.propertyGrid_settings);
            this.Controls.Add(this.button_save);
            this.Name = "Form2";
            this.Text = "Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form2_FormClosed);
            this.Load += new System.EventHandler(this.Form2_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PropertyGrid propertyGrid_settings;
        private System.Windows.Forms.Button button_save;
    }
}
