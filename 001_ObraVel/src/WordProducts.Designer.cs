namespace ObraVel
{
    partial class WordProducts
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WordProducts));
            this.Exit = new System.Windows.Forms.Button();
            this.BcomUsbPort = new System.Windows.Forms.Label();
            this.OpenHexFile = new System.Windows.Forms.OpenFileDialog();
            this.newFirmware = new System.Windows.Forms.Button();
            this.PBar = new System.Windows.Forms.ProgressBar();
            this.NewLicense = new System.Windows.Forms.Button();
            this.WordPort = new System.Windows.Forms.Label();
            this.WordSerial = new System.Windows.Forms.Label();
            this.WordFirmware = new System.Windows.Forms.Label();
            this.USBPort = new System.Windows.Forms.TextBox();
            this.USBSerial = new System.Windows.Forms.TextBox();
            this.USBFirmware = new System.Windows.Forms.TextBox();
            this.Msec = new System.Windows.Forms.TextBox();
            this.Msec2 = new System.Windows.Forms.TextBox();
            this.Msec3 = new System.Windows.Forms.TextBox();
            this.MaxRecSize = new System.Windows.Forms.TextBox();
            this.DetectDevice = new System.Windows.Forms.Button();
            this.USBEntitlement = new System.Windows.Forms.TextBox();
            this.WordEntitlement = new System.Windows.Forms.Label();
            this.Verbose = new System.Windows.Forms.CheckBox();
            this.USBProducts = new System.Windows.Forms.TextBox();
            this.WordProds = new System.Windows.Forms.Label();
            this.WordValid = new System.Windows.Forms.Label();
            this.USBValid = new System.Windows.Forms.TextBox();
            this.WordTimesRun = new System.Windows.Forms.Label();
            this.USBTimesRun = new System.Windows.Forms.TextBox();
            this.DNP3Cert = new System.Windows.Forms.TextBox();
            this.DNP3CertLabel = new System.Windows.Forms.Label();
            this.Heading61850 = new System.Windows.Forms.Label();
            this.Entitlement61850 = new System.Windows.Forms.TextBox();
            this.E61850label = new System.Windows.Forms.Label();
            this.P61850label = new System.Windows.Forms.Label();
            this.Products61850 = new System.Windows.Forms.TextBox();
            this.V61850label = new System.Windows.Forms.Label();
            this.Valid61850 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Exit
            // 
            this.Exit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Exit.Location = new System.Drawing.Point(161, 494);
            this.Exit.Name = "Exit";
            this.Exit.Size = new System.Drawing.Size(75, 41);
            this.Exit.TabIndex = 2;
            this.Exit.Text = "Exit";
            this.Exit.UseVisualStyleBackColor = true;
            this.Exit.Click += new System.EventHandler(this.Exit_Click);
            // 
            // BcomUsbPort
            // 
            this.BcomUsbPort.AutoSize = true;
            this.BcomUsbPort.BackColor = System.Drawing.SystemColors.Control;
            this.BcomUsbPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BcomUsbPort.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BcomUsbPort.Location = new System.Drawing.Point(20, 25);
            this.BcomUsbPort.Name = "BcomUsbPort";
            this.BcomUsbPort.Size = new System.Drawing.Size(149, 15);
            this.BcomUsbPort.TabIndex = 3;
            this.BcomUsbPort.Text = "BCOM USB Not Found";
            this.BcomUsbPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OpenHexFile
            // 
            this.OpenHexFile.FileName = "openFileDialog1";
            // 
            // newFirmware
            // 
            this.newFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.newFirmware.Location = new System.Drawing.Point(23, 445);
            this.newFirmware.Name = "newFirmware";
            this.newFirmware.Size = new System.Drawing.Size(100, 41);
            this.newFirmware.TabIndex = 5;
            this.newFirmware.Text = "New Firmware";
            this.newFirmware.UseVisualStyleBackColor = true;
            this.newFirmware.Click += new System.EventHandler(this.newFirmware_Click);
            // 
            // PBar
            // 
            this.PBar.Location = new System.Drawing.Point(21, 407);
            this.PBar.Name = "PBar";
            this.PBar.Size = new System.Drawing.Size(385, 23);
            this.PBar.Step = 5;
            this.PBar.TabIndex = 7;
            // 
            // NewLicense
            // 
            this.NewLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewLicense.Location = new System.Drawing.Point(285, 445);
            this.NewLicense.Name = "NewLicense";
            this.NewLicense.Size = new System.Drawing.Size(100, 41);
            this.NewLicense.TabIndex = 8;
            this.NewLicense.Text = "New License File";
            this.NewLicense.UseVisualStyleBackColor = true;
            this.NewLicense.Click += new System.EventHandler(this.NewLicense_Click);
            // 
            // WordPort
            // 
            this.WordPort.AutoSize = true;
            this.WordPort.Location = new System.Drawing.Point(43, 51);
            this.WordPort.Name = "WordPort";
            this.WordPort.Size = new System.Drawing.Size(34, 13);
            this.WordPort.TabIndex = 9;
            this.WordPort.Text = "Ports:";
            // 
            // WordSerial
            // 
            this.WordSerial.AutoSize = true;
            this.WordSerial.Location = new System.Drawing.Point(43, 76);
            this.WordSerial.Name = "WordSerial";
            this.WordSerial.Size = new System.Drawing.Size(76, 13);
            this.WordSerial.TabIndex = 10;
            this.WordSerial.Text = "Serial Number:";
            // 
            // WordFirmware
            // 
            this.WordFirmware.AutoSize = true;
            this.WordFirmware.Location = new System.Drawing.Point(44, 101);
            this.WordFirmware.Name = "WordFirmware";
            this.WordFirmware.Size = new System.Drawing.Size(90, 13);
            this.WordFirmware.TabIndex = 11;
            this.WordFirmware.Text = "Firmware Version:";
            // 
            // USBPort
            // 
            this.USBPort.Enabled = false;
            this.USBPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBPort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.USBPort.Location = new System.Drawing.Point(161, 51);
            this.USBPort.Name = "USBPort";
            this.USBPort.Size = new System.Drawing.Size(120, 20);
            this.USBPort.TabIndex = 12;
            // 
            // USBSerial
            // 
            this.USBSerial.Enabled = false;
            this.USBSerial.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBSerial.Location = new System.Drawing.Point(161, 76);
            this.USBSerial.Name = "USBSerial";
            this.USBSerial.Size = new System.Drawing.Size(120, 20);
            this.USBSerial.TabIndex = 13;
            // 
            // USBFirmware
            // 
            this.USBFirmware.Enabled = false;
            this.USBFirmware.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBFirmware.Location = new System.Drawing.Point(161, 101);
            this.USBFirmware.Name = "USBFirmware";
            this.USBFirmware.Size = new System.Drawing.Size(120, 20);
            this.USBFirmware.TabIndex = 14;
            // 
            // Msec
            // 
            this.Msec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Msec.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Msec.Location = new System.Drawing.Point(325, 51);
            this.Msec.Name = "Msec";
            this.Msec.Size = new System.Drawing.Size(75, 20);
            this.Msec.TabIndex = 15;
            // 
            // Msec2
            // 
            this.Msec2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Msec2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Msec2.Location = new System.Drawing.Point(325, 77);
            this.Msec2.Name = "Msec2";
            this.Msec2.Size = new System.Drawing.Size(75, 20);
            this.Msec2.TabIndex = 17;
            // 
            // Msec3
            // 
            this.Msec3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Msec3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Msec3.Location = new System.Drawing.Point(325, 103);
            this.Msec3.Name = "Msec3";
            this.Msec3.Size = new System.Drawing.Size(75, 20);
            this.Msec3.TabIndex = 18;
            // 
            // MaxRecSize
            // 
            this.MaxRecSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaxRecSize.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MaxRecSize.Location = new System.Drawing.Point(325, 12);
            this.MaxRecSize.Name = "MaxRecSize";
            this.MaxRecSize.Size = new System.Drawing.Size(75, 20);
            this.MaxRecSize.TabIndex = 19;
            // 
            // DetectDevice
            // 
            this.DetectDevice.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DetectDevice.Location = new System.Drawing.Point(161, 445);
            this.DetectDevice.Name = "DetectDevice";
            this.DetectDevice.Size = new System.Drawing.Size(75, 41);
            this.DetectDevice.TabIndex = 20;
            this.DetectDevice.Text = "Detect Device";
            this.DetectDevice.UseVisualStyleBackColor = true;
            this.DetectDevice.Click += new System.EventHandler(this.DetectDevice_Click);
            // 
            // USBEntitlement
            // 
            this.USBEntitlement.Enabled = false;
            this.USBEntitlement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBEntitlement.Location = new System.Drawing.Point(161, 127);
            this.USBEntitlement.Name = "USBEntitlement";
            this.USBEntitlement.Size = new System.Drawing.Size(238, 20);
            this.USBEntitlement.TabIndex = 22;
            // 
            // WordEntitlement
            // 
            this.WordEntitlement.AutoSize = true;
            this.WordEntitlement.Location = new System.Drawing.Point(44, 127);
            this.WordEntitlement.Name = "WordEntitlement";
            this.WordEntitlement.Size = new System.Drawing.Size(88, 13);
            this.WordEntitlement.TabIndex = 21;
            this.WordEntitlement.Text = "Entitlement Date:";
            // 
            // Verbose
            // 
            this.Verbose.AutoSize = true;
            this.Verbose.Location = new System.Drawing.Point(14, 5);
            this.Verbose.Name = "Verbose";
            this.Verbose.Size = new System.Drawing.Size(65, 17);
            this.Verbose.TabIndex = 23;
            this.Verbose.Text = "Verbose";
            this.Verbose.UseVisualStyleBackColor = true;
            // 
            // USBProducts
            // 
            this.USBProducts.Enabled = false;
            this.USBProducts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBProducts.Location = new System.Drawing.Point(161, 153);
            this.USBProducts.Name = "USBProducts";
            this.USBProducts.Size = new System.Drawing.Size(238, 20);
            this.USBProducts.TabIndex = 24;
            // 
            // WordProds
            // 
            this.WordProds.AutoSize = true;
            this.WordProds.Location = new System.Drawing.Point(44, 153);
            this.WordProds.Name = "WordProds";
            this.WordProds.Size = new System.Drawing.Size(98, 13);
            this.WordProds.TabIndex = 25;
            this.WordProds.Text = "Products Licensed:";
            // 
            // WordValid
            // 
            this.WordValid.AutoSize = true;
            this.WordValid.Location = new System.Drawing.Point(44, 180);
            this.WordValid.Name = "WordValid";
            this.WordValid.Size = new System.Drawing.Size(57, 13);
            this.WordValid.TabIndex = 26;
            this.WordValid.Text = "Valid Until:";
            // 
            // USBValid
            // 
            this.USBValid.Enabled = false;
            this.USBValid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBValid.Location = new System.Drawing.Point(161, 179);
            this.USBValid.Name = "USBValid";
            this.USBValid.Size = new System.Drawing.Size(238, 20);
            this.USBValid.TabIndex = 27;
            // 
            // WordTimesRun
            // 
            this.WordTimesRun.AutoSize = true;
            this.WordTimesRun.Location = new System.Drawing.Point(44, 207);
            this.WordTimesRun.Name = "WordTimesRun";
            this.WordTimesRun.Size = new System.Drawing.Size(91, 13);
            this.WordTimesRun.TabIndex = 28;
            this.WordTimesRun.Text = "Times Run (Limit):";
            // 
            // USBTimesRun
            // 
            this.USBTimesRun.Enabled = false;
            this.USBTimesRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.USBTimesRun.Location = new System.Drawing.Point(161, 205);
            this.USBTimesRun.Name = "USBTimesRun";
            this.USBTimesRun.Size = new System.Drawing.Size(238, 20);
            this.USBTimesRun.TabIndex = 29;
            // 
            // DNP3Cert
            // 
            this.DNP3Cert.Enabled = false;
            this.DNP3Cert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DNP3Cert.Location = new System.Drawing.Point(161, 231);
            this.DNP3Cert.Name = "DNP3Cert";
            this.DNP3Cert.Size = new System.Drawing.Size(238, 20);
            this.DNP3Cert.TabIndex = 30;
            // 
            // DNP3CertLabel
            // 
            this.DNP3CertLabel.AutoSize = true;
            this.DNP3CertLabel.Location = new System.Drawing.Point(44, 234);
            this.DNP3CertLabel.Name = "DNP3CertLabel";
            this.DNP3CertLabel.Size = new System.Drawing.Size(98, 13);
            this.DNP3CertLabel.TabIndex = 31;
            this.DNP3CertLabel.Text = "Testing Capabilities";
            // 
            // Heading61850
            // 
            this.Heading61850.AutoSize = true;
            this.Heading61850.Location = new System.Drawing.Point(20, 261);
            this.Heading61850.Name = "Heading61850";
            this.Heading61850.Size = new System.Drawing.Size(77, 13);
            this.Heading61850.TabIndex = 32;
            this.Heading61850.Text = "61850 Support";
            // 
            // Entitlement61850
            // 
            this.Entitlement61850.Enabled = false;
            this.Entitlement61850.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Entitlement61850.Location = new System.Drawing.Point(161, 285);
            this.Entitlement61850.Name = "Entitlement61850";
            this.Entitlement61850.Size = new System.Drawing.Size(238, 20);
            this.Entitlement61850.TabIndex = 33;
            // 
            // E61850label
            // 
            this.E61850label.AutoSize = true;
            this.E61850label.Location = new System.Drawing.Point(44, 288);
            this.E61850label.Name = "E61850label";
            this.E61850label.Size = new System.Drawing.Size(88, 13);
            this.E61850label.TabIndex = 34;
            this.E61850label.Text = "Entitlement Date:";
            // 
            // P61850label
            // 
            this.P61850label.AutoSize = true;
            this.P61850label.Location = new System.Drawing.Point(44, 342);
            this.P61850label.Name = "P61850label";
            this.P61850label.Size = new System.Drawing.Size(98, 13);
            this.P61850label.TabIndex = 35;
            this.P61850label.Text = "Products Licensed:";
            // 
            // Products61850
            // 
            this.Products61850.Enabled = false;
            this.Products61850.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Products61850.Location = new System.Drawing.Point(161, 339);
            this.Products61850.Multiline = true;
            this.Products61850.Name = "Products61850";
            this.Products61850.Size = new System.Drawing.Size(238, 48);
            this.Products61850.TabIndex = 37;
            // 
            // V61850label
            // 
            this.V61850label.AutoSize = true;
            this.V61850label.Location = new System.Drawing.Point(44, 315);
            this.V61850label.Name = "V61850label";
            this.V61850label.Size = new System.Drawing.Size(57, 13);
            this.V61850label.TabIndex = 38;
            this.V61850label.Text = "Valid Until:";
            // 
            // Valid61850
            // 
            this.Valid61850.Enabled = false;
            this.Valid61850.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Valid61850.Location = new System.Drawing.Point(161, 312);
            this.Valid61850.Name = "Valid61850";
            this.Valid61850.Size = new System.Drawing.Size(238, 20);
            this.Valid61850.TabIndex = 39;
            // 
            // WordProducts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(418, 547);
            this.Controls.Add(this.Valid61850);
            this.Controls.Add(this.V61850label);
            this.Controls.Add(this.Products61850);
            this.Controls.Add(this.P61850label);
            this.Controls.Add(this.E61850label);
            this.Controls.Add(this.Entitlement61850);
            this.Controls.Add(this.Heading61850);
            this.Controls.Add(this.DNP3CertLabel);
            this.Controls.Add(this.DNP3Cert);
            this.Controls.Add(this.USBTimesRun);
            this.Controls.Add(this.WordTimesRun);
            this.Controls.Add(this.USBValid);
            this.Controls.Add(this.WordValid);
            this.Controls.Add(this.WordProds);
            this.Controls.Add(this.USBProducts);
            this.Controls.Add(this.Verbose);
            this.Controls.Add(this.USBEntitlement);
            this.Controls.Add(this.WordEntitlement);
            this.Controls.Add(this.DetectDevice);
            this.Controls.Add(this.MaxRecSize);
            this.Controls.Add(this.Msec3);
            this.Controls.Add(this.Msec2);
            this.Controls.Add(this.Msec);
            this.Controls.Add(this.USBFirmware);
            this.Controls.Add(this.USBSerial);
            this.Controls.Add(this.USBPort);
            this.Controls.Add(this.WordFirmware);
            this.Controls.Add(this.WordSerial);
            this.Controls.Add(this.WordPort);
            this.Controls.Add(this.NewLicense);
            this.Controls.Add(this.PBar);
            this.Controls.Add(this.newFirmware);
            this.Controls.Add(this.BcomUsbPort);
            this.Controls.Add(this.Exit);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "WordProducts";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.WordProducts_Load);
            this.Shown += new System.EventHandler(this.WordProducts_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button Exit;
        private System.Windows.Forms.Label BcomUsbPort;
        private System.Windows.Forms.OpenFileDialog OpenHexFile;
        private System.Windows.Forms.Button newFirmware;
        private System.Windows.Forms.ProgressBar PBar;
        private System.Windows.Forms.Button NewLicense;
        private System.Windows.Forms.Label WordPort;
        private System.Windows.Forms.Label WordSerial;
        private System.Windows.Forms.Label WordFirmware;
        private System.Windows.Forms.TextBox USBPort;
        private System.Windows.Forms.TextBox USBSerial;
        private System.Windows.Forms.TextBox USBFirmware;
        private System.Windows.Forms.TextBox Msec;
        private System.Windows.Forms.TextBox Msec2;
        private System.Windows.Forms.TextBox Msec3;
        private System.Windows.Forms.TextBox MaxRecSize;
        private System.Windows.Forms.Button DetectDevice;
        private System.Windows.Forms.TextBox USBEntitlement;
        private System.Windows.Forms.Label WordEntitlement;
        private System.Windows.Forms.CheckBox Verbose;
        private System.Windows.Forms.TextBox USBProducts;
        private System.Windows.Forms.Label WordProds;
        private System.Windows.Forms.Label WordValid;
        private System.Windows.Forms.TextBox USBValid;
        private System.Windows.Forms.Label WordTimesRun;
        private System.Windows.Forms.TextBox USBTimesRun;
        private System.Windows.Forms.TextBox DNP3Cert;
        private System.Windows.Forms.Label DNP3CertLabel;
        private System.Windows.Forms.Label Heading61850;
        private System.Windows.Forms.TextBox Entitlement61850;
        private System.Windows.Forms.Label E61850label;
        private System.Windows.Forms.Label P61850label;
        private System.Windows.Forms.TextBox Products61850;
        private System.Windows.Forms.Label V61850label;
        private System.Windows.Forms.TextBox Valid61850;
    }
}
