using System;
using System.Drawing;
using System.Windows.Forms;

namespace dissomaster
{
    /// <summary>A check of one value.</summary>
    public delegate bool predicate<T>(T val);

    /// <summary>Resets the cell styles of the case data grid.</summary>
    public delegate void asyncResetCellStylesCaller();

    /// <summary>The old and new font size of a font size change.</summary>
    public class FontSizeEventArgs : EventArgs
    {
        public FontSizeEventArgs(float oldSize, float newSize)
        {
            OldSize = oldSize;
            NewSize = newSize;
        }

        public float OldSize { get; private set; }

        public float NewSize { get; private set; }

        /// <summary>The new size less the old one.</summary>
        public float Delta
        {
            get { return NewSize - OldSize; }
        }
    }

    /// <summary>A tab about to be closed; setting Cancel keeps it open.</summary>
    public class CloseEventArgs : EventArgs
    {
        public CloseEventArgs(TabPage targetPage)
        {
            TargetPage = targetPage;
        }

        public TabPage TargetPage { get; private set; }

        public bool Cancel { get; set; }
    }

    public delegate void CloseEventHandler(object sender, CloseEventArgs e);

    /// <summary>
    /// The main window's tab control: each tab can be closed (middle click, or the Close command
    /// of the tab's menu). OnClose is raised first and may keep the tab.
    /// </summary>
    public class ClosableTabControl : TabControl
    {
        private readonly ContextMenuStrip mTabMenu = new ContextMenuStrip();
        private TabPage mMenuTab;

        public event CloseEventHandler OnClose;

        public ClosableTabControl()
        {
            mTabMenu.Items.Add("Close", null, (s, e) => { if (mMenuTab != null) CloseTab(mMenuTab); });
        }

        /// <summary>Asks the OnClose handlers and removes the tab unless one of them cancels.</summary>
        public bool CloseTab(TabPage page)
        {
            var args = new CloseEventArgs(page);
            OnClose?.Invoke(this, args);
            if (args.Cancel) return false;
            if (TabPages.Contains(page)) TabPages.Remove(page);
            return true;
        }

        /// <summary>
        /// With no tab left, or while the selected tab is being removed, there is no selected tab to enter
        /// (Mono's TabControl looks one up anyway, by its old index).
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (TabCount == 0 || SelectedIndex >= TabCount) return;
            base.OnEnter(e);
        }

        /// <summary>
        /// When the selected tab is removed, Mono keeps the selected index, leaves the tab that now has it
        /// hidden and raises no SelectedIndexChanged. When the removed tab was the last one, the index is
        /// past the end until Mono moves it afterwards.
        /// </summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (SelectedIndex >= TabCount || SelectedTab == null || SelectedTab.Visible) return;
            SelectedTab.Show();
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        private TabPage TabAt(Point p)
        {
            for (int i = 0; i < TabCount; i++)
            {
                if (GetTabRect(i).Contains(p)) return TabPages[i];
            }
            return null;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            TabPage page = TabAt(e.Location);
            if (page == null) return;
            if (e.Button == MouseButtons.Middle)
            {
                CloseTab(page);
            }
            else if (e.Button == MouseButtons.Right)
            {
                mMenuTab = page;
                mTabMenu.Show(this, e.Location);
            }
        }
    }

    /// <summary>Slides a panel open or closed by changing its height over a time.</summary>
    public static class Animation
    {
        private const int StepMs = 15;

        /// <summary>Shows the panel, growing it from no height to its full height.</summary>
        public static void SlideDown(Control panel, int durationMs)
        {
            Size full = panel.GetPreferredSize(Size.Empty);
            int target = panel.AutoSize ? full.Height : Math.Max(panel.Height, full.Height);
            bool autoSize = panel.AutoSize;
            panel.AutoSize = false;
            panel.Height = 0;
            panel.Visible = true;
            Run(panel, durationMs, 0, target, () => { panel.Height = target; panel.AutoSize = autoSize; });
        }

        /// <summary>Shrinks the panel to no height, then hides it.</summary>
        public static void SlideUp(Control panel, int durationMs)
        {
            if (!panel.Visible) return;
            int start = panel.Height;
            bool autoSize = panel.AutoSize;
            panel.AutoSize = false;
            Run(panel, durationMs, start, 0, () => { panel.Visible = false; panel.Height = start; panel.AutoSize = autoSize; });
        }

        private static void Run(Control panel, int durationMs, int from, int to, Action done)
        {
            int steps = Math.Max(durationMs / StepMs, 1);
            int step = 0;
            var timer = new Timer { Interval = StepMs };
            timer.Tick += (s, e) =>
            {
                step++;
                panel.Height = from + (to - from) * step / steps;
                if (step >= steps)
                {
                    timer.Stop();
                    timer.Dispose();
                    done();
                }
            };
            timer.Start();
        }
    }
}
