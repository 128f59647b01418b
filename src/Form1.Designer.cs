namespace AT_1500
{
    partial class Form1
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.label2 = new System.Windows.Forms.Label();
            this.label_FREQ = new System.Windows.Forms.Label();
            this.button_config = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Label_pwr = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.Label_L = new System.Windows.Forms.Label();
            this.Label_C = new System.Windows.Forms.Label();
            this.label_ssb_dig = new System.Windows.Forms.Label();
            this.Label_swr = new System.Windows.Forms.Label();
            this.Label_auto = new System.Windows.Forms.Label();
            this.label_ant = new System.Windows.Forms.Label();
            this.Label_memory = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label_at = new System.Windows.Forms.Label();
            this.button_bypass = new System.Windows.Forms.Button();
            this.label_bypass = new System.Windows.Forms.Label();
            this.label_write = new System.Windows.Forms.Label();
            this.button_size = new System.Windows.Forms.Button();
            this.label_100 = new System.Windows.Forms.Label();
            this.label_0 = new System.Windows.Forms.Label();
            this.label_25 = new System.Windows.Forms.Label();
            this.label_50 = new System.Windows.Forms.Label();
            this.label_75 = new System.Windows.Forms.Label();
            this.pictureBox_Cplus = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox_Cminus = new System.Windows.Forms.PictureBox();
            this.pictureBoxCin_out = new System.Windows.Forms.PictureBox();
            this.pictureBox_Lplus = new System.Windows.Forms.PictureBox();
            this.pictureBox_Lminus = new System.Windows.Forms.PictureBox();
            this.pictureBox_buttonWR = new System.Windows.Forms.PictureBox();
            this.label_tune = new System.Windows.Forms.Label();
            this.label_debug = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label_Eff = new System.Windows.Forms.Label();
            this.pictureBox_tune = new System.Windows.Forms.PictureBox();
            this.pictureBox_bypass = new System.Windows.Forms.PictureBox();
            this.pictureBox_menu = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox_SWR_Graph = new System.Windows.Forms.PictureBox();
            this.label_error = new System.Windows.Forms.Label();
            this.label_lock = new System.Windows.Forms.Label();
            this.icon_box = new System.Windows.Forms.PictureBox();
            this.pictureBox_meter = new System.Windows.Forms.PictureBox();
            this.label_ant_auto = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem_tune_lock = new System.Windows.Forms.ToolStripMenuItem();
            this.antAutomodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sWRmodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label_band = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label_swr100 = new System.Windows.Forms.Label();
            this.label_swr10 = new System.Windows.Forms.Label();
            this.label_swr50 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cplus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cminus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCin_out)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Lplus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Lminus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_buttonWR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tune)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bypass)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SWR_Graph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_box)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_meter)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label2.Font = new System.Drawing.Font("Cambria", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.GhostWhite;
            this.label2.Location = new System.Drawing.Point(21, 18);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 52);
            this.label2.TabIndex = 2;
            this.label2.Text = "SWR";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label_FREQ
            // 
            this.label_FREQ.AutoSize = true;
            this.label_FREQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_FREQ.Font = new System.Drawing.Font("Cambria", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_FREQ.ForeColor = System.Drawing.Color.Lime;
            this.label_FREQ.Location = new System.Drawing.Point(202, 17);
            this.label_FREQ.Name = "label_FREQ";
            this.label_FREQ.Size = new System.Drawing.Size(0, 84);
            this.label_FREQ.TabIndex = 5;
            this.label_FREQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label_FREQ.Click += new System.EventHandler(this.label_FREQ_Click);
            // 
            // button_config
            // 
            this.button_config.AutoSize = true;
            this.button_config.Location = new System.Drawing.Point(440, 262);
            this.button_config.Margin = new System.Windows.Forms.Padding(0);
            this.button_config.Name = "button_config";
            this.button_config.Size = new System.Drawing.Size(69, 35);
            this.button_config.TabIndex = 6;
            this.button_config.Text = "config";
            this.button_config.UseVisualStyleBackColor = true;
            this.button_config.Click += new System.EventHandler(this.button_config_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label1.Font = new System.Drawing.Font("Cambria", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.GhostWhite;
            this.label1.Location = new System.Drawing.Point(21, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 52);
            this.label1.TabIndex = 8;
            this.label1.Text = "PWR";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label3.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label3.ForeColor = System.Drawing.Color.GhostWhite;
            this.label3.Location = new System.Drawing.Point(411, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 28);
            this.label3.TabIndex = 9;
            this.label3.Text = "A";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label4.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.ForeColor = System.Drawing.Color.GhostWhite;
            this.label4.Location = new System.Drawing.Point(122, 178);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 28);
            this.label4.TabIndex = 10;
            this.label4.Text = "WATTS";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_pwr
            // 
            this.Label_pwr.AutoSize = true;
            this.Label_pwr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Label_pwr.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_pwr.ForeColor = System.Drawing.Color.Lime;
            this.Label_pwr.Location = new System.Drawing.Point(33, 172);
            this.Label_pwr.Name = "Label_pwr";
            this.Label_pwr.Size = new System.Drawing.Size(36, 37);
            this.Label_pwr.TabIndex = 11;
            this.Label_pwr.Text = "0";
            this.Label_pwr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label5.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.ForeColor = System.Drawing.Color.GhostWhite;
            this.label5.Location = new System.Drawing.Point(56, 222);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 37);
            this.label5.TabIndex = 12;
            this.label5.Text = "L=";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label6.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label6.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.ForeColor = System.Drawing.Color.GhostWhite;
            this.label6.Location = new System.Drawing.Point(262, 222);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 37);
            this.label6.TabIndex = 13;
            this.label6.Text = "C=";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label_L
            // 
            this.Label_L.AutoSize = true;
            this.Label_L.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Label_L.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold);
            this.Label_L.ForeColor = System.Drawing.Color.Lime;
            this.Label_L.Location = new System.Drawing.Point(108, 222);
            this.Label_L.Name = "Label_L";
            this.Label_L.Size = new System.Drawing.Size(0, 37);
            this.Label_L.TabIndex = 14;
            this.Label_L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_C
            // 
            this.Label_C.AutoSize = true;
            this.Label_C.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Label_C.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold);
            this.Label_C.ForeColor = System.Drawing.Color.Lime;
            this.Label_C.Location = new System.Drawing.Point(315, 222);
            this.Label_C.Name = "Label_C";
            this.Label_C.Size = new System.Drawing.Size(0, 37);
            this.Label_C.TabIndex = 15;
            this.Label_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ssb_dig
            // 
            this.label_ssb_dig.AutoSize = true;
            this.label_ssb_dig.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_ssb_dig.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_ssb_dig.ForeColor = System.Drawing.Color.Yellow;
            this.label_ssb_dig.Location = new System.Drawing.Point(153, 74);
            this.label_ssb_dig.Name = "label_ssb_dig";
            this.label_ssb_dig.Size = new System.Drawing.Size(45, 28);
            this.label_ssb_dig.TabIndex = 17;
            this.label_ssb_dig.Text = "***";
            // 
            // Label_swr
            // 
            this.Label_swr.AutoSize = true;
            this.Label_swr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Label_swr.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_swr.ForeColor = System.Drawing.Color.Lime;
            this.Label_swr.Location = new System.Drawing.Point(33, 69);
            this.Label_swr.Name = "Label_swr";
            this.Label_swr.Size = new System.Drawing.Size(36, 37);
            this.Label_swr.TabIndex = 18;
            this.Label_swr.Text = "0";
            this.Label_swr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Label_auto
            // 
            this.Label_auto.AutoSize = true;
            this.Label_auto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Label_auto.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_auto.ForeColor = System.Drawing.Color.Lime;
            this.Label_auto.Location = new System.Drawing.Point(432, 172);
            this.Label_auto.Name = "Label_auto";
            this.Label_auto.Size = new System.Drawing.Size(31, 37);
            this.Label_auto.TabIndex = 19;
            this.Label_auto.Text = "*";
            this.Label_auto.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label_ant
            // 
            this.label_ant.AutoSize = true;
            this.label_ant.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_ant.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label_ant.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_ant.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label_ant.ForeColor = System.Drawing.Color.GhostWhite;
            this.label_ant.Location = new System.Drawing.Point(22, 329);
            this.label_ant.Name = "label_ant";
            this.label_ant.Size = new System.Drawing.Size(111, 28);
            this.label_ant.TabIndex = 20;
            this.label_ant.Text = "Memory:";
            this.label_ant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ant.MouseClick += new System.Windows.Forms.MouseEventHandler(this.label_ant_MouseClick);
            this.label_ant.MouseEnter += new System.EventHandler(this.label_ant_MouseEnter);
            this.label_ant.MouseLeave += new System.EventHandler(this.label_ant_MouseLeave);
            // 
            // Label_memory
            // 
            this.Label_memory.AutoSize = true;
            this.Label_memory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.Label_memory.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Label_memory.ForeColor = System.Drawing.Color.Yellow;
            this.Label_memory.Location = new System.Drawing.Point(126, 331);
            this.Label_memory.Name = "Label_memory";
            this.Label_memory.Size = new System.Drawing.Size(23, 28);
            this.Label_memory.TabIndex = 21;
            this.Label_memory.Text = "*";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label8.Font = new System.Drawing.Font("Cambria", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.ForeColor = System.Drawing.Color.Red;
            this.label8.Location = new System.Drawing.Point(408, 278);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(38, 26);
            this.label8.TabIndex = 22;
            this.label8.Text = "In.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_at
            // 
            this.label_at.AutoSize = true;
            this.label_at.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_at.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_at.Font = new System.Drawing.Font("Cambria", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_at.ForeColor = System.Drawing.Color.White;
            this.label_at.Location = new System.Drawing.Point(243, 282);
            this.label_at.Name = "label_at";
            this.label_at.Size = new System.Drawing.Size(38, 26);
            this.label_at.TabIndex = 23;
            this.label_at.Text = "AT";
            this.label_at.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button_bypass
            // 
            this.button_bypass.AutoSize = true;
            this.button_bypass.Location = new System.Drawing.Point(440, 222);
            this.button_bypass.Margin = new System.Windows.Forms.Padding(0);
            this.button_bypass.Name = "button_bypass";
            this.button_bypass.Size = new System.Drawing.Size(75, 35);
            this.button_bypass.TabIndex = 24;
            this.button_bypass.Text = "bypass";
            this.button_bypass.UseVisualStyleBackColor = true;
            this.button_bypass.Click += new System.EventHandler(this.button_bypass_Click);
            // 
            // label_bypass
            // 
            this.label_bypass.AutoSize = true;
            this.label_bypass.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_bypass.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label_bypass.Font = new System.Drawing.Font("Cambria", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_bypass.ForeColor = System.Drawing.Color.White;
            this.label_bypass.Location = new System.Drawing.Point(208, 265);
            this.label_bypass.Name = "label_bypass";
            this.label_bypass.Size = new System.Drawing.Size(0, 26);
            this.label_bypass.TabIndex = 26;
            this.label_bypass.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_write
            // 
            this.label_write.AutoSize = true;
            this.label_write.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_write.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_write.ForeColor = System.Drawing.Color.Red;
            this.label_write.Location = new System.Drawing.Point(208, 17);
            this.label_write.Name = "label_write";
            this.label_write.Size = new System.Drawing.Size(48, 19);
            this.label_write.TabIndex = 27;
            this.label_write.Text = "write";
            // 
            // button_size
            // 
            this.button_size.Location = new System.Drawing.Point(446, 188);
            this.button_size.Name = "button_size";
            this.button_size.Size = new System.Drawing.Size(50, 31);
            this.button_size.TabIndex = 30;
            this.button_size.Text = ">>";
            this.button_size.UseVisualStyleBackColor = true;
            this.button_size.Click += new System.EventHandler(this.button_size_Click);
            // 
            // label_100
            // 
            this.label_100.AutoSize = true;
            this.label_100.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_100.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_100.ForeColor = System.Drawing.Color.White;
            this.label_100.Location = new System.Drawing.Point(438, 114);
            this.label_100.Name = "label_100";
            this.label_100.Size = new System.Drawing.Size(30, 19);
            this.label_100.TabIndex = 36;
            this.label_100.Text = "1.6";
            // 
            // label_0
            // 
            this.label_0.AutoSize = true;
            this.label_0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_0.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_0.ForeColor = System.Drawing.Color.White;
            this.label_0.Location = new System.Drawing.Point(156, 114);
            this.label_0.Name = "label_0";
            this.label_0.Size = new System.Drawing.Size(18, 19);
            this.label_0.TabIndex = 37;
            this.label_0.Text = "0";
            // 
            // label_25
            // 
            this.label_25.AutoSize = true;
            this.label_25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_25.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_25.ForeColor = System.Drawing.Color.White;
            this.label_25.Location = new System.Drawing.Point(225, 114);
            this.label_25.Name = "label_25";
            this.label_25.Size = new System.Drawing.Size(30, 19);
            this.label_25.TabIndex = 38;
            this.label_25.Text = "0.4";
            // 
            // label_50
            // 
            this.label_50.AutoSize = true;
            this.label_50.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_50.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_50.ForeColor = System.Drawing.Color.White;
            this.label_50.Location = new System.Drawing.Point(302, 114);
            this.label_50.Name = "label_50";
            this.label_50.Size = new System.Drawing.Size(30, 19);
            this.label_50.TabIndex = 39;
            this.label_50.Text = "0.8";
            // 
            // label_75
            // 
            this.label_75.AutoSize = true;
            this.label_75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_75.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_75.ForeColor = System.Drawing.Color.White;
            this.label_75.Location = new System.Drawing.Point(376, 114);
            this.label_75.Name = "label_75";
            this.label_75.Size = new System.Drawing.Size(30, 19);
            this.label_75.TabIndex = 40;
            this.label_75.Text = "1.2";
            // 
            // pictureBox_Cplus
            // 
            this.pictureBox_Cplus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Cplus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Cplus.Image")));
            this.pictureBox_Cplus.InitialImage = null;
            this.pictureBox_Cplus.Location = new System.Drawing.Point(528, 9);
            this.pictureBox_Cplus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_Cplus.Name = "pictureBox_Cplus";
            this.pictureBox_Cplus.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_Cplus.TabIndex = 43;
            this.pictureBox_Cplus.TabStop = false;
            this.pictureBox_Cplus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Cplus_MouseDown);
            this.pictureBox_Cplus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Cplus_MouseUp);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.pictureBox1.Location = new System.Drawing.Point(62, 265);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(340, 60);
            this.pictureBox1.TabIndex = 28;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.pictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(20, 17);
            this.pictureBox2.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(452, 348);
            this.pictureBox2.TabIndex = 41;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.InitialImage = null;
            this.pictureBox3.Location = new System.Drawing.Point(0, 0);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(896, 389);
            this.pictureBox3.TabIndex = 42;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // pictureBox_Cminus
            // 
            this.pictureBox_Cminus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Cminus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Cminus.Image")));
            this.pictureBox_Cminus.InitialImage = null;
            this.pictureBox_Cminus.Location = new System.Drawing.Point(528, 86);
            this.pictureBox_Cminus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_Cminus.Name = "pictureBox_Cminus";
            this.pictureBox_Cminus.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_Cminus.TabIndex = 44;
            this.pictureBox_Cminus.TabStop = false;
            this.pictureBox_Cminus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Cminus_MouseDown);
            this.pictureBox_Cminus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Cminus_MouseUp);
            // 
            // pictureBoxCin_out
            // 
            this.pictureBoxCin_out.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxCin_out.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxCin_out.Image")));
            this.pictureBoxCin_out.InitialImage = null;
            this.pictureBoxCin_out.Location = new System.Drawing.Point(528, 162);
            this.pictureBoxCin_out.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBoxCin_out.Name = "pictureBoxCin_out";
            this.pictureBoxCin_out.Size = new System.Drawing.Size(60, 65);
            this.pictureBoxCin_out.TabIndex = 45;
            this.pictureBoxCin_out.TabStop = false;
            this.pictureBoxCin_out.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCin_out_MouseDown);
            this.pictureBoxCin_out.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxCin_out_MouseUp);
            // 
            // pictureBox_Lplus
            // 
            this.pictureBox_Lplus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Lplus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Lplus.Image")));
            this.pictureBox_Lplus.InitialImage = null;
            this.pictureBox_Lplus.Location = new System.Drawing.Point(528, 240);
            this.pictureBox_Lplus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_Lplus.Name = "pictureBox_Lplus";
            this.pictureBox_Lplus.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_Lplus.TabIndex = 46;
            this.pictureBox_Lplus.TabStop = false;
            this.pictureBox_Lplus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Lplus_MouseDown);
            this.pictureBox_Lplus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Lplus_MouseUp);
            // 
            // pictureBox_Lminus
            // 
            this.pictureBox_Lminus.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_Lminus.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Lminus.Image")));
            this.pictureBox_Lminus.InitialImage = null;
            this.pictureBox_Lminus.Location = new System.Drawing.Point(528, 314);
            this.pictureBox_Lminus.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_Lminus.Name = "pictureBox_Lminus";
            this.pictureBox_Lminus.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_Lminus.TabIndex = 47;
            this.pictureBox_Lminus.TabStop = false;
            this.pictureBox_Lminus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Lminus_MouseDown);
            this.pictureBox_Lminus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_Lminus_MouseUp);
            // 
            // pictureBox_buttonWR
            // 
            this.pictureBox_buttonWR.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_buttonWR.Image = global::AT_1500.Properties.Resources.key_wr;
            this.pictureBox_buttonWR.InitialImage = null;
            this.pictureBox_buttonWR.Location = new System.Drawing.Point(741, 317);
            this.pictureBox_buttonWR.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_buttonWR.Name = "pictureBox_buttonWR";
            this.pictureBox_buttonWR.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_buttonWR.TabIndex = 48;
            this.pictureBox_buttonWR.TabStop = false;
            this.pictureBox_buttonWR.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_buttonWR_MouseDown);
            this.pictureBox_buttonWR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_buttonWR_MouseUp);
            // 
            // label_tune
            // 
            this.label_tune.AutoSize = true;
            this.label_tune.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_tune.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_tune.ForeColor = System.Drawing.Color.Lime;
            this.label_tune.Location = new System.Drawing.Point(417, 17);
            this.label_tune.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_tune.Name = "label_tune";
            this.label_tune.Size = new System.Drawing.Size(50, 19);
            this.label_tune.TabIndex = 49;
            this.label_tune.Text = "TUNE";
            // 
            // label_debug
            // 
            this.label_debug.AutoSize = true;
            this.label_debug.BackColor = System.Drawing.Color.IndianRed;
            this.label_debug.Location = new System.Drawing.Point(170, 168);
            this.label_debug.Name = "label_debug";
            this.label_debug.Size = new System.Drawing.Size(96, 20);
            this.label_debug.TabIndex = 50;
            this.label_debug.Text = "label_debug";
            this.label_debug.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label9.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label9.ForeColor = System.Drawing.Color.GhostWhite;
            this.label9.Location = new System.Drawing.Point(360, 178);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 28);
            this.label9.TabIndex = 51;
            this.label9.Text = "%";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label10.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.label10.ForeColor = System.Drawing.Color.GhostWhite;
            this.label10.Location = new System.Drawing.Point(222, 178);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 28);
            this.label10.TabIndex = 52;
            this.label10.Text = "Eff";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Eff
            // 
            this.label_Eff.AutoSize = true;
            this.label_Eff.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_Eff.Font = new System.Drawing.Font("Cambria", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_Eff.ForeColor = System.Drawing.Color.Lime;
            this.label_Eff.Location = new System.Drawing.Point(267, 172);
            this.label_Eff.Name = "label_Eff";
            this.label_Eff.Size = new System.Drawing.Size(0, 37);
            this.label_Eff.TabIndex = 53;
            this.label_Eff.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pictureBox_tune
            // 
            this.pictureBox_tune.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_tune.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_tune.Image")));
            this.pictureBox_tune.InitialImage = null;
            this.pictureBox_tune.Location = new System.Drawing.Point(62, 398);
            this.pictureBox_tune.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_tune.Name = "pictureBox_tune";
            this.pictureBox_tune.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_tune.TabIndex = 54;
            this.pictureBox_tune.TabStop = false;
            this.pictureBox_tune.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_tune_MouseDown);
            this.pictureBox_tune.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_tune_MouseUp);
            // 
            // pictureBox_bypass
            // 
            this.pictureBox_bypass.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_bypass.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_bypass.Image")));
            this.pictureBox_bypass.InitialImage = null;
            this.pictureBox_bypass.Location = new System.Drawing.Point(225, 398);
            this.pictureBox_bypass.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_bypass.Name = "pictureBox_bypass";
            this.pictureBox_bypass.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_bypass.TabIndex = 55;
            this.pictureBox_bypass.TabStop = false;
            this.pictureBox_bypass.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_bypass_MouseDown);
            this.pictureBox_bypass.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_bypass_MouseUp);
            // 
            // pictureBox_menu
            // 
            this.pictureBox_menu.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_menu.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_menu.Image")));
            this.pictureBox_menu.InitialImage = null;
            this.pictureBox_menu.Location = new System.Drawing.Point(390, 398);
            this.pictureBox_menu.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_menu.Name = "pictureBox_menu";
            this.pictureBox_menu.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_menu.TabIndex = 56;
            this.pictureBox_menu.TabStop = false;
            this.pictureBox_menu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_menu_MouseDown);
            this.pictureBox_menu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_menu_MouseUp);
            // 
            // pictureBox4
            // 
            this.pictureBox4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.pictureBox4.Location = new System.Drawing.Point(208, 94);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(243, 11);
            this.pictureBox4.TabIndex = 57;
            this.pictureBox4.TabStop = false;
            this.pictureBox4.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox4_Paint);
            // 
            // pictureBox_SWR_Graph
            // 
            this.pictureBox_SWR_Graph.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox_SWR_Graph.Image = global::AT_1500.Properties.Resources.key_swr;
            this.pictureBox_SWR_Graph.InitialImage = null;
            this.pictureBox_SWR_Graph.Location = new System.Drawing.Point(526, 397);
            this.pictureBox_SWR_Graph.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_SWR_Graph.Name = "pictureBox_SWR_Graph";
            this.pictureBox_SWR_Graph.Size = new System.Drawing.Size(60, 65);
            this.pictureBox_SWR_Graph.TabIndex = 59;
            this.pictureBox_SWR_Graph.TabStop = false;
            this.pictureBox_SWR_Graph.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SWR_Graph_MouseDown);
            this.pictureBox_SWR_Graph.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_SWR_Graph_MouseUp);
            // 
            // label_error
            // 
            this.label_error.AutoSize = true;
            this.label_error.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_error.Font = new System.Drawing.Font("Cambria", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_error.ForeColor = System.Drawing.Color.Red;
            this.label_error.Location = new System.Drawing.Point(156, 28);
            this.label_error.Name = "label_error";
            this.label_error.Size = new System.Drawing.Size(0, 20);
            this.label_error.TabIndex = 60;
            // 
            // label_lock
            // 
            this.label_lock.AutoSize = true;
            this.label_lock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_lock.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_lock.ForeColor = System.Drawing.Color.Red;
            this.label_lock.Location = new System.Drawing.Point(306, 15);
            this.label_lock.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_lock.Name = "label_lock";
            this.label_lock.Size = new System.Drawing.Size(96, 19);
            this.label_lock.TabIndex = 61;
            this.label_lock.Text = "TUNE_LOCK";
            // 
            // icon_box
            // 
            this.icon_box.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.icon_box.ErrorImage = null;
            this.icon_box.InitialImage = null;
            this.icon_box.Location = new System.Drawing.Point(150, 71);
            this.icon_box.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.icon_box.Name = "icon_box";
            this.icon_box.Size = new System.Drawing.Size(56, 38);
            this.icon_box.TabIndex = 62;
            this.icon_box.TabStop = false;
            // 
            // pictureBox_meter
            // 
            this.pictureBox_meter.BackColor = System.Drawing.Color.Black;
            this.pictureBox_meter.ErrorImage = null;
            this.pictureBox_meter.InitialImage = null;
            this.pictureBox_meter.Location = new System.Drawing.Point(166, 140);
            this.pictureBox_meter.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox_meter.Name = "pictureBox_meter";
            this.pictureBox_meter.Size = new System.Drawing.Size(296, 15);
            this.pictureBox_meter.TabIndex = 64;
            this.pictureBox_meter.TabStop = false;
            this.pictureBox_meter.LoadCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.pictureBox_meter_LoadCompleted);
            this.pictureBox_meter.Click += new System.EventHandler(this.pictureBox_meter_Click);
            this.pictureBox_meter.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_meter_Paint);
            // 
            // label_ant_auto
            // 
            this.label_ant_auto.AutoSize = true;
            this.label_ant_auto.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_ant_auto.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_ant_auto.ForeColor = System.Drawing.Color.Lime;
            this.label_ant_auto.Location = new System.Drawing.Point(206, 335);
            this.label_ant_auto.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_ant_auto.Name = "label_ant_auto";
            this.label_ant_auto.Size = new System.Drawing.Size(87, 19);
            this.label_ant_auto.TabIndex = 65;
            this.label_ant_auto.Text = "ANT_AUTO";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "AT-1500 Controller";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configToolStripMenuItem,
            this.toolStripSeparator1,
            this.toolStripMenuItem_tune_lock,
            this.antAutomodeToolStripMenuItem,
            this.sWRmodeToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(213, 138);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.Size = new System.Drawing.Size(212, 32);
            this.configToolStripMenuItem.Text = "Configuration";
            this.configToolStripMenuItem.Click += new System.EventHandler(this.configToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(209, 6);
            // 
            // toolStripMenuItem_tune_lock
            // 
            this.toolStripMenuItem_tune_lock.Name = "toolStripMenuItem_tune_lock";
            this.toolStripMenuItem_tune_lock.Size = new System.Drawing.Size(212, 32);
            this.toolStripMenuItem_tune_lock.Text = "Tune_Lock";
            this.toolStripMenuItem_tune_lock.Click += new System.EventHandler(this.toolStripMenuItem_tune_lock_Click);
            // 
            // antAutomodeToolStripMenuItem
            // 
            this.antAutomodeToolStripMenuItem.Name = "antAutomodeToolStripMenuItem";
            this.antAutomodeToolStripMenuItem.Size = new System.Drawing.Size(212, 32);
            this.antAutomodeToolStripMenuItem.Text = "Ant_Auto_mode";
            this.antAutomodeToolStripMenuItem.Click += new System.EventHandler(this.antAutomodeToolStripMenuItem_Click);
            // 
            // sWRmodeToolStripMenuItem
            // 
            this.sWRmodeToolStripMenuItem.Name = "sWRmodeToolStripMenuItem";
            this.sWRmodeToolStripMenuItem.Size = new System.Drawing.Size(212, 32);
            this.sWRmodeToolStripMenuItem.Text = "SWR_mode";
            this.sWRmodeToolStripMenuItem.Click += new System.EventHandler(this.sWRmodeToolStripMenuItem_Click);
            // 
            // label_band
            // 
            this.label_band.AutoSize = true;
            this.label_band.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(128)))));
            this.label_band.Font = new System.Drawing.Font("Cambria", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label_band.ForeColor = System.Drawing.Color.SandyBrown;
            this.label_band.Location = new System.Drawing.Point(414, 338);
            this.label_band.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_band.Name = "label_band";
            this.label_band.Size = new System.Drawing.Size(47, 19);
            this.label_band.TabIndex = 66;
            this.label_band.Text = "band";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.Location = new System.Drawing.Point(0, 0);
            this.pictureBox5.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(675, 542);
            this.pictureBox5.TabIndex = 67;
            this.pictureBox5.TabStop = false;
            this.pictureBox5.Visible = false;
            this.pictureBox5.Click += new System.EventHandler(this.pictureBox5_Click);
            this.pictureBox5.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox5_Paint);
            // 
            // label_swr100
            // 
            this.label_swr100.AutoSize = true;
            this.label_swr100.BackColor = System.Drawing.Color.Transparent;
            this.label_swr100.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_swr100.Location = new System.Drawing.Point(418, 18);
            this.label_swr100.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_swr100.Name = "label_swr100";
            this.label_swr100.Size = new System.Drawing.Size(51, 20);
            this.label_swr100.TabIndex = 68;
            this.label_swr100.Text = "800W";
            // 
            // label_swr10
            // 
            this.label_swr10.AutoSize = true;
            this.label_swr10.BackColor = System.Drawing.Color.Transparent;
            this.label_swr10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_swr10.Location = new System.Drawing.Point(96, 208);
            this.label_swr10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_swr10.Name = "label_swr10";
            this.label_swr10.Size = new System.Drawing.Size(51, 20);
            this.label_swr10.TabIndex = 69;
            this.label_swr10.Text = "100W";
            this.label_swr10.Click += new System.EventHandler(this.label_swr10_Click);
            // 
            // label_swr50
            // 
            this.label_swr50.AutoSize = true;
            this.label_swr50.BackColor = System.Drawing.Color.Transparent;
            this.label_swr50.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_swr50.Location = new System.Drawing.Point(240, 89);
            this.label_swr50.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label_swr50.Name = "label_swr50";
            this.label_swr50.Size = new System.Drawing.Size(42, 20);
            this.label_swr50.TabIndex = 70;
            this.label_swr50.Text = "10W";
            // 
            // pictureBox6
            // 
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::AT_1500.Properties.Resources.cross_needle_bg_small;
            this.pictureBox6.Location = new System.Drawing.Point(0, 0);
            this.pictureBox6.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(675, 542);
            this.pictureBox6.TabIndex = 71;
            this.pictureBox6.TabStop = false;
            this.pictureBox6.Visible = false;
            this.pictureBox6.Click += new System.EventHandler(this.pictureBox6_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.BackgroundImage = global::AT_1500.Properties.Resources.backscreen250_wr2;
            this.ClientSize = new System.Drawing.Size(486, 388);
            this.Controls.Add(this.pictureBox6);
            this.Controls.Add(this.label_swr50);
            this.Controls.Add(this.label_swr10);
            this.Controls.Add(this.label_swr100);
            this.Controls.Add(this.pictureBox5);
            this.Controls.Add(this.label_band);
            this.Controls.Add(this.label_ant_auto);
            this.Controls.Add(this.pictureBox_meter);
            this.Controls.Add(this.icon_box);
            this.Controls.Add(this.label_lock);
            this.Controls.Add(this.label_error);
            this.Controls.Add(this.pictureBox_SWR_Graph);
            this.Controls.Add(this.pictureBox4);
            this.Controls.Add(this.pictureBox_menu);
            this.Controls.Add(this.pictureBox_bypass);
            this.Controls.Add(this.pictureBox_tune);
            this.Controls.Add(this.label_Eff);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label_debug);
            this.Controls.Add(this.label_tune);
            this.Controls.Add(this.pictureBox_buttonWR);
            this.Controls.Add(this.pictureBox_Cplus);
            this.Controls.Add(this.pictureBox_Lminus);
            this.Controls.Add(this.pictureBox_Lplus);
            this.Controls.Add(this.pictureBoxCin_out);
            this.Controls.Add(this.pictureBox_Cminus);
            this.Controls.Add(this.label_at);
            this.Controls.Add(this.label_bypass);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_75);
            this.Controls.Add(this.label_50);
            this.Controls.Add(this.label_25);
            this.Controls.Add(this.label_0);
            this.Controls.Add(this.label_100);
            this.Controls.Add(this.button_size);
            this.Controls.Add(this.label_write);
            this.Controls.Add(this.button_bypass);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.Label_memory);
            this.Controls.Add(this.label_ant);
            this.Controls.Add(this.Label_auto);
            this.Controls.Add(this.Label_swr);
            this.Controls.Add(this.label_ssb_dig);
            this.Controls.Add(this.Label_C);
            this.Controls.Add(this.Label_L);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.Label_pwr);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_config);
            this.Controls.Add(this.label_FREQ);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "AT-1500 Controller";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cplus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Cminus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxCin_out)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Lplus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Lminus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_buttonWR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_tune)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_bypass)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SWR_Graph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icon_box)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_meter)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label_FREQ;
        private System.Windows.Forms.Button button_config;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label Label_pwr;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label Label_L;
        private System.Windows.Forms.Label Label_C;
        private System.Windows.Forms.Label label_ssb_dig;
        private System.Windows.Forms.Label Label_swr;
        private System.Windows.Forms.Label Label_auto;
        private System.Windows.Forms.Label label_ant;
        private System.Windows.Forms.Label Label_memory;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label_at;
        private System.Windows.Forms.Button button_bypass;
        private System.Windows.Forms.Label label_bypass;
        private System.Windows.Forms.Label label_write;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button button_size;
        private System.Windows.Forms.Label label_100;
        private System.Windows.Forms.Label label_0;
        private System.Windows.Forms.Label label_25;
        private System.Windows.Forms.Label label_50;
        private System.Windows.Forms.Label label_75;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox_Cplus;
        private System.Windows.Forms.PictureBox pictureBox_Cminus;
        private System.Windows.Forms.PictureBox pictureBoxCin_out;
        private System.Windows.Forms.PictureBox pictureBox_Lplus;
        private System.Windows.Forms.PictureBox pictureBox_Lminus;
        private System.Windows.Forms.PictureBox pictureBox_buttonWR;
        private System.Windows.Forms.Label label_tune;
        private System.Windows.Forms.Label label_debug;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label_Eff;
        private System.Windows.Forms.PictureBox pictureBox_tune;
        private System.Windows.Forms.PictureBox pictureBox_bypass;
        private System.Windows.Forms.PictureBox pictureBox_menu;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox_SWR_Graph;
        private System.Windows.Forms.Label label_error;
        private System.Windows.Forms.Label label_lock;
        private System.Windows.Forms.PictureBox icon_box;
        private System.Windows.Forms.PictureBox pictureBox_meter;
        private System.Windows.Forms.Label label_ant_auto;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.Label label_band;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_tune_lock;
        private System.Windows.Forms.ToolStripMenuItem antAutomodeToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.ToolStripMenuItem sWRmodeToolStripMenuItem;
        private System.Windows.Forms.Label label_swr100;
        private System.Windows.Forms.Label label_swr10;
        private System.Windows.Forms.Label label_swr50;
        private System.Windows.Forms.PictureBox pictureBox6;
    }
}
