namespace cmnUiBases.MsgModel
{
    /// <summary>円周定規PDF情報</summary>
    public class SendMsgCreateCircumFerencePdfModel
    {
        /// <summary>ワーク直径</summary>
        public string DiameterofWork { get; set; }

        /// <summary>目盛長さ</summary>
        public string ScaleLength { get; set; }

        /// <summary>線幅</summary>
        public string LineWidth { get; set; }

        /// <summary>線色</summary>
        public string LineColor { get; set; }

        /// <summary>線色濃度</summary>
        public string LineColorDensity { get; set; }
    }
}
