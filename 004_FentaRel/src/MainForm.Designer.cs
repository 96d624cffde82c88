using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace FentaRel
{
	public partial class MainForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		private Button detailsButton;
		private ProgressBar progressBar1;
		private Label lblGlobalState;
		private Button cancelButton;
		private NotifyIcon notifyIcon1;
		private FlowLayoutPanel detailsPanel;
		private Label lblGlobalStateDetails;
		private BackgroundWorker backgroundWorker1;
		private Label lblActivityStateDetails;
		private ProgressBar progressBarActivity;
		private Panel panel1;
		private Panel panelActivityProgressContainer;
		private Panel panelDetailsContainer;
		private Panel panel4;
		private RichTextBoxExtended logDetails;
		private Label lblTransferSpeed;
		private Label lblTransferDuration;
		private Label lblTransferDurationValue;
		private Label lblTransferSpeedValue;
		private TableLayoutPanel sessionStatisticsPanel;
		private Timer timer1;
		private CheckBox chkAutoCloseWindow;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.detailsButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblGlobalState = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.detailsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.lblGlobalStateDetails = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.lblActivityStateDetails = new System.Windows.Forms.Label();
            this.progressBarActivity = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelActivityProgressContainer = new System.Windows.Forms.Panel();
            this.panelDetailsContainer = new System.Windows.Forms.Panel();
            this.logDetails = new FentaRel.RichTextBoxExtended();
            this.panel4 = new System.Windows.Forms.Panel();
            this.chkAutoCloseWindow = new System.Windows.Forms.CheckBox();
            this.sessionStatisticsPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblTransferSpeedValue = new System.Windows.Forms.Label();
            this.lblTransferDurationValue = new System.Windows.Forms.Label();
            this.lblTransferSpeed = new System.Windows.Forms.Label();
            this.lblTransferDuration = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panelActivityProgressContainer.SuspendLayout();
            this.panelDetailsContainer.SuspendLayout();
            this.panel4.SuspendLayout();
            this.sessionStatisticsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // detailsButton
            // 
            this.detailsButton.Image = global::FentaRel.Properties.Resources.PlayerInject16;
            this.detailsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.detailsButton.Location = new System.Drawing.Point(279, 41);
            this.detailsButton.Name = "detailsButton";
            this.detailsButton.Size = new System.Drawing.Size(103, 23);
            this.detailsButton.TabIndex = 3;
            this.detailsButton.Text = "Show Details";
            this.detailsButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.detailsButton.UseVisualStyleBackColor = true;
            this.detailsButton.Click += new System.EventHandler(this.detailsButton_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 41);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(261, 23);
            this.progressBar1.TabIndex = 2;
            // 
            // lblGlobalState
            // 
            this.lblGlobalState.AutoSize = true;
            this.lblGlobalState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblGlobalState.Location = new System.Drawing.Point(12, 7);
            this.lblGlobalState.Name = "lblGlobalState";
            this.lblGlobalState.Size = new System.Drawing.Size(86, 13);
            this.lblGlobalState.TabIndex = 0;
            this.lblGlobalState.Text = "lblGlobalState";
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(291, 29);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(91, 32);
            this.cancelButton.TabIndex = 0;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "notifyIcon1";
            this.notifyIcon1.Visible = true;
            // 
            // detailsPanel
            // 
            this.detailsPanel.AutoScroll = true;
            this.detailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.detailsPanel.Location = new System.Drawing.Point(12, 51);
            this.detailsPanel.Name = "detailsPanel";
            this.detailsPanel.Size = new System.Drawing.Size(370, 65);
            this.detailsPanel.TabIndex = 0;
            this.detailsPanel.Visible = false;
            // 
            // lblGlobalStateDetails
            // 
            this.lblGlobalStateDetails.AutoSize = true;
            this.lblGlobalStateDetails.Location = new System.Drawing.Point(12, 25);
            this.lblGlobalStateDetails.Name = "lblGlobalStateDetails";
            this.lblGlobalStateDetails.Size = new System.Drawing.Size(104, 13);
            this.lblGlobalStateDetails.TabIndex = 1;
            this.lblGlobalStateDetails.Text = "lblGlobalStateDetails";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // lblActivityStateDetails
            // 
            this.lblActivityStateDetails.AutoSize = true;
            this.lblActivityStateDetails.Location = new System.Drawing.Point(12, 4);
            this.lblActivityStateDetails.Name = "lblActivityStateDetails";
            this.lblActivityStateDetails.Size = new System.Drawing.Size(108, 13);
            this.lblActivityStateDetails.TabIndex = 0;
            this.lblActivityStateDetails.Text = "lblActivityStateDetails";
            // 
            // progressBarActivity
            // 
            this.progressBarActivity.Location = new System.Drawing.Point(12, 20);
            this.progressBarActivity.Name = "progressBarActivity";
            this.progressBarActivity.Size = new System.Drawing.Size(370, 23);
            this.progressBarActivity.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblGlobalState);
            this.panel1.Controls.Add(this.detailsButton);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.lblGlobalStateDetails);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(394, 70);
            this.panel1.TabIndex = 0;
            // 
            // panelActivityProgressContainer
            // 
            this.panelActivityProgressContainer.Controls.Add(this.lblActivityStateDetails);
            this.panelActivityProgressContainer.Controls.Add(this.progressBarActivity);
            this.panelActivityProgressContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActivityProgressContainer.Location = new System.Drawing.Point(0, 70);
            this.panelActivityProgressContainer.Name = "panelActivityProgressContainer";
            this.panelActivityProgressContainer.Size = new System.Drawing.Size(394, 49);
            this.panelActivityProgressContainer.TabIndex = 1;
            // 
            // panelDetailsContainer
            // 
            this.panelDetailsContainer.Controls.Add(this.detailsPanel);
            this.panelDetailsContainer.Controls.Add(this.logDetails);
            this.panelDetailsContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDetailsContainer.Location = new System.Drawing.Point(0, 119);
            this.panelDetailsContainer.Name = "panelDetailsContainer";
            this.panelDetailsContainer.Padding = new System.Windows.Forms.Padding(12, 6, 12, 6);
            this.panelDetailsContainer.Size = new System.Drawing.Size(394, 125);
            this.panelDetailsContainer.TabIndex = 12;
            // 
            // logDetails
            // 
            this.logDetails.Location = new System.Drawing.Point(12, 6);
            this.logDetails.Name = "logDetails";
            this.logDetails.Size = new System.Drawing.Size(370, 39);
            this.logDetails.TabIndex = 1;
            this.logDetails.Text = "";
            this.logDetails.Visible = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.chkAutoCloseWindow);
            this.panel4.Controls.Add(this.sessionStatisticsPanel);
            this.panel4.Controls.Add(this.cancelButton);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 244);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(394, 70);
            this.panel4.TabIndex = 2;
            // 
            // chkAutoCloseWindow
            // 
            this.chkAutoCloseWindow.AutoSize = true;
            this.chkAutoCloseWindow.Checked = global::FentaRel.Properties.Settings.Default.AutoCloseWindow;
            this.chkAutoCloseWindow.DataBindings.Add(new System.Windows.Forms.Binding("Checked", global::FentaRel.Properties.Settings.Default, "AutoCloseWindow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.chkAutoCloseWindow.Location = new System.Drawing.Point(12, 45);
            this.chkAutoCloseWindow.Name = "chkAutoCloseWindow";
            this.chkAutoCloseWindow.Size = new System.Drawing.Size(134, 17);
            this.chkAutoCloseWindow.TabIndex = 2;
            this.chkAutoCloseWindow.Text = "Auto close this window";
            this.chkAutoCloseWindow.UseVisualStyleBackColor = true;
            // 
            // sessionStatisticsPanel
            // 
            this.sessionStatisticsPanel.ColumnCount = 2;
            this.sessionStatisticsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 46.38783F));
            this.sessionStatisticsPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 53.61217F));
            this.sessionStatisticsPanel.Controls.Add(this.lblTransferSpeedValue, 1, 1);
            this.sessionStatisticsPanel.Controls.Add(this.lblTransferDurationValue, 1, 0);
            this.sessionStatisticsPanel.Controls.Add(this.lblTransferSpeed, 0, 1);
            this.sessionStatisticsPanel.Controls.Add(this.lblTransferDuration, 0, 0);
            this.sessionStatisticsPanel.Location = new System.Drawing.Point(4, 6);
            this.sessionStatisticsPanel.Name = "sessionStatisticsPanel";
            this.sessionStatisticsPanel.Padding = new System.Windows.Forms.Padding(3);
            this.sessionStatisticsPanel.RowCount = 2;
            this.sessionStatisticsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sessionStatisticsPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sessionStatisticsPanel.Size = new System.Drawing.Size(269, 38);
            this.sessionStatisticsPanel.TabIndex = 5;
            // 
            // lblTransferSpeedValue
            // 
            this.lblTransferSpeedValue.AutoSize = true;
            this.lblTransferSpeedValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransferSpeedValue.Location = new System.Drawing.Point(127, 19);
            this.lblTransferSpeedValue.Name = "lblTransferSpeedValue";
            this.lblTransferSpeedValue.Size = new System.Drawing.Size(14, 13);
            this.lblTransferSpeedValue.TabIndex = 3;
            this.lblTransferSpeedValue.Text = "0";
            // 
            // lblTransferDurationValue
            // 
            this.lblTransferDurationValue.AutoSize = true;
            this.lblTransferDurationValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTransferDurationValue.Location = new System.Drawing.Point(127, 3);
            this.lblTransferDurationValue.Name = "lblTransferDurationValue";
            this.lblTransferDurationValue.Size = new System.Drawing.Size(14, 13);
            this.lblTransferDurationValue.TabIndex = 4;
            this.lblTransferDurationValue.Text = "0";
            // 
            // lblTransferSpeed
            // 
            this.lblTransferSpeed.AutoSize = true;
            this.lblTransferSpeed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransferSpeed.Location = new System.Drawing.Point(6, 19);
            this.lblTransferSpeed.Name = "lblTransferSpeed";
            this.lblTransferSpeed.Size = new System.Drawing.Size(115, 16);
            this.lblTransferSpeed.TabIndex = 1;
            this.lblTransferSpeed.Text = "lblTransferSpeed";
            this.lblTransferSpeed.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTransferDuration
            // 
            this.lblTransferDuration.AutoSize = true;
            this.lblTransferDuration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTransferDuration.Location = new System.Drawing.Point(6, 3);
            this.lblTransferDuration.Name = "lblTransferDuration";
            this.lblTransferDuration.Size = new System.Drawing.Size(115, 16);
            this.lblTransferDuration.TabIndex = 2;
            this.lblTransferDuration.Text = "lblTransferDuration";
            this.lblTransferDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainForm
            // 
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(394, 314);
            this.Controls.Add(this.panelDetailsContainer);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panelActivityProgressContainer);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 342);
            this.MinimumSize = new System.Drawing.Size(400, 166);
            this.Name = "MainForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SoltaRex Downloader";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelActivityProgressContainer.ResumeLayout(false);
            this.panelActivityProgressContainer.PerformLayout();
            this.panelDetailsContainer.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.sessionStatisticsPanel.ResumeLayout(false);
            this.sessionStatisticsPanel.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
