namespace WindowsFormsApp8
{
    partial class loadBase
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
            this.components = new System.ComponentModel.Container();
            this.dgv = new Zuby.ADGV.AdvancedDataGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.менюToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.обновитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.найтиДубликатыToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.добавитьЗаписиToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.выводВExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.объединитьСУчасткамиToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.очиститьФильтрToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.обновитьToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            this.dgv.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.FilterAndSortEnabled = true;
            this.dgv.FilterStringChangedInvokeBeforeDatasourceUpdate = true;
            this.dgv.Location = new System.Drawing.Point(12, 27);
            this.dgv.Name = "dgv";
            this.dgv.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(1075, 448);
            this.dgv.SortStringChangedInvokeBeforeDatasourceUpdate = true;
            this.dgv.TabIndex = 0;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.DoubleClick += new System.EventHandler(this.dgv_DoubleClick);
            this.dgv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgv_MouseDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.менюToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1099, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // менюToolStripMenuItem
            // 
            this.менюToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.обновитьToolStripMenuItem,
            this.найтиДубликатыToolStripMenuItem,
            this.добавитьЗаписиToolStripMenuItem1,
            this.выводВExcelToolStripMenuItem,
            this.объединитьСУчасткамиToolStripMenuItem});
            this.менюToolStripMenuItem.Name = "менюToolStripMenuItem";
            this.менюToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
            this.менюToolStripMenuItem.Text = "Меню";
            // 
            // обновитьToolStripMenuItem
            // 
            this.обновитьToolStripMenuItem.Name = "обновитьToolStripMenuItem";
            this.обновитьToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.обновитьToolStripMenuItem.Text = "Обновить";
            this.обновитьToolStripMenuItem.Click += new System.EventHandler(this.обновитьToolStripMenuItem_Click);
            // 
            // найтиДубликатыToolStripMenuItem
            // 
            this.найтиДубликатыToolStripMenuItem.Name = "найтиДубликатыToolStripMenuItem";
            this.найтиДубликатыToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.найтиДубликатыToolStripMenuItem.Text = "Найти дубликаты";
            this.найтиДубликатыToolStripMenuItem.Click += new System.EventHandler(this.найтиДубликатыToolStripMenuItem_Click);
            // 
            // добавитьЗаписиToolStripMenuItem1
            // 
            this.добавитьЗаписиToolStripMenuItem1.Name = "добавитьЗаписиToolStripMenuItem1";
            this.добавитьЗаписиToolStripMenuItem1.Size = new System.Drawing.Size(211, 22);
            this.добавитьЗаписиToolStripMenuItem1.Text = "Добавить записи";
            this.добавитьЗаписиToolStripMenuItem1.Click += new System.EventHandler(this.добавитьЗаписиToolStripMenuItem1_Click);
            // 
            // выводВExcelToolStripMenuItem
            // 
            this.выводВExcelToolStripMenuItem.Name = "выводВExcelToolStripMenuItem";
            this.выводВExcelToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.выводВExcelToolStripMenuItem.Text = "Вывод в Excel";
            this.выводВExcelToolStripMenuItem.Click += new System.EventHandler(this.выводВExcelToolStripMenuItem_Click);
            // 
            // объединитьСУчасткамиToolStripMenuItem
            // 
            this.объединитьСУчасткамиToolStripMenuItem.Name = "объединитьСУчасткамиToolStripMenuItem";
            this.объединитьСУчасткамиToolStripMenuItem.Size = new System.Drawing.Size(211, 22);
            this.объединитьСУчасткамиToolStripMenuItem.Text = "Объединить с участками";
            this.объединитьСУчасткамиToolStripMenuItem.Click += new System.EventHandler(this.объединитьСУчасткамиToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.удалитьToolStripMenuItem,
            this.очиститьФильтрToolStripMenuItem,
            this.обновитьToolStripMenuItem1});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(181, 92);
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.удалитьToolStripMenuItem_Click);
            // 
            // очиститьФильтрToolStripMenuItem
            // 
            this.очиститьФильтрToolStripMenuItem.Name = "очиститьФильтрToolStripMenuItem";
            this.очиститьФильтрToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.очиститьФильтрToolStripMenuItem.Text = "Сбросить фильтр";
            this.очиститьФильтрToolStripMenuItem.Click += new System.EventHandler(this.очиститьФильтрToolStripMenuItem_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(264, 481);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(823, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 481);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 3;
            // 
            // обновитьToolStripMenuItem1
            // 
            this.обновитьToolStripMenuItem1.Name = "обновитьToolStripMenuItem1";
            this.обновитьToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.обновитьToolStripMenuItem1.Text = "Обновить";
            this.обновитьToolStripMenuItem1.Click += new System.EventHandler(this.обновитьToolStripMenuItem1_Click);
            // 
            // loadBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1099, 516);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "loadBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "loadBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.loadBase_FormClosing);
            this.Load += new System.EventHandler(this.loadBase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem менюToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обновитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem найтиДубликатыToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem добавитьЗаписиToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem выводВExcelToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ToolStripMenuItem объединитьСУчасткамиToolStripMenuItem;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label label1;
        public Zuby.ADGV.AdvancedDataGridView dgv;
        private System.Windows.Forms.ToolStripMenuItem очиститьФильтрToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem обновитьToolStripMenuItem1;
    }
}
