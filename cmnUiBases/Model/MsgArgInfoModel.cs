using System.Collections.Generic;
using System.Xml.Serialization;

namespace cmnUiBases.Model
{
    /// <summary>メッセージ別の引数情報</summary>
    public class MsgArgInfoModel
    {
        /// <summary>ジョブ作成(カットオリジン調整)引数</summary>
        public MsgArgCreateJobCutOrgAdjust CreateJobCutOrgAdjust { get; set; }

        /// <summary>PDF作成引数</summary>
        public MsgArgCreatePdf CreatePdf { get; set; }

        /// <summary>ジョブ情報取得の引数</summary>
        public MsgArgGetJobInfo GetJobInfo { get; set; }

        /// <summary>実行</summary>
        public MsgArgExecute Execute { get; set; }

        /// <summary>ホットフォルダー作成・削除</summary>
        public MsgArgHotFolderCreateRemove HotFolderCreateRemove { get; set; }

        /// <summary>ジョブ属性変更</summary>
        public MsgArgJobAttributeChangeModel JobAttributeChange { get; set; }

        /// <summary>条件設定の引数</summary>
        public MsgArgSaveParam SaveParam { get; set; }

        /// <summary>指定実行順の引数</summary>
        public MsgArgSpecifyExecOrder SpecifyExecOrder { get; set; }

        /// <summary>ジョブキュー削除の引数</summary>
        public MsgArgDeleteJobQueue DeleteJobQueue { get; set; }

        /// <summary>複製情報登録の引数</summary>
        public MsgArgCopyJob CopyJob { get; set; }

        /// <summary>JDF情報削除の引数</summary>
        public MsgArgDeleteParam DeleteParam { get; set; }

        /// <summary>バックアップの引数</summary>
        public MsgArgBackupJob BackupJob { get; set; }

        /// <summary>リストアの引数</summary>
        public MsgArgRestoreJob RestoreJob { get; set; }

        /// <summary>受信ファイル削除の引数</summary>
        public MsgArgJobDelete JobDelete { get; set; }

        /// <summary>ジョブ配置(解除)の引数</summary>
        public MsgArgArrange Arrange { get; set; }

        /// <summary>ジョブ合成の引数</summary>
        public MsgArgComposite Composite { get; set; }

        /// <summary>ジョブ合成解除の引数</summary>
        public MsgArgDeComposite DeComposite { get; set; }

        /// <summary>スペシャル版下生成の引数</summary>
        public MsgArgSpecialPlate SpecialPlate { get; set; }

        /// <summary>ジョブ実行可否判定引数</summary>
        public MsgArgJobExecutionParam JobExecutionParam { get; set; }

        /// <summary>デバイス制御要求引数</summary>
        public MsgArgRequestDeviceControl RequestDeviceControl { get; set; }

        /// <summary>一時停止ランプ再開引数</summary>
        public MsgArgLampPausedRestart LampPausedRestart { get; set; }

        /// <summary>ジョブグルーピング引数</summary>
        public MsgArgGrouping Grouping { get; set; }
    }
}
