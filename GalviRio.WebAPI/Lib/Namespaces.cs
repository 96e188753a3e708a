// 以下命名空间只在控制器的using中出现，没有类型
namespace GalviRio.WebAPI.Lib
{
}

namespace GalviRio.DataProcess.LMROW.Vo
{
}

namespace GalviRio.DataProcess.Information
{
}
