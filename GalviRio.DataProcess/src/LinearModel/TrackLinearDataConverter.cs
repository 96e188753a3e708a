/*
 * Copies sleeper track records between the two stored entity types, SleeperoutgeoinfoTL and
 * SleeperoutgeoinfoResult, and the in-memory models TrackDataModel and MTrackLDataInfo. Each list
 * overload loops over its single-item counterpart. The reverse methods turn model lists back into
 * SleeperoutgeoinfoResult rows stamped with job and observation data from a
 * TrackLinearResultParameter. Values are cast to double on the way in and to decimal on the way
 * out, so digits beyond double precision can be lost on a round trip. All methods are static and
 * keep no state.
 */
using System.Collections.Generic;
using Core_Algorithm_CLibrary_TrackLinear;
using GalviRio.NDBHelper.DynDataModel;

namespace GalviRio.DataProcess.LinearModel
{
    public class TrackLinearDataConverter
    {
        /// <summary>
        /// Returns a new list with one model per input item. A null list gives an empty list, never
        /// null, but a null item yields a null entry because the single-item overload returns null.
        /// </summary>
        public static List<TrackDataModel> ConvertToDataModel(List<SleeperoutgeoinfoTL> items)
        {
            List<TrackDataModel> retLs = new List<TrackDataModel>();
            if(items == null)
            {
                return retLs;
            }
            // The index loop keeps input order, so output position i matches input position i, and
            // the input list is only read.
            for (int i = 0; i < items.Count; i++)
            {
                var model = ConvertToDataModel(items[i]);
                retLs.Add(model);
            }
            return retLs;
        }

        /// <summary>
        /// Same as the SleeperoutgeoinfoTL list overload, with the same null handling, applied to
        /// result rows.
        /// </summary>
        public static List<TrackDataModel> ConvertToDataModel(List<SleeperoutgeoinfoResult> items)
        {
            List<TrackDataModel> retLs = new List<TrackDataModel>();
            if (items == null)
            {
                return retLs;
            }
            for (int i = 0; i < items.Count; i++)
            {
                var model = ConvertToDataModel(items[i]);
                retLs.Add(model);
            }
            return retLs;
        }

        /// <summary>
        /// Maps each entity column to its model property: Middle becomes Center, Real becomes Meas,
        /// ExtraHigh becomes SuperElevation, and XYF and HF become horizontal and vertical offsets.
        /// GaugeF becomes GaugeOFs and SleeperDK becomes Chainage. A null item returns null rather
        /// than an empty model.
        /// </summary>
        public static TrackDataModel ConvertToDataModel(SleeperoutgeoinfoTL item)
        {
            if(item == null)
            {
                return null;
            }
            return new TrackDataModel()
            {
                CenterHorzOfs = (double)item.MiddleXYF,
                CenterVertOfs = (double)item.MiddleHF,
                Chainage = (double)item.SleeperDK,
                DesignCenterH = (double)item.DesignMiddleH,
                DesignCenterX = (double)item.DesignMiddleX,
                DesignCenterY = (double)item.DesignMiddleY,
                DesignGauge = (double)item.DesignGauge,
                DesignSuperElevation = (double)item.DesignExtraHigh,
                GaugeOFs = (double)item.GaugeF,
                LeftHoriOfs = (double)item.LeftXYF,
                LeftVertOfs = (double)item.LeftHF,
                MeasCenterH = (double)item.RealMiddleH,
                MeasCenterX = (double)item.RealMiddleX,
                MeasCenterY = (double)item.RealMiddleY,
                MeasGauge = (double)item.RealGauge,
                MeasSuperElevation = (double)item.RealExtraHigh,
                RightHoriOfs = (double)item.RightXYF,
                RightVertOfs = (double)item.RightHF,
                SlabName = item.SlabName,
                SleeperName = item.SleeperName,
                SuperElevationOfs = (double)item.ExtraHighF,
            };
        }

        /// <summary>
        /// Uses the same mapping as the SleeperoutgeoinfoTL overload, so both entity types yield
        /// equal models for equal column values.
        /// </summary>
        public static TrackDataModel ConvertToDataModel(SleeperoutgeoinfoResult item)
        {
            if (item == null)
            {
                return null;
            }
            return new TrackDataModel()
            {
                CenterHorzOfs = (double)item.MiddleXYF,
                CenterVertOfs = (double)item.MiddleHF,
                Chainage = (double)item.SleeperDK,
                DesignCenterH = (double)item.DesignMiddleH,
                DesignCenterX = (double)item.DesignMiddleX,
                DesignCenterY = (double)item.DesignMiddleY,
                DesignGauge = (double)item.DesignGauge,
                DesignSuperElevation = (double)item.DesignExtraHigh,
                GaugeOFs = (double)item.GaugeF,
                LeftHoriOfs = (double)item.LeftXYF,
                LeftVertOfs = (double)item.LeftHF,
                MeasCenterH = (double)item.RealMiddleH,
                MeasCenterX = (double)item.RealMiddleX,
                MeasCenterY = (double)item.RealMiddleY,
                MeasGauge = (double)item.RealGauge,
                MeasSuperElevation = (double)item.RealExtraHigh,
                RightHoriOfs = (double)item.RightXYF,
                RightVertOfs = (double)item.RightHF,
                SlabName = item.SlabName,
                SleeperName = item.SleeperName,
                SuperElevationOfs = (double)item.ExtraHighF,
            };
        }

        /// <summary>
        /// Builds new SleeperoutgeoinfoResult rows from TrackDataModel, reversing
        /// ConvertToDataModel for all 21 measured and named fields and adding five identity fields
        /// from parameter. parameter is read for every item, so it must be non-null whenever dataLS
        /// has items; a null or empty list returns without reading it. A null entry in dataLS
        /// throws at its first property read.
        /// </summary>
        public static List<SleeperoutgeoinfoResult> ConvertToSleeperOutGeoInfoRlt(List<TrackDataModel> dataLS, TrackLinearResultParameter parameter)
        {
            // A fresh list is returned even for null input, so callers can iterate it without a
            // null check.
            List<SleeperoutgeoinfoResult> retLs = new List<SleeperoutgeoinfoResult>();
            if(dataLS == null)
            {
                return retLs;
            }
            // One new result object is created per source item, and the source models are only
            // read.
            for (int i = 0; i < dataLS.Count; i++)
            {
                SleeperoutgeoinfoResult modelDest = new SleeperoutgeoinfoResult();
                var modelSource = dataLS[i];
                // The (decimal) casts throw OverflowException for NaN, infinity or values beyond
                // decimal range, so one such value stops the whole conversion and no list is
                // returned.
                modelDest.MiddleXYF = (decimal)modelSource.CenterHorzOfs;
                modelDest.MiddleHF = (decimal)modelSource.CenterVertOfs;
                modelDest.SleeperDK = (decimal)modelSource.Chainage;
                modelDest.DesignMiddleH = (decimal)modelSource.DesignCenterH;
                modelDest.DesignMiddleX = (decimal)modelSource.DesignCenterX;
                modelDest.DesignMiddleY = (decimal)modelSource.DesignCenterY;
                modelDest.DesignGauge = (decimal)modelSource.DesignGauge;
                modelDest.DesignExtraHigh = (decimal)modelSource.DesignSuperElevation;
                modelDest.LeftXYF = (decimal)modelSource.LeftHoriOfs;
                modelDest.LeftHF = (decimal)modelSource.LeftVertOfs;
                modelDest.RealMiddleH = (decimal)modelSource.MeasCenterH;
                modelDest.RealMiddleX = (decimal)modelSource.MeasCenterX;
                modelDest.RealMiddleY = (decimal)modelSource.MeasCenterY;
                modelDest.RealGauge = (decimal)modelSource.MeasGauge;
                modelDest.RealExtraHigh = (decimal)modelSource.MeasSuperElevation;
                modelDest.RightXYF = (decimal)modelSource.RightHoriOfs;
                modelDest.RightHF = (decimal)modelSource.RightVertOfs;
                modelDest.GaugeF = (decimal)modelSource.GaugeOFs;
                modelDest.SlabName = modelSource.SlabName;
                modelDest.SleeperName = modelSource.SleeperName;
                modelDest.ExtraHighF = (decimal)modelSource.SuperElevationOfs;
                // Every row from one call gets the same job, project, observation number, date and
                // split id. SpliteId lands in SplitNum, while LineCode, FromNum and TwoPassNum are
                // not written.
                modelDest.JobCode = parameter.JobCode;
                modelDest.ProjectNo = parameter.PrjNo;
                modelDest.ObsNum = parameter.ObsNum;
                modelDest.ObsDate = parameter.ObsDate;
                modelDest.SplitNum = parameter.SpliteId;
                retLs.Add(modelDest);
            }
            return retLs;
        }

        /// <summary>
        /// MTrackLDataInfo counterpart of the TL list overload: one converted record per item in
        /// input order, an empty list for null input, and null entries for null items.
        /// </summary>
        public static List<MTrackLDataInfo> ConvertToMDataInfo(List<SleeperoutgeoinfoTL> items)
        {
            List<MTrackLDataInfo> retLs = new List<MTrackLDataInfo>();
            if (items == null)
            {
                return retLs;
            }
            for (int i = 0; i < items.Count; i++)
            {
                var model = ConvertToMDataInfo(items[i]);
                retLs.Add(model);
            }
            return retLs;
        }

        /// <summary>
        /// Result-row counterpart of the list overload above, with the same order and null rules.
        /// </summary>
        public static List<MTrackLDataInfo> ConvertToMDataInfo(List<SleeperoutgeoinfoResult> items)
        {
            List<MTrackLDataInfo> retLs = new List<MTrackLDataInfo>();
            if (items == null)
            {
                return retLs;
            }
            for (int i = 0; i < items.Count; i++)
            {
                var model = ConvertToMDataInfo(items[i]);
                retLs.Add(model);
            }
            return retLs;
        }

        /// <summary>
        /// Fills MTrackLDataInfo with the same 21-field mapping used for TrackDataModel, so both
        /// models carry identical values for the same entity; null in gives null out.
        /// </summary>
        public static MTrackLDataInfo ConvertToMDataInfo(SleeperoutgeoinfoTL item)
        {
            if (item == null)
            {
                return null;
            }
            return new MTrackLDataInfo()
            {
                CenterHorzOfs = (double)item.MiddleXYF,
                CenterVertOfs = (double)item.MiddleHF,
                Chainage = (double)item.SleeperDK,
                DesignCenterH = (double)item.DesignMiddleH,
                DesignCenterX = (double)item.DesignMiddleX,
                DesignCenterY = (double)item.DesignMiddleY,
                DesignGauge = (double)item.DesignGauge,
                DesignSuperElevation = (double)item.DesignExtraHigh,
                GaugeOFs = (double)item.GaugeF,
                LeftHoriOfs = (double)item.LeftXYF,
                LeftVertOfs = (double)item.LeftHF,
                MeasCenterH = (double)item.RealMiddleH,
                MeasCenterX = (double)item.RealMiddleX,
                MeasCenterY = (double)item.RealMiddleY,
                MeasGauge = (double)item.RealGauge,
                MeasSuperElevation = (double)item.RealExtraHigh,
                RightHoriOfs = (double)item.RightXYF,
                RightVertOfs = (double)item.RightHF,
                SlabName = item.SlabName,
                SleeperName = item.SleeperName,
                SuperElevationOfs = (double)item.ExtraHighF,
            };
        }

        /// <summary>
        /// Same mapping as the TL overload above, applied to result rows.
        /// </summary>
        public static MTrackLDataInfo ConvertToMDataInfo(SleeperoutgeoinfoResult item)
        {
            if (item == null)
            {
                return null;
            }
            return new MTrackLDataInfo()
            {
                CenterHorzOfs = (double)item.MiddleXYF,
                CenterVertOfs = (double)item.MiddleHF,
                Chainage = (double)item.SleeperDK,
                DesignCenterH = (double)item.DesignMiddleH,
                DesignCenterX = (double)item.DesignMiddleX,
                DesignCenterY = (double)item.DesignMiddleY,
                DesignGauge = (double)item.DesignGauge,
                DesignSuperElevation = (double)item.DesignExtraHigh,
                GaugeOFs = (double)item.GaugeF,
                LeftHoriOfs = (double)item.LeftXYF,
                LeftVertOfs = (double)item.LeftHF,
                MeasCenterH = (double)item.RealMiddleH,
                MeasCenterX = (double)item.RealMiddleX,
                MeasCenterY = (double)item.RealMiddleY,
                MeasGauge = (double)item.RealGauge,
                MeasSuperElevation = (double)item.RealExtraHigh,
                RightHoriOfs = (double)item.RightXYF,
                RightVertOfs = (double)item.RightHF,
                SlabName = item.SlabName,
                SleeperName = item.SleeperName,
                SuperElevationOfs = (double)item.ExtraHighF,
            };
        }

        /// <summary>
        /// Reverses ConvertToMDataInfo for MTrackLDataInfo lists. It uses the same mapping,
        /// identity stamping, overflow behaviour and null rules as the TrackDataModel overload, and
        /// differs only in source type.
        /// </summary>
        public static List<SleeperoutgeoinfoResult> ConvertToSleeperOutGeoInfoRlt(List<MTrackLDataInfo> dataLS, TrackLinearResultParameter parameter)
        {
            List<SleeperoutgeoinfoResult> retLs = new List<SleeperoutgeoinfoResult>();
            if (dataLS == null)
            {
                return retLs;
            }
            for (int i = 0; i < dataLS.Count; i++)
            {
                SleeperoutgeoinfoResult modelDest = new SleeperoutgeoinfoResult();
                var modelSource = dataLS[i];
                modelDest.MiddleXYF = (decimal)modelSource.CenterHorzOfs;
                modelDest.MiddleHF = (decimal)modelSource.CenterVertOfs;
                modelDest.SleeperDK = (decimal)modelSource.Chainage;
                modelDest.DesignMiddleH = (decimal)modelSource.DesignCenterH;
                modelDest.DesignMiddleX = (decimal)modelSource.DesignCenterX;
                modelDest.DesignMiddleY = (decimal)modelSource.DesignCenterY;
                modelDest.DesignGauge = (decimal)modelSource.DesignGauge;
                modelDest.DesignExtraHigh = (decimal)modelSource.DesignSuperElevation;
                modelDest.LeftXYF = (decimal)modelSource.LeftHoriOfs;
                modelDest.LeftHF = (decimal)modelSource.LeftVertOfs;
                modelDest.RealMiddleH = (decimal)modelSource.MeasCenterH;
                modelDest.RealMiddleX = (decimal)modelSource.MeasCenterX;
                modelDest.RealMiddleY = (decimal)modelSource.MeasCenterY;
                modelDest.RealGauge = (decimal)modelSource.MeasGauge;
                modelDest.RealExtraHigh = (decimal)modelSource.MeasSuperElevation;
                modelDest.RightXYF = (decimal)modelSource.RightHoriOfs;
                modelDest.RightHF = (decimal)modelSource.RightVertOfs;
                modelDest.GaugeF = (decimal)modelSource.GaugeOFs;
                modelDest.SlabName = modelSource.SlabName;
                modelDest.SleeperName = modelSource.SleeperName;
                modelDest.ExtraHighF = (decimal)modelSource.SuperElevationOfs;
                // All rows written in one call share these identity values; for example, ObsNum 3
                // and SpliteId 2 appear on every row of the batch.
                modelDest.JobCode = parameter.JobCode;
                modelDest.ProjectNo = parameter.PrjNo;
                modelDest.ObsNum = parameter.ObsNum;
                modelDest.ObsDate = parameter.ObsDate;
                modelDest.SplitNum = parameter.SpliteId;
                retLs.Add(modelDest);
            }
            return retLs;
        }
    }
}
