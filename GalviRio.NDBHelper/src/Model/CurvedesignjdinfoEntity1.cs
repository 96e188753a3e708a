/*
 * Holds one flat record as auto-implemented properties with no validation or constructor logic, so
 * integers and decimals read as 0 and strings as null until assigned.
 */
namespace GalviRio.NDBHelper.Model
{
    public class CurvedesignjdinfoEntity1
    {
        public int CA_ID { get; set; }
        public string CA_Number { get; set; }
        public int CA_1SplitID { get; set; }
        public string CA_2JDX { get; set; }
        public string CA_3JDY { get; set; }
        public decimal CA_4ZHZYDK { get; set; }
        public decimal CA_5HZYZDK { get; set; }
        public string CA_6PJ { get; set; }
        /// <summary>
        /// The only virtual member in this class, so it alone can be overridden by a derived class;
        /// the other properties are fixed.
        /// </summary>
        public virtual string CA_7ZX { get; set; }
        public string CA_8BJ { get; set; }
        public string CA_9QQC { get; set; }
        public string CA_10ZQC { get; set; }
        public string CA_11QXC { get; set; }
        public string CA_12QH { get; set; }
        public string CA_13ZH { get; set; }
        public string CA_14WSJ { get; set; }
        public string CA_15CG { get; set; }
        public string CA_16ZCCQD { get; set; }
        public string CA_17ZCCZD { get; set; }
        public string CA_18BZ { get; set; }
        public string CA_RailWayNo { get; set; }
    }
}
