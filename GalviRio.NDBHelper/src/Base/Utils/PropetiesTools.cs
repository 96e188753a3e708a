/*
 * Lists the public property names of an object's runtime type, skipping any name the exclude
 * collection contains. A null collection excludes nothing. For example, excluding {"CP3D_ID"} from
 * a Cpiiinewinfo yields its other 14 names.
 */
using System.Reflection;
using System.Collections.Generic;
using System;
using System.Linq;

namespace GalviRio.NDBHelper.Base.Utils {
    public class PropetiesTools {
        public static List<string> GetObjectPropertiesName(object obj,ICollection<string> excludeProperties) {
            // GetType throws NullReferenceException if obj is null.
            Type t = obj.GetType();
            List<string> List = new List<string>();
            PropertyInfo[] properties = t.GetProperties();
            foreach (PropertyInfo pro in properties) {
                if (excludeProperties == null) {
                    List.Add(pro.Name);
                } else {
                    if (!excludeProperties.Contains(pro.Name)) {
                        List.Add(pro.Name);
                    }
                }
            }
            return List;
        }
    }
}
