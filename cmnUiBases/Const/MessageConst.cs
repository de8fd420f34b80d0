/*
 * Constants for the message exchange: the <Data> tags that frame a data part, MessageKbn whose
 * numeric value is the message ID, and coded enums for result, data format, parameter type,
 * acquisition, variable, processing state, favorite lookup and composite result. The Id overloads
 * turn a kind into wire text, MessageKbn as eight uppercase hex digits and the others as decimal
 * through GetKbnId. GetMsgResultKbn and GetMsgDataFormatKbn read text back through GetKbn, which
 * accepts only that exact decimal form and otherwise returns a fallback chosen by each caller: NG
 * for results, an undeclared -1 for data formats.
 */
using System;
using System.Globalization;
using cmnDataClassBases.Extension;

namespace cmnUiBases.Const
{
    /// <summary>メッセージ定数。区分のIDは区分の値から決まる。</summary>
    public static class MessageConst
    {
        /// <summary>データ部開始タグ</summary>
        public const string TAG_DATA_ST = "<Data>";

        /// <summary>データ部終了タグ</summary>
        public const string TAG_DATA_ED = "</Data>";

        /// <summary>メッセージ種別。値(0x00GGNNNN)がメッセージID。</summary>
        public enum MessageKbn
        {
            /// <summary>モデル情報取得</summary>
            GetModelInfo = 0x00010001,
            /// <summary>カッターモデル情報取得</summary>
            GetCutterModelInfo = 0x00010002,
            /// <summary>ジョブ作成(画像ファイル)</summary>
            CreateJobFile = 0x00020001,
            /// <summary>ジョブ作成(治具PDF)</summary>
            CreateJobFix = 0x00020011,
            /// <summary>ジョブ作成(ジョブデータのみ)</summary>
            CreateJobData = 0x00020012,
            /// <summary>ジョブ作成(カラーチャート)</summary>
            CreateJobJdf = 0x00020013,
            /// <summary>進捗</summary>
            GetProgress = 0x00020014,
            /// <summary>ジョブ情報取得</summary>
            GetJobInfo = 0x00020002,
            /// <summary>ジョブ配置</summary>
            JobArrange = 0x00020015,
            /// <summary>ジョブ配置解除</summary>
            ReleaseJobArrange = 0x00020016,
            /// <summary>RIP実行(RIPのみ)</summary>
            ExecRipOnly = 0x00070001,
            /// <summary>RIP実行(印刷のみ)</summary>
            ExecPrintOnly = 0x00070002,
            /// <summary>RIP実行(カットのみ)</summary>
            ExecCutOnly = 0x00070003,
            /// <summary>RIP実行(RIP＋印刷)</summary>
            ExecRipAndPrint = 0x00070005,
            /// <summary>RIP実行(RIP後印刷)</summary>
            ExecPrintAfterRip = 0x00070006,
            /// <summary>RIP実行(RIP＋印刷後カット)</summary>
            ExecCutAfterRipPrint = 0x00070007,
            /// <summary>RIP実行(印刷後カット)</summary>
            ExecCutAfterPrint = 0x00070008,
            /// <summary>ジョブキュー停止</summary>
            StopJobQueue = 0x00030001,
            /// <summary>ジョブキュー開始</summary>
            StartJobQueue = 0x00030002,
            /// <summary>ジョブキューキャンセル</summary>
            CancelJobQueue = 0x00030003,
            /// <summary>終了</summary>
            Terminate = 0x00000001,
            /// <summary>強制終了</summary>
            ForcedTerminate = 0x00000002,
            /// <summary>接続装置情報取得</summary>
            GetConnectionDeviceInfo = 0x00040001,
            /// <summary>装置状態取得</summary>
            GetDeviceStatus = 0x00040002,
            /// <summary>装置登録情報保存</summary>
            SaveDeviceRegisterInfo = 0x00040003,
            /// <summary>カッター装置登録情報保存</summary>
            SaveCutterDeviceRegisterInfo = 0x00040004,
            /// <summary>装置登録情報削除</summary>
            DeleteDeviceRegisterInfo = 0x00040005,
            /// <summary>ホットフォルダプリンター作成</summary>
            CreateHotFolderPrinter = 0x00040006,
            /// <summary>ジョブ属性変更</summary>
            JobAttributeChange = 0x00020004,
            /// <summary>ジョブ条件保存</summary>
            SaveJobCondition = 0x00020005,
            /// <summary>ジョブキュー削除</summary>
            DeleteJobQueue = 0x00030004,
            /// <summary>実行順指定</summary>
            SpecifyExecOrder = 0x00030005,
            /// <summary>ジョブ複製</summary>
            CopyJob = 0x00020006,
            /// <summary>ジョブ削除</summary>
            DeleteJob = 0x00020003,
            /// <summary>ジョブバックアップ</summary>
            BackupJob = 0x00020008,
            /// <summary>ジョブリストア</summary>
            RestoreJob = 0x00020009,
            /// <summary>受信ファイル削除</summary>
            DeleteRip = 0x00070004,
            /// <summary>実行結果取得</summary>
            GetExecResult = 0x00070009,
            /// <summary>装置登録情報取得</summary>
            GetDeviceRegisterInfo = 0x00040007,
            /// <summary>固定情報バージョン取得</summary>
            GetFixedInfoVersion = 0x00050001,
            /// <summary>固定情報取得</summary>
            GetFixedInfo = 0x00050002,
            /// <summary>デバイスプロファイル取得</summary>
            GetDeviceProfile = 0x00050003,
            /// <summary>ホットフォルダ削除</summary>
            DelHotFolder = 0x00040008,
            /// <summary>入力プロファイル取得</summary>
            GetInputProfile = 0x00050004,
            /// <summary>特色版作成</summary>
            CreateSpecialPlate = 0x0002000A,
            /// <summary>ジョブ合成</summary>
            JobComposite = 0x0002000B,
            /// <summary>ジョブ合成解除</summary>
            ReleaseJobComposite = 0x0002000C,
            /// <summary>メディア名取得</summary>
            GetMediaName = 0x00050005,
            /// <summary>装置設定取得</summary>
            GetDeviceSetup = 0x00040009,
            /// <summary>装置設定保存</summary>
            SaveDeviceSetup = 0x0004000A,
            /// <summary>備考固定情報取得</summary>
            GetRemarksFixedInfo = 0x00050006,
            /// <summary>お気に入り情報取得</summary>
            GetFavoriteInfo = 0x00060001,
            /// <summary>お気に入り情報保存</summary>
            SaveFavoriteInfo = 0x00060002,
            /// <summary>お気に入り情報削除</summary>
            DelFavoriteInfo = 0x00060003,
            /// <summary>環境情報取得</summary>
            GetEnvironment = 0x00060004,
            /// <summary>環境情報保存</summary>
            SaveEnvironment = 0x00060005,
            /// <summary>処理状態取得</summary>
            GetProcessingState = 0x0007000A,
            /// <summary>制限値取得</summary>
            GetLimit = 0x00060006,
            /// <summary>作業フォルダ保存</summary>
            SaveWorkFolder = 0x00060007,
            /// <summary>ホットフォルダジョブ作成</summary>
            CreateHotFolderJob = 0x0002000D,
            /// <summary>ジョブ実行確認</summary>
            CheckJobExecution = 0x0007000B,
            /// <summary>PDF作成</summary>
            CreatePdf = 0x0002000E,
            /// <summary>デバイス制御要求通知(7101)</summary>
            RequestDeviceControl = 0x00007101,
            /// <summary>印刷ジョブ再開通知(7131)</summary>
            PrintJobResume = 0x00007131,
            /// <summary>MWS操作履歴出力(6101)</summary>
            UploadDevicesToMWS = 0x00006101,
            /// <summary>MWS登録情報出力(6103)</summary>
            UploadJobsToMWS = 0x00006103,
            /// <summary>ジョブグルーピング実行指示(6105)</summary>
            JobGrouping = 0x00006105,
            /// <summary>グルーピング解除指示(6117)</summary>
            ReleaseJobGrouping = 0x00006117,
        }

        /// <summary>受信メッセージの形式</summary>
        public enum MsgFormat
        {
            /// <summary>正常応答(ヘッダあり)</summary>
            SuccessResponse,
            /// <summary>エラー応答(エラーのみ)</summary>
            ErrorResponse,
            /// <summary>不明(応答なし等)</summary>
            Error,
        }

        /// <summary>処理結果区分</summary>
        public enum MessageResultKbn
        {
            /// <summary>異常</summary>
            NG = 0,
            /// <summary>正常</summary>
            OK = 1,
        }

        /// <summary>データ形式区分</summary>
        public enum MessageDataFormatKbn
        {
            /// <summary>ファイルパス</summary>
            File = 0,
            /// <summary>インライン(値そのもの)</summary>
            Cdata = 1,
        }

        /// <summary>パラメータ種別区分</summary>
        public enum ParameterTypeKbn
        {
            /// <summary>ジョブ</summary>
            Job = 1,
            /// <summary>印刷領域</summary>
            PrintArea = 2,
            /// <summary>装置調整</summary>
            DeviceAdjust = 3,
            /// <summary>治具</summary>
            Jig = 4,
            /// <summary>色調整</summary>
            ColorAdjust = 5,
            /// <summary>カラーコレクション順</summary>
            ColorCollectionOrder = 6,
            /// <summary>カラーコレクション</summary>
            ColorCollection = 7,
            /// <summary>カラーコレクション(装置)</summary>
            ColorCollectionAdjust = 8,
            /// <summary>色置換</summary>
            ColorReplace = 9,
            /// <summary>バリアブル</summary>
            VariableTemplate = 10,
            /// <summary>カラーマッチング</summary>
            ColorMatching = 11,
            /// <summary>カラーチャート</summary>
            ColorChart = 12,
            /// <summary>キャリブレーション</summary>
            CalibrationList = 13,
            /// <summary>カット条件</summary>
            OptiScoutCutCondition = 14,
            /// <summary>複数メディアサイズ</summary>
            MultipleMediaSizePrintList = 15,
        }

        /// <summary>取得方法区分</summary>
        public enum AcquisitionKbn
        {
            /// <summary>全て(判定なし)</summary>
            all = 0,
            /// <summary>装置名(インク名)指定</summary>
            by_inkName = 1,
            /// <summary>ファイル名(ジョブID)指定</summary>
            by_filename = 2,
        }

        /// <summary>バリアブル区分</summary>
        public enum VariableKbn
        {
            /// <summary>ジョブ毎のバリアブルデータ印刷(既定値: 種別を指定しない要求はこちら)</summary>
            VariableDataPrinting = 0,
            /// <summary>テンプレート</summary>
            NORMAL = 1,
        }

        /// <summary>処理状態区分</summary>
        public enum ProcessingStateKbn
        {
            /// <summary>処理中</summary>
            Processing = 1,
            /// <summary>正常終了</summary>
            NormalEnd = 2,
            /// <summary>異常終了</summary>
            Error = 3,
        }

        /// <summary>お気に入り取得区分</summary>
        public enum FavoriteKbn
        {
            /// <summary>装置名指定</summary>
            DeviceName,
            /// <summary>お気に入り名指定</summary>
            FavoriteName,
        }

        /// <summary>ジョブ合成結果区分</summary>
        public enum CompositeResultKbn
        {
            /// <summary>なし</summary>
            None = 0,
        }

        /// <summary>メッセージ種別のID(8桁16進)を返す。</summary>
        /// <param name="kbn">メッセージ種別</param>
        /// <returns>ID</returns>
        public static string Id(MessageKbn kbn)
        {
            // X8 pads to eight uppercase hex digits: GetModelInfo (0x00010001) gives "00010001",
            // CreateJobFix gives "00020011", CreateSpecialPlate gives "0002000A" and
            // RequestDeviceControl gives "00007101". GetKbnId would print GetModelInfo as decimal
            // "65537" instead, so the two forms are not interchangeable. Every MessageKbn member
            // has a distinct value, so each ID names exactly one member.
            return ((int)kbn).ToString("X8", CultureInfo.InvariantCulture);
        }

        /// <summary>処理結果区分のIDを返す。</summary>
        /// <param name="kbn">処理結果区分</param>
        /// <returns>ID</returns>
        public static string Id(MessageResultKbn kbn)
        {
            // Decimal value of the result: OK gives "1" and NG gives "0", the same text
            // GetMsgResultKbn matches against.
            return kbn.GetKbnId();
        }

        /// <summary>データ形式区分のIDを返す。</summary>
        /// <param name="kbn">データ形式区分</param>
        /// <returns>ID</returns>
        public static string Id(MessageDataFormatKbn kbn)
        {
            // Decimal value of the format: File gives "0" and Cdata gives "1", the text
            // GetMsgDataFormatKbn recognizes.
            return kbn.GetKbnId();
        }

        /// <summary>IDから処理結果区分を返す。正常のID以外はNG。</summary>
        /// <param name="id">ID</param>
        /// <returns>処理結果区分</returns>
        public static MessageResultKbn GetMsgResultKbn(string id)
        {
            // Matching is exact, so only "1" yields OK. "0" matches NG, and any other text, such
            // as "01", " 1", an empty string or null, also falls back to NG. Unknown text
            // therefore always reads as a failure, never as success.
            return GetKbn(id, MessageResultKbn.NG);
        }

        /// <summary>IDからデータ形式区分を返す。どの形式のIDでもない場合はどの形式にも当たらない値。</summary>
        /// <param name="id">ID</param>
        /// <returns>データ形式区分</returns>
        public static MessageDataFormatKbn GetMsgDataFormatKbn(string id)
        {
            // The fallback -1 is not a declared member, so text such as "2", "1 " or null gives a
            // value equal to neither File nor Cdata. Enum.IsDefined is false for it, and a switch
            // over the members reaches its default branch.
            return GetKbn(id, (MessageDataFormatKbn)(-1));
        }

        /// <summary>IDに値が一致する区分を返す。</summary>
        /// <typeparam name="T">区分の型</typeparam>
        /// <param name="id">ID</param>
        /// <param name="notFound">一致しない場合の値</param>
        /// <returns>区分</returns>
        private static T GetKbn<T>(string id, T notFound) where T : struct, Enum
        {
            // Enum.GetValues<T>() lists a value for each member name and is read again on every
            // call. An alias shares its target's value, so whichever one matches first, the
            // returned value is the same. MessageResultKbn and MessageDataFormatKbn each have two
            // members, so a lookup checks at most two IDs.
            foreach (T kbn in Enum.GetValues<T>())
            {
                // Comparison is ordinal string equality against the member's decimal ID, so
                // leading zeros, spaces or a sign change the outcome. For GetMsgResultKbn("1"),
                // NG's ID "0" fails and OK's ID "1" matches. This could not read the hex text that
                // Id(MessageKbn) produces, since "00010001" never equals "65537".
                if (kbn.GetKbnId() == id)
                {
                    // The first matching member is returned at once. Outside aliases, distinct
                    // values mean at most one member can match.
                    return kbn;
                }
            }
            // Reached when no member's ID equals id, including null and empty input.
            return notFound;
        }
    }
}
