using System.Collections;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Downloads the files of later scenes into persistentDataPath. Levels find it by the tag
/// "AssetsController".
/// </summary>
public class AssetsController : MonoBehaviour
{
    /// <summary>
    /// Where the files are downloaded from, ending in a slash; a file's name is added to it.
    /// </summary>
    public string assetsAddress;

    /// <summary>
    /// Downloads the file for type and number, such as scene6, unless it is already stored. A
    /// failed download stores nothing and logs the error. Callers pass false for waitForCheck:
    /// nobody waits on the check.
    /// </summary>
    public IEnumerator CheckAsset(bool waitForCheck, Enums.TypeOfFilesForDownload type, int number)
    {
        string fileName = type.ToString().ToLower() + number;
        string path = Path.Combine(Application.persistentDataPath, fileName);
        if (File.Exists(path))
        {
            yield break;
        }

        UnityWebRequest request = UnityWebRequest.Get(assetsAddress + fileName);
        yield return request.SendWebRequest();
        if (request.error != null)
        {
            Debug.Log("Download of " + fileName + " failed: " + request.error);
            yield break;
        }
        File.WriteAllBytes(path, request.downloadHandler.data);
        Debug.Log("Downloaded " + fileName);
    }
}
