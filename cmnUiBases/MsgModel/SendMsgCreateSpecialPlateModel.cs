using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>スペシャル版下生成の引数(メモリ上のモデル)</summary>
    public class SendMsgCreateSpecialPlateModel
    {
        /// <summary>特色領域</summary>
        public string SpecialColorArea { get; set; }

        /// <summary>自動合成</summary>
        public string AutoComposition { get; set; }

        /// <summary>濃度一覧</summary>
        public List<SendMsgCreateSpecialPlateDensityModel> Densities { get; set; }
    }
}
