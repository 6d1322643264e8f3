/*
 * Drives Form1 end to end against a TestServer on the configured ServerURL. Each test gets a fresh
 * server and window, disposed afterwards. Parallel runs are disabled because every TestServer
 * listens on the same prefix.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalroFen.Tests
{
    public class MainWindowTests : IDisposable
    {
        private TestServer server = new TestServer();
        private Form1 form = new Form1();

        public void Dispose()
        {
            form.Dispose();
            server.Dispose();
        }

        /// <summary>
        /// Two orders: 101 in the given state with a one-line detail, and 102 in state 0 with a
        /// six-line detail; the print tests reuse this answer.
        /// </summary>
        internal static string Orders(int state)
        {
            return "{\"resultCode\":\"0000\",\"resultMsg\":\"ok\",\"orderList\":["
                + "{\"orderId\":101,\"state\":" + state + ",\"orderKey\":\"가나-101\",\"orderNo\":\"A-001\",\"userName\":\"김민수\","
                + "\"takeOut\":\"매장\",\"menuDesc\":\"라떼\",\"orderDetail\":\"라떼 x1\"},"
                + "{\"orderId\":102,\"state\":0,\"orderKey\":\"K-102\",\"orderNo\":\"A-002\",\"userName\":\"이서연\","
                + "\"takeOut\":\"테이크아웃\",\"menuDesc\":\"모카 외 5건\",\"orderDetail\":\"1\\n2\\n3\\n4\\n5\\n6\"}]}";
        }

        /// <summary>
        /// Finds a card by panel name and orderId, the name SetOrderList gives each card.
        /// </summary>
        private Control Card(string panel, int orderId)
        {
            return form.Controls[panel].Controls[orderId.ToString()];
        }

        [Fact]
        public void LoadFillsBothPanelsAndNextLoadUpdatesStateInPlace()
        {
            server.Answer = Orders(0);
            form.LoadOrderList();

            Assert.Equal(2, form.Controls["flowLayoutPanel_Order"].Controls.Count);
            Assert.Equal(2, form.Controls["flowLayoutPanel_History"].Controls.Count);
            // The list load adds no parameters, so the recorded body after '?' is empty.
            Assert.Equal("/orderList?", server.Requests[0]);
            Assert.Equal("이서연", Card("flowLayoutPanel_History", 102).Controls["label_OrderUser"].Text);
            // Order 102's detail has 6 lines, so SetOrderList calls SizeUp((6 - 4) * 12) = 24,
            // while 101's single line gets no SizeUp.
            Assert.Equal(24, Card("flowLayoutPanel_Order", 102).Controls["textBox_OrderDetail"].Height - Card("flowLayoutPanel_Order", 101).Controls["textBox_OrderDetail"].Height);

            // The second load finds both cards by name, so the counts stay at two and only order
            // 101's state moves to 2 in both panels.
            server.Answer = Orders(2);
            form.LoadOrderList();

            Assert.Equal(2, form.Controls["flowLayoutPanel_Order"].Controls.Count);
            Assert.Equal(2, form.Controls["flowLayoutPanel_History"].Controls.Count);
            Assert.Equal("준비완료", Card("flowLayoutPanel_Order", 101).Controls["label_OrderStatus"].Text);
            Assert.Equal("준비완료", Card("flowLayoutPanel_History", 101).Controls["label_OrderStatus"].Text);
        }

        [Fact]
        public void StatusChangeAndRefundPostOrderStateAndHistoryCardFollows()
        {
            server.Answer = Orders(0);
            form.LoadOrderList();
            server.Answer = "{\"resultCode\":\"0000\",\"resultMsg\":\"ok\"}";

            form.UserChangeStatusButtonClick(101, 1);
            form.UserCancelButtonClick(102);

            // Requests[0] is the initial list load; parameters go in AddParameter order, each
            // followed by '&'.
            Assert.Equal("/orderState?orderId=101&state=1&", server.Requests[1]);
            Assert.Equal("/orderState?orderId=102&state=4&", server.Requests[2]);
            Assert.Equal("주문접수", Card("flowLayoutPanel_History", 101).Controls["label_OrderStatus"].Text);
            // UserChangeStatusButtonClick updates the history card itself; cancel maps to state 4.
            Assert.Equal("환불처리", Card("flowLayoutPanel_History", 102).Controls["label_OrderStatus"].Text);
        }

        [Fact]
        public void ErrorAnswerLeavesCodeAndMessageOnClientAndNoOrders()
        {
            server.Answer = "{\"resultCode\":\"9002\",\"resultMsg\":\"없는 주문\",\"orderList\":[]}";
            // A null form suffices here: ResponseCallBack calls the form only when resultCode is
            // "0000".
            COrderClient client = new COrderClient(null);
            client.SetURL(server.Prefix + "orderState");

            client.connectCallBack();

            Assert.Equal("9002", client.getResultCode());
            Assert.Equal("없는 주문", client.getResultMsg());
        }

        [Fact]
        public void FirstResponseCookieGoesWithNextPostAndNonOkStatusThrowsAndFreesItsConnection()
        {
            server.SetCookie = "SID=abc";
            COrderClient client = new COrderClient(form);
            client.SetURL(server.Prefix + "orderList");
            client.connectCallBack();
            server.SetCookie = "SID=other";
            client.connectCallBack();
            client.connectCallBack();

            // The first post carries no cookie; the cookie from the first answer is sent on later
            // posts, even after the server sets another.
            Assert.Null(server.Cookies[0]);
            Assert.Equal("SID=abc", server.Cookies[1]);
            Assert.Equal("SID=abc", server.Cookies[2]);

            // 202 is not OK, so connectCallBack throws an Exception whose message holds the status
            // description.
            server.Status = 202;
            Exception e = Assert.Throws<Exception>(() => client.connectCallBack());
            Assert.Contains("Accepted", e.Message);
            // Each response's connection is freed: after two non-OK answers a third post still goes.
            Assert.Throws<Exception>(() => client.connectCallBack());
            server.Status = 200;
            client.connectCallBack();
            // Three cookie posts, two failed posts and the final one.
            Assert.Equal(6, server.Requests.Count);
        }

        [Fact]
        public void HistoryCardClickScrollsToItsOrder()
        {
            form.Show();
            JArray orders = new JArray();
            for (int orderId = 1; orderId <= 8; orderId++)
            {
                // Only the fields SetOrderList needs to size a new card are given; missing ones
                // read as null strings.
                orders.Add(new JObject { { "orderId", orderId }, { "state", 0 }, { "orderDetail", "라떼 x1" } });
            }
            form.SetOrderList(orders);

            CardTests.Raise(Card("flowLayoutPanel_History", 8), "OnClick");

            // A negative AutoScrollPosition.Y means the order panel has scrolled down toward card
            // 8.
            Assert.True(((Panel)form.Controls["flowLayoutPanel_Order"]).AutoScrollPosition.Y < 0);
        }

        [Fact]
        public void IconDoubleClickShowsMainWindowInsideWorkingArea()
        {
            form.Show();
            form.Hide();
            // The constructor set Form2's Owner, so it is the window's first owned form.
            Form icon = form.OwnedForms[0];
            Rectangle area = Screen.GetWorkingArea(icon);
            icon.Location = new Point(area.Right - 100, area.Bottom - 100);

            CardTests.Raise(icon, "OnDoubleClick");

            Assert.True(form.Visible);
            // With the icon 100 pixels inside the working area's bottom-right corner, the test
            // expects the window flush against that corner rather than overflowing it.
            Assert.Equal(new Point(area.Right - form.Width, area.Bottom - form.Height), form.Location);
        }
    }
}
