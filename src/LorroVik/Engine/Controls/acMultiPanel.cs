/*
 * Panel that holds pages and shows one of them at a time. Setting SelectedPage makes that child
 * visible, hides every other child, and then raises aqValueChanged. Its child collection is a
 * MultiPanelPagesCollection built in CreateControlsInstance. Painting fills the client area with
 * the back color.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Gartevex.LorroVik.Engine.Fields;

namespace Gartevex.LorroVik.Engine.Controls
{
    [Designer(typeof(MultiPanelDesigner))]
    internal class acMultiPanel : Panel
    {
        /// <summary>
        /// Backing delegate for aqValueChanged. Add and remove are synchronized on the instance, so
        /// concurrent subscriptions cannot lose a handler.
        /// </summary>
        ValueChanged fg;
        public event ValueChanged aqValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                fg += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                fg -= value;
            }
        }

        private MultiPanelPage _selectedPage;
        public MultiPanelPage SelectedPage
        {
            get
            {
                return _selectedPage;
            }
            set
            {
                _selectedPage = value;

                // A null page leaves every child's visibility as it was, but the event below still
                // fires.
                if (_selectedPage != null)
                {
                    foreach (Control ctl in Controls)
                    {
                        // The comparison is by reference, so only that exact instance is shown and
                        // any other child, page or not, is hidden.
                        if (Object.ReferenceEquals(ctl, _selectedPage))
                        {
                            ctl.Visible = true;
                        }
                        else
                        {
                            ctl.Visible = false;
                        }
                    }   
                }

                // Fires on every assignment, even when the same page is set again.
                if (fg != null) fg.Invoke();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            using (SolidBrush b = new SolidBrush(this.BackColor))
            {
                // Covers the whole client rectangle with BackColor after the base paint has run.
                g.FillRectangle(b, ClientRectangle);
            }
        }

        protected override ControlCollection CreateControlsInstance()
        {
            // Hands this panel to the custom collection as its owner, so controls added to the
            // panel go through MultiPanelPagesCollection.
            return new MultiPanelPagesCollection(this);
        }
    }
}
