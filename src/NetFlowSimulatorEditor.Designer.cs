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
            this.version5Flows = new System.Windows.Forms.GroupBox();
            this.version5Flows_Label_From = new System.Windows.Forms.Label();
            this.version5Flows_Label_To = new System.Windows.Forms.Label();
            this.version5Flows_Label_Count = new System.Windows.Forms.Label();
            this.countFrom = new System.Windows.Forms.TextBox();
            this.countTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_SourceIp = new System.Windows.Forms.Label();
            this.sourceIpFrom = new System.Windows.Forms.TextBox();
            this.sourceIpTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_DestinationIp = new System.Windows.Forms.Label();
            this.destinationIpFrom = new System.Windows.Forms.TextBox();
            this.destinationIpTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_NextHop = new System.Windows.Forms.Label();
            this.nextHopFrom = new System.Windows.Forms.TextBox();
            this.nextHopTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_SourceSnmpInterface = new System.Windows.Forms.Label();
            this.sourceSnmpInterfaceFrom = new System.Windows.Forms.TextBox();
            this.sourceSnmpInterfaceTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_DestinationSnmpInterface = new System.Windows.Forms.Label();
            this.destinationSnmpInterfaceFrom = new System.Windows.Forms.TextBox();
            this.destinationSnmpInterfaceTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_PacketCount = new System.Windows.Forms.Label();
            this.packetCountFrom = new System.Windows.Forms.TextBox();
            this.packetCountTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_ByteCount = new System.Windows.Forms.Label();
            this.byteCountFrom = new System.Windows.Forms.TextBox();
            this.byteCountTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_UptimeStart = new System.Windows.Forms.Label();
            this.uptimeStartFrom = new System.Windows.Forms.TextBox();
            this.uptimeStartTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_UptimeEnd = new System.Windows.Forms.Label();
            this.uptimeEndFrom = new System.Windows.Forms.TextBox();
            this.uptimeEndTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_SourcePort = new System.Windows.Forms.Label();
            this.sourcePortFrom = new System.Windows.Forms.TextBox();
            this.sourcePortTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_DestinationPort = new System.Windows.Forms.Label();
            this.destinationPortFrom = new System.Windows.Forms.TextBox();
            this.destinationPortTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_Padding1 = new System.Windows.Forms.Label();
            this.padding1From = new System.Windows.Forms.TextBox();
            this.padding1To = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_TcpFlags = new System.Windows.Forms.Label();
            this.tcpFlagsFrom = new System.Windows.Forms.TextBox();
            this.tcpFlagsTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_TcpProtocol = new System.Windows.Forms.Label();
            this.tcpProtocolFrom = new System.Windows.Forms.TextBox();
            this.tcpProtocolTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_IpTos = new System.Windows.Forms.Label();
            this.ipTosFrom = new System.Windows.Forms.TextBox();
            this.ipTosTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_SourceSystemNumber = new System.Windows.Forms.Label();
            this.sourceSystemNumberFrom = new System.Windows.Forms.TextBox();
            this.sourceSystemNumberTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_DestinationSystemNumber = new System.Windows.Forms.Label();
            this.destinationSystemNumberFrom = new System.Windows.Forms.TextBox();
            this.destinationSystemNumberTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_SourceMask = new System.Windows.Forms.Label();
            this.sourceMaskFrom = new System.Windows.Forms.TextBox();
            this.sourceMaskTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_DestinationMask = new System.Windows.Forms.Label();
            this.destinationMaskFrom = new System.Windows.Forms.TextBox();
            this.destinationMaskTo = new System.Windows.Forms.TextBox();
            this.version5Flows_Label_Padding2 = new System.Windows.Forms.Label();
            this.padding2From = new System.Windows.Forms.TextBox();
            this.padding2To = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.version5Flows.SuspendLayout();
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
            // version5Flows
            // 
            this.version5Flows.Controls.Add(this.version5Flows_Label_From);
            this.version5Flows.Controls.Add(this.version5Flows_Label_To);
            this.version5Flows.Controls.Add(this.version5Flows_Label_Count);
            this.version5Flows.Controls.Add(this.countFrom);
            this.version5Flows.Controls.Add(this.countTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_SourceIp);
            this.version5Flows.Controls.Add(this.sourceIpFrom);
            this.version5Flows.Controls.Add(this.sourceIpTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_DestinationIp);
            this.version5Flows.Controls.Add(this.destinationIpFrom);
            this.version5Flows.Controls.Add(this.destinationIpTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_NextHop);
            this.version5Flows.Controls.Add(this.nextHopFrom);
            this.version5Flows.Controls.Add(this.nextHopTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_SourceSnmpInterface);
            this.version5Flows.Controls.Add(this.sourceSnmpInterfaceFrom);
            this.version5Flows.Controls.Add(this.sourceSnmpInterfaceTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_DestinationSnmpInterface);
            this.version5Flows.Controls.Add(this.destinationSnmpInterfaceFrom);
            this.version5Flows.Controls.Add(this.destinationSnmpInterfaceTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_PacketCount);
            this.version5Flows.Controls.Add(this.packetCountFrom);
            this.version5Flows.Controls.Add(this.packetCountTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_ByteCount);
            this.version5Flows.Controls.Add(this.byteCountFrom);
            this.version5Flows.Controls.Add(this.byteCountTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_UptimeStart);
            this.version5Flows.Controls.Add(this.uptimeStartFrom);
            this.version5Flows.Controls.Add(this.uptimeStartTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_UptimeEnd);
            this.version5Flows.Controls.Add(this.uptimeEndFrom);
            this.version5Flows.Controls.Add(this.uptimeEndTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_SourcePort);
            this.version5Flows.Controls.Add(this.sourcePortFrom);
            this.version5Flows.Controls.Add(this.sourcePortTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_DestinationPort);
            this.version5Flows.Controls.Add(this.destinationPortFrom);
            this.version5Flows.Controls.Add(this.destinationPortTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_Padding1);
            this.version5Flows.Controls.Add(this.padding1From);
            this.version5Flows.Controls.Add(this.padding1To);
            this.version5Flows.Controls.Add(this.version5Flows_Label_TcpFlags);
            this.version5Flows.Controls.Add(this.tcpFlagsFrom);
            this.version5Flows.Controls.Add(this.tcpFlagsTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_TcpProtocol);
            this.version5Flows.Controls.Add(this.tcpProtocolFrom);
            this.version5Flows.Controls.Add(this.tcpProtocolTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_IpTos);
            this.version5Flows.Controls.Add(this.ipTosFrom);
            this.version5Flows.Controls.Add(this.ipTosTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_SourceSystemNumber);
            this.version5Flows.Controls.Add(this.sourceSystemNumberFrom);
            this.version5Flows.Controls.Add(this.sourceSystemNumberTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_DestinationSystemNumber);
            this.version5Flows.Controls.Add(this.destinationSystemNumberFrom);
            this.version5Flows.Controls.Add(this.destinationSystemNumberTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_SourceMask);
            this.version5Flows.Controls.Add(this.sourceMaskFrom);
            this.version5Flows.Controls.Add(this.sourceMaskTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_DestinationMask);
            this.version5Flows.Controls.Add(this.destinationMaskFrom);
            this.version5Flows.Controls.Add(this.destinationMaskTo);
            this.version5Flows.Controls.Add(this.version5Flows_Label_Padding2);
            this.version5Flows.Controls.Add(this.padding2From);
            this.version5Flows.Controls.Add(this.padding2To);
            this.version5Flows.Location = new System.Drawing.Point(270, 4);
            this.version5Flows.Name = "version5Flows";
            this.version5Flows.Size = new System.Drawing.Size(375, 547);
            this.version5Flows.TabIndex = 10;
            this.version5Flows.TabStop = false;
            this.version5Flows.Text = "Version 5 flows";
            // 
            // version5Flows_Label_From
            // 
            this.version5Flows_Label_From.AutoSize = true;
            this.version5Flows_Label_From.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_From.Location = new System.Drawing.Point(175, 18);
            this.version5Flows_Label_From.Name = "version5Flows_Label_From";
            this.version5Flows_Label_From.Size = new System.Drawing.Size(30, 13);
            this.version5Flows_Label_From.TabIndex = 200;
            this.version5Flows_Label_From.Text = "From";
            // 
            // version5Flows_Label_To
            // 
            this.version5Flows_Label_To.AutoSize = true;
            this.version5Flows_Label_To.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_To.Location = new System.Drawing.Point(275, 18);
            this.version5Flows_Label_To.Name = "version5Flows_Label_To";
            this.version5Flows_Label_To.Size = new System.Drawing.Size(20, 13);
            this.version5Flows_Label_To.TabIndex = 201;
            this.version5Flows_Label_To.Text = "To";
            // 
            // version5Flows_Label_Count
            // 
            this.version5Flows_Label_Count.AutoSize = true;
            this.version5Flows_Label_Count.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_Count.Location = new System.Drawing.Point(8, 40);
            this.version5Flows_Label_Count.Name = "version5Flows_Label_Count";
            this.version5Flows_Label_Count.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_Count.TabIndex = 202;
            this.version5Flows_Label_Count.Text = "Count";
            // 
            // countFrom
            // 
            this.countFrom.Location = new System.Drawing.Point(170, 37);
            this.countFrom.MaxLength = 5;
            this.countFrom.Name = "countFrom";
            this.countFrom.Size = new System.Drawing.Size(95, 20);
            this.countFrom.TabIndex = 1;
            // 
            // countTo
            // 
            this.countTo.Location = new System.Drawing.Point(270, 37);
            this.countTo.MaxLength = 5;
            this.countTo.Name = "countTo";
            this.countTo.Size = new System.Drawing.Size(95, 20);
            this.countTo.TabIndex = 2;
            // 
            // version5Flows_Label_SourceIp
            // 
            this.version5Flows_Label_SourceIp.AutoSize = true;
            this.version5Flows_Label_SourceIp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_SourceIp.Location = new System.Drawing.Point(8, 64);
            this.version5Flows_Label_SourceIp.Name = "version5Flows_Label_SourceIp";
            this.version5Flows_Label_SourceIp.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_SourceIp.TabIndex = 203;
            this.version5Flows_Label_SourceIp.Text = "Source IP";
            // 
            // sourceIpFrom
            // 
            this.sourceIpFrom.Location = new System.Drawing.Point(170, 61);
            this.sourceIpFrom.MaxLength = 39;
            this.sourceIpFrom.Name = "sourceIpFrom";
            this.sourceIpFrom.Size = new System.Drawing.Size(95, 20);
            this.sourceIpFrom.TabIndex = 3;
            // 
            // sourceIpTo
            // 
            this.sourceIpTo.Location = new System.Drawing.Point(270, 61);
            this.sourceIpTo.MaxLength = 39;
            this.sourceIpTo.Name = "sourceIpTo";
            this.sourceIpTo.Size = new System.Drawing.Size(95, 20);
            this.sourceIpTo.TabIndex = 4;
            // 
            // version5Flows_Label_DestinationIp
            // 
            this.version5Flows_Label_DestinationIp.AutoSize = true;
            this.version5Flows_Label_DestinationIp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_DestinationIp.Location = new System.Drawing.Point(8, 88);
            this.version5Flows_Label_DestinationIp.Name = "version5Flows_Label_DestinationIp";
            this.version5Flows_Label_DestinationIp.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_DestinationIp.TabIndex = 204;
            this.version5Flows_Label_DestinationIp.Text = "Destination IP";
            // 
            // destinationIpFrom
            // 
            this.destinationIpFrom.Location = new System.Drawing.Point(170, 85);
            this.destinationIpFrom.MaxLength = 39;
            this.destinationIpFrom.Name = "destinationIpFrom";
            this.destinationIpFrom.Size = new System.Drawing.Size(95, 20);
            this.destinationIpFrom.TabIndex = 5;
            // 
            // destinationIpTo
            // 
            this.destinationIpTo.Location = new System.Drawing.Point(270, 85);
            this.destinationIpTo.MaxLength = 39;
            this.destinationIpTo.Name = "destinationIpTo";
            this.destinationIpTo.Size = new System.Drawing.Size(95, 20);
            this.destinationIpTo.TabIndex = 6;
            // 
            // version5Flows_Label_NextHop
            // 
            this.version5Flows_Label_NextHop.AutoSize = true;
            this.version5Flows_Label_NextHop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_NextHop.Location = new System.Drawing.Point(8, 112);
            this.version5Flows_Label_NextHop.Name = "version5Flows_Label_NextHop";
            this.version5Flows_Label_NextHop.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_NextHop.TabIndex = 205;
            this.version5Flows_Label_NextHop.Text = "Next hop";
            // 
            // nextHopFrom
            // 
            this.nextHopFrom.Location = new System.Drawing.Point(170, 109);
            this.nextHopFrom.MaxLength = 39;
            this.nextHopFrom.Name = "nextHopFrom";
            this.nextHopFrom.Size = new System.Drawing.Size(95, 20);
            this.nextHopFrom.TabIndex = 7;
            // 
            // nextHopTo
            // 
            this.nextHopTo.Location = new System.Drawing.Point(270, 109);
            this.nextHopTo.MaxLength = 39;
            this.nextHopTo.Name = "nextHopTo";
            this.nextHopTo.Size = new System.Drawing.Size(95, 20);
            this.nextHopTo.TabIndex = 8;
            // 
            // version5Flows_Label_SourceSnmpInterface
            // 
            this.version5Flows_Label_SourceSnmpInterface.AutoSize = true;
            this.version5Flows_Label_SourceSnmpInterface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_SourceSnmpInterface.Location = new System.Drawing.Point(8, 136);
            this.version5Flows_Label_SourceSnmpInterface.Name = "version5Flows_Label_SourceSnmpInterface";
            this.version5Flows_Label_SourceSnmpInterface.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_SourceSnmpInterface.TabIndex = 206;
            this.version5Flows_Label_SourceSnmpInterface.Text = "Source SNMP interface";
            // 
            // sourceSnmpInterfaceFrom
            // 
            this.sourceSnmpInterfaceFrom.Location = new System.Drawing.Point(170, 133);
            this.sourceSnmpInterfaceFrom.MaxLength = 5;
            this.sourceSnmpInterfaceFrom.Name = "sourceSnmpInterfaceFrom";
            this.sourceSnmpInterfaceFrom.Size = new System.Drawing.Size(95, 20);
            this.sourceSnmpInterfaceFrom.TabIndex = 9;
            // 
            // sourceSnmpInterfaceTo
            // 
            this.sourceSnmpInterfaceTo.Location = new System.Drawing.Point(270, 133);
            this.sourceSnmpInterfaceTo.MaxLength = 5;
            this.sourceSnmpInterfaceTo.Name = "sourceSnmpInterfaceTo";
            this.sourceSnmpInterfaceTo.Size = new System.Drawing.Size(95, 20);
            this.sourceSnmpInterfaceTo.TabIndex = 10;
            // 
            // version5Flows_Label_DestinationSnmpInterface
            // 
            this.version5Flows_Label_DestinationSnmpInterface.AutoSize = true;
            this.version5Flows_Label_DestinationSnmpInterface.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_DestinationSnmpInterface.Location = new System.Drawing.Point(8, 160);
            this.version5Flows_Label_DestinationSnmpInterface.Name = "version5Flows_Label_DestinationSnmpInterface";
            this.version5Flows_Label_DestinationSnmpInterface.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_DestinationSnmpInterface.TabIndex = 207;
            this.version5Flows_Label_DestinationSnmpInterface.Text = "Destination SNMP interface";
            // 
            // destinationSnmpInterfaceFrom
            // 
            this.destinationSnmpInterfaceFrom.Location = new System.Drawing.Point(170, 157);
            this.destinationSnmpInterfaceFrom.MaxLength = 5;
            this.destinationSnmpInterfaceFrom.Name = "destinationSnmpInterfaceFrom";
            this.destinationSnmpInterfaceFrom.Size = new System.Drawing.Size(95, 20);
            this.destinationSnmpInterfaceFrom.TabIndex = 11;
            // 
            // destinationSnmpInterfaceTo
            // 
            this.destinationSnmpInterfaceTo.Location = new System.Drawing.Point(270, 157);
            this.destinationSnmpInterfaceTo.MaxLength = 5;
            this.destinationSnmpInterfaceTo.Name = "destinationSnmpInterfaceTo";
            this.destinationSnmpInterfaceTo.Size = new System.Drawing.Size(95, 20);
            this.destinationSnmpInterfaceTo.TabIndex = 12;
            // 
            // version5Flows_Label_PacketCount
            // 
            this.version5Flows_Label_PacketCount.AutoSize = true;
            this.version5Flows_Label_PacketCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_PacketCount.Location = new System.Drawing.Point(8, 184);
            this.version5Flows_Label_PacketCount.Name = "version5Flows_Label_PacketCount";
            this.version5Flows_Label_PacketCount.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_PacketCount.TabIndex = 208;
            this.version5Flows_Label_PacketCount.Text = "Packet count";
            // 
            // packetCountFrom
            // 
            this.packetCountFrom.Location = new System.Drawing.Point(170, 181);
            this.packetCountFrom.MaxLength = 10;
            this.packetCountFrom.Name = "packetCountFrom";
            this.packetCountFrom.Size = new System.Drawing.Size(95, 20);
            this.packetCountFrom.TabIndex = 13;
            // 
            // packetCountTo
            // 
            this.packetCountTo.Location = new System.Drawing.Point(270, 181);
            this.packetCountTo.MaxLength = 10;
            this.packetCountTo.Name = "packetCountTo";
            this.packetCountTo.Size = new System.Drawing.Size(95, 20);
            this.packetCountTo.TabIndex = 14;
            // 
            // version5Flows_Label_ByteCount
            // 
            this.version5Flows_Label_ByteCount.AutoSize = true;
            this.version5Flows_Label_ByteCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_ByteCount.Location = new System.Drawing.Point(8, 208);
            this.version5Flows_Label_ByteCount.Name = "version5Flows_Label_ByteCount";
            this.version5Flows_Label_ByteCount.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_ByteCount.TabIndex = 209;
            this.version5Flows_Label_ByteCount.Text = "Byte count";
            // 
            // byteCountFrom
            // 
            this.byteCountFrom.Location = new System.Drawing.Point(170, 205);
            this.byteCountFrom.MaxLength = 10;
            this.byteCountFrom.Name = "byteCountFrom";
            this.byteCountFrom.Size = new System.Drawing.Size(95, 20);
            this.byteCountFrom.TabIndex = 15;
            // 
            // byteCountTo
            // 
            this.byteCountTo.Location = new System.Drawing.Point(270, 205);
            this.byteCountTo.MaxLength = 10;
            this.byteCountTo.Name = "byteCountTo";
            this.byteCountTo.Size = new System.Drawing.Size(95, 20);
            this.byteCountTo.TabIndex = 16;
            // 
            // version5Flows_Label_UptimeStart
            // 
            this.version5Flows_Label_UptimeStart.AutoSize = true;
            this.version5Flows_Label_UptimeStart.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_UptimeStart.Location = new System.Drawing.Point(8, 232);
            this.version5Flows_Label_UptimeStart.Name = "version5Flows_Label_UptimeStart";
            this.version5Flows_Label_UptimeStart.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_UptimeStart.TabIndex = 210;
            this.version5Flows_Label_UptimeStart.Text = "Uptime start";
            // 
            // uptimeStartFrom
            // 
            this.uptimeStartFrom.Location = new System.Drawing.Point(170, 229);
            this.uptimeStartFrom.MaxLength = 10;
            this.uptimeStartFrom.Name = "uptimeStartFrom";
            this.uptimeStartFrom.Size = new System.Drawing.Size(95, 20);
            this.uptimeStartFrom.TabIndex = 17;
            // 
            // uptimeStartTo
            // 
            this.uptimeStartTo.Location = new System.Drawing.Point(270, 229);
            this.uptimeStartTo.MaxLength = 10;
            this.uptimeStartTo.Name = "uptimeStartTo";
            this.uptimeStartTo.Size = new System.Drawing.Size(95, 20);
            this.uptimeStartTo.TabIndex = 18;
            // 
            // version5Flows_Label_UptimeEnd
            // 
            this.version5Flows_Label_UptimeEnd.AutoSize = true;
            this.version5Flows_Label_UptimeEnd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_UptimeEnd.Location = new System.Drawing.Point(8, 256);
            this.version5Flows_Label_UptimeEnd.Name = "version5Flows_Label_UptimeEnd";
            this.version5Flows_Label_UptimeEnd.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_UptimeEnd.TabIndex = 211;
            this.version5Flows_Label_UptimeEnd.Text = "Uptime end";
            // 
            // uptimeEndFrom
            // 
            this.uptimeEndFrom.Location = new System.Drawing.Point(170, 253);
            this.uptimeEndFrom.MaxLength = 10;
            this.uptimeEndFrom.Name = "uptimeEndFrom";
            this.uptimeEndFrom.Size = new System.Drawing.Size(95, 20);
            this.uptimeEndFrom.TabIndex = 19;
            // 
            // uptimeEndTo
            // 
            this.uptimeEndTo.Location = new System.Drawing.Point(270, 253);
            this.uptimeEndTo.MaxLength = 10;
            this.uptimeEndTo.Name = "uptimeEndTo";
            this.uptimeEndTo.Size = new System.Drawing.Size(95, 20);
            this.uptimeEndTo.TabIndex = 20;
            // 
            // version5Flows_Label_SourcePort
            // 
            this.version5Flows_Label_SourcePort.AutoSize = true;
            this.version5Flows_Label_SourcePort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_SourcePort.Location = new System.Drawing.Point(8, 280);
            this.version5Flows_Label_SourcePort.Name = "version5Flows_Label_SourcePort";
            this.version5Flows_Label_SourcePort.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_SourcePort.TabIndex = 212;
            this.version5Flows_Label_SourcePort.Text = "Source port";
            // 
            // sourcePortFrom
            // 
            this.sourcePortFrom.Location = new System.Drawing.Point(170, 277);
            this.sourcePortFrom.MaxLength = 5;
            this.sourcePortFrom.Name = "sourcePortFrom";
            this.sourcePortFrom.Size = new System.Drawing.Size(95, 20);
            this.sourcePortFrom.TabIndex = 21;
            // 
            // sourcePortTo
            // 
            this.sourcePortTo.Location = new System.Drawing.Point(270, 277);
            this.sourcePortTo.MaxLength = 5;
            this.sourcePortTo.Name = "sourcePortTo";
            this.sourcePortTo.Size = new System.Drawing.Size(95, 20);
            this.sourcePortTo.TabIndex = 22;
            // 
            // version5Flows_Label_DestinationPort
            // 
            this.version5Flows_Label_DestinationPort.AutoSize = true;
            this.version5Flows_Label_DestinationPort.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_DestinationPort.Location = new System.Drawing.Point(8, 304);
            this.version5Flows_Label_DestinationPort.Name = "version5Flows_Label_DestinationPort";
            this.version5Flows_Label_DestinationPort.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_DestinationPort.TabIndex = 213;
            this.version5Flows_Label_DestinationPort.Text = "Destination port";
            // 
            // destinationPortFrom
            // 
            this.destinationPortFrom.Location = new System.Drawing.Point(170, 301);
            this.destinationPortFrom.MaxLength = 5;
            this.destinationPortFrom.Name = "destinationPortFrom";
            this.destinationPortFrom.Size = new System.Drawing.Size(95, 20);
            this.destinationPortFrom.TabIndex = 23;
            // 
            // destinationPortTo
            // 
            this.destinationPortTo.Location = new System.Drawing.Point(270, 301);
            this.destinationPortTo.MaxLength = 5;
            this.destinationPortTo.Name = "destinationPortTo";
            this.destinationPortTo.Size = new System.Drawing.Size(95, 20);
            this.destinationPortTo.TabIndex = 24;
            // 
            // version5Flows_Label_Padding1
            // 
            this.version5Flows_Label_Padding1.AutoSize = true;
            this.version5Flows_Label_Padding1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_Padding1.Location = new System.Drawing.Point(8, 328);
            this.version5Flows_Label_Padding1.Name = "version5Flows_Label_Padding1";
            this.version5Flows_Label_Padding1.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_Padding1.TabIndex = 214;
            this.version5Flows_Label_Padding1.Text = "Padding 1";
            // 
            // padding1From
            // 
            this.padding1From.Location = new System.Drawing.Point(170, 325);
            this.padding1From.MaxLength = 3;
            this.padding1From.Name = "padding1From";
            this.padding1From.Size = new System.Drawing.Size(95, 20);
            this.padding1From.TabIndex = 25;
            // 
            // padding1To
            // 
            this.padding1To.Location = new System.Drawing.Point(270, 325);
            this.padding1To.MaxLength = 3;
            this.padding1To.Name = "padding1To";
            this.padding1To.Size = new System.Drawing.Size(95, 20);
            this.padding1To.TabIndex = 26;
            // 
            // version5Flows_Label_TcpFlags
            // 
            this.version5Flows_Label_TcpFlags.AutoSize = true;
            this.version5Flows_Label_TcpFlags.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_TcpFlags.Location = new System.Drawing.Point(8, 352);
            this.version5Flows_Label_TcpFlags.Name = "version5Flows_Label_TcpFlags";
            this.version5Flows_Label_TcpFlags.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_TcpFlags.TabIndex = 215;
            this.version5Flows_Label_TcpFlags.Text = "TCP flags";
            // 
            // tcpFlagsFrom
            // 
            this.tcpFlagsFrom.Location = new System.Drawing.Point(170, 349);
            this.tcpFlagsFrom.MaxLength = 3;
            this.tcpFlagsFrom.Name = "tcpFlagsFrom";
            this.tcpFlagsFrom.Size = new System.Drawing.Size(95, 20);
            this.tcpFlagsFrom.TabIndex = 27;
            // 
            // tcpFlagsTo
            // 
            this.tcpFlagsTo.Location = new System.Drawing.Point(270, 349);
            this.tcpFlagsTo.MaxLength = 3;
            this.tcpFlagsTo.Name = "tcpFlagsTo";
            this.tcpFlagsTo.Size = new System.Drawing.Size(95, 20);
            this.tcpFlagsTo.TabIndex = 28;
            // 
            // version5Flows_Label_TcpProtocol
            // 
            this.version5Flows_Label_TcpProtocol.AutoSize = true;
            this.version5Flows_Label_TcpProtocol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_TcpProtocol.Location = new System.Drawing.Point(8, 376);
            this.version5Flows_Label_TcpProtocol.Name = "version5Flows_Label_TcpProtocol";
            this.version5Flows_Label_TcpProtocol.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_TcpProtocol.TabIndex = 216;
            this.version5Flows_Label_TcpProtocol.Text = "TCP protocol";
            // 
            // tcpProtocolFrom
            // 
            this.tcpProtocolFrom.Location = new System.Drawing.Point(170, 373);
            this.tcpProtocolFrom.MaxLength = 3;
            this.tcpProtocolFrom.Name = "tcpProtocolFrom";
            this.tcpProtocolFrom.Size = new System.Drawing.Size(95, 20);
            this.tcpProtocolFrom.TabIndex = 29;
            // 
            // tcpProtocolTo
            // 
            this.tcpProtocolTo.Location = new System.Drawing.Point(270, 373);
            this.tcpProtocolTo.MaxLength = 3;
            this.tcpProtocolTo.Name = "tcpProtocolTo";
            this.tcpProtocolTo.Size = new System.Drawing.Size(95, 20);
            this.tcpProtocolTo.TabIndex = 30;
            // 
            // version5Flows_Label_IpTos
            // 
            this.version5Flows_Label_IpTos.AutoSize = true;
            this.version5Flows_Label_IpTos.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_IpTos.Location = new System.Drawing.Point(8, 400);
            this.version5Flows_Label_IpTos.Name = "version5Flows_Label_IpTos";
            this.version5Flows_Label_IpTos.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_IpTos.TabIndex = 217;
            this.version5Flows_Label_IpTos.Text = "IP ToS";
            // 
            // ipTosFrom
            // 
            this.ipTosFrom.Location = new System.Drawing.Point(170, 397);
            this.ipTosFrom.MaxLength = 3;
            this.ipTosFrom.Name = "ipTosFrom";
            this.ipTosFrom.Size = new System.Drawing.Size(95, 20);
            this.ipTosFrom.TabIndex = 31;
            // 
            // ipTosTo
            // 
            this.ipTosTo.Location = new System.Drawing.Point(270, 397);
            this.ipTosTo.MaxLength = 3;
            this.ipTosTo.Name = "ipTosTo";
            this.ipTosTo.Size = new System.Drawing.Size(95, 20);
            this.ipTosTo.TabIndex = 32;
            // 
            // version5Flows_Label_SourceSystemNumber
            // 
            this.version5Flows_Label_SourceSystemNumber.AutoSize = true;
            this.version5Flows_Label_SourceSystemNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_SourceSystemNumber.Location = new System.Drawing.Point(8, 424);
            this.version5Flows_Label_SourceSystemNumber.Name = "version5Flows_Label_SourceSystemNumber";
            this.version5Flows_Label_SourceSystemNumber.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_SourceSystemNumber.TabIndex = 218;
            this.version5Flows_Label_SourceSystemNumber.Text = "Source system number";
            // 
            // sourceSystemNumberFrom
            // 
            this.sourceSystemNumberFrom.Location = new System.Drawing.Point(170, 421);
            this.sourceSystemNumberFrom.MaxLength = 5;
            this.sourceSystemNumberFrom.Name = "sourceSystemNumberFrom";
            this.sourceSystemNumberFrom.Size = new System.Drawing.Size(95, 20);
            this.sourceSystemNumberFrom.TabIndex = 33;
            // 
            // sourceSystemNumberTo
            // 
            this.sourceSystemNumberTo.Location = new System.Drawing.Point(270, 421);
            this.sourceSystemNumberTo.MaxLength = 5;
            this.sourceSystemNumberTo.Name = "sourceSystemNumberTo";
            this.sourceSystemNumberTo.Size = new System.Drawing.Size(95, 20);
            this.sourceSystemNumberTo.TabIndex = 34;
            // 
            // version5Flows_Label_DestinationSystemNumber
            // 
            this.version5Flows_Label_DestinationSystemNumber.AutoSize = true;
            this.version5Flows_Label_DestinationSystemNumber.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_DestinationSystemNumber.Location = new System.Drawing.Point(8, 448);
            this.version5Flows_Label_DestinationSystemNumber.Name = "version5Flows_Label_DestinationSystemNumber";
            this.version5Flows_Label_DestinationSystemNumber.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_DestinationSystemNumber.TabIndex = 219;
            this.version5Flows_Label_DestinationSystemNumber.Text = "Destination system number";
            // 
            // destinationSystemNumberFrom
            // 
            this.destinationSystemNumberFrom.Location = new System.Drawing.Point(170, 445);
            this.destinationSystemNumberFrom.MaxLength = 5;
            this.destinationSystemNumberFrom.Name = "destinationSystemNumberFrom";
            this.destinationSystemNumberFrom.Size = new System.Drawing.Size(95, 20);
            this.destinationSystemNumberFrom.TabIndex = 35;
            // 
            // destinationSystemNumberTo
            // 
            this.destinationSystemNumberTo.Location = new System.Drawing.Point(270, 445);
            this.destinationSystemNumberTo.MaxLength = 5;
            this.destinationSystemNumberTo.Name = "destinationSystemNumberTo";
            this.destinationSystemNumberTo.Size = new System.Drawing.Size(95, 20);
            this.destinationSystemNumberTo.TabIndex = 36;
            // 
            // version5Flows_Label_SourceMask
            // 
            this.version5Flows_Label_SourceMask.AutoSize = true;
            this.version5Flows_Label_SourceMask.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_SourceMask.Location = new System.Drawing.Point(8, 472);
            this.version5Flows_Label_SourceMask.Name = "version5Flows_Label_SourceMask";
            this.version5Flows_Label_SourceMask.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_SourceMask.TabIndex = 220;
            this.version5Flows_Label_SourceMask.Text = "Source mask";
            // 
            // sourceMaskFrom
            // 
            this.sourceMaskFrom.Location = new System.Drawing.Point(170, 469);
            this.sourceMaskFrom.MaxLength = 3;
            this.sourceMaskFrom.Name = "sourceMaskFrom";
            this.sourceMaskFrom.Size = new System.Drawing.Size(95, 20);
            this.sourceMaskFrom.TabIndex = 37;
            // 
            // sourceMaskTo
            // 
            this.sourceMaskTo.Location = new System.Drawing.Point(270, 469);
            this.sourceMaskTo.MaxLength = 3;
            this.sourceMaskTo.Name = "sourceMaskTo";
            this.sourceMaskTo.Size = new System.Drawing.Size(95, 20);
            this.sourceMaskTo.TabIndex = 38;
            // 
            // version5Flows_Label_DestinationMask
            // 
            this.version5Flows_Label_DestinationMask.AutoSize = true;
            this.version5Flows_Label_DestinationMask.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_DestinationMask.Location = new System.Drawing.Point(8, 496);
            this.version5Flows_Label_DestinationMask.Name = "version5Flows_Label_DestinationMask";
            this.version5Flows_Label_DestinationMask.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_DestinationMask.TabIndex = 221;
            this.version5Flows_Label_DestinationMask.Text = "Destination mask";
            // 
            // destinationMaskFrom
            // 
            this.destinationMaskFrom.Location = new System.Drawing.Point(170, 493);
            this.destinationMaskFrom.MaxLength = 3;
            this.destinationMaskFrom.Name = "destinationMaskFrom";
            this.destinationMaskFrom.Size = new System.Drawing.Size(95, 20);
            this.destinationMaskFrom.TabIndex = 39;
            // 
            // destinationMaskTo
            // 
            this.destinationMaskTo.Location = new System.Drawing.Point(270, 493);
            this.destinationMaskTo.MaxLength = 3;
            this.destinationMaskTo.Name = "destinationMaskTo";
            this.destinationMaskTo.Size = new System.Drawing.Size(95, 20);
            this.destinationMaskTo.TabIndex = 40;
            // 
            // version5Flows_Label_Padding2
            // 
            this.version5Flows_Label_Padding2.AutoSize = true;
            this.version5Flows_Label_Padding2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.version5Flows_Label_Padding2.Location = new System.Drawing.Point(8, 520);
            this.version5Flows_Label_Padding2.Name = "version5Flows_Label_Padding2";
            this.version5Flows_Label_Padding2.Size = new System.Drawing.Size(130, 13);
            this.version5Flows_Label_Padding2.TabIndex = 222;
            this.version5Flows_Label_Padding2.Text = "Padding 2";
            // 
            // padding2From
            // 
            this.padding2From.Location = new System.Drawing.Point(170, 517);
            this.padding2From.MaxLength = 5;
            this.padding2From.Name = "padding2From";
            this.padding2From.Size = new System.Drawing.Size(95, 20);
            this.padding2From.TabIndex = 41;
            // 
            // padding2To
            // 
            this.padding2To.Location = new System.Drawing.Point(270, 517);
            this.padding2To.MaxLength = 5;
            this.padding2To.Name = "padding2To";
            this.padding2To.Size = new System.Drawing.Size(95, 20);
            this.padding2To.TabIndex = 42;
            // 
            // NetFlowSimulatorEditor
            // 
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(655, 559);
            this.Controls.Add(this.version5Flows);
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
            this.version5Flows.ResumeLayout(false);
            this.version5Flows.PerformLayout();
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
        private System.Windows.Forms.GroupBox version5Flows;
        private System.Windows.Forms.Label version5Flows_Label_From;
        private System.Windows.Forms.Label version5Flows_Label_To;
        private System.Windows.Forms.Label version5Flows_Label_Count;
        private System.Windows.Forms.TextBox countFrom;
        private System.Windows.Forms.TextBox countTo;
        private System.Windows.Forms.Label version5Flows_Label_SourceIp;
        private System.Windows.Forms.TextBox sourceIpFrom;
        private System.Windows.Forms.TextBox sourceIpTo;
        private System.Windows.Forms.Label version5Flows_Label_DestinationIp;
        private System.Windows.Forms.TextBox destinationIpFrom;
        private System.Windows.Forms.TextBox destinationIpTo;
        private System.Windows.Forms.Label version5Flows_Label_NextHop;
        private System.Windows.Forms.TextBox nextHopFrom;
        private System.Windows.Forms.TextBox nextHopTo;
        private System.Windows.Forms.Label version5Flows_Label_SourceSnmpInterface;
        private System.Windows.Forms.TextBox sourceSnmpInterfaceFrom;
        private System.Windows.Forms.TextBox sourceSnmpInterfaceTo;
        private System.Windows.Forms.Label version5Flows_Label_DestinationSnmpInterface;
        private System.Windows.Forms.TextBox destinationSnmpInterfaceFrom;
        private System.Windows.Forms.TextBox destinationSnmpInterfaceTo;
        private System.Windows.Forms.Label version5Flows_Label_PacketCount;
        private System.Windows.Forms.TextBox packetCountFrom;
        private System.Windows.Forms.TextBox packetCountTo;
        private System.Windows.Forms.Label version5Flows_Label_ByteCount;
        private System.Windows.Forms.TextBox byteCountFrom;
        private System.Windows.Forms.TextBox byteCountTo;
        private System.Windows.Forms.Label version5Flows_Label_UptimeStart;
        private System.Windows.Forms.TextBox uptimeStartFrom;
        private System.Windows.Forms.TextBox uptimeStartTo;
        private System.Windows.Forms.Label version5Flows_Label_UptimeEnd;
        private System.Windows.Forms.TextBox uptimeEndFrom;
        private System.Windows.Forms.TextBox uptimeEndTo;
        private System.Windows.Forms.Label version5Flows_Label_SourcePort;
        private System.Windows.Forms.TextBox sourcePortFrom;
        private System.Windows.Forms.TextBox sourcePortTo;
        private System.Windows.Forms.Label version5Flows_Label_DestinationPort;
        private System.Windows.Forms.TextBox destinationPortFrom;
        private System.Windows.Forms.TextBox destinationPortTo;
        private System.Windows.Forms.Label version5Flows_Label_Padding1;
        private System.Windows.Forms.TextBox padding1From;
        private System.Windows.Forms.TextBox padding1To;
        private System.Windows.Forms.Label version5Flows_Label_TcpFlags;
        private System.Windows.Forms.TextBox tcpFlagsFrom;
        private System.Windows.Forms.TextBox tcpFlagsTo;
        private System.Windows.Forms.Label version5Flows_Label_TcpProtocol;
        private System.Windows.Forms.TextBox tcpProtocolFrom;
        private System.Windows.Forms.TextBox tcpProtocolTo;
        private System.Windows.Forms.Label version5Flows_Label_IpTos;
        private System.Windows.Forms.TextBox ipTosFrom;
        private System.Windows.Forms.TextBox ipTosTo;
        private System.Windows.Forms.Label version5Flows_Label_SourceSystemNumber;
        private System.Windows.Forms.TextBox sourceSystemNumberFrom;
        private System.Windows.Forms.TextBox sourceSystemNumberTo;
        private System.Windows.Forms.Label version5Flows_Label_DestinationSystemNumber;
        private System.Windows.Forms.TextBox destinationSystemNumberFrom;
        private System.Windows.Forms.TextBox destinationSystemNumberTo;
        private System.Windows.Forms.Label version5Flows_Label_SourceMask;
        private System.Windows.Forms.TextBox sourceMaskFrom;
        private System.Windows.Forms.TextBox sourceMaskTo;
        private System.Windows.Forms.Label version5Flows_Label_DestinationMask;
        private System.Windows.Forms.TextBox destinationMaskFrom;
        private System.Windows.Forms.TextBox destinationMaskTo;
        private System.Windows.Forms.Label version5Flows_Label_Padding2;
        private System.Windows.Forms.TextBox padding2From;
        private System.Windows.Forms.TextBox padding2To;
    }
}
