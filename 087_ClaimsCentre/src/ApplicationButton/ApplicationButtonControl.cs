/*
 * A fixed-size button that launches or represents one claims application and colours its text to
 * show state. Unavailable text is dark grey and has priority over active text, which is gold;
 * otherwise the text is white. The hover colour is yellow and lasts until the mouse leaves. Hosts
 * subscribe to StartHover and EndHover to react to hovering. EndHover is also raised on click, so
 * a hover display is torn down when the button is pressed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ClaimsCentre.ApplicationButton
{
	/// <summary>
	/// Summary description for ApplicationButton.
	/// </summary>
	public class ApplicationButtonControl : System.Windows.Forms.Button
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
        private Image displayIcon = null;
        private int textMargin = 10;
        private bool applicationActive = false;
        private bool applicationAvailable = true;
        private string tooltipText = null;
        /// <summary>
        /// This is the default text colour, and it matches the ForeColor set in
        /// InitializeComponent.
        /// </summary>
        private Color originalForecolor = Color.White;
        private Color unavailableColor = Color.DarkGray;
        private Color applicationActiveColor = Color.Gold;

        #region Properties

        [System.ComponentModel.Browsable(true)]
        public Image DisplayIcon
        {
            get
            {
                return displayIcon;
            }
            set
            {
                displayIcon = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool ApplicationAvailable
        {
            get
            {
                return applicationAvailable;
            }
            set
            {
                applicationAvailable = value;
                // The text colour is recomputed at once, so a change shows without waiting for a
                // mouse event. The same holds for ApplicationActive.
                this.ForeColor = RelevantColor;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public int TextMargin
        {
            get
            {
                return textMargin;
            }
            set
            {
                textMargin = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public string TooltipText
        {
            get
            {
                return tooltipText;
            }
            set
            {
                tooltipText = value;
            }
        }
        [System.ComponentModel.Browsable(true)]
        public bool ApplicationActive
        {
            get
            {
                return applicationActive;
            }
            set
            {
                applicationActive = value;
                this.ForeColor = RelevantColor;
            }
        }
        #endregion

        public ApplicationButtonControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ApplicationButtonControl));
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Font = new System.Drawing.Font("Tahoma", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.Size = new System.Drawing.Size(176, 26);
			this.Click += new System.EventHandler(this.ApplicationButtonControl_Click);
			this.SizeChanged += new System.EventHandler(this.ApplicationButtonControl_SizeChanged);
			this.MouseEnter += new System.EventHandler(this.ApplicationButtonControl_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.ApplicationButtonControl_MouseLeave);

		}
		#endregion
        #region Local functions and event handlers
        public event System.EventHandler StartHover;
        public event System.EventHandler EndHover;
        private void ApplicationButtonControl_MouseEnter(object sender, System.EventArgs e)
        {
            if (StartHover != null) StartHover(this, e);
            // The colour is set after StartHover is raised, so handlers that read ForeColor still
            // see the state colour.
            this.ForeColor = Color.Yellow;  
            
        }

        private void ApplicationButtonControl_MouseLeave(object sender, System.EventArgs e)
        {
            // Restores the state colour first, so EndHover handlers see the settled colour and not
            // the yellow hover one.
            this.ForeColor = RelevantColor;
            if (EndHover != null) EndHover(this, e);
        }

        private void ApplicationButtonControl_SizeChanged(object sender, System.EventArgs e)
        {
            //make sure that the size doesn't change
            this.Width = 176;
            // Any resize is snapped back to 176×26, the designer size. Setting Width raises
            // SizeChanged again, but the second pass assigns the same values, so the recursion
            // stops.
            this.Height = 26;
        }

        private void ApplicationButtonControl_Click(object sender, System.EventArgs e)
        {
            // A click ends the hover from the host's point of view, even though the mouse is still
            // over the button.
            if (EndHover != null) EndHover(this, e);
        }
        private Color RelevantColor
        {
            get
            {
                // Availability is checked first. A button that is both unavailable and active
                // therefore shows the unavailable colour.
                if (applicationAvailable == false) return unavailableColor;
                else if (applicationActive == true) return applicationActiveColor;
                else return originalForecolor;
            }
        }

        #endregion
    }
}
