using System;
using System.Windows.Forms;
using System.Drawing;

namespace DataCollectApp
{
    partial class CameraCalibrationForm
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 這個區段是 Windows Form 設計工具所產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ImageViewer_groupBox = new System.Windows.Forms.GroupBox();
            this.WorldPosition_txtbx = new System.Windows.Forms.TextBox();
            this.WorldPosition_lbl = new System.Windows.Forms.Label();
            this.SideX_shift = new System.Windows.Forms.TextBox();
            this.FrontX_shift = new System.Windows.Forms.TextBox();
            this.chartYsize = new System.Windows.Forms.TextBox();
            this.chartXsize = new System.Windows.Forms.TextBox();
            this.chartsize = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.SideY_shift = new System.Windows.Forms.TextBox();
            this.FrontY_shift = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.Zoom_panel = new System.Windows.Forms.Panel();
            this.ZoomArea_pictureBox = new System.Windows.Forms.PictureBox();
            this.ImageViewer_tabControl = new System.Windows.Forms.TabControl();
            this.FrontView_tabPage = new System.Windows.Forms.TabPage();
            this.Front_pictureBox = new System.Windows.Forms.PictureBox();
            this.RightView_tabPage = new System.Windows.Forms.TabPage();
            this.Right_pictureBox = new System.Windows.Forms.PictureBox();
            this.RearView_tabPage = new System.Windows.Forms.TabPage();
            this.Rear_pictureBox = new System.Windows.Forms.PictureBox();
            this.LeftView_tabPage = new System.Windows.Forms.TabPage();
            this.Left_pictureBox = new System.Windows.Forms.PictureBox();
            this.Control_groupBox = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.SaveDefaultSetting_btn = new System.Windows.Forms.Button();
            this.DeletePoint_btn = new System.Windows.Forms.Button();
            this.Calibrate_btn = new System.Windows.Forms.Button();
            this.SaveFile_btn = new System.Windows.Forms.Button();
            this.Verify_btn = new System.Windows.Forms.Button();
            this.CalibrationStatus_textbox = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.DirectionXGap_lbl = new System.Windows.Forms.Label();
            this.DirectionXGap_txtbx = new System.Windows.Forms.TextBox();
            this.DirectionYGap_lbl = new System.Windows.Forms.Label();
            this.DirectionYGap_txtbx = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.Right_Upper_shift = new System.Windows.Forms.TextBox();
            this.Right_Lower_shift = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.Left_Upper_shift = new System.Windows.Forms.TextBox();
            this.Left_Lower_shift = new System.Windows.Forms.TextBox();
            this.ImageViewer_groupBox.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.Zoom_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ZoomArea_pictureBox)).BeginInit();
            this.ImageViewer_tabControl.SuspendLayout();
            this.FrontView_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Front_pictureBox)).BeginInit();
            this.RightView_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Right_pictureBox)).BeginInit();
            this.RearView_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Rear_pictureBox)).BeginInit();
            this.LeftView_tabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Left_pictureBox)).BeginInit();
            this.Control_groupBox.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.SuspendLayout();
            // 
            // ImageViewer_groupBox
            // 
            this.ImageViewer_groupBox.Controls.Add(this.WorldPosition_txtbx);
            this.ImageViewer_groupBox.Controls.Add(this.WorldPosition_lbl);
            this.ImageViewer_groupBox.Controls.Add(this.SideX_shift);
            this.ImageViewer_groupBox.Controls.Add(this.FrontX_shift);
            this.ImageViewer_groupBox.Controls.Add(this.chartYsize);
            this.ImageViewer_groupBox.Controls.Add(this.chartXsize);
            this.ImageViewer_groupBox.Controls.Add(this.chartsize);
            this.ImageViewer_groupBox.Controls.Add(this.label3);
            this.ImageViewer_groupBox.Controls.Add(this.label2);
            this.ImageViewer_groupBox.Controls.Add(this.SideY_shift);
            this.ImageViewer_groupBox.Controls.Add(this.FrontY_shift);
            this.ImageViewer_groupBox.Controls.Add(this.tableLayoutPanel2);
            this.ImageViewer_groupBox.Controls.Add(this.ImageViewer_tabControl);
            this.ImageViewer_groupBox.Location = new System.Drawing.Point(12, 11);
            this.ImageViewer_groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.ImageViewer_groupBox.Name = "ImageViewer_groupBox";
            this.ImageViewer_groupBox.Padding = new System.Windows.Forms.Padding(4);
            this.ImageViewer_groupBox.Size = new System.Drawing.Size(959, 544);
            this.ImageViewer_groupBox.TabIndex = 0;
            this.ImageViewer_groupBox.TabStop = false;
            this.ImageViewer_groupBox.Text = "Image Viewer";
            // 
            // WorldPosition_txtbx
            // 
            this.WorldPosition_txtbx.Location = new System.Drawing.Point(819, 506);
            this.WorldPosition_txtbx.Name = "WorldPosition_txtbx";
            this.WorldPosition_txtbx.Size = new System.Drawing.Size(129, 25);
            this.WorldPosition_txtbx.TabIndex = 17;
            this.WorldPosition_txtbx.Text = "0,0,0";
            this.WorldPosition_txtbx.TextAlign = HorizontalAlignment.Center;
            // 
            // WorldPosition_lbl
            // 
            this.WorldPosition_lbl.AutoSize = true;
            this.WorldPosition_lbl.Location = new System.Drawing.Point(830, 478);
            this.WorldPosition_lbl.Name = "WorldPosition_lbl";
            this.WorldPosition_lbl.Size = new System.Drawing.Size(93, 15);
            this.WorldPosition_lbl.TabIndex = 16;
            this.WorldPosition_lbl.Text = "World Position";
            // 
            // SideX_shift
            // 
            this.SideX_shift.Location = new System.Drawing.Point(823, 437);
            this.SideX_shift.Name = "SideX_shift";
            this.SideX_shift.Size = new System.Drawing.Size(53, 25);
            this.SideX_shift.TabIndex = 15;
            this.SideX_shift.Text = "0";
            this.SideX_shift.Visible = false;
            // 
            // FrontX_shift
            // 
            this.FrontX_shift.Location = new System.Drawing.Point(823, 387);
            this.FrontX_shift.Name = "FrontX_shift";
            this.FrontX_shift.Size = new System.Drawing.Size(53, 25);
            this.FrontX_shift.TabIndex = 14;
            this.FrontX_shift.Text = "0";
            this.FrontX_shift.Visible = false;
            // 
            // chartYsize
            // 
            this.chartYsize.Location = new System.Drawing.Point(823, 339);
            this.chartYsize.Name = "chartYsize";
            this.chartYsize.Size = new System.Drawing.Size(100, 25);
            this.chartYsize.TabIndex = 13;
            this.chartYsize.Text = "600";
            this.chartYsize.Visible = false;
            // 
            // chartXsize
            // 
            this.chartXsize.Location = new System.Drawing.Point(823, 299);
            this.chartXsize.Name = "chartXsize";
            this.chartXsize.Size = new System.Drawing.Size(100, 25);
            this.chartXsize.TabIndex = 12;
            this.chartXsize.Text = "600";
            this.chartXsize.Visible = false;
            // 
            // chartsize
            // 
            this.chartsize.AutoSize = true;
            this.chartsize.Location = new System.Drawing.Point(820, 271);
            this.chartsize.Name = "chartsize";
            this.chartsize.Size = new System.Drawing.Size(65, 15);
            this.chartsize.TabIndex = 11;
            this.chartsize.Text = "chart sizes";
            this.chartsize.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(830, 419);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 15);
            this.label3.TabIndex = 10;
            this.label3.Text = "Side_shift";
            this.label3.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(830, 369);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Front_shift";
            this.label2.Visible = false;
            // 
            // SideY_shift
            // 
            this.SideY_shift.Location = new System.Drawing.Point(899, 437);
            this.SideY_shift.Name = "SideY_shift";
            this.SideY_shift.Size = new System.Drawing.Size(53, 25);
            this.SideY_shift.TabIndex = 8;
            this.SideY_shift.Text = "0";
            this.SideY_shift.Visible = false;
            // 
            // FrontY_shift
            // 
            this.FrontY_shift.Location = new System.Drawing.Point(899, 387);
            this.FrontY_shift.Name = "FrontY_shift";
            this.FrontY_shift.Size = new System.Drawing.Size(53, 25);
            this.FrontY_shift.TabIndex = 7;
            this.FrontY_shift.Text = "0";
            this.FrontY_shift.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.Zoom_panel, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(808, 22);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.88083F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.11917F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(144, 225);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Zoom Window";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Zoom_panel
            // 
            this.Zoom_panel.AutoScroll = true;
            this.Zoom_panel.Controls.Add(this.ZoomArea_pictureBox);
            this.Zoom_panel.Location = new System.Drawing.Point(4, 28);
            this.Zoom_panel.Margin = new System.Windows.Forms.Padding(4);
            this.Zoom_panel.Name = "Zoom_panel";
            this.Zoom_panel.Size = new System.Drawing.Size(136, 136);
            this.Zoom_panel.TabIndex = 4;
            // 
            // ZoomArea_pictureBox
            // 
            this.ZoomArea_pictureBox.BackColor = System.Drawing.Color.White;
            this.ZoomArea_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ZoomArea_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ZoomArea_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.ZoomArea_pictureBox.Margin = new System.Windows.Forms.Padding(4);
            this.ZoomArea_pictureBox.Name = "ZoomArea_pictureBox";
            this.ZoomArea_pictureBox.Size = new System.Drawing.Size(136, 136);
            this.ZoomArea_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ZoomArea_pictureBox.TabIndex = 3;
            this.ZoomArea_pictureBox.TabStop = false;
            // 
            // ImageViewer_tabControl
            // 
            this.ImageViewer_tabControl.Controls.Add(this.FrontView_tabPage);
            this.ImageViewer_tabControl.Controls.Add(this.RightView_tabPage);
            this.ImageViewer_tabControl.Controls.Add(this.RearView_tabPage);
            this.ImageViewer_tabControl.Controls.Add(this.LeftView_tabPage);
            this.ImageViewer_tabControl.Location = new System.Drawing.Point(8, 22);
            this.ImageViewer_tabControl.Margin = new System.Windows.Forms.Padding(4);
            this.ImageViewer_tabControl.Name = "ImageViewer_tabControl";
            this.ImageViewer_tabControl.SelectedIndex = 0;
            this.ImageViewer_tabControl.Size = new System.Drawing.Size(800, 513);
            this.ImageViewer_tabControl.TabIndex = 0;
            // 
            // FrontView_tabPage
            // 
            this.FrontView_tabPage.Controls.Add(this.Front_pictureBox);
            this.FrontView_tabPage.Location = new System.Drawing.Point(4, 25);
            this.FrontView_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.FrontView_tabPage.Name = "FrontView_tabPage";
            this.FrontView_tabPage.Size = new System.Drawing.Size(792, 484);
            this.FrontView_tabPage.TabIndex = 0;
            this.FrontView_tabPage.Text = "Front";
            this.FrontView_tabPage.UseVisualStyleBackColor = true;
            // 
            // Front_pictureBox
            // 
            this.Front_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Front_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.Front_pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.Front_pictureBox.Name = "Front_pictureBox";
            this.Front_pictureBox.Size = new System.Drawing.Size(792, 484);
            this.Front_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Front_pictureBox.TabIndex = 0;
            this.Front_pictureBox.TabStop = false;
            this.Front_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Front_pictureBox_MouseDown);
            this.Front_pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Front_pictureBox_MouseMove);
            this.Front_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Front_pictureBox_MouseUp);
            // 
            // RightView_tabPage
            // 
            this.RightView_tabPage.Controls.Add(this.Right_pictureBox);
            this.RightView_tabPage.Location = new System.Drawing.Point(4, 25);
            this.RightView_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.RightView_tabPage.Name = "RightView_tabPage";
            this.RightView_tabPage.Size = new System.Drawing.Size(792, 484);
            this.RightView_tabPage.TabIndex = 1;
            this.RightView_tabPage.Text = "Right";
            this.RightView_tabPage.UseVisualStyleBackColor = true;
            // 
            // Right_pictureBox
            // 
            this.Right_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Right_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.Right_pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.Right_pictureBox.Name = "Right_pictureBox";
            this.Right_pictureBox.Size = new System.Drawing.Size(792, 484);
            this.Right_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Right_pictureBox.TabIndex = 0;
            this.Right_pictureBox.TabStop = false;
            this.Right_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Right_pictureBox_MouseDown);
            this.Right_pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Right_pictureBox_MouseMove);
            this.Right_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Right_pictureBox_MouseUp);
            // 
            // RearView_tabPage
            // 
            this.RearView_tabPage.Controls.Add(this.Rear_pictureBox);
            this.RearView_tabPage.Location = new System.Drawing.Point(4, 25);
            this.RearView_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.RearView_tabPage.Name = "RearView_tabPage";
            this.RearView_tabPage.Size = new System.Drawing.Size(792, 484);
            this.RearView_tabPage.TabIndex = 2;
            this.RearView_tabPage.Text = "Rear";
            this.RearView_tabPage.UseVisualStyleBackColor = true;
            // 
            // Rear_pictureBox
            // 
            this.Rear_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Rear_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.Rear_pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.Rear_pictureBox.Name = "Rear_pictureBox";
            this.Rear_pictureBox.Size = new System.Drawing.Size(792, 484);
            this.Rear_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Rear_pictureBox.TabIndex = 0;
            this.Rear_pictureBox.TabStop = false;
            this.Rear_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Rear_pictureBox_MouseDown);
            this.Rear_pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Rear_pictureBox_MouseMove);
            this.Rear_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Rear_pictureBox_MouseUp);
            // 
            // LeftView_tabPage
            // 
            this.LeftView_tabPage.Controls.Add(this.Left_pictureBox);
            this.LeftView_tabPage.Location = new System.Drawing.Point(4, 25);
            this.LeftView_tabPage.Margin = new System.Windows.Forms.Padding(0);
            this.LeftView_tabPage.Name = "LeftView_tabPage";
            this.LeftView_tabPage.Size = new System.Drawing.Size(792, 484);
            this.LeftView_tabPage.TabIndex = 3;
            this.LeftView_tabPage.Text = "Left";
            this.LeftView_tabPage.UseVisualStyleBackColor = true;
            // 
            // Left_pictureBox
            // 
            this.Left_pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Left_pictureBox.Location = new System.Drawing.Point(0, 0);
            this.Left_pictureBox.Margin = new System.Windows.Forms.Padding(0);
            this.Left_pictureBox.Name = "Left_pictureBox";
            this.Left_pictureBox.Size = new System.Drawing.Size(792, 484);
            this.Left_pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Left_pictureBox.TabIndex = 0;
            this.Left_pictureBox.TabStop = false;
            this.Left_pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Left_pictureBox_MouseDown);
            this.Left_pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Left_pictureBox_MouseMove);
            this.Left_pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Left_pictureBox_MouseUp);
            // 
            // Control_groupBox
            // 
            this.Control_groupBox.Controls.Add(this.panel2);
            this.Control_groupBox.Location = new System.Drawing.Point(983, 304);
            this.Control_groupBox.Margin = new System.Windows.Forms.Padding(4);
            this.Control_groupBox.Name = "Control_groupBox";
            this.Control_groupBox.Padding = new System.Windows.Forms.Padding(4);
            this.Control_groupBox.Size = new System.Drawing.Size(334, 251);
            this.Control_groupBox.TabIndex = 2;
            this.Control_groupBox.TabStop = false;
            this.Control_groupBox.Text = "Controller";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(4, 22);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(326, 225);
            this.panel2.TabIndex = 0;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.SaveDefaultSetting_btn, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.DeletePoint_btn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Calibrate_btn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.SaveFile_btn, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.Verify_btn, 0, 2);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(326, 225);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // SaveDefaultSetting_btn
            // 
            this.SaveDefaultSetting_btn.Location = new System.Drawing.Point(166, 78);
            this.SaveDefaultSetting_btn.Name = "SaveDefaultSetting_btn";
            this.SaveDefaultSetting_btn.Size = new System.Drawing.Size(157, 66);
            this.SaveDefaultSetting_btn.TabIndex = 3;
            this.SaveDefaultSetting_btn.Text = "Save default setting";
            this.SaveDefaultSetting_btn.UseVisualStyleBackColor = true;
            this.SaveDefaultSetting_btn.Click += new System.EventHandler(this.SaveDefaultSetting_btn_Click);
            // 
            // DeletePoint_btn
            // 
            this.DeletePoint_btn.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.DeletePoint_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.DeletePoint_btn.Image = global::DataCollectApp.Properties.Resources.icons8_remove_32;
            this.DeletePoint_btn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DeletePoint_btn.Location = new System.Drawing.Point(3, 3);
            this.DeletePoint_btn.Name = "DeletePoint_btn";
            this.DeletePoint_btn.Size = new System.Drawing.Size(157, 66);
            this.DeletePoint_btn.TabIndex = 0;
            this.DeletePoint_btn.Text = "Delete Point";
            this.DeletePoint_btn.UseVisualStyleBackColor = false;
            this.DeletePoint_btn.Click += new System.EventHandler(this.DeletePoint_btn_Click);
            // 
            // Calibrate_btn
            // 
            this.Calibrate_btn.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.Calibrate_btn.Image = global::DataCollectApp.Properties.Resources.icons8_camera_automation_32;
            this.Calibrate_btn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Calibrate_btn.Location = new System.Drawing.Point(166, 3);
            this.Calibrate_btn.Name = "Calibrate_btn";
            this.Calibrate_btn.Size = new System.Drawing.Size(157, 66);
            this.Calibrate_btn.TabIndex = 1;
            this.Calibrate_btn.Text = "Calibrate";
            this.Calibrate_btn.UseVisualStyleBackColor = false;
            this.Calibrate_btn.Click += new System.EventHandler(this.Calibrate_btn_Click);
            // 
            // SaveFile_btn
            // 
            this.SaveFile_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SaveFile_btn.Image = global::DataCollectApp.Properties.Resources.savefileicon;
            this.SaveFile_btn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SaveFile_btn.Location = new System.Drawing.Point(3, 78);
            this.SaveFile_btn.Name = "SaveFile_btn";
            this.SaveFile_btn.Size = new System.Drawing.Size(157, 66);
            this.SaveFile_btn.TabIndex = 2;
            this.SaveFile_btn.Text = "Save file";
            this.SaveFile_btn.UseVisualStyleBackColor = true;
            this.SaveFile_btn.Click += new System.EventHandler(this.SaveFile_btn_Click);
            // 
            // Verify_btn
            // 
            this.Verify_btn.Location = new System.Drawing.Point(3, 153);
            this.Verify_btn.Name = "Verify_btn";
            this.Verify_btn.Size = new System.Drawing.Size(157, 65);
            this.Verify_btn.TabIndex = 4;
            this.Verify_btn.Text = "Verify";
            this.Verify_btn.UseVisualStyleBackColor = true;
            this.Verify_btn.Click += new System.EventHandler(this.Verify_btn_Click);
            // 
            // CalibrationStatus_textbox
            // 
            this.CalibrationStatus_textbox.Location = new System.Drawing.Point(12, 580);
            this.CalibrationStatus_textbox.Margin = new System.Windows.Forms.Padding(4);
            this.CalibrationStatus_textbox.Name = "CalibrationStatus_textbox";
            this.CalibrationStatus_textbox.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.CalibrationStatus_textbox.Size = new System.Drawing.Size(1301, 132);
            this.CalibrationStatus_textbox.TabIndex = 0;
            this.CalibrationStatus_textbox.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel3);
            this.groupBox1.Location = new System.Drawing.Point(983, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(344, 285);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Setting Parameter";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.DirectionXGap_lbl, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.DirectionXGap_txtbx, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.DirectionYGap_lbl, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.DirectionYGap_txtbx, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel6, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel7, 1, 3);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(4, 21);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(334, 258);
            this.tableLayoutPanel3.TabIndex = 4;
            // 
            // DirectionXGap_lbl
            // 
            this.DirectionXGap_lbl.AutoSize = true;
            this.DirectionXGap_lbl.Location = new System.Drawing.Point(3, 0);
            this.DirectionXGap_lbl.Name = "DirectionXGap_lbl";
            this.DirectionXGap_lbl.Size = new System.Drawing.Size(66, 30);
            this.DirectionXGap_lbl.TabIndex = 0;
            this.DirectionXGap_lbl.Text = "X distance\n(mm)";
            // 
            // DirectionXGap_txtbx
            // 
            this.DirectionXGap_txtbx.Location = new System.Drawing.Point(170, 3);
            this.DirectionXGap_txtbx.Name = "DirectionXGap_txtbx";
            this.DirectionXGap_txtbx.Size = new System.Drawing.Size(157, 25);
            this.DirectionXGap_txtbx.TabIndex = 1;
            this.DirectionXGap_txtbx.Text = "3000";
            // 
            // DirectionYGap_lbl
            // 
            this.DirectionYGap_lbl.AutoSize = true;
            this.DirectionYGap_lbl.Location = new System.Drawing.Point(3, 64);
            this.DirectionYGap_lbl.Name = "DirectionYGap_lbl";
            this.DirectionYGap_lbl.Size = new System.Drawing.Size(66, 30);
            this.DirectionYGap_lbl.TabIndex = 2;
            this.DirectionYGap_lbl.Text = "Y distance\n(mm)";
            // 
            // DirectionYGap_txtbx
            // 
            this.DirectionYGap_txtbx.Location = new System.Drawing.Point(170, 67);
            this.DirectionYGap_txtbx.Name = "DirectionYGap_txtbx";
            this.DirectionYGap_txtbx.Size = new System.Drawing.Size(157, 25);
            this.DirectionYGap_txtbx.TabIndex = 3;
            this.DirectionYGap_txtbx.Text = "6040";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.Right_Upper_shift, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.Right_Lower_shift, 0, 1);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(170, 131);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(157, 58);
            this.tableLayoutPanel4.TabIndex = 5;
            // 
            // Right_Upper_shift
            // 
            this.Right_Upper_shift.Location = new System.Drawing.Point(3, 3);
            this.Right_Upper_shift.Name = "Right_Upper_shift";
            this.Right_Upper_shift.Size = new System.Drawing.Size(151, 25);
            this.Right_Upper_shift.TabIndex = 0;
            this.Right_Upper_shift.Text = "0";
            // 
            // Right_Lower_shift
            // 
            this.Right_Lower_shift.Location = new System.Drawing.Point(3, 32);
            this.Right_Lower_shift.Name = "Right_Lower_shift";
            this.Right_Lower_shift.Size = new System.Drawing.Size(151, 25);
            this.Right_Lower_shift.TabIndex = 1;
            this.Right_Lower_shift.Text = "0";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 131);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(157, 58);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(149, 15);
            this.label4.TabIndex = 0;
            this.label4.Text = "Right side upper distance";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(149, 15);
            this.label5.TabIndex = 1;
            this.label5.Text = "Right side lower distance";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.label6, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.label7, 0, 1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 195);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(157, 60);
            this.tableLayoutPanel6.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(142, 15);
            this.label6.TabIndex = 0;
            this.label6.Text = "Left side upper distance";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 30);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(142, 15);
            this.label7.TabIndex = 1;
            this.label7.Text = "Left side lower distance";
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.Left_Upper_shift, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.Left_Lower_shift, 0, 1);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(170, 195);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(157, 60);
            this.tableLayoutPanel7.TabIndex = 8;
            // 
            // Left_Upper_shift
            // 
            this.Left_Upper_shift.Location = new System.Drawing.Point(3, 3);
            this.Left_Upper_shift.Name = "Left_Upper_shift";
            this.Left_Upper_shift.Size = new System.Drawing.Size(151, 25);
            this.Left_Upper_shift.TabIndex = 0;
            this.Left_Upper_shift.Text = "0";
            // 
            // Left_Lower_shift
            // 
            this.Left_Lower_shift.Location = new System.Drawing.Point(3, 33);
            this.Left_Lower_shift.Name = "Left_Lower_shift";
            this.Left_Lower_shift.Size = new System.Drawing.Size(151, 25);
            this.Left_Lower_shift.TabIndex = 1;
            this.Left_Lower_shift.Text = "0";
            // 
            // CameraCalibrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1335, 716);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.CalibrationStatus_textbox);
            this.Controls.Add(this.Control_groupBox);
            this.Controls.Add(this.ImageViewer_groupBox);
            this.Font = new System.Drawing.Font("新細明體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "CameraCalibrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Camera Calibration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CameraCalibrationForm_FormClosing);
            this.ImageViewer_groupBox.ResumeLayout(false);
            this.ImageViewer_groupBox.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.Zoom_panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ZoomArea_pictureBox)).EndInit();
            this.ImageViewer_tabControl.ResumeLayout(false);
            this.FrontView_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Front_pictureBox)).EndInit();
            this.RightView_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Right_pictureBox)).EndInit();
            this.RearView_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Rear_pictureBox)).EndInit();
            this.LeftView_tabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Left_pictureBox)).EndInit();
            this.Control_groupBox.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox ImageViewer_groupBox;
        private System.Windows.Forms.TabControl ImageViewer_tabControl;
        private System.Windows.Forms.TabPage FrontView_tabPage;
        private System.Windows.Forms.PictureBox Front_pictureBox;
        private System.Windows.Forms.TabPage RightView_tabPage;
        private System.Windows.Forms.PictureBox Right_pictureBox;
        private System.Windows.Forms.TabPage RearView_tabPage;
        private System.Windows.Forms.TabPage LeftView_tabPage;
        private System.Windows.Forms.PictureBox Rear_pictureBox;
        private System.Windows.Forms.PictureBox Left_pictureBox;
        private System.Windows.Forms.GroupBox Control_groupBox;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox ZoomArea_pictureBox;
        private System.Windows.Forms.Panel Zoom_panel;
        private System.Windows.Forms.RichTextBox CalibrationStatus_textbox;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Button DeletePoint_btn;
        private Button Calibrate_btn;
        private Button SaveFile_btn;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel3;
        private Label DirectionXGap_lbl;
        private TextBox DirectionXGap_txtbx;
        private Label DirectionYGap_lbl;
        private TextBox DirectionYGap_txtbx;
        private Button SaveDefaultSetting_btn;
        private Label label3;
        private Label label2;
        private TextBox SideY_shift;
        private TextBox FrontY_shift;
        private TextBox chartXsize;
        private Label chartsize;
        private TextBox chartYsize;
        private TextBox SideX_shift;
        private TextBox FrontX_shift;
        private TableLayoutPanel tableLayoutPanel4;
        private TextBox Right_Upper_shift;
        private TextBox Right_Lower_shift;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label4;
        private Label label5;
        private TableLayoutPanel tableLayoutPanel6;
        private Label label6;
        private Label label7;
        private TableLayoutPanel tableLayoutPanel7;
        private TextBox Left_Upper_shift;
        private TextBox Left_Lower_shift;
        private Button Verify_btn;
        private TextBox WorldPosition_txtbx;
        private Label WorldPosition_lbl;
    }
}
