/*
 * Reply envelope like ResponseBody, but with Data typed as a list of TrackDataModel records.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace GalviRio.DataProcess.LinearModel
{
    public class TrackLinearResponseInfo
    {
        public int Code { get; set; }

        public string Href { get; set; }

        public List<TrackDataModel> Data { get; set; }

        public string Msg { get; set; }
    }
}
