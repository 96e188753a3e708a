using GalviRio.NDBHelper.Model;

namespace GalviRio.DataProcess.Model
{
   /// <summary>
   /// The numbers are fixed explicitly, so reordering members does not change a stored value.
   /// </summary>
   public enum GeoCoordTransferType
   {
       /// <summary>
       /// WGS轉火星
       /// </summary>
       WGSToGCJ=0,
       /// <summary>
       /// WGS轉百度
       /// </summary>
       WGSToBuidu=1,
       /// <summary>
       /// 不需要轉WGS
       /// </summary>
       WGS=2,
       /// <summary>
       /// 百度轉WGS
       /// </summary>
       BaiduToWGS=3,
       /// <summary>
       /// 百度轉GCJ火星
       /// </summary>
       BaidudToGCJ=4,
       /// <summary>
       /// 火星轉百度
       /// </summary>
       GCJToBaidu=5,
       /// <summary>
       /// 火星轉WGS
       /// </summary>
       GCJToWGS=6,
       /// <summary>
       /// 正向轉換（WGS轉火星）
       /// </summary>
       FORWARD=WGSToGCJ
   }

}
