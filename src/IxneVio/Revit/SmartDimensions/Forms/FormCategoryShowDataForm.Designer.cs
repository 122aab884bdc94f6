namespace IxneVio.Revit.SmartDimensions.Forms
{
    partial class FormCategoryShowDataForm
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
            this.dgCategories = new System.Windows.Forms.DataGridView();
            this.columnDimension = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.columnCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnMode = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.checkBoxGrids = new System.Windows.Forms.CheckBox();
            this.checkBoxKilnoti = new System.Windows.Forms.CheckBox();
            this.checkBoxOneDimensionLine = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgCategories)).BeginInit();
            this.SuspendLayout();
            // 
            // dgCategories
            // 
            this.dgCategories.AllowUserToAddRows = false;
            this.dgCategories.AllowUserToDeleteRows = false;
            this.dgCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgCategories.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.columnDimension,
            this.columnCategory,
            this.columnMode});
            this.dgCategories.Location = new System.Drawing.Point(12, 12);
            this.dgCategories.Name = "dgCategories";
            this.dgCategories.RowHeadersVisible = false;
            this.dgCategories.Size = new System.Drawing.Size(410, 260);
            this.dgCategories.TabIndex = 0;
            // 
            // columnDimension
            // 
            this.columnDimension.HeaderText = "Dimension";
            this.columnDimension.Name = "columnDimension";
            this.columnDimension.Width = 70;
            // 
            // columnCategory
            // 
            this.columnCategory.HeaderText = "Category";
            this.columnCategory.Name = "columnCategory";
            this.columnCategory.ReadOnly = true;
            this.columnCategory.Width = 170;
            // 
            // columnMode
            // 
            this.columnMode.HeaderText = "Mode";
            this.columnMode.Name = "columnMode";
            this.columnMode.Width = 150;
            // 
            // checkBoxGrids
            // 
            this.checkBoxGrids.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxGrids.AutoSize = true;
            this.checkBoxGrids.Location = new System.Drawing.Point(12, 282);
            this.checkBoxGrids.Name = "checkBoxGrids";
            this.checkBoxGrids.TabIndex = 1;
            this.checkBoxGrids.Text = "Grids";
            // 
            // checkBoxKilnoti
            // 
            this.checkBoxKilnoti.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxKilnoti.AutoSize = true;
            this.checkBoxKilnoti.Location = new System.Drawing.Point(12, 305);
            this.checkBoxKilnoti.Name = "checkBoxKilnoti";
            this.checkBoxKilnoti.TabIndex = 2;
            this.checkBoxKilnoti.Text = "Measure at each element's height";
            // 
            // checkBoxOneDimensionLine
            // 
            this.checkBoxOneDimensionLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBoxOneDimensionLine.AutoSize = true;
            this.checkBoxOneDimensionLine.Location = new System.Drawing.Point(12, 328);
            this.checkBoxOneDimensionLine.Name = "checkBoxOneDimensionLine";
            this.checkBoxOneDimensionLine.TabIndex = 3;
            this.checkBoxOneDimensionLine.Text = "One dimension line";
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(266, 355);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(347, 355);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // FormCategoryShowDataForm
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(434, 390);
            this.Controls.Add(this.dgCategories);
            this.Controls.Add(this.checkBoxGrids);
            this.Controls.Add(this.checkBoxKilnoti);
            this.Controls.Add(this.checkBoxOneDimensionLine);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.Name = "FormCategoryShowDataForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Smart Dimensions";
            ((System.ComponentModel.ISupportInitialize)(this.dgCategories)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView dgCategories;
        private System.Windows.Forms.DataGridViewCheckBoxColumn columnDimension;
        private System.Windows.Forms.DataGridViewTextBoxColumn columnCategory;
        private System.Windows.Forms.DataGridViewComboBoxColumn columnMode;
        private System.Windows.Forms.CheckBox checkBoxGrids;
        private System.Windows.Forms.CheckBox checkBoxKilnoti;
        private System.Windows.Forms.CheckBox checkBoxOneDimensionLine;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
    }
}
