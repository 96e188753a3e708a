// Namespaces that files of this project name in "using" lines; nothing in them is used.
namespace Core.Log { }
namespace Core.Algorithm.CLibrary.Wrap { }
namespace GalviRio.Model { }
namespace GalviRio.DataProcess.Adjustment.Num { }
namespace GalviRio.DataProcess.Computeengine { }
namespace GalviRio.DataProcess.Coordinate { }
namespace GalviRio.NDBHelper.BLL { }
namespace GalviRio.NDBHelper.DAL { }
namespace GalviRio.NDBHelper.Dal { }
namespace GalviRio.NDBHelper.Tool { }
namespace GalviRio.NDBHelper.TripodBusiness.Base { }
namespace GalviRio.NDBHelper.Base.Enum { }
namespace GalviRio.NDBHelper.Base.Exceps { }
namespace GalviRio.NDBHelper.Base.Utils.LogUtils { }
namespace GalviRio.NDBHelper.Base.Vo.Enums { }
namespace GalviRio.NDBHelper.Service.impl { }
namespace Survey.Core.Alignment.Model { }
