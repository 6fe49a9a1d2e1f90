namespace PSCCleaner.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PSCCleaner.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup のカレント スレッドの CurrentUICulture
        ///   プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string BACK_BUTTON {
            get {
                return ResourceManager.GetString("BACK_BUTTON", resourceCulture);
            }
        }

        public static string CANCEL_BUTTON {
            get {
                return ResourceManager.GetString("CANCEL_BUTTON", resourceCulture);
            }
        }
        
        public static string CLEAR_BUTTON {
            get {
                return ResourceManager.GetString("CLEAR_BUTTON", resourceCulture);
            }
        }
        
        public static string FINISH_BUTTON {
            get {
                return ResourceManager.GetString("FINISH_BUTTON", resourceCulture);
            }
        }

        public static string MSG_ADMINTOOL_RUN {
            get {
                return ResourceManager.GetString("MSG_ADMINTOOL_RUN", resourceCulture);
            }
        }

        public static string MSG_EXPORT_RUN {
            get {
                return ResourceManager.GetString("MSG_EXPORT_RUN", resourceCulture);
            }
        }
        
        public static string MSG_FAILED_DELSUBKEYTREE {
            get {
                return ResourceManager.GetString("MSG_FAILED_DELSUBKEYTREE", resourceCulture);
            }
        }
        
        public static string MSG_IMPORT_RUN {
            get {
                return ResourceManager.GetString("MSG_IMPORT_RUN", resourceCulture);
            }
        }

        public static string MSG_NO_INFORMATION {
            get {
                return ResourceManager.GetString("MSG_NO_INFORMATION", resourceCulture);
            }
        }
        
        public static string MSG_PSC_RUN {
            get {
                return ResourceManager.GetString("MSG_PSC_RUN", resourceCulture);
            }
        }
        
        public static string NEXT_BUTTON {
            get {
                return ResourceManager.GetString("NEXT_BUTTON", resourceCulture);
            }
        }
        
        public static string PAGE1_COMMENTARY {
            get {
                return ResourceManager.GetString("PAGE1_COMMENTARY", resourceCulture);
            }
        }
        
        public static string PAGE1_SUMMARY {
            get {
                return ResourceManager.GetString("PAGE1_SUMMARY", resourceCulture);
            }
        }
        
        public static string PAGE2_COMMENTARY {
            get {
                return ResourceManager.GetString("PAGE2_COMMENTARY", resourceCulture);
            }
        }
        
        public static string PAGE2_SUMMARY {
            get {
                return ResourceManager.GetString("PAGE2_SUMMARY", resourceCulture);
            }
        }

        public static string PAGE3_COMMENTARY_FAILED {
            get {
                return ResourceManager.GetString("PAGE3_COMMENTARY_FAILED", resourceCulture);
            }
        }
        
        public static string PAGE3_COMMENTARY_SUCCEEDED {
            get {
                return ResourceManager.GetString("PAGE3_COMMENTARY_SUCCEEDED", resourceCulture);
            }
        }
        
        public static string PAGE3_SUMMARY_FAILED {
            get {
                return ResourceManager.GetString("PAGE3_SUMMARY_FAILED", resourceCulture);
            }
        }
        
        public static string PAGE3_SUMMARY_SUCCEEDED {
            get {
                return ResourceManager.GetString("PAGE3_SUMMARY_SUCCEEDED", resourceCulture);
            }
        }
        
        public static string PAGE3_SUMMARY_UNNECESSARY {
            get {
                return ResourceManager.GetString("PAGE3_SUMMARY_UNNECESSARY", resourceCulture);
            }
        }
    }
}
