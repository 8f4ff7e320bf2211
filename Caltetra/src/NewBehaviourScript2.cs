/*
 * On start, queues work through Loom.RunAsync. The work lists the entries of the local video
 * folder and requests a thumbnail for each entry that is not a directory.
 */
using UnityEngine;

public class NewBehaviourScript2 : MonoBehaviour
{
    private static System.Action ef;
  

	// Use this for initialization
	void Start () {


        Loom.RunAsync(() =>
        {
            System.Collections.Generic.List<string> listDir = LocalVideoScanner.GetSubDirAndMediaFileAtSpecifyDir(LocalVideoConstant.LOCAL_VIDEO_DIR, false, false);
            for (int i = 0; i < listDir.Count; i++)
            {
                if (!LocalVideoScanner.IsDir(listDir[i]))
                {
                    LocalVideoThumbnailGenerater.Instance.GenerateThumbnailByThread(listDir[i], true);
                 
                    
                }
            }
        });




	}
}
