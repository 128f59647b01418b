namespace AT_1500
{
    partial class Form6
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
            progressBar_swr_analyze = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // progressBar_swr_analyze
            // 
            progressBar_swr_analyze.Dock = System.Windows.Forms.DockStyle.Fill;
            progressBar_swr_analyze.Location = new System.Drawing.Point(0, 0);
            progressBar_swr_analyze.Name = "progressBar_swr_analyze";
            progressBar_swr_analyze.Size = new System.Drawing.Size(400, 40);
            progressBar_swr_analyze.TabIndex = 0;
            // 
            // Form6
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 40);
            this.ControlBox = false;
            this.Controls.Add(progressBar_swr_analyze);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Form6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SWR analyze";
            this.ResumeLayout(false);

        }

        #endregion

        public static System.Windows.Forms.ProgressBar progressBar_swr_analyze;
    }
}
