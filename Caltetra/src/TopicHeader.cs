/*
 * Fills a topic header from a VRVideoTopicInfo. It loads the poster thumbnail and shows a name cut
 * to six characters plus an ellipsis when longer than seven, the video count, and an introduction
 * cut to 37 characters plus an ellipsis when longer than 39.
 */
using caltetra;
using UnityEngine;
using UnityEngine.UI;

public class TopicHeader : MonoBehaviour
{
    public Image mPreview;
    public Text mTitle;
    public Text mVideoNum;
    public Text mIntroduce;

    private VRVideoTopicInfo mTopicInfo;

    public void SetData(VRVideoTopicInfo topicInfo)
    {
        mTopicInfo = topicInfo;
        ImageLoader.Load(mTopicInfo.sPosterUrl).OnlineThumbnailIntoImage(mPreview);

        string shownText = mTopicInfo.sName;
        if (shownText.Length > 7)
        {
            shownText = mTopicInfo.sName.Substring(0, 6) + "...";
        }
        mTitle.text = shownText;

        mVideoNum.text = mTopicInfo.iNum + "个视频";

        shownText = mTopicInfo.sIntroduce;
        if (shownText.Length > 39)
        {
            shownText = mTopicInfo.sIntroduce.Substring(0, 37) + "...";
        }
        mIntroduce.text = shownText;
    }
}
