/*
 * Makes a TabControl whose tabs can be reordered by dragging and moved onto tab controls of other
 * forms. A left-button press over a tab records it in predraggedTab, and the next mouse move with
 * the button held starts a Move drag carrying that page. Each drag-over event swaps the dragged
 * page with the tab under the cursor, and a drop coming from another control reparents the page
 * here.
 */
using System;
using System.Windows.Forms;

namespace BreadDesktop.Utils
{
    public class DraggableTabControl : TabControl
    {
        /// <summary>
        /// Tab under the cursor at the last mouse press, or null; OnDragOver reorders only when the
        /// dragged page is this same page, and every drop clears it.
        /// </summary>
        private TabPage predraggedTab;

        private const int WM_NCHITTEST = 0x84;
        private const int HTTRANSPARENT = -1;
        private const int HTCLIENT = 0x1;

        // draggble tabs as in Google Chrome. needs: AllowDrop = true
        public DraggableTabControl()
        {
            AllowDrop = true;
        }

        /// <summary>
        /// After the base handling, a transparent hit-test result is rewritten to client area, so
        /// mouse messages over those parts still reach this control.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == WM_NCHITTEST)
            {
                if ((int)m.Result == HTTRANSPARENT) { m.Result = (IntPtr)HTCLIENT; }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            predraggedTab = getPointedTab();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && predraggedTab != null)
            {
                // DoDragDrop does not return until the drag ends, so the drag-over and drop
                // handlers run during this call.
                DoDragDrop(predraggedTab, DragDropEffects.Move);
            }

            base.OnMouseMove(e);
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            var tabPageToBeDragged = (SiteTabPage)drgevent.Data.GetData(typeof(SiteTabPage));
            if (tabPageToBeDragged.Parent != this) //it's from the tab control of another form
            {
                tabPageToBeDragged.Parent = this;
                SelectedTab = tabPageToBeDragged;
            }
            predraggedTab = null;
            base.OnDragDrop(drgevent);
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            var tabPageToBeDragged = (SiteTabPage)drgevent.Data.GetData(typeof(SiteTabPage));
            var mouseOveredTabPage = (SiteTabPage)getPointedTab();
            if (tabPageToBeDragged != null && tabPageToBeDragged == predraggedTab && mouseOveredTabPage != null)
            {
                drgevent.Effect = DragDropEffects.Move;
                if (mouseOveredTabPage != tabPageToBeDragged)
                {
                    swapTabPages(tabPageToBeDragged, mouseOveredTabPage);
                }
            }
            else if (tabPageToBeDragged != null && tabPageToBeDragged.Parent != this)
            {
                drgevent.Effect = DragDropEffects.Move;
            }
            base.OnDragOver(drgevent);
        }

        TabPage getPointedTab()
        {
            // The loop starts at index 1, so the first tab is never returned: it cannot start a
            // drag and is never a swap target.
            for (int i = 1; i < TabPages.Count; i++)
            {
                if (GetTabRect(i).Contains(PointToClient(Cursor.Position)))
                {
                    return TabPages[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Example: with pages [A,B,C,D], swapping B and D gives [A,C,D,B] and then [A,D,C,B]. The
        /// selection is saved and restored because removing pages can change it.
        /// </summary>
        void swapTabPages(SiteTabPage src, SiteTabPage dst)
        {
            int srcIdx = TabPages.IndexOf(src);
            int dstIdx = TabPages.IndexOf(dst);
            TabPage selected = SelectedTab;
            // Each page is taken out before it is put back, so no page is ever in the collection twice.
            TabPages.Remove(src);
            TabPages.Insert(dstIdx, src);
            TabPages.Remove(dst);
            TabPages.Insert(srcIdx, dst);

            SelectedTab = selected;
            Refresh();
        }
    }
}
