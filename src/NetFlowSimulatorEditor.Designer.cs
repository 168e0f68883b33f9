namespace NetFlowGenerator {
    partial class NetFlowSimulatorEditor {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.label8 = new System.Windows.Forms.Label();
            this.samplingInterval = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.samplingMode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.engineId = new System.Windows.Forms.TextBox();
            this.engineType = new System.Windows.Forms.TextBox();
            this.version5Header_Label_SamplingInterval = new System.Windows.Forms.Label();
            this.version5Header_Label_SamplingMode = new System.Windows.Forms.Label();
            this.version5Header_Label_EngineId = new System.Windows.Forms.Label();
            this.version5Header_Label_EngineType = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.netFlowVersion = new System.Windows.Forms.ComboBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.intervalBetweenPackets = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ipAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(209, 174);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(44, 13);
            this.label8.TabIndex = 152;
            this.label8.Text = "(14 bits)";
            this.label8.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // samplingInterval
            // 
            this.samplingInterval.Location = new System.Drawing.Point(98, 171);
            this.samplingInterval.MaxLength = 5;
            this.samplingInterval.Name = "samplingInterval";
            this.samplingInterval.Size = new System.Drawing.Size(40, 20);
            this.samplingInterval.TabIndex = 7;
            this.samplingInterval.Text = "1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(215, 148);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(38, 13);
            this.label7.TabIndex = 151;
            this.label7.Text = "(2 bits)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // samplingMode
            // 
            this.samplingMode.Location = new System.Drawing.Point(98, 145);
            this.samplingMode.MaxLength = 1;
            this.samplingMode.Name = "samplingMode";
            this.samplingMode.Size = new System.Drawing.Size(40, 20);
            this.samplingMode.TabIndex = 6;
            this.samplingMode.Text = "1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(211, 122);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 150;
            this.label6.Text = "(1 byte)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(211, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 149;
            this.label5.Text = "(1 byte)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // engineId
            // 
            this.engineId.Location = new System.Drawing.Point(98, 119);
            this.engineId.MaxLength = 3;
            this.engineId.Name = "engineId";
            this.engineId.Size = new System.Drawing.Size(40, 20);
            this.engineId.TabIndex = 5;
            this.engineId.Text = "1";
            // 
            // engineType
            // 
            this.engineType.Location = new System.Drawing.Point(98, 93);
            this.engineType.MaxLength = 3;
            this.engineType.Name = "engineType";
            this.engineType.Size = new System.Drawing.Size(40, 20);
            this.engineType.TabIndex = 4;
            this.engineType.Text = "1";
            // 
            // version5Header_Label_SamplingInterval
            // 
            this.version5Header_Label_SamplingInterval.AutoSize = true;
            this.version5Header_Label_SamplingInterval.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Header_Label_SamplingInterval.Location = new System.Drawing.Point(9, 174);
            this.version5Header_Label_SamplingInterval.Name = "version5Header_Label_SamplingInterval";
            this.version5Header_Label_SamplingInterval.Size = new System.Drawing.Size(87, 13);
            this.version5Header_Label_SamplingInterval.TabIndex = 147;
            this.version5Header_Label_SamplingInterval.Text = "Sampling interval";
            // 
            // version5Header_Label_SamplingMode
            // 
            this.version5Header_Label_SamplingMode.AutoSize = true;
            this.version5Header_Label_SamplingMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Header_Label_SamplingMode.Location = new System.Drawing.Point(9, 148);
            this.version5Header_Label_SamplingMode.Name = "version5Header_Label_SamplingMode";
            this.version5Header_Label_SamplingMode.Size = new System.Drawing.Size(79, 13);
            this.version5Header_Label_SamplingMode.TabIndex = 146;
            this.version5Header_Label_SamplingMode.Text = "Sampling mode";
            // 
            // version5Header_Label_EngineId
            // 
            this.version5Header_Label_EngineId.AutoSize = true;
            this.version5Header_Label_EngineId.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Header_Label_EngineId.Location = new System.Drawing.Point(9, 122);
            this.version5Header_Label_EngineId.Name = "version5Header_Label_EngineId";
            this.version5Header_Label_EngineId.Size = new System.Drawing.Size(54, 13);
            this.version5Header_Label_EngineId.TabIndex = 145;
            this.version5Header_Label_EngineId.Text = "Engine ID";
            // 
            // version5Header_Label_EngineType
            // 
            this.version5Header_Label_EngineType.AutoSize = true;
            this.version5Header_Label_EngineType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Header_Label_EngineType.Location = new System.Drawing.Point(9, 96);
            this.version5Header_Label_EngineType.Name = "version5Header_Label_EngineType";
            this.version5Header_Label_EngineType.Size = new System.Drawing.Size(63, 13);
            this.version5Header_Label_EngineType.TabIndex = 144;
            this.version5Header_Label_EngineType.Text = "Engine type";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(179, 197);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 9;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // saveButton
            // 
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.Location = new System.Drawing.Point(98, 197);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 8;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 13);
            this.label1.TabIndex = 153;
            this.label1.Text = "NetFlow version";
            // 
            // netFlowVersion
            // 
            this.netFlowVersion.DisplayMember = "Name";
            this.netFlowVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.netFlowVersion.FormattingEnabled = true;
            this.netFlowVersion.Location = new System.Drawing.Point(98, 36);
            this.netFlowVersion.Name = "netFlowVersion";
            this.netFlowVersion.Size = new System.Drawing.Size(156, 21);
            this.netFlowVersion.TabIndex = 2;
            this.netFlowVersion.SelectedIndexChanged += new System.EventHandler(this.netFlowVersion_SelectedIndexChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // intervalBetweenPackets
            // 
            this.intervalBetweenPackets.Location = new System.Drawing.Point(173, 63);
            this.intervalBetweenPackets.MaxLength = 9;
            this.intervalBetweenPackets.Name = "intervalBetweenPackets";
            this.intervalBetweenPackets.Size = new System.Drawing.Size(81, 20);
            this.intervalBetweenPackets.TabIndex = 3;
            this.intervalBetweenPackets.Text = "500";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(9, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 13);
            this.label3.TabIndex = 155;
            this.label3.Text = "Interval between packets (ms):";
            // 
            // ipAddress
            // 
            this.ipAddress.Location = new System.Drawing.Point(98, 10);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.Size = new System.Drawing.Size(157, 20);
            this.ipAddress.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 13);
            this.label2.TabIndex = 158;
            this.label2.Text = "IP address";
            // 
            // NetFlowSimulatorEditor
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(279, 233);
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.intervalBetweenPackets);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.netFlowVersion);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.samplingInterval);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.samplingMode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.engineId);
            this.Controls.Add(this.engineType);
            this.Controls.Add(this.version5Header_Label_SamplingInterval);
            this.Controls.Add(this.version5Header_Label_SamplingMode);
            this.Controls.Add(this.version5Header_Label_EngineId);
            this.Controls.Add(this.version5Header_Label_EngineType);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.saveButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "NetFlowSimulatorEditor";
            this.Text = "Router";
            this.Load += new System.EventHandler(this.NetFlowSimulatorEditor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox samplingInterval;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox samplingMode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox engineId;
        private System.Windows.Forms.TextBox engineType;
        private System.Windows.Forms.Label version5Header_Label_SamplingInterval;
        private System.Windows.Forms.Label version5Header_Label_SamplingMode;
        private System.Windows.Forms.Label version5Header_Label_EngineId;
        private System.Windows.Forms.Label version5Header_Label_EngineType;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox netFlowVersion;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TextBox intervalBetweenPackets;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox ipAddress;
        private System.Windows.Forms.Label label2;
    }
}
