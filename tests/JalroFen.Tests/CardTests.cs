/*
 * Tests the order cards on their own. Each card is filled through SetOrderInfo and checked through
 * its named child controls. Raise fires protected Control event methods by reflection, so clicks
 * are simulated without a shown window.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace JalroFen.Tests
{
    public class CardTests
    {
        /// <summary>
        /// Looks up a non-public instance method on Control, such as OnClick, and invokes it with
        /// EventArgs.Empty, which raises the matching event as a real click would.
        /// </summary>
        internal static void Raise(Control control, string method)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// State 7 lies outside the known states: the card shows its unknown text and keeps cancel
        /// enabled, while state 5 disables both buttons.
        /// </summary>
        [Theory]
        [InlineData(1, "주문접수", true, true)]
        [InlineData(3, "픽업완료", false, true)]
        [InlineData(5, "환불완료", false, false)]
        [InlineData(7, "알수없음", false, true)]
        public void OrderItemShowsItsStateAndTheStepsLeft(int state, string status, bool changeEnabled, bool cancelEnabled)
        {
            OrderItem item = new OrderItem();
            item.SetOrderInfo(1, state, "K-1", "A-001", "김민수", "아메리카노 x1");

            Assert.Equal(status, item.Controls["label_OrderStatus"].Text);
            Assert.Equal(changeEnabled, item.Controls["button_ChangeStatus"].Enabled);
            Assert.Equal(cancelEnabled, item.Controls["button_Cancel"].Enabled);
            if (changeEnabled)
            {
                Assert.Equal("준비완료처리", item.Controls["button_ChangeStatus"].Text);
            }
        }

        [Fact]
        public void OrderHistoryItemShowsItsStateOrUnknown()
        {
            OrderHistoryItem item = new OrderHistoryItem();
            item.SetOrderInfo(1, 4, "K-1", "A-001", "김민수", "매장", "아메리카노");
            Assert.Equal("환불처리", item.Controls["label_OrderStatus"].Text);

            // A state with no known text falls back to the unknown label.
            item.state = -1;
            item.UpdateStatus();
            Assert.Equal("알수없음", item.Controls["label_OrderStatus"].Text);
        }

        [Fact]
        public void ClickOnHistoryCardOrAnyLabelRaisesUserClickWithOrderId()
        {
            OrderHistoryItem item = new OrderHistoryItem();
            item.SetOrderInfo(42, 0, "K-42", "A-042", "이서연", "매장", "라떼");
            List<int> clicked = new List<int>();
            item.UserClick += orderId => clicked.Add(orderId);

            Raise(item, "OnClick");
            foreach (Control label in item.Controls)
            {
                Raise(label, "OnClick");
            }

            // One UserClick from the card and one per child control, each carrying 42, so the card
            // must hold exactly five child controls for the count of six.
            Assert.Equal(new[] { 42, 42, 42, 42, 42, 42 }, clicked);
        }
    }
}
