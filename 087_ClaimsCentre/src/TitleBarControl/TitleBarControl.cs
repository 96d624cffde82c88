/*
 * The title bar over the launch panel: a gradient strip that shows its text and, when ShowPin is
 * set, a pin at its right end. Clicking the pin raises PinnedClick; the host decides what
 * unpinning means and sets Pinned back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClaimsCentre.TitleBarControl
{
	public class TitleBarControl : GradientControl
	{
		private readonly Label m_pin;
		private bool m_pinned;

		public event EventHandler PinnedClick;

		public TitleBarControl()
		{
			m_pin = new Label();
			m_pin.Dock = DockStyle.Right;
			m_pin.Width = 24;
			m_pin.BackColor = Color.Transparent;
			m_pin.TextAlign = ContentAlignment.MiddleCenter;
			m_pin.Cursor = Cursors.Hand;
			m_pin.Click += new EventHandler(PinClicked);
			Controls.Add(m_pin);
			Pinned = false;
			Paint += new PaintEventHandler(DrawTitle);
		}

		public bool ShowPin
		{
			get { return m_pin.Visible; }
			set { m_pin.Visible = value; }
		}

		public bool Pinned
		{
			get { return m_pinned; }
			set
			{
				m_pinned = value;
				m_pin.Text = m_pinned ? "\u25BC" : "\u25BA";
			}
		}

		public override string Text
		{
			get { return base.Text; }
			set { base.Text = value; Invalidate(); }
		}

		private void PinClicked(object sender, EventArgs e)
		{
			EventHandler handler = PinnedClick;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}

		private void DrawTitle(object sender, PaintEventArgs e)
		{
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor,
				TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
		}
	}
}
