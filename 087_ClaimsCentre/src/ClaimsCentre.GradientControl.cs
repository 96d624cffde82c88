using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ClaimsCentre
{
	/// <summary>
	/// A Panel which displays a gradient colour instead of a solid one.
	/// </summary>
	public class GradientControl : System.Windows.Forms.Panel
	{
		private Color m_Colour1 = Color.MediumBlue;
		private Color m_Colour2 = Color.MidnightBlue;
		private LinearGradientMode m_GradientMode = LinearGradientMode.Vertical;

		/// <summary>
		/// Only one constructor needed = the default
		/// </summary>
		public GradientControl()
		{
			InitializeComponent();
		}

		#region public properties

		/// <summary>
		/// Colour at the lighter/topper end of this gradient
		/// </summary>
		[Category("Gradient")]
		public Color Colour1
		{
			get
			{
				return m_Colour1;
			}
			set        
			{
				m_Colour1 = value;
				this.Invalidate(true);
			}
		}

		/// <summary>
		/// Colour at the darker/bottomer end of this gradient
		/// </summary>
		[Category("Gradient")]
		public Color Colour2
		{
			get
			{
				return m_Colour2;
			}
			set        
			{
				m_Colour2 = value;
				this.Invalidate(true);
			}
		}

		/// <summary>
		/// Which way this gradient points, horizontal or vertical.
		/// </summary>
		[Category("Gradient")]
		public LinearGradientMode GradientMode
		{
			get
			{
				return m_GradientMode;
			}
			set        
			{
				m_GradientMode = value;
				this.Invalidate(true);
			}
		}

		#endregion

		/// <summary>
		/// Creates a Brush which will draw our gradient
		/// </summary>
		private Brush CurrentBrush
		{
			get
			{
				Color col1 = this.Colour1;
				Color col2 = this.Colour2;

				return new LinearGradientBrush(
					new Rectangle(0, 0, this.Width, this.Height),
					col1, col2, m_GradientMode );
			}
		}

		//////////////////////////////////////////////////////////////////
		// Internal methods
		//////////////////////////////////////////////////////////////////

		/// <summary>
		/// Draws itself, using the gradient brush we created.
		/// </summary>
		/// <param name="sender">Object which is raising the event, not used</param>
		/// <param name="e">Paint event arguments</param>
		private void GradientControl_Paint(object sender, 
			System.Windows.Forms.PaintEventArgs e)
		{
			// don't draw anything if i'm too small
			if(this.Width > 0 && this.Height > 0)
			{
				using (Brush brush = CurrentBrush)
				{
					e.Graphics.FillRectangle(
						brush,
						e.ClipRectangle);
				}
			}
		}

		private void InitializeComponent()
		{
			// hook us to our Paint and Resize event handlers
			this.Resize += new System.EventHandler(this.GradientControl_Resize);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.GradientControl_Paint);
		}

		private void GradientControl_Resize(object sender, System.EventArgs e)
		{
			this.Invalidate();
		}
	}
}
