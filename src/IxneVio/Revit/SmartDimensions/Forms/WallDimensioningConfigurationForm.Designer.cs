namespace IxneVio.Revit.SmartDimensions.Forms
{
	partial class WallDimensioningConfigurationForm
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
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dgData = new System.Windows.Forms.DataGridView();
			this.TableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonClose = new System.Windows.Forms.Button();
			this.buttonInsertDimension = new System.Windows.Forms.Button();
			this.buttonDefault = new System.Windows.Forms.Button();
			this.checkBoxJoinElementsInSameChain = new System.Windows.Forms.CheckBox();
			this.groupBoxConfiguration = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
			this.tbWallSelectingWidth = new System.Windows.Forms.TextBox();
			this.checkBoxUserSelectedPoint = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.buttonDelete = new System.Windows.Forms.Button();
			this.buttonSaveAs = new System.Windows.Forms.Button();
			this.buttonRename = new System.Windows.Forms.Button();
			this.buttonSave = new System.Windows.Forms.Button();
			this.dimensionPresetComboBox = new System.Windows.Forms.ComboBox();
			this.tbWallSelectingOffset = new System.Windows.Forms.TextBox();
			this.tbMeasuringHeight = new System.Windows.Forms.TextBox();
			this.labelWallSelectingWidth = new System.Windows.Forms.Label();
			this.labelWallSelectingDepth = new System.Windows.Forms.Label();
			this.labelMeasuringHeight = new System.Windows.Forms.Label();
			this.textBoxDimensionOffsetFromWall = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.groupBoxFilterBy = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
			this.checkBoxFilterByFunction = new System.Windows.Forms.CheckBox();
			this.checkBoxFilterByType = new System.Windows.Forms.CheckBox();
			this.checkBoxFilterByOrentation = new System.Windows.Forms.CheckBox();
			this.groupBoxMeasureOpenings = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
			this.checkBoxMeasureSides = new System.Windows.Forms.CheckBox();
			this.checkBoxMeasureCenter = new System.Windows.Forms.CheckBox();
			this.labelDimensionOffsetFromWall = new System.Windows.Forms.Label();
			this.checkBoxFilterSelectingWallsByType = new System.Windows.Forms.CheckBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgData)).BeginInit();
			this.TableLayoutPanel1.SuspendLayout();
			this.groupBoxConfiguration.SuspendLayout();
			this.tableLayoutPanel9.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.groupBoxFilterBy.SuspendLayout();
			this.tableLayoutPanel5.SuspendLayout();
			this.groupBoxMeasureOpenings.SuspendLayout();
			this.tableLayoutPanel7.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel6.SuspendLayout();
			this.SuspendLayout();
			// 
			// dgData
			// 
			this.dgData.AllowUserToAddRows = false;
			this.dgData.AllowUserToDeleteRows = false;
			this.dgData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgData.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgData.Location = new System.Drawing.Point(40, 587);
			this.dgData.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.dgData.Name = "dgData";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgData.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgData.RowHeadersWidth = 51;
			this.dgData.Size = new System.Drawing.Size(2001, 419);
			this.dgData.TabIndex = 4;
			this.dgData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgData_CellValueChanged);
			this.dgData.ColumnAdded += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgData_ColumnAdded);
			this.dgData.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgData_CurrentCellDirtyStateChanged);
			// 
			// TableLayoutPanel1
			// 
			this.TableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.TableLayoutPanel1.AutoSize = true;
			this.TableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.TableLayoutPanel1.ColumnCount = 5;
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TableLayoutPanel1.Controls.Add(this.buttonClose, 0, 0);
			this.TableLayoutPanel1.Controls.Add(this.buttonInsertDimension, 1, 0);
			this.TableLayoutPanel1.Controls.Add(this.buttonDefault, 2, 0);
			this.TableLayoutPanel1.Controls.Add(this.checkBoxJoinElementsInSameChain, 3, 0);
			this.TableLayoutPanel1.Location = new System.Drawing.Point(267, 1015);
			this.TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.TableLayoutPanel1.Name = "TableLayoutPanel1";
			this.TableLayoutPanel1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.TableLayoutPanel1.RowCount = 1;
			this.TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.TableLayoutPanel1.Size = new System.Drawing.Size(1774, 129);
			this.TableLayoutPanel1.TabIndex = 5;
			// 
			// buttonClose
			// 
			this.buttonClose.AutoSize = true;
			this.buttonClose.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(1574, 9);
			this.buttonClose.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonClose.MinimumSize = new System.Drawing.Size(190, 65);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(190, 65);
			this.buttonClose.TabIndex = 1;
			this.buttonClose.Text = "Close";
			this.buttonClose.UseVisualStyleBackColor = true;
			this.buttonClose.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonInsertDimension
			// 
			this.buttonInsertDimension.AutoSize = true;
			this.buttonInsertDimension.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonInsertDimension.Location = new System.Drawing.Point(1283, 9);
			this.buttonInsertDimension.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonInsertDimension.MinimumSize = new System.Drawing.Size(190, 65);
			this.buttonInsertDimension.Name = "buttonInsertDimension";
			this.buttonInsertDimension.Size = new System.Drawing.Size(271, 65);
			this.buttonInsertDimension.TabIndex = 1;
			this.buttonInsertDimension.Text = "Insert Dimension";
			this.buttonInsertDimension.UseVisualStyleBackColor = true;
			this.buttonInsertDimension.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonDefault
			// 
			this.buttonDefault.AutoSize = true;
			this.buttonDefault.Location = new System.Drawing.Point(712, 9);
			this.buttonDefault.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonDefault.Name = "buttonDefault";
			this.buttonDefault.Size = new System.Drawing.Size(551, 111);
			this.buttonDefault.TabIndex = 4;
			this.buttonDefault.Text = "Set as Default";
			this.buttonDefault.UseVisualStyleBackColor = true;
			this.buttonDefault.Visible = false;
			this.buttonDefault.Click += new System.EventHandler(this.buttonDefault_Click);
			// 
			// checkBoxJoinElementsInSameChain
			// 
			this.checkBoxJoinElementsInSameChain.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.checkBoxJoinElementsInSameChain.AutoSize = true;
			this.checkBoxJoinElementsInSameChain.Location = new System.Drawing.Point(10, 78);
			this.checkBoxJoinElementsInSameChain.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.checkBoxJoinElementsInSameChain.Name = "checkBoxJoinElementsInSameChain";
			this.checkBoxJoinElementsInSameChain.Size = new System.Drawing.Size(682, 42);
			this.checkBoxJoinElementsInSameChain.TabIndex = 9;
			this.checkBoxJoinElementsInSameChain.Text = "Join Dimensioned Elements in Same Chains";
			this.checkBoxJoinElementsInSameChain.UseVisualStyleBackColor = true;
			// 
			// groupBoxConfiguration
			// 
			this.groupBoxConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxConfiguration.AutoSize = true;
			this.groupBoxConfiguration.Controls.Add(this.tableLayoutPanel9);
			this.groupBoxConfiguration.Location = new System.Drawing.Point(38, 35);
			this.groupBoxConfiguration.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.groupBoxConfiguration.MinimumSize = new System.Drawing.Size(2022, 518);
			this.groupBoxConfiguration.Name = "groupBoxConfiguration";
			this.groupBoxConfiguration.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.groupBoxConfiguration.Size = new System.Drawing.Size(2059, 534);
			this.groupBoxConfiguration.TabIndex = 8;
			this.groupBoxConfiguration.TabStop = false;
			this.groupBoxConfiguration.Text = "Configuration";
			// 
			// tableLayoutPanel9
			// 
			this.tableLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel9.ColumnCount = 3;
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel9.Controls.Add(this.tbWallSelectingWidth, 1, 3);
			this.tableLayoutPanel9.Controls.Add(this.checkBoxUserSelectedPoint, 0, 5);
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel3, 2, 0);
			this.tableLayoutPanel9.Controls.Add(this.dimensionPresetComboBox, 0, 0);
			this.tableLayoutPanel9.Controls.Add(this.tbWallSelectingOffset, 1, 2);
			this.tableLayoutPanel9.Controls.Add(this.tbMeasuringHeight, 1, 1);
			this.tableLayoutPanel9.Controls.Add(this.labelWallSelectingWidth, 0, 3);
			this.tableLayoutPanel9.Controls.Add(this.labelWallSelectingDepth, 0, 2);
			this.tableLayoutPanel9.Controls.Add(this.labelMeasuringHeight, 0, 1);
			this.tableLayoutPanel9.Controls.Add(this.textBoxDimensionOffsetFromWall, 1, 4);
			this.tableLayoutPanel9.Controls.Add(this.tableLayoutPanel2, 2, 1);
			this.tableLayoutPanel9.Controls.Add(this.labelDimensionOffsetFromWall, 0, 4);
			this.tableLayoutPanel9.Location = new System.Drawing.Point(19, 37);
			this.tableLayoutPanel9.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.tableLayoutPanel9.Name = "tableLayoutPanel9";
			this.tableLayoutPanel9.RowCount = 6;
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel9.Size = new System.Drawing.Size(2020, 433);
			this.tableLayoutPanel9.TabIndex = 13;
			// 
			// tbWallSelectingWidth
			// 
			this.tbWallSelectingWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbWallSelectingWidth.Location = new System.Drawing.Point(616, 222);
			this.tbWallSelectingWidth.Margin = new System.Windows.Forms.Padding(10, 9, 10, 2);
			this.tbWallSelectingWidth.Name = "tbWallSelectingWidth";
			this.tbWallSelectingWidth.Size = new System.Drawing.Size(384, 44);
			this.tbWallSelectingWidth.TabIndex = 8;
			this.tbWallSelectingWidth.Validating += new System.ComponentModel.CancelEventHandler(this.tbWallSelectingWidth_Validating);
			// 
			// checkBoxUserSelectedPoint
			// 
			this.checkBoxUserSelectedPoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBoxUserSelectedPoint.AutoSize = true;
			this.checkBoxUserSelectedPoint.Location = new System.Drawing.Point(10, 375);
			this.checkBoxUserSelectedPoint.Margin = new System.Windows.Forms.Padding(10, 9, 10, 0);
			this.checkBoxUserSelectedPoint.Name = "checkBoxUserSelectedPoint";
			this.checkBoxUserSelectedPoint.Size = new System.Drawing.Size(328, 42);
			this.checkBoxUserSelectedPoint.TabIndex = 13;
			this.checkBoxUserSelectedPoint.Text = "User Selected Point";
			this.checkBoxUserSelectedPoint.UseVisualStyleBackColor = true;
			this.checkBoxUserSelectedPoint.CheckedChanged += new System.EventHandler(this.checkBoxUserSelectedPoint_CheckedChanged);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.ColumnCount = 6;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.buttonDelete, 5, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonSaveAs, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonRename, 4, 0);
			this.tableLayoutPanel3.Controls.Add(this.buttonSave, 3, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(1020, 9);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(888, 83);
			this.tableLayoutPanel3.TabIndex = 7;
			// 
			// buttonDelete
			// 
			this.buttonDelete.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonDelete.AutoSize = true;
			this.buttonDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonDelete.Location = new System.Drawing.Point(676, 9);
			this.buttonDelete.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonDelete.MinimumSize = new System.Drawing.Size(202, 65);
			this.buttonDelete.Name = "buttonDelete";
			this.buttonDelete.Size = new System.Drawing.Size(202, 65);
			this.buttonDelete.TabIndex = 1;
			this.buttonDelete.Text = "Delete";
			this.buttonDelete.UseVisualStyleBackColor = true;
			this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
			// 
			// buttonSaveAs
			// 
			this.buttonSaveAs.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonSaveAs.AutoSize = true;
			this.buttonSaveAs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonSaveAs.Location = new System.Drawing.Point(10, 9);
			this.buttonSaveAs.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonSaveAs.MinimumSize = new System.Drawing.Size(202, 65);
			this.buttonSaveAs.Name = "buttonSaveAs";
			this.buttonSaveAs.Size = new System.Drawing.Size(202, 65);
			this.buttonSaveAs.TabIndex = 2;
			this.buttonSaveAs.Text = "Save As";
			this.buttonSaveAs.UseVisualStyleBackColor = true;
			this.buttonSaveAs.Click += new System.EventHandler(this.buttonSaveAs_Click);
			// 
			// buttonRename
			// 
			this.buttonRename.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonRename.AutoSize = true;
			this.buttonRename.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonRename.Location = new System.Drawing.Point(454, 9);
			this.buttonRename.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonRename.MinimumSize = new System.Drawing.Size(202, 65);
			this.buttonRename.Name = "buttonRename";
			this.buttonRename.Size = new System.Drawing.Size(202, 65);
			this.buttonRename.TabIndex = 3;
			this.buttonRename.Text = "Rename";
			this.buttonRename.UseVisualStyleBackColor = true;
			this.buttonRename.Click += new System.EventHandler(this.buttonRename_Click);
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.buttonSave.AutoSize = true;
			this.buttonSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonSave.Location = new System.Drawing.Point(232, 9);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.buttonSave.MinimumSize = new System.Drawing.Size(202, 65);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(202, 65);
			this.buttonSave.TabIndex = 3;
			this.buttonSave.Text = "Save";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// dimensionPresetComboBox
			// 
			this.dimensionPresetComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tableLayoutPanel9.SetColumnSpan(this.dimensionPresetComboBox, 2);
			this.dimensionPresetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dimensionPresetComboBox.FormattingEnabled = true;
			this.dimensionPresetComboBox.Location = new System.Drawing.Point(10, 28);
			this.dimensionPresetComboBox.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.dimensionPresetComboBox.Name = "dimensionPresetComboBox";
			this.dimensionPresetComboBox.Size = new System.Drawing.Size(990, 45);
			this.dimensionPresetComboBox.TabIndex = 6;
			this.dimensionPresetComboBox.SelectedIndexChanged += new System.EventHandler(this.dimensionPresetComboBox_SelectedIndexChanged);
			// 
			// tbWallSelectingOffset
			// 
			this.tbWallSelectingOffset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbWallSelectingOffset.Location = new System.Drawing.Point(616, 166);
			this.tbWallSelectingOffset.Margin = new System.Windows.Forms.Padding(10, 9, 10, 2);
			this.tbWallSelectingOffset.Name = "tbWallSelectingOffset";
			this.tbWallSelectingOffset.Size = new System.Drawing.Size(384, 44);
			this.tbWallSelectingOffset.TabIndex = 8;
			this.tbWallSelectingOffset.Validating += new System.ComponentModel.CancelEventHandler(this.tbWallSelectingOffset_Validating);
			// 
			// tbMeasuringHeight
			// 
			this.tbMeasuringHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tbMeasuringHeight.Location = new System.Drawing.Point(616, 110);
			this.tbMeasuringHeight.Margin = new System.Windows.Forms.Padding(10, 9, 10, 2);
			this.tbMeasuringHeight.Name = "tbMeasuringHeight";
			this.tbMeasuringHeight.Size = new System.Drawing.Size(384, 44);
			this.tbMeasuringHeight.TabIndex = 8;
			this.tbMeasuringHeight.Validating += new System.ComponentModel.CancelEventHandler(this.tbMeasuringHeight_Validating);
			// 
			// labelWallSelectingWidth
			// 
			this.labelWallSelectingWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelWallSelectingWidth.AutoSize = true;
			this.labelWallSelectingWidth.Location = new System.Drawing.Point(10, 222);
			this.labelWallSelectingWidth.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.labelWallSelectingWidth.Name = "labelWallSelectingWidth";
			this.labelWallSelectingWidth.Size = new System.Drawing.Size(520, 38);
			this.labelWallSelectingWidth.TabIndex = 9;
			this.labelWallSelectingWidth.Text = "Perpendicular Wall Selecting Area:";
			this.labelWallSelectingWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelWallSelectingDepth
			// 
			this.labelWallSelectingDepth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelWallSelectingDepth.AutoSize = true;
			this.labelWallSelectingDepth.Location = new System.Drawing.Point(10, 166);
			this.labelWallSelectingDepth.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.labelWallSelectingDepth.Name = "labelWallSelectingDepth";
			this.labelWallSelectingDepth.Size = new System.Drawing.Size(427, 38);
			this.labelWallSelectingDepth.TabIndex = 9;
			this.labelWallSelectingDepth.Text = "Parallel Wall Selecting Area:";
			this.labelWallSelectingDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMeasuringHeight
			// 
			this.labelMeasuringHeight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelMeasuringHeight.AutoSize = true;
			this.labelMeasuringHeight.Location = new System.Drawing.Point(10, 110);
			this.labelMeasuringHeight.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.labelMeasuringHeight.Name = "labelMeasuringHeight";
			this.labelMeasuringHeight.Size = new System.Drawing.Size(281, 38);
			this.labelMeasuringHeight.TabIndex = 9;
			this.labelMeasuringHeight.Text = "Measuring Height:";
			this.labelMeasuringHeight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxDimensionOffsetFromWall
			// 
			this.textBoxDimensionOffsetFromWall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.textBoxDimensionOffsetFromWall.Location = new System.Drawing.Point(616, 287);
			this.textBoxDimensionOffsetFromWall.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.textBoxDimensionOffsetFromWall.Name = "textBoxDimensionOffsetFromWall";
			this.textBoxDimensionOffsetFromWall.Size = new System.Drawing.Size(325, 44);
			this.textBoxDimensionOffsetFromWall.TabIndex = 14;
			this.textBoxDimensionOffsetFromWall.Validating += new System.ComponentModel.CancelEventHandler(this.textBoxDimensionOffsetFromWall_Validating);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 2;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.Controls.Add(this.groupBoxFilterBy, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.groupBoxMeasureOpenings, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(1020, 110);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(10, 9, 10, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel9.SetRowSpan(this.tableLayoutPanel2, 4);
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 261F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(888, 240);
			this.tableLayoutPanel2.TabIndex = 15;
			// 
			// groupBoxFilterBy
			// 
			this.groupBoxFilterBy.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.groupBoxFilterBy.Controls.Add(this.tableLayoutPanel5);
			this.groupBoxFilterBy.Location = new System.Drawing.Point(10, 8);
			this.groupBoxFilterBy.Margin = new System.Windows.Forms.Padding(10, 0, 10, 14);
			this.groupBoxFilterBy.Name = "groupBoxFilterBy";
			this.groupBoxFilterBy.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.groupBoxFilterBy.Size = new System.Drawing.Size(428, 231);
			this.groupBoxFilterBy.TabIndex = 13;
			this.groupBoxFilterBy.TabStop = false;
			this.groupBoxFilterBy.Text = "Filter by";
			// 
			// tableLayoutPanel5
			// 
			this.tableLayoutPanel5.AutoSize = true;
			this.tableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel5.ColumnCount = 1;
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
			this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
			this.tableLayoutPanel5.Controls.Add(this.checkBoxFilterByFunction, 0, 1);
			this.tableLayoutPanel5.Controls.Add(this.checkBoxFilterByType, 0, 2);
			this.tableLayoutPanel5.Controls.Add(this.checkBoxFilterByOrentation, 0, 0);
			this.tableLayoutPanel5.Location = new System.Drawing.Point(19, 53);
			this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 3;
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(198, 158);
			this.tableLayoutPanel5.TabIndex = 11;
			// 
			// checkBoxFilterByFunction
			// 
			this.checkBoxFilterByFunction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxFilterByFunction.AutoSize = true;
			this.checkBoxFilterByFunction.Location = new System.Drawing.Point(0, 58);
			this.checkBoxFilterByFunction.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxFilterByFunction.Name = "checkBoxFilterByFunction";
			this.checkBoxFilterByFunction.Size = new System.Drawing.Size(164, 42);
			this.checkBoxFilterByFunction.TabIndex = 11;
			this.checkBoxFilterByFunction.Text = "Function";
			this.checkBoxFilterByFunction.UseVisualStyleBackColor = true;
			// 
			// checkBoxFilterByType
			// 
			this.checkBoxFilterByType.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.checkBoxFilterByType.AutoSize = true;
			this.checkBoxFilterByType.Location = new System.Drawing.Point(0, 108);
			this.checkBoxFilterByType.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxFilterByType.Name = "checkBoxFilterByType";
			this.checkBoxFilterByType.Size = new System.Drawing.Size(112, 42);
			this.checkBoxFilterByType.TabIndex = 12;
			this.checkBoxFilterByType.Text = "Type";
			this.checkBoxFilterByType.UseVisualStyleBackColor = true;
			// 
			// checkBoxFilterByOrentation
			// 
			this.checkBoxFilterByOrentation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxFilterByOrentation.AutoSize = true;
			this.checkBoxFilterByOrentation.Location = new System.Drawing.Point(0, 0);
			this.checkBoxFilterByOrentation.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxFilterByOrentation.Name = "checkBoxFilterByOrentation";
			this.checkBoxFilterByOrentation.Size = new System.Drawing.Size(198, 42);
			this.checkBoxFilterByOrentation.TabIndex = 10;
			this.checkBoxFilterByOrentation.Text = "Orientation";
			this.checkBoxFilterByOrentation.UseVisualStyleBackColor = true;
			// 
			// groupBoxMeasureOpenings
			// 
			this.groupBoxMeasureOpenings.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.groupBoxMeasureOpenings.Controls.Add(this.tableLayoutPanel7);
			this.groupBoxMeasureOpenings.Location = new System.Drawing.Point(458, 8);
			this.groupBoxMeasureOpenings.Margin = new System.Windows.Forms.Padding(10, 0, 10, 14);
			this.groupBoxMeasureOpenings.Name = "groupBoxMeasureOpenings";
			this.groupBoxMeasureOpenings.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.groupBoxMeasureOpenings.Size = new System.Drawing.Size(428, 231);
			this.groupBoxMeasureOpenings.TabIndex = 12;
			this.groupBoxMeasureOpenings.TabStop = false;
			this.groupBoxMeasureOpenings.Text = "Measure Openings";
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.AutoSize = true;
			this.tableLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel7.ColumnCount = 1;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
			this.tableLayoutPanel7.Controls.Add(this.checkBoxMeasureSides, 0, 1);
			this.tableLayoutPanel7.Controls.Add(this.checkBoxMeasureCenter, 0, 0);
			this.tableLayoutPanel7.Location = new System.Drawing.Point(19, 53);
			this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 3;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 58F));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(137, 158);
			this.tableLayoutPanel7.TabIndex = 11;
			// 
			// checkBoxMeasureSides
			// 
			this.checkBoxMeasureSides.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxMeasureSides.AutoSize = true;
			this.checkBoxMeasureSides.Location = new System.Drawing.Point(0, 58);
			this.checkBoxMeasureSides.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxMeasureSides.Name = "checkBoxMeasureSides";
			this.checkBoxMeasureSides.Size = new System.Drawing.Size(121, 42);
			this.checkBoxMeasureSides.TabIndex = 11;
			this.checkBoxMeasureSides.Text = "Sides";
			this.checkBoxMeasureSides.UseVisualStyleBackColor = true;
			// 
			// checkBoxMeasureCenter
			// 
			this.checkBoxMeasureCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.checkBoxMeasureCenter.AutoSize = true;
			this.checkBoxMeasureCenter.Location = new System.Drawing.Point(0, 0);
			this.checkBoxMeasureCenter.Margin = new System.Windows.Forms.Padding(0);
			this.checkBoxMeasureCenter.Name = "checkBoxMeasureCenter";
			this.checkBoxMeasureCenter.Size = new System.Drawing.Size(137, 42);
			this.checkBoxMeasureCenter.TabIndex = 10;
			this.checkBoxMeasureCenter.Text = "Center";
			this.checkBoxMeasureCenter.UseVisualStyleBackColor = true;
			// 
			// labelDimensionOffsetFromWall
			// 
			this.labelDimensionOffsetFromWall.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDimensionOffsetFromWall.AutoSize = true;
			this.labelDimensionOffsetFromWall.Location = new System.Drawing.Point(10, 290);
			this.labelDimensionOffsetFromWall.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.labelDimensionOffsetFromWall.Name = "labelDimensionOffsetFromWall";
			this.labelDimensionOffsetFromWall.Size = new System.Drawing.Size(356, 38);
			this.labelDimensionOffsetFromWall.TabIndex = 13;
			this.labelDimensionOffsetFromWall.Text = "Offset from Wall Finish:";
			// 
			// checkBoxFilterSelectingWallsByType
			// 
			this.checkBoxFilterSelectingWallsByType.Location = new System.Drawing.Point(0, 0);
			this.checkBoxFilterSelectingWallsByType.Name = "checkBoxFilterSelectingWallsByType";
			this.checkBoxFilterSelectingWallsByType.Size = new System.Drawing.Size(104, 24);
			this.checkBoxFilterSelectingWallsByType.TabIndex = 0;
			// 
			// tableLayoutPanel4
			// 
			this.tableLayoutPanel4.AutoSize = true;
			this.tableLayoutPanel4.ColumnCount = 2;
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel4.Controls.Add(this.textBox1, 1, 0);
			this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			this.tableLayoutPanel4.RowCount = 1;
			this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel4.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel4.TabIndex = 0;
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(3, 3);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(129, 44);
			this.textBox1.TabIndex = 8;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.Location = new System.Drawing.Point(0, 3);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(96, 19);
			this.label1.TabIndex = 9;
			this.label1.Text = "Measuring Height:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.AutoSize = true;
			this.tableLayoutPanel6.ColumnCount = 2;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel6.Controls.Add(this.textBox2, 1, 0);
			this.tableLayoutPanel6.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 1;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel6.TabIndex = 0;
			// 
			// textBox2
			// 
			this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox2.Location = new System.Drawing.Point(84, 3);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(113, 44);
			this.textBox2.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label2.Location = new System.Drawing.Point(0, 3);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(112, 19);
			this.label2.TabIndex = 9;
			this.label2.Text = "Wall Selecting Depth:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// WallDimensioningConfigurationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(19F, 37F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(2077, 1152);
			this.Controls.Add(this.groupBoxConfiguration);
			this.Controls.Add(this.TableLayoutPanel1);
			this.Controls.Add(this.dgData);
			this.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
			this.MinimumSize = new System.Drawing.Size(1735, 47);
			this.Name = "WallDimensioningConfigurationForm";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Wall Dimensioning Configuration";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WallDimensioningConfiguration_FormClosing);
			this.Load += new System.EventHandler(this.WallDimensioningConfiguration_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.OpenHelp);
			((System.ComponentModel.ISupportInitialize)(this.dgData)).EndInit();
			this.TableLayoutPanel1.ResumeLayout(false);
			this.TableLayoutPanel1.PerformLayout();
			this.groupBoxConfiguration.ResumeLayout(false);
			this.tableLayoutPanel9.ResumeLayout(false);
			this.tableLayoutPanel9.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.groupBoxFilterBy.ResumeLayout(false);
			this.groupBoxFilterBy.PerformLayout();
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			this.groupBoxMeasureOpenings.ResumeLayout(false);
			this.groupBoxMeasureOpenings.PerformLayout();
			this.tableLayoutPanel7.ResumeLayout(false);
			this.tableLayoutPanel7.PerformLayout();
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel6.ResumeLayout(false);
			this.tableLayoutPanel6.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		public System.Windows.Forms.DataGridView dgData;
		internal System.Windows.Forms.TableLayoutPanel TableLayoutPanel1;
		internal System.Windows.Forms.Button buttonClose;
		internal System.Windows.Forms.Button buttonInsertDimension;
		private System.Windows.Forms.GroupBox groupBoxConfiguration;
		internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Button buttonDelete;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonSaveAs;
		private System.Windows.Forms.Button buttonRename;
		private System.Windows.Forms.ComboBox dimensionPresetComboBox;
		private System.Windows.Forms.TextBox tbMeasuringHeight;
		private System.Windows.Forms.Label labelMeasuringHeight;
		private System.Windows.Forms.CheckBox checkBoxJoinElementsInSameChain;
		private System.Windows.Forms.TextBox tbWallSelectingOffset;
		private System.Windows.Forms.Label labelWallSelectingDepth;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button buttonDefault;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbWallSelectingWidth;
		private System.Windows.Forms.Label labelWallSelectingWidth;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
		private System.Windows.Forms.Label labelDimensionOffsetFromWall;
		private System.Windows.Forms.TextBox textBoxDimensionOffsetFromWall;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.GroupBox groupBoxMeasureOpenings;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
		private System.Windows.Forms.CheckBox checkBoxMeasureCenter;
		private System.Windows.Forms.CheckBox checkBoxMeasureSides;
		private System.Windows.Forms.CheckBox checkBoxFilterSelectingWallsByType;
		private System.Windows.Forms.CheckBox checkBoxUserSelectedPoint;
		private System.Windows.Forms.GroupBox groupBoxFilterBy;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
		private System.Windows.Forms.CheckBox checkBoxFilterByFunction;
		private System.Windows.Forms.CheckBox checkBoxFilterByType;
		private System.Windows.Forms.CheckBox checkBoxFilterByOrentation;
	}
}
