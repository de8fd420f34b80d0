using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(原稿補正)応答のプロファイルタグ</summary>
    public class ReceiveMsgGetColorAdjustProfileModel
    {
        /// <summary>原稿補正リスト</summary>
        public List<MsgTagColorAdjustModel> ColorAdjusts { get; set; }
    }
}
