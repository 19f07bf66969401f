/*
 * Checks the ViewTicker banner on a shown form. Attach adds one panel that holds a label and a
 * close button, Show fills it by priority, and Hide or the auto-hide delay clears it. xUnit builds
 * a new instance for each test, so each test gets its own form and ticker.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Pelrelix.Shared.Controls;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class ViewTickerTests : IDisposable
    {
        private readonly Form _form = new Form();
        private readonly ViewTicker _ticker = new ViewTicker();

        public ViewTickerTests()
        {
            _ticker.Attach(_form);
            _form.Show();
        }

        public void Dispose() => _form.Dispose();

        /// <summary>
        /// Single throws if Attach added no panel or more than one.
        /// </summary>
        private Panel Banner => _form.Controls.OfType<Panel>().Single();

        private Label Text => Banner.Controls.OfType<Label>().Single();

        [Fact]
        public void ShowsAMessageUntilTheCloseButtonIsClicked()
        {
            _ticker.Show("Connected", TickerMessageType.Info);

            Assert.True(Banner.Visible);
            Assert.Equal("Connected", Text.Text);

            Banner.Controls.OfType<Button>().Single().PerformClick();
            Assert.False(Banner.Visible);
        }

        [Fact]
        public void ALowerPriorityMessageDoesNotReplaceAHigherOne()
        {
            _ticker.Show("Overheat", TickerMessageType.Error);
            // Error outranks both Info and Warning, so neither of them replaces it.
            _ticker.Show("Connected", TickerMessageType.Info);
            _ticker.Show("Slow", TickerMessageType.Warning);
            Assert.Equal("Overheat", Text.Text);

            _ticker.Hide();
            Assert.False(Banner.Visible);
            _ticker.Show("Connected", TickerMessageType.Info);
            Assert.Equal("Connected", Text.Text);
            // Once Hide has cleared the Error, Warning outranks Info and replaces it.
            _ticker.Show("Slow", TickerMessageType.Warning);
            Assert.Equal("Slow", Text.Text);
        }

        [Fact]
        public void TheSameMessageKeepsItsScrollPositionAndANewOneRestartsIt()
        {
            _ticker.Show("Connected");
            // The label is moved by hand so the next two Show calls can be seen keeping or
            // resetting its position.
            Text.Left = 5;

            _ticker.Show("Connected");
            Assert.Equal(5, Text.Left);

            _ticker.Show("Ready");
            // A new text restarts the label at the banner's right edge.
            Assert.Equal(Banner.Width, Text.Left);
        }

        [Fact]
        public void AutoHideHidesTheBannerAfterItsDelay()
        {
            _ticker.Show("Saved", TickerMessageType.Info, 50);

            var watch = Stopwatch.StartNew();
            // The hide timer fires through the message loop, so messages are pumped here, and a
            // five-second cap ends the test if the banner never hides.
            while (Banner.Visible && watch.ElapsedMilliseconds < 5000)
                Application.DoEvents();

            Assert.False(Banner.Visible);
        }

        [Fact]
        public void ShowAndHideBeforeAttachDoNothing()
        {
            var ticker = new ViewTicker();
            ticker.Show("Connected");
            ticker.Hide();

            using var other = new Form();
            // After a second Attach, the first form still holds exactly one banner panel.
            _ticker.Attach(other);
            Assert.Single(_form.Controls.OfType<Panel>());
        }
    }
}
