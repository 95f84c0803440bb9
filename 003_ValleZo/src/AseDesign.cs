/*
 * Holds the active ASE data folder, the one AseRegistry.RegKeyActiveDataPathGet() gives. The
 * surface code reads sDataPath; aseRefreshDataPath reads the registry again and returns the folder.
 */
using System;

namespace ValleZo
{
    public class AseDesign
    {
        public static string sDataPath;

        public static string aseRefreshDataPath()
        {
            sDataPath = AseRegistry.RegKeyActiveDataPathGet();
            return sDataPath;
        }
    }
}
