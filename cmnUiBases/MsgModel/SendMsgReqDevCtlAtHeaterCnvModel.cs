namespace cmnUiBases.MsgModel
{
    /// <summary>デバイス制御要求のヒータ設定</summary>
    public class SendMsgReqDevCtlAtHeaterCnvModel
    {
        /// <summary>ヒータ1</summary>
        public string Haeter1 { get; set; }

        /// <summary>ヒータ2</summary>
        public string Haeter2 { get; set; }

        /// <summary>ヒータ3</summary>
        public string Haeter3 { get; set; }

        /// <summary>ヒータ4</summary>
        public string Haeter4 { get; set; }

        /// <summary>ヒータ5</summary>
        public string Haeter5 { get; set; }
    }
}
