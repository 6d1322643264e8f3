namespace JalroFen
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_Order;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel_History;
        private System.Windows.Forms.Timer timer1;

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
            this.flowLayoutPanel_Order = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel_History = new System.Windows.Forms.FlowLayoutPanel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // flowLayoutPanel_Order
            // 
            this.flowLayoutPanel_Order.AutoScroll = true;
            this.flowLayoutPanel_Order.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_Order.Location = new System.Drawing.Point(12, 12);
            this.flowLayoutPanel_Order.Name = "flowLayoutPanel_Order";
            this.flowLayoutPanel_Order.Size = new System.Drawing.Size(445, 537);
            this.flowLayoutPanel_Order.TabIndex = 0;
            this.flowLayoutPanel_Order.WrapContents = false;
            // 
            // flowLayoutPanel_History
            // 
            this.flowLayoutPanel_History.AutoScroll = true;
            this.flowLayoutPanel_History.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel_History.Location = new System.Drawing.Point(463, 12);
            this.flowLayoutPanel_History.Name = "flowLayoutPanel_History";
            this.flowLayoutPanel_History.Size = new System.Drawing.Size(440, 537);
            this.flowLayoutPanel_History.TabIndex = 1;
            this.flowLayoutPanel_History.WrapContents = false;
            // 
            // timer1
            // 
            this.timer1.Interval = 10000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 561);
            this.Controls.Add(this.flowLayoutPanel_History);
            this.Controls.Add(this.flowLayoutPanel_Order);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.ResumeLayout(false);
        }
    }
}
