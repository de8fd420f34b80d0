using System.Collections.Generic;

namespace cmnUiBases.MsgModel
{
    /// <summary>ジョブ情報取得(治具)応答の装置タグ</summary>
    public class ReceiveMsgGetJigDeviceModel
    {
        /// <summary>治具リスト</summary>
        public List<MsgTagJigModel> Jigs { get; set; }
    }
}
