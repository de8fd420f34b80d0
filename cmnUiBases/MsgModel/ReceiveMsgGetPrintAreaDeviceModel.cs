using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(印刷エリア)応答の装置タグ</summary>
    public class ReceiveMsgGetPrintAreaDeviceModel
    {
        /// <summary>印刷エリアリスト</summary>
        public List<MsgTagPrintAreaModel> PrintAreas { get; set; }
    }
}
