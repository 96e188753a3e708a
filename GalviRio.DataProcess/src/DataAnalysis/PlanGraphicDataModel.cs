/*
 * Groups survey station records and approximate 2D coordinates as two public list fields.
 */
using System.Collections.Generic;
using Core_Algorithm_CLibrary_Adjust;

namespace GalviRio.DataProcess.DataAnalysis
{
    public class PlanGraphicDataModel
    {
        public List<MSurveyStationDataInfo> SurveyValus;
        public List<MPoint2D> ApproxCoords;
    }
}
