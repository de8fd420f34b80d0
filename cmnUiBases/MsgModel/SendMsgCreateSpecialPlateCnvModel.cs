using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>スペシャル版下生成(送信データ)</summary>
    public class SendMsgCreateSpecialPlateCnvModel
    {
        /// <summary>ジョブ</summary>
        public MsgTagJobModel Job { get; set; }

        /// <summary>濃度一覧</summary>
        public List<SendMsgCreateSpecialPlateDensityModel> Densities { get; set; }

        /// <summary>特色領域</summary>
        public string SpecialColorArea { get; set; }

        /// <summary>自動合成</summary>
        public string AutoComposition { get; set; }
    }
}
