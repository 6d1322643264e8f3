using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace JalroFen
{
    /// <summary>
    /// Main window: an OrderItem and an OrderHistoryItem per order of the order server, each named
    /// by its orderId, and the floating icon (Form2) that stands for the window while minimized.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        private string serverURL = ConfigurationManager.AppSettings["ServerURL"];
        // Set before the first show: Form2_Load setting it on a live window recreates the window,
        // and under Mono the old one stays on screen.
        private Form2 form2 = new Form2() { ShowInTaskbar = false };
        private COrderClient orderClient;

        public Form1()
        {
            InitializeComponent();
            this.Text = form2.Text;
            form2.Owner = this;
            orderClient = new COrderClient(this);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            LoadOrderList();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            LoadOrderList();
        }

        /// <summary>
        /// The timer stops until the load and its message are done, so messages cannot stack.
        /// </summary>
        public void LoadOrderList()
        {
            timer1.Stop();
            orderClient.Init();
            Post("orderList");
            timer1.Start();
        }

        /// <summary>
        /// Adds the cards of new orders and moves the cards of known ones to their new state.
        /// </summary>
        public void SetOrderList(JArray orderList)
        {
            foreach (JObject order in orderList)
            {
                int orderId = (int)order["orderId"];
                int state = (int)order["state"];
                OrderItem item = (OrderItem)flowLayoutPanel_Order.Controls[orderId.ToString()];
                OrderHistoryItem historyItem = (OrderHistoryItem)flowLayoutPanel_History.Controls[orderId.ToString()];
                if (item == null)
                {
                    string orderDetail = (string)order["orderDetail"];
                    item = new OrderItem() { Name = orderId.ToString() };
                    item.SetOrderInfo(orderId, state, (string)order["orderKey"], (string)order["orderNo"], (string)order["userName"], orderDetail);
                    int lines = orderDetail.Split('\n').Length;
                    if (lines > 4)
                    {
                        item.SizeUp((lines - 4) * 12);
                    }
                    item.UserChangeStatusButtonClick += UserChangeStatusButtonClick;
                    item.UserPrintButtonClick += UserPrintButtonClick;
                    item.UserCancelButtonClick += UserCancelButtonClick;
                    flowLayoutPanel_Order.Controls.Add(item);

                    historyItem = new OrderHistoryItem() { Name = orderId.ToString() };
                    historyItem.SetOrderInfo(orderId, state, (string)order["orderKey"], (string)order["orderNo"], (string)order["userName"], (string)order["takeOut"], (string)order["menuDesc"]);
                    historyItem.UserClick += UserClick;
                    flowLayoutPanel_History.Controls.Add(historyItem);
                }
                else
                {
                    item.state = state;
                    item.UpdateStatus();
                    historyItem.state = state;
                    historyItem.UpdateStatus();
                }
                item.Tag = order;
            }
        }

        public void UserChangeStatusButtonClick(int orderId, int state)
        {
            OrderHistoryItem historyItem = (OrderHistoryItem)flowLayoutPanel_History.Controls[orderId.ToString()];
            historyItem.state = state;
            historyItem.UpdateStatus();

            orderClient.Init();
            orderClient.AddParameter("orderId", orderId.ToString());
            orderClient.AddParameter("state", state.ToString());
            Post("orderState");
        }

        public void UserCancelButtonClick(int orderId)
        {
            UserChangeStatusButtonClick(orderId, 4);    // 환불처리
        }

        /// <summary>
        /// Writes the order slip as ESC/POS bytes to PrinterPort: initialize, the logo when
        /// LogoPath names an image, the order's lines in code page 949, line feeds and the cut.
        /// </summary>
        public void UserPrintButtonClick(int orderId)
        {
            JObject order = (JObject)flowLayoutPanel_Order.Controls[orderId.ToString()].Tag;
            List<byte> slip = new List<byte>() { 27, (byte)'@' };
            byte[] logo = new ImagePrint().GetLogo(ConfigurationManager.AppSettings["LogoPath"], 384);
            if (logo != null)
            {
                slip.AddRange(logo);
            }
            string text = String.Join("\n", (string)order["orderNo"], (string)order["orderKey"], (string)order["userName"], (string)order["takeOut"], (string)order["orderDetail"]);
            slip.AddRange(Encoding.GetEncoding(949).GetBytes(text + "\n\n\n\n\n"));
            slip.AddRange(new byte[] { 29, (byte)'V', 1 });
            try
            {
                File.WriteAllBytes(ConfigurationManager.AppSettings["PrinterPort"], slip.ToArray());
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        public void UserClick(int orderId)
        {
            flowLayoutPanel_Order.ScrollControlIntoView(flowLayoutPanel_Order.Controls[orderId.ToString()]);
        }

        /// <summary>
        /// Minimizing hides the window and shows the floating icon in its place. The icon's double
        /// click brings the window back. The window hides after the icon shows, so that the window
        /// manager has restored it by then and the hide sticks.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
                form2.Location = this.Location;
                form2.Show();
                this.Hide();
            }
        }

        /// <summary>
        /// Posts the client's parameters to ServerURL + path. A failed post or an answer other
        /// than "0000" is shown in a message.
        /// </summary>
        private void Post(string path)
        {
            try
            {
                orderClient.SetURL(serverURL + path);
                orderClient.connectCallBack();
                if (orderClient.getResultCode() != "0000")
                {
                    ShowMessage(orderClient.getResultMsg());
                }
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message);
            }
        }

        private void ShowMessage(string message)
        {
            using (Form owner = new Form() { TopMost = true })
            {
                MessageBox.Show(owner, message, this.Text);
            }
        }
    }
}
