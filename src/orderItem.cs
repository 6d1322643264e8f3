/*
 * A control for one active order, with labels, a read-only detail box, and buttons to advance the
 * status, print, and refund. Each button asks for confirmation in a message box. On Yes, the
 * status button advances state by one and the refund button sets it to Refund; the control then
 * updates its own display and raises the matching event with orderId, so the host can act on the
 * change. Printing only raises its event. UpdateStatus maps state to label text and disables
 * buttons once an order can no longer advance or be refunded.
 */
using System;
using System.Windows.Forms;

namespace JalroFen
{
    public partial class OrderItem : UserControl
    {
        private enum OrderStatus { Payment, OrderConfirm, Ready, Pickup, Refund, RefundEnd }
        public string[] statusText = { "결제완료", "주문접수", "준비완료", "픽업완료", "환불처리", "환불완료" };
        /// <summary>
        /// Entry n labels the step from state n to n+1. UpdateStatus reads it only for states 0 to
        /// 2.
        /// </summary>
        public string[] statusButtonText = { "주문접수처리", "준비완료처리", "픽업완료처리", "알수없음", "알수없음" };

        public delegate void UserChangeStatusButtonClickHandler(int orderId, int state);
        public delegate void UserPrintButtonClickHandler(int orderId);
        public delegate void UserCancelButtonClickHandler(int orderId);
        private UserChangeStatusButtonClickHandler userChangeStatusButtonClick;
        private UserPrintButtonClickHandler userPrintButtonClick;
        private UserCancelButtonClickHandler userCancelButtonClick;


        public int orderId = 0;                 // internal DB orderId
        /// <summary>
        /// Changed in place by the status and refund buttons, and overwritten by SetOrderInfo.
        /// </summary>
        public int state = 0;                   // order status (0:결제완료, 1:주문접수, 2:준비완료, 3:픽업완료, 4:환불처리, 5:환불완료)
        /// <summary>
        /// Shown in the confirmation dialogs, while label_OrderKey shows the separate strOrder
        /// text.
        /// </summary>
        public string orderKey = "";            // payment orderId
        
        
        private void button_ChangeStatus_Click(object sender, EventArgs e)
        {
            // The temporary topmost owner makes the dialog appear above other windows. It is
            // disposed as soon as the dialog closes.
            Form owner = new Form() { TopMost = true };
            // Names the next status, statusText[state+1]: state 1 shows statusText[2].
            // UpdateStatus disables this button for states 3 and above and for unknown values, so
            // this runs with states 0 to 2.
            DialogResult answer = MessageBox.Show(owner, String.Format("{0}을 {1} 상태로 변경 하시겠습니까?", this.orderKey, this.statusText[this.state + 1]), "Brio오더 주문접수 프로그램", MessageBoxButtons.YesNo);
            owner.Dispose();
            if (answer == DialogResult.Yes)
            {
                // The display changes before the event is raised, so handlers see the new state
                // both in the event arguments and in the state field.
                this.state++;
                this.UpdateStatus();

                // client raise customer event
                if (userChangeStatusButtonClick != null)
                {
                    userChangeStatusButtonClick(this.orderId, this.state);
                }
            }
        }

        private void button_Print_Click(object sender, EventArgs e)
        {
            Form owner = new Form() { TopMost = true };
            DialogResult answer = MessageBox.Show(owner, String.Format("{0}의 주문표를 출력 하시겠습니까?", this.orderKey), "Brio오더 주문접수 프로그램", MessageBoxButtons.YesNo);
            owner.Dispose();
            if (answer == DialogResult.Yes)
            {
                // client raise customer event
                if (userPrintButtonClick != null)
                {
                    userPrintButtonClick(this.orderId);
                }
            }
           
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            Form owner = new Form() { TopMost = true };
            DialogResult answer = MessageBox.Show(owner, String.Format("{0}의 주문을 환불 처리 하시겠습니까?", this.orderKey), "Brio오더 주문접수 프로그램", MessageBoxButtons.YesNo);
            owner.Dispose();
            if (answer == DialogResult.Yes)
            {
                // Sets Refund from any current state. UpdateStatus then disables both the status
                // button and the refund button.
                this.state = (int)OrderStatus.Refund;
                this.UpdateStatus();

                // client raise customer event
                if (userCancelButtonClick != null)
                {
                    userCancelButtonClick(this.orderId);
                }
            }
        }

        public event UserChangeStatusButtonClickHandler UserChangeStatusButtonClick
        {
            add { userChangeStatusButtonClick += value; }
            remove { userChangeStatusButtonClick -= value; }
        }
        public event UserPrintButtonClickHandler UserPrintButtonClick
        {
            add { userPrintButtonClick += value; }
            remove { userPrintButtonClick -= value; }
        }
        public event UserCancelButtonClickHandler UserCancelButtonClick
        {
            add { userCancelButtonClick += value; }
            remove { userCancelButtonClick -= value; }
        }
        

        public OrderItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores orderKey for the dialogs and refreshes the status label and buttons from the new
        /// state.
        /// </summary>
        public void SetOrderInfo(int orderId, int state, string orderKey, string strOrder, string strOrderUser, string strOrderDetail)
        {
            this.label_OrderKey.Text = strOrder;
            this.label_OrderUser.Text = strOrderUser;
            this.textBox_OrderDetail.Text = strOrderDetail;

            this.orderId = orderId;
            this.state = state;
            this.orderKey = orderKey;

            UpdateStatus();
        }

        /// <summary>
        /// Adds nHeight to the detail box height. A negative value shrinks it.
        /// </summary>
        public void SizeUp(int nHeight)
        {
            this.textBox_OrderDetail.Height += nHeight;
        }

        /// <summary>
        /// The buttons are only ever disabled here, never re-enabled, so once a state disables a
        /// button it stays off for this instance.
        /// </summary>
        public void UpdateStatus()
        {
            switch(this.state)
            {
                case (int)OrderStatus.Payment:          // 결제완료
                case (int)OrderStatus.OrderConfirm:     // 주문접수
                case (int)OrderStatus.Ready:            // 준비완료                   
                    this.label_OrderStatus.Text = this.statusText[state];
                    // State 0 labels the button statusButtonText[0], the step that leads to state
                    // 1.
                    this.button_ChangeStatus.Text = this.statusButtonText[state];
                    break;
                case (int)OrderStatus.Pickup:           // 픽업완료
                    this.label_OrderStatus.Text = this.statusText[state];
                    this.button_ChangeStatus.Enabled = false;
                    break;
                case (int)OrderStatus.Refund:           // 환불처리
                case (int)OrderStatus.RefundEnd:        // 환불완료
                    this.label_OrderStatus.Text = this.statusText[state];
                    this.button_ChangeStatus.Enabled = false;
                    this.button_Cancel.Enabled = false;
                    break;
                default:
                    this.label_OrderStatus.Text = "알수없음";
                    this.button_ChangeStatus.Enabled = false;
                    break;
            }
        }
    }
}
