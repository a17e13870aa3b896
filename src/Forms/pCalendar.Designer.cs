namespace Omega.Launcher.Forms
{
    partial class pCalendar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(pCalendar));
            this.pic_Adv = new System.Windows.Forms.PictureBox();
            this.pic_Rtn = new System.Windows.Forms.PictureBox();
            this.pic_Close = new System.Windows.Forms.PictureBox();
            this.tableDate = new System.Windows.Forms.TableLayoutPanel();
            this.lblMonthYear = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Adv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Rtn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_Adv
            // 
            this.pic_Adv.Location = new System.Drawing.Point(451, 30);
            this.pic_Adv.Name = "pic_Adv";
            this.pic_Adv.Size = new System.Drawing.Size(21, 19);
            this.pic_Adv.TabIndex = 0;
            this.pic_Adv.TabStop = false;
            this.pic_Adv.Click += new System.EventHandler(this.pic_Adv_Click);
            // 
            // pic_Rtn
            // 
            this.pic_Rtn.Location = new System.Drawing.Point(310, 30);
            this.pic_Rtn.Name = "pic_Rtn";
            this.pic_Rtn.Size = new System.Drawing.Size(21, 19);
            this.pic_Rtn.TabIndex = 1;
            this.pic_Rtn.TabStop = false;
            this.pic_Rtn.Click += new System.EventHandler(this.pic_Rtn_Click);
            // 
            // pic_Close
            // 
            this.pic_Close.Location = new System.Drawing.Point(723, 530);
            this.pic_Close.Name = "pic_Close";
            this.pic_Close.Size = new System.Drawing.Size(40, 19);
            this.pic_Close.TabIndex = 2;
            this.pic_Close.TabStop = false;
            this.pic_Close.Click += new System.EventHandler(this.pic_Close_Click);
            // 
            // tableDate
            // 
            this.tableDate.BackColor = System.Drawing.Color.Transparent;
            this.tableDate.ColumnCount = 7;
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 14.28572F));
            this.tableDate.Location = new System.Drawing.Point(16, 78);
            this.tableDate.Name = "tableDate";
            this.tableDate.RowCount = 6;
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.28571F));
            this.tableDate.Size = new System.Drawing.Size(749, 405);
            this.tableDate.TabIndex = 3;
            // 
            // lblMonthYear
            // 
            this.lblMonthYear.AutoSize = true;
            this.lblMonthYear.Location = new System.Drawing.Point(592, 30);
            this.lblMonthYear.Name = "lblMonthYear";
            this.lblMonthYear.Size = new System.Drawing.Size(35, 13);
            this.lblMonthYear.TabIndex = 4;
            this.lblMonthYear.Text = "label1";
            // 
            // pCalendar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Omega.Launcher.Properties.Resources.Captura_de_tela_2025_07_24_212055;
            this.ClientSize = new System.Drawing.Size(779, 566);
            this.Controls.Add(this.lblMonthYear);
            this.Controls.Add(this.tableDate);
            this.Controls.Add(this.pic_Close);
            this.Controls.Add(this.pic_Rtn);
            this.Controls.Add(this.pic_Adv);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "pCalendar";
            this.Text = "pCalendar";
            this.Load += new System.EventHandler(this.pCalendar_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_Adv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Rtn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Close)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pic_Adv;
        private System.Windows.Forms.PictureBox pic_Rtn;
        private System.Windows.Forms.PictureBox pic_Close;
        private System.Windows.Forms.TableLayoutPanel tableDate;
        private System.Windows.Forms.Label lblMonthYear;
    }
}
