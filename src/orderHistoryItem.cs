/*
 * A read-only row for one past order, showing its number, customer, take-out and menu text, and a
 * status label. The integer state indexes statusText, and UpdateStatus shows a fixed fallback text
 * for values outside 0 to 5. Clicking the control or any of its labels raises UserClick with the
 * stored orderId, so the host can respond to the selected order.
 */
using System;
using System.Windows.Forms;

namespace JalroFen
{
    public partial class OrderHistoryItem : UserControl
    {
        /// <summary>
        /// The enum values 0 to 5 match the positions in statusText, which lets UpdateStatus use
        /// the state directly as an index.
        /// </summary>
        private enum OrderStatus { Payment, OrderConfirm, Ready, Pickup, Refund, RefundEnd }
        public string[] statusText = { "결제완료", "주문접수", "준비완료", "픽업완료", "환불처리", "환불완료" };

        public delegate void UserClickHandler(int orderId);
        private UserClickHandler userClick;

        public int orderId = 0;                 // internal DB orderId
        public int state = 0;                   // order status (0:결제완료, 1:주문접수, 2:준비완료, 3:픽업완료, 4:환불처리, 5:환불완료)


        /// <summary>
        /// All six click handlers do the same thing, so a click anywhere on the row counts as a
        /// click on the row. With no subscribers, nothing happens.
        /// </summary>
        private void OrderHistoryItem_Click(object sender, EventArgs e)
        {
            if (userClick != null)
            {
                userClick(this.orderId);
            }
        }

        private void label_OrderKey_Click(object sender, EventArgs e)
        {
            if (userClick != null)
            {
                userClick(this.orderId);
            }
        }

        private void label_OrderUser_Click(object sender, EventArgs e)
        {
            if (userClick != null)
            {
                userClick(this.orderId);
            }
        }

        private void label_OrderStatus_Click(object sender, EventArgs e)
        {
            if (userClick != null)
            {
                userClick(this.orderId);
            }
        }

        private void label_TakeOut_Click(object sender, EventArgs e)
        {
            if (userClick != null)
            {
                userClick(this.orderId);
            }
        }

        private void label_MenuDesc_Click(object sender, EventArgs e)
        {
            if (userClick != null)
            {
                userClick(this.orderId);
            }
        }

        /// <summary>
        /// Custom accessors add handlers to the private delegate and remove them from it.
        /// Subscribed handlers run in the order they were added.
        /// </summary>
        public event UserClickHandler UserClick
        {
            add { userClick += value; }
            remove { userClick -= value; }
        }

        public OrderHistoryItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// label_OrderKey shows strOrder. The state is stored before UpdateStatus so the status
        /// label reflects the new value.
        /// </summary>
        public void SetOrderInfo(int orderId, int state, string orderKey, string strOrder, string strOrderUser, string strTakeOut, string strMenuDesc)
        {
            this.label_OrderKey.Text = strOrder;
            this.label_OrderUser.Text = strOrderUser;
            this.label_TakeOut.Text = strTakeOut;
            this.label_MenuDesc.Text = strMenuDesc;
            this.orderId = orderId;
            this.state = state;

            UpdateStatus();
        }

        public void UpdateStatus()
        {
            // State 2 shows statusText[2]. A state of 7 or -1 falls to the default text.
            switch (this.state)
            {
                case (int)OrderStatus.Payment:      // 결제완료
                case (int)OrderStatus.OrderConfirm: // 주문접수
                case (int)OrderStatus.Ready:        // 준비완료
                case (int)OrderStatus.Pickup:       // 픽업완료
                case (int)OrderStatus.Refund:       // 환불처리
                case (int)OrderStatus.RefundEnd:    // 환불완료
                    this.label_OrderStatus.Text = this.statusText[state];
                    break;
                default:
                    this.label_OrderStatus.Text = "알수없음";
                    break;
            }
        }
    }
}
