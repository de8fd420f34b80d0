namespace cmnUiBases.Model
{
    /// <summary>ジョブ合成解除の引数</summary>
    public class MsgArgDeComposite
    {
        /// <summary>合成解除するジョブID</summary>
        public string DeCompositeJob { get; set; }
    }
}
