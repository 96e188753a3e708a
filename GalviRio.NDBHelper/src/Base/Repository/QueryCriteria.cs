/*
 * Pairs one property name with a value of any type.
 */
namespace GalviRio.NDBHelper.Base.Repository
{
    public class QueryCriteria
    {

        public string PropertyName { get; set; }
        public object PropertyValue { get; set; }
}
}
