namespace NetFlowGenerator {
    partial class MainForm {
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
            this.networkDeviceLabel = new System.Windows.Forms.Label();
            this.collectorIpAddressLabel = new System.Windows.Forms.Label();
            this.collectorPortLabel = new System.Windows.Forms.Label();
            this.packetsToSendLabel = new System.Windows.Forms.Label();
            this.minutesToSendLabel = new System.Windows.Forms.Label();
            this.networkDevice = new System.Windows.Forms.ComboBox();
            this.collectorIpAddress = new System.Windows.Forms.TextBox();
            this.collectorPort = new System.Windows.Forms.TextBox();
            this.packetsToSend = new System.Windows.Forms.TextBox();
            this.minutesToSend = new System.Windows.Forms.TextBox();
            this.routers = new System.Windows.Forms.ListView();
            this.ipAddressColumn = new System.Windows.Forms.ColumnHeader();
            this.versionColumn = new System.Windows.Forms.ColumnHeader();
            this.packetsSentColumn = new System.Windows.Forms.ColumnHeader();
            this.addButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // networkDeviceLabel
            // 
            this.networkDeviceLabel.AutoSize = true;
            this.networkDeviceLabel.Location = new System.Drawing.Point(9, 15);
            this.networkDeviceLabel.Name = "networkDeviceLabel";
            this.networkDeviceLabel.Size = new System.Drawing.Size(80, 13);
            this.networkDeviceLabel.TabIndex = 20;
            this.networkDeviceLabel.Text = "Network device";
            // 
            // collectorIpAddressLabel
            // 
            this.collectorIpAddressLabel.AutoSize = true;
            this.collectorIpAddressLabel.Location = new System.Drawing.Point(9, 41);
            this.collectorIpAddressLabel.Name = "collectorIpAddressLabel";
            this.collectorIpAddressLabel.Size = new System.Drawing.Size(103, 13);
            this.collectorIpAddressLabel.TabIndex = 21;
            this.collectorIpAddressLabel.Text = "Collector IP address";
            // 
            // collectorPortLabel
            // 
            this.collectorPortLabel.AutoSize = true;
            this.collectorPortLabel.Location = new System.Drawing.Point(290, 41);
            this.collectorPortLabel.Name = "collectorPortLabel";
            this.collectorPortLabel.Size = new System.Drawing.Size(26, 13);
            this.collectorPortLabel.TabIndex = 22;
            this.collectorPortLabel.Text = "Port";
            // 
            // packetsToSendLabel
            // 
            this.packetsToSendLabel.AutoSize = true;
            this.packetsToSendLabel.Location = new System.Drawing.Point(9, 67);
            this.packetsToSendLabel.Name = "packetsToSendLabel";
            this.packetsToSendLabel.Size = new System.Drawing.Size(83, 13);
            this.packetsToSendLabel.TabIndex = 23;
            this.packetsToSendLabel.Text = "Packets to send";
            // 
            // minutesToSendLabel
            // 
            this.minutesToSendLabel.AutoSize = true;
            this.minutesToSendLabel.Location = new System.Drawing.Point(230, 67);
            this.minutesToSendLabel.Name = "minutesToSendLabel";
            this.minutesToSendLabel.Size = new System.Drawing.Size(83, 13);
            this.minutesToSendLabel.TabIndex = 24;
            this.minutesToSendLabel.Text = "Minutes to send";
            // 
            // networkDevice
            // 
            this.networkDevice.DisplayMember = "Name";
            this.networkDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.networkDevice.FormattingEnabled = true;
            this.networkDevice.Location = new System.Drawing.Point(130, 12);
            this.networkDevice.Name = "networkDevice";
            this.networkDevice.Size = new System.Drawing.Size(252, 21);
            this.networkDevice.TabIndex = 1;
            // 
            // collectorIpAddress
            // 
            this.collectorIpAddress.Location = new System.Drawing.Point(130, 38);
            this.collectorIpAddress.Name = "collectorIpAddress";
            this.collectorIpAddress.Size = new System.Drawing.Size(147, 20);
            this.collectorIpAddress.TabIndex = 2;
            // 
            // collectorPort
            // 
            this.collectorPort.Location = new System.Drawing.Point(322, 38);
            this.collectorPort.MaxLength = 5;
            this.collectorPort.Name = "collectorPort";
            this.collectorPort.Size = new System.Drawing.Size(60, 20);
            this.collectorPort.TabIndex = 3;
            this.collectorPort.Text = "2055";
            // 
            // packetsToSend
            // 
            this.packetsToSend.Location = new System.Drawing.Point(130, 64);
            this.packetsToSend.MaxLength = 9;
            this.packetsToSend.Name = "packetsToSend";
            this.packetsToSend.Size = new System.Drawing.Size(81, 20);
            this.packetsToSend.TabIndex = 4;
            this.packetsToSend.Text = "0";
            // 
            // minutesToSend
            // 
            this.minutesToSend.Location = new System.Drawing.Point(322, 64);
            this.minutesToSend.MaxLength = 9;
            this.minutesToSend.Name = "minutesToSend";
            this.minutesToSend.Size = new System.Drawing.Size(60, 20);
            this.minutesToSend.TabIndex = 5;
            this.minutesToSend.Text = "0";
            // 
            // routers
            // 
            this.routers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ipAddressColumn,
            this.versionColumn,
            this.packetsSentColumn});
            this.routers.FullRowSelect = true;
            this.routers.HideSelection = false;
            this.routers.Location = new System.Drawing.Point(12, 93);
            this.routers.Name = "routers";
            this.routers.Size = new System.Drawing.Size(370, 194);
            this.routers.TabIndex = 6;
            this.routers.UseCompatibleStateImageBehavior = false;
            this.routers.View = System.Windows.Forms.View.Details;
            this.routers.DoubleClick += new System.EventHandler(this.editButton_Click);
            // 
            // ipAddressColumn
            // 
            this.ipAddressColumn.Text = "IP address";
            this.ipAddressColumn.Width = 130;
            // 
            // versionColumn
            // 
            this.versionColumn.Text = "NetFlow version";
            this.versionColumn.Width = 130;
            // 
            // packetsSentColumn
            // 
            this.packetsSentColumn.Text = "Packets sent";
            this.packetsSentColumn.Width = 100;
            // 
            // addButton
            // 
            this.addButton.Location = new System.Drawing.Point(392, 93);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(75, 23);
            this.addButton.TabIndex = 7;
            this.addButton.Text = "Add...";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // editButton
            // 
            this.editButton.Location = new System.Drawing.Point(392, 122);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(75, 23);
            this.editButton.TabIndex = 8;
            this.editButton.Text = "Edit...";
            this.editButton.UseVisualStyleBackColor = true;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Location = new System.Drawing.Point(392, 151);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(75, 23);
            this.removeButton.TabIndex = 9;
            this.removeButton.Text = "Remove";
            this.removeButton.UseVisualStyleBackColor = true;
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(392, 235);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(75, 23);
            this.startButton.TabIndex = 10;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            this.stopButton.Location = new System.Drawing.Point(392, 264);
            this.stopButton.Name = "stopButton";
            this.stopButton.Size = new System.Drawing.Size(75, 23);
            this.stopButton.TabIndex = 11;
            this.stopButton.Text = "Stop";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(479, 299);
            this.Controls.Add(this.networkDeviceLabel);
            this.Controls.Add(this.collectorIpAddressLabel);
            this.Controls.Add(this.collectorPortLabel);
            this.Controls.Add(this.packetsToSendLabel);
            this.Controls.Add(this.minutesToSendLabel);
            this.Controls.Add(this.networkDevice);
            this.Controls.Add(this.collectorIpAddress);
            this.Controls.Add(this.collectorPort);
            this.Controls.Add(this.packetsToSend);
            this.Controls.Add(this.minutesToSend);
            this.Controls.Add(this.routers);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.stopButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "NetFlow Generator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label networkDeviceLabel;
        private System.Windows.Forms.Label collectorIpAddressLabel;
        private System.Windows.Forms.Label collectorPortLabel;
        private System.Windows.Forms.Label packetsToSendLabel;
        private System.Windows.Forms.Label minutesToSendLabel;
        private System.Windows.Forms.ComboBox networkDevice;
        private System.Windows.Forms.TextBox collectorIpAddress;
        private System.Windows.Forms.TextBox collectorPort;
        private System.Windows.Forms.TextBox packetsToSend;
        private System.Windows.Forms.TextBox minutesToSend;
        private System.Windows.Forms.ListView routers;
        private System.Windows.Forms.ColumnHeader ipAddressColumn;
        private System.Windows.Forms.ColumnHeader versionColumn;
        private System.Windows.Forms.ColumnHeader packetsSentColumn;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button editButton;
        private System.Windows.Forms.Button removeButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.ErrorProvider errorProvider;
    }
}
