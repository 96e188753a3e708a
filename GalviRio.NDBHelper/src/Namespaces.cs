// Namespaces that files of this project name in "using" lines; nothing in them is used.
namespace GalviRio.NDBHelper.Ndbload { }
namespace GalviRio.NDBHelper.DAO { }
namespace GalviRio.NDBHelper.Dao { }
namespace GalviRio.NDBHelper.SqlStatement.Columns { }
namespace GalviRio.NDBHelper.Base.Env { }
namespace GalviRio.NDBHelper.Service.Ins { }
