/*
 * Builds a plain-text report of the machine and shows it in a rich text box. If nvdaclient is
 * running, the same text is passed to it for speech. On load it gathers, in order, one block per
 * logical drive, one block per active network interface, and the OS caption from WMI. It joins
 * these with labelled sections into the field info and assigns that to the box. Escape or
 * Backspace with no modifier keys closes and disposes the form through ProcessDialogKey.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Media;
using System.Net;
using System.Security;
using System.Security.Principal;
using System.Management;
using System.Net.NetworkInformation;

namespace dalriDex
{
	/// <summary>
	/// system の概要の説明です。
	/// </summary>
	public class system : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RichTextBox maintext;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public system()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			
		}
        /// <summary>
        /// Holds the complete report from system_Load for reading; it is null until the load
        /// handler assigns it.
        /// </summary>
        private string info;
 

        private void system_Load(object sender, System.EventArgs e)
        {
            string os = "";
            string ipconfig = "";
            string disk = "";
            string diskType = "";

            // Each drive adds a labelled block to disk. diskType is declared outside the loop and
            // is reassigned by the switch for each drive.
            string[] drivelist = Directory.GetLogicalDrives();
            foreach (string drive in drivelist)
            {
                // Only the drive letter is passed, which DriveInfo accepts; for example "C:\"
                // becomes "C".
                string dri = drive.Substring(0, 1);
                DriveInfo d = new DriveInfo(dri);
                // DriveTypeプロパティの値によって、メッセージを作成する

                switch (d.DriveType)
                {
                    // Each recognised DriveType sets the text that appears under the type heading
                    // for this drive.
                    case DriveType.NoRootDirectory:
                        diskType = "ليس له مسار معلوم";
                        break;

                    case DriveType.Unknown:
                        diskType = "مجهول";
                        break;

                    case DriveType.Removable:
                        diskType = "USB drive";
                        break;

                    case DriveType.Fixed:
                        diskType = "قرض مثبت";
                        break;

                    case DriveType.CDRom:
                        diskType = "cd dvd drive";
                        break;

                    case DriveType.Network:
                        diskType = "net work drive";
                        break;

                    case DriveType.Ram:
                        diskType = "ram disk";
                        break;

                    default:

                        break;
                }
                // IsReady is false for a drive such as an empty optical drive. Reading
                // VolumeLabel, DriveFormat or TotalSize there would throw IOException, so the else
                // branch reports only the name and type.
                if (d.IsReady)
                {
                    disk = disk + "\n(اسم القرص )\n" + d.VolumeLabel + "\n";
                    disk = disk + "(نوع النضام )\n" + d.DriveFormat + "\n";
                    disk = disk + "(مسار القرص )\n" + d.RootDirectory.FullName + "\n";
                    disk = disk + "(نوع القرص )\n" + diskType + "\n";
                    double len = d.TotalSize;
                    // Converts bytes to GiB by dividing by 1024 three times, then floors the
                    // result. For example, 500,107,862,016 bytes gives about 465.76, shown as "465
                    // gb".
                    double gb = (len / 1024 / 1024 / 1024);
                    disk = disk + "(حجم القرص )\n" + System.Math.Floor(gb).ToString() + " gb\n";
                }
                else
                {
                    disk = disk + "\n(اسم القرص )\n" + d.Name + "\n";
                    disk = disk + "(نوع القرص )\n" + diskType + "\n";

                }




            }

            //NetworkInterfaceの一覧を取得
            NetworkInterface[] adapters =
                    NetworkInterface.GetAllNetworkInterfaces();
            // Interfaces that are not Up, and loopback and tunnel interfaces, are skipped. With no
            // active adapter, ipconfig stays empty and the network section has only its heading.
            foreach (NetworkInterface adapter in adapters)
            {
                //稼働しているか
                if (adapter.OperationalStatus != OperationalStatus.Up ||
                    //ループバックは除外
                    adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback ||
                    //トンネルは除外
                    adapter.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                    continue;
                //情報を表示
                ipconfig = ipconfig + "\n(اسم الاتصال )\n" + adapter.Name;
                ipconfig = ipconfig + "\n(الشرح )\n" + adapter.Description;
                ipconfig = ipconfig + "\n(نوع الشبكة )\n" + adapter.NetworkInterfaceType.ToString();
                // Speed is in bits per second and is shown as a raw number with no unit.
                ipconfig = ipconfig + "\n(السرعة )\n" + adapter.Speed.ToString();
                // PhysicalAddress.ToString gives the hex digits without separators.
                ipconfig = ipconfig + "\n(عنوان mac )\n" + adapter.GetPhysicalAddress().ToString();
                //プロパティ
                IPInterfaceProperties prop = adapter.GetIPProperties();
                if (prop != null)
                {
                    //アドレス
                    foreach (UnicastIPAddressInformation addr in
                        prop.UnicastAddresses)
                    {

                        // Every unicast address is listed, IPv6 included, and each is followed by
                        // its IPv4Mask line.
                        ipconfig = ipconfig + "\n(عنوان iP)\n" + addr.Address;
                        ipconfig = ipconfig + "\n(iPV4mask )\n" + addr.IPv4Mask;
                    }
                    //DNSサーバ
                    foreach (IPAddress addr in prop.DnsAddresses)
                    {
                        ipconfig = ipconfig + "\n(dNS)\n" + addr.ToString();
                    }
                    //DHCPサーバ
                    foreach (IPAddress addr in prop.DhcpServerAddresses)
                    {
                        ipconfig = ipconfig + "\n(dHCP )\n" + addr.ToString();
                    }
                    //ゲートウェイ
                    foreach (GatewayIPAddressInformation gw in prop.GatewayAddresses)
                    {
                        ipconfig = ipconfig + "\n(gateWay)\n" + gw.Address;
                    }
                    //WINSサーバ
                    foreach (IPAddress addr in prop.WinsServersAddresses)
                    {
                        // WINS servers go only to the console and are left out of the report.
                        Console.WriteLine("WINS:{0}", addr.ToString());
                    }
                }
            }
            string bit = "";

            // Is64BitOperatingSystem describes the OS rather than the process, so a 32-bit process
            // on 64-bit Windows still reports "64bit OS".
            if (Environment.Is64BitOperatingSystem)
            {
                bit = "64bit OS";
            }
            else
            {
                bit = "32bit OS";
            }
            // Queries the WMI class Win32_OperatingSystem. If several instances come back, the
            // last Caption overwrites the earlier ones.
            ManagementClass mc = new ManagementClass("Win32_OperatingSystem");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject m in moc)
            {
                os = m["Caption"].ToString();
            }

               // Both WMI objects are released as soon as the caption has been read.
               moc.Dispose();
                mc.Dispose();//これ必要

            // The sections are joined in a fixed order: OS, machine name, user,
            // SystemInformation.Secure, domain, runtime version, drives, then network. Each
            // heading is surrounded by newlines.
            info =
            "\n(الإصدار الحالي)\n" + os + "\n" + Environment.OSVersion.VersionString + "\n" + bit
                +"\n(اسم الجهاز)\n" + Environment.MachineName
                +"\n(اسم المستخدم)\n" + Environment.UserName
                +"\n(إعدادات أمان الجهاز)\n"+SystemInformation.Secure
            +"\n(اسم الدمين)\n" + SystemInformation.UserDomainName
            +"\n(إصدار frame work)\n" + Environment.Version.ToString()
            +"\n(الإقراص المتوفرة )\n" +disk
            +"\n(بيانات الشبكة والاتصال )\n" + ipconfig+"\n";
            maintext.Text = info;
            // Called only after info is complete and shown, so speech gets the same text as the
            // box.
            reading();
        }

        private void reading()
        {
            // When nvdaclient reports it is not running, no speech happens and the report is only
            // displayed.
            if (nvdaclient.IsRunning())
            {
                nvdaclient.SpeakText(info);

            }
          
        }
        /// <summary>
        /// Escape or Backspace with no modifiers held closes and disposes the form. Every key,
        /// these included, is still passed to the base implementation afterward.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && (keyData == Keys.Escape || keyData == Keys.Back))
            {
                Close();
                Dispose();
            }
            return base.ProcessDialogKey(keyData);
        }
        private void system_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            
        }
    
            protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }


            base.Dispose(disposing);
        }
        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.maintext = new System.Windows.Forms.RichTextBox();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 23);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "نص الرسالة";
			// 
			// maintext
			// 
			this.maintext.Location = new System.Drawing.Point(20, 47);
			this.maintext.Multiline = true;
			this.maintext.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.maintext.WordWrap = false;
			this.maintext.Name = "maintext";
			this.maintext.Size = new System.Drawing.Size(702, 429);
			this.maintext.TabIndex = 2;
			this.maintext.Text = "";
			// 
			// system
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.maintext);
			this.Text = "本文参照";
			this.Load += new System.EventHandler(this.system_Load);

        }
        #endregion
    }
}
