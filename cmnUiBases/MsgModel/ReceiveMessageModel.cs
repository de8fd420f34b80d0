using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cmnDataClassBases.Const;
using cmnDataClassBases.Model;
using cmnUiBases.Const;

namespace cmnUiBases.MsgModel
{
    /// <summary>受信メッセージ情報</summary>
    public class ReceiveMessageModel
    {
        /// <summary>メッセージ種別</summary>
        public MessageConst.MessageKbn MessageKbn { get; set; }

        /// <summary>親メッセージ種別</summary>
        public MessageConst.MessageKbn ParentMessageKbn { get; set; }

        /// <summary>処理プロセスID</summary>
        public string ProcId { get; set; }

        /// <summary>処理結果</summary>
        public MessageConst.MessageResultKbn Result { get; set; }

        /// <summary>エラー情報</summary>
        public MsgErrorModel Error { get; set; }

        /// <summary>デバイス名</summary>
        public string DeviceName { get; set; }

        /// <summary>カッターデバイス名</summary>
        public string CutterDeviceName { get; set; }

        /// <summary>ジョブIDリスト</summary>
        public List<string> JobIds { get; set; } = new List<string>();

        /// <summary>受信したジョブIDリスト</summary>
        public List<string> ReceiveJobIds { get; set; } = new List<string>();

        /// <summary>デバイス使用中フラグ</summary>
        public bool UsingDevice { get; set; }

        /// <summary>RIP実行(RIPのみ)のRIPモード</summary>
        public DefaultPropConst.RipOnlyRipModeKnd ExecRipOnly_RipMode { get; set; }

        /// <summary>ホットフォルダジョブ作成結果</summary>
        public List<ReceiveMsgCreateHotFolderJobModel> CreateHotFolderJobModels { get; set; } = new List<ReceiveMsgCreateHotFolderJobModel>();

        /// <summary>お気に入り情報リスト</summary>
        public List<FavoriteModel> Favorites { get; set; }

        /// <summary>対象パラメータ</summary>
        public TargetParameterModel Target { get; set; }

        /// <summary>削除ファイル名</summary>
        public string DeleteFileName { get; set; }

        /// <summary>色空間</summary>
        public int ColorSpace { get; set; }

        /// <summary>処理状態情報</summary>
        public ReceiveMsgProcessingInfoModel ProcessingInfo { get; set; }

        /// <summary>ジョブ情報リスト</summary>
        public List<JobParameterModel> Jobs { get; set; }

        /// <summary>UV照射情報</summary>
        public UvIrradiationModel UvIrradiation { get; set; }

        /// <summary>特殊印刷情報</summary>
        public SpecialPrintModel SpecialPrint { get; set; }

        /// <summary>エッジオプティマイザ既定値</summary>
        public EdgeOptimizerDefaultModel EdgeOptimizerDefault { get; set; }

        /// <summary>特色ステージングヘッド使用情報</summary>
        public UseSpecialColorStagaHeadModel UseSpecialColorStagaHead { get; set; }

        /// <summary>交換色コード情報</summary>
        public ExchangeColorCodeModel ExchangeColorCode { get; set; }

        /// <summary>印刷条件リスト</summary>
        public List<PrintConditionModel> PrintConditions { get; set; }

        /// <summary>デバイス機能情報</summary>
        public DeviceFunctionModel DeviceFunction { get; set; }

        /// <summary>RL機能情報</summary>
        public RlFunctionModel RlFunction { get; set; }

        /// <summary>UI用UV照射情報リスト</summary>
        public List<UvIrradiationForUiModel> UvIrradiationForUis { get; set; }

        /// <summary>カラー動作既定値リスト</summary>
        public List<ColorActionDefaultModel> ColorActionDefaults { get; set; }

        /// <summary>色置換動作リスト</summary>
        public List<ColorReplaceActionModel> ColorReplaceActions { get; set; }

        /// <summary>ジョブ合成パラメータリスト</summary>
        public List<JobCompositeParamModel> JobComposites { get; set; }

        /// <summary>カットデバイス機能情報</summary>
        public CutDeviceFunctionModel CutDeviceFunction { get; set; }

        /// <summary>カットRL機能情報</summary>
        public CutRlFunctionModel CutRlFunction { get; set; }

        /// <summary>カットエリア情報</summary>
        public CutAreaModel CutArea { get; set; }

        /// <summary>カットツール情報</summary>
        public CutToolModel CutTool { get; set; }

        /// <summary>ユニークジョブID</summary>
        public string UniqueJobId { get; set; }

        /// <summary>ユニークジョブIDリスト</summary>
        public List<string> UniqueJobIds { get; set; } = new List<string>();

        /// <summary>進捗情報リスト</summary>
        public List<ReceiveMsgProgressProgressModel> Progresses { get; set; }

        /// <summary>印刷エリアリスト</summary>
        public List<PrintAreaModel> PrintAreas { get; set; }

        /// <summary>機器調整リスト</summary>
        public List<DeviceAdjustModel> DeviceAdjusts { get; set; }

        /// <summary>治具リスト</summary>
        public List<JigModel> Jigs { get; set; }

        /// <summary>原稿補正リスト</summary>
        public List<ColorAdjustModel> ColorAdjusts { get; set; }

        /// <summary>色分解順序リスト</summary>
        public List<ColorCollectionOrderModel> ColorCollectionOrders { get; set; }

        /// <summary>色分解リスト</summary>
        public List<ColorCollectionModel> ColorCollections { get; set; }

        /// <summary>色置換リスト</summary>
        public List<ColorReplaceModel> ColorReplaces { get; set; }

        /// <summary>バリアブルデータ情報一覧</summary>
        public List<VariableDataInfoModel> VariableDataInfos { get; set; }

        /// <summary>カラーマッチング一覧</summary>
        public List<ColorMatchingModel> ColorMatchings { get; set; }

        /// <summary>カラーチャート一覧</summary>
        public List<ColorChartModel> ColorCharts { get; set; }

        /// <summary>キャリブレーション情報</summary>
        public CalibrationDataModel CalibrationDataInfo { get; set; }

        /// <summary>OptiScoutカット条件一覧</summary>
        public List<OptiScoutCutConditionModel> optiScoutCutConditionModels { get; set; }

        /// <summary>複数メディアサイズ一覧</summary>
        public List<MultipleMediaSizeModel> MultipleMediaSizeModels { get; set; }

        /// <summary>実行したユニークジョブID(ユニークジョブID、実行フラグ、ジョブID一覧)</summary>
        public List<Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>>> ExecUniqueJobIds { get; set; } = new List<Tuple<string, CmnConst.JobExecuteFlagKbn, List<string>>>();

        /// <summary>装置登録情報一覧</summary>
        public List<DeviceRegisterInfoModel> DeviceRegisterInfos { get; set; }

        /// <summary>接続機器情報一覧</summary>
        public List<ConnectionDeviceModel> ConnectionDeviceInfos { get; set; }

        /// <summary>接続カッター機器情報一覧</summary>
        public List<ConnectionCutterDeviceModel> ConnectionCutterDeviceInfos { get; set; }

        /// <summary>装置状態</summary>
        public DeviceStatusModel DeviceStatus { get; set; }

        /// <summary>ホットフォルダープリンター登録の受信内容</summary>
        public ReceiveMsgCreateHotFolderPrinterCnvModel CreataeHotFolder { get; set; }

        /// <summary>ジョブ属性変更通知</summary>
        public ReceiveMsgJobAttributeChangeModel JobAttributeChange { get; set; }

        /// <summary>指定実行順の応答</summary>
        public ReceiveMsgSpecifyExecOrderCnvModel SpecifyExecOrder { get; set; }

        /// <summary>実行結果取得のエラー結果情報</summary>
        public ReceveMsgGetExecResultErrorModel ResultErrorInfo { get; set; }

        /// <summary>実行結果の一意ジョブID情報(削除フラグ、一意ジョブID、ジョブ)</summary>
        public List<Tuple<bool, string, List<MsgTagJobModel>>> ExecResultUniqueJobIds { get; set; } = new List<Tuple<bool, string, List<MsgTagJobModel>>>();

        /// <summary>ジョブ合成結果</summary>
        public MessageConst.CompositeResultKbn CompositeResult { get; set; }

        /// <summary>固定情報バージョン</summary>
        public string FixedInfoVersion { get; set; }

        /// <summary>固定情報</summary>
        public ReceiveMsgFixedInfoModel FixedInfo { get; set; } = new ReceiveMsgFixedInfoModel();

        /// <summary>デバイスプロファイル一覧</summary>
        public List<DeviceProfileModel> DeviceProfiles { get; set; }

        /// <summary>入力プロファイル一覧</summary>
        public List<InputProfileModel> InputProfiles { get; set; }

        /// <summary>ホットフォルダ削除応答</summary>
        public ReceiveMsgDelHotFolderPrinterCnvModel RemoveHotFolder { get; set; }

        /// <summary>メディア名一覧</summary>
        public List<string> MediaNames { get; set; }

        /// <summary>装置セットアップ情報一覧</summary>
        public List<DeviceSetupModel> DeviceSetups { get; set; }

        /// <summary>帳票(備考)固定情報一覧</summary>
        public List<RemarksFixedInfoModel> RemarksFixedInfos { get; set; }

        /// <summary>お気に入り名</summary>
        public string FavoriteName { get; set; }

        /// <summary>環境情報</summary>
        public EnvironmentModel Environment { get; set; }

        /// <summary>配置結果</summary>
        public ArrangementConst.ArrangementResultKbn ArrangementResult { get; set; }

        /// <summary>グルーピング結果</summary>
        public JobGroupingConst.GroupingResultKbn GroupingResult { get; set; }

        /// <summary>制限値情報</summary>
        public LimitPropModel Limit { get; set; }

        /// <summary>作成したPDFファイルパス</summary>
        public string PdfPath { get; set; }

        /// <summary>デバイス制御要求の結果</summary>
        public ReceiveMsgRequestDeviceControlModel RequestDeviceControl { get; set; }

        /// <summary>装置名一覧</summary>
        public List<string> DeviceNames { get; set; }

        /// <summary>MWSデバイス情報</summary>
        public ReceiveMsgMWSDeviceModel mwsDeviceModel { get; set; }
    }
}
