namespace ObleDex
{
	partial class FProgressAction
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FProgressAction));
			this.treeLog = new System.Windows.Forms.TreeView();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.bClose = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// treeLog
			// 
			this.treeLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.treeLog.ImageIndex = 0;
			this.treeLog.ImageList = this.imageList;
			this.treeLog.Location = new System.Drawing.Point(-1, 2);
			this.treeLog.Name = "treeLog";
			this.treeLog.SelectedImageIndex = 0;
			this.treeLog.Size = new System.Drawing.Size(292, 222);
			this.treeLog.TabIndex = 0;
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Info.ico");
			this.imageList.Images.SetKeyName(1, "Apply.ico");
			this.imageList.Images.SetKeyName(2, "Good mark.ico");
			this.imageList.Images.SetKeyName(3, "Alert.ico");
			// 
			// bClose
			// 
			this.bClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.bClose.Location = new System.Drawing.Point(102, 247);
			this.bClose.Name = "bClose";
			this.bClose.Size = new System.Drawing.Size(75, 23);
			this.bClose.TabIndex = 1;
			this.bClose.Text = "Прервать";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBar.Location = new System.Drawing.Point(5, 230);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(281, 12);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.progressBar.TabIndex = 2;
			// 
			// FProgressAction
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.ControlBox = false;
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.treeLog);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FProgressAction";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Процесс выполнения";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.FProgressAction_Load);
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.TreeView treeLog;
		private System.Windows.Forms.Button bClose;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.ImageList imageList;
	}
}
