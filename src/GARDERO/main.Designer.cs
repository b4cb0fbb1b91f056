using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace GARDERO
{
    partial class main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public TabControl tabControl1;
        private TabPage tabPage_rw;
        public DataGridView beifrw;
        public Label label_countrw;
        private Button button_add;
        private Button button_edit;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage_rw = new System.Windows.Forms.TabPage();
            this.beifrw = new System.Windows.Forms.DataGridView();
            this.label_countrw = new System.Windows.Forms.Label();
            this.button_add = new System.Windows.Forms.Button();
            this.button_edit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage_rw.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.beifrw)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage_rw);
            this.tabControl1.Location = new System.Drawing.Point(2, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(780, 380);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage_rw
            // 
            this.tabPage_rw.Controls.Add(this.beifrw);
            this.tabPage_rw.Location = new System.Drawing.Point(4, 21);
            this.tabPage_rw.Name = "tabPage_rw";
            this.tabPage_rw.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_rw.Size = new System.Drawing.Size(772, 355);
            this.tabPage_rw.TabIndex = 0;
            this.tabPage_rw.Text = "备份任务[0]个";
            this.tabPage_rw.UseVisualStyleBackColor = true;
            // 
            // beifrw
            // 
            this.beifrw.AllowUserToAddRows = false;
            this.beifrw.Dock = System.Windows.Forms.DockStyle.Fill;
            this.beifrw.Location = new System.Drawing.Point(3, 3);
            this.beifrw.MultiSelect = false;
            this.beifrw.Name = "beifrw";
            this.beifrw.RowHeadersVisible = false;
            this.beifrw.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.beifrw.Size = new System.Drawing.Size(766, 349);
            this.beifrw.TabIndex = 0;
            // 
            // label_countrw
            // 
            this.label_countrw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label_countrw.AutoSize = true;
            this.label_countrw.Location = new System.Drawing.Point(6, 395);
            this.label_countrw.Name = "label_countrw";
            this.label_countrw.Size = new System.Drawing.Size(0, 12);
            this.label_countrw.TabIndex = 1;
            // 
            // button_add
            // 
            this.button_add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_add.Location = new System.Drawing.Point(574, 390);
            this.button_add.Name = "button_add";
            this.button_add.Size = new System.Drawing.Size(100, 23);
            this.button_add.TabIndex = 2;
            this.button_add.Text = "增加备份任务";
            this.button_add.UseVisualStyleBackColor = true;
            this.button_add.Click += new System.EventHandler(this.button_add_Click);
            // 
            // button_edit
            // 
            this.button_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_edit.Location = new System.Drawing.Point(680, 390);
            this.button_edit.Name = "button_edit";
            this.button_edit.Size = new System.Drawing.Size(100, 23);
            this.button_edit.TabIndex = 3;
            this.button_edit.Text = "编辑备份任务";
            this.button_edit.UseVisualStyleBackColor = true;
            this.button_edit.Click += new System.EventHandler(this.button_edit_Click);
            // 
            // main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 420);
            this.Controls.Add(this.button_edit);
            this.Controls.Add(this.button_add);
            this.Controls.Add(this.label_countrw);
            this.Controls.Add(this.tabControl1);
            this.Name = "main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "GARDERO";
            this.Load += new System.EventHandler(this.main_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage_rw.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.beifrw)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
