using System.Collections.Generic;

namespace cmnUiBases.Model
{
    /// <summary>スペシャル版下生成の引数</summary>
    public class MsgArgSpecialPlate
    {
        /// <summary>特色領域</summary>
        public string CompositionArea { get; set; }

        /// <summary>自動合成</summary>
        public string AutoComposition { get; set; }

        /// <summary>濃度一覧</summary>
        public List<MsgArgSpecialPlateDensity> Density { get; set; }
    }
}
