using System.Collections.Generic;
using System.Xml.Serialization;
using cmnDataClassBases.Model;

namespace cmnUiBases.Model
{
    /// <summary>UIのモデル管理情報(現在のデバイス、お気に入り、メッセージ引数)</summary>
    public class ModelManagementModel
    {
        /// <summary>デバイス登録情報</summary>
        public DeviceRegisterInfoModel DeviceRegisterInfo { get; set; }

        /// <summary>お気に入り情報リスト</summary>
        public List<FavoriteModel> Favorites { get; set; }

        /// <summary>メッセージ引数情報</summary>
        public MsgArgInfoModel MsgArgInfo { get; set; }

        /// <summary>選択中のジョブ</summary>
        public List<SelectedJobModel> SelectedJobs { get; set; }

        /// <summary>MWSに登録するジョブID一覧</summary>
        public List<string> UploadToMWSJobs { get; set; }
    }
}
