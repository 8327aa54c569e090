namespace ReviewMyCode.View
{
    partial class ReviewWindow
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageReviewList = new System.Windows.Forms.TabPage();
            this.dataGridViewReviewList = new System.Windows.Forms.DataGridView();
            this.toolStripReviewList = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonMainAction = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCritical = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonHigh = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonMedium = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonShowClosed = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxStatus = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxReviwer = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripReviewItemsLabelErrorText = new System.Windows.Forms.ToolStripLabel();
            this.tabPageReviewItem = new System.Windows.Forms.TabPage();
            this.toolStripReviewItem = new System.Windows.Forms.ToolStrip();
            this.toolStripReviewItemAddNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripReviewItemSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripReviewItemAddComment = new System.Windows.Forms.ToolStripButton();
            this.toolStripReviewItemCancel = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabelReviewItemErrorText = new System.Windows.Forms.ToolStripLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBoxCreatedBy = new System.Windows.Forms.TextBox();
            this.textBoxCreatedOn = new System.Windows.Forms.TextBox();
            this.textBoxProjectName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxSeverity = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxStatus = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxLineNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxMethodName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFileName = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.dataGridViewComments = new System.Windows.Forms.DataGridView();
            this.textBoxReviewComment = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tabControlMain.SuspendLayout();
            this.tabPageReviewList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReviewList)).BeginInit();
            this.toolStripReviewList.SuspendLayout();
            this.tabPageReviewItem.SuspendLayout();
            this.toolStripReviewItem.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComments)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageReviewList);
            this.tabControlMain.Controls.Add(this.tabPageReviewItem);
            this.tabControlMain.Location = new System.Drawing.Point(0, 0);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(1305, 242);
            this.tabControlMain.TabIndex = 0;
            this.tabControlMain.SelectedIndexChanged += new System.EventHandler(this.TabControlMain_SelectedIndexChanged);
            // 
            // tabPageReviewList
            // 
            this.tabPageReviewList.Controls.Add(this.dataGridViewReviewList);
            this.tabPageReviewList.Controls.Add(this.toolStripReviewList);
            this.tabPageReviewList.Location = new System.Drawing.Point(4, 22);
            this.tabPageReviewList.Name = "tabPageReviewList";
            this.tabPageReviewList.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReviewList.Size = new System.Drawing.Size(1297, 216);
            this.tabPageReviewList.TabIndex = 0;
            this.tabPageReviewList.Text = "Review List";
            this.tabPageReviewList.UseVisualStyleBackColor = true;
            // 
            // dataGridViewReviewList
            // 
            this.dataGridViewReviewList.AllowUserToAddRows = false;
            this.dataGridViewReviewList.AllowUserToOrderColumns = true;
            this.dataGridViewReviewList.AllowUserToResizeRows = false;
#pragma warning disable 1591
            this.dataGridViewReviewList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
#pragma warning restore 1591
            this.dataGridViewReviewList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewReviewList.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewReviewList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewReviewList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewReviewList.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewReviewList.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewReviewList.Location = new System.Drawing.Point(0, 31);
            this.dataGridViewReviewList.MultiSelect = false;
            this.dataGridViewReviewList.Name = "dataGridViewReviewList";
            this.dataGridViewReviewList.ReadOnly = true;
            this.dataGridViewReviewList.RowHeadersVisible = false;
            this.dataGridViewReviewList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewReviewList.Size = new System.Drawing.Size(1294, 185);
            this.dataGridViewReviewList.TabIndex = 1;
            // 
            // toolStripReviewList
            // 
            this.toolStripReviewList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonMainAction,
            this.toolStripSeparator3,
            this.toolStripButtonCritical,
            this.toolStripButtonHigh,
            this.toolStripButtonMedium,
            this.toolStripButtonLow,
            this.toolStripSeparator2,
            this.toolStripButtonShowClosed,
            this.toolStripSeparator4,
            this.toolStripLabel1,
            this.toolStripComboBoxStatus,
            this.toolStripLabel2,
            this.toolStripComboBoxReviwer,
            this.toolStripSeparator6,
            this.toolStripReviewItemsLabelErrorText});
            this.toolStripReviewList.Location = new System.Drawing.Point(3, 3);
            this.toolStripReviewList.Name = "toolStripReviewList";
            this.toolStripReviewList.Size = new System.Drawing.Size(1291, 25);
            this.toolStripReviewList.TabIndex = 0;
            this.toolStripReviewList.Text = "Review List Tools";
            // 
            // toolStripButtonMainAction
            // 
            this.toolStripButtonMainAction.Image = global::ReviewMyCode.View.CommandBar.Save;
            this.toolStripButtonMainAction.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMainAction.Name = "toolStripButtonMainAction";
            this.toolStripButtonMainAction.Size = new System.Drawing.Size(107, 22);
            this.toolStripButtonMainAction.Text = "Send to Review";
            this.toolStripButtonMainAction.ToolTipText = "Initiates a review process for this Visual Studio solution.";
            this.toolStripButtonMainAction.Click += new System.EventHandler(this.ToolStripButtonMainAction_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonCritical
            // 
            this.toolStripButtonCritical.Image = global::ReviewMyCode.View.CommandBar.CriticalError;
            this.toolStripButtonCritical.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCritical.Name = "toolStripButtonCritical";
            this.toolStripButtonCritical.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonCritical.Text = "0 Critical";
            this.toolStripButtonCritical.ToolTipText = "Filter the list by critical severity review items.";
            this.toolStripButtonCritical.Click += new System.EventHandler(this.ToolStripButtonCritical_Click);
            // 
            // toolStripButtonHigh
            // 
            this.toolStripButtonHigh.Image = global::ReviewMyCode.View.CommandBar.HighError;
            this.toolStripButtonHigh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonHigh.Name = "toolStripButtonHigh";
            this.toolStripButtonHigh.Size = new System.Drawing.Size(62, 22);
            this.toolStripButtonHigh.Text = "0 High";
            this.toolStripButtonHigh.ToolTipText = "Click to filter the list by high severity review items.";
            this.toolStripButtonHigh.Click += new System.EventHandler(this.ToolStripButtonHigh_Click);
            // 
            // toolStripButtonMedium
            // 
            this.toolStripButtonMedium.Image = global::ReviewMyCode.View.CommandBar.WarningError;
            this.toolStripButtonMedium.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonMedium.Name = "toolStripButtonMedium";
            this.toolStripButtonMedium.Size = new System.Drawing.Size(81, 22);
            this.toolStripButtonMedium.Text = "0 Medium";
            this.toolStripButtonMedium.ToolTipText = "Filter the list by medium severity review items.";
            this.toolStripButtonMedium.Click += new System.EventHandler(this.ToolStripButtonMedium_Click);
            // 
            // toolStripButtonLow
            // 
            this.toolStripButtonLow.Image = global::ReviewMyCode.View.CommandBar.LowError;
            this.toolStripButtonLow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLow.Name = "toolStripButtonLow";
            this.toolStripButtonLow.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonLow.Text = "0 Low";
            this.toolStripButtonLow.ToolTipText = "Filter the list by low severity review items.";
            this.toolStripButtonLow.Click += new System.EventHandler(this.ToolStripButtonLow_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonShowClosed
            // 
            this.toolStripButtonShowClosed.Image = global::ReviewMyCode.View.CommandBar.ShowClosed;
            this.toolStripButtonShowClosed.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonShowClosed.Name = "toolStripButtonShowClosed";
            this.toolStripButtonShowClosed.Size = new System.Drawing.Size(95, 22);
            this.toolStripButtonShowClosed.Text = "Show Closed";
            this.toolStripButtonShowClosed.ToolTipText = "Show closed review items.";
            this.toolStripButtonShowClosed.Click += new System.EventHandler(this.ToolStripButtonShowClosed_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel1.Text = "Status";
            // 
            // toolStripComboBoxStatus
            // 
            this.toolStripComboBoxStatus.Items.AddRange(new object[] {
            ""});
            this.toolStripComboBoxStatus.Name = "toolStripComboBoxStatus";
            this.toolStripComboBoxStatus.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBoxStatus.ToolTipText = "Filter the list by review item status.";
            this.toolStripComboBoxStatus.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxStatus_SelectedIndexChanged);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(48, 22);
            this.toolStripLabel2.Text = "Reviwer";
            // 
            // toolStripComboBoxReviwer
            // 
            this.toolStripComboBoxReviwer.Items.AddRange(new object[] {
            ""});
            this.toolStripComboBoxReviwer.Name = "toolStripComboBoxReviwer";
            this.toolStripComboBoxReviwer.Size = new System.Drawing.Size(121, 25);
            this.toolStripComboBoxReviwer.ToolTipText = "Filter the list by review item reviwer.";
            this.toolStripComboBoxReviwer.SelectedIndexChanged += new System.EventHandler(this.ToolStripComboBoxReviwer_SelectedIndexChanged);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripReviewItemsLabelErrorText
            // 
            this.toolStripReviewItemsLabelErrorText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripReviewItemsLabelErrorText.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripReviewItemsLabelErrorText.ForeColor = System.Drawing.Color.Red;
            this.toolStripReviewItemsLabelErrorText.Name = "toolStripReviewItemsLabelErrorText";
            this.toolStripReviewItemsLabelErrorText.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripReviewItemsLabelErrorText.Size = new System.Drawing.Size(0, 22);
            // 
            // tabPageReviewItem
            // 
            this.tabPageReviewItem.Controls.Add(this.toolStripReviewItem);
            this.tabPageReviewItem.Controls.Add(this.groupBox2);
            this.tabPageReviewItem.Controls.Add(this.groupBox1);
            this.tabPageReviewItem.Location = new System.Drawing.Point(4, 22);
            this.tabPageReviewItem.Name = "tabPageReviewItem";
            this.tabPageReviewItem.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReviewItem.Size = new System.Drawing.Size(1297, 216);
            this.tabPageReviewItem.TabIndex = 1;
            this.tabPageReviewItem.Text = "Review Item";
            this.tabPageReviewItem.UseVisualStyleBackColor = true;
            // 
            // toolStripReviewItem
            // 
            this.toolStripReviewItem.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripReviewItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripReviewItemAddNew,
            this.toolStripReviewItemSave,
            this.toolStripSeparator1,
            this.toolStripReviewItemAddComment,
            this.toolStripReviewItemCancel,
            this.toolStripSeparator5,
            this.toolStripLabelReviewItemErrorText});
            this.toolStripReviewItem.Location = new System.Drawing.Point(3, 3);
            this.toolStripReviewItem.Name = "toolStripReviewItem";
            this.toolStripReviewItem.Size = new System.Drawing.Size(1291, 25);
            this.toolStripReviewItem.TabIndex = 6;
            // 
            // toolStripReviewItemAddNew
            // 
            this.toolStripReviewItemAddNew.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripReviewItemAddNew.Image = global::ReviewMyCode.View.CommandBar.NewReviewComment;
            this.toolStripReviewItemAddNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReviewItemAddNew.Name = "toolStripReviewItemAddNew";
            this.toolStripReviewItemAddNew.Size = new System.Drawing.Size(51, 22);
            this.toolStripReviewItemAddNew.Text = "New";
            this.toolStripReviewItemAddNew.ToolTipText = "Add a new review item.";
            this.toolStripReviewItemAddNew.Click += new System.EventHandler(this.ToolStripReviewItemAddNew_Click);
            // 
            // toolStripReviewItemSave
            // 
            this.toolStripReviewItemSave.Enabled = false;
            this.toolStripReviewItemSave.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripReviewItemSave.Image = global::ReviewMyCode.View.CommandBar.Save;
            this.toolStripReviewItemSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReviewItemSave.Name = "toolStripReviewItemSave";
            this.toolStripReviewItemSave.Size = new System.Drawing.Size(51, 22);
            this.toolStripReviewItemSave.Text = "Save";
            this.toolStripReviewItemSave.ToolTipText = "Save this review item.";
            this.toolStripReviewItemSave.Click += new System.EventHandler(this.ToolStripReviewItemSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripReviewItemAddComment
            // 
            this.toolStripReviewItemAddComment.Enabled = false;
            this.toolStripReviewItemAddComment.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripReviewItemAddComment.Image = global::ReviewMyCode.View.CommandBar.AddComment;
            this.toolStripReviewItemAddComment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReviewItemAddComment.Name = "toolStripReviewItemAddComment";
            this.toolStripReviewItemAddComment.Size = new System.Drawing.Size(81, 22);
            this.toolStripReviewItemAddComment.Text = "Comment";
            this.toolStripReviewItemAddComment.ToolTipText = "Comment on this review item.";
            this.toolStripReviewItemAddComment.Click += new System.EventHandler(this.ToolStripReviewItemAddComment_Click);
            // 
            // toolStripReviewItemCancel
            // 
            this.toolStripReviewItemCancel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripReviewItemCancel.Image = global::ReviewMyCode.View.CommandBar.Cancel;
            this.toolStripReviewItemCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripReviewItemCancel.Name = "toolStripReviewItemCancel";
            this.toolStripReviewItemCancel.Size = new System.Drawing.Size(63, 22);
            this.toolStripReviewItemCancel.Text = "Cancel";
            this.toolStripReviewItemCancel.ToolTipText = "Cancel changes to this review item.";
            this.toolStripReviewItemCancel.Click += new System.EventHandler(this.ToolStripReviewItemCancel_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabelReviewItemErrorText
            // 
            this.toolStripLabelReviewItemErrorText.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelReviewItemErrorText.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabelReviewItemErrorText.Name = "toolStripLabelReviewItemErrorText";
            this.toolStripLabelReviewItemErrorText.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolStripLabelReviewItemErrorText.Size = new System.Drawing.Size(0, 22);
            // 
            // groupBox2
            // 
            this.groupBox2.AutoSize = true;
            this.groupBox2.Controls.Add(this.textBoxCreatedBy);
            this.groupBox2.Controls.Add(this.textBoxCreatedOn);
            this.groupBox2.Controls.Add(this.textBoxProjectName);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.comboBoxSeverity);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.comboBoxStatus);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.textBoxLineNumber);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.textBoxMethodName);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBoxFileName);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(6, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 179);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // textBoxCreatedBy
            // 
            this.textBoxCreatedBy.Enabled = false;
            this.textBoxCreatedBy.Location = new System.Drawing.Point(99, 140);
            this.textBoxCreatedBy.Name = "textBoxCreatedBy";
            this.textBoxCreatedBy.Size = new System.Drawing.Size(123, 20);
            this.textBoxCreatedBy.TabIndex = 3;
            // 
            // textBoxCreatedOn
            // 
            this.textBoxCreatedOn.Enabled = false;
            this.textBoxCreatedOn.Location = new System.Drawing.Point(293, 140);
            this.textBoxCreatedOn.Name = "textBoxCreatedOn";
            this.textBoxCreatedOn.Size = new System.Drawing.Size(125, 20);
            this.textBoxCreatedOn.TabIndex = 3;
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.Enabled = false;
            this.textBoxProjectName.Location = new System.Drawing.Point(99, 19);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(319, 20);
            this.textBoxProjectName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(74, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "ProjectName:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxSeverity
            // 
            this.comboBoxSeverity.FormattingEnabled = true;
            this.comboBoxSeverity.Items.AddRange(new object[] {
            "Low",
            "Medium",
            "High",
            "Critical"});
            this.comboBoxSeverity.Location = new System.Drawing.Point(293, 109);
            this.comboBoxSeverity.Name = "comboBoxSeverity";
            this.comboBoxSeverity.Size = new System.Drawing.Size(125, 21);
            this.comboBoxSeverity.TabIndex = 2;
            this.comboBoxSeverity.SelectedIndexChanged += new System.EventHandler(this.ComboBoxSeverity_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 18);
            this.label2.TabIndex = 0;
            this.label2.Text = "File Name:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.FormattingEnabled = true;
            this.comboBoxStatus.Items.AddRange(new object[] {
            "New",
            "Resolved",
            "Rejected",
            "Closed"});
            this.comboBoxStatus.Location = new System.Drawing.Point(99, 109);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(123, 21);
            this.comboBoxStatus.TabIndex = 2;
            this.comboBoxStatus.SelectedIndexChanged += new System.EventHandler(this.ComboBoxStatus_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "Method Name:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxLineNumber
            // 
            this.textBoxLineNumber.Enabled = false;
            this.textBoxLineNumber.Location = new System.Drawing.Point(362, 49);
            this.textBoxLineNumber.Name = "textBoxLineNumber";
            this.textBoxLineNumber.Size = new System.Drawing.Size(56, 20);
            this.textBoxLineNumber.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(324, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 18);
            this.label4.TabIndex = 0;
            this.label4.Text = "Line:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBoxMethodName
            // 
            this.textBoxMethodName.Enabled = false;
            this.textBoxMethodName.Location = new System.Drawing.Point(99, 79);
            this.textBoxMethodName.Name = "textBoxMethodName";
            this.textBoxMethodName.Size = new System.Drawing.Size(319, 20);
            this.textBoxMethodName.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(9, 141);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(63, 18);
            this.label8.TabIndex = 0;
            this.label8.Text = "Created By:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(215, 141);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(72, 18);
            this.label7.TabIndex = 0;
            this.label7.Text = "Created On:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 18);
            this.label5.TabIndex = 0;
            this.label5.Text = "Status:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxFileName
            // 
            this.textBoxFileName.Enabled = false;
            this.textBoxFileName.Location = new System.Drawing.Point(99, 49);
            this.textBoxFileName.Name = "textBoxFileName";
            this.textBoxFileName.Size = new System.Drawing.Size(219, 20);
            this.textBoxFileName.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(232, 110);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 18);
            this.label6.TabIndex = 0;
            this.label6.Text = "Severity:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
#pragma warning disable 1591
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
#pragma warning restore 1591
            this.groupBox1.AutoSize = true;
            this.groupBox1.Controls.Add(this.textBoxComment);
            this.groupBox1.Controls.Add(this.dataGridViewComments);
            this.groupBox1.Controls.Add(this.textBoxReviewComment);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(442, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(849, 179);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            // 
            // textBoxComment
            // 
#pragma warning disable 1591
            this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
#pragma warning restore 1591
            this.textBoxComment.Enabled = false;
            this.textBoxComment.Location = new System.Drawing.Point(418, 38);
            this.textBoxComment.Multiline = true;
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.Size = new System.Drawing.Size(420, 31);
            this.textBoxComment.TabIndex = 5;
            this.textBoxComment.Text = "Enter comment here.";
            this.textBoxComment.TextChanged += new System.EventHandler(this.TextBoxComment_TextChanged);
            this.textBoxComment.Enter += new System.EventHandler(this.TextBoxComment_Enter);
            // 
            // dataGridViewComments
            // 
            this.dataGridViewComments.AllowUserToAddRows = false;
            this.dataGridViewComments.AllowUserToDeleteRows = false;
            this.dataGridViewComments.AllowUserToOrderColumns = true;
            this.dataGridViewComments.AllowUserToResizeRows = false;
#pragma warning disable 1591
            this.dataGridViewComments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
#pragma warning restore 1591
            this.dataGridViewComments.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewComments.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            this.dataGridViewComments.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewComments.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dataGridViewComments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewComments.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridViewComments.GridColor = System.Drawing.SystemColors.ControlLight;
            this.dataGridViewComments.Location = new System.Drawing.Point(418, 75);
            this.dataGridViewComments.MultiSelect = false;
            this.dataGridViewComments.Name = "dataGridViewComments";
            this.dataGridViewComments.ReadOnly = true;
            this.dataGridViewComments.RowHeadersVisible = false;
            this.dataGridViewComments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewComments.ShowCellErrors = false;
            this.dataGridViewComments.ShowEditingIcon = false;
            this.dataGridViewComments.ShowRowErrors = false;
            this.dataGridViewComments.Size = new System.Drawing.Size(420, 84);
            this.dataGridViewComments.TabIndex = 4;
            // 
            // textBoxReviewComment
            // 
            this.textBoxReviewComment.Location = new System.Drawing.Point(12, 38);
            this.textBoxReviewComment.Multiline = true;
            this.textBoxReviewComment.Name = "textBoxReviewComment";
            this.textBoxReviewComment.Size = new System.Drawing.Size(398, 122);
            this.textBoxReviewComment.TabIndex = 3;
            this.textBoxReviewComment.Text = "Enter review comment here.";
            this.textBoxReviewComment.Enter += new System.EventHandler(this.TextBoxReviewComment_Enter);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(418, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 18);
            this.label10.TabIndex = 0;
            this.label10.Text = "Comments:";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 16);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(101, 18);
            this.label9.TabIndex = 0;
            this.label9.Text = "Review Comment:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ReviewWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControlMain);
            this.Name = "ReviewWindow";
            this.Size = new System.Drawing.Size(1305, 245);
            this.Resize += new System.EventHandler(this.ReviewWindow_Resize);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageReviewList.ResumeLayout(false);
            this.tabPageReviewList.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewReviewList)).EndInit();
            this.toolStripReviewList.ResumeLayout(false);
            this.toolStripReviewList.PerformLayout();
            this.tabPageReviewItem.ResumeLayout(false);
            this.tabPageReviewItem.PerformLayout();
            this.toolStripReviewItem.ResumeLayout(false);
            this.toolStripReviewItem.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewComments)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageReviewList;
        private System.Windows.Forms.DataGridView dataGridViewReviewList;
        private System.Windows.Forms.ToolStrip toolStripReviewList;
        private System.Windows.Forms.TabPage tabPageReviewItem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxReviewComment;
        private System.Windows.Forms.ComboBox comboBoxSeverity;
        private System.Windows.Forms.ComboBox comboBoxStatus;
        private System.Windows.Forms.TextBox textBoxLineNumber;
        private System.Windows.Forms.TextBox textBoxMethodName;
        private System.Windows.Forms.TextBox textBoxFileName;
        private System.Windows.Forms.TextBox textBoxProjectName;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dataGridViewComments;
        private System.Windows.Forms.ToolStrip toolStripReviewItem;
        private System.Windows.Forms.TextBox textBoxCreatedOn;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxCreatedBy;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStripButton toolStripReviewItemAddNew;
        private System.Windows.Forms.ToolStripButton toolStripReviewItemSave;
        private System.Windows.Forms.ToolStripButton toolStripReviewItemAddComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.ToolStripButton toolStripButtonCritical;
        private System.Windows.Forms.ToolStripButton toolStripButtonHigh;
        private System.Windows.Forms.ToolStripButton toolStripButtonMedium;
        private System.Windows.Forms.ToolStripButton toolStripButtonLow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxReviwer;
        private System.Windows.Forms.ToolStripButton toolStripButtonMainAction;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripReviewItemCancel;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripLabel toolStripReviewItemsLabelErrorText;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabelReviewItemErrorText;
        private System.Windows.Forms.ToolStripButton toolStripButtonShowClosed;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
    }
}
