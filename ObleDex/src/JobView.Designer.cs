namespace ObleDex
{
    partial class JobView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobView));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("понедельник");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("вторник");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("среда");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("четверг");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("пятница");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("суббота");
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("воскресенье");
            this.label1 = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabRunSet = new System.Windows.Forms.TabPage();
            this.cbLog = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbActive = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.MaxTime = new System.Windows.Forms.DateTimePicker();
            this.cbMaxTime = new System.Windows.Forms.CheckBox();
            this.offsetMonth = new System.Windows.Forms.NumericUpDown();
            this.lWeek = new System.Windows.Forms.Label();
            this.offsetDay = new System.Windows.Forms.DateTimePicker();
            this.lDayMonth = new System.Windows.Forms.Label();
            this.lTime = new System.Windows.Forms.Label();
            this.dtTime = new System.Windows.Forms.DateTimePicker();
            this.offsetWeek = new System.Windows.Forms.ListView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbMonthly = new System.Windows.Forms.RadioButton();
            this.rbWeekly = new System.Windows.Forms.RadioButton();
            this.rbPeriod = new System.Windows.Forms.RadioButton();
            this.rbDay = new System.Windows.Forms.RadioButton();
            this.rbImmediate = new System.Windows.Forms.RadioButton();
            this.tabOperat = new System.Windows.Forms.TabPage();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.bAdd = new System.Windows.Forms.ToolStripButton();
            this.bDelete = new System.Windows.Forms.ToolStripButton();
            this.bCopy = new System.Windows.Forms.ToolStripButton();
            this.bSetting = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bUp = new System.Windows.Forms.ToolStripButton();
            this.bDown = new System.Windows.Forms.ToolStripButton();
            this.dgvActions = new System.Windows.Forms.DataGridView();
            this.cNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.cDevice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cOper = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabRunSet.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetMonth)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.tabOperat.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvActions)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label1.ImageIndex = 1;
            this.label1.ImageList = this.imageList1;
            this.label1.Location = new System.Drawing.Point(-3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 61);
            this.label1.TabIndex = 0;
            this.label1.UseMnemonic = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "candy_clock_icon.ico");
            this.imageList1.Images.SetKeyName(1, "Alarm-Clock.ico");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Наименование";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(160, 23);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(286, 20);
            this.tbName.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(3, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(663, 8);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabRunSet);
            this.tabControl1.Controls.Add(this.tabOperat);
            this.tabControl1.Location = new System.Drawing.Point(3, 64);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(663, 325);
            this.tabControl1.TabIndex = 4;
            // 
            // tabRunSet
            // 
            this.tabRunSet.Controls.Add(this.cbLog);
            this.tabRunSet.Controls.Add(this.label3);
            this.tabRunSet.Controls.Add(this.cbActive);
            this.tabRunSet.Controls.Add(this.groupBox3);
            this.tabRunSet.Controls.Add(this.groupBox2);
            this.tabRunSet.Location = new System.Drawing.Point(4, 22);
            this.tabRunSet.Name = "tabRunSet";
            this.tabRunSet.Padding = new System.Windows.Forms.Padding(3);
            this.tabRunSet.Size = new System.Drawing.Size(655, 299);
            this.tabRunSet.TabIndex = 0;
            this.tabRunSet.Text = "Запуск";
            this.tabRunSet.UseVisualStyleBackColor = true;
            // 
            // cbLog
            // 
            this.cbLog.FormattingEnabled = true;
            this.cbLog.Items.AddRange(new object[] {
            "полный",
            "ошибки",
            "нет"});
            this.cbLog.Location = new System.Drawing.Point(205, 163);
            this.cbLog.Name = "cbLog";
            this.cbLog.Size = new System.Drawing.Size(96, 21);
            this.cbLog.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 166);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(165, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "Уровень подробности журнала";
            // 
            // cbActive
            // 
            this.cbActive.AutoSize = true;
            this.cbActive.Location = new System.Drawing.Point(10, 120);
            this.cbActive.Name = "cbActive";
            this.cbActive.Size = new System.Drawing.Size(112, 17);
            this.cbActive.TabIndex = 2;
            this.cbActive.Text = "задание активно";
            this.cbActive.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.offsetWeek);
            this.groupBox3.Controls.Add(this.MaxTime);
            this.groupBox3.Controls.Add(this.cbMaxTime);
            this.groupBox3.Controls.Add(this.offsetMonth);
            this.groupBox3.Controls.Add(this.lWeek);
            this.groupBox3.Controls.Add(this.offsetDay);
            this.groupBox3.Controls.Add(this.lDayMonth);
            this.groupBox3.Controls.Add(this.lTime);
            this.groupBox3.Controls.Add(this.dtTime);
            this.groupBox3.Location = new System.Drawing.Point(127, 7);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(262, 156);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Временные параметры запуска";
            // 
            // MaxTime
            // 
            this.MaxTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.MaxTime.Location = new System.Drawing.Point(171, 133);
            this.MaxTime.Name = "MaxTime";
            this.MaxTime.ShowUpDown = true;
            this.MaxTime.Size = new System.Drawing.Size(83, 20);
            this.MaxTime.TabIndex = 8;
            this.MaxTime.Visible = false;
            // 
            // cbMaxTime
            // 
            this.cbMaxTime.AutoSize = true;
            this.cbMaxTime.Location = new System.Drawing.Point(9, 133);
            this.cbMaxTime.Name = "cbMaxTime";
            this.cbMaxTime.Size = new System.Drawing.Size(156, 17);
            this.cbMaxTime.TabIndex = 7;
            this.cbMaxTime.Text = "Макс. время выполнения";
            this.cbMaxTime.UseVisualStyleBackColor = true;
            this.cbMaxTime.CheckedChanged += new System.EventHandler(this.cbMaxTime_CheckedChanged);
            // 
            // offsetMonth
            // 
            this.offsetMonth.Location = new System.Drawing.Point(173, 50);
            this.offsetMonth.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.offsetMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.offsetMonth.Name = "offsetMonth";
            this.offsetMonth.Size = new System.Drawing.Size(81, 20);
            this.offsetMonth.TabIndex = 6;
            this.offsetMonth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lWeek
            // 
            this.lWeek.AutoSize = true;
            this.lWeek.Location = new System.Drawing.Point(6, 73);
            this.lWeek.Name = "lWeek";
            this.lWeek.Size = new System.Drawing.Size(25, 13);
            this.lWeek.TabIndex = 5;
            this.lWeek.Text = "дни";
            // 
            // offsetDay
            // 
            this.offsetDay.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.offsetDay.Location = new System.Drawing.Point(173, 49);
            this.offsetDay.Name = "offsetDay";
            this.offsetDay.ShowUpDown = true;
            this.offsetDay.Size = new System.Drawing.Size(81, 20);
            this.offsetDay.TabIndex = 3;
            // 
            // lDayMonth
            // 
            this.lDayMonth.AutoSize = true;
            this.lDayMonth.Location = new System.Drawing.Point(6, 47);
            this.lDayMonth.Name = "lDayMonth";
            this.lDayMonth.Size = new System.Drawing.Size(134, 26);
            this.lDayMonth.TabIndex = 2;
            this.lDayMonth.Text = "Смещение относительно\r\nначала суток";
            // 
            // lTime
            // 
            this.lTime.AutoSize = true;
            this.lTime.Location = new System.Drawing.Point(6, 22);
            this.lTime.Name = "lTime";
            this.lTime.Size = new System.Drawing.Size(84, 13);
            this.lTime.TabIndex = 1;
            this.lTime.Text = "Время запуска";
            // 
            // dtTime
            // 
            this.dtTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtTime.Location = new System.Drawing.Point(173, 19);
            this.dtTime.Name = "dtTime";
            this.dtTime.ShowUpDown = true;
            this.dtTime.Size = new System.Drawing.Size(81, 20);
            this.dtTime.TabIndex = 0;
            // 
            // offsetWeek
            // 
            this.offsetWeek.CheckBoxes = true;
            this.offsetWeek.HideSelection = false;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            this.offsetWeek.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7});
            this.offsetWeek.LabelWrap = false;
            this.offsetWeek.Location = new System.Drawing.Point(37, 42);
            this.offsetWeek.MultiSelect = false;
            this.offsetWeek.Name = "offsetWeek";
            this.offsetWeek.Scrollable = false;
            this.offsetWeek.ShowGroups = false;
            this.offsetWeek.Size = new System.Drawing.Size(217, 88);
            this.offsetWeek.TabIndex = 3;
            this.offsetWeek.UseCompatibleStateImageBehavior = false;
            this.offsetWeek.View = System.Windows.Forms.View.List;
            this.offsetWeek.VirtualListSize = 7;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbMonthly);
            this.groupBox2.Controls.Add(this.rbWeekly);
            this.groupBox2.Controls.Add(this.rbPeriod);
            this.groupBox2.Controls.Add(this.rbDay);
            this.groupBox2.Controls.Add(this.rbImmediate);
            this.groupBox2.Location = new System.Drawing.Point(3, 7);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(118, 111);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Режим запуска";
            // 
            // rbMonthly
            // 
            this.rbMonthly.AutoSize = true;
            this.rbMonthly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbMonthly.Location = new System.Drawing.Point(8, 84);
            this.rbMonthly.Name = "rbMonthly";
            this.rbMonthly.Size = new System.Drawing.Size(87, 17);
            this.rbMonthly.TabIndex = 5;
            this.rbMonthly.TabStop = true;
            this.rbMonthly.Text = "ежемесячно";
            this.rbMonthly.UseVisualStyleBackColor = true;
            this.rbMonthly.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbWeekly
            // 
            this.rbWeekly.AutoSize = true;
            this.rbWeekly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbWeekly.Location = new System.Drawing.Point(8, 67);
            this.rbWeekly.Name = "rbWeekly";
            this.rbWeekly.Size = new System.Drawing.Size(104, 17);
            this.rbWeekly.TabIndex = 4;
            this.rbWeekly.TabStop = true;
            this.rbWeekly.Text = "по дням недели";
            this.rbWeekly.UseVisualStyleBackColor = true;
            this.rbWeekly.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbPeriod
            // 
            this.rbPeriod.AutoSize = true;
            this.rbPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbPeriod.Location = new System.Drawing.Point(8, 50);
            this.rbPeriod.Name = "rbPeriod";
            this.rbPeriod.Size = new System.Drawing.Size(95, 17);
            this.rbPeriod.TabIndex = 3;
            this.rbPeriod.TabStop = true;
            this.rbPeriod.Text = "периодически";
            this.rbPeriod.UseVisualStyleBackColor = true;
            this.rbPeriod.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbDay
            // 
            this.rbDay.AutoSize = true;
            this.rbDay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbDay.Location = new System.Drawing.Point(8, 33);
            this.rbDay.Name = "rbDay";
            this.rbDay.Size = new System.Drawing.Size(80, 17);
            this.rbDay.TabIndex = 2;
            this.rbDay.TabStop = true;
            this.rbDay.Text = "ежедневно";
            this.rbDay.UseVisualStyleBackColor = true;
            this.rbDay.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // rbImmediate
            // 
            this.rbImmediate.AutoSize = true;
            this.rbImmediate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.rbImmediate.Location = new System.Drawing.Point(8, 16);
            this.rbImmediate.Name = "rbImmediate";
            this.rbImmediate.Size = new System.Drawing.Size(100, 17);
            this.rbImmediate.TabIndex = 1;
            this.rbImmediate.TabStop = true;
            this.rbImmediate.Text = "по требованию";
            this.rbImmediate.UseVisualStyleBackColor = true;
            this.rbImmediate.CheckedChanged += new System.EventHandler(this.rb_CheckedChanged);
            // 
            // tabOperat
            // 
            this.tabOperat.Controls.Add(this.toolStrip1);
            this.tabOperat.Controls.Add(this.dgvActions);
            this.tabOperat.Location = new System.Drawing.Point(4, 22);
            this.tabOperat.Name = "tabOperat";
            this.tabOperat.Padding = new System.Windows.Forms.Padding(3);
            this.tabOperat.Size = new System.Drawing.Size(655, 299);
            this.tabOperat.TabIndex = 1;
            this.tabOperat.Text = "Операции";
            this.tabOperat.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bAdd,
            this.bDelete,
            this.bCopy,
            this.bSetting,
            this.toolStripSeparator1,
            this.bUp,
            this.bDown});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(649, 25);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            // 
            // bAdd
            // 
            this.bAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bAdd.Image = ((System.Drawing.Image)(resources.GetObject("bAdd.Image")));
            this.bAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(23, 22);
            this.bAdd.ToolTipText = "Добавить";
            this.bAdd.Click += new System.EventHandler(this.bAdd_Click);
            // 
            // bDelete
            // 
            this.bDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bDelete.Image = ((System.Drawing.Image)(resources.GetObject("bDelete.Image")));
            this.bDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(23, 22);
            this.bDelete.ToolTipText = "Удалить";
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bCopy
            // 
            this.bCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bCopy.Image = ((System.Drawing.Image)(resources.GetObject("bCopy.Image")));
            this.bCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bCopy.Name = "bCopy";
            this.bCopy.Size = new System.Drawing.Size(23, 22);
            this.bCopy.ToolTipText = "Копировать";
            this.bCopy.Click += new System.EventHandler(this.bCopy_Click);
            // 
            // bSetting
            // 
            this.bSetting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bSetting.Image = ((System.Drawing.Image)(resources.GetObject("bSetting.Image")));
            this.bSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bSetting.Name = "bSetting";
            this.bSetting.Size = new System.Drawing.Size(23, 22);
            this.bSetting.ToolTipText = "Свойства";
            this.bSetting.Click += new System.EventHandler(this.bSetting_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bUp
            // 
            this.bUp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bUp.Image = ((System.Drawing.Image)(resources.GetObject("bUp.Image")));
            this.bUp.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bUp.Name = "bUp";
            this.bUp.Size = new System.Drawing.Size(23, 22);
            this.bUp.ToolTipText = "Вверх";
            this.bUp.Click += new System.EventHandler(this.bUp_Click);
            // 
            // bDown
            // 
            this.bDown.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.bDown.Image = ((System.Drawing.Image)(resources.GetObject("bDown.Image")));
            this.bDown.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bDown.Name = "bDown";
            this.bDown.Size = new System.Drawing.Size(23, 22);
            this.bDown.ToolTipText = "Вниз";
            this.bDown.Click += new System.EventHandler(this.bDown_Click);
            // 
            // dgvActions
            // 
            this.dgvActions.AllowUserToAddRows = false;
            this.dgvActions.AllowUserToDeleteRows = false;
            this.dgvActions.AllowUserToResizeRows = false;
            this.dgvActions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvActions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvActions.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvActions.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.dgvActions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cNum,
            this.cActive,
            this.cDevice,
            this.cOper,
            this.cType});
            this.dgvActions.Location = new System.Drawing.Point(0, 31);
            this.dgvActions.MultiSelect = false;
            this.dgvActions.Name = "dgvActions";
            this.dgvActions.RowHeadersVisible = false;
            this.dgvActions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvActions.ShowCellToolTips = false;
            this.dgvActions.ShowEditingIcon = false;
            this.dgvActions.ShowRowErrors = false;
            this.dgvActions.Size = new System.Drawing.Size(655, 268);
            this.dgvActions.TabIndex = 0;
            this.dgvActions.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvActions_CellValueChanged);
            // 
            // cNum
            // 
            this.cNum.Frozen = true;
            this.cNum.HeaderText = "№";
            this.cNum.Name = "cNum";
            this.cNum.ReadOnly = true;
            this.cNum.Width = 43;
            // 
            // cActive
            // 
            this.cActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cActive.HeaderText = "Активно";
            this.cActive.Name = "cActive";
            this.cActive.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.cActive.Width = 55;
            // 
            // cDevice
            // 
            this.cDevice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cDevice.HeaderText = "Устройство";
            this.cDevice.Name = "cDevice";
            this.cDevice.ReadOnly = true;
            // 
            // cOper
            // 
            this.cOper.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.cOper.HeaderText = "Операция";
            this.cOper.Name = "cOper";
            this.cOper.ReadOnly = true;
            this.cOper.Width = 82;
            // 
            // cType
            // 
            this.cType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cType.HeaderText = "Тип устройство";
            this.cType.Name = "cType";
            this.cType.ReadOnly = true;
            // 
            // JobView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "JobView";
            this.Size = new System.Drawing.Size(669, 392);
            this.tabControl1.ResumeLayout(false);
            this.tabRunSet.ResumeLayout(false);
            this.tabRunSet.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.offsetMonth)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabOperat.ResumeLayout(false);
            this.tabOperat.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvActions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabRunSet;
        private System.Windows.Forms.TabPage tabOperat;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lWeek;
        private System.Windows.Forms.DateTimePicker offsetDay;
        private System.Windows.Forms.Label lDayMonth;
        private System.Windows.Forms.Label lTime;
        private System.Windows.Forms.DateTimePicker dtTime;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbMonthly;
        private System.Windows.Forms.RadioButton rbWeekly;
        private System.Windows.Forms.RadioButton rbPeriod;
        private System.Windows.Forms.RadioButton rbDay;
        private System.Windows.Forms.RadioButton rbImmediate;
        private System.Windows.Forms.NumericUpDown offsetMonth;
        private System.Windows.Forms.CheckBox cbActive;
        private System.Windows.Forms.ListView offsetWeek;
        private System.Windows.Forms.DateTimePicker MaxTime;
        private System.Windows.Forms.CheckBox cbMaxTime;
        private System.Windows.Forms.ComboBox cbLog;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView dgvActions;
        private System.Windows.Forms.ToolStripButton bAdd;
        private System.Windows.Forms.ToolStripButton bDelete;
        private System.Windows.Forms.ToolStripButton bCopy;
        private System.Windows.Forms.ToolStripButton bSetting;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bUp;
        private System.Windows.Forms.ToolStripButton bDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn cNum;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn cDevice;
        private System.Windows.Forms.DataGridViewTextBoxColumn cOper;
        private System.Windows.Forms.DataGridViewTextBoxColumn cType;
    }
}
