/*
 * Prints one sample CPCL label when the form's only button is clicked, by calling static methods
 * of cpcl_dll with a printer handle. Control goes create handle, open port, start the label, add
 * text, barcodes, 2D codes, shapes and an image, set density and bold, print, close the port, and
 * finally destroy the handle. Each failure along that path shows a message box.
 */
using System;
using System.Windows.Forms;

namespace CPCL_DEMO
{

    public class Form1 : System.Windows.Forms.Form
    {




        private  MainMenu mainMenu1;
        private Button button1;

        /// <summary>
        /// Never assigned in InitializeComponent, so Dispose skips it while it stays null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Runs the whole print job synchronously on the UI thread.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            int rs = 0;
            cpcl_dll cpcl = new cpcl_dll();

            cpcl.printer = cpcl_dll.PrinterCreatorS("HM-A300");//打印机名称，可在打印机的属性中查看设备名称
            // A zero handle is treated as the printer not being found, and nothing else is called.
            if (0 != cpcl.printer)
            {
                rs = cpcl_dll.PortOpen(cpcl.printer, "BT,00112233AABB");//后面的是打印机的mac地址                                    
                // A return of 0 means the port opened; any other value skips all label calls.
                if (0 == rs)
                {
                    // Later items use y offsets from 5 up to 980, which all fall inside this 1200
                    // length.
                    rs = cpcl_dll.CPCL_AddLabel(cpcl.printer, 0, 1200, 1);            //设置标签长度和横向还是纵向，纵向为1，横向为0    
                    rs = cpcl_dll.CPCL_SetAlign(cpcl.printer, 1);                     //设置标签居中打印
                    rs = cpcl_dll.CPCL_AddText(cpcl.printer, 0, 7, 2, 10, 5, "你好"); //扩大高宽的倍数是2,3 说明放大两倍和3倍
                    rs = cpcl_dll.CPCL_AddText(cpcl.printer, 0, 7, 2, 10, 25, "hello");
                    rs = cpcl_dll.CPCL_AddText(cpcl.printer, 0, 7, 2, 10, 45, "こんにちは");
                    rs = cpcl_dll.CPCL_AddBarCodeText(cpcl.printer, 1, 7, 0, 5);            //设置条形码可读，参数4设置可读的位置    
                    rs = cpcl_dll.CPCL_AddBarCode(cpcl.printer, 0, 0, 1, 1, 50, 10, 80, "123456789");//打印条形码2          
                    rs = cpcl_dll.CPCL_AddBarCode(cpcl.printer, 0, 5, 1, 1, 50, 10, 180, "66886868");
                    rs = cpcl_dll.CPCL_AddBarCode(cpcl.printer, 0, 7, 1, 1, 50, 10, 280, "88886666");
                    rs = cpcl_dll.CPCL_AddBarCode(cpcl.printer, 0, 10, 1, 1, 50, 10, 380, "012345678901");
                    rs = cpcl_dll.CPCL_AddBarCode(cpcl.printer, 0, 13, 1, 1, 50, 10, 480, "1234567");
                    rs = cpcl_dll.CPCL_AddQRCode(cpcl.printer, 0, 10, 580, 2, 6, 1, "1010011110");//打印2维码    
                    rs = cpcl_dll.CPCL_AddPDF417(cpcl.printer, 0, 10, 750, 2, 6, 8, 8, 1, "0010101101");//打印通用2维码    
                    rs = cpcl_dll.CPCL_AddBox(cpcl.printer, 10, 820, 40, 880, 1);//打印方形              
                    rs = cpcl_dll.CPCL_AddLine(cpcl.printer, 10, 900, 80, 970, 3);//打印线条
                    rs = cpcl_dll.CPCL_AddImage(cpcl.printer, 0, 10, 980, "\\Program Files\\CPCL_DEMO\\1.bmp");
                    rs = cpcl_dll.CPCL_SetDensity(cpcl.printer, 3);//打印浓度                
                    rs = cpcl_dll.CPCL_SetTextBold(cpcl.printer, 3);//加粗倍数 
                    rs = cpcl_dll.CPCL_Print(cpcl.printer);

                    // Closed only on the branch where the port opened.
                    rs = cpcl_dll.PortClose(cpcl.printer);
                }
                else
                    MessageBox.Show("Port open failed,please check the port settings");
                // Runs on both branches, so the handle is released even when the port failed to
                // open.
                rs = cpcl_dll.PrinterDestroy(cpcl.printer);

            }
            else
                MessageBox.Show("Printer Device not found");


        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码


        /// <summary>
        /// Places the button and hooks its Click event to the print handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(86, 66);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(98, 65);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(278, 218);
            this.Controls.Add(this.button1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
