namespace cmnDataClassBases.Model
{
    /// <summary>カッターのモデルサイズ</summary>
    public class ModelSizeModel
    {
        /// <summary>モデルサイズID</summary>
        public string ModelSizeId { get; set; }
    }
}
