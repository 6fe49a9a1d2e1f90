namespace PSCCleaner
{
    /// <summary>
    /// 定数定義クラス
    /// </summary>
    public static class Const
    {
        #region 製品

        /// <summary>
        ///     製品名
        /// </summary>
        public const string PRODUCT_NAME = "PaperStream Capture";

        #endregion

        #region Guid

        #region Mutex

        /// <summary>
        ///     PaperStream Capture 管理起動を認知するMutex文字列
        /// </summary>
        public const string MUTEX_ADMINTOOL = @"Global\GPFU.PaperStream.Capture.AdminTool";

        /// <summary>
        /// 設定情報エクスポートのMutex文字列。
        /// </summary>
        public const string MUTEX_EXPORT = @"Global\PaperStreamCaptureSettingExport";

        /// <summary>
        /// 設定情報インポートのMutex文字列。
        /// </summary>
        public const string MUTEX_IMPORT = @"Global\PaperStreamCaptureSettingImport";

        /// <summary>
        /// 設定情報インポート処理のMutex文字列。
        /// </summary>
        public const string MUTEX_IMPORTPROC = @"Global\PaperStreamCaptureSettingImpProc";

        /// <summary>
        ///     PaperStream Capture 起動を認知するMutex文字列
        /// </summary>
        public const string MUTEX_PSC = @"Global\GPFU.PaperStream.Capture";

        #endregion

        #region PSC UpgradeCode

        /// <summary>
        ///     PaperStream Captureのアップグレードコード
        /// </summary>
        public const string PSC_UPGRADECODE = @"{21FA73FE-31D3-49a3-9AB5-14BD9BCB129F}";

        /// <summary>
        ///     PaperStream Capture 64bit のアップグレードコード
        /// </summary>
        public const string PSC64_UPGRADECODE = @"{8B744D74-A7E9-47a4-B56C-F0CBAAAC47A3}";

        #endregion

        #endregion

        #region レジストリ

        /// <summary>
        ///     製品情報レジストリ
        /// </summary>
        public const string REG_INST_PRODUCTS = @"Installer\Products\{0}";

        /// <summary>
        ///     Appパスレジストリ
        /// </summary>
        public const string REG_APP_PATH = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\TELDANEX.PaperStream.Capture.exe";

        /// <summary>
        ///     PaperStream Captureアンインストールレジストリ
        /// </summary>
        public const string REG_UNINST_PSC = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + PRODUCT_NAME;

        /// <summary>
        ///     PaperStream Capture 64bitアンインストールレジストリ
        /// </summary>
        public const string REG_UNINST_PSC64 =
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\" + PRODUCT_NAME;

        /// <summary>
        ///     イメージングデバイスのアプリケーション登録キー
        /// </summary>
        public const string REG_STI_REG_APP =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\StillImage\Registered Applications";

        /// <summary>
        ///     アンインストールレジストリ
        /// </summary>
        public const string REG_UNINST = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{{{0}}}";

        /// <summary>
        ///     アンインストールレジストリ
        /// </summary>
        public const string REG_UNINST64 =
            @"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{{{0}}}";

        /// <summary>
        ///     アンインストールユーザーデータレジストリ
        /// </summary>
        public const string REG_INST_USERDATA =
            @"SOFTWARE\Microsoft\Windows\CurrentVersion\Installer\UserData\S-1-5-18\Products\{0}";

        /// <summary>
        ///     メインレジストリ
        /// </summary>
        public const string REG_SOFTWARE = "SOFTWARE\\TELDANEX\\" + PRODUCT_NAME;

        /// <summary>
        ///     メインレジストリ 64bit
        /// </summary>
        public const string REG_SOFTWARE64 = "SOFTWARE\\Wow6432Node\\TELDANEX\\" + PRODUCT_NAME;

        /// <summary>
        ///     STIプロキシイベント登録レジストリ
        /// </summary>
        public const string REG_STI_PROXY_EVENT = @"SYSTEM\CurrentControlSet\Control\StillImage\Events\STIProxyEvent";

        /// <summary>
        ///     イベントログ登録先レジストリ
        /// </summary>
        public const string REG_EVENTLOG = @"SYSTEM\CurrentControlSet\services\eventlog\Application\PaperStream Capture";

        #endregion
    }
}
