/*
 * Gives the panel three designer verbs. One creates a page through the designer host, adds it and
 * selects it. The other two move the selection forward or back through the panel's children,
 * wrapping at both ends.
 */
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Gartevex.LorroVik.Engine.Controls
{
    /// <summary>
    /// Design-time support of acMultiPanel: verbs add a page and step the selected page, so every
    /// page can be reached and filled in the designer.
    /// </summary>
    internal class MultiPanelDesigner : ParentControlDesigner
    {
        /// <summary>
        /// Built on the first read of Verbs and reused afterwards, so the designer gets the same
        /// verb objects each time.
        /// </summary>
        DesignerVerbCollection verbs;

        public override DesignerVerbCollection Verbs
        {
            get
            {
                if (verbs == null)
                {
                    verbs = new DesignerVerbCollection();
                    verbs.Add(new DesignerVerb("Add Page", (s, e) => AddPage()));
                    verbs.Add(new DesignerVerb("Next Page", (s, e) => StepPage(1)));
                    verbs.Add(new DesignerVerb("Previous Page", (s, e) => StepPage(-1)));
                }
                return verbs;
            }
        }

        acMultiPanel Panel
        {
            get { return (acMultiPanel)Control; }
        }

        void AddPage()
        {
            IDesignerHost host = (IDesignerHost)GetService(typeof(IDesignerHost));
            if (host == null) return;
            // Creating the page through the host, not with new, sites it as a designer component
            // with a generated Name, which the next line copies into Text.
            MultiPanelPage page = (MultiPanelPage)host.CreateComponent(typeof(MultiPanelPage));
            page.Text = page.Name;
            Panel.Controls.Add(page);
            Panel.SelectedPage = page;
        }

        void StepPage(int step)
        {
            int n = Panel.Controls.Count;
            if (n == 0) return;
            int i = Panel.SelectedPage == null ? 0 : Panel.Controls.IndexOf(Panel.SelectedPage);
            // Wraps in both directions. With 3 pages, index 0 and step -1, ((0 - 1) % 3 + 3) % 3 =
            // 2, the last page; adding n keeps C#'s negative remainder in range.
            Panel.SelectedPage = (MultiPanelPage)Panel.Controls[((i + step) % n + n) % n];
        }
    }
}
