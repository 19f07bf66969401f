/*
 * Shows a one-line scrolling banner across the top of a form. Attach must run first to build the
 * panel, label, close button and two timers; until then, Show and Hide do nothing because
 * RunOnUiThread returns when there is no panel. Show restyles the banner, restarts the text,
 * starts scrolling and can arm an auto-hide timer. Hide, the close button and the auto-hide timer
 * all end in the same reset, and every state change runs on the panel's UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelrelix.Shared.Controls
{
    public class ViewTicker
    {
        private Panel _panel;
        private Label _label;
        private Button _closeButton;
        private Timer _scrollTimer;
        private Timer _autoHideTimer;
        /// <summary>
        /// These three fields drive the duplicate and priority checks in Show and change only on
        /// the UI thread.
        /// </summary>
        private bool _visible;
        private string _currentMessage;
        private TickerMessageType _currentType;

        private const int HeightPx = 20;

        public void Attach(Form view)
        {
            // Only the first call attaches; a later call is ignored, even with a different form.
            if (_panel != null) return;

            _panel = new Panel
            {
                Dock = DockStyle.Top,
                Height = HeightPx,
                Visible = false
            };

            _label = new Label
            {
                AutoSize = true,
                BackColor = Color.Transparent,
                Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold),
                Location = new Point(0, 6) // close 버튼 공간 확보
            };

            _closeButton = new Button
            {
                Text = "x",
                Dock = DockStyle.Right,
                Width = 24,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold)
            };
            _closeButton.FlatAppearance.BorderSize = 0;
            _closeButton.Click += (s, e) => Hide();

            _panel.Controls.Add(_closeButton);
            _panel.Controls.Add(_label);
            view.Controls.Add(_panel);
            _panel.BringToFront();

            // At 30 ms per tick and 2 px per move, the text travels about 67 px per second.
            _scrollTimer = new Timer { Interval = 30 };
            _scrollTimer.Tick += ScrollTick;

            // The interval is set in Show each time an auto-hide is requested.
            _autoHideTimer = new Timer();
            _autoHideTimer.Tick += (s, e) => Hide();

            // The timers are released with the form, so a running scroll timer stops when it closes.
            view.Disposed += (s, e) => { _scrollTimer.Dispose(); _autoHideTimer.Dispose(); };
        }

        private void ScrollTick(object sender, EventArgs e)
        {
            _label.Left -= 2;
            // Once the label's right edge passes the left border, it jumps back to the panel's
            // right edge, so the text loops.
            if (_label.Right < 0)
                _label.Left = _panel.Width;
        }

        /// <summary>
        /// 메시지를 표시한다. autoHideMs가 0이면 자동 숨김 비활성.
        /// 같은 메시지+같은 타입이면 상태 유지. 낮은 우선순위로는 높은 우선순위 메시지를 덮어쓰지 못함.
        /// </summary>
        public void Show(string message, TickerMessageType type = TickerMessageType.Info, int autoHideMs = 0)
        {
            RunOnUiThread(() =>
            {
                // 같은 상황이면 아무 것도 하지 않음 (타이머 리셋/애니메이션 끊김 방지)
                if (_visible && _currentMessage == message && _currentType == type)
                    return;

                // 더 낮은 우선순위는 무시 (큰 연산 값을 보호하고 싶다면 false)
                if (_visible && type < _currentType)
                    return;

                ApplyStyle(message, type);

                if (!_visible)
                {
                    _visible = true;
                    _panel.Visible = true;
                    _scrollTimer.Start();
                }

                // 자동 숨김 처리
                _autoHideTimer.Stop();
                // Stopping first restarts any countdown from zero, and an autoHideMs of zero or
                // less leaves the banner up until Hide or the close button.
                if (autoHideMs > 0)
                {
                    _autoHideTimer.Interval = autoHideMs;
                    _autoHideTimer.Start();
                }
            });
        }

        /// <summary>
        /// Ticker를 숨기고 상태 초기화.
        /// </summary>
        public void Hide()
        {
            RunOnUiThread(() =>
            {
                if (!_visible) return;

                _visible = false;
                _scrollTimer.Stop();
                _autoHideTimer.Stop();
                _panel.Visible = false;
                // _currentType is left as it is because Show compares it only while the banner is
                // visible.
                _currentMessage = null;
            });
        }

        private void ApplyStyle(string message, TickerMessageType type)
        {
            _currentMessage = message;
            _currentType = type;
            _label.Text = message;

            switch (type)
            {
                case TickerMessageType.Warning:
                    _panel.BackColor = Color.FromArgb(230, 255, 245, 200);
                    _label.ForeColor = Color.DarkOrange;
                    break;
                case TickerMessageType.Error:
                    _panel.BackColor = Color.FromArgb(230, 255, 220, 220);
                    _label.ForeColor = Color.DarkRed;
                    break;
                default: // Info
                    _panel.BackColor = Color.FromArgb(230, 220, 235, 255);
                    _label.ForeColor = Color.DarkBlue;
                    break;
            }

            // Placing the label just past the right edge makes each new message scroll in from the
            // right.
            _label.Left = _panel.Width; // 스크롤 재시작
        }

        private void RunOnUiThread(Action action)
        {
            if (_panel == null) return;

            // Invoke blocks the calling thread until the UI thread has run the action.
            if (_panel.InvokeRequired)
                _panel.Invoke(action);
            else
                action();
        }
    }
}
