/*
 * A panel whose children fill its client area and are shown one at a time, either at once through
 * Show or by sliding a second control in from one side on a 10 ms timer. Show must be called
 * before Animate so that curPanel is set, because every tick and the completion step move or hide
 * it. When a slide ends, or a new one starts, the incoming control becomes curPanel and takes
 * focus.
 */
using System;
using System.Windows.Forms;

namespace Gartevex.LorroVik.Engine.Panels
{
    class pFlipPanel : Panel
    {
        /// <summary>
        /// The control on display; during a slide it is the outgoing one.
        /// </summary>
        public Control curPanel;
        private Control Panel2;
        private int pos;
        private int jump;
        private AnimationType type;
        private Timer animTmr;

        public pFlipPanel()
        {
            animTmr = new Timer();
            animTmr.Enabled = false;
            animTmr.Interval = 10;
            animTmr.Tick += new EventHandler(animTmr_Tick);
        }



        public bool IsAnimating()
        {
            return animTmr.Enabled;
        }


        /// <summary>
        /// This finishes a running slide at once rather than cancelling it: the outgoing control is
        /// hidden and the incoming one snaps to Left 0.
        /// </summary>
        private void AbortAnimation()
        {
            if (animTmr.Enabled == true)
            {
                animTmr.Enabled = false;

                curPanel.Visible = false;

                curPanel = Panel2;
                curPanel.Left = 0;
                curPanel.Focus();

            }
        }

        void animTmr_Tick(object sender, EventArgs e)
        {
            // Completion check: with a width of 500, jump is 20, and pos passes 500 at 520 after
            // 25 steps.
            if (pos > (ClientSize.Width))
            {
                AbortAnimation();
                return;
            }

            switch (type)
            {
                case AnimationType.FromRight:
                    // The incoming control's left edge stays against the outgoing control's right
                    // edge as both move left.
                    curPanel.Left = -pos;
                    Panel2.Left = (ClientSize.Width - pos);
                    pos += jump;
                    break;

                case AnimationType.FromLeft:
                    curPanel.Left = pos;
                    Panel2.Left = (pos - (ClientSize.Width));
                    pos += jump;
                    break;

            }
        }

        private void SetControlPositions()
        {
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].Left = 0;
                Controls[i].Top = 0;
                Controls[i].Width = ClientSize.Width;
                Controls[i].Height = ClientSize.Height;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (DesignMode == false) SetControlPositions();
            base.OnSizeChanged(e);
        }

        public void init()
        {
            SetControlPositions();
        }



        /// <summary>
        /// Only ctrl stays visible and every other child is hidden; a slide already running is not
        /// stopped.
        /// </summary>
        public void Show(Control ctrl)
        {
            curPanel = ctrl;
            curPanel.Left = 0;
            for (int i = 0; i < Controls.Count; i++)
            {
                if (Controls[i] == curPanel) Controls[i].Visible = true;
                else Controls[i].Visible = false;
            }
        }


        public void Animate(AnimationType t, Control ctrl2)
        {
            // A slide in progress is completed first, so its incoming control becomes the outgoing
            // one here.
            AbortAnimation();

            type = t;
            Panel2 = ctrl2;

            Panel2.Visible = true;

            // The step is a 25th of the width, so a slide takes roughly 25 ticks.
            jump = ClientSize.Width / 25;
            pos = jump;
            animTmr.Enabled = true;


            switch (type)
            {
                case AnimationType.FromRight:
                    Panel2.Left = ClientSize.Width;
                    break;
                case AnimationType.FromLeft:
                    Panel2.Left = -ClientSize.Width;
                    break;
            }
        }





        protected override void OnEnter(EventArgs e)
        {
            if (curPanel != null) curPanel.Focus();
        }
    }
}
