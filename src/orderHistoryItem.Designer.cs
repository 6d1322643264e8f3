namespace JalroFen
{
    partial class OrderHistoryItem
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label_OrderKey;
        private System.Windows.Forms.Label label_OrderUser;
        private System.Windows.Forms.Label label_OrderStatus;
        private System.Windows.Forms.Label label_TakeOut;
        private System.Windows.Forms.Label label_MenuDesc;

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
            this.label_OrderKey = new System.Windows.Forms.Label();
            this.label_OrderUser = new System.Windows.Forms.Label();
            this.label_OrderStatus = new System.Windows.Forms.Label();
            this.label_TakeOut = new System.Windows.Forms.Label();
            this.label_MenuDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_OrderKey
            // 
            this.label_OrderKey.AutoSize = true;
            this.label_OrderKey.Location = new System.Drawing.Point(12, 15);
            this.label_OrderKey.Name = "label_OrderKey";
            this.label_OrderKey.Size = new System.Drawing.Size(53, 12);
            this.label_OrderKey.TabIndex = 0;
            this.label_OrderKey.Text = "주문번호";
            this.label_OrderKey.Click += new System.EventHandler(this.label_OrderKey_Click);
            // 
            // label_OrderUser
            // 
            this.label_OrderUser.AutoSize = true;
            this.label_OrderUser.Location = new System.Drawing.Point(263, 15);
            this.label_OrderUser.Name = "label_OrderUser";
            this.label_OrderUser.Size = new System.Drawing.Size(53, 12);
            this.label_OrderUser.TabIndex = 1;
            this.label_OrderUser.Text = "주문자명";
            this.label_OrderUser.Click += new System.EventHandler(this.label_OrderUser_Click);
            // 
            // label_OrderStatus
            // 
            this.label_OrderStatus.AutoSize = true;
            this.label_OrderStatus.Location = new System.Drawing.Point(12, 34);
            this.label_OrderStatus.Name = "label_OrderStatus";
            this.label_OrderStatus.Size = new System.Drawing.Size(53, 12);
            this.label_OrderStatus.TabIndex = 2;
            this.label_OrderStatus.Text = "주문상태";
            this.label_OrderStatus.Click += new System.EventHandler(this.label_OrderStatus_Click);
            // 
            // label_TakeOut
            // 
            this.label_TakeOut.AutoSize = true;
            this.label_TakeOut.Location = new System.Drawing.Point(105, 34);
            this.label_TakeOut.Name = "label_TakeOut";
            this.label_TakeOut.Size = new System.Drawing.Size(65, 12);
            this.label_TakeOut.TabIndex = 4;
            this.label_TakeOut.Text = "테이크아웃";
            this.label_TakeOut.Click += new System.EventHandler(this.label_TakeOut_Click);
            // 
            // label_MenuDesc
            // 
            this.label_MenuDesc.AutoSize = true;
            this.label_MenuDesc.Location = new System.Drawing.Point(12, 59);
            this.label_MenuDesc.Name = "label_MenuDesc";
            this.label_MenuDesc.Size = new System.Drawing.Size(53, 12);
            this.label_MenuDesc.TabIndex = 5;
            this.label_MenuDesc.Text = "메뉴정보";
            this.label_MenuDesc.Click += new System.EventHandler(this.label_MenuDesc_Click);
            // 
            // OrderHistoryItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.label_MenuDesc);
            this.Controls.Add(this.label_TakeOut);
            this.Controls.Add(this.label_OrderStatus);
            this.Controls.Add(this.label_OrderUser);
            this.Controls.Add(this.label_OrderKey);
            this.Name = "OrderHistoryItem";
            this.Size = new System.Drawing.Size(408, 89);
            this.Click += new System.EventHandler(this.OrderHistoryItem_Click);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
