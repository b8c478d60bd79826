namespace MBUS_Param.GUI
{
    partial class XSetSpecificReadOut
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XSetSpecificReadOut));
            this.gb1 = new System.Windows.Forms.GroupBox();
            this.cb_Blind_Import_Total = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_Total = new System.Windows.Forms.CheckBox();
            this.l_Blind_Import_Total = new System.Windows.Forms.Label();
            this.l_Wirk_Import_Total = new System.Windows.Forms.Label();
            this.cb_Param_Identification = new System.Windows.Forms.CheckBox();
            this.cb_Status_Byte = new System.Windows.Forms.CheckBox();
            this.cb_Mom_Aktueller_Tarif = new System.Windows.Forms.CheckBox();
            this.l_Parameter_Identification = new System.Windows.Forms.Label();
            this.cb_Aktuelle_Blind_Total = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Blind_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Blind_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Blind_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Wirk_Total = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Wirk_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Wirk_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Wirk_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T2_Total = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T2_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T2_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T2_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T1_Total = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T1_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T1_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Export_T1_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T2_Total = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T2_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T2_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T2_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T1_Total = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T1_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T1_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Blind_Import_T1_L1 = new System.Windows.Forms.CheckBox();
            this.l_Aktuelle_Blind = new System.Windows.Forms.Label();
            this.l_Aktuelle_Wirk = new System.Windows.Forms.Label();
            this.l_Mom_Aktueller_Tarif = new System.Windows.Forms.Label();
            this.l_Blind_Export_T2 = new System.Windows.Forms.Label();
            this.l_Blind_Import_T2 = new System.Windows.Forms.Label();
            this.l_Blind_Export_T1 = new System.Windows.Forms.Label();
            this.l_Blind_Import_T1 = new System.Windows.Forms.Label();
            this.cb_Wirk_Export_T2_Total = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Export_T2_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Export_T2_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Export_T2_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Export_T1_Total = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Export_T1_L3 = new System.Windows.Forms.CheckBox();
            this.l_Status_Byte = new System.Windows.Forms.Label();
            this.cb_Wirk_Export_T1_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Export_T1_L1 = new System.Windows.Forms.CheckBox();
            this.l_Wirk_Export_T2 = new System.Windows.Forms.Label();
            this.l_Wirk_Export_T1 = new System.Windows.Forms.Label();
            this.cb_Wirk_Import_T2_Total = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T2_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T2_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T2_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T1_Total = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T1_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T1_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Wirk_Import_T1_L1 = new System.Windows.Forms.CheckBox();
            this.l_Wirk_Import_T2 = new System.Windows.Forms.Label();
            this.l_Wirk_Import_T1 = new System.Windows.Forms.Label();
            this.lTotal = new System.Windows.Forms.Label();
            this.lL3 = new System.Windows.Forms.Label();
            this.lL2 = new System.Windows.Forms.Label();
            this.lL1 = new System.Windows.Forms.Label();
            this.gb2 = new System.Windows.Forms.GroupBox();
            this.cb_Aktuelle_Netzfrequenz = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Formfaktor_Total = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Formfaktor_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Formfaktor_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Formfaktor_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Strom_Total = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Strom_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Strom_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Aktueller_Strom_L1 = new System.Windows.Forms.CheckBox();
            this.l_Aktueller_Formfaktor = new System.Windows.Forms.Label();
            this.l_Aktuelle_Netzfrequenz = new System.Windows.Forms.Label();
            this.l_Aktueller_Strom = new System.Windows.Forms.Label();
            this.cb_Aktuelle_Spannung_Total = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Spannung_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Spannung_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Spannung_L1 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Schein_Total = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Schein_L3 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Schein_L2 = new System.Windows.Forms.CheckBox();
            this.cb_Aktuelle_Schein_L1 = new System.Windows.Forms.CheckBox();
            this.l_Aktuelle_Spannung = new System.Windows.Forms.Label();
            this.l_Aktuelle_Schein = new System.Windows.Forms.Label();
            this.l_AusleseTyp = new System.Windows.Forms.Label();
            this.cb_AusleseType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.l_Bytes = new System.Windows.Forms.Label();
            this.gb1.SuspendLayout();
            this.gb2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb1
            // 
            this.gb1.Controls.Add(this.cb_Blind_Import_Total);
            this.gb1.Controls.Add(this.cb_Wirk_Import_Total);
            this.gb1.Controls.Add(this.l_Blind_Import_Total);
            this.gb1.Controls.Add(this.l_Wirk_Import_Total);
            this.gb1.Controls.Add(this.cb_Param_Identification);
            this.gb1.Controls.Add(this.cb_Status_Byte);
            this.gb1.Controls.Add(this.cb_Mom_Aktueller_Tarif);
            this.gb1.Controls.Add(this.l_Parameter_Identification);
            this.gb1.Controls.Add(this.cb_Aktuelle_Blind_Total);
            this.gb1.Controls.Add(this.cb_Aktuelle_Blind_L3);
            this.gb1.Controls.Add(this.cb_Aktuelle_Blind_L2);
            this.gb1.Controls.Add(this.cb_Aktuelle_Blind_L1);
            this.gb1.Controls.Add(this.cb_Aktuelle_Wirk_Total);
            this.gb1.Controls.Add(this.cb_Aktuelle_Wirk_L3);
            this.gb1.Controls.Add(this.cb_Aktuelle_Wirk_L2);
            this.gb1.Controls.Add(this.cb_Aktuelle_Wirk_L1);
            this.gb1.Controls.Add(this.cb_Blind_Export_T2_Total);
            this.gb1.Controls.Add(this.cb_Blind_Export_T2_L3);
            this.gb1.Controls.Add(this.cb_Blind_Export_T2_L2);
            this.gb1.Controls.Add(this.cb_Blind_Export_T2_L1);
            this.gb1.Controls.Add(this.cb_Blind_Export_T1_Total);
            this.gb1.Controls.Add(this.cb_Blind_Export_T1_L3);
            this.gb1.Controls.Add(this.cb_Blind_Export_T1_L2);
            this.gb1.Controls.Add(this.cb_Blind_Export_T1_L1);
            this.gb1.Controls.Add(this.cb_Blind_Import_T2_Total);
            this.gb1.Controls.Add(this.cb_Blind_Import_T2_L3);
            this.gb1.Controls.Add(this.cb_Blind_Import_T2_L2);
            this.gb1.Controls.Add(this.cb_Blind_Import_T2_L1);
            this.gb1.Controls.Add(this.cb_Blind_Import_T1_Total);
            this.gb1.Controls.Add(this.cb_Blind_Import_T1_L3);
            this.gb1.Controls.Add(this.cb_Blind_Import_T1_L2);
            this.gb1.Controls.Add(this.cb_Blind_Import_T1_L1);
            this.gb1.Controls.Add(this.l_Aktuelle_Blind);
            this.gb1.Controls.Add(this.l_Aktuelle_Wirk);
            this.gb1.Controls.Add(this.l_Mom_Aktueller_Tarif);
            this.gb1.Controls.Add(this.l_Blind_Export_T2);
            this.gb1.Controls.Add(this.l_Blind_Import_T2);
            this.gb1.Controls.Add(this.l_Blind_Export_T1);
            this.gb1.Controls.Add(this.l_Blind_Import_T1);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T2_Total);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T2_L3);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T2_L2);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T2_L1);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T1_Total);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T1_L3);
            this.gb1.Controls.Add(this.l_Status_Byte);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T1_L2);
            this.gb1.Controls.Add(this.cb_Wirk_Export_T1_L1);
            this.gb1.Controls.Add(this.l_Wirk_Export_T2);
            this.gb1.Controls.Add(this.l_Wirk_Export_T1);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T2_Total);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T2_L3);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T2_L2);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T2_L1);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T1_Total);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T1_L3);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T1_L2);
            this.gb1.Controls.Add(this.cb_Wirk_Import_T1_L1);
            this.gb1.Controls.Add(this.l_Wirk_Import_T2);
            this.gb1.Controls.Add(this.l_Wirk_Import_T1);
            this.gb1.Controls.Add(this.lTotal);
            this.gb1.Controls.Add(this.lL3);
            this.gb1.Controls.Add(this.lL2);
            this.gb1.Controls.Add(this.lL1);
            this.gb1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb1.Location = new System.Drawing.Point(12, 45);
            this.gb1.Name = "gb1";
            this.gb1.Size = new System.Drawing.Size(377, 382);
            this.gb1.TabIndex = 2;
            this.gb1.TabStop = false;
            // 
            // cb_Blind_Import_Total
            // 
            this.cb_Blind_Import_Total.AutoSize = true;
            this.cb_Blind_Import_Total.Location = new System.Drawing.Point(211, 61);
            this.cb_Blind_Import_Total.Name = "cb_Blind_Import_Total";
            this.cb_Blind_Import_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_Total.TabIndex = 69;
            this.cb_Blind_Import_Total.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_Total
            // 
            this.cb_Wirk_Import_Total.AutoSize = true;
            this.cb_Wirk_Import_Total.Location = new System.Drawing.Point(211, 40);
            this.cb_Wirk_Import_Total.Name = "cb_Wirk_Import_Total";
            this.cb_Wirk_Import_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_Total.TabIndex = 68;
            this.cb_Wirk_Import_Total.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Blind_Import_Total
            // 
            this.l_Blind_Import_Total.AutoSize = true;
            this.l_Blind_Import_Total.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Blind_Import_Total.Location = new System.Drawing.Point(8, 61);
            this.l_Blind_Import_Total.Name = "l_Blind_Import_Total";
            this.l_Blind_Import_Total.Size = new System.Drawing.Size(151, 15);
            this.l_Blind_Import_Total.TabIndex = 67;
            this.l_Blind_Import_Total.Text = "Blind Energie Import Total";
            // 
            // l_Wirk_Import_Total
            // 
            this.l_Wirk_Import_Total.AutoSize = true;
            this.l_Wirk_Import_Total.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Wirk_Import_Total.Location = new System.Drawing.Point(8, 41);
            this.l_Wirk_Import_Total.Name = "l_Wirk_Import_Total";
            this.l_Wirk_Import_Total.Size = new System.Drawing.Size(150, 15);
            this.l_Wirk_Import_Total.TabIndex = 66;
            this.l_Wirk_Import_Total.Text = "Wirk Energie Import Total";
            // 
            // cb_Param_Identification
            // 
            this.cb_Param_Identification.AutoSize = true;
            this.cb_Param_Identification.Location = new System.Drawing.Point(211, 16);
            this.cb_Param_Identification.Name = "cb_Param_Identification";
            this.cb_Param_Identification.Size = new System.Drawing.Size(15, 14);
            this.cb_Param_Identification.TabIndex = 65;
            this.cb_Param_Identification.UseVisualStyleBackColor = true;
            this.cb_Param_Identification.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Status_Byte
            // 
            this.cb_Status_Byte.AutoSize = true;
            this.cb_Status_Byte.Location = new System.Drawing.Point(267, 356);
            this.cb_Status_Byte.Name = "cb_Status_Byte";
            this.cb_Status_Byte.Size = new System.Drawing.Size(15, 14);
            this.cb_Status_Byte.TabIndex = 64;
            this.cb_Status_Byte.UseVisualStyleBackColor = true;
            this.cb_Status_Byte.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Mom_Aktueller_Tarif
            // 
            this.cb_Mom_Aktueller_Tarif.AutoSize = true;
            this.cb_Mom_Aktueller_Tarif.Location = new System.Drawing.Point(212, 330);
            this.cb_Mom_Aktueller_Tarif.Name = "cb_Mom_Aktueller_Tarif";
            this.cb_Mom_Aktueller_Tarif.Size = new System.Drawing.Size(15, 14);
            this.cb_Mom_Aktueller_Tarif.TabIndex = 63;
            this.cb_Mom_Aktueller_Tarif.UseVisualStyleBackColor = true;
            this.cb_Mom_Aktueller_Tarif.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Parameter_Identification
            // 
            this.l_Parameter_Identification.AutoSize = true;
            this.l_Parameter_Identification.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Parameter_Identification.Location = new System.Drawing.Point(6, 16);
            this.l_Parameter_Identification.Name = "l_Parameter_Identification";
            this.l_Parameter_Identification.Size = new System.Drawing.Size(162, 15);
            this.l_Parameter_Identification.TabIndex = 62;
            this.l_Parameter_Identification.Text = "Parameterset Identification";
            // 
            // cb_Aktuelle_Blind_Total
            // 
            this.cb_Aktuelle_Blind_Total.AutoSize = true;
            this.cb_Aktuelle_Blind_Total.Location = new System.Drawing.Point(324, 304);
            this.cb_Aktuelle_Blind_Total.Name = "cb_Aktuelle_Blind_Total";
            this.cb_Aktuelle_Blind_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Blind_Total.TabIndex = 61;
            this.cb_Aktuelle_Blind_Total.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Blind_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Blind_L3
            // 
            this.cb_Aktuelle_Blind_L3.AutoSize = true;
            this.cb_Aktuelle_Blind_L3.Location = new System.Drawing.Point(285, 304);
            this.cb_Aktuelle_Blind_L3.Name = "cb_Aktuelle_Blind_L3";
            this.cb_Aktuelle_Blind_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Blind_L3.TabIndex = 60;
            this.cb_Aktuelle_Blind_L3.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Blind_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Blind_L2
            // 
            this.cb_Aktuelle_Blind_L2.AutoSize = true;
            this.cb_Aktuelle_Blind_L2.Location = new System.Drawing.Point(247, 304);
            this.cb_Aktuelle_Blind_L2.Name = "cb_Aktuelle_Blind_L2";
            this.cb_Aktuelle_Blind_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Blind_L2.TabIndex = 59;
            this.cb_Aktuelle_Blind_L2.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Blind_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Blind_L1
            // 
            this.cb_Aktuelle_Blind_L1.AutoSize = true;
            this.cb_Aktuelle_Blind_L1.Location = new System.Drawing.Point(212, 304);
            this.cb_Aktuelle_Blind_L1.Name = "cb_Aktuelle_Blind_L1";
            this.cb_Aktuelle_Blind_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Blind_L1.TabIndex = 58;
            this.cb_Aktuelle_Blind_L1.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Blind_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Wirk_Total
            // 
            this.cb_Aktuelle_Wirk_Total.AutoSize = true;
            this.cb_Aktuelle_Wirk_Total.Location = new System.Drawing.Point(324, 284);
            this.cb_Aktuelle_Wirk_Total.Name = "cb_Aktuelle_Wirk_Total";
            this.cb_Aktuelle_Wirk_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Wirk_Total.TabIndex = 57;
            this.cb_Aktuelle_Wirk_Total.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Wirk_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Wirk_L3
            // 
            this.cb_Aktuelle_Wirk_L3.AutoSize = true;
            this.cb_Aktuelle_Wirk_L3.Location = new System.Drawing.Point(285, 283);
            this.cb_Aktuelle_Wirk_L3.Name = "cb_Aktuelle_Wirk_L3";
            this.cb_Aktuelle_Wirk_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Wirk_L3.TabIndex = 56;
            this.cb_Aktuelle_Wirk_L3.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Wirk_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Wirk_L2
            // 
            this.cb_Aktuelle_Wirk_L2.AutoSize = true;
            this.cb_Aktuelle_Wirk_L2.Location = new System.Drawing.Point(247, 284);
            this.cb_Aktuelle_Wirk_L2.Name = "cb_Aktuelle_Wirk_L2";
            this.cb_Aktuelle_Wirk_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Wirk_L2.TabIndex = 55;
            this.cb_Aktuelle_Wirk_L2.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Wirk_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Wirk_L1
            // 
            this.cb_Aktuelle_Wirk_L1.AutoSize = true;
            this.cb_Aktuelle_Wirk_L1.Location = new System.Drawing.Point(212, 284);
            this.cb_Aktuelle_Wirk_L1.Name = "cb_Aktuelle_Wirk_L1";
            this.cb_Aktuelle_Wirk_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Wirk_L1.TabIndex = 54;
            this.cb_Aktuelle_Wirk_L1.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Wirk_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T2_Total
            // 
            this.cb_Blind_Export_T2_Total.AutoSize = true;
            this.cb_Blind_Export_T2_Total.Location = new System.Drawing.Point(324, 256);
            this.cb_Blind_Export_T2_Total.Name = "cb_Blind_Export_T2_Total";
            this.cb_Blind_Export_T2_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T2_Total.TabIndex = 53;
            this.cb_Blind_Export_T2_Total.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T2_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T2_L3
            // 
            this.cb_Blind_Export_T2_L3.AutoSize = true;
            this.cb_Blind_Export_T2_L3.Location = new System.Drawing.Point(285, 256);
            this.cb_Blind_Export_T2_L3.Name = "cb_Blind_Export_T2_L3";
            this.cb_Blind_Export_T2_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T2_L3.TabIndex = 52;
            this.cb_Blind_Export_T2_L3.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T2_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T2_L2
            // 
            this.cb_Blind_Export_T2_L2.AutoSize = true;
            this.cb_Blind_Export_T2_L2.Location = new System.Drawing.Point(247, 256);
            this.cb_Blind_Export_T2_L2.Name = "cb_Blind_Export_T2_L2";
            this.cb_Blind_Export_T2_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T2_L2.TabIndex = 51;
            this.cb_Blind_Export_T2_L2.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T2_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T2_L1
            // 
            this.cb_Blind_Export_T2_L1.AutoSize = true;
            this.cb_Blind_Export_T2_L1.Location = new System.Drawing.Point(212, 256);
            this.cb_Blind_Export_T2_L1.Name = "cb_Blind_Export_T2_L1";
            this.cb_Blind_Export_T2_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T2_L1.TabIndex = 50;
            this.cb_Blind_Export_T2_L1.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T2_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T1_Total
            // 
            this.cb_Blind_Export_T1_Total.AutoSize = true;
            this.cb_Blind_Export_T1_Total.Location = new System.Drawing.Point(324, 236);
            this.cb_Blind_Export_T1_Total.Name = "cb_Blind_Export_T1_Total";
            this.cb_Blind_Export_T1_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T1_Total.TabIndex = 49;
            this.cb_Blind_Export_T1_Total.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T1_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T1_L3
            // 
            this.cb_Blind_Export_T1_L3.AutoSize = true;
            this.cb_Blind_Export_T1_L3.Location = new System.Drawing.Point(285, 235);
            this.cb_Blind_Export_T1_L3.Name = "cb_Blind_Export_T1_L3";
            this.cb_Blind_Export_T1_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T1_L3.TabIndex = 48;
            this.cb_Blind_Export_T1_L3.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T1_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T1_L2
            // 
            this.cb_Blind_Export_T1_L2.AutoSize = true;
            this.cb_Blind_Export_T1_L2.Location = new System.Drawing.Point(247, 236);
            this.cb_Blind_Export_T1_L2.Name = "cb_Blind_Export_T1_L2";
            this.cb_Blind_Export_T1_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T1_L2.TabIndex = 47;
            this.cb_Blind_Export_T1_L2.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T1_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Export_T1_L1
            // 
            this.cb_Blind_Export_T1_L1.AutoSize = true;
            this.cb_Blind_Export_T1_L1.Location = new System.Drawing.Point(212, 236);
            this.cb_Blind_Export_T1_L1.Name = "cb_Blind_Export_T1_L1";
            this.cb_Blind_Export_T1_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Export_T1_L1.TabIndex = 46;
            this.cb_Blind_Export_T1_L1.UseVisualStyleBackColor = true;
            this.cb_Blind_Export_T1_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T2_Total
            // 
            this.cb_Blind_Import_T2_Total.AutoSize = true;
            this.cb_Blind_Import_T2_Total.Location = new System.Drawing.Point(324, 214);
            this.cb_Blind_Import_T2_Total.Name = "cb_Blind_Import_T2_Total";
            this.cb_Blind_Import_T2_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T2_Total.TabIndex = 45;
            this.cb_Blind_Import_T2_Total.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T2_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T2_L3
            // 
            this.cb_Blind_Import_T2_L3.AutoSize = true;
            this.cb_Blind_Import_T2_L3.Location = new System.Drawing.Point(285, 214);
            this.cb_Blind_Import_T2_L3.Name = "cb_Blind_Import_T2_L3";
            this.cb_Blind_Import_T2_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T2_L3.TabIndex = 44;
            this.cb_Blind_Import_T2_L3.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T2_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T2_L2
            // 
            this.cb_Blind_Import_T2_L2.AutoSize = true;
            this.cb_Blind_Import_T2_L2.Location = new System.Drawing.Point(247, 214);
            this.cb_Blind_Import_T2_L2.Name = "cb_Blind_Import_T2_L2";
            this.cb_Blind_Import_T2_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T2_L2.TabIndex = 43;
            this.cb_Blind_Import_T2_L2.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T2_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T2_L1
            // 
            this.cb_Blind_Import_T2_L1.AutoSize = true;
            this.cb_Blind_Import_T2_L1.Location = new System.Drawing.Point(212, 214);
            this.cb_Blind_Import_T2_L1.Name = "cb_Blind_Import_T2_L1";
            this.cb_Blind_Import_T2_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T2_L1.TabIndex = 42;
            this.cb_Blind_Import_T2_L1.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T2_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T1_Total
            // 
            this.cb_Blind_Import_T1_Total.AutoSize = true;
            this.cb_Blind_Import_T1_Total.Location = new System.Drawing.Point(324, 194);
            this.cb_Blind_Import_T1_Total.Name = "cb_Blind_Import_T1_Total";
            this.cb_Blind_Import_T1_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T1_Total.TabIndex = 41;
            this.cb_Blind_Import_T1_Total.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T1_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T1_L3
            // 
            this.cb_Blind_Import_T1_L3.AutoSize = true;
            this.cb_Blind_Import_T1_L3.Location = new System.Drawing.Point(285, 193);
            this.cb_Blind_Import_T1_L3.Name = "cb_Blind_Import_T1_L3";
            this.cb_Blind_Import_T1_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T1_L3.TabIndex = 40;
            this.cb_Blind_Import_T1_L3.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T1_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T1_L2
            // 
            this.cb_Blind_Import_T1_L2.AutoSize = true;
            this.cb_Blind_Import_T1_L2.Location = new System.Drawing.Point(247, 194);
            this.cb_Blind_Import_T1_L2.Name = "cb_Blind_Import_T1_L2";
            this.cb_Blind_Import_T1_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T1_L2.TabIndex = 39;
            this.cb_Blind_Import_T1_L2.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T1_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Blind_Import_T1_L1
            // 
            this.cb_Blind_Import_T1_L1.AutoSize = true;
            this.cb_Blind_Import_T1_L1.Location = new System.Drawing.Point(212, 194);
            this.cb_Blind_Import_T1_L1.Name = "cb_Blind_Import_T1_L1";
            this.cb_Blind_Import_T1_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Blind_Import_T1_L1.TabIndex = 38;
            this.cb_Blind_Import_T1_L1.UseVisualStyleBackColor = true;
            this.cb_Blind_Import_T1_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Aktuelle_Blind
            // 
            this.l_Aktuelle_Blind.AutoSize = true;
            this.l_Aktuelle_Blind.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktuelle_Blind.Location = new System.Drawing.Point(6, 305);
            this.l_Aktuelle_Blind.Name = "l_Aktuelle_Blind";
            this.l_Aktuelle_Blind.Size = new System.Drawing.Size(136, 15);
            this.l_Aktuelle_Blind.TabIndex = 37;
            this.l_Aktuelle_Blind.Text = "Aktuelle Blind Leistung";
            // 
            // l_Aktuelle_Wirk
            // 
            this.l_Aktuelle_Wirk.AutoSize = true;
            this.l_Aktuelle_Wirk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktuelle_Wirk.Location = new System.Drawing.Point(6, 284);
            this.l_Aktuelle_Wirk.Name = "l_Aktuelle_Wirk";
            this.l_Aktuelle_Wirk.Size = new System.Drawing.Size(135, 15);
            this.l_Aktuelle_Wirk.TabIndex = 36;
            this.l_Aktuelle_Wirk.Text = "Aktuelle Wirk Leistung";
            // 
            // l_Mom_Aktueller_Tarif
            // 
            this.l_Mom_Aktueller_Tarif.AutoSize = true;
            this.l_Mom_Aktueller_Tarif.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Mom_Aktueller_Tarif.Location = new System.Drawing.Point(7, 330);
            this.l_Mom_Aktueller_Tarif.Name = "l_Mom_Aktueller_Tarif";
            this.l_Mom_Aktueller_Tarif.Size = new System.Drawing.Size(148, 15);
            this.l_Mom_Aktueller_Tarif.TabIndex = 25;
            this.l_Mom_Aktueller_Tarif.Text = "Momentan aktueller Tarif";
            // 
            // l_Blind_Export_T2
            // 
            this.l_Blind_Export_T2.AutoSize = true;
            this.l_Blind_Export_T2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Blind_Export_T2.Location = new System.Drawing.Point(6, 257);
            this.l_Blind_Export_T2.Name = "l_Blind_Export_T2";
            this.l_Blind_Export_T2.Size = new System.Drawing.Size(159, 15);
            this.l_Blind_Export_T2.TabIndex = 35;
            this.l_Blind_Export_T2.Text = "Blind Energie Export Tarif 2";
            // 
            // l_Blind_Import_T2
            // 
            this.l_Blind_Import_T2.AutoSize = true;
            this.l_Blind_Import_T2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Blind_Import_T2.Location = new System.Drawing.Point(6, 213);
            this.l_Blind_Import_T2.Name = "l_Blind_Import_T2";
            this.l_Blind_Import_T2.Size = new System.Drawing.Size(159, 15);
            this.l_Blind_Import_T2.TabIndex = 33;
            this.l_Blind_Import_T2.Text = "Blind Energie Import Tarif 2";
            // 
            // l_Blind_Export_T1
            // 
            this.l_Blind_Export_T1.AutoSize = true;
            this.l_Blind_Export_T1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Blind_Export_T1.Location = new System.Drawing.Point(6, 238);
            this.l_Blind_Export_T1.Name = "l_Blind_Export_T1";
            this.l_Blind_Export_T1.Size = new System.Drawing.Size(159, 15);
            this.l_Blind_Export_T1.TabIndex = 34;
            this.l_Blind_Export_T1.Text = "Blind Energie Export Tarif 1";
            // 
            // l_Blind_Import_T1
            // 
            this.l_Blind_Import_T1.AutoSize = true;
            this.l_Blind_Import_T1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Blind_Import_T1.Location = new System.Drawing.Point(6, 194);
            this.l_Blind_Import_T1.Name = "l_Blind_Import_T1";
            this.l_Blind_Import_T1.Size = new System.Drawing.Size(159, 15);
            this.l_Blind_Import_T1.TabIndex = 32;
            this.l_Blind_Import_T1.Text = "Blind Energie Import Tarif 1";
            // 
            // cb_Wirk_Export_T2_Total
            // 
            this.cb_Wirk_Export_T2_Total.AutoSize = true;
            this.cb_Wirk_Export_T2_Total.Location = new System.Drawing.Point(324, 168);
            this.cb_Wirk_Export_T2_Total.Name = "cb_Wirk_Export_T2_Total";
            this.cb_Wirk_Export_T2_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T2_Total.TabIndex = 31;
            this.cb_Wirk_Export_T2_Total.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T2_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Export_T2_L3
            // 
            this.cb_Wirk_Export_T2_L3.AutoSize = true;
            this.cb_Wirk_Export_T2_L3.Location = new System.Drawing.Point(285, 168);
            this.cb_Wirk_Export_T2_L3.Name = "cb_Wirk_Export_T2_L3";
            this.cb_Wirk_Export_T2_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T2_L3.TabIndex = 30;
            this.cb_Wirk_Export_T2_L3.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T2_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Export_T2_L2
            // 
            this.cb_Wirk_Export_T2_L2.AutoSize = true;
            this.cb_Wirk_Export_T2_L2.Location = new System.Drawing.Point(247, 168);
            this.cb_Wirk_Export_T2_L2.Name = "cb_Wirk_Export_T2_L2";
            this.cb_Wirk_Export_T2_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T2_L2.TabIndex = 29;
            this.cb_Wirk_Export_T2_L2.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T2_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Export_T2_L1
            // 
            this.cb_Wirk_Export_T2_L1.AutoSize = true;
            this.cb_Wirk_Export_T2_L1.Location = new System.Drawing.Point(212, 168);
            this.cb_Wirk_Export_T2_L1.Name = "cb_Wirk_Export_T2_L1";
            this.cb_Wirk_Export_T2_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T2_L1.TabIndex = 28;
            this.cb_Wirk_Export_T2_L1.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T2_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Export_T1_Total
            // 
            this.cb_Wirk_Export_T1_Total.AutoSize = true;
            this.cb_Wirk_Export_T1_Total.Location = new System.Drawing.Point(324, 148);
            this.cb_Wirk_Export_T1_Total.Name = "cb_Wirk_Export_T1_Total";
            this.cb_Wirk_Export_T1_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T1_Total.TabIndex = 27;
            this.cb_Wirk_Export_T1_Total.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T1_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Export_T1_L3
            // 
            this.cb_Wirk_Export_T1_L3.AutoSize = true;
            this.cb_Wirk_Export_T1_L3.Location = new System.Drawing.Point(285, 147);
            this.cb_Wirk_Export_T1_L3.Name = "cb_Wirk_Export_T1_L3";
            this.cb_Wirk_Export_T1_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T1_L3.TabIndex = 26;
            this.cb_Wirk_Export_T1_L3.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T1_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Status_Byte
            // 
            this.l_Status_Byte.AutoSize = true;
            this.l_Status_Byte.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Status_Byte.Location = new System.Drawing.Point(7, 356);
            this.l_Status_Byte.Name = "l_Status_Byte";
            this.l_Status_Byte.Size = new System.Drawing.Size(227, 15);
            this.l_Status_Byte.TabIndex = 12;
            this.l_Status_Byte.Text = "Status Byte 4 (Range Overflow Alarms)";
            // 
            // cb_Wirk_Export_T1_L2
            // 
            this.cb_Wirk_Export_T1_L2.AutoSize = true;
            this.cb_Wirk_Export_T1_L2.Location = new System.Drawing.Point(247, 148);
            this.cb_Wirk_Export_T1_L2.Name = "cb_Wirk_Export_T1_L2";
            this.cb_Wirk_Export_T1_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T1_L2.TabIndex = 25;
            this.cb_Wirk_Export_T1_L2.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T1_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Export_T1_L1
            // 
            this.cb_Wirk_Export_T1_L1.AutoSize = true;
            this.cb_Wirk_Export_T1_L1.Location = new System.Drawing.Point(212, 148);
            this.cb_Wirk_Export_T1_L1.Name = "cb_Wirk_Export_T1_L1";
            this.cb_Wirk_Export_T1_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Export_T1_L1.TabIndex = 24;
            this.cb_Wirk_Export_T1_L1.UseVisualStyleBackColor = true;
            this.cb_Wirk_Export_T1_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Wirk_Export_T2
            // 
            this.l_Wirk_Export_T2.AutoSize = true;
            this.l_Wirk_Export_T2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Wirk_Export_T2.Location = new System.Drawing.Point(6, 168);
            this.l_Wirk_Export_T2.Name = "l_Wirk_Export_T2";
            this.l_Wirk_Export_T2.Size = new System.Drawing.Size(158, 15);
            this.l_Wirk_Export_T2.TabIndex = 23;
            this.l_Wirk_Export_T2.Text = "Wirk Energie Export Tarif 2";
            // 
            // l_Wirk_Export_T1
            // 
            this.l_Wirk_Export_T1.AutoSize = true;
            this.l_Wirk_Export_T1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Wirk_Export_T1.Location = new System.Drawing.Point(6, 149);
            this.l_Wirk_Export_T1.Name = "l_Wirk_Export_T1";
            this.l_Wirk_Export_T1.Size = new System.Drawing.Size(158, 15);
            this.l_Wirk_Export_T1.TabIndex = 22;
            this.l_Wirk_Export_T1.Text = "Wirk Energie Export Tarif 1";
            // 
            // cb_Wirk_Import_T2_Total
            // 
            this.cb_Wirk_Import_T2_Total.AutoSize = true;
            this.cb_Wirk_Import_T2_Total.Location = new System.Drawing.Point(324, 126);
            this.cb_Wirk_Import_T2_Total.Name = "cb_Wirk_Import_T2_Total";
            this.cb_Wirk_Import_T2_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T2_Total.TabIndex = 21;
            this.cb_Wirk_Import_T2_Total.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T2_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T2_L3
            // 
            this.cb_Wirk_Import_T2_L3.AutoSize = true;
            this.cb_Wirk_Import_T2_L3.Location = new System.Drawing.Point(285, 126);
            this.cb_Wirk_Import_T2_L3.Name = "cb_Wirk_Import_T2_L3";
            this.cb_Wirk_Import_T2_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T2_L3.TabIndex = 20;
            this.cb_Wirk_Import_T2_L3.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T2_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T2_L2
            // 
            this.cb_Wirk_Import_T2_L2.AutoSize = true;
            this.cb_Wirk_Import_T2_L2.Location = new System.Drawing.Point(247, 126);
            this.cb_Wirk_Import_T2_L2.Name = "cb_Wirk_Import_T2_L2";
            this.cb_Wirk_Import_T2_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T2_L2.TabIndex = 19;
            this.cb_Wirk_Import_T2_L2.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T2_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T2_L1
            // 
            this.cb_Wirk_Import_T2_L1.AutoSize = true;
            this.cb_Wirk_Import_T2_L1.Location = new System.Drawing.Point(212, 126);
            this.cb_Wirk_Import_T2_L1.Name = "cb_Wirk_Import_T2_L1";
            this.cb_Wirk_Import_T2_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T2_L1.TabIndex = 18;
            this.cb_Wirk_Import_T2_L1.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T2_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T1_Total
            // 
            this.cb_Wirk_Import_T1_Total.AutoSize = true;
            this.cb_Wirk_Import_T1_Total.Location = new System.Drawing.Point(324, 106);
            this.cb_Wirk_Import_T1_Total.Name = "cb_Wirk_Import_T1_Total";
            this.cb_Wirk_Import_T1_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T1_Total.TabIndex = 17;
            this.cb_Wirk_Import_T1_Total.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T1_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T1_L3
            // 
            this.cb_Wirk_Import_T1_L3.AutoSize = true;
            this.cb_Wirk_Import_T1_L3.Location = new System.Drawing.Point(285, 105);
            this.cb_Wirk_Import_T1_L3.Name = "cb_Wirk_Import_T1_L3";
            this.cb_Wirk_Import_T1_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T1_L3.TabIndex = 16;
            this.cb_Wirk_Import_T1_L3.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T1_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T1_L2
            // 
            this.cb_Wirk_Import_T1_L2.AutoSize = true;
            this.cb_Wirk_Import_T1_L2.Location = new System.Drawing.Point(247, 106);
            this.cb_Wirk_Import_T1_L2.Name = "cb_Wirk_Import_T1_L2";
            this.cb_Wirk_Import_T1_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T1_L2.TabIndex = 15;
            this.cb_Wirk_Import_T1_L2.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T1_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Wirk_Import_T1_L1
            // 
            this.cb_Wirk_Import_T1_L1.AutoSize = true;
            this.cb_Wirk_Import_T1_L1.Location = new System.Drawing.Point(212, 106);
            this.cb_Wirk_Import_T1_L1.Name = "cb_Wirk_Import_T1_L1";
            this.cb_Wirk_Import_T1_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Wirk_Import_T1_L1.TabIndex = 14;
            this.cb_Wirk_Import_T1_L1.UseVisualStyleBackColor = true;
            this.cb_Wirk_Import_T1_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Wirk_Import_T2
            // 
            this.l_Wirk_Import_T2.AutoSize = true;
            this.l_Wirk_Import_T2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Wirk_Import_T2.Location = new System.Drawing.Point(7, 123);
            this.l_Wirk_Import_T2.Name = "l_Wirk_Import_T2";
            this.l_Wirk_Import_T2.Size = new System.Drawing.Size(158, 15);
            this.l_Wirk_Import_T2.TabIndex = 13;
            this.l_Wirk_Import_T2.Text = "Wirk Energie Import Tarif 2";
            // 
            // l_Wirk_Import_T1
            // 
            this.l_Wirk_Import_T1.AutoSize = true;
            this.l_Wirk_Import_T1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Wirk_Import_T1.Location = new System.Drawing.Point(7, 104);
            this.l_Wirk_Import_T1.Name = "l_Wirk_Import_T1";
            this.l_Wirk_Import_T1.Size = new System.Drawing.Size(158, 15);
            this.l_Wirk_Import_T1.TabIndex = 12;
            this.l_Wirk_Import_T1.Text = "Wirk Energie Import Tarif 1";
            // 
            // lTotal
            // 
            this.lTotal.AutoSize = true;
            this.lTotal.Location = new System.Drawing.Point(314, 84);
            this.lTotal.Name = "lTotal";
            this.lTotal.Size = new System.Drawing.Size(39, 16);
            this.lTotal.TabIndex = 11;
            this.lTotal.Text = "Total";
            // 
            // lL3
            // 
            this.lL3.AutoSize = true;
            this.lL3.Location = new System.Drawing.Point(281, 84);
            this.lL3.Name = "lL3";
            this.lL3.Size = new System.Drawing.Size(23, 16);
            this.lL3.TabIndex = 10;
            this.lL3.Text = "L3";
            // 
            // lL2
            // 
            this.lL2.AutoSize = true;
            this.lL2.Location = new System.Drawing.Point(244, 84);
            this.lL2.Name = "lL2";
            this.lL2.Size = new System.Drawing.Size(23, 16);
            this.lL2.TabIndex = 9;
            this.lL2.Text = "L2";
            // 
            // lL1
            // 
            this.lL1.AutoSize = true;
            this.lL1.Location = new System.Drawing.Point(209, 84);
            this.lL1.Name = "lL1";
            this.lL1.Size = new System.Drawing.Size(23, 16);
            this.lL1.TabIndex = 8;
            this.lL1.Text = "L1";
            // 
            // gb2
            // 
            this.gb2.Controls.Add(this.cb_Aktuelle_Netzfrequenz);
            this.gb2.Controls.Add(this.cb_Aktueller_Formfaktor_Total);
            this.gb2.Controls.Add(this.cb_Aktueller_Formfaktor_L3);
            this.gb2.Controls.Add(this.cb_Aktueller_Formfaktor_L2);
            this.gb2.Controls.Add(this.cb_Aktueller_Formfaktor_L1);
            this.gb2.Controls.Add(this.cb_Aktueller_Strom_Total);
            this.gb2.Controls.Add(this.cb_Aktueller_Strom_L3);
            this.gb2.Controls.Add(this.cb_Aktueller_Strom_L2);
            this.gb2.Controls.Add(this.cb_Aktueller_Strom_L1);
            this.gb2.Controls.Add(this.l_Aktueller_Formfaktor);
            this.gb2.Controls.Add(this.l_Aktuelle_Netzfrequenz);
            this.gb2.Controls.Add(this.l_Aktueller_Strom);
            this.gb2.Controls.Add(this.cb_Aktuelle_Spannung_Total);
            this.gb2.Controls.Add(this.cb_Aktuelle_Spannung_L3);
            this.gb2.Controls.Add(this.cb_Aktuelle_Spannung_L2);
            this.gb2.Controls.Add(this.cb_Aktuelle_Spannung_L1);
            this.gb2.Controls.Add(this.cb_Aktuelle_Schein_Total);
            this.gb2.Controls.Add(this.cb_Aktuelle_Schein_L3);
            this.gb2.Controls.Add(this.cb_Aktuelle_Schein_L2);
            this.gb2.Controls.Add(this.cb_Aktuelle_Schein_L1);
            this.gb2.Controls.Add(this.l_Aktuelle_Spannung);
            this.gb2.Controls.Add(this.l_Aktuelle_Schein);
            this.gb2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb2.Location = new System.Drawing.Point(12, 427);
            this.gb2.Name = "gb2";
            this.gb2.Size = new System.Drawing.Size(377, 110);
            this.gb2.TabIndex = 3;
            this.gb2.TabStop = false;
            // 
            // cb_Aktuelle_Netzfrequenz
            // 
            this.cb_Aktuelle_Netzfrequenz.AutoSize = true;
            this.cb_Aktuelle_Netzfrequenz.Location = new System.Drawing.Point(212, 90);
            this.cb_Aktuelle_Netzfrequenz.Name = "cb_Aktuelle_Netzfrequenz";
            this.cb_Aktuelle_Netzfrequenz.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Netzfrequenz.TabIndex = 74;
            this.cb_Aktuelle_Netzfrequenz.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Netzfrequenz.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Formfaktor_Total
            // 
            this.cb_Aktueller_Formfaktor_Total.AutoSize = true;
            this.cb_Aktueller_Formfaktor_Total.Location = new System.Drawing.Point(324, 66);
            this.cb_Aktueller_Formfaktor_Total.Name = "cb_Aktueller_Formfaktor_Total";
            this.cb_Aktueller_Formfaktor_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Formfaktor_Total.TabIndex = 73;
            this.cb_Aktueller_Formfaktor_Total.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Formfaktor_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Formfaktor_L3
            // 
            this.cb_Aktueller_Formfaktor_L3.AutoSize = true;
            this.cb_Aktueller_Formfaktor_L3.Location = new System.Drawing.Point(285, 66);
            this.cb_Aktueller_Formfaktor_L3.Name = "cb_Aktueller_Formfaktor_L3";
            this.cb_Aktueller_Formfaktor_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Formfaktor_L3.TabIndex = 72;
            this.cb_Aktueller_Formfaktor_L3.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Formfaktor_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Formfaktor_L2
            // 
            this.cb_Aktueller_Formfaktor_L2.AutoSize = true;
            this.cb_Aktueller_Formfaktor_L2.Location = new System.Drawing.Point(247, 66);
            this.cb_Aktueller_Formfaktor_L2.Name = "cb_Aktueller_Formfaktor_L2";
            this.cb_Aktueller_Formfaktor_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Formfaktor_L2.TabIndex = 71;
            this.cb_Aktueller_Formfaktor_L2.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Formfaktor_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Formfaktor_L1
            // 
            this.cb_Aktueller_Formfaktor_L1.AutoSize = true;
            this.cb_Aktueller_Formfaktor_L1.Location = new System.Drawing.Point(212, 66);
            this.cb_Aktueller_Formfaktor_L1.Name = "cb_Aktueller_Formfaktor_L1";
            this.cb_Aktueller_Formfaktor_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Formfaktor_L1.TabIndex = 70;
            this.cb_Aktueller_Formfaktor_L1.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Formfaktor_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Strom_Total
            // 
            this.cb_Aktueller_Strom_Total.AutoSize = true;
            this.cb_Aktueller_Strom_Total.Location = new System.Drawing.Point(324, 46);
            this.cb_Aktueller_Strom_Total.Name = "cb_Aktueller_Strom_Total";
            this.cb_Aktueller_Strom_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Strom_Total.TabIndex = 69;
            this.cb_Aktueller_Strom_Total.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Strom_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Strom_L3
            // 
            this.cb_Aktueller_Strom_L3.AutoSize = true;
            this.cb_Aktueller_Strom_L3.Location = new System.Drawing.Point(285, 45);
            this.cb_Aktueller_Strom_L3.Name = "cb_Aktueller_Strom_L3";
            this.cb_Aktueller_Strom_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Strom_L3.TabIndex = 68;
            this.cb_Aktueller_Strom_L3.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Strom_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Strom_L2
            // 
            this.cb_Aktueller_Strom_L2.AutoSize = true;
            this.cb_Aktueller_Strom_L2.Location = new System.Drawing.Point(247, 46);
            this.cb_Aktueller_Strom_L2.Name = "cb_Aktueller_Strom_L2";
            this.cb_Aktueller_Strom_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Strom_L2.TabIndex = 67;
            this.cb_Aktueller_Strom_L2.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Strom_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktueller_Strom_L1
            // 
            this.cb_Aktueller_Strom_L1.AutoSize = true;
            this.cb_Aktueller_Strom_L1.Location = new System.Drawing.Point(212, 46);
            this.cb_Aktueller_Strom_L1.Name = "cb_Aktueller_Strom_L1";
            this.cb_Aktueller_Strom_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktueller_Strom_L1.TabIndex = 66;
            this.cb_Aktueller_Strom_L1.UseVisualStyleBackColor = true;
            this.cb_Aktueller_Strom_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Aktueller_Formfaktor
            // 
            this.l_Aktueller_Formfaktor.AutoSize = true;
            this.l_Aktueller_Formfaktor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktueller_Formfaktor.Location = new System.Drawing.Point(7, 62);
            this.l_Aktueller_Formfaktor.Name = "l_Aktueller_Formfaktor";
            this.l_Aktueller_Formfaktor.Size = new System.Drawing.Size(124, 15);
            this.l_Aktueller_Formfaktor.TabIndex = 65;
            this.l_Aktueller_Formfaktor.Text = "Aktueller Formfaktor";
            // 
            // l_Aktuelle_Netzfrequenz
            // 
            this.l_Aktuelle_Netzfrequenz.AutoSize = true;
            this.l_Aktuelle_Netzfrequenz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktuelle_Netzfrequenz.Location = new System.Drawing.Point(7, 89);
            this.l_Aktuelle_Netzfrequenz.Name = "l_Aktuelle_Netzfrequenz";
            this.l_Aktuelle_Netzfrequenz.Size = new System.Drawing.Size(131, 15);
            this.l_Aktuelle_Netzfrequenz.TabIndex = 36;
            this.l_Aktuelle_Netzfrequenz.Text = "Aktuelle Netzfrequenz";
            // 
            // l_Aktueller_Strom
            // 
            this.l_Aktueller_Strom.AutoSize = true;
            this.l_Aktueller_Strom.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktueller_Strom.Location = new System.Drawing.Point(7, 43);
            this.l_Aktueller_Strom.Name = "l_Aktueller_Strom";
            this.l_Aktueller_Strom.Size = new System.Drawing.Size(96, 15);
            this.l_Aktueller_Strom.TabIndex = 35;
            this.l_Aktueller_Strom.Text = "Aktueller Strom";
            // 
            // cb_Aktuelle_Spannung_Total
            // 
            this.cb_Aktuelle_Spannung_Total.AutoSize = true;
            this.cb_Aktuelle_Spannung_Total.Location = new System.Drawing.Point(324, 24);
            this.cb_Aktuelle_Spannung_Total.Name = "cb_Aktuelle_Spannung_Total";
            this.cb_Aktuelle_Spannung_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Spannung_Total.TabIndex = 21;
            this.cb_Aktuelle_Spannung_Total.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Spannung_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Spannung_L3
            // 
            this.cb_Aktuelle_Spannung_L3.AutoSize = true;
            this.cb_Aktuelle_Spannung_L3.Location = new System.Drawing.Point(285, 24);
            this.cb_Aktuelle_Spannung_L3.Name = "cb_Aktuelle_Spannung_L3";
            this.cb_Aktuelle_Spannung_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Spannung_L3.TabIndex = 20;
            this.cb_Aktuelle_Spannung_L3.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Spannung_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Spannung_L2
            // 
            this.cb_Aktuelle_Spannung_L2.AutoSize = true;
            this.cb_Aktuelle_Spannung_L2.Location = new System.Drawing.Point(247, 24);
            this.cb_Aktuelle_Spannung_L2.Name = "cb_Aktuelle_Spannung_L2";
            this.cb_Aktuelle_Spannung_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Spannung_L2.TabIndex = 19;
            this.cb_Aktuelle_Spannung_L2.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Spannung_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Spannung_L1
            // 
            this.cb_Aktuelle_Spannung_L1.AutoSize = true;
            this.cb_Aktuelle_Spannung_L1.Location = new System.Drawing.Point(212, 24);
            this.cb_Aktuelle_Spannung_L1.Name = "cb_Aktuelle_Spannung_L1";
            this.cb_Aktuelle_Spannung_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Spannung_L1.TabIndex = 18;
            this.cb_Aktuelle_Spannung_L1.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Spannung_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Schein_Total
            // 
            this.cb_Aktuelle_Schein_Total.AutoSize = true;
            this.cb_Aktuelle_Schein_Total.Location = new System.Drawing.Point(324, 4);
            this.cb_Aktuelle_Schein_Total.Name = "cb_Aktuelle_Schein_Total";
            this.cb_Aktuelle_Schein_Total.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Schein_Total.TabIndex = 17;
            this.cb_Aktuelle_Schein_Total.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Schein_Total.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Schein_L3
            // 
            this.cb_Aktuelle_Schein_L3.AutoSize = true;
            this.cb_Aktuelle_Schein_L3.Location = new System.Drawing.Point(285, 3);
            this.cb_Aktuelle_Schein_L3.Name = "cb_Aktuelle_Schein_L3";
            this.cb_Aktuelle_Schein_L3.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Schein_L3.TabIndex = 16;
            this.cb_Aktuelle_Schein_L3.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Schein_L3.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Schein_L2
            // 
            this.cb_Aktuelle_Schein_L2.AutoSize = true;
            this.cb_Aktuelle_Schein_L2.Location = new System.Drawing.Point(247, 4);
            this.cb_Aktuelle_Schein_L2.Name = "cb_Aktuelle_Schein_L2";
            this.cb_Aktuelle_Schein_L2.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Schein_L2.TabIndex = 15;
            this.cb_Aktuelle_Schein_L2.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Schein_L2.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // cb_Aktuelle_Schein_L1
            // 
            this.cb_Aktuelle_Schein_L1.AutoSize = true;
            this.cb_Aktuelle_Schein_L1.Location = new System.Drawing.Point(212, 4);
            this.cb_Aktuelle_Schein_L1.Name = "cb_Aktuelle_Schein_L1";
            this.cb_Aktuelle_Schein_L1.Size = new System.Drawing.Size(15, 14);
            this.cb_Aktuelle_Schein_L1.TabIndex = 14;
            this.cb_Aktuelle_Schein_L1.UseVisualStyleBackColor = true;
            this.cb_Aktuelle_Schein_L1.CheckedChanged += new System.EventHandler(this.checkBox_clicked);
            // 
            // l_Aktuelle_Spannung
            // 
            this.l_Aktuelle_Spannung.AutoSize = true;
            this.l_Aktuelle_Spannung.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktuelle_Spannung.Location = new System.Drawing.Point(7, 19);
            this.l_Aktuelle_Spannung.Name = "l_Aktuelle_Spannung";
            this.l_Aktuelle_Spannung.Size = new System.Drawing.Size(113, 15);
            this.l_Aktuelle_Spannung.TabIndex = 13;
            this.l_Aktuelle_Spannung.Text = "Aktuelle Spannung";
            // 
            // l_Aktuelle_Schein
            // 
            this.l_Aktuelle_Schein.AutoSize = true;
            this.l_Aktuelle_Schein.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Aktuelle_Schein.Location = new System.Drawing.Point(7, 0);
            this.l_Aktuelle_Schein.Name = "l_Aktuelle_Schein";
            this.l_Aktuelle_Schein.Size = new System.Drawing.Size(148, 15);
            this.l_Aktuelle_Schein.TabIndex = 12;
            this.l_Aktuelle_Schein.Text = "Aktuelle Schein-Leistung";
            // 
            // l_AusleseTyp
            // 
            this.l_AusleseTyp.AutoSize = true;
            this.l_AusleseTyp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_AusleseTyp.Location = new System.Drawing.Point(20, 13);
            this.l_AusleseTyp.Name = "l_AusleseTyp";
            this.l_AusleseTyp.Size = new System.Drawing.Size(80, 15);
            this.l_AusleseTyp.TabIndex = 4;
            this.l_AusleseTyp.Text = "Auslesetype:";
            // 
            // cb_AusleseType
            // 
            this.cb_AusleseType.FormattingEnabled = true;
            this.cb_AusleseType.Location = new System.Drawing.Point(106, 11);
            this.cb_AusleseType.Name = "cb_AusleseType";
            this.cb_AusleseType.Size = new System.Drawing.Size(260, 21);
            this.cb_AusleseType.TabIndex = 5;
            this.cb_AusleseType.SelectedIndexChanged += new System.EventHandler(this.cb_AusleseType_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(266, 552);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Bytes:";
            // 
            // l_Bytes
            // 
            this.l_Bytes.AutoSize = true;
            this.l_Bytes.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.l_Bytes.Location = new System.Drawing.Point(317, 552);
            this.l_Bytes.Name = "l_Bytes";
            this.l_Bytes.Size = new System.Drawing.Size(16, 16);
            this.l_Bytes.TabIndex = 7;
            this.l_Bytes.Text = "0";
            // 
            // XSetSpecificReadOut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(401, 581);
            this.ControlBox = false;
            this.Controls.Add(this.l_Bytes);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cb_AusleseType);
            this.Controls.Add(this.l_AusleseTyp);
            this.Controls.Add(this.gb2);
            this.Controls.Add(this.gb1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "XSetSpecificReadOut";
            this.Text = "XnewSekAddr";
            this.Load += new System.EventHandler(this.XSetSpecificReadOut_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XSetSpecificReadOut_FormClosing);
            this.gb1.ResumeLayout(false);
            this.gb1.PerformLayout();
            this.gb2.ResumeLayout(false);
            this.gb2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox gb1;
        private System.Windows.Forms.Label lL1;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T2_Total;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T2_L3;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T2_L2;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T2_L1;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T1_Total;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T1_L3;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T1_L2;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_T1_L1;
        private System.Windows.Forms.Label l_Wirk_Import_T2;
        private System.Windows.Forms.Label l_Wirk_Import_T1;
        private System.Windows.Forms.Label lTotal;
        private System.Windows.Forms.Label lL3;
        private System.Windows.Forms.Label lL2;
        private System.Windows.Forms.Label l_Status_Byte;
        private System.Windows.Forms.Label l_Mom_Aktueller_Tarif;
        private System.Windows.Forms.Label l_Aktuelle_Blind;
        private System.Windows.Forms.Label l_Aktuelle_Wirk;
        private System.Windows.Forms.Label l_Blind_Export_T2;
        private System.Windows.Forms.Label l_Blind_Import_T2;
        private System.Windows.Forms.Label l_Blind_Export_T1;
        private System.Windows.Forms.Label l_Blind_Import_T1;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T2_Total;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T2_L3;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T2_L2;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T2_L1;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T1_Total;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T1_L3;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T1_L2;
        private System.Windows.Forms.CheckBox cb_Wirk_Export_T1_L1;
        private System.Windows.Forms.Label l_Wirk_Export_T2;
        private System.Windows.Forms.Label l_Wirk_Export_T1;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Blind_Total;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Blind_L3;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Blind_L2;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Blind_L1;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Wirk_Total;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Wirk_L3;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Wirk_L2;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Wirk_L1;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T2_Total;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T2_L3;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T2_L2;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T2_L1;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T1_Total;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T1_L3;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T1_L2;
        private System.Windows.Forms.CheckBox cb_Blind_Export_T1_L1;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T2_Total;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T2_L3;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T2_L2;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T2_L1;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T1_Total;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T1_L3;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T1_L2;
        private System.Windows.Forms.CheckBox cb_Blind_Import_T1_L1;
        private System.Windows.Forms.Label l_Parameter_Identification;
        private System.Windows.Forms.GroupBox gb2;
        private System.Windows.Forms.Label l_Aktuelle_Netzfrequenz;
        private System.Windows.Forms.Label l_Aktueller_Strom;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Spannung_Total;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Spannung_L3;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Spannung_L2;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Spannung_L1;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Schein_Total;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Schein_L3;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Schein_L2;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Schein_L1;
        private System.Windows.Forms.Label l_Aktuelle_Spannung;
        private System.Windows.Forms.Label l_Aktuelle_Schein;
        private System.Windows.Forms.Label l_Aktueller_Formfaktor;
        private System.Windows.Forms.CheckBox cb_Status_Byte;
        private System.Windows.Forms.CheckBox cb_Mom_Aktueller_Tarif;
        private System.Windows.Forms.CheckBox cb_Aktuelle_Netzfrequenz;
        private System.Windows.Forms.CheckBox cb_Aktueller_Formfaktor_Total;
        private System.Windows.Forms.CheckBox cb_Aktueller_Formfaktor_L3;
        private System.Windows.Forms.CheckBox cb_Aktueller_Formfaktor_L2;
        private System.Windows.Forms.CheckBox cb_Aktueller_Formfaktor_L1;
        private System.Windows.Forms.CheckBox cb_Aktueller_Strom_Total;
        private System.Windows.Forms.CheckBox cb_Aktueller_Strom_L3;
        private System.Windows.Forms.CheckBox cb_Aktueller_Strom_L2;
        private System.Windows.Forms.CheckBox cb_Aktueller_Strom_L1;
        private System.Windows.Forms.CheckBox cb_Param_Identification;
        private System.Windows.Forms.Label l_AusleseTyp;
        private System.Windows.Forms.ComboBox cb_AusleseType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label l_Bytes;
        private System.Windows.Forms.Label l_Wirk_Import_Total;
        private System.Windows.Forms.Label l_Blind_Import_Total;
        private System.Windows.Forms.CheckBox cb_Blind_Import_Total;
        private System.Windows.Forms.CheckBox cb_Wirk_Import_Total;
    }
}
