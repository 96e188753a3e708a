/*
 * Result envelope that pairs a Code with optional Data, Href and Msg. The static Create methods
 * set Code, Data or both and leave the rest at their defaults.
 */
namespace GalviRio.NDBHelper.Base.Vo {
    public class GenericVo<T> : IVo<T> {
        /******Attributes**************************/
        public Code Code { set; get; }
        public T Data { set; get; }
        public string Href { set; get; }
        public string Msg { set; get; }

        /******public methods***********************/
        public bool IsSuccess() {
            // Only SUCCESS counts as success. A vo whose Code was never set holds the enum
            // default, and it succeeds only if that default is SUCCESS.
            return Code == Code.SUCCESS;
        }

        /******static methods*************************/
        public static IVo<T> Create(T data) {
            IVo<T> vo = new GenericVo<T> {
                Data = data
            };
            return vo;
        }

        public static IVo<T> Create(Code code) {
            IVo<T> vo = new GenericVo<T> {
                Code = code
            };
            return vo;
        }

        public static IVo<T> Create(T data, Code code) {
            IVo<T> vo = new GenericVo<T> {
                Data = data,
                Code = code
            };
            return vo;
        }
    }
}
