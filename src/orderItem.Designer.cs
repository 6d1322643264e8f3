namespace JalroFen
{
    partial class OrderItem
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_ChangeStatus;
        private System.Windows.Forms.Button button_Print;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_OrderKey;
        private System.Windows.Forms.Label label_OrderUser;
        private System.Windows.Forms.Label label_OrderStatus;
        private System.Windows.Forms.TextBox textBox_OrderDetail;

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
            this.button_ChangeStatus = new System.Windows.Forms.Button();
            this.button_Print = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_OrderKey = new System.Windows.Forms.Label();
            this.label_OrderUser = new System.Windows.Forms.Label();
            this.label_OrderStatus = new System.Windows.Forms.Label();
            this.textBox_OrderDetail = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button_ChangeStatus
            // 
            this.button_ChangeStatus.Location = new System.Drawing.Point(300, 12);
            this.button_ChangeStatus.Name = "button_ChangeStatus";
            this.button_ChangeStatus.Size = new System.Drawing.Size(97, 23);
            this.button_ChangeStatus.TabIndex = 0;
            this.button_ChangeStatus.Text = "준비완료";
            this.button_ChangeStatus.UseVisualStyleBackColor = true;
            this.button_ChangeStatus.Click += new System.EventHandler(this.button_ChangeStatus_Click);
            // 
            // button_Print
            // 
            this.button_Print.Location = new System.Drawing.Point(300, 48);
            this.button_Print.Name = "button_Print";
            this.button_Print.Size = new System.Drawing.Size(97, 23);
            this.button_Print.TabIndex = 1;
            this.button_Print.Text = "주문표 출력";
            this.button_Print.UseVisualStyleBackColor = true;
            this.button_Print.Click += new System.EventHandler(this.button_Print_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(300, 84);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(97, 23);
            this.button_Cancel.TabIndex = 2;
            this.button_Cancel.Text = "환불 처리";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label_OrderKey
            // 
            this.label_OrderKey.AutoSize = true;
            this.label_OrderKey.Location = new System.Drawing.Point(12, 15);
            this.label_OrderKey.Name = "label_OrderKey";
            this.label_OrderKey.Size = new System.Drawing.Size(53, 12);
            this.label_OrderKey.TabIndex = 3;
            this.label_OrderKey.Text = "주문번호";
            // 
            // label_OrderUser
            // 
            this.label_OrderUser.AutoSize = true;
            this.label_OrderUser.Location = new System.Drawing.Point(12, 36);
            this.label_OrderUser.Name = "label_OrderUser";
            this.label_OrderUser.Size = new System.Drawing.Size(53, 12);
            this.label_OrderUser.TabIndex = 4;
            this.label_OrderUser.Text = "주문자명";
            // 
            // label_OrderStatus
            // 
            this.label_OrderStatus.AutoSize = true;
            this.label_OrderStatus.Location = new System.Drawing.Point(241, 15);
            this.label_OrderStatus.Name = "label_OrderStatus";
            this.label_OrderStatus.Size = new System.Drawing.Size(53, 12);
            this.label_OrderStatus.TabIndex = 5;
            this.label_OrderStatus.Text = "주문상태";
            // 
            // textBox_OrderDetail
            // 
            this.textBox_OrderDetail.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_OrderDetail.Cursor = System.Windows.Forms.Cursors.Default;
            this.textBox_OrderDetail.Location = new System.Drawing.Point(14, 55);
            this.textBox_OrderDetail.Multiline = true;
            this.textBox_OrderDetail.Name = "textBox_OrderDetail";
            this.textBox_OrderDetail.ReadOnly = true;
            this.textBox_OrderDetail.Size = new System.Drawing.Size(280, 52);
            this.textBox_OrderDetail.TabIndex = 6;
            // 
            // OrderItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.textBox_OrderDetail);
            this.Controls.Add(this.label_OrderStatus);
            this.Controls.Add(this.label_OrderUser);
            this.Controls.Add(this.label_OrderKey);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_Print);
            this.Controls.Add(this.button_ChangeStatus);
            this.Name = "OrderItem";
            this.Size = new System.Drawing.Size(413, 114);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
