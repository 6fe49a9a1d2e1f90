/*
 * Lets the application start only when no other copy of itself and none of several related tools
 * is running. OnStartup first looks for another process with the same name; if it finds one, it
 * brings that window forward and shuts this instance down. Otherwise it probes a fixed sequence of
 * named mutexes, and the first one that exists shows its message box and shuts down.
 * base.OnStartup runs only when every check passes, so normal startup is skipped in all other
 * cases.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows;
using PSCCleaner.Properties;

namespace PSCCleaner
{
    public partial class App : Application
    {
        #region Win32 API

        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion

        protected override void OnStartup(StartupEventArgs e)
        {
            //二重起動防止
            if (ShowPrevProcess())
            {
                Application.Current.Shutdown();
            }
            else if (IsMutexExisting(Const.MUTEX_PSC))
            {
                MessageBox.Show(
                    PSCCleaner.Properties.Resources.MSG_PSC_RUN,
                    Const.PRODUCT_NAME,
                    MessageBoxButton.OK,
                    MessageBoxImage.Stop);

                Application.Current.Shutdown();
            }
            else if (IsMutexExisting(Const.MUTEX_EXPORT))
            {
                MessageBox.Show(
                    PSCCleaner.Properties.Resources.MSG_EXPORT_RUN,
                    Const.PRODUCT_NAME,
                    MessageBoxButton.OK,
                    MessageBoxImage.Stop);

                Application.Current.Shutdown();
            }
            else if (IsMutexExisting(Const.MUTEX_IMPORT))
            {
                MessageBox.Show(
                    PSCCleaner.Properties.Resources.MSG_IMPORT_RUN,
                    Const.PRODUCT_NAME,
                    MessageBoxButton.OK,
                    MessageBoxImage.Stop);

                Application.Current.Shutdown();
            }
            else if (IsMutexExisting(Const.MUTEX_IMPORTPROC))
            {
                MessageBox.Show(
                    PSCCleaner.Properties.Resources.MSG_IMPORT_RUN,
                    Const.PRODUCT_NAME,
                    MessageBoxButton.OK,
                    MessageBoxImage.Stop);

                Application.Current.Shutdown();
            }
            else if (IsMutexExisting(Const.MUTEX_ADMINTOOL))
            {
                MessageBox.Show(
                    PSCCleaner.Properties.Resources.MSG_ADMINTOOL_RUN,
                    Const.PRODUCT_NAME,
                    MessageBoxButton.OK,
                    MessageBoxImage.Stop);

                Application.Current.Shutdown();
            }
            else
            {
                // Reached only when no other instance and no listed mutex was found, so Startup
                // handlers run only on this path.
                base.OnStartup(e);
            }
        }

        /// <summary>
        /// Matches processes by name only. For the first one whose id differs from this process, it
        /// shows that window normally (ShowWindow with 1), gives it the foreground and returns
        /// true. It returns false when this is the only process of that name.
        /// </summary>
        private static bool ShowPrevProcess()
        {
            // 現在のインスタンスを取得
            var current = Process.GetCurrentProcess();

            // 同一名のプロセスを取得
            var processes = Process.GetProcessesByName(current.ProcessName);

            // 自分自身と違うプロセスの場合、アクティブにする
            var currentId = current.Id;
            foreach (var process in processes)
            {
                if (process.Id != currentId)
                {
                    ShowWindow(process.MainWindowHandle, 1);
                    SetForegroundWindow(process.MainWindowHandle);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// ミューテックス(自分自身以外にいないか)判定処理
        /// </summary>
        private bool IsMutexExisting(string mutexName)
        {

            try
            {
                // OpenExisting succeeds only when some process has already created a mutex of this
                // name. The handle is closed at once so this process keeps no hold on it. Any
                // exception, including the one raised when no such mutex exists, counts as not
                // running.
                var mutex = Mutex.OpenExisting(mutexName);
                if (mutex != null)
                {
                    mutex.Close();
                    return true;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
