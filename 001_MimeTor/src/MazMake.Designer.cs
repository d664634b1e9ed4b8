namespace MimeTor
{
    partial class MazMake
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MazMake));
            this.lbtMovieList = new System.Windows.Forms.ListBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblPatFile = new System.Windows.Forms.Label();
            this.btnFolderOpen = new System.Windows.Forms.Button();
            this.btnPatload = new System.Windows.Forms.Button();
            this.pBoxMaz = new System.Windows.Forms.PictureBox();
            this.btnFileLoad = new System.Windows.Forms.Button();
            this.btnMakeMaz = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMaz)).BeginInit();
            this.SuspendLayout();
            // 
            // lbtMovieList
            // 
            this.lbtMovieList.ForeColor = System.Drawing.Color.Black;
            this.lbtMovieList.FormattingEnabled = true;
            this.lbtMovieList.ItemHeight = 12;
            this.lbtMovieList.Location = new System.Drawing.Point(12, 12);
            this.lbtMovieList.Name = "lbtMovieList";
            this.lbtMovieList.Size = new System.Drawing.Size(371, 232);
            this.lbtMovieList.TabIndex = 0;
            this.lbtMovieList.SelectedIndexChanged += new System.EventHandler(this.lbtMovieList_SelectedIndexChanged);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 262);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(641, 13);
            this.progressBar1.TabIndex = 5;
            // 
            // lblPatFile
            // 
            this.lblPatFile.AutoSize = true;
            this.lblPatFile.Location = new System.Drawing.Point(12, 292);
            this.lblPatFile.Name = "lblPatFile";
            this.lblPatFile.Size = new System.Drawing.Size(11, 12);
            this.lblPatFile.TabIndex = 7;
            this.lblPatFile.Text = "-";
            // 
            // btnFolderOpen
            // 
            this.btnFolderOpen.Image = global::MimeTor.Properties.Resources.baseline_folder_open_black_36dp1;
            this.btnFolderOpen.Location = new System.Drawing.Point(323, 320);
            this.btnFolderOpen.Name = "btnFolderOpen";
            this.btnFolderOpen.Size = new System.Drawing.Size(132, 78);
            this.btnFolderOpen.TabIndex = 8;
            this.btnFolderOpen.UseVisualStyleBackColor = true;
            this.btnFolderOpen.Click += new System.EventHandler(this.btnFolderOpen_Click);
            // 
            // btnPatload
            // 
            this.btnPatload.Image = global::MimeTor.Properties.Resources.fat최동1;
            this.btnPatload.Location = new System.Drawing.Point(164, 320);
            this.btnPatload.Name = "btnPatload";
            this.btnPatload.Size = new System.Drawing.Size(132, 78);
            this.btnPatload.TabIndex = 6;
            this.btnPatload.UseVisualStyleBackColor = true;
            this.btnPatload.Click += new System.EventHandler(this.btnPatload_Click);
            // 
            // pBoxMaz
            // 
            this.pBoxMaz.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBoxMaz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBoxMaz.Location = new System.Drawing.Point(398, 12);
            this.pBoxMaz.Name = "pBoxMaz";
            this.pBoxMaz.Size = new System.Drawing.Size(255, 232);
            this.pBoxMaz.TabIndex = 4;
            this.pBoxMaz.TabStop = false;
            // 
            // btnFileLoad
            // 
            this.btnFileLoad.Image = global::MimeTor.Properties.Resources.fat동영상;
            this.btnFileLoad.Location = new System.Drawing.Point(17, 320);
            this.btnFileLoad.Name = "btnFileLoad";
            this.btnFileLoad.Size = new System.Drawing.Size(120, 78);
            this.btnFileLoad.TabIndex = 3;
            this.btnFileLoad.UseVisualStyleBackColor = true;
            this.btnFileLoad.Click += new System.EventHandler(this.btnFileLoad_Click);
            // 
            // btnMakeMaz
            // 
            this.btnMakeMaz.Image = global::MimeTor.Properties.Resources.al21;
            this.btnMakeMaz.Location = new System.Drawing.Point(478, 320);
            this.btnMakeMaz.Name = "btnMakeMaz";
            this.btnMakeMaz.Size = new System.Drawing.Size(175, 78);
            this.btnMakeMaz.TabIndex = 1;
            this.btnMakeMaz.UseVisualStyleBackColor = true;
            this.btnMakeMaz.Click += new System.EventHandler(this.btnMakeMaz_Click);
            // 
            // MazMake
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 409);
            this.Controls.Add(this.btnFolderOpen);
            this.Controls.Add(this.lblPatFile);
            this.Controls.Add(this.btnPatload);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.pBoxMaz);
            this.Controls.Add(this.btnFileLoad);
            this.Controls.Add(this.btnMakeMaz);
            this.Controls.Add(this.lbtMovieList);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MazMake";
            this.Text = "MazMake";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MazMake_FormClosed);
            this.Load += new System.EventHandler(this.MazMake_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMaz)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListBox lbtMovieList;
        private System.Windows.Forms.Button btnMakeMaz;
        private System.Windows.Forms.Button btnFileLoad;
        private System.Windows.Forms.PictureBox pBoxMaz;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnPatload;
        private System.Windows.Forms.Label lblPatFile;
        private System.Windows.Forms.Button btnFolderOpen;
    }
}
