/*
 * Startup splash window that a caller drives through ISplashScreen. Progress and SetProgressState
 * update the progress bar, and CloseSplashScreen starts the storyboard instead of closing the
 * window at once. The window closes itself when that storyboard completes, so closing depends on
 * the handler attached in the constructor.
 */
using DevExpress.Xpf.Core;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace Tool_Asset_Manager
{
    public partial class SplashScreenWindow1 : Window, ISplashScreen
    {
        // The fade-out storyboard is a window resource; XAML gives no field to resources.
        private Storyboard board => (Storyboard)Resources["board"];

        public SplashScreenWindow1()
        {
            InitializeComponent();

            Footer_Text.Text = "Copyright © 2007-" + DateTime.Now.Year;
            Info.Text = "Starting " + App.AppTitle + " " +App.MajorVersionApp;
            // Collapsed hides the logo and also frees its layout space.
            if (App.IsVersionDistributeur) Logotype.Visibility = Visibility.Collapsed;
            // Attached once here and detached in the handler, so the window closes when the
            // storyboard completes its first run.
            board.Completed += new EventHandler(OnAnimationCompleted);
        }

        public void Progress(double value)
        {
            this.progressBar.Value = value;
        }
        public void CloseSplashScreen()
        {
            this.board.Begin(this);
        }

        public void SetProgressState(bool isIndeterminate)
        {
            this.progressBar.IsIndeterminate = isIndeterminate;
        }

        void OnAnimationCompleted(object sender, EventArgs e)
        {
            this.board.Completed -= new EventHandler(this.OnAnimationCompleted);
            this.Close();
        }

        #region Controls

        #endregion
    }
}
