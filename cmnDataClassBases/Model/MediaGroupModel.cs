namespace cmnDataClassBases.Model
{
    /// <summary>メディアグループ情報</summary>
    public class MediaGroupModel
    {

    }
}
