using System.IO;
using UnityEngine;

namespace RENVEVIK
{
    // Start-up checks run before the Lua VM is created.
    public class AppStartupCheck
    {
        // The revision the installed package was built from (streamingAssets/revision.txt).
        public static int e_originalRevision = 0;

        // A downloaded patch (persistentDataPath/patch, its revision in revision.txt) that is not
        // newer than the installed package is stale: the package already holds it, so it goes.
        public static void Check2DeleteOldPatch()
        {
            string patchDir = Application.persistentDataPath + "/patch";
            string revisionFile = patchDir + "/revision.txt";
            if (!File.Exists(revisionFile))
                return;
            int patchRevision;
            if (int.TryParse(File.ReadAllText(revisionFile).Trim(), out patchRevision) && patchRevision > e_originalRevision)
                return;
            Debug.Log("delete old patch : " + patchDir);
            Directory.Delete(patchDir, true);
        }
    }
}
